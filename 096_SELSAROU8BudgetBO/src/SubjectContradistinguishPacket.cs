/*
 * Groups an account id, an item code and a target group with a SubjectContradistinguishCollection,
 * with no logic beyond get and set.
 */
namespace SELSARO.U8.Budget.BO
{
	public class SubjectContradistinguishPacket
	{
		private string mAccountID;
		private string mItemCode;
		private string mTargetGroup;
		/// <summary>
		/// Created with the object, so the getter returns a non-null collection until the setter
		/// replaces it; the setter also accepts null.
		/// </summary>
		private SubjectContradistinguishCollection mSubjectContradistinguishCollection = new SubjectContradistinguishCollection();
		public SubjectContradistinguishPacket()
		{
		}

		public string AccountID
		{
			get
			{
				return mAccountID;
			}
			set
			{
				mAccountID = value;
			}
		}

		public string ItemCode
		{
			get
			{
				return mItemCode;
			}
			set
			{
				mItemCode = value;
			}
		}

		public string TargetGroup
		{
			get
			{
				return mTargetGroup;
			}
			set
			{
				mTargetGroup = value;
			}
		}

		public SubjectContradistinguishCollection SubjectContradistinguishCollection
		{
			get
			{
				return mSubjectContradistinguishCollection; 
			}
			set
			{
				 mSubjectContradistinguishCollection = value;
			}
		}
	}
}

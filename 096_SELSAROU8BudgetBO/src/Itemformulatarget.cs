/*
 * Plain holder for one formula target record: identifiers, item and target codes, a stamp, and
 * display texts for the form, target and item, with no logic beyond get and set.
 */
namespace SELSARO.U8.Budget.BO
{
	public class Itemformulatarget
	{
		

		private string mUID;
		private string mName;
		private string mItemCode;
		private string mTargetCode;
		/// <summary>
		/// These four start as empty strings, while UID, Name, ItemCode and TargetCode start as
		/// null until they are set.
		/// </summary>
		private string mStamp="";
		private string mFormName="";
		private string mTargetShow="";
		private string mItemShow="";


		public Itemformulatarget()
		{
		}

		public string UID
		{
			get
			{
				return mUID;
			}
			set
			{
				mUID = value;
			}
		}

		public string Name
		{
			get
			{
				return mName;
			}
			set
			{
				mName = value;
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
		public string TargetCode
		{
			get
			{
				return mTargetCode;
			}
			set
			{
				mTargetCode = value;
			}
		}
		public string Stamp
		{
			get
			{
				return mStamp;
			}
			set
			{
				mStamp = value;
			}
		}
		
		public string FormName
		{
			get
			{
				return mFormName;
			}
			set
			{
				mFormName = value;
			}
		}
		public string TargetShow
		{
			get
			{
				return mTargetShow;
			}
			set
			{
			mTargetShow = value;
			}
		}
		public string ItemShow
		{
			get
			{
				return mItemShow;
			}
			set
			{
				mItemShow = value;
			}
		}

		
	}
}

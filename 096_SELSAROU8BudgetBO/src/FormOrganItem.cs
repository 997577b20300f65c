/*
 * Plain data holder linking a form code, an organ code and an item code, with a show flag and a
 * stamp; each property reads and writes its own field without any check.
 */
namespace SELSARO.U8.Budget.BO
{
	/// <summary>
	/// Summary description for FormOrganItem.
	/// </summary>
	public class FormOrganItem
	{
		public FormOrganItem()
		{
		}

		private string mPKID;
		private string mFormCode;
		private string mOrganCode;
		private string mItemCode;
		private bool mBShow;
		/// <summary>
		/// Stamp starts as an empty string, while the other string fields start as null.
		/// </summary>
		private string mStamp="";

		public string PKID
		{
			get{return mPKID;}
			set{mPKID = value;}
		}

		public string FormCode
		{
			get{return mFormCode;}
			set{mFormCode = value;}
		}

		public string OrganCode
		{
			get{return mOrganCode;}
			set{mOrganCode = value;}
		}

		public string ItemCode
		{
			get{return mItemCode;}
			set{mItemCode = value;}
		}

		public bool BShow
		{
			get{return mBShow;}
			set{mBShow = value;}
		}

		public string Stamp
		{
			get{return mStamp;}
			set{mStamp = value;}
		}
	}
}

/*
 * Plain holder for one user authorization entry: IDs, form and department codes, an authorization
 * string, a stamp and an IsGroup flag. It has no logic of its own; IsGroup starts false and every
 * string starts null until set.
 */
namespace SELSARO.U8.Budget.BO
{
	public class UserAuth 
	{
		private string mUID;
		private string mUserID;
		private bool mIsGroup=false;
		private string mFormCode;
		private string mDeptCode;
		private string mAuth;
		private string mStamp;

		/// <summary>
		///  构造函数
		/// </summary>
		public UserAuth()
		{}

		public string UID
		{
			get {return mUID;}
			set {mUID=value;}
		}

		public string UserID
		{
			get {return mUserID;}
			set {mUserID=value;}
		}

		public bool IsGroup
		{
			get {return mIsGroup;}
			set {mIsGroup=value;}
		}

		public string FormCode
		{
			get {return mFormCode;}
			set {mFormCode=value;}
		}

		public string DeptCode
		{
			get {return mDeptCode;}
			set {mDeptCode=value;}
		}

		public string Auth
		{
			get {return mAuth;}
			set {mAuth=value;}
		}

		public string Stamp
		{
			get {return mStamp;}
			set {mStamp=value;}
		}
	}
}

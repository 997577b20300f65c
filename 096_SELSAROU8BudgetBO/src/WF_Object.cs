/*
 * Plain data holder for an object's id, name, create mode, start flag and stamp, together with its
 * auth and key collections.
 */
namespace SELSARO.U8.Budget.BO
{
	/// <summary>
	/// WF_Object 的摘要说明。
	/// </summary>
	public class WF_Object
	{
		string mObjID;
		string mObjName;
		int mCreateMode;
		bool mBStart;
		string mStamp;


		/// <summary>
		/// Both collections stay null until assigned; the constructor does not create them.
		/// </summary>
		WF_ObjectAuthCollection mAuths;
		WF_ObjectKeyCollection mKeys;

		
		public WF_Object()
		{
		}

		public string ObjID
		{
			get {return mObjID;}
			set {mObjID = value;}
		}

		public string ObjName
		{
			get {return mObjName;}
			set{mObjName = value;}
		}

		public int CreateMode
		{
			get {return mCreateMode;}
			set {mCreateMode = value;}
		}

		public bool BStart
		{
			get {return mBStart;}
			set {mBStart = value;}
		}

		public string Stamp
		{
			get {return mStamp;}
			set {mStamp = value;}
		}
	
		public WF_ObjectAuthCollection Auths
		{
			get {return mAuths;}
			set{mAuths = value;}
		}
	
		public WF_ObjectKeyCollection Keys
		{
			get {return mKeys;}
			set{mKeys = value;}
		}


	}
}

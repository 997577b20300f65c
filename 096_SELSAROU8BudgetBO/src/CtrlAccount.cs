using System;

namespace SELSARO.U8.Budget.BO
{
	/// <summary>
	/// CtrlAccount 控制账套信息
	/// </summary>
	public class CtrlAccount
	{
		/// <summary>
        /// 账套全局唯一代码
		/// </summary>
		private string mAccountID;
		/// <summary>
		/// 服务器
		/// </summary>
		private string mServerCode;
		/// <summary>
        /// 账套数据库名称
		/// </summary>
        private string mDataSource;
		private string mAccountName;
		/// <summary>
		/// 控制账套ID
		/// </summary>
		private string mCtrlAccID = null;
		/// <summary>
		/// 账套数据库的用户
		/// </summary>
		private string mUserName;
		/// <summary>
		/// 账套数据库的用户密码
		/// </summary>
		private string mUserPassword;
		/// <summary>
		/// 账套的修改时间戳
		/// </summary>
		private string mStamp;
        /// <summary>
        /// 连接字符串
        /// </summary>
        private string mConnString;
        /// <summary>
        /// 是否集团版账套
        /// </summary>
        private bool mIsGroupVer;

        public CtrlAccount()
		{
			
		}


		/// <summary>
		/// 账套ID 
		/// </summary>
		public string AccountID
		{
			get{ return mAccountID; }
			set{ mAccountID = value; }
		}


		/// <summary>
		/// 服务ID
		/// </summary>
		public string ServerCode
		{
			get{ return mServerCode; }
			set{ mServerCode = value; }
		}


		/// <summary>
        /// 帐套数据库的名称（数据源）
		/// </summary>
		public string DataSource
		{
			get{ return mDataSource; }
			set{ mDataSource = value; }
		}

        /// <summary>
        /// 控制账套ID
        /// 数据库前的'@'后面部分
        /// </summary>
        public string CtrlAccID
        {
            get 
            {
                // Computed once from DataSource and cached. Changing DataSource afterwards does
                // not refresh it unless CtrlAccID is set back to null.
                if (mCtrlAccID == null)
                {
                    // DataSource must be set before the first read, or IndexOf throws on null.
                    int i = mDataSource.IndexOf("@");
                    if (i == -1)
                    {
                        mCtrlAccID = mDataSource;
                    }
                    else
                    {
                        // Takes the text after the first '@'. For example, "x@001" gives "001",
                        // and a name without '@' is used whole.
                        mCtrlAccID = mDataSource.Substring(i + 1);
                    }
                }
                return mCtrlAccID;
            }
            set{mCtrlAccID=value;}
        }
        /// <summary>
        /// 用户名称
        /// </summary>
        public string UserName
        {
            get { return mUserName; }
            set { mUserName = value; }
        }
        /// <summary>
        /// 用户密码
        /// </summary>
        public string UserPassword
        {
            get { return mUserPassword; }
            set { mUserPassword = value; }
        }
        /// <summary>
        /// 帐套的时间戳
        /// </summary>
        public string Stamp
        {
            get { return mStamp; }
            set { mStamp = value; }
        }

        /// <summary>
        /// 连接字符串
        /// </summary>
        public string ConnString
        {
            get { return mConnString; }
            set { mConnString = value; }
        }

        /// <summary>
        /// 是否是集团版账套
        /// </summary>
        public bool IsGroupVer
        {
            get { return mIsGroupVer; }
            set { mIsGroupVer = value; }
        }

        /// <summary>
        /// 帐套中文名称
        /// </summary>
        public string AccountName
        {
            get { return mAccountName; }
            set { mAccountName = value; }
        }
    }
}

/*
 * Carries one account set's identity, server and connection settings and a stamp as plain
 * read-write properties with no logic or validation.
 */
namespace SELSARO.U8.Budget.BO
{
	/// <summary>
	/// 账套实例类
	/// </summary>
	public class BudgetAccount
	{
		/// <summary>
		/// No field here has an initializer, so every property reads null until it is assigned.
		/// </summary>
		private string mAccountID;
        /// <summary>
        /// 账套ID
        /// </summary>
		public string AccountID
		{
			get{return mAccountID;}
			set{mAccountID = value;}
		}
		private string mServerCode;
        /// <summary>
        /// 服务器编码
        /// </summary>
		public string ServerCode
		{
			get{return mServerCode;}
			set{mServerCode = value;}
		}

		private string mDataSource;     //服务器
        /// <summary>
        /// 数据源
        /// </summary>
		public string DataSource
		{
			get{return mDataSource;}
			set{mDataSource = value; }
		}
		private string mUserName;
        /// <summary>
        /// 用户名
        /// </summary>
		public string UserName
		{
			get{return mUserName;}
			set{mUserName = value; }
		}
		private string mUserPassword;
        /// <summary>
        /// 密码
        /// </summary>
		public string UserPassword
		{
			get{return mUserPassword;}
			set{mUserPassword = value; }
		}
		private string mConnString;
        /// <summary>
        /// 连接字符串
        /// </summary>
		public string ConnString
		{
			get{return mConnString;}
			set{mConnString = value; }
		}
		/// <summary>
		/// CtrlAccountID is stored separately from AccountID; assigning one never changes the
		/// other.
		/// </summary>
		private string mCtrlAccountID;
        /// <summary>
        /// 账套ID
        /// </summary>
		public string CtrlAccountID
		{
			get{return mCtrlAccountID;}
			set{mCtrlAccountID = value;}
		}
		private string mStamp;
        /// <summary>
        /// 戳记
        /// </summary>
		public string Stamp
		{
			get{return mStamp;}
			set{mStamp = value;}
		}
	}
}

/*
 * Holds one data-exchange mail setup: an ID, server, port, user name, password and stamp, all as
 * plain read-write properties with no checks.
 */
namespace SELSARO.U8.Budget.SystemFramework.DataExchange
{
	/// <summary>
	/// 数据交换邮件配置
	/// </summary>
	public class DataDeliverMail
	{
		private string mID;
		private string mMailServer;
		/// <summary>
		/// Stays 0 until it is set, and nothing here limits its range.
		/// </summary>
		private int mPort;
		private string mUserName;
		private string mPassWord;
		private string mStamp;

		public DataDeliverMail()
		{
		}
		
		#region 属性定义

		public string ID
		{
			get { return mID; }
			set { mID = value; }
		}
		public string MailServer
		{
			get { return mMailServer; }
			set { mMailServer = value; }
		}
		public int Port
		{
			get { return mPort; }
			set { mPort = value; }
		}
		public string UserName
		{
			get { return mUserName; }
			set { mUserName = value; }
		}
		public string PassWord
		{
			get { return mPassWord; }
			set { mPassWord = value; }
		}
		public string Stamp
		{
			get { return mStamp; }
			set { mStamp = value; }
		}
		#endregion
	}
}

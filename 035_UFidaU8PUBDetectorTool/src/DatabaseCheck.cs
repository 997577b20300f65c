/*
 * Opens a SQL Server connection as sa with the entered password and a 5-second connect timeout. On
 * success it records the server version and marks the database as installed and conforming. An
 * empty server name or a failed connection leaves the preset failure text and a to-do hint.
 */
using System;
using System.Data.SqlClient;

namespace UFida.U8.PUB.DetectorTool
{
	/// <summary>
	/// 数据库服务器的检测：以 sa 和输入的口令连接数据库服务器。
	/// </summary>
	public class DatabaseCheck : AbstractCheck
	{
		private string dataBaseSrvHostName = string.Empty;
		private string dataBaseSrvPassword = string.Empty;

		[CheckProperty]
		public string DataBaseSrvHostName
		{
			get { return dataBaseSrvHostName; }
			set { dataBaseSrvHostName = value; }
		}

		[CheckProperty]
		public string DataBaseSrvPassword
		{
			get { return dataBaseSrvPassword; }
			set { dataBaseSrvPassword = value; }
		}

		public DatabaseCheck(string title)
		{
			this.title = title;
			checkCategory = Category.AppSrv;
		}

		public override void Check()
		{
			// The failure values are set first, so both the early return for an empty name and the
			// catch keep them. Only a completed Open overwrites them.
			isConform = false;
			todoString = string.Empty;
			resultString = ResourceAccess.GetString("连接失败");
			if (dataBaseSrvHostName == string.Empty)
			{
				todoString = ResourceAccess.GetString("没有指定数据库服务器");
				return;
			}
			SqlConnectionStringBuilder builder = new SqlConnectionStringBuilder();
			builder.DataSource = dataBaseSrvHostName;
			builder.UserID = "sa";
			builder.Password = dataBaseSrvPassword;
			builder.ConnectTimeout = 5;
			try
			{
				using (SqlConnection conn = new SqlConnection(builder.ConnectionString))
				{
					conn.Open();
					resultString = ResourceAccess.GetString("连接成功") + " SQL Server " + conn.ServerVersion;
				}
				isInstalled = true;
				isConform = true;
			}
			catch (Exception e)
			{
				log.Error("database " + dataBaseSrvHostName + ": " + e.Message);
				todoString = ResourceAccess.GetString("数据库服务未启动，或sa口令不正确（默认端口 1433）");
			}
		}
	}
}

/*
 * Exposes the alert calculation to COM clients. Init builds login data from an OLE DB connection
 * string and creates the AlertService, and the ComputeFormulas methods forward to it, so Init must
 * run first.
 */
using System;
using System.Xml;
using SELSARO.U8.Budget.SystemFramework;


namespace SELSARO.U8.Budget.Rules
{
	/// <summary>
	/// AutoDual with a fixed GUID gives COM callers a stable class interface.
	/// </summary>
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)][System.Runtime.InteropServices.Guid("e7a1b208-06e3-45e0-8bcd-fcab8ba7dd3f")]
	public class AlertServiceInterface
	{
		private AlertService mAlertService;

		public AlertServiceInterface()
		{
		}
		/// <summary>
		/// 初始化
		/// </summary>
		/// <param name="cOleDBConnStr"></param>
		public void Init(string cOleDBConnStr,string server,string accountID,string yearID)
		{
			//初始化
			LoginData objLogin = new LoginData();
			// Server, account or year arguments that are empty are read from the converted
			// connection string instead.
			objLogin.AccountDatabaseConnectionString = objLogin.GetSqlConnStr(cOleDBConnStr);
			if(server=="")
				objLogin.Server = LoginData.GetServerName(objLogin.AccountDatabaseConnectionString);
			else
				objLogin.Server = server;


			if(accountID=="")
				objLogin.AccountID = LoginData.GetAccID(objLogin.AccountDatabaseConnectionString);
			else
				objLogin.AccountID = accountID;

			objLogin.DataSource = objLogin.AccountID;
			if(yearID=="")
			{
				objLogin.YearID = LoginData.GetYear(objLogin.AccountDatabaseConnectionString);
				// The operating date is the last day of the chosen year, built as text.
				objLogin.OpDate = objLogin.YearID + "-12-31";
			}
			else
			{
				objLogin.YearID = yearID;
				objLogin.OpDate = objLogin.YearID + "-12-31";
			}
			// No transaction wrapper is passed, so the service runs with a null transaction.
			mAlertService = new AlertService(objLogin,null);
		}

		/// <summary>
		/// 计算预算控制预警规则公式
		/// </summary>
		/// <returns></returns>
		public string ComputeFormulas(string SourceName,string NotConfigSourceName)
		{
			//二次开发自定义预警源接口
			if(SourceName == "预算控制预警")
			{
				// For this source name, the second argument is parsed as XML that selects the
				// formulas. The resolver is set to null, so loading resolves no external
				// resources.
				XmlDocument doc = new XmlDocument();
				doc.XmlResolver = null;
				doc.LoadXml(NotConfigSourceName);
				return this.mAlertService.ComputeFormulas(doc);
			}
			else
				return mAlertService.ComputeFormulas(SourceName);
		}

		/// <summary>
		/// 计算预算控制预警规则公式
		/// </summary>
		/// <returns></returns>
		public string ComputeFormulas()
		{
			return mAlertService.ComputeFormulas();
		}
	}
}

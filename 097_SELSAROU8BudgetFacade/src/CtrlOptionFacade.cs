/*
 * Saves and queries control settings: which ledger systems are controlled, in which version and
 * for which accounts. It also opens connections to other account databases. Rules and access
 * objects are created on first use and cached for the facade's lifetime. Most methods return a
 * status string instead of throwing.
 */
namespace SELSARO.U8.Budget.Facade
{
	using System;
	using System.Xml;
	using System.Data.SqlClient;
	using SELSARO.U8.Budget.SystemFramework;
	using SELSARO.U8.Budget.BO;
	using SELSARO.U8.Budget.Access;
	using SELSARO.U8.Budget.Rules;
	

	/// <summary>
	/// CtrlOptionFacade 的摘要说明。
	/// </summary>
	public class CtrlOptionFacade: FacadeBase
	{
		private CtrlOptionRules mRules=null;
		private CtrlOptionAccess mAccess=null;
		public CtrlOptionFacade(LoginData objLogin): base(objLogin)
		{

		}
		/// <summary>
		/// Created on first call and reused, so all calls on one facade share one rules instance
		/// and login.
		/// </summary>
		private CtrlOptionRules GetRules()
		{
			if (mRules==null)
			{
				mRules=new CtrlOptionRules(this.GetLoginData());
			}
			return mRules;
		}

		private CtrlOptionAccess GetAccess()
		{
			if (mAccess==null)
			{
				mAccess=new CtrlOptionAccess(this.GetLoginData());
			}
			return mAccess;
		}

		public string Update(string sCtrlObjectsXML,string lstVersion,string CtrlAccountCollectionXML)
		{
			try
			{
				CtrlAccountCollection accCollection=new CtrlAccountCollection();
				accCollection.ReadXml(CtrlAccountCollectionXML);
				// Controlling more than one account needs a passing group-encryption check;
				// otherwise a message with the login's task error text is returned.
				if(accCollection.Count>1)
				{
					bool hasGroupEncrypt=this.GetLoginData().GetHasGroupEncrypt(this.GetLoginData().SubID,(short)10);
					if(!hasGroupEncrypt)
					{
						return "控制多个账套需要使用集团版加密。\n错误详细：" + this.GetLoginData().TaskErrDescript;
					}
				}
				string result="";
				result=GetRules().Update(sCtrlObjectsXML,lstVersion,accCollection);
				// A rules result mentioning cAccountID is replaced by a generic retry message.
				if(result.Contains("cAccountID"))
				{
					return "发生数据不一致错误请稍候重试";
				}
				return result;
			}
			catch(AppException ex)
			{
				return ex.Message;
			}
			catch(Exception ex)
			{
				return ex.Message;
			}
		}
		/// <summary>
		/// Logs in to the given server and data source with the current year and operating date. It
		/// returns "True1" for a group version or "True0" otherwise, followed by the account
		/// connection string, or "false" followed by a reason. Any system that is checked but not
		/// started raises an error in CheckSelect, which becomes a "false" result.
		/// </summary>
		public string GetConnectionString(string ServerCode, string DataSource, string UserName, string UserPassword, string SelectMarkValue)
		{
			try
			{
				LoginData lLogin = new LoginData();
				lLogin.WebClient = this.GetLoginData().WebClient;
				String sDate = this.GetLoginData().OpDate;
				if(lLogin.Login("AS",DataSource, this.GetLoginData().YearID, "asuser","<password>",this.GetLoginData().OpDate,ServerCode,"{E3F39C9F-0A91-4F57-BB77-E6D5D3880064}@"+ServerCode,DataSource))
				{
					if(lLogin.IsGroupVer)
					{
						CheckSelect(lLogin,SelectMarkValue,ServerCode,DataSource);

                        return "True1" + lLogin.AccountDatabaseConnectionString; 
					}
					else
					{
						CheckSelect(lLogin,SelectMarkValue,ServerCode,DataSource);
						return "True0" + lLogin.AccountDatabaseConnectionString;
					}
				}
				else
					return "false" + lLogin.ShareString;
			}
			catch(Exception ex)
			{
				return "false" + ex.Message;
			}
		}
		/// <summary>
		/// Expects a root with CtrlObject children holding SysID and bChecked. Only entries whose
		/// bChecked reads true, ignoring case, are tested, and the first one not started throws
		/// with that object's name.
		/// </summary>
		public void CheckSelect(LoginData login,String XMLstring,String ServerCode,String DataSource)
		{
			XmlDocument xmldoc=new XmlDocument();
			xmldoc.LoadXml(XMLstring);
			XmlElement root=xmldoc.DocumentElement;
			XmlNode SysIDNode;
			XmlNode bChecked;
			CtrlObjectCollection objs=new CtrlOptionRules(this.GetLoginData()).GetCtrlObjects();
			CtrlObject obj=null;
			
			foreach(XmlNode mNode in root.SelectNodes("CtrlObject"))
			{
				SysIDNode=mNode.SelectSingleNode("SysID");
				bChecked = mNode.SelectSingleNode("bChecked");
				if (bChecked.InnerText.ToLower() =="true")
				{
					if(!login.IsStart(SysIDNode.InnerText))
					{
						obj=objs[SysIDNode.InnerText];
						string errstr=obj.Name;
						throw new Exception("服务器："+ServerCode+"，账套"+DataSource+"的"+errstr+"尚未启动！");
					}
				}
			}
		}

		/// <summary>
		/// Returns the code attribute of each child under the root's first element, each followed
		/// by "\n\r". An empty account list gives "" and errors give "false" plus the message.
		/// </summary>
		public string GetDataSourceXML(string AppServerName)
		{
			try
			{
				string resultString = "";
				string resultStr = "";
				LoginData login=new LoginData();
				resultString = login.GetAccountList(AppServerName);
				if(resultString == "")
					return "";
				XmlDocument doc = new XmlDocument();
				doc.LoadXml(resultString);
				XmlElement xmlRoot = doc.DocumentElement;
				XmlNode xmlNode = xmlRoot.FirstChild;
				foreach(XmlNode tempnote in xmlNode.ChildNodes)
				{
					string tempString = "";
					tempString = tempnote.Attributes["code"].Value;
					resultStr = resultStr + tempString + "\n\r";
				}
				return resultStr;
			}
			catch(Exception error)
			{
				return "false" + error.Message;
			}
		}
		public CtrlObjectCollection GetCtrlObjects(string cAccountID)
		{
			return GetRules().GetCtrlObjects(cAccountID);
		}
		public CtrlObjectCollection GetCtrlObjects()
		{
			try
			{
				return GetRules().GetCtrlObjects();
			}
			catch(Exception ex)
			{
				throw ex;
			}	
		}
		public string GetCtrlObjectXml(string cAccountID)
		{
			CtrlObjectCollection objects=new CtrlObjectCollection();
			objects=GetRules().GetCtrlObjects(cAccountID);
			return objects.GetXml();
		}
		public bool Contains(string sysid)
		{
			return GetRules().Contains(sysid);
		}
		public bool CheckForCtrlRuleStart()
		{
			return GetAccess().CheckForCtrlRuleStart();
		}

	}
}

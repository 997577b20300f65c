/*
 * Sends budget data packages to receiving organizations by file, email or online transfer.
 * SystemDownSend builds the exchange tool for the current login and picks the handler registered
 * under the given ID. It uses that handler's condition to parse the package, delegates the send to
 * SystemDownRules, writes a log entry through GroupBGRules, and wraps the outcome in WebResponse
 * XML. TrySystemDown_Online exports the package through a handler. Using credentials carried in
 * the package messages, it then logs into the receiving account set, checks the receiving
 * organization and imports the package there. The public tol field is replaced on each
 * SystemDownSend call, and it is set on every facade that TrySystemDown_Online creates.
 */
using System;
using System.Collections;
using SELSARO.U8.Budget.BO;
using SELSARO.U8.Budget.Rules;
using SELSARO.U8.Budget.SystemFramework;
using SELSARO.U8.Budget.SystemFramework.DataExchange;
using SELSARO.U8.Budget.SystemFramework.Utility;
using SELSARO.U8.Budget.Access;
namespace SELSARO.U8.Budget.Facade
{
	public class SystemDownFacade : FacadeBase
	{
		private SystemDownRules mRules = null;
		/// <summary>
		/// Exchange tool holding the handlers keyed by content ID. SystemDownSend replaces it on
		/// every call.
		/// </summary>
		public Tool tol;
		public SystemDownFacade(LoginData objLogin)
			: base(objLogin)
		{
		}


		private SystemDownRules GetRules()
		{
			if (mRules == null)
			{
				mRules = new SystemDownRules(GetLoginData(), null);
			}
			return mRules;
		}




		/// <summary>
		/// All exceptions are caught and reported with OK false and the message in Value, so a
		/// WebResponse XML string is always returned. If transferMode is not "file", "email" or
		/// "online", this method sets neither OK nor Value.
		/// </summary>
		public string SystemDownSend(string ID, string transferMode, string dataExchangeXMLPackage)
		{



			WebResponse objWebResponse = new WebResponse();
			try
			{

				tol = new ExchangeToolFactory(GetLoginData()).GetTool();

				// The handler's condition is used to parse the package XML. The same handler is
				// then passed to the rules for the send.
				IDataExchange objID = tol.ExchangeList[ID];
				DataExchange objDataExchange = new DataExchange();
				objDataExchange.ReadXml(dataExchangeXMLPackage, objID.GetCondition());

				// This time is taken before the send, and the online branch logs it. The file and
				// email branches take a fresh time after the send.
				string now = System.DateTime.Now.ToString();

				object objReturn = GetRules().SystemDownSend(tol.ExchangeList[ID], transferMode, objDataExchange);

				//如果是下发预算调整单，则将下发的调整单作标志来区分新单据
				if (ID == "RegulateUp")
				{
					// This runs only after the send has returned, so if the send throws, the
					// regulate state is left unchanged.
					new GroupRegulateAccess(GetLoginData(), null).UpdateGroupRegulateState(objDataExchange);
				}

				if (transferMode == "file")
				{
					objWebResponse.OK = true;
					// In file mode the rules return an ArrayList: element 0 becomes Value and
					// element 1 becomes SubValue. A failed cast or a short list lands in the catch
					// below.
					ArrayList array = (ArrayList)objReturn;
					objWebResponse.Value = array[0].ToString();
					objWebResponse.SubValue = array[1].ToString();

					// The log takes the file name from the first message in the package and leaves
					// the email blank.
					new GroupBGRules(GetLoginData(), null).WriteLog(objDataExchange.Condition.SendOrgCode, System.DateTime.Now.ToString(), objDataExchange.ContentID, "", "0", ((AppendMessage)objDataExchange.MessageCollection.Values[0]).FileName, objDataExchange.Condition.VersionCode, "");
				}
				else if (transferMode == "email")
				{
					objWebResponse.OK = true;
					objWebResponse.Value = objReturn.ToString();
					// The email log takes both the email address and the file name from the first
					// message.
					new GroupBGRules(GetLoginData(), null).WriteLog(objDataExchange.Condition.SendOrgCode, System.DateTime.Now.ToString(), objDataExchange.ContentID, ((AppendMessage)objDataExchange.MessageCollection.Values[0]).Email, "0", ((AppendMessage)objDataExchange.MessageCollection.Values[0]).FileName, objDataExchange.Condition.VersionCode, "");
				}
				else if (transferMode == "online")
				{
					objWebResponse.OK = true;
					objWebResponse.Value = objReturn.ToString();
					// The online log carries neither a file name nor an email, and records the
					// time taken before the send.
					new GroupBGRules(GetLoginData(), null).WriteLog(objDataExchange.Condition.SendOrgCode, now, objDataExchange.ContentID, "", "0", "", objDataExchange.Condition.VersionCode, "");
				}

			}
			catch (Exception err)
			{
				objWebResponse.OK = false;
				objWebResponse.Value = err.Message;
			}
			return objWebResponse.GetXml();
		}


		/// <summary>
		/// 根据机构编码获取机构电子邮件
		/// </summary>
		/// <param name="organCode">机构编码</param>
		/// <returns></returns>
		public string GetOrganEmail(string organCode)
		{
			// Both a missing organization and any exception produce an empty string.
			try
			{
				Organ objOrgan = new OrganFacade(GetLoginData()).GetOrgan(organCode);
				if (objOrgan != null)
				{
					return objOrgan.EMail;
				}
				else
				{
					return "";
				}
			}
			catch
			{
				return "";
			}
		}


		/// <summary>
		/// 网上下发
		/// </summary>
		/// <param name="objID">数据项ID</param>
		/// <param name="objDataExchange">数据</param>
		/// <returns></returns>
		public string TrySystemDown_Online(object objID, DataExchange objDataExchange)
		{
			//因为该位置的条件是在abc中的条件，和网上下发条件交互，如果组织代码对不上则无法下发，所以此处加上条件预处理出来
			DataExchange objPreDataExchange = ((IDataExchange)objID).Export(objDataExchange);
			// The exported package, with its preview XML emptied, is what each receiver imports.
			// The caller's package is not used after this point.
			objPreDataExchange.PreviewValueXML = "";
			//多个接收方同时下发
			foreach (AppendMessage objAppendMessage in objPreDataExchange.MessageCollection)
			{
				WebServiceArgs objSendArgs = new WebServiceArgs(objAppendMessage.URL);
				objSendArgs.User = objAppendMessage.IIS_UserID;
				objSendArgs.Password = objAppendMessage.IIS_UserPWD;
				try
				{
					// Every path inside this try returns, so the outer loop body runs once. The
					// inner loop below is what visits each receiving message. The final "true"
					// after the outer loop is reached only when the collection is empty.
					objDataExchange = objPreDataExchange;
					LoginData objLogin = new LoginData();
					foreach (AppendMessage objMessage in objDataExchange.MessageCollection)
					{
						objLogin.WebClient = objMessage.WebClient;
						// The first failed login returns a message naming the server and data
						// source, and any remaining receivers are skipped.
						if (objLogin.Login(objMessage.SubID, objMessage.DataSource, objMessage.YearID, objMessage.ZT_UserID, objMessage.ZT_UserPWD, objMessage.OpDate, objMessage.ServerCode, objMessage.Serial, objMessage.DataSource))
						{
							// A mismatch throws here, is caught by the outer catch and is returned
							// as its message. No import or log happens in that case.
							CheckOrgan(objLogin, objDataExchange.Condition.SendOrgCode, objDataExchange.Condition.DestinationOrgCode);

							// A facade built on the receiver's login supplies the receiver's own
							// handler for the package's ContentID.
							SystemDownFacade objFacade = new SystemDownFacade(objLogin);
							objFacade.tol = new ExchangeToolFactory(objLogin).GetTool();
							IDataExchange objDataInit = objFacade.tol.ExchangeList[objDataExchange.ContentID];

							string strMess = "";
							//传入服务器数据包
							try
							{
								objDataInit.Import(objDataExchange);
							}
							catch (Exception err)
							{
								// An import error whose message starts with "Reg:" is not treated
								// as fatal: the receive log is still written, then that message is
								// returned. Any other error is rethrown without a log entry.
								if (err.Message != null && err.Message.StartsWith("Reg:"))
								{
									strMess = err.Message;
								}
								else
								{
									throw err;
								}
							}
							//写日志
							new GroupBGRules(objLogin, null).WriteLog(objDataExchange.Condition.DestinationOrgCode, objLogin.OpDate, objDataExchange.ContentID + "Receive", "", "0", "", objDataExchange.Condition.VersionCode, "");
							if (strMess != "")
							{
								return strMess;
							}
						}
						else
						{
							return "登录" + objMessage.ServerCode + "服务器的" + objMessage.DataSource + "账套失败！";
						}

					}

					return "true";
				}
				catch (Exception err)
				{
					return err.Message;
				}
			}
			return "true";
		}

		/// <summary>
		/// 检查机构是否正确
		/// </summary>
		/// <param name="objLoginData"></param>
		/// <param name="SendOrgCode"></param>
		/// <param name="DestinationOrgCode"></param>
		public void CheckOrgan(LoginData objLoginData, string SendOrgCode, string DestinationOrgCode)
		{
			try
			{
				OrganFacade objOrganFacade = new OrganFacade(objLoginData);

				Organ objOwnerOrgan = objOrganFacade.GetOwnerOrgan();
				// Only the destination code is compared with the login's own organization. On a
				// mismatch, the thrown message contains both codes.
				if (objOwnerOrgan.OrganCode != DestinationOrgCode)
				{
					throw new Exception("当前账套的本级机构和接收机构不匹配！(当前账套的本级机构是：" + objOwnerOrgan.OrganCode + "，数据要求的接收机构是：" + DestinationOrgCode + ")");
				}
			}
			catch (Exception err)
			{
				throw err;
			}

		}
	}
}

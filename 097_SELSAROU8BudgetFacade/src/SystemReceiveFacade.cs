/*
 * Receives a base64 data package, decoding it in this order: decompress, decrypt, then deserialize
 * to an XML string. The ContentID element selects the exchange handler, whose condition is used to
 * read the package. Except for "OrganDown" packages, the destination organization must match the
 * login's own organization. SystemReceiveRules then takes the data and a receive log entry is
 * written. UndoDataProcessClint decodes the same way, then replaces the objID node's text with the
 * sender found in the latest matching receive log.
 */
using System;
using System.Xml;
using SELSARO.U8.Budget.BO;
using SELSARO.U8.Budget.Rules;
using SELSARO.U8.Budget.SystemFramework;
using SELSARO.U8.Budget.SystemFramework.DataExchange;
using SELSARO.U8.Budget.SystemFramework.Utility;

namespace SELSARO.U8.Budget.Facade
{
	public class SystemReceiveFacade : FacadeBase
	{

		private SystemReceiveRules mRules = null;

		/// <summary>
		/// Starts with an ArchiveSource registered by the constructor. SystemReceive replaces it
		/// with the factory tool before any lookup.
		/// </summary>
		private Tool tol = new Tool();

		public SystemReceiveFacade(LoginData objLogin)
			: base(objLogin)
		{
			tol.Register(new ArchiveSource());

		}

		private SystemReceiveRules GetRules()
		{
			if (mRules == null)
			{
				mRules = new SystemReceiveRules(GetLoginData(), null);
			}
			return mRules;
		}

		/// <summary>
		/// 系统接收
		/// </summary>
		/// <param name="fileData">接收的数据包文件</param>
		/// <returns>接收后返回的job</returns>
		public string SystemReceive(string fileData)
		{
			try
			{
				tol = new ExchangeToolFactory(GetLoginData()).GetTool();

				string pkgXml = "";

				XmlDocument mxmldoc = new XmlDocument();
				try
				{
					byte[] b = System.Convert.FromBase64String(fileData);

					// Any base64, decompression, decryption or deserialization failure is returned
					// with a format-error prefix.
					pkgXml = (string)UndoDataProcess(b);
				}
				catch (Exception err)
				{
					return "文件格式不正确！" + err.Message;
				}

				String contentID = "";
				DataExchange objDataExchange = new DataExchange();
				//读入文件内容或者头
				try
				{
					XmlElement root;
					mxmldoc.LoadXml(pkgXml);
					root = mxmldoc.DocumentElement;
					// If the ContentID node is missing or its handler is not registered, the error
					// is caught below and reported as a content-format error.
					contentID = root.SelectSingleNode("ContentID").InnerText;
					objDataExchange.ReadXml(root, tol.ExchangeList[contentID].GetCondition());
				}
				catch
				{
					return "文件内容格式不正确！";
				}

				//检查机构
				if (contentID != "OrganDown")
				{
					// A mismatch throws. The outer catch returns that message before the rules or
					// the log run.
					CheckOrgan(GetLoginData(), objDataExchange.Condition.SendOrgCode, objDataExchange.Condition.DestinationOrgCode);
				}

				//规则层接收
				GetRules().SystemReceive(tol.ExchangeList[contentID], objDataExchange);

				//写日志
				new GroupBGRules(GetLoginData(), null).WriteLog(objDataExchange.Condition.DestinationOrgCode, System.DateTime.Now.ToString(), objDataExchange.ContentID + "Receive", "", "0", ((AppendMessage)objDataExchange.MessageCollection.Values[0]).FileName, objDataExchange.Condition.VersionCode, "");

				// An empty string means success. Any other return value is an error message.
				return "";
			}
			catch (Exception err)
			{
				return err.Message;
			}
		}



		/// <summary>
		/// Decompresses first, then decrypts, then deserializes. The caller casts the result to a
		/// string.
		/// </summary>
		public object UndoDataProcess(byte[] Content)
		{
			byte[] m2ByteMore = Compress.UnCompByte(Content);
			byte[] memstr = new EnDecrypt().Decrypt(m2ByteMore);
			object pkgXml = new Serialize().DeserialObj(memstr);

			return pkgXml;
		}

		/// <summary>
		/// Decoding and XML loading happen outside the try block, so their exceptions reach the
		/// caller.
		/// </summary>
		public string UndoDataProcessClint(string fileData)
		{
			//添加了ID检查，因为采用的是网页下载，没有效率

			byte[] b = System.Convert.FromBase64String(fileData);

			byte[] m2ByteMore = Compress.UnCompByte(b);
			byte[] memstr = new EnDecrypt().Decrypt(m2ByteMore);
			object pkgXml = new Serialize().DeserialObj(memstr);

			XmlDocument xmlDoc = new XmlDocument();
			xmlDoc.LoadXml((string)pkgXml);

			XmlElement root;
			root = xmlDoc.DocumentElement;
			XmlNode xn = root.SelectSingleNode("objID");
			
			string strSender="";
			try
			{
				if (xn != null)
				{
					OrganFacade objOrganFacade = new OrganFacade(GetLoginData());
					Organ objOwnerOrgan = objOrganFacade.GetOwnerOrgan();

					if (objOwnerOrgan != null)
					{
						GroupBGFacade objMutuallogFacade = new GroupBGFacade(GetLoginData());
						// The log is looked up by owner organization and the objID text plus
						// "Receive". For example, "RegulateUp" becomes "RegulateUpReceive".
						MutualLogData objMutualLog = objMutuallogFacade.GetLastMutuallogData(objOwnerOrgan.OrganCode, xn.InnerText + "Receive");

						if (objMutualLog!=null)
						{
							if (objMutualLog.Tables[0].Rows.Count > 0)
							{
								// Takes column 2 of the last row of the first table.
								strSender = objMutualLog.Tables[0].Rows[objMutualLog.Tables[0].Rows.Count - 1][2].ToString();
							}
						}

					}

				}
				if (xn != null)
				{
					// The objID text is replaced with the sender, or with an empty string if no
					// log row was found.
					xn.InnerText = strSender;
				}
				
				return xmlDoc.InnerXml;
			}
			catch
			{
				// On any lookup error the same replacement is made with whatever sender was found,
				// so the XML is still returned.
				if (xn != null)
				{
					xn.InnerText = strSender;
				}
				return xmlDoc.InnerXml;
			}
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
				// Only the destination code is checked. The thrown message is shown to the
				// receiving user.
				if (objOwnerOrgan.OrganCode != DestinationOrgCode)
				{
					throw new Exception("发送方指定的接收机构与当前的本级机构不相符，你无法进行接收操作");
				}
			}
			catch (Exception err)
			{
				throw err;
			}

		}
	}
}

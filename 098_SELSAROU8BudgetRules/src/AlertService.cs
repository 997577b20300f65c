/*
 * Evaluates budget-control alert formulas and turns the ones that fire into alert messages with
 * their recipients. Each public ComputeFormulas overload loads a set of formulas through
 * AlertSetAccess and passes it to the private ComputeFormulas. That method picks the first control
 * version, finds fact data for each formula's items and builds an XML result. For each fact row,
 * both message builders substitute the row's caliber keys and each period into the formula,
 * evaluate it with the login's expression engine and collect the periods where it is true. The
 * HTML message and the plain-text (SMS) message come from two parallel passes over the same data,
 * so every formula is evaluated twice.
 */
using System;
using System.Xml;
using System.Data;
using System.Text;
using SELSARO.U8.Budget.SystemFramework;
using SELSARO.U8.Budget.BO;
using SELSARO.U8.Budget.Access;
using SELSARO.U8.Budget.Rules;
using SELSARO.U8.Budget.BO.Alert;
using UFIDA.U8.Framework.Expr;
using System.Collections;

using Utility = SELSARO.U8.Budget.SystemFramework.Utility;
namespace SELSARO.U8.Budget.Rules
{
	public class AlertService : RulesBase
	{
		/// <summary>
		/// Reassigned for each caliber key the message builders display, so it holds the access
		/// object for the most recent caliber key.
		/// </summary>
		private ICaliberArchiveAccess arcAccess;
		/// <summary>
		/// Created on first use by GetCusArcAccess and reused for the life of the service.
		/// </summary>
		private CustomArchiveAccess mCusArcAccess;

		/// <summary>
		/// Built without an expression context and used only to list the functions in an expression
		/// and read YSKZSJS arguments; evaluation itself goes through GetLoginData().GetExpr().
		/// </summary>
		private UFIDA.U8.Framework.Expr.ExpressionParse objExpressionParse = new UFIDA.U8.Framework.Expr.ExpressionParse(null);
		public AlertService(LoginData objLogin,TransactionWrapper objTrans):base(objLogin,objTrans)
		{
			
		}

		/// <summary>
		/// 根据科目和量值计算预算控制预警规则公式
		/// </summary>
		/// <param name="cItemCode">控制科目编码</param>
		/// <param name="cTargetCode">目标科目编码</param>
		/// <returns>返回处理消息</returns>
		public string ComputeFormulas(string cItemCode,string cTargetCode)
		{
			try
			{
				// Loads only the formulas tied to this control item and target item pair.
				AlertFormulas objFormulas = new AlertSetAccess(GetLoginData(),Transaction).GetAlertFormulas(cItemCode,cTargetCode);
				return this.ComputeFormulas(objFormulas);
			}
			catch(Exception err)
			{
				throw err;
			}
		}
		/// <summary>
		/// 计算所有的预警规则公式
		/// </summary>
		/// <returns></returns>
		public string ComputeFormulas()
		{
			try
			{
				AlertFormulas objFormulas = new AlertSetAccess(GetLoginData(),Transaction).GetAlertFormulas();
				Utility.LogFile.WriteLog("计算所有的预警规则:返回所有预警规则");
				return this.ComputeFormulas(objFormulas);
			}
			catch(Exception err)
			{
				throw err;
			}
		}
		/// <summary>
		/// 计算部分预警规则公式,根据来源的不同
		/// 可以计算部分预警规则，而不是所有的
		/// </summary>
		/// <returns></returns>
		public string ComputeFormulas(XmlDocument doc)
		{
			try
			{
				// The XML passed in decides which formulas are loaded; AlertServiceInterface
				// builds it from caller text.
				AlertFormulas objFormulas = new AlertSetAccess(GetLoginData(),Transaction).GetAlertFormulas(doc);
				Utility.LogFile.WriteLog("计算部分预警规则:返回所有预警规则");
				return this.ComputeFormulas(objFormulas);
			}
			catch(Exception err)
			{
				throw err;
			}
		}
		
		/// <summary>
		/// 根据单业务来源名
		/// </summary>
		/// <param name="SourceName"></param>
		/// <returns></returns>
		public string ComputeFormulas(string SourceName)
		{
			try
			{
				AlertFormulas objFormulas = new AlertSetAccess(GetLoginData(),Transaction).GetAlertFormulas(SourceName);
				Utility.LogFile.WriteLog("计算选择的预警规则:返回选择的预警规则");
				return this.ComputeFormulas(objFormulas);
			}
			catch(Exception err)
			{
				throw err;
			}
		}

		/// <summary>
		/// 获取预警信息的消息内容
		/// </summary>
		/// <returns>二维表形式的XmlDocument实例</returns>
		private XmlDocument GetAlertMsgDoc()
		{
			XmlDocument doc = new XmlDocument();
			// Starts as an empty root; the calculation appends one row element for each formula
			// that fires.
			doc.LoadXml("<root/>");
			return doc;
		}

		/// <summary>
		/// 显示预警的入口函数
		/// </summary>
		/// <param name="formulas"></param>
		/// <returns></returns>
		private string ComputeFormulas(AlertFormulas formulas)
		{
			// The item code rule supplies the ancestor codes used when caching fact structures.
			CodeRule objCodeRule = new CodeRuleAccess(GetLoginData(),Transaction).GetCodeRule("Item");
			XmlDocument doc = GetAlertMsgDoc();
			// Cache of fact structures keyed by item PKID, plus ancestor-code#target-code keys
			// added alongside. It is shared across all formulas in this call, so an item's
			// structure is fetched once.
			Hashtable FactTable = new Hashtable();
			FactCtrlDataAccess access = new FactCtrlDataAccess(GetLoginData(),Transaction);
            
			string cVersionCode = "";
			//取得版本号
			CtrlVersionCollection versions = new CtrlVersionAccess(this.GetLoginData(),this.Transaction).GetCtrlVersions();
			// Only the first control version is used; when there is none, the whole calculation
			// fails.
			if (versions.Count > 0)
			{
				cVersionCode = ((CtrlVersion)versions.Values[0]).VersionCode;
			}
			else
			{
				throw new Exception("无法获得控制版本！");
			}

			//预警循环
			foreach(AlertFormula objFormula in formulas)
			{
				// Starts empty and is replaced by the first item whose structure is cached or has
				// rows.
				FactDataStructure dsStructure = new FactDataStructure();
				//约束：一个公式最多只能控制两项科目。
				foreach(AlertItem objItem in objFormula.Items)
				{
					// A cached item ends the search at once, and its stored structure is reused.
					if (FactTable.ContainsKey(objItem.PKID))
					{
						dsStructure = (FactDataStructure)FactTable[objItem.PKID];
						break;
					}

					string cTargetCode = objItem.TargetCode;
					dsStructure = access.GetFactDataStructure(objItem.ItemCode,cTargetCode);

					// Items with no fact rows are not cached, and the next item is tried; the
					// first item with rows wins and the loop stops.
					if (dsStructure.Tables[0].Rows.Count > 0)
					{
						FactTable.Add(objItem.PKID,dsStructure);
						//找出父科目
						string[] cAncestorCodes = objCodeRule.GetAncestorCodes(objItem.ItemCode);

						// Registers each ancestor code joined with the target code. For example,
						// ancestors "01" and "0101" with target "T" add the keys "01#T" and
						// "0101#T". A key that already exists keeps the structure stored first.
						foreach(string strCode in cAncestorCodes)
						{
							//系统中增加另外一个维度为目标科目
							if(!FactTable.ContainsKey(strCode + "#"+ objItem.TargetCode))
							{
								FactTable.Add(strCode + "#"+ objItem.TargetCode,dsStructure);
							}
						}
                        

						break;
					}
				}
                

				//计算对应的结果
				if (dsStructure.Tables[0].Rows.Count == 0)
				{
					continue;
				}

				// Empty when no period of any row evaluates to true.
				string cMessage = GetDetailAlertMessage(objFormula,dsStructure,cVersionCode);

				//邮件、短信需求------------------
				string cMessageSMS = GetDetailAlertMessageForSMS(objFormula,dsStructure,cVersionCode);

				//根据结果添加到预警消息的记录集中
				if (cMessage != "")
				{
					// A row is added only when the HTML message is non-empty. The SMS text is
					// stored alongside it, and each recipient gets a user element with its code
					// and one alertmode element for each alert mode.
					XmlElement elRow = doc.CreateElement("row");
					doc.DocumentElement.AppendChild(elRow);
                    
					XmlElement elMessage = doc.CreateElement("message");
					elMessage.InnerText = cMessage;
					elRow.AppendChild(elMessage);

					//邮件、短信需求------------------
					XmlElement elMessageSMS = doc.CreateElement("messageSMS");
					elMessageSMS.InnerText = cMessageSMS;
					elRow.AppendChild(elMessageSMS);

					//预警人员
					foreach (AlertUser objUser in objFormula.Users)
					{
						XmlElement elUser = doc.CreateElement("user");
						elRow.AppendChild(elUser);

						//用户编码
						XmlElement elUserID = doc.CreateElement("userid");
						elUserID.InnerText = objUser.UserCode;
						elUser.AppendChild(elUserID);

						//预警方式
						foreach(string strAlertMode in objUser.AlertModes)
						{
							XmlElement elAlertMode = doc.CreateElement("alertmode");
							elAlertMode.InnerText = strAlertMode;
							elUser.AppendChild(elAlertMode);
						}
					}//foreach
				}
			}//循环预警

            
			//返回<预警数据>+<预警人员>数据
			if (doc.DocumentElement.ChildNodes.Count > 0)
			{
				// Returns the XML of the root and its rows, or an empty string when no formula
				// fired, so callers can test for empty text.
				return doc.InnerXml;
			}
			else
			{
				return "";
			}
		}

		/// <summary>
		/// 获取显示预警信息的字符串
		/// </summary>
		/// <param name="formula"></param>
		/// <param name="dsStructure"></param>
		/// <param name="cVersionCode"></param>
		/// <returns></returns>
		private string GetDetailAlertMessage(AlertFormula formula, FactDataStructure dsStructure,string cVersionCode)
		{
			// The archive collection supplies display names for caliber keys and is fetched once
			// per call.
			CaliberArchiveAccessFactory caliberAccessFactory =new CaliberArchiveAccessFactory(this.GetLoginData(),Transaction);
			
			ArchiveCollection archs = caliberAccessFactory.GetArchives();
			// These three codes are declared outside the row loop, so they keep the values of the
			// last matching YSKZSJS function. A row whose expression has no matching function
			// reuses the earlier codes, or empty strings.
			string cCaliberCode1 = "";
			string cCaliberCode2 = "";
			string cCaliberCode3 = "";
			// Holds the caliber-code combinations already reported, so each combination appears
			// once per formula.
			Hashtable hashtable = new Hashtable();
			StringBuilder sb = new StringBuilder();
			bool IsAlert = false;
			
			ArrayList alPeriod = new ArrayList();
			foreach(DataRow dr in dsStructure.Tables[0].Rows)
			{
				string cPeriodType = dr["cPeriod"].ToString();
				//取得期间数,支持任意的发生周期。
				int iPeriodCount = this.GetPeriodCount(cPeriodType);
				// Cleared for each row; it holds the 1-based period numbers where the formula is
				// true for this row.
				alPeriod.Clear();
				for (int i=1; i<=iPeriodCount; i++)
				{
					// Builds the expression for this row and period i, with caliber keys, version,
					// account and year filled in.
					string cNewExpr = ReplaceFunctionExprKey(i,dr,formula,cVersionCode,archs);
              
					//支持各种类型函数的计算，比如用量值进行加减乘除的个组合的函数，也可以支持。
					this.GetLoginData().GetExpr().Parse(cNewExpr);
					ArrayList alFuns = objExpressionParse.GetFuncList(cNewExpr,false);
					// Scans the functions for a YSKZSJS call whose item and target codes match
					// this row and takes its three caliber codes; the first match ends the scan.
					foreach(string strFunction in alFuns)
					{
						//取得函数英文名称
						if(objExpressionParse.GetFuncENGName((objExpressionParse.SplitExpr(strFunction)[0]).Trim()).ToUpper() == "YSKZSJS")
						{
							YSKZSJSFunction jsObj = objExpressionParse.GetYSKZSJSFunction(strFunction);
							if(jsObj.ItemCode == dr["cItemCode"].ToString() && jsObj.TargetCode == dr["cTargetCode"].ToString())
							{
								cCaliberCode1 = jsObj.CaliberCode1;
								cCaliberCode2 = jsObj.CaliberCode2;
								cCaliberCode3 = jsObj.CaliberCode3;
								break;
							}
						}
					}

					//这里必须取值执行
					if (this.GetLoginData().GetExpr().ToBoolean())
					{
						alPeriod.Add(i);
					}

				}//for
              
				if (alPeriod.Count > 0)
				{
					// The key joins the three codes with '#'; for example, codes "A", "B" and ""
					// give "A#B##". A repeated key skips the row entirely, including its period
					// text.
					string cHashCode =cCaliberCode1 + "#" + cCaliberCode2 + "#" + cCaliberCode3 + "#";
					if (hashtable.Contains(cHashCode))
					{
						continue;
					}
					else
					{
						hashtable.Add(cHashCode,cHashCode);
					}

					IsAlert = true;

					//显示方案的信息
					for (int i=1;i<=3;i++)
					{
						// A slot is left out of the message when its key in the row or its code
						// from the function is empty.
						string cCaliberKey = dr["cCaliberKey"+i].ToString();
						string cCaliberCode = "";
						if (i==1)
						{
							cCaliberCode = cCaliberCode1;
						}
						if (i==2)
						{
							cCaliberCode = cCaliberCode2;
						}
						if (i==3)
						{
							cCaliberCode = cCaliberCode3;
						}						
						if (cCaliberKey == "" || cCaliberCode == "")
						{
							continue;
						}
						arcAccess = caliberAccessFactory.GetCaliberAccessInstance(cCaliberKey);
						
						// The row label is the archive's name for the key, and the value is the
						// caliber item's name for the code.
						string cCaliberName = archs[cCaliberKey].Name;
						//采用对象访问
						CaliberItem objCaliberItem = this.arcAccess.GetCaliberItem(cCaliberKey,cCaliberCode);
						sb.Append("<tr>");
						sb.Append("<td><STRONG>" + cCaliberName + "</STRONG></td>");
						sb.Append("<td>" + objCaliberItem.CaliberName + "</td>");
						sb.Append("</tr>");
					}

					//加上发生周期的描述

					switch(BGEnum.ToPeriodType(cPeriodType))
					{
						case BGEnum.PeriodType.NotPeriod:
						{
							break;
						}
						case BGEnum.PeriodType.Year:
						{
							sb.Append("<tr>");
							sb.Append("<td><STRONG>发生周期</STRONG></td>");
							sb.Append("<td>" + "全年" + "</td>");
							break;
						}
						case BGEnum.PeriodType.Month:
						case BGEnum.PeriodType.Season:
						{
							sb.Append("<tr>");
							sb.Append("<td><STRONG>发生周期</STRONG></td>");
							sb.Append("<td>");
							// Lists each firing period with the period type name and a '、'
							// separator. For example, periods 3 and 7 give '3<name>、7<name>' once
							// the trailing separator is removed.
							for (int i=0;i<alPeriod.Count;i++)
							{
								sb.Append(alPeriod[i].ToString()).Append(BGEnum.GetPeriodTypeName(cPeriodType)).Append("、");
							}

							// alPeriod is non-empty in this branch, so the removed character is
							// the final '、'.
							sb = sb.Remove(sb.Length - 1,1);
			                
							sb.Append("</td>");
							sb.Append("</tr>");
							break;
						}
						default:break;
					}
				}
			}


			if (IsAlert)
			{
				StringBuilder builder = new StringBuilder();
				// Writes the header row, then the formula's own message, then the caliber and
				// period rows collected above.
				builder.Append("<html><body><table><tr>");
				builder.Append("<td colspan=\"2\" align=center height=56>");
				builder.Append("<STRONG><FONT size=4>UFIDA ERP-U8 全面预算管理系统</FONT></STRONG></td></tr>");
				builder.Append("<tr>");
				builder.Append("<td><STRONG>预警信息</STRONG></td>");
				builder.Append("<td>" + formula.Message + "</td>");
				builder.Append("</tr>");
				builder.Append(sb.ToString());
				builder.Append("</table>");
				builder.Append("</body>");
				builder.Append("</html>");
				return builder.ToString();
			}
			else
			{
				return "";
			}
		}

		/// <summary>
		/// 邮件、短信需求-------------
		/// </summary>
		/// <param name="formula"></param>
		/// <param name="dsStructure"></param>
		/// <param name="cVersionCode"></param>
		/// <returns></returns>
		private string GetDetailAlertMessageForSMS(AlertFormula formula, FactDataStructure dsStructure,string cVersionCode)
		{
			// Performs the same evaluation and deduplication as GetDetailAlertMessage; only the
			// output format differs, with text pairs instead of table rows.
			CaliberArchiveAccessFactory caliberAccessFactory =new CaliberArchiveAccessFactory(this.GetLoginData(),Transaction);
			ArchiveCollection archs = caliberAccessFactory.GetArchives();
			string cCaliberCode1 = "";
			string cCaliberCode2 = "";
			string cCaliberCode3 = "";
			Hashtable hashtable = new Hashtable();
			StringBuilder sb = new StringBuilder();
			bool IsAlert = false;
			
			ArrayList alPeriod = new ArrayList();
			foreach(DataRow dr in dsStructure.Tables[0].Rows)
			{
				string cPeriodType = dr["cPeriod"].ToString();
				//取得期间数,支持任意的发生周期。
				int iPeriodCount = this.GetPeriodCount(cPeriodType);
				alPeriod.Clear();
				for (int i=1; i<=iPeriodCount; i++)
				{
					string cNewExpr = ReplaceFunctionExprKey(i,dr,formula,cVersionCode,archs);
              
					//支持各种类型函数的计算，比如用量值进行加减乘除的个组合的函数，也可以支持。
					this.GetLoginData().GetExpr().Parse(cNewExpr);
					ArrayList alFuns = objExpressionParse.GetFuncList(cNewExpr,false);
					foreach(string strFunction in alFuns)
					{
                        //取得函数英文名称
						if(objExpressionParse.GetFuncENGName((objExpressionParse.SplitExpr(strFunction)[0]).Trim()).ToUpper() == "YSKZSJS")
						{
							YSKZSJSFunction jsObj = objExpressionParse.GetYSKZSJSFunction(strFunction);
							if(jsObj.ItemCode == dr["cItemCode"].ToString() && jsObj.TargetCode == dr["cTargetCode"].ToString())
							{
								cCaliberCode1 = jsObj.CaliberCode1;
								cCaliberCode2 = jsObj.CaliberCode2;
								cCaliberCode3 = jsObj.CaliberCode3;
								break;
							}
						}
					}

					//这里必须取值执行
					if (this.GetLoginData().GetExpr().ToBoolean())
					{
						alPeriod.Add(i);
					}

				}//for
              
				if (alPeriod.Count > 0)
				{
					string cHashCode =cCaliberCode1 + "#" + cCaliberCode2 + "#" + cCaliberCode3 + "#";
					if (hashtable.Contains(cHashCode))
					{
						continue;
					}
					else
					{
						hashtable.Add(cHashCode,cHashCode);
					}

					IsAlert = true;

					//显示方案的信息
					for (int i=1;i<=3;i++)
					{
						string cCaliberKey = dr["cCaliberKey"+i].ToString();
						string cCaliberCode = "";
						if (i==1)
						{
							cCaliberCode = cCaliberCode1;
						}
						if (i==2)
						{
							cCaliberCode = cCaliberCode2;
						}
						if (i==3)
						{
							cCaliberCode = cCaliberCode3;
						}						
						if (cCaliberKey == "" || cCaliberCode == "")
						{
							continue;
						}
						arcAccess = caliberAccessFactory.GetCaliberAccessInstance(cCaliberKey);
						
						string cCaliberName = archs[cCaliberKey].Name;
						//采用对象访问
						CaliberItem objCaliberItem = this.arcAccess.GetCaliberItem(cCaliberKey,cCaliberCode);
						// Each caliber adds 'caliber name:item name; '.
						sb.Append(cCaliberName + ":");
						sb.Append(objCaliberItem.CaliberName+"; ");
					}

					//加上发生周期的描述

					switch(BGEnum.ToPeriodType(cPeriodType))
					{
						case BGEnum.PeriodType.NotPeriod:
						{
							break;
						}
						case BGEnum.PeriodType.Year:
						{
							sb.Append("发生周期:");
							sb.Append("全年" + "; ");
							break;
						}
						case BGEnum.PeriodType.Month:
						case BGEnum.PeriodType.Season:
						{
							sb.Append("发生周期:");
							for (int i=0;i<alPeriod.Count;i++)
							{
								sb.Append(alPeriod[i].ToString()).Append(BGEnum.GetPeriodTypeName(cPeriodType)).Append("、");
							}

							// Strips the trailing '、' before the closing '; '.
							sb = sb.Remove(sb.Length - 1,1);
			                
							sb.Append("; ");
							break;
						}
						default:break;
					}
				}
			}
			if (IsAlert)
			{
				StringBuilder builder = new StringBuilder();
				// Plain-text form: the header, the alert label with the formula message, then the
				// caliber and period parts.
				builder.Append("UFIDA ERP-U8 全面预算管理系统  ");
				builder.Append("预警信息:");
				builder.Append(formula.Message + "; ");
				builder.Append(sb.ToString());
				return builder.ToString();
			}
			else
			{
				return "";
			}
		}

		/// <summary>
		/// Maps a period code to the number of periods to evaluate: "2" gives 1, "1" gives 4 and
		/// "0" gives 12. Any other code throws AppException, and the message builders do not catch
		/// it, so the whole calculation stops.
		/// </summary>
		public int GetPeriodCount(string cPeriod)
		{
			int iCount = 0;
			switch(cPeriod)
			{
				case "2":
				{
					iCount = 1;
					break;
				}
				case "1":
				{
					iCount = 4;
					break;
				}
				case "0":
				{
					iCount = 12;
					break;
				}
				default:
					throw new SELSARO.U8.Budget.SystemFramework.AppException("错误的周期类型:" + cPeriod);
			}

			return iCount;
		}

		/// <summary>
		/// Lazily creates one CustomArchiveAccess and returns that same instance afterwards.
		/// </summary>
		private CustomArchiveAccess GetCusArcAccess()
		{
			if(mCusArcAccess == null)
				mCusArcAccess = new CustomArchiveAccess(this.GetLoginData(),Transaction);
			return mCusArcAccess;
		}

		/// <summary>
		/// 替换执行公式中的标识
		/// </summary>
		/// <param name="iPeriod">期间数</param>
		/// <param name="dsStructure">查询出来的数据结构</param>
		/// <param name="objFormula">预警公式</param>
		/// <param name="cVersionCode">版本号</param>
		/// <returns></returns>
		public string ReplaceFunctionExprKey(int iPeriod,DataRow dsStructure, AlertFormula objFormula, 
                              string cVersionCode,ArchiveCollection arcs)
		{
			//此处处理国际化处理多语言显示
			objFormula.Expression = GetCusArcAccess().ReplaceCaliberKey(objFormula.Expression);
            // The line above overwrites the formula's Expression in place on every call, so later
            // rows and periods start from the already replaced text. The call then fills in the
            // row's period code as an int, the period index, the three caliber key and code pairs,
            // the version, the account and the year.
            return new ExpressionParse(GetLoginData().GetExpr()).ReplaceFunctionExprKey(objFormula.Expression,
				  cVersionCode, System.Convert.ToInt32(dsStructure["cPeriod"]), iPeriod,
				  dsStructure["cCaliberKey1"].ToString(), dsStructure["cCaliberCode1"].ToString(),
				  dsStructure["cCaliberKey2"].ToString(), dsStructure["cCaliberCode2"].ToString(),
				  dsStructure["cCaliberKey3"].ToString(), dsStructure["cCaliberCode3"].ToString(),
				  GetLoginData().AccountID,
                  GetLoginData().YearID);
		}
	}
}

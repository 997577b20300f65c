/*
 * Applies the checks around approving and withdrawing approval of budget forms during the making
 * period, for one form or a batch, and then hands the state change to MakingAuditingAccess. Each
 * public operation first reads module permissions from AuthSetAccess. It then applies rule checks:
 * the optional automatic data check through CheckDataRules, control rules, adjustment bills, and
 * the states of related forms found through NavigationRules and MakingAccess. Only after these
 * pass does it call the access layer. A refusal is reported by returning false and leaving a
 * message in ShareString for the caller to read, except CheckControlRules, which throws
 * AppException. The _PassCheck field, exposed as PassCheck, starts true and is cleared when an
 * automatic data check fails.
 */
using System;
using System.Data;
using System.Xml;
using SELSARO.U8.Budget.Access;
using SELSARO.U8.Budget.SystemFramework;
using SELSARO.U8.Budget.SystemFramework.Resources;
using SELSARO.U8.Budget.BO;
using System.Collections;

namespace SELSARO.U8.Budget.Rules
{
	/// <summary> 
	/// 制定期间审批预算规则类。<br></br> 
	/// 逻辑说明：审批、取消审批、批量审批、批量取消审批。
	/// </summary> 
	public class MakingAuditingRules:RulesBase
	{
		/// <summary>
		/// Only assigned false, in AuditingCheck and BatchAuditing when CheckDataRules.Check fails;
		/// nothing here sets it back to true, so one failure stays visible through PassCheck for
		/// the life of the instance.
		/// </summary>
		private bool _PassCheck = true;
		#region 构造函数

		/// <summary> 
		/// 构造函数<br></br> 
		/// </summary> 
		/// <param name="objLogin">身份登陆类</param>
		public MakingAuditingRules( LoginData objLogin ):base( objLogin,null )
		{
		}

		/// <summary> 
		/// 构造函数<br></br> 
		/// </summary> 
		/// <param name="objLogin">身份登陆类</param>
		/// <param name="transaction">外部的事务包装</param>
		internal MakingAuditingRules( LoginData objLogin, TransactionWrapper transaction ):base( objLogin,transaction )
		{
		}

		#endregion	

		#region 方法

		/// <summary> 
		/// 制定期间审批预算单据。
		/// </summary>
		/// <param name="versionCode">预算版本ID</param>
		/// <param name="formCode">预算ID</param>
		/// <param name="organCode">机构ID</param>
		/// <param name="timeStamp">预算单据时间戳</param>
		/// <param name="auditor">审批人ID</param>
		/// <returns>bool</returns>
		public bool AuditingPass(string versionCode,string formCode,string organCode,string timeStamp,string auditor)
		{
			//检查授权
			Hashtable keys = new Hashtable();
			keys.Add("Form",formCode);
			keys.Add("Organ",organCode);
			// AuthSetAccess is given this.Transaction, while the MakingAuditingAccess used for the
			// write below is created with null instead.
			AuthSetAccess  access1 = new AuthSetAccess(this.GetLoginData(),this.Transaction);
			BO.ModuleAuth objModule = access1.GetModuleAuth(keys) ;
			// Without audit permission the message is built from resource "Making.5556", filled
			// with the organ code, the form code and the toolbar auditing label, and no rule check
			// or write is attempted.
			if(! objModule.IsAudit)
			{
				this.ShareString = BudgetResMgr.GetResString("Making.5556",new string[]{organCode,formCode,BudgetResMgr.GetResString("System.Toolbar.Auditing")});
				return false;
			}

			//检查控制规则
			if(! this.AuditingCheck(versionCode,formCode,organCode))return false;

			// AuditingCheck may leave a warning in ShareString even when it passes; that text
			// survives unless DoAuditing fails and its own message replaces it.
			MakingAuditingAccess  access = new MakingAuditingAccess(this.GetLoginData(),null);
			try
			{
				// The timestamp is passed straight through to DoAuditing; on false the access
				// object's message is copied up so the caller can see why.
				if( access.DoAuditing(versionCode,formCode,organCode,timeStamp,auditor) )return true;
				this.ShareString = access.ShareString;
				return false;
			}
			finally
			{
				// Runs on both return paths and when DoAuditing throws, so the access object is
				// always disposed.
				if(access!=null)access.Dispose();
			}
		}

		/// <summary> 
		/// 制定期间审批意见。
		/// </summary>
		/// <param name="versionCode">预算版本ID</param>
		/// <param name="formCode">预算ID</param>
		/// <param name="organCode">机构ID</param>
		/// <param name="idea">审批意见</param>
		/// <param name="timeStamp">预算单据时间戳</param>
		/// <returns>bool</returns>
		public bool AuditingIdea(string versionCode,string formCode,string organCode,string idea,string timeStamp)
		{
			//检查授权
			Hashtable keys = new Hashtable();
			keys.Add("Form",formCode);
			keys.Add("Organ",organCode);
			
			AuthSetAccess  access1 = new AuthSetAccess(this.GetLoginData(),this.Transaction);
			// Only the audit permission is checked before the opinion is stored; no data check,
			// control rule or predecessor check runs here, unlike AuditingPass.
			if(! access1.GetModuleAuth(keys).IsAudit)
			{
				this.ShareString = "您没有机构[" + organCode + "]、预算表[" + formCode + "]的审批权限";
				return false;
			}

			MakingAuditingAccess  access = new MakingAuditingAccess(this.GetLoginData(),null);
			try
			{
				if( access.AuditingIdea(versionCode,formCode,organCode,idea,timeStamp) )return true;
				this.ShareString = access.ShareString;
				return false;
			}
			finally
			{
				if(access!=null)access.Dispose();
			}

		}

		/// <summary> 
		/// 制定期间取消信息审批预算单据。
		/// </summary>
		/// <param name="versionCode">预算版本ID</param>
		/// <param name="formCode">预算ID</param>
		/// <param name="organCode">机构ID</param>
		/// <param name="timeStamp">预算单据时间戳</param>
		/// <returns>bool</returns>
		public bool CancelAuditing(string versionCode,string formCode,string organCode,string timeStamp)
		{

			//检查授权
			Hashtable keys = new Hashtable();
			keys.Add("Form",formCode);
			keys.Add("Organ",organCode);
			AuthSetAccess  access1 = new AuthSetAccess(this.GetLoginData(),this.Transaction);
			BO.ModuleAuth objModule = access1.GetModuleAuth(keys) ;
			// Un-approving needs IsAuditCancel, a separate flag from the IsAudit used for
			// approval.
			if(! objModule.IsAuditCancel)
			{
				this.ShareString = "您没有机构[" + organCode + "]、预算表[" + formCode + "]的取消审批权限";
				return false;
			}

			//检查预算规则控制
			this.CheckControlRules(formCode);

			// CheckControlRules above throws rather than returning false when the form has a
			// started control rule, so in that case the method leaves by exception before this
			// access object is created.
			MakingAuditingAccess  access = new MakingAuditingAccess(this.GetLoginData(),null);
			try
			{
				if( access.CancelAuditing(versionCode,formCode,organCode,timeStamp) )return true;
				this.ShareString = access.ShareString;
				return false;
			}
			finally
			{
				if(access!=null)access.Dispose();
			}
		}

		/// <summary> 
		/// 审批预算单据前的检查控制。
		/// </summary>
		/// <param name="versionCode">预算版本ID</param>
		/// <param name="formCode">预算表ID</param>
		/// <param name="organCode">机构ID</param>
		/// <returns>bool</returns>
		public bool AuditingCheck(string versionCode,string formCode,string organCode)
		{
			// formBefore receives the predecessor form list from NavigationRules; idea holds any
			// warning text left by a passing data check.
			string formBefore="";
			string idea = "";
			using(OptionDataRules rule = new OptionDataRules(this.GetLoginData(),null))
			{
				// The automatic data check runs only when option "4" holds "1"; with any other
				// value the method goes straight to the predecessor checks.
				if(rule.GetOptionData("4").Value == "1")
				{
					//审批自动检查控制规则
					using( CheckDataRules checkRule = new CheckDataRules( this.GetLoginData(),null ))
					{
						// A failing Check blocks approval, clears _PassCheck and returns its
						// message prefixed with "6'". A passing Check that leaves text stores it
						// prefixed with "5'" and the method goes on, so a true result can still
						// come back with ShareString set.
						if(!checkRule.Check(versionCode,organCode))
						{
							this._PassCheck = false;
                            this.ShareString = "6'" + checkRule.ShareString;
							return false;
						}
						else if(checkRule.ShareString != null && checkRule.ShareString.Length > 0)
						{
							idea = checkRule.ShareString;
                            this.ShareString = "5'" + idea;
						}
					}
				}
			}

			//取得有关系的审批前置单据
			using( NavigationRules pRule = new NavigationRules(this.GetLoginData()) )
			{
				// An empty string here means formCode has no predecessor forms, and approval is
				// allowed at once.
				formBefore = pRule.GetNavBeforeString(formCode);
				//没有前置单据的直接返回
				if( formBefore == "" )return true;
			}

			MakingAuditingAccess access = new MakingAuditingAccess(this.GetLoginData(),null);
			try
			{
				// If the access-level check of the predecessors fails, its message replaces any
				// "5'" warning set above.
				if( access.AuditingCheck(versionCode,formBefore,organCode) )
				{
					//2005-03-03，当前置单据中没有数据时，也允许审批
					//如果前置单据的数量为0则直接返回
					if( formBefore.Length == 0 )return true;
                    
					// MakingAccess is created only after the access check passes and is disposed
					// in its own finally, nested inside the one for access.
					MakingAccess _access = new MakingAccess( this.GetLoginData(),null);
                    try
                    {
                        // FormState is called with the condition "<3" for the predecessor forms; a
                        // null result or zero rows lets approval go ahead, and any returned row
                        // blocks it with "Making.5012".
                        BO.MakingData.StateData objSData = _access.FormState(versionCode, formBefore, "<3");
                        if (objSData == null || objSData.BG_State.Rows.Count == 0) return true;
                        this.ShareString = BudgetResMgr.GetResString("Making.5012");
                        return false;
                    }
                    finally
                    {
                        if (_access != null) _access.Dispose();
                    
                    }
				}
				else
				{
					this.ShareString = access.ShareString;
					return false;
				}
			}
			finally
			{
				if( access!=null )access.Dispose();
			}
		}

		/// <summary> 
		/// 取消审批预算单据前的检查控制。
		/// </summary>
		/// <param name="versionCode">预算版本ID</param>
		/// <param name="formCode">预算表ID</param>
		/// <param name="organCode">机构ID</param>
		/// <returns>bool</returns>
		public bool CancelAuditingCheck(string versionCode,string formCode,string organCode)
		{
			string formAfter ="";
			//有调整单的预算表不允许取消审批
			using( RegulatebillAccess objAccess = new RegulatebillAccess( this.GetLoginData(),null ) )
			{
				// The adjustment-bill test comes first, so a form with an adjustment bill is
				// refused without any successor lookup.
				if( objAccess.IsVersionHasRegulateBill(versionCode,formCode) )
				{
					this.ShareString = BudgetResMgr.GetResString("Making.5010");
					return false;
				}
			}

			using( NavigationRules pRule = new NavigationRules(this.GetLoginData()) )
			{
				// GetNavAfterString gives the forms that follow formCode; an empty string means
				// none depend on it and the cancel is allowed.
				formAfter = pRule.GetNavAfterString(formCode);
				//没有后置单据的直接返回
				if( formAfter == "" )return true;
			}
			
			MakingAuditingAccess access = new MakingAuditingAccess(this.GetLoginData(),null);
			try
			{
				// When the access-level check of the successors fails, its message is returned as
				// is.
				if( access.CancelAuditingCheck(versionCode,formAfter,organCode) )
				{
					MakingAccess _access = new MakingAccess( this.GetLoginData(),null);
					try
					{
						//2005-03-03，当后置单执中没有数据时，允许取消审批
						//如果后置单据的数量为0则直接返回
						if( formAfter.Length == 0 )return true;

						// Mirrors AuditingCheck with the condition ">=3": a null result or zero
						// rows allows the cancel, and any row blocks it with "Making.5006". The
						// length test sits inside the inner try, so _access is still disposed on
						// that return.
						BO.MakingData.StateData objSData = _access.FormState(versionCode,formAfter,">=3");
						if( objSData == null || objSData.BG_State.Rows.Count == 0 )return true;
						this.ShareString = BudgetResMgr.GetResString("Making.5006");
						return false;
					}
					finally
					{
						if(_access!=null)_access.Dispose();

					}
				}
				else
				{
					this.ShareString = access.ShareString;
					return false;
				}
			}
			finally
			{
				if(access!=null)access.Dispose();
			}
		}

		/// <summary> 
		/// 得到批量审批表，用于显示。
		/// </summary>
		/// <param name="versionCode">预算版本ID</param>
		/// <param name="organCode">机构ID</param>
		/// <returns>DataTable</returns>
		public DataTable GetBatchAuditingList(string versionCode,string organCode)
		{
			AuthSetAccess access1 = new AuthSetAccess(this.GetLoginData(),this.Transaction);
			// Forms the current user may work on during making; the false argument is passed
			// through unchanged.
			FormCollection forms = access1.GetFormsForMaking(GetLoginData().UserID,false);
            string forms_str = "";

			using(MakingAuditingAccess access = new MakingAuditingAccess(this.GetLoginData(),null))
			{
				// Each row's iState is overwritten with a display label; iSource "1" becomes the
				// custom-source label and any other value becomes the down-source label.
				DataTable dt = access.GetBatchAuditingList(versionCode,organCode);
				for(int i = 0 ; i < dt.Rows.Count; i++)
				{
					dt.Rows[i]["iState"] = BudgetResMgr.GetResString("Making.DaishenState");
					if(dt.Rows[i]["iSource"].ToString() == "1")
						dt.Rows[i]["iSource"] = BudgetResMgr.GetResString("System.Source.Custom");
					else
						dt.Rows[i]["iSource"] = BudgetResMgr.GetResString("System.Source.Down");
				}
				// With no permitted forms every row is removed and the empty table is returned;
				// forms_str would stay empty here, and Substring(1) below would throw on it.
				if(forms.Count == 0)
				{
					dt.Rows.Clear();
					return dt;
				}

				foreach(Form items in forms)
				{
					// For forms A and B this builds ",'A','B'", and Substring(1) drops the leading
					// comma to give "'A','B'" for the IN filter.
					forms_str = forms_str + ",'" + items.Code + "'";
				}
				forms_str = forms_str.Substring(1);
				// The filter is set only on DefaultView, so dt.Rows still holds every row and
				// callers must read through the view to get the permitted forms.
				dt.DefaultView.RowFilter = "cFormCode in (" + forms_str + ")";
				return dt;
			}
		}
		/// <summary> 
		/// 得到批量取消审批表，用于显示。
		/// </summary>
		/// <param name="versionCode">预算版本ID</param>
		/// <param name="organCode">机构ID</param>
		/// <returns>DataTable</returns>
		public DataTable GetBatchCancelAuditingList(string versionCode,string organCode)
		{
			AuthSetAccess access1 = new AuthSetAccess(this.GetLoginData(),this.Transaction);
			FormCollection forms = access1.GetFormsForMaking(GetLoginData().UserID,false);
			// Starts null; in C# concatenating null with a string gives that string, so the first
			// pass yields ",'A'" just as an empty start would.
			string forms_str = null;
			using(MakingAuditingAccess access = new MakingAuditingAccess(this.GetLoginData(),null))
			{
				// Unlike the approval list, these rows are returned without relabelling iState or
				// iSource.
				DataTable dt = access.GetBatchCancelAuditingList(versionCode,organCode);
				if(forms.Count == 0)
				{
					dt.Rows.Clear();
					return dt;
				}
				
				foreach(Form items in forms)
				{
					forms_str = forms_str + ",'" + items.Code + "'";
				}
				forms_str = forms_str.Substring(1);
				dt.DefaultView.RowFilter = "cFormCode in (" + forms_str + ")";
				return dt;
			}
		}

		

		/// <summary> 
		/// 批量审批预算表。
		/// </summary>
		/// <param name="versionCode">预算版本ID</param>
		/// <param name="formCodeList">预算ID集合</param>
		/// <param name="organCode">机构ID集合</param>
		/// <param name="auditor">审批人</param>
		/// <returns>bool</returns>
		public bool BatchAuditing(string versionCode,System.Collections.ArrayList formCodeList,string organCode,string auditor)
		{
			string formCode = "";
			string tableOrgan = null;
			string p_err_string="";
			string c_err_string="";
			string _organCode = organCode;
			// organCode is a comma-separated list that may carry quotes; for example "'01','02'"
			// splits into "'01'" and "'02'", and the quotes are stripped wherever a single code is
			// needed.
			string[] organCodes = _organCode.Split(',');
			
			// This local only tracks the data check of this call; the instance flag is reached
			// explicitly as this._PassCheck.
			bool _PassCheck = false;
			
			// Cleared so the permission loop can append one line per missing form/organ pair and
			// then test for any text.
			this.ShareString = "";
			
			//授权检查
			foreach(string tmp in formCodeList)
			{
				// Every form is checked against every organ and all refusals are collected before
				// returning, so the caller receives the full list at once.
				foreach(string _tmp in organCodes)
				{
					Hashtable keys = new Hashtable();
					keys.Add("Form",tmp);
					keys.Add("Organ",_tmp.Replace("'",""));
					AuthSetAccess  auth = new AuthSetAccess(this.GetLoginData(),this.Transaction);
					BO.ModuleAuth objModule = auth.GetModuleAuth(keys) ;
					if(! objModule.IsAudit)
					{
						this.ShareString = this.ShareString + "您没有机构[" + _tmp.Replace("'","") + "]的预算表[" + tmp + "]的审批权限!\n";
					}
				}
			}
			if(this.ShareString != "")
			{
				return false;
			}

			//审批自动检查控制规则
			using (OptionDataRules rule = new OptionDataRules( this.GetLoginData(),null))
			{
				if(rule.GetOptionData("4").Value == "1")
				{
					using( CheckDataRules checkRule = new CheckDataRules( this.GetLoginData(),null) )
					{
						// With one organ, Check runs for that organ and its passing text is kept
						// in c_err_string; with several organs, Check runs once with an empty
						// organ code.
						if(organCodes.GetLength(0) == 1)
						{
							if(checkRule.Check(versionCode,organCodes[0].Replace("'","")))
							{
								if( checkRule.ShareString.Length > 0 )
								{
									c_err_string = checkRule.ShareString;
								}
								_PassCheck = true;
							}
						}
						else
						{
							if(checkRule.Check(versionCode,""))
								_PassCheck = true;
						}
						// A failed data check clears the instance flag and returns the check's
						// message with false.
						if(! _PassCheck)
						{
							this._PassCheck=false;
							this.ShareString = checkRule.ShareString;
							return false;
						}
						else
						{
							// A passing check's text is kept in p_err_string and later returned
							// alongside true; c_err_string, when set, comes from the same
							// checkRule.ShareString, so the assignment below carries the same
							// text.
							if(checkRule.ShareString.Length > 0)
							{
								p_err_string = "" + checkRule.ShareString;
							}
						}

						if(c_err_string.Length>0)
							p_err_string = "" + c_err_string;
					}
				}
			}

			int intForm = 0;
			for( ; intForm < formCodeList.Count; intForm++)
			{
				// For forms A and B this gives "'A','B',"; the trailing comma is then cut off,
				// leaving the quoted list the batch calls expect.
				formCode = formCode + "'" + formCodeList[intForm].ToString() +"',";
			}
			if( formCode.Length != 0 )
				formCode = formCode.Substring(0,formCode.Length -1);
			// The full list is kept here because formCode is reused for one form at a time in the
			// predecessor loop.
			string batchFormCode = formCode;

			using( MakingAuditingAccess access = new MakingAuditingAccess( this.GetLoginData(),null) )
			{
                int iCount = 0;
                // A zero count ends the call with false; ShareString is still the empty string set
                // at the start, so no message is returned.
                iCount = access.BatchFormCount(versionCode, formCode, organCode);
                if (iCount == 0) return false;

					//取得有关系的审批前置单据
				using( NavigationRules rule = new NavigationRules(this.GetLoginData()) )
				{
					// When the form-order document's root has no children, all predecessor checks
					// are skipped and the batch runs directly.
					XmlDocument formList = rule.GetTableOrderDom();
					XmlNode root = formList.DocumentElement; 
			
					if( root.HasChildNodes )
					{
						BO.MakingData.StateData objSData = new SELSARO.U8.Budget.BO.MakingData.StateData();
						using( MakingAccess _access = new MakingAccess( this.GetLoginData(),null) )
						{
							// All form states of the version are loaded once, then filtered in
							// memory with DataTable.Select for each predecessor.
							objSData = _access.TableStateListAll(versionCode);

							for(int n = 0 ; n < formCodeList.Count; n++)
							{
								tableOrgan = "";
								formCode = formCodeList[n].ToString();
								// Nodes selected by GetDecXPath for formCode give predecessor form
								// codes in their "source" attribute; a form with no such nodes
								// needs no check.
								XmlNodeList nodeList = root.SelectNodes(rule.GetDecXPath(formCode));
								if( nodeList.Count == 0 ) continue;
								for( int i = 0 ;  i < nodeList.Count; i++ )
								{
							
									string s_flag = nodeList[i].Attributes.GetNamedItem("source").Value;
									
									// Predecessors that are also in the batch are skipped because
									// they are approved in the same run; the rest are collected in
									// tableOrgan as a quoted list.
									if(! formCodeList.Contains(s_flag))
										tableOrgan = tableOrgan + ",'" + s_flag + "'";
									
									if( ! formCodeList.Contains(s_flag) )
									{
										System.Data.DataRow[] objS;
                                        // With one organ, an empty code checks every row of the
                                        // predecessor, otherwise rows whose organ code starts with
                                        // it or is empty; any row with iState other than 3 blocks.
                                        // With several organs, the quoted list feeds an IN test
                                        // and rows with iState below 3 block.
                                        if (organCodes.GetLength(0) == 1)
                                        {
                                            if (organCodes[0].ToString() == "")
                                                objS = objSData.BG_State.Select("cFormCode='" + s_flag + "' and iState <> 3");
                                            else
                                                objS = objSData.BG_State.Select("cFormCode='" + s_flag + "' and (cOrganCode like '" + organCode.Replace("'", "") + "%' or isnull(cOrganCode,'') = '') and iState <> 3");
                                        
                                            if (objS.GetLength(0) > 0)
                                            {
                                                // This refusal returns false with ShareString
                                                // emptied, so the caller receives no message.
                                                this.ShareString = "";
                                                return false;
                                            }
                                        }
                                        else
                                        {
                                            objS = objSData.BG_State.Select("cFormCode='" + s_flag + "' and (cOrganCode in (" + organCode + ") or isnull(cOrganCode,'') = '') and iState < 3");
                                            if (objS.GetLength(0) > 0)
                                            {
                                                this.ShareString = "";
                                                return false;
                                            }
                                        }
									}
								}
								// KMWIN08-14 由于提示的格式不正确，原错误为⑤提示本章节没有全部审批
								if(tableOrgan == "")
								{
									// No predecessor lies outside the batch, so the model-level
									// check below is not needed for this form.
									continue;
								}
								// END KMWIN08-14 
								// KMWIN08-14 当形成多级审批的时候，所有权限范围if(tableOrgan == "") 为假，只是缺少非此权限范围的预算表 
								tableOrgan = tableOrgan.Substring(1);
                                MakingSubmitAccess c_access = new MakingSubmitAccess(GetLoginData(), null);
								// SubmitCheckForInput narrows the outside predecessors; any that
								// remain are checked with FormState "<3", and a returned row
								// blocks the batch with "Making.5012".
								tableOrgan = c_access.SubmitCheckForInput(versionCode, formCode , tableOrgan);
                                if (tableOrgan.Length > 0)
                                {
                                    //无前置单据的判断--模型定制
                                    BO.MakingData.StateData objSData1 = _access.FormState(versionCode, tableOrgan, "<3");
                                    if (objSData1 != null && objSData1.BG_State.Rows.Count != 0)
                                    {
                                        this.ShareString = BudgetResMgr.GetResString("Making.5012");
                                        return false;
                                    }
                                }
							}
						} // END KMWIN08-14 
					}
				}//END USING : AccessNavigationRules

					
				//执行批次
				try
				{
                    // The batch write receives the quoted form list kept earlier and the count
                    // from BatchFormCount.
                    if (!access.BatchAuditing(versionCode, batchFormCode, organCode, auditor, iCount))
                    {
                        this.ShareString = access.ShareString;
                        return false;
                    }

                    // On success any data-check warning is returned in ShareString along with
                    // true.
                    if (p_err_string.Length > 0)
                        this.ShareString = p_err_string;
						
                    return true;
				}
				catch( System.Exception e )
				{
						// An exception from the batch write is turned into false, with its message
						// in ShareString.
						this.ShareString = e.Message;
						return false;
				}
			}
		}

		/// <summary> 
		/// 取消批量审批预算表。(和取消审批有所不同，批量取消审批没有时间戳检查)
		/// </summary>
		/// <param name="versionCode">预算版本ID</param>
		/// <param name="formCodeList">预算ID集合</param>
		/// <param name="organCode">机构ID集合</param>
		/// <returns>bool</returns>
		public bool BatchCancelAuditing(string versionCode,System.Collections.ArrayList formCodeList,string organCode)
		{
			//授权检查
			string _organCode = organCode;
			// Split the same way as in BatchAuditing; quotes are removed wherever a single organ
			// code is used.
			string[] organCodes = _organCode.Split(',');
			foreach(string formCode in formCodeList)
			{
				foreach(string tmp in organCodes)
				{
					Hashtable keys = new Hashtable();
					keys.Add("Form",formCode);
					keys.Add("Organ",tmp.Replace("'",""));

					AuthSetAccess  auth = new AuthSetAccess(this.GetLoginData(),this.Transaction);
					BO.ModuleAuth objModule = auth.GetModuleAuth(keys) ;
					// Refusals for every form/organ pair are appended, so the caller receives all
					// of them at once.
					if(! objModule.IsAuditCancel)
					{
						this.ShareString = this.ShareString + "您没有机构[" + tmp.Replace("'","") + "]的预算表[" + formCode + "]的取消审批权限!\n";
					}
				}
			}
			if(this.ShareString != "")
			{
				return false;
			}
			
			//有调整单的预算表不允许取消审批
			foreach(string formCode in formCodeList)
			{
				// Each form is tested in turn, and the first one with an adjustment bill stops the
				// call with "Making.5015" naming that form.
				using( RegulatebillAccess objAccess = new RegulatebillAccess(this.GetLoginData(),null) )
				{
					if( objAccess.IsVersionHasRegulateBill(versionCode,formCode) )
					{
						this.ShareString = BudgetResMgr.GetResString("Making.5015",formCode);
						return false;
					}
				}
			}
			
			// With one organ the quotes are removed so the code can be used in LIKE filters; with
			// several organs the quoted list is kept for IN filters.
			if(organCodes.GetLength(0) == 1)
				organCode = organCode.Replace("'","");

			try
			{
				using( MakingAccess access = new MakingAccess( this.GetLoginData(),null) )
				{
					using( NavigationRules rule = new NavigationRules(this.GetLoginData()) )
					{
						XmlDocument formList = rule.GetTableOrderDom();
						XmlNode root = formList.DocumentElement; 

						if( root.HasChildNodes )
						{
							BO.MakingData.StateData objSData = new SELSARO.U8.Budget.BO.MakingData.StateData(); 
							objSData = access.TableStateListAll(versionCode);

							for(int n = 0 ; n < formCodeList.Count; n++)
							{
								string tableOrgan = "";
								string formCode = formCodeList[n].ToString();
								// Nodes selected by GetSourceXPath give successor forms in their
								// "dec" attribute; successors that are also in the batch are
								// cancelled together and are not checked.
								XmlNodeList nodeList = root.SelectNodes(rule.GetSourceXPath(formCode));
								if( nodeList.Count == 0 ) continue;
								
								for( int i = 0 ;  i < nodeList.Count; i++ )
								{
									string s_flag = nodeList[i].Attributes.GetNamedItem("dec").Value;
									
									if(! formCodeList.Contains(s_flag))
										tableOrgan = tableOrgan + ",'" + s_flag + "'";
									
									if( ! formCodeList.Contains(s_flag) )
									{
										System.Data.DataRow[] objS;
										if(organCodes.GetLength(0) == 1)
										{
											if(organCodes[0].ToString() == "")
												objS = objSData.BG_State.Select("cFormCode='" + s_flag + "' and iState >= 3");
											else
											{
												//先匹配上级机构
												objS = objSData.BG_State.Select("cFormCode='" + s_flag + "' and (cOrganCode like '" + organCode.Replace("'","") + "%')");
												// When no successor row matches the organ prefix but
												// some row of that form has iState 3 or more, the
												// cancel is refused with an empty message.
												if(objS.Length == 0)
												{
													objS = objSData.BG_State.Select("cFormCode='" + s_flag + "' and iState >= 3");
													if(objS.Length > 0)
													{
														//提示上级机构保持一致
														this.ShareString = "";
														return false;
													}
												}
												//再匹配机构为空的
												objS = objSData.BG_State.Select("cFormCode='" + s_flag + "' and (cOrganCode like '" + organCode.Replace("'","") + "%' or isnull(cOrganCode,'') = '') and iState >= 3");
											}
											
											// Otherwise any successor row under the organ prefix
											// or with an empty organ code and iState 3 or more
											// blocks the cancel.
											if(objS.GetLength(0) > 0)
											{
												this.ShareString = "";
												return false;
											}
										}
										else
										{
											// With several organs the quoted list feeds an IN
											// test, and successor rows at iState 3 or more block
											// the cancel.
											objS = objSData.BG_State.Select("cFormCode='" + s_flag + "' and (cOrganCode in (" + organCode + ") or isnull(cOrganCode,'') = '') and iState >= 3");
											if(objS.GetLength(0) > 0)
											{
												this.ShareString = "";
												return false;
											}
										}
									}
								}   
								// KMWIN08-14 由于提示的格式不正确，原错误为⑤提示本章节没有全部审批
								if(tableOrgan == "")
								{
									continue;
								}
								// END KMWIN08-14 
                                // KMWIN08-14 当形成多级审批的时候，所有权限范围if(tableOrgan == "") 为假，只是缺少非此权限范围的预算表 
								tableOrgan = tableOrgan.Substring(1);
								// Same narrowing as in BatchAuditing, but remaining successors are
								// checked with ">=3" and block with "Making.5027".
								MakingSubmitAccess c_access = new MakingSubmitAccess(GetLoginData(), null);
								tableOrgan = c_access.SubmitCheckForInput(versionCode, formCode , tableOrgan);
								if( tableOrgan.Length > 0 )
								{
									//无后置单据的判断--模型定制
									BO.MakingData.StateData objSData1 = access.FormState(versionCode,tableOrgan,">=3");
									if( objSData1 != null && objSData1.BG_State.Rows.Count != 0 )
									{
										this.ShareString = BudgetResMgr.GetResString("Making.5027");
										return false;
									}									
								}
							}
						}
					}//END USING : AccessNavigationRules

					//执行批次
					using (MakingAuditingAccess _access = new MakingAuditingAccess(GetLoginData(), null))
					{
						// Cancels run per form and per organ. CheckControlRules throws for a form
						// with a started control rule, which ends the batch after earlier forms
						// have already been cancelled, and this method does not undo them.
						for(int intForm = 0; intForm < formCodeList.Count; intForm++)
						{
							//检查预算规则控制
							this.CheckControlRules(formCodeList[intForm].ToString());
							string formCode = formCodeList[intForm].ToString();
							for(int intOrg = 0; intOrg < organCodes.Length; intOrg++)
							{
								// organCode is reused for the unquoted single code of each pair.
								organCode = organCodes[intOrg].ToString().Replace("'","");

								//还需要判断取消审批的范围是否包含本表已经审批的范围，如果不包含跳过去
								//KMWIN08-14
								if(!access.FormIsExistOrgan(versionCode, formCode, organCode, 3))
								{
									// Pairs for which FormIsExistOrgan, given 3, reports false are
									// skipped instead of failing the batch.
									continue;
								}
								// END KMWIN08-14 
								if( !_access.CancelAuditing(versionCode,formCode,organCode,""))
								{
									// The first failed pair stops the loop and returns its
									// message; pairs processed before it are not revisited.
									this.ShareString = _access.ShareString;
									return false;
								}
							}
						}
					}
				}
				
				// Reached when every pair was cancelled or skipped.
				return true;

			}
			catch( Exception e )
			{
				throw e;
			}
		}

		#endregion

		#region 公民属性
		/// <summary>表明是否通过了预算规则定义</summary>		
		///<value>属性值说明：true 表明通过 false 表明没有通过</value>
		public bool PassCheck
		{
			get
			{
				return _PassCheck;
			}
		}
		#endregion

		#region 私有方法
		/// <summary>
		/// Throws AppException carrying the control rule's message and code 0 when
		/// IsCtrlRuleStartByFormCode is true for the form, and returns normally otherwise. Callers
		/// never get a false result from it, and the lookup runs under this.Transaction.
		/// </summary>
		private void CheckControlRules(string formCode)
		{
            using (ControlRuleRules controlRule = new ControlRuleRules(this.GetLoginData(), this.Transaction))
            {
                //如果表有相关的预算规则定义则制单检查
                if (controlRule.IsCtrlRuleStartByFormCode(formCode))
                {
                    // KMWIN08-14 输出详细信息 
                    throw new AppException(controlRule.ShareString, 0);
                }
            }
		}
		#endregion
	}
}

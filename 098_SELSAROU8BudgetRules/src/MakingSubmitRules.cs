/*
 * Drives submission and withdrawal of budget making tables for a version, form and organ,
 * reporting every failure through ShareString. SubmitBudget checks calculation state and submit
 * permission, and CancelSubmit checks cancel permission; both then hand the write to
 * MakingSubmitAccess. The batch methods set IsBatch, walk organs from MakingAccess.GetAllOrgan,
 * either filtered by code prefix or pinned to one organ, and call SubmitBudget or CancelSubmit
 * once per form, collecting messages. IsBatch changes which checks the single-call methods run, so
 * the batch methods reset it in finally. The workflow variants run a state guard and the workflow
 * message inside one opened transaction that is committed or rolled back.
 */
using System;
using System.Collections;
using System.Xml;
using System.Data;
using SELSARO.U8.Budget.Access;
using SELSARO.U8.Budget.BO;
using static SELSARO.U8.Budget.BO.BGEnum;
using SELSARO.U8.Budget.BO.MakingData;
using SELSARO.U8.Budget.SystemFramework;
using SELSARO.U8.Budget.SystemFramework.Resources;
namespace SELSARO.U8.Budget.Rules
{
	/// <summary>
	/// MakingSubmit的摘要说明。
	/// </summary>
	public class MakingSubmitRules : RulesBase
	{
		/// <summary>
		/// BatchSubmit and BatchCancelSubmit set this to true and reset it in their finally blocks;
		/// while it is true, SubmitBudget and CancelSubmit swap their checks.
		/// </summary>
		private bool _IsBatch = false;

		/// <summary>
		/// 是否批量处理
		/// </summary>
		public bool IsBatch
		{
			get { return _IsBatch; }
			set { _IsBatch = value; }
		}

		#region 构造函数....................................
		/// <summary>
		/// 构造函数
		/// </summary>
		public MakingSubmitRules(LoginData objLogin)
			: base(objLogin, null)
		{ }

		/// <summary>
		/// 包括一个TransactionWrapper事务对象的构造函数。
		/// </summary>
		/// <param name="objLogin">LoginData登录对象</param>
		/// <param name="transaction">TransactionWrapper事务对象</param>
		internal MakingSubmitRules(LoginData objLogin, TransactionWrapper transaction)
			: base(objLogin, transaction)
		{ }
		#endregion

		#region 提交...................................
		/// <summary>
		/// 审核编制表
		/// </summary>
		/// <param name="versionCode">版本编码</param>
		/// <param name="formCode">表编码</param>
		/// <param name="organCode">组织编码</param>
		/// <param name="timeStamp">时间戳,并发控制号,暂不支持,传空</param>
		/// <param name="submit">提交人,如果不需要自定义处理,传入用户名</param>
		/// <returns>是否成功</returns>
		public bool SubmitBudget(string versionCode, string formCode, string organCode, string timeStamp,string submit)
		{
			// Built with null rather than this instance's Transaction; when the version and organ
			// are not calculated, the method stops with resource message Making.5004, which
			// BatchSubmit compares against to abort the whole batch.
			CalcFlagAccess cflagAccess = new CalcFlagAccess(GetLoginData(), null);
			if (!cflagAccess.IsCalced(versionCode, organCode))
			{
				ShareString = BudgetResMgr.GetResString("Making.5004");
				return false;
			}

			// The permission lookup is keyed by "Form" and "Organ", and the IsMakingSubmit flag of
			// the result decides whether this user may submit.
			Hashtable hashAuth = new Hashtable();
			hashAuth.Add("Form", formCode); hashAuth.Add("Organ", organCode);

			AuthSetAccess authAccess = new AuthSetAccess(GetLoginData(), Transaction);
			if (!authAccess.GetModuleAuth(hashAuth).IsMakingSubmit)
			{
				ShareString = "您没有机构[" + organCode + "]、预算表[" + formCode + "]的提交权限。";
				return false;
			}

			// Only batch mode runs the executed-version check below; the non-batch branch does
			// nothing.
			if (!IsBatch)
			{
			}

			else
			{
				//判断是否已执行
				using (MakingRules makRules = new MakingRules(GetLoginData(), Transaction))
				{
					// The form's Type is looked up through FormAccess; the return value of
					// NotIsExecVersion is not used, so only an exception from it stops the submit,
					// and BatchSubmit's catch then turns that into ShareString and ends the batch.
					makRules.NotIsExecVersion(versionCode, new FormAccess(GetLoginData(), Transaction).GetForm(formCode).Type);
				}
			}

			using (MakingSubmitAccess makSubAccess = new MakingSubmitAccess(GetLoginData(), null))
			{
                // Hypothesis values are written before the submit call and whether or not the
                // submit then succeeds.
                SaveHypothesisWhenSubmit(versionCode, formCode, organCode);
				if (makSubAccess.SubmitBudget(versionCode, formCode, organCode, timeStamp, submit))
					return true;
				// The access layer's message is copied so the caller, or the batch loop, can
				// report it next to the form code.
				ShareString = makSubAccess.ShareString;
				return false;
			}
		}
		#region ----------   添加备份机构，在提交预算时如果是备份机构则把前面的假设值给带过来  ------
        /// <summary>
        /// Builds one FormHypothesisValue per hypothesis the form uses, keyed by version, organ,
        /// form and hypothesis code and carrying the current global value, then hands the whole set
        /// to MakingHypothesisAccess in one call; a form with no hypotheses returns before any
        /// hypothesis is read.
        /// </summary>
        private void SaveHypothesisWhenSubmit(string versionCode, string formCode, string organCode)
        {
            //取出表要使用的条件设置假设值
            using (FormAccess formAccess = new FormAccess(GetLoginData(), Transaction))
            {
                FormHypothesisCollection hypCols = formAccess.GetFormHypothesis(formCode);
                if (hypCols.Count == 0)
                    return;
                using (HypothesisAccess hypAccess = new HypothesisAccess(GetLoginData(), Transaction))
                {
                    HypothesisCollection hypothesisCols = hypAccess.GetHypothesiss();
                    FormHypothesisValueCollection cols = new FormHypothesisValueCollection();
                    foreach (FormHypothesis hypothesis in hypCols)
                    {
                        FormHypothesisValue hypValue = new FormHypothesisValue();
                        hypValue.VersionCode = versionCode;
                        hypValue.OrganCode = organCode;
                        hypValue.FormCode = formCode;
                        hypValue.HypCode = hypothesis.HypCode;
                        // The value comes from the collection of all hypotheses, indexed by the
                        // form's hypothesis code.
                        hypValue.HypValue = hypothesisCols[hypothesis.HypCode].HypValue;
                        // Skips a duplicate when the form lists the same hypothesis more than
                        // once; equality is whatever the collection's Contains uses.
                        if (!cols.Contains(hypValue))
                            cols.Add(hypValue);
                    }
                    using (MakingHypothesisAccess makingHypothesisAccess = new MakingHypothesisAccess(GetLoginData(), Transaction))
                    {
                        makingHypothesisAccess.SaveHypothesisWhenSubmit(cols);
                    }
                }            
            }
	      }
        #endregion

		/// <summary>
		/// 审核之前检验前置表是否出于已提交状态
		/// </summary>
		/// <param name="versionCode">版本编码</param>
		/// <param name="formCode">表编码</param>
		/// <param name="organCode">组织编码</param>
		/// <returns></returns>
		public bool SubmitCheck(string versionCode, string formCode, string organCode)
		{
			// Returns true when the form has no predecessor forms; otherwise it fails with
			// Making.5005 if any predecessor for this organ still has iState below 2 in the
			// version's state list.
			string strFormCodeString = "";

			using (NavigationRules navRul = new NavigationRules(GetLoginData()))
			{
				// The returned string is inserted directly into an IN list below, and an empty
				// string means there are no predecessors.
				strFormCodeString = navRul.GetNavBeforeString(formCode);
				if (strFormCodeString == "")
					return true;
			}

			MakingAccess makAccess = new MakingAccess(GetLoginData(), null);
			try
			{
				StateData data = makAccess.TableStateListAll(versionCode);
				// For a before-string of 'A','B' and organ 01, the filter is cFormCode in
				// ('A','B') and cOrganCode = '01' and iState<2; a single matching row blocks the
				// submit.
				string strExpr = "cFormCode in (" + strFormCodeString + ") and cOrganCode = '" + organCode + "' and iState<2";

				if (data.BG_State.Select(strExpr).Length == 0)
				{
					return true;
				}
				else
				{
					ShareString = BudgetResMgr.GetResString("Making.5005");
					return false;
				}
			}
			finally
			{
				// Disposed in finally because MakingAccess is created outside a using block here.
				makAccess.Dispose();
			}
		}

		/// <summary>
		/// 编制表取消提交
		/// </summary>
		/// <param name="versionCode">版本编码</param>
		/// <param name="formCode">表编码</param>
		/// <param name="organCode">组织编码</param>
		/// <param name="timeStamp">时间戳,并发控制号,暂不支持,传空</param>
		/// <returns>是否成功</returns>
		public bool CancelSubmit(string versionCode, string formCode, string organCode, string timeStamp)
		{
			// Same permission pattern as SubmitBudget but on IsMakingCancel; withdrawal runs no
			// calculation or hypothesis step.
			Hashtable hashAuth = new Hashtable();
			hashAuth.Add("Form", formCode); hashAuth.Add("Organ", organCode);

			AuthSetAccess authAccess = new AuthSetAccess(GetLoginData(), Transaction);
			if (!authAccess.GetModuleAuth(hashAuth).IsMakingCancel)
			{
				ShareString = "您没有机构[" + organCode + "]、预算表[" + formCode + "]的取消提交权限。";
				return false;
			}

			using (MakingSubmitAccess makSubAccess = new MakingSubmitAccess(GetLoginData(), null))
			{
				// The successor-form check runs only for single calls; BatchCancelSubmit instead
				// removes forms whose state is above 2 before it calls this method.
				if (!IsBatch)
				{
					if (!CancelSubmitCheck(versionCode, formCode, organCode))
						return false;
				}

				if (makSubAccess.CancelSubmit(versionCode, formCode, organCode, timeStamp))
					return true;
				ShareString = makSubAccess.ShareString;
				return false;
			}
		}

		/// <summary>
		/// 取消审核前检验后置表是否全部处于已保存状态
		/// </summary>
		/// <param name="versionCode">版本code</param>
		/// <param name="formCode">表编码</param>
		/// <param name="organCode">组织编码</param>
		/// <returns></returns>
		public bool CancelSubmitCheck(string versionCode, string formCode, string organCode)
		{
			string strFormCodeString = "";

			using (NavigationRules navRul = new NavigationRules(GetLoginData()))
			{
				// GetNavAfterString gives the forms that follow this one; MakingSubmitAccess
				// decides whether they block the withdrawal, and a false result sets Making.5006.
				strFormCodeString = navRul.GetNavAfterString(formCode);
				if (strFormCodeString == "")
					return true;
			}

			using (MakingSubmitAccess makSubAccess = new MakingSubmitAccess(GetLoginData(), null))
			{
				if (makSubAccess.CancelSubmitCheck(versionCode, strFormCodeString, organCode))
				{
					return true;
				}
				else
				{
					ShareString = BudgetResMgr.GetResString("Making.5006");
					return false;
				}
			}
		}
        
		/// <summary>
		/// 批量提交
		/// </summary>
		/// <param name="sVersionCode">版本号</param>
		/// <param name="sOrganCode">机构编码</param>
        /// <param name="end">标识0，为子级，1同级</param>
		/// <returns>True--成功；False--失败</returns>
		public bool BatchSubmit(string sVersionCode,string sOrganCode,string end)
		{
			// Only an empty version or a null organ code is rejected; an empty organ code is
			// accepted and makes the loop cover every organ row that GetAllOrgan returns.
			if(sVersionCode.Length == 0 || sOrganCode == null)
			{
				//版本号和机构编码不能为空
				ShareString = BudgetResMgr.GetResString("Making.5021");
				return false;
			}

            try
            {
                IsBatch = true;//批量提交时传递的参数
                #region -----------------获取把所有的可编制预算表编制但没有提交导出BatchSubmitAccess-----------
                using (MakingSubmitAccess makSubAccess = new MakingSubmitAccess(GetLoginData(), null))
                {
                    MakingAccess makAccess = new MakingAccess(GetLoginData(), null);
                    string sOrganCodes = "";//机构集合
                    string sMsg = "";//提交有问题的时候返回提示信息
                    int iCount = 0;//机构集合个数

                    bool Iscanmake = false;//是否有可编制的预算表
                    // dsTemp.Tables[0] holds one row per organ, with a cOrganCode column read
                    // inside the loop.
                    DataSet dsTemp = makAccess.GetAllOrgan(true, out Iscanmake);
                    #region -----------------修改我机构级次相符机构没有错误的bug-------------
                    // With end "0", a filter for codes not starting with sOrganCode is passed to
                    // DelDataTableInRows, which leaves the organ and its code-prefix descendants;
                    // for sOrganCode 01, rows 01 and 0101 stay and 02 goes.
                    if (end == "0") SystemFramework.Utility.DataTypeConvert.DelDataTableInRows(dsTemp.Tables[0], "cOrganCode not like '" + sOrganCode + "%'");
                    #endregion

                    #region-----------------修改点击个机构级次相符机构批量提交时出现很多无关错误的bug----------------
                    iCount = dsTemp.Tables[0].Rows.Count;
                    // With end "1" and a given organ, the loop runs once for just that organ and
                    // dsTemp is dropped; the condition at the top of the loop keeps the row lookup
                    // from touching the null dataset.
                    if (sOrganCode.Length > 0 && end == "1")
                    {
                        iCount = 1;
                        sOrganCodes = sOrganCode;
                        dsTemp = null;
                    }

                    for (int i = 0; i < iCount; i++)
                    {
                        // sOrganCodes is taken from the row only in prefix mode or when no organ
                        // was given; in the single-organ case it keeps the value set above.
                        if (sOrganCode.Length == 0 || end == "0")
                            sOrganCodes = dsTemp.Tables[0].Rows[i]["cOrganCode"].ToString();
                        #region -----------------2008.10.23添加判断是否此机构是否有可编制的表来指定的机构或者机构集合----------
                        // An organ without batch-submittable forms ends the whole batch with
                        // Making.5028, even after earlier organs were already processed.
                        ArrayList formCodes = makSubAccess.GetFormCodeListForBatchSubmit(sOrganCodes);
                        if (formCodes.Count == 0)
                        {
                            //批量提交:预算表**机构**
                            ShareString = BudgetResMgr.GetResString("Making.5028");
                            return false;
                        }
                        #endregion

                        //判断统一机构的表是否全部已提交
                        StateData stateTmp = makAccess.TableStateList(sVersionCode, -1, "", sOrganCodes);
                        // An organ counts as already submitted when its rows with iState above 1
                        // match its form count, e.g. 3 forms and 3 such rows; with a given organ
                        // this stops the batch, otherwise the message is collected and the next
                        // organ follows.
                        if (formCodes.Count == stateTmp.BG_State.Select("iState>1").Length)
                        {
                            ShareString = sOrganCodes + BudgetResMgr.GetResString("Making.5026");
                            sMsg += ShareString + "\n";
                            if (sOrganCode.Length > 0) return false;
                            continue;
                        }

                        stateTmp = null;
                        foreach (string sFormCode in formCodes)
                        {
                            // Each form is submitted as the current user, and because IsBatch is
                            // true, SubmitBudget also runs the executed-version check.
                            if (!this.SubmitBudget(sVersionCode, sFormCode, sOrganCodes, "", GetLoginData().UserName))
                            {
                                // A calculation-not-done result (Making.5004) aborts the batch at
                                // once; any other failure is appended as [form]message and the
                                // loop goes on.
                                if (ShareString == BudgetResMgr.GetResString("Making.5004"))
                                    return false;

                                sMsg += "[" + sFormCode + "]" + ShareString + "\n";
                            }
                        }
                    }

                    #region---------------修改点击个机构级次相符机构批量提交时出现很多无关错误的bug----------
                    // ShareString ends up holding all collected messages, which are empty on full
                    // success; any collected message makes the result false even if other forms
                    // were submitted.
                    ShareString = sMsg;
                    if (sMsg.Length > 0)
                    {
                        return false;
                    }
                    #endregion
                    #endregion

                    return true;
                }
                #endregion
            }
            catch (Exception e)
            {
                // Exceptions, including any thrown from NotIsExecVersion or the access layer,
                // become the returned message.
                ShareString = e.Message;
                return false;
            }
            finally 
            {
                // Reset so that later single calls on this instance run their non-batch checks
                // again.
                IsBatch=false;
            }
		}
       
		/// <summary>
		/// 批量提交时检查是否同级次机构中减去机构设置的表一致
		/// </summary>
		/// <returns></returns>
		public bool BatchSubmitCheck()
		{
			// Loads table-type forms, builds their order document via
			// NavigationRules.GetTableOrder and, for each form flagged IsMakingDutyOrganSame,
			// walks the nodes matched by GetDecXPath and reads each node's source attribute;
			// Making.5025 is the failure message for this check.
			DataSet dsForm = new DataSet();
			FormAccess frmAccess = new FormAccess(GetLoginData(), null);
			FormCollection col = new FormCollection();
			col = frmAccess.GetForms(FormType.Table);
			NavigationRules navRul = new NavigationRules(GetLoginData());
			XmlDocument doc = navRul.GetTableOrder(dsForm, col);
			XmlNode node = doc.DocumentElement;

			foreach (Form form in col)
			{
				if (form.IsMakingDutyOrganSame)
				{
					XmlNodeList nodes = node.SelectNodes(navRul.GetDecXPath(form.Code));
					for (int i = 0; i < nodes.Count; i++)
					{
						int k = 0;
						// A matched node without a source attribute makes GetNamedItem return
						// null, and reading Value from that null throws.
						string formCode = nodes[i].Attributes.GetNamedItem("source").Value;
						if (k > 0)
						{
							ShareString = BudgetResMgr.GetResString("Making.5025");
							return false;
						}
					}
				}
			}
			node = null;
			dsForm = null;
			return true;
		}

		/// <summary>
		/// 批量取消审核
		/// </summary>
		/// <param name="sVersionCode">版本代码</param>
		/// <param name="sOrganCode">机构代码</param>
        /// <param name="end">标识0，为子级，1同级</param>
		/// <returns></returns>

        public bool BatchCancelSubmit(string sVersionCode, string sOrganCode, string end)
		{
			// Takes the same arguments, and rejects the same empty version or null organ, as
			// BatchSubmit.
			if(sVersionCode.Length == 0 || sOrganCode == null)
			{
				//版本号和机构编码不能为空
				ShareString = BudgetResMgr.GetResString("Making.5021");
				return false;
			}

			try
			{
                IsBatch = true;//批量撤销时传递的参数
				using (MakingSubmitAccess makSubAccess = new MakingSubmitAccess(GetLoginData(), null))
				{
					MakingAccess makAccess = new MakingAccess(GetLoginData(), null);
					string sOrganCodes = "";//机构集合
					string sMsg = "";//错误提示语
					int iCount = 0;
					bool IsCanMake = false;
					DataSet dsTemp = makAccess.GetAllOrgan(true, out IsCanMake);
                    
                    #region -----------------修改我机构级次相符机构没有错误的bug-------------
                    // The organ selection is identical to BatchSubmit: prefix filtering for end
                    // "0" and one pinned organ for end "1".
                    if (end == "0") SystemFramework.Utility.DataTypeConvert.DelDataTableInRows(dsTemp.Tables[0], "cOrganCode not like '" + sOrganCode + "%'");
                    #endregion
                    #region-----------------修改点击个机构级次相符机构批量提交时出现很多无关错误的bug----------------
                    iCount = dsTemp.Tables[0].Rows.Count;
                    if (sOrganCode.Length > 0 && end == "1")
                    {
                        iCount = 1;
                        sOrganCodes = sOrganCode;
                        dsTemp = null;
                    }
                    #endregion

					for (int i = 0; i < iCount; i++)
					{
                        if (sOrganCode.Length == 0 || end == "0")
                            sOrganCodes = dsTemp.Tables[0].Rows[i]["cOrganCode"].ToString();
                        #region -----------------2008.10.23添加判断是否此机构是否有可编制的表来指定的机构或者机构集合----------
                        ArrayList formCodes = makSubAccess.GetFormCodeListForBatchSubmit(sOrganCodes);
                        if (formCodes.Count == 0)
                        {
                            //批量提交:预算表**机构**
                            ShareString = BudgetResMgr.GetResString("Making.5028");
                            return false;
                        }
                        #endregion
                        //判断统一机构的表是否全部已提交
                        StateData stateTmp = makAccess.TableStateList(sVersionCode, -1, "", sOrganCodes);
                        // An organ with no row at iState 2 has nothing submitted to withdraw, so
                        // Making.5013 is collected, and with a given organ the batch stops.
                        if (stateTmp.BG_State.Select("iState=2").Length == 0)
                        {
                            ShareString = sOrganCodes + BudgetResMgr.GetResString("Making.5013");
                            sMsg += ShareString + "\n";
                            if (sOrganCode.Length > 0) return false;
                            continue;
                        }
                        else
                        {
                            // Forms with state above 2 are removed so they are never passed to
                            // CancelSubmit; e.g. forms A, B and C with C at state 3 leave A and B,
                            // and forms below state 2 stay in the list for CancelSubmit to judge.
                            DataRow[] drs = stateTmp.BG_State.Select("iState>2");
                            foreach (DataRow dr in drs)
                            {
                                if (formCodes.Contains(dr["cFormCode"].ToString())) formCodes.Remove(dr["cFormCode"].ToString());
                            }
                        }
                        stateTmp = null;

						foreach (string sFormCode in formCodes)
						{
                            // Failures are collected as <form>message, and unlike in BatchSubmit,
                            // no single failure ends the loop.
                            if (!this.CancelSubmit(sVersionCode, sFormCode, sOrganCodes, ""))
							{
								sMsg += "<" + sFormCode + ">" + ShareString + "\n";
							}
						}
					}

					// The result is false whenever any message was collected, even if some forms
					// were withdrawn.
					ShareString = sMsg;
					if (sMsg.Length > 0)
					{
						return false;
					}
					return true;
				}
			}
			catch (Exception e)
			{
				ShareString = e.Message;
				return false;
			}
            finally
            {
                // Reset so that single CancelSubmit calls run CancelSubmitCheck again.
                IsBatch = false;
            }
		}

		/// <summary>
		/// Opens, begins and closes the instance's Transaction itself; any state above 2 for this
		/// version, form and organ throws AppException WorkFlow.005, which is rolled back and
		/// turned into ShareString.
		/// </summary>
		public bool SubmitBudgetByWorkFlow(WF_EntityData EntityData)
		{
			try
			{
				Transaction.Open();
				Transaction.Begin();

				using (WorkFlowRules wfRule = new WorkFlowRules(GetLoginData(), Transaction))
				{
					using (MakingAccess makAccess = new MakingAccess(GetLoginData(), Transaction))
					{
						//判断统一机构的表是否全部已提交
						StateData stateTmp = makAccess.TableStateList(EntityData.Version, -1, EntityData.Form, EntityData.Organ);
						if (stateTmp.BG_State.Select("iState>2").Length > 0)
						{
							throw new AppException("WorkFlow.005");
						}
					}
					using (MakingServiceAccess makAcc = new MakingServiceAccess(GetLoginData(), Transaction))
					{
						//只查询了统计人的相关信息,其它信息如果要传,则也需要修改.
						makAcc.SetMakingPerson(EntityData.Version, EntityData.Form, EntityData.Organ, EntityData.Remark, FormStatusEnum.Submit, GetLoginData().UserName);
					}
					wfRule.SendWorkFlowMessage(EntityData, WorkFlowObject.Making);
				}
				// Commits only after both the status write and SendWorkFlowMessage succeed, and
				// any exception rolls both back.
				Transaction.Commit();
				return true;
			}
			catch (Exception e)
			{
				ShareString = e.Message;
				Transaction.RollBack();
				return false;
			}
			finally
			{
				Transaction.Close();
			}
		}

		/// <summary>
		/// Uses the same open/begin/commit pattern and state guard as SubmitBudgetByWorkFlow.
		/// </summary>
		public bool CancelSubmitBudgetByWorkFlow(WF_EntityData EntityData)
		{
			try
			{
				Transaction.Open();
				Transaction.Begin();

				using (WorkFlowRules wfRule = new WorkFlowRules(GetLoginData(), Transaction))
				{
					using (MakingAccess makAccess = new MakingAccess(GetLoginData(), Transaction))
					{
						//判断统一机构的表是否全部已提交
						StateData stateTmp = makAccess.TableStateList(EntityData.Version, -1, EntityData.Form, EntityData.Organ);
						if (stateTmp.BG_State.Select("iState>2").Length > 0)
						{
							throw new AppException("WorkFlow.005");
						}
					}
					// Withdrawal also sends WorkFlowObject.Making and changes no making
					// state here.
					wfRule.SendWorkFlowMessage(EntityData, WorkFlowObject.Making);
				}
				Transaction.Commit();
				return true;
			}
			catch (Exception e)
			{
				ShareString = e.Message;
				Transaction.RollBack();
				return false;
			}
			finally
			{
				// Close runs in finally whether a commit or a rollback happened.
				Transaction.Close();
			}
		}
		#endregion
	}
}

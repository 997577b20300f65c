/*
 * Manages control rules (listing, starting and stopping, deleting and validating) through
 * string-returning calls over the rules and access layers. Starting is gated: the rule must first
 * pass CheckCtrlRule. Every input-point form of the item, or of its children, must then have
 * organs assigned and no state row below 3 in the first control version. Stopping first asks the
 * U8BGControl component to cancel the item. DelCtrlRule relies on IsCtrlRuleStart and deletes only
 * a rule reported as not started. Refusals from the start path begin with "erro", while other
 * errors use "Err:".
 */
using System;
using SELSARO.U8.Budget.SystemFramework;
using SELSARO.U8.Budget.BO;
using SELSARO.U8.Budget.Rules;
using System.Data;
using System.Collections;
using SELSARO.U8.Budget.Access;
using SELSARO.U8.Budget.BO.MakingData;


namespace SELSARO.U8.Budget.Facade
{
    /// <summary>
    /// 控制规则管理对外提供的接口
    /// </summary>
    public class ControlRuleFacade : FacadeBase
    {
        /// <summary>
        /// Created on first use by GetRules and then shared by later calls on the same facade
        /// instance.
        /// </summary>
        private ControlRuleRules mRules;

        public ControlRuleFacade(LoginData objLogin)
            : base(objLogin)
        {
        }

        private ControlRuleRules GetRules()
        {
            if (mRules == null)
                mRules = new ControlRuleRules(this.GetLoginData(), null);
            return mRules;
        }
        /// <summary>
        /// 获取所有的控制规则
        /// </summary>
        /// <returns></returns>
        public string GetAllCtrlRule()
        {
            try
            {//取出账套下所有的控制规则
                CtrlRuleCollection oColl = new CtrlRuleCollection();
                // The empty collection built above is replaced by the rules result before
                // serialising.
                oColl = this.GetRules().GetAllCtrlRule();
                return oColl.GetXml();
            }
            catch (Exception e)
            {
                return "Err:" + e.Message;
            }
        }
        /// <summary>
        /// 设置控制规则的启动状态
        /// </summary>
        /// <param name="cItemCode">预算项目编码</param>
        /// <param name="cTargetGroup">指标组编码</param>
        /// <param name="bStart">是否为启动状态</param>
        /// <param name="tStamp">时间戳</param>
        /// <returns></returns>
        public string SetCtrlRuleStart(string cItemCode, string cTargetGroup, string bStart, string tStamp)
        {
            //启动操作的时候必须满足以下条件：
            //1.控制规则在该预算项目下及其下级的下，可以执行的编制口径、主科目设置完整
            if (bStart == "true")
            {
                //2.当前预算项目下及其下级（递归录入点归集的时候获取）的录入点所在的表通过审批
                string strMssage = CheckCtrlRule(cItemCode, cTargetGroup);
                // Any text other than "true" from the validity check is returned as is, and
                // nothing is changed.
                if (strMssage != "true")
                {
                    return strMssage;
                }
                FormAccess FormAccessObj = new FormAccess(this.GetLoginData(), null);
                ArrayList InPutPointList = new ArrayList();
                // If the item itself has an input form for the target group, only that form is
                // checked. Otherwise the forms of the items GetChildItem returns, or of the item
                // alone when it has no children, are gathered, skipping items without one.
                string strFormCode = FormAccessObj.GetInputFormCode(cItemCode, cTargetGroup);
                if (strFormCode != "")
                {
                    InPutPointList.Add(strFormCode);
                }
                else
                {
                    //获取预算项目的下级
                    ItemAccess itemAccessObj = new ItemAccess(this.GetLoginData(), null);
                    ItemCollection itemColl = new ItemCollection();
                    if (itemAccessObj.IsHasChild(cItemCode))
                        itemColl = itemAccessObj.GetChildItem(cItemCode);
                    else
                        itemColl.Add(itemAccessObj.GetItem(cItemCode));
                    foreach (Item oItem in itemColl)
                    {
                        strFormCode = FormAccessObj.GetInputFormCode(oItem.ItemCode, cTargetGroup);
                        if (strFormCode != "")
                        {
                            InPutPointList.Add(strFormCode);
                        }
                    }
                }
                if (InPutPointList.Count <= 0)
                {
                    // Finding no form at all is thrown rather than returned, so it reaches the
                    // caller of SetCtrlRuleStart as an exception.
                    throw new Exception("erro当前预算项目(包括其下级项目)+指标组没有找到录入点表！");
                }
                else
                {
                    // Form states are read only for the first entry of the control-version
                    // collection.
                    CtrlVersionCollection CtrlVColl = new CtrlVersionFacade(GetLoginData()).GetCtrlVersions();
                    foreach (string cFormCode in InPutPointList)
                    {
                        // A form with no organs from FormOrganRules counts as not approved and
                        // blocks the start.
                        if (new FormOrganRules(GetLoginData(), null).GetOrgansByFormCode(cFormCode).Count == 0)
                            return "erro当前预算项目或其下级项目+指标组的录入点所在的表(编码为" + cFormCode + "的预算表)审批通过后，控制规则方可以启动！";

                        using (MakingAccess obj = new MakingAccess(this.GetLoginData(), null))
                        {
                            StateData SData = obj.TableStateListAll(((CtrlVersion)CtrlVColl.Values[0]).VersionCode);
                            // Any state row for this form with iState below 3 blocks the start.
                            // Single quotes in the code are doubled so the DataTable.Select filter
                            // stays a valid string literal.
                            if (SData.BG_State.Select("cFormCode = '" + cFormCode.Replace("'", "''") + "' and iState < 3").Length > 0)
                                return "erro当前预算项目或其下级项目+指标组的录入点所在的表(编码为" + cFormCode + "的预算表)审批通过后，控制规则方可以启动！";
                        }
                    }
                }
            }
            else
            {
                // Any bStart other than the exact text "true" takes this stop path. The control
                // component is initialised with the login's database name and asked to cancel the
                // item, and on failure its ShareString is returned after "erro".
                U8BGControl.clsControlClass obCS = new U8BGControl.clsControlClass();
                obCS.InitBudget(this.GetLoginData().UfDbName);
                if (!obCS.CancelStartItem(cItemCode))
                {
                    return "erro" + obCS.ShareString;
                }
            }
            // Reached only when the start or stop gates pass; the rules layer records the new
            // state with the given time stamp.
            return this.GetRules().SetCtrlRuleStart(cItemCode, cTargetGroup, bStart, tStamp);
        }


        /// <summary>
        /// 判断控制规则是否启动
        /// </summary>
        /// <param name="cItemcode">预算项目编码</param>
        /// <param name="cTargetGroup">指标组编码</param>
        /// <returns></returns>
        public string IsCtrlRuleStart(string cItemcode, string cTargetGroup)
        {
            return this.GetRules().IsCtrlRuleStart(cItemcode, cTargetGroup);
        }

        /// <summary>
        /// 根据预算项目和指标组删除控制规则
        /// </summary>
        /// <param name="cItemCode">预算项目编码</param>
        /// <param name="cTargetGroup">指标组编码</param>
        /// <param name="tStamp">时间戳</param>
        /// <returns></returns>
        public string DelCtrlRule(string cItemCode, string cTargetGroup, string tStamp)
        {
            //删除一条控制规则的条件为该条控制规则没有启动。
            string cFlag = IsCtrlRuleStart(cItemCode, cTargetGroup);
            // Only the exact text "false" allows deletion and "true" refuses it. Any other text is
            // treated as an error and returned with "Err:" removed.
            if (cFlag == "false")
            {
                return this.GetRules().DelCtrlRule(cItemCode, cTargetGroup, tStamp);
            }
            else if (cFlag == "true")
            {

                return "该条控制规则已经启动，不能删除！";
            }
            else
            {

                return cFlag.Replace("Err:", "");
            }
        }

        /// <summary>
        /// 检查控制规则，是否可以启动
        /// </summary>
        /// <param name="cItemCode">预算项目编码</param>
        /// <param name="cTargetGroup">指标组编码</param>
        /// <returns></returns>
        public string CheckCtrlRule(string cItemCode, string cTargetGroup)
        {
            // No exception handling here; the rules layer's answer, "true" when the rule may
            // start, is used directly by SetCtrlRuleStart.
            return new ControlRuleCheckRules(this.GetLoginData(), null).IsControlRulesValid(cItemCode, cTargetGroup);
        }

        public CtrlRulesMasterCollection GetAllCtrlRulesMaster()
        {
           // Returns the collection object itself rather than a string, and does not catch
           // exceptions.
           return new CtrlRulesMasterAccess(this.GetLoginData(),null).GetCtrlRulesMasters();
        }

      public string IsAllCtrlRulesStop(string versionCode)
        {
            try
            {
                CtrlRulesMasterCollection coll = new CtrlRulesMasterAccess(this.GetLoginData(), null ).GetCtrlRulesMasters();
                foreach (CtrlRulesMaster rule in coll )
                {
                    // Returns "False" at the first started rule. It returns "True" when none is
                    // started, which includes an empty collection; the casing comes from
                    // Boolean.ToString.
                    if (rule.StartCtrl)
                        return false.ToString();
                }
                return true.ToString();
            }
            catch (Exception e)
            {

                // Errors return the bare message, so callers must treat anything other than
                // "True"/"False" as failure.
                return e.Message;
            }

        }

        /// <summary>
        /// 进入保存前的合法性校验
        /// </summary>
        /// <param name="strCtrlRuleMaster"></param>
        /// <returns></returns>
        public string MultiSetCtrlObjectCheck(string strCtrlRuleMaster)
        {
            try
            {
                ControlRuleCheckRules rule = new ControlRuleCheckRules(this.GetLoginData(), null);
                return rule.MultiSetCtrlObjectCheck(strCtrlRuleMaster);
            }
            catch (Exception ex)
            {
                // The bare exception message is returned, so callers cannot tell it from a
                // validation message by an "Err:" prefix.
                return ex.Message;
            }
        }

    }
}

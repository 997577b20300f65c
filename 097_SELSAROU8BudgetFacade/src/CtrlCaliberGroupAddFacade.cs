/*
 * Reads caliber items and saves control caliber groups from master and detail XML. Before saving,
 * it checks every control rule that already uses each group: each non-empty caliber key of the
 * group must match one of that rule's three keys. A failed check throws, and SaveCtrlCaliberGroup
 * turns this into an "Err:" text without saving. On success it returns the list of rules that use
 * the groups.
 */
using System;

using SELSARO.U8.Budget.BO;
using SELSARO.U8.Budget.SystemFramework;
using SELSARO.U8.Budget.Rules;
using SELSARO.U8.Budget.Access;
 

namespace SELSARO.U8.Budget.Facade
{
    /// <summary> 
    /// 控制口径组保存 Facade类 
    /// </summary> 
 
   public class CtrlCaliberGroupAddFacade : FacadeBase
   {
        public CtrlCaliberGroupAddFacade(LoginData objLogin) : base(objLogin) { }


        /// <summary>
        /// 获得口径内容
        /// </summary>
        /// <param name="cCaliberKey"></param>
        /// <returns></returns>
        public string GetCaliberItems(string cCaliberKey)
        {
            try
            {
                CaliberArchiveFacade objCaliberArchiveFacade = new CaliberArchiveFacade(this.GetLoginData());
                CaliberItemCollection objCaliberItemCollection = objCaliberArchiveFacade.GetCaliberItems(cCaliberKey);
                return objCaliberItemCollection.GetXml();

            }
            catch (System.Exception e)
            {
                return "Err:" + "获得口径内容的编码以及名称出错！" + "(" + e.Message + ")";
            }
        }

        /// <summary>
        /// 保存控制口径组
        /// </summary>
        /// <param name="CtrlCaliberGroupMasterXml">主表数据</param>
        /// <param name="CtrlCaliberGroupDetailXml">明细表数据</param>
        /// <returns>成功或失败信息</returns>
        public string SaveCtrlCaliberGroup(string CtrlCaliberGroupMasterXml, string CtrlCaliberGroupDetailXml)
        {
            try
            {
                CtrlRulesCaliberGroup_MasterCollection objCtrlRulesCaliberGroup_MasterCollection = new CtrlRulesCaliberGroup_MasterCollection();

                CtrlRulesCaliberGroup_DetailCollection objCtrlRulesCaliberGroup_DetailCollection = new CtrlRulesCaliberGroup_DetailCollection();

                objCtrlRulesCaliberGroup_MasterCollection.ReadXml(CtrlCaliberGroupMasterXml);

                objCtrlRulesCaliberGroup_DetailCollection.ReadXml(CtrlCaliberGroupDetailXml);

                string sb = CheckCtrlCaliberGroupForUpdate(objCtrlRulesCaliberGroup_MasterCollection);

                CtrlCaliberGroupAddRules objCtrlCaliberGroupAddRules = new CtrlCaliberGroupAddRules(this.GetLoginData(), null);

                objCtrlCaliberGroupAddRules.SaveCtrlCaliberGroup(objCtrlRulesCaliberGroup_MasterCollection, objCtrlRulesCaliberGroup_DetailCollection);

                // Holds the descriptions of all control rules found for the groups, or an empty
                // string when no rule uses them.
                return sb;

            }
            catch (System.Exception e)
            {
                return "Err:" + "保存控制口径组失败！" + "(" + e.Message + ")";
            }
        }

        /// <summary>
        /// 判断是否可以更新控制口径组
        /// </summary>
        /// <param name="objCtrlRulesCaliberGroup_MasterCollection"></param>
        /// <returns></returns>
        public string CheckCtrlCaliberGroupForUpdate(CtrlRulesCaliberGroup_MasterCollection objCtrlRulesCaliberGroup_MasterCollection)
        {
            string strerr = "";
            string sSucess = "";
            foreach (CtrlRulesCaliberGroup_Master objCtrlRulesCaliberGroup_Master in objCtrlRulesCaliberGroup_MasterCollection)
            {
                //找到这个口径范围组下所有的控制规则
                CtrlRulesMasterCollection objCtrlRulesMasterCollection = new CtrlRulesMasterAccess(this.GetLoginData(), null).GetCtrlRulesMasterByCtrlCaliberGroupCode(objCtrlRulesCaliberGroup_Master.Code);
                // A group that no control rule uses passes without any key checks.
                if (objCtrlRulesMasterCollection.Count > 0)
                {
                    foreach (CtrlRulesMaster objCtrlRulesMaster in objCtrlRulesMasterCollection)
                    {
                        sSucess = sSucess + "项目编码为:" + objCtrlRulesMaster.ItemCode + " 指标组为:" + objCtrlRulesMaster.TargetGroup + " 的控制规则；  ";
                        //判断口径1是否为空，为空则可以修改
                        if (SubCheckCtrlCaliberGroupForUpdate(objCtrlRulesCaliberGroup_Master.CaliberKey1, objCtrlRulesMaster) == false)
                        {
                            strerr = strerr + "项目编码为:" + objCtrlRulesMaster.ItemCode + " 指标组为:" + objCtrlRulesMaster.TargetGroup + " 的控制规则；  ";
                            break;
                        }
                        //判断口径2是否为空，为空则可以修改
                        if (SubCheckCtrlCaliberGroupForUpdate(objCtrlRulesCaliberGroup_Master.CaliberKey2, objCtrlRulesMaster) == false)
                        {
                            strerr = strerr + "项目编码为:" + objCtrlRulesMaster.ItemCode + " 指标组为:" + objCtrlRulesMaster.TargetGroup + " 的控制规则；  ";
                            break;
                        }
                        //判断口径3是否为空，为空则可以修改
                        if (SubCheckCtrlCaliberGroupForUpdate(objCtrlRulesCaliberGroup_Master.CaliberKey3, objCtrlRulesMaster) == false)
                        {
                            strerr = strerr + "项目编码为:" + objCtrlRulesMaster.ItemCode + " 指标组为:" + objCtrlRulesMaster.TargetGroup + " 的控制规则；  ";
                            break;
                        }
                    }
                }
                // The check runs after each group, so the exception names only the rules found up
                // to that group; later groups are not checked.
                if (strerr != "")
                {
                    throw new Exception("以下控制规则不允许该口径范围组的修改：" + strerr);
                }
            }
            return sSucess;
        }

        /// <summary>
        /// 辅助判断是否可以更新控制口径组
        /// </summary>
        /// <param name="CaliberKey"></param>
        /// <param name="objCtrlRulesMaster"></param>
        /// <returns></returns>
        private bool SubCheckCtrlCaliberGroupForUpdate(String CaliberKey, CtrlRulesMaster objCtrlRulesMaster)
        {
            if (CaliberKey != "")
            {
                if ((CaliberKey == objCtrlRulesMaster.CaliberKey1) || (CaliberKey == objCtrlRulesMaster.CaliberKey2) || (CaliberKey == objCtrlRulesMaster.CaliberKey3))
                    return true;
                else
                    return false;
            }

            return true;

        }
   }

}

/*
 * Answers the control-rule editing screen by calling the budget access and rules layers with the
 * current login. Each result comes back as a string: XML, a plain value, a true/false text or an
 * error text. Most methods catch exceptions and return the message, usually after "Err:", so
 * callers must inspect the returned text. Contains, GetSubjectCollection, GetTargetGroupName and
 * GetCaliberName let exceptions pass through. The only state an instance keeps is CaliberKeyHash,
 * which GetCaliberName fills as a per-caliber-type cache of caliber item lists.
 */
using System;
using System.Collections;
using SELSARO.U8.Budget.SystemFramework;
using SELSARO.U8.Budget.BO;
using SELSARO.U8.Budget.Rules;
using System.Xml;
using SELSARO.U8.Budget.Access;

namespace SELSARO.U8.Budget.Facade
{
    /// <summary>
    /// Methods build fresh access, rules or facade objects from GetLoginData() on every call, so
    /// apart from CaliberKeyHash nothing is carried from one call to the next.
    /// </summary>
    public class ControlRuleAddFacade : FacadeBase
    {
        /// <summary>
        /// Maps a caliber type string to the CaliberItemCollection loaded for it; GetCaliberName
        /// fills it lazily and nothing in this class removes entries, so within one facade instance
        /// a type's list is loaded only once.
        /// </summary>
        public System.Collections.Hashtable CaliberKeyHash = new System.Collections.Hashtable();
        public ControlRuleAddFacade( LoginData objLogin ): base( objLogin )
        {			
        }
        /// <summary>
        /// 获取是否录入点
        /// </summary>
        /// <param name="cItemCode">预算项目编码</param>
        /// <param name="TargetGroup">指标组编码</param>
        /// <returns></returns>
        public string IsInputPoint(string cItemCode,string TargetGroup)
        {
            try
            {
                // An item that has children is judged through the items GetChildItem returns; an
                // item without children is judged by itself.
                ItemAccess access = new ItemAccess(this.GetLoginData(), null);
                ItemCollection itemC = new ItemCollection();
                if (access.IsHasChild(cItemCode))
                    itemC = access.GetChildItem(cItemCode);
                else
                    itemC.Add(access.GetItem(cItemCode));
                // The result becomes true as soon as any collected item is an input point for the
                // target group, and the loop stops at that first hit; an empty collection leaves
                // it false.
                bool IsInput=false;
                foreach (Item oItem in itemC)
                {
                    IsInput = new FormAccess(this.GetLoginData(), null).IsInputPoint(oItem.ItemCode, TargetGroup);
                    if (IsInput)
                        break;
                }
                // Boolean.ToString gives "True" or "False" with a capital first letter, unlike the
                // lowercase "true"/"false" texts used elsewhere.
                return IsInput.ToString();
            }
            catch (AppException e)
            {
                // Errors come back as the bare message with no "Err:" prefix, so any text other
                // than "True" or "False" is an error.
                return e.Message;
            }
            catch (Exception e)
            {
                return e.Message;
            }
        }
        /// <summary>
        /// 获取录入点表可选的编制口径
        /// </summary>
        /// <param name="cItemCode">预算项目</param>
        /// <param name="cTargetGroup">指标组</param>
        /// <returns></returns>
        public string GetFormCaliberTypes(string cItemCode,string cTargetGroup)
        {
            try
            {
                // Returns the caliber key strings that the rules layer reports for this item and
                // target group; the archive lookup below depends on them.
                ArrayList ListCaliberKey = new FormAccess(this.GetLoginData(), null).GetTheSameCaliberKey(cItemCode, cTargetGroup);
                ArchiveCollection archives = new ArchiveCollection();

                ArchiveCollection caliberTypes = new ArchiveCollection();
                // The full caliber archive list is loaded only when at least one key exists; with
                // no keys the result is the XML of an empty collection.
                if (ListCaliberKey.Count > 0)
                {
                    CaliberArchiveAccessFactory calibeInstance = new CaliberArchiveAccessFactory(this.GetLoginData(), null);
                    caliberTypes = calibeInstance.GetArchives();
                }
                foreach (string cKey in ListCaliberKey)
                {
                    // Each key indexes the full archive list, and the matching archives are added
                    // in the order the keys were returned.
                    archives.Add(caliberTypes[cKey]);
                }
                if (archives != null)
                {
                    return archives.GetXml();
                }
                else
                    return "";
            }
            catch (AppException e)
            {
                // Both exception kinds are reported the same way, with the "Err:" prefix the
                // client checks for.
                return "Err:" + e.Message;
            }
            catch (Exception e)
            {
                return "Err:" + e.Message;
            }
        }
        /// <summary>
        /// 是否存在Key字段相同的编制口径
        /// </summary>
        /// <param name="itemCode"></param>
        /// <param name="targetGroup"></param>
        /// <returns></returns>
        public string Contains(string itemCode, string targetGroup)
        {
           // Pure delegation with no exception handling; anything the rules layer throws reaches
           // the caller.
           return new ControlRuleAddRules(this.GetLoginData(), null).Contains(itemCode, targetGroup);
        }
        /// <summary>
        /// 更新控制规则
        /// </summary>
        /// <param name="cCtrlRuleParaXML"></param>
        /// <param name="cSubjectContradistinguishXML"></param>
        /// <param name="strCtrlObjectsXml"></param>
        /// <returns></returns>
        public string Update(string cCtrlRuleParaXML, string cSubjectContradistinguishXML, string strCtrlObjectsXml)
        {
            try
            {
                // Saves the rule parameters, the subject mapping and the control objects in one
                // rules call and passes its return text through unchanged.
                return new ControlRuleAddRules(this.GetLoginData(), null).Update(cCtrlRuleParaXML, cSubjectContradistinguishXML, strCtrlObjectsXml);
            }
            catch (Exception e)
            {
                // Exception texts are mapped by substring: one containing "lock" is reported as a
                // concurrent-save conflict, one containing "DataReader" as a data inconsistency.
                // Because "lock" is tested first, a message containing both gets the concurrency
                // text.
                if (e.Message.Contains("lock"))
                {
                    return "Err:发生并发保存错误请稍候重试";
                }
                else if (e.Message.Contains("DataReader"))
                {
                    return "Err:发生数据不一致错误请稍候重试";
                }
                else
                {
                    return "Err:" + e.Message;
                }
            }

        }
        /// <summary>
        /// 获得科目选择范围
        /// </summary>
        /// <param name="cAccountID"></param>
        /// <param name="cItemCode"></param>
        /// <param name="cTargetGroup"></param>
        /// <returns></returns>
        public string GetSubjectCollection(string cAccountID,string cItemCode, string cTargetGroup)
        {
            // Not wrapped in try/catch, so exceptions propagate to the caller.
            return new ControlRuleAddRules(this.GetLoginData(), null).GetSubjectCollection(cAccountID, cItemCode, cTargetGroup);
        }
        /// <summary>
        /// 根据ItemCode获取ItemName
        /// </summary>
        /// <param name="ItemCode"></param>
        /// <returns></returns>
        public string GetItemName(string ItemCode)
        {
            try
            {
                ItemAccess access = new ItemAccess(this.GetLoginData(), null);
                Item item = access.GetItem(ItemCode);
                // A missing item is reported as an Err: text rather than an empty string.
                if (item == null)
                {
                    return "Err:当前项目不存在！";
                }
                else
                {
                    // Success is code and name joined by '#', e.g. item "01" named "Sales" gives
                    // "01#Sales".
                    return item.ItemCode + "#" + item.ItemName;
                }
            }
            catch(AppException e)
            {
                 return "Err:" + e.Message;
            }
            catch(Exception e)
            {
                return "Err:" + e.Message;
            }           
        }

        /// <summary>
        /// 获取控制规则参数、
        /// 当cItemCode or cTargetGroup为'' or null时返回结果为false（在后台中未找到相关记录）
        /// 或者'Err:异常报告'
        /// </summary>
        /// <param name="cItemCode"></param>
        /// <param name="cTargetGroup"></param>
        /// <returns></returns>
        public string GetCtrlRulePara(string cItemCode, string cTargetGroup)
        {
            try
            {
                CtrlRulePara ctrlRulePara = new ControlRuleAddRules(this.GetLoginData(), null).GetCtrlRulePara(cItemCode, cTargetGroup);
                // A missing parameter record yields the literal "false". Any exception yields a
                // fixed Err: message with the original exception text in parentheses.
                if (ctrlRulePara == null)
                {
                    return "false";
                }
                else
                {
                    return ctrlRulePara.GetXml();
                }
            }
            catch (Exception e)
            {
                return "Err:当前项目和指标组没有找到编制口径，数据库查询出错！("+e.Message+")";
            }
        }
   
        /// <summary>
        /// 根据编制口径类型和编码获得编制口径名称
        /// </summary>
        /// <param name="CaliberType"></param>
        /// <param name="CaliberCode"></param>
        /// <returns></returns>
        public string GetCaliberName(string CaliberType,string CaliberCode)
        {
            // Cache hit: the code is looked up in the stored collection, and an unknown code gives
            // "".
            if (CaliberKeyHash.Contains(CaliberType))
            {
                if (((CaliberItemCollection)CaliberKeyHash[CaliberType]).Contain(CaliberCode))
                    return ((CaliberItemCollection)CaliberKeyHash[CaliberType])[CaliberCode].CaliberName;
                else
                {
                    return "";
                }
            }
            else
            {
                // Cache miss: the factory chooses the access object for this caliber type. If it
                // returns null the method returns "" without caching, so the type is looked up
                // again on the next call.
                ICaliberArchiveAccess insCaliberArchive = new CaliberArchiveAccessFactory(this.GetLoginData(), null).GetCaliberAccessInstance(CaliberType);
                if (insCaliberArchive == null)
                    return "";
                CaliberItemCollection oCaliberItemCollection = insCaliberArchive.GetCaliberItems(CaliberType);
                // The list is stored before the code is checked, so later calls for the same type
                // reuse it even when this code is absent; Add is only reached for a type not yet
                // in the table.
                CaliberKeyHash.Add(CaliberType, oCaliberItemCollection);
                if (oCaliberItemCollection.Contain(CaliberCode))
                {
                    return oCaliberItemCollection[CaliberCode].CaliberName;
                }
                else
                {
                    return "";
                }
            }
        }

        /// <summary>
        /// 根据控制账套ID获取控制账套的连接字符串
        /// </summary>
        /// <param name="cAccountID"></param>
        /// <returns></returns>
        public string GetCtrlConnStr(string cAccountID)
        {
            try
            {
                CtrlAccount ctrlAccount = new CtrlAccountAccess(this.GetLoginData(), null).GetCtrlAccount(cAccountID);
                // A missing account and any exception both give Err: texts; the exception detail
                // is not included.
                if (ctrlAccount != null)
                {
                    return ctrlAccount.ConnString;
                }
                else
                    return "Err:该控制账套不存在！";
            }
            catch (Exception)
            {
                return "Err:获得控制账套连接字符串出错！";
            }
        }

        /// <summary>
        /// 取得指标组名称
        /// </summary>
        /// <param name="TargetGroupCode">指标组编码</param>
        /// <returns>指标组名称</returns>
        public string GetTargetGroupName(string TargetGroupCode)
        {
            // A group that is not found gives ""; exceptions are not caught here.
            TargetGroup group = new TargetFacade(this.GetLoginData()).GetTargetGroup(TargetGroupCode);
            if (group != null)
            {
                return group.Name;
            }
            else
                return "";
        }   
        /// <summary>
        /// 根据指标组的编码获取指标组的详细内容
        /// </summary>
        /// <param name="TargetGroupCode"></param>
        /// <returns></returns>
        public string GetTargetGroupDetail(string TargetGroupCode)
        {
            try
            {
                //如果是科目余额表的指标组
                //不能添加科目余额表中四个金额期初数、期末数、借方发生数和贷方发生数作为规则发布的主科目属性 
                TargetGroup g = new TargetGroup();
                g = new TargetFacade(this.GetLoginData()).GetTargetGroup(TargetGroupCode);
                if (g != null)
                {
                    // Builds <Targets> with one <Target><Key/><Name/></Target> child per accepted
                    // target.
                    XmlDocument d=new XmlDocument();
                    d.LoadXml("<Targets></Targets>");
                    XmlElement root=d.DocumentElement;
                    foreach (BudgetTarget target in g.Targets)
                    {
                        // Keeps targets whose code starts with "12" and whose third character is
                        // not "1": "1220" is kept, "1210" and "1320" are dropped. A code shorter
                        // than two characters, or exactly "12", makes Substring throw, which ends
                        // in the Err: branch.
                        if (target.Code.Substring(0, 2) == "12" &&
                            target.Code.Substring(2, 1) != "1"
                            )
                        {
                            XmlElement t = d.CreateElement("Target");
                            XmlNode n = d.CreateElement("Key");
                            n.InnerText = target.Code;
                            t.AppendChild(n);
                            n = null;
                            n = d.CreateElement("Name");
                            n.InnerText = target.Name;
                            t.AppendChild(n);
                            n = null;
                            root.AppendChild(t);
                        }

                    }
                    // An existing group with no accepted targets returns the same empty root text
                    // as a missing group.
                    return d.InnerXml;
                }
                else
                    return "<Targets></Targets>";
            }
            catch (Exception e)
            {
                return "Err:获取指标组的详细内容出错！("+e.Message+")";
            }
        }
        /// <summary>
        /// 根据预算项目和指标组获得预算项目和指标组的周期类型
        /// </summary>
        /// <param name="sItemCode"></param>
        /// <param name="sTargetGroup"></param>
        /// <returns></returns>
        public string GetPeriodTypeByItemCode(string sItemCode, string sTargetGroup)
        {
            try
            {
                ItemTargetGroup groupB = new FormAccess(this.GetLoginData(), null).GetInputItemTargetGroup(sItemCode, sTargetGroup);
                // No input item/target-group link gives "0"; otherwise the PeriodType enum is
                // returned as its integer value in text form.
                if (groupB == null)
                {
                    return "0";
                }
                else
                {
                    return Convert.ToString((int)groupB.PeriodType);
                }

            }
            catch (Exception e)
            {
                return "Err:获取预算项目和指标组的周期类型时出错！("+e.Message+")";
            }
        }
        /// <summary>
        /// 获取可选的指标组
        /// </summary>
        /// <param name="sItemCode">预算项目编码</param>
        /// <returns>过滤后的指标组</returns>
        public string GetFiltrateTargetGroup(string  sItemCode)
        {
            try
            {
                TargetGroupCollection collB = new FormAccess(this.GetLoginData(), null).GetInputTargetGroupsByItemCode(sItemCode);
                TargetGroupCollection filtrate = new TargetGroupCollection();
                if (collB.Count > 0)
                {
                    foreach (TargetGroup oGroup in collB)
                    {
                        // Each candidate group is reloaded through TargetAccess to get its
                        // TargetType and targets; if this returns null, the next line throws and
                        // the Err: branch is taken.
                        TargetGroup g = new TargetAccess(this.GetLoginData(), null).GetTargetGroup(oGroup.Code);
                        // Only target types 1, 2 and 3 are eligible. Of those, only groups holding
                        // at least one target that passes the code test used in
                        // GetTargetGroupDetail are kept.
                        if ((g.TargetType == 1 ||
                             g.TargetType == 2 ||
                             g.TargetType == 3
                             )
                            ) //如果是科目余额表的指标组
                        //不能添加科目余额表中四个金额期初数、期末数、借方发生数和贷方发生数
                        //作为规则发布的主科目属性
                        {
                            foreach (BudgetTarget target in g.Targets)
                            {
                                if (target.Code.Substring(0, 2) == "12" &&
                                    target.Code.Substring(2, 1) != "1"
                                    )
                                {
                                    filtrate.Add(g);
                                    // Stopping at the first accepted target adds each group once.
                                    break;
                                }
                            }
                        }
                    }
                }
                // No input groups, or none eligible, yields the XML of an empty collection.
                return filtrate.GetXml();
            }
            catch (Exception e)
            {
                return "Err:获取该预算项目所有录入点表的指标组时出错！("+e.Message+")";
            }
        }
      
         

        /// <summary>
        /// 根据控制账套的ID，控制规则ID，获取控制规则的控制业务系统信息
        /// </summary>
        /// <param name="cAccountID"></param>
        /// <param name="cCtrlRuleID"></param>
        /// <returns></returns>
        public string GetCtrlRule_CtrlObjectDetails(string cAccountID,string cCtrlRuleID)
        {
            try
            {
                // The collection is serialised as is; any failure becomes an Err: text with the
                // exception detail.
                CtrlRule_CtrlObjectDetailCollection oCollection=new CtrlRule_CtrlObjectDetailAccess(this.GetLoginData(),null).GetCtrlRule_CtrlObjectDetails(cAccountID, cCtrlRuleID);
                return oCollection.GetXml();
            }
            catch (Exception e)
            {
                return "Err:获取控制规则控制的业务系统时出错！("+e.Message+")";
            }
        }


        public string MutiSetCtrlObject(string xmlCtrlRule, string xmlCtrlObject, string accountID)
        {
            try
            {
                ControlRuleAddRules rule = new ControlRuleAddRules(this.GetLoginData(),null);
                // The rules result is returned unchanged. On failure the bare exception message is
                // returned, without an "Err:" prefix.
                return rule.MutiSetCtrlObject(xmlCtrlRule, xmlCtrlObject, accountID);
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }
    }
}

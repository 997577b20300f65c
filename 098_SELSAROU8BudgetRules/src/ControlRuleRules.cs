/*
 * Business-layer wrapper over control rules. Several public methods simply forward to a lazily
 * created ControlRuleAccess. The others combine several access classes to answer questions about
 * one item's rules. DelCtrlRule removes a rule and, only when that call returns "true", removes
 * the matching approval-pass rows on the same transaction. IsCtrlRuleStartByFormCode reports
 * started items and builds a message in ShareString. GetTargetGroupAndCodeByItemCode trims each
 * rule's target group to the codes named in its detail rows, and GetCtrlOrgans gathers the
 * distinct organs referenced by the rules' fact data.
 */
using System;
using System.Collections;
using SELSARO.U8.Budget.SystemFramework;
using SELSARO.U8.Budget.Access;
using SELSARO.U8.Budget.BO;

namespace SELSARO.U8.Budget.Rules
{
    /// <summary>
    /// Summary description for Rules_ControlRule.
    /// </summary>
    public class ControlRuleRules:RulesBase
    {

        #region 构造函数

        /// <summary>
        ///  Initializes a new instance of the ControlRuleRules class.
		///	构造函数
        /// </summary>
        /// <param name="objLogin"></param>
        /// <param name="objTrans"></param>
        public ControlRuleRules(LoginData objLogin,TransactionWrapper objTrans):base(objLogin,objTrans)
        {
        }

        /// <summary>
        ///  创建DALL的ControlRuleAccess类。
		/// </summary>
		/// <returns></returns>
		private SELSARO.U8.Budget.Access.ControlRuleAccess GetAccess()
		{
			// The access object is created on first use and reused afterwards, so every forwarding
			// call on this instance goes through one object bound to the constructor's login data
			// and transaction.
			if (mAccess == null)
			{
				mAccess = new SELSARO.U8.Budget.Access.ControlRuleAccess(GetLoginData(),Transaction);
			}
			return mAccess;
		}

        #endregion

        #region 成员变量

        /// <summary>
        ///  访问层
        /// </summary>
		private SELSARO.U8.Budget.Access.ControlRuleAccess mAccess;

        #endregion

        #region 公共方法

        /// <summary>
        /// 获取所有控制规则
        /// </summary>
        /// <returns></returns>
        public CtrlRuleCollection GetAllCtrlRule()
        {
            try 
            {
                return GetAccess().GetAllCtrlRule();
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        ///  设置控制规则是否启动
        /// </summary>
        /// <param name="cItemcode"></param>
        /// <param name="cTargetGroup"></param>
        /// <param name="bStart"></param>
        /// <param name="tStamp"></param>
        /// <returns></returns>
        public string SetCtrlRuleStart(string cItemcode,string cTargetGroup,string bStart,string tStamp)
        {
            // The access layer's string result is returned unchanged, with tStamp passed through
            // as given.
            return GetAccess().SetCtrlRuleStart(cItemcode,cTargetGroup,bStart,tStamp);
        }

        /// <summary>
        ///  某一个项目下控制规则是否启动
        /// </summary>
        /// <param name="cItemCode"></param>
        /// <returns></returns>
        private bool SubIsCtrlRuleStartByFormCode(string cItemCode)
        {
            // Answers true as soon as any master for the item, across its target groups, has
            // StartCtrl set. An item with no masters gives false.
            CtrlRulesMasterAccess objAccess = new CtrlRulesMasterAccess(GetLoginData(),Transaction);
            CtrlRulesMasterCollection objs = objAccess.GetCtrlRulesMaster(cItemCode);
            bool have = false;
            foreach(CtrlRulesMaster obj in objs)
            {
                if(obj.StartCtrl)
                {
                    have=true;
                    break;
                }
            }
            return have;
        }

        /// <summary>
        /// 控制规则是否启动
        /// </summary>
        /// <param name="cItemcode"></param>
        /// <param name="cTargetGroup"></param>
        /// <returns></returns>
        public string IsCtrlRuleStart(string cItemcode,string cTargetGroup)
        {
            // Pure forwarder, and the string result comes straight from the access layer.
            return GetAccess().IsCtrlRuleStart(cItemcode,cTargetGroup);
        }

        /// <summary>
        ///  在删除之前加Ts验证
        /// </summary>
        /// <param name="cItemcode"></param>
        /// <param name="cTargetGroup"></param>
        /// <param name="tStamp"></param>
        /// <returns></returns>
        public string DelCtrlRule(string cItemcode,string cTargetGroup,string tStamp)
        {
            //删除控制规则
            string result = GetAccess().DelCtrlRule(cItemcode,cTargetGroup,tStamp,true);
            //删除控制规则的审批数据
            if (result == "true")
            {
                // Only an exact "true" from the rule delete gets here. Any other string leaves
                // approval-pass rows untouched.
                using (CtrlAuditInfoPassAccess objCtrlAuditInfoPassAccess = new CtrlAuditInfoPassAccess(GetLoginData(),Transaction))
                {
                    // The approval-pass data goes only with the rule itself: a timestamp conflict
                    // keeps both. The access object is disposed when the block ends.
                    objCtrlAuditInfoPassAccess.Delete(cItemcode,cTargetGroup);
                }
            }
            // The caller receives the rule-delete result whether or not the approval-pass cleanup
            // ran.
            return result;

        }

        /// <summary>
        /// 批量控制规则设置
        /// </summary>
        /// <param name="sFormCode"></param>
        /// <returns></returns>
        public bool IsCtrlRuleStartByFormCode(string sFormCode)
        {
            // A null form code returns false and leaves ShareString unchanged.
            if(sFormCode!=null)
            {
                // ShareString is reset to its prefix before anything else. Each started item is
                // then appended as code[name] followed by a separator. For example, with items 01
                // and 02 where only 02 is started, the text becomes prefix + "02[name]；" + suffix.
                ShareString="预算项目：";
                ArrayList arrayListItemCode = new FormAccess(GetLoginData(),Transaction).GetInputItemByFormCode(sFormCode);
                // With no input items the result is false, and ShareString keeps only the prefix.
                if(arrayListItemCode.Count>0)
                {
                    bool haveStartCtrl = false;
                    for(int i = 0;i<arrayListItemCode.Count;i++)
                    {
                        if (SubIsCtrlRuleStartByFormCode((string)arrayListItemCode[i]))
                        {
                            // The item record is fetched only for started items and is used only
                            // for its name.
                            Item objItem = new ItemAccess(GetLoginData(), Transaction).GetItem((string)arrayListItemCode[i]);
                            haveStartCtrl = true;

                            ShareString = ShareString + (string)arrayListItemCode[i] + "[" + objItem.ItemName + "]" + "；";
                        }
                    }
                    // The closing text is appended whether or not any item was started, so
                    // ShareString is filled even on a false result.
                    ShareString = ShareString+"已经启动控制！";
                    if(haveStartCtrl)
                        return true;
                    else
                        return false;
                }
                else
                    return false;
            }
            else
                return false;
        }

        /// <summary>
        ///  获取项目下的控制对象及其反向结果
        /// </summary>
        public TargetGroupCollection GetTargetGroupAndCodeByItemCode(string cItemCode)
        {
            try
            {
                // Returns one target group per master of the item. Each group holds only the
                // targets whose codes appear in that master's detail rows.
                TargetGroupCollection objsResult = new TargetGroupCollection();
                CtrlRulesMasterAccess objCtrlRulesMasterAccess = new CtrlRulesMasterAccess(GetLoginData(),Transaction);
                TargetAccess objTargetAccess = new TargetAccess(GetLoginData(),Transaction);
                CtrlRulesMasterCollection objs = new CtrlRulesMasterCollection();
                objs  = objCtrlRulesMasterAccess.GetCtrlRulesMaster(cItemCode);
                foreach(CtrlRulesMaster obj in objs)
                {
                    ArrayList objCode = new ArrayList();
                    TargetGroup objFactGroup = objTargetAccess.GetTargetGroup(obj.TargetGroup);
                    CtrlRulesDetailCollection objReal = new CtrlRulesDetailAccess(GetLoginData(),Transaction).GetCtrlRulesDetails(obj.ID);
                    foreach(CtrlRulesDetail objRealDetail in objReal)
                    {
                        objCode.Add(objRealDetail.TargetCode);
                    }
					
                    // The loop runs backwards so that removing an entry does not shift entries not
                    // yet visited. For example, targets [A,B,C] with detail codes [A,C] keep C at
                    // i=2, remove B at i=1 and keep A at i=0.
                    for(int i = objFactGroup.Targets.Count-1;i>=0;i--)
                    {
                        bool have = false;
                        foreach(string code in objCode)
                        {
                            if(objFactGroup.Targets[i].Code == code)
                            {
                                have = true;
                                break;
                            }
                        }
                        if(!have)
                        {
                            // Targets are removed by their code, the key of the Targets
                            // collection.
                            objFactGroup.Targets.Remove(objFactGroup.Targets[i].Code);
                        }
                    }
                    objsResult.Add(objFactGroup);
                }
                return objsResult;

            }
            catch(Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        ///  获取部门表中关联的CtrlFactData的实发数据
        /// </summary>
        public OrganCollection GetCtrlOrgans(string cItemCode)
        {
            try
            {
                // Collects organs referenced by fact data for every master of the item, each organ
                // only once.
                OrganCollection objOrganResult = new OrganCollection();
                CtrlRulesMasterAccess objCtrlRulesMasterAccess = new CtrlRulesMasterAccess(GetLoginData(),Transaction);
                CtrlFactDatasAccess objCtrlFactDatasAccess = new CtrlFactDatasAccess(GetLoginData(),Transaction);
                OrganAccess objOrganAccess = new OrganAccess(GetLoginData(),Transaction);
                CtrlRulesMasterCollection objs = new CtrlRulesMasterCollection();
                objs  = objCtrlRulesMasterAccess.GetCtrlRulesMaster(cItemCode);
                foreach(CtrlRulesMaster obj in objs)
                {
                    CtrlFactDatasCollection objAll = objCtrlFactDatasAccess.GetCtrlFactDatass(obj.ItemCode,obj.TargetGroup);
                    foreach(CtrlFactDatas objFactDatas in objAll)
                    {
                        string organCode = "";
                        // The three key slots are tested in order. When more than one slot is
                        // "Organ", the later slot's code wins.
                        if(objFactDatas.CaliberKey1 == "Organ")
                        {
                            organCode = objFactDatas.CaliberCode1;
                        }
                        if(objFactDatas.CaliberKey2 == "Organ")
                        {
                            organCode = objFactDatas.CaliberCode2;
                        }
                        if(objFactDatas.CaliberKey3 == "Organ")
                        {
                            organCode = objFactDatas.CaliberCode3;
                        }
						
                        // Empty codes are skipped, and the Contains check removes duplicates
                        // across all masters and fact rows.
                        if(organCode != "")
                            if(!objOrganResult.Contains(organCode))
                            {
                                Organ objOrgan = objOrganAccess.GetOrgan(organCode);
                                objOrganResult.Add(objOrgan);
                            }
                    }
                }
                return objOrganResult;
            }
            catch(Exception ex)
            {
                throw ex;
            }
        }

        #endregion

    }
}

/*
 * Validates control-rule masters against the caliber keys that a target group's form exposes for
 * an item. Both validity checks follow the same steps. They resolve the item to its children, or
 * to itself when it has none, and require one of those items to be an input point for the target
 * group. They then fetch the same-caliber key codes, map them to archive entries, and require
 * every non-empty CaliberKey1–3 on the rule to equal one of up to three archive keys.
 * CheckControlRulesValid walks every stored master and throws on the first failure.
 * IsControlRulesValid checks one item/target-group pair and answers "true", "false" or "Err:" plus
 * a message. MultiSetCtrlObjectCheck scans an XML list of pairs for batch setup and answers
 * "Start", "GL" or "true".
 */
using System;
using System.Collections;
using System.Xml;
using SELSARO.U8.Budget.SystemFramework;
using SELSARO.U8.Budget.Access;
using SELSARO.U8.Budget.BO;



namespace SELSARO.U8.Budget.Rules
{
    /// <summary>
    /// 将规则中公共的部分封装到这个函数中
    /// 进行连接字符串、登陆用户以及事务封装
    /// </summary>
   
    public class ControlRuleCheckRules:RulesBase
    {   
        /// <summary>
        ///  Initializes a new instance of the ControlRuleCheckRules class.
		///	构造函数
        /// </summary>
        /// <param name="objLogin"></param>
        /// <param name="objTrans"></param>
        public ControlRuleCheckRules(LoginData objLogin,TransactionWrapper objTrans):base(objLogin,objTrans)
        {
        }

        /// <summary>
        ///  检查控制规则是否正确
        /// </summary>
        public void CheckControlRulesValid()
        {
            try
            {
                // Reset before each of the three key tests, it records whether the current rule
                // key was found among the archive keys.
                bool have;
                // Every stored master is validated on its own, and the first invalid one ends the
                // whole scan by throwing, so later masters are not checked.
                CtrlRulesMasterCollection objs = new CtrlRulesMasterAccess(
                    GetLoginData(),
                    this.Transaction).GetCtrlRulesMasters();
                foreach(CtrlRulesMaster obj in objs)
                {
                    ItemAccess objItemAccess = new ItemAccess(GetLoginData(),this.Transaction);
                    ItemCollection objItems = new ItemCollection();
                    // An item with children is tested through its children, and a leaf is tested
                    // as a one-element collection of itself. For example, parent 01 with children
                    // 0101 and 0102 tests 0101 and 0102 but not 01.
                    if(objItemAccess.IsHasChild(obj.ItemCode))
                        objItems = objItemAccess.GetChildItem(obj.ItemCode);
                    else
                        objItems.Add(objItemAccess.GetItem(obj.ItemCode));
                    // Becomes true at the first item in the set that is an input point for the
                    // rule's target group. It stays false for an empty set, which sends the master
                    // to the throwing else branch.
                    bool hasPoint = false;
                    foreach(Item objItem in objItems)
                    {
                        hasPoint  = new FormAccess(GetLoginData(),this.Transaction).IsInputPoint(
                            objItem.ItemCode,
                            obj.TargetGroup);
                        if(hasPoint)
                            break;
                    }
                    if(hasPoint)
                    {
                        // Key codes are requested for the rule's own item code, not for whichever
                        // child matched as an input point.
                        ArrayList arrayListKeyCode = new FormAccess(
                            GetLoginData(),
                            this.Transaction).GetTheSameCaliberKey(
                                obj.ItemCode,
                                obj.TargetGroup);
                        ArchiveCollection objCaliberKeyCollect = new ArchiveCollection();
                        ArchiveCollection objAllArchive = new ArchiveCollection();
                        // The full archive list is read only when there is at least one key code.
                        // With none, objAllArchive stays empty and the lookup loop below does
                        // nothing.
                        if(arrayListKeyCode.Count>0)
                        {
                            // The factory gets a null transaction argument, unlike the other
                            // access objects here, which use this.Transaction.
                            CaliberArchiveAccessFactory objCaliberArchiveAccess = 
                                new CaliberArchiveAccessFactory(
                                    this.GetLoginData(),
                                    null);

                            objAllArchive = 
                                objCaliberArchiveAccess.GetArchives();
                        }

                        // Each key code is used as an index into the full archive collection, in
                        // the order the form access returned them.
                        foreach(string CaliberKeyCode in arrayListKeyCode)
                        {
                            objCaliberKeyCollect.Add(objAllArchive[CaliberKeyCode]);
                        }
						
                        // Three slots start as empty strings and are filled in collection order
                        // from the archive entries. Any slot without an entry stays empty.
                        string[] strKeyItemCode = {"","",""};
                        string[] strKeyItemName = {"","",""};
                        for(int i=0;i<objCaliberKeyCollect.Count;i++)
                        {
                            strKeyItemCode[i]=((Archive)objCaliberKeyCollect.Values[i]).Key;
                            strKeyItemName[i]=((Archive)objCaliberKeyCollect.Values[i]).Name;
                        }
                        have=false;
                        // An empty CaliberKey1 needs no match. Otherwise it must equal one of the
                        // three slots. For example, slots {"A","B",""} with key "B" match at i=1.
                        // Because empty keys never reach the loop, an unfilled empty slot can
                        // never count as a match.
                        if(obj.CaliberKey1!="")
                        {
                            for(int i=0;i<3;i++)
                            {
                                if(strKeyItemCode[i]==obj.CaliberKey1)
                                {
                                    have=true;
                                    break;
                                }
                            }
                        }
                        else
                        {
                            have=true;
                        }
                        if(!have)
                        {
                            // The message carries the master's item code, so the caller can tell
                            // which rule failed.
                            throw(new Exception("项目编码为"+obj.ItemCode+"的项目存在控制规则"));
                        }

                        // Same test for CaliberKey2, which is independent of whether CaliberKey1
                        // was empty.
                        have=false;
                        if(obj.CaliberKey2!="")
                        {
                            for(int i=0;i<3;i++)
                            {
                                if(strKeyItemCode[i]==obj.CaliberKey2)
                                {
                                    have=true;
                                    break;
                                }
                            }
                        }
                        else
                        {
                            have=true;
                        }
                        if(!have)
                        {
                            throw(new Exception("项目编码为"+obj.ItemCode+"的项目存在控制规则"));
                        }

                        have=false;
                        // CaliberKey3 is the last test. Passing all three moves the outer loop to
                        // the next master.
                        if(obj.CaliberKey3!="")
                        {
                            for(int i=0;i<3;i++)
                            {
                                if(strKeyItemCode[i]==obj.CaliberKey3)
                                {
                                    have=true;
                                    break;
                                }
                            }
                        }
                        else
                        {
                            have=true;
                        }
                        if(!have)
                        {
                            throw(new Exception("项目编码为"+obj.ItemCode+"的项目存在控制规则"));
                        }
                    }
                    else
                    {
                        // A master whose item set has no input point for its target group also
                        // fails, with the same message as a key mismatch.
                        throw(new Exception("项目编码为"+obj.ItemCode+"的项目存在控制规则"));
                    }
                }
            }
            catch(AppException sa)
            {
                throw sa;
            }
            catch(Exception saa)
            {
                throw saa;
            }
        }
        /// <summary>
        /// 检查控制规则是否正确
        /// </summary>
        /// <param name="cItemCode"></param>
        /// <param name="cTargetGroup"></param>
        /// <returns></returns>
        public string IsControlRulesValid(string cItemCode,string cTargetGroup)
        {
            // Mirrors CheckControlRulesValid for a single pair, but reports failure as a return
            // value instead of an exception.
            try
            {
                bool have;
                ItemAccess objItemAccess = new ItemAccess(
                    GetLoginData(),
                    this.Transaction);
                ItemCollection objItems = new ItemCollection();
                // The same child-or-self expansion is applied to cItemCode as in the batch check.
                if(objItemAccess.IsHasChild(cItemCode))
                    objItems = objItemAccess.GetChildItem(cItemCode);
                else
                    objItems.Add(objItemAccess.GetItem(cItemCode));

                bool hasPoint = false;
                foreach(Item objItem in objItems)
                {
                    hasPoint  = new FormAccess(GetLoginData(),this.Transaction).IsInputPoint(
                        objItem.ItemCode,
                        cTargetGroup);
                    if(hasPoint)
                        break;
                }
                if(hasPoint)
                {
                    // The rule is loaded only after an input point is found. A missing rule throws
                    // here, and the catch below turns that into an "Err:" string.
                    CtrlRulesMaster objCtrlRules = new CtrlRulesMasterAccess(GetLoginData(),this.Transaction).GetCtrlRulesMaster(cItemCode,cTargetGroup);
                    if(objCtrlRules==null)
                    {
                        throw( new Exception( "该条控制规则不存在或者已被删除！"));
                    }
                    // Key codes come from the stored rule's item code and target group, which the
                    // lookup above matched against the parameters.
                    ArrayList arrayListKeyCode = new FormAccess(GetLoginData(),this.Transaction).GetTheSameCaliberKey(objCtrlRules.ItemCode, objCtrlRules.TargetGroup);
                    ArchiveCollection objCaliberKeyCollect = new ArchiveCollection();
                    ArchiveCollection objAllArchive = new ArchiveCollection();
                    if(arrayListKeyCode.Count>0)
                    {
                        CaliberArchiveAccessFactory objCaliberArchiveAccess = new CaliberArchiveAccessFactory(this.GetLoginData(), null);
                        objAllArchive = objCaliberArchiveAccess.GetArchives();
                    }

                    foreach(string CaliberKeyCode in arrayListKeyCode)
                    {
                        objCaliberKeyCollect.Add(objAllArchive[CaliberKeyCode]);
                    }
						
                    string[] strKeyItemCode = {"","",""};
                    string[] strKeyItemName = {"","",""};
                    for(int i=0;i<objCaliberKeyCollect.Count;i++)
                    {
                        strKeyItemCode[i]=((Archive)objCaliberKeyCollect.Values[i]).Key;
                        strKeyItemName[i]=((Archive)objCaliberKeyCollect.Values[i]).Name;
                    }
                    have=false;
                    if(objCtrlRules.CaliberKey1!="")
                    {
                        for(int i=0;i<3;i++)
                        {
                            if(strKeyItemCode[i]==objCtrlRules.CaliberKey1)
                            {
                                have=true;
                                break;
                            }
                        }
                    }
                    else
                    {
                        have=true;
                    }
                    if(!have)
                    {
                        // A key mismatch returns "false" at once, so later keys are not examined.
                        return "false";
                    }

                    have=false;
                    if(objCtrlRules.CaliberKey2!="")
                    {
                        for(int i=0;i<3;i++)
                        {
                            if(strKeyItemCode[i]==objCtrlRules.CaliberKey2)
                            {
                                have=true;
                                break;
                            }
                        }
                    }
                    else
                    {
                        have=true;
                    }
                    if(!have)
                    {
                        return "false";
                    }

                    have=false;
                    if(objCtrlRules.CaliberKey3!="")
                    {
                        for(int i=0;i<3;i++)
                        {
                            if(strKeyItemCode[i]==objCtrlRules.CaliberKey3)
                            {
                                have=true;
                                break;
                            }
                        }
                    }
                    else
                    {
                        have=true;
                    }
                    if(!have)
                    {
                        return "false";
                    }
                    // Reached only when each of the three keys is empty or matched.
                    return "true";
                }
                else
                {
                    // With no input point the rule is never loaded, so "false" here does not mean
                    // the rule exists.
                    return "false";
                }
            }
            catch(AppException sa)
            {
                // Every exception, AppException or not, becomes "Err:" plus its message. Callers
                // must therefore tell three outcomes apart by string: "true", "false" and the
                // "Err:" prefix.
                return "Err:"+sa.Message;
            }
            catch(Exception saa)
            { 
                return "Err:"+saa.Message;
            }
        }      
        /// <summary>
        ///  从CtrlRulesMaster中把是启动的项目，结构化编码找出，不允许批量控制规则设置,以批量设置对象判断下级项目是否也有控制规则
        /// </summary>
        public string MultiSetCtrlObjectCheck(string srtCtrlRuleMaster)
        {
            string ItemCode,TargetGroup;
            XmlDocument objCtrlMaster= new XmlDocument();
            // With no resolver, LoadXml does not fetch external resources referenced by the input.
            objCtrlMaster.XmlResolver = null;
            // Malformed XML throws from LoadXml, and this method has no handler for it.
            objCtrlMaster.LoadXml(srtCtrlRuleMaster);
            // Each child of the root element is one pair and must contain ItemCode and
            // cTargetGroup child elements. If either is absent, SelectSingleNode yields null and
            // reading InnerText throws.
            XmlElement objCtrlList = objCtrlMaster.DocumentElement;

            // Both access objects here use a null transaction rather than this.Transaction.
            CtrlRulesMasterAccess objCtrlRulesMasterAccess = new CtrlRulesMasterAccess(GetLoginData(),null);
            CtrlRulesMaster objCtrlRulesMaster= new CtrlRulesMaster();
            CtrlRule_CtrlObjectDetailAccess objCtrlRule_CtrlObjectDetailAccess= new CtrlRule_CtrlObjectDetailAccess(GetLoginData(),null);
            CtrlRule_CtrlObjectDetailCollection objCtrlRule_CtrlObjectDetailCollect=new CtrlRule_CtrlObjectDetailCollection();

            foreach(XmlNode xlNode in objCtrlList.ChildNodes)
            {
                ItemCode=Convert.ToString(xlNode.SelectSingleNode("ItemCode").InnerText);
                TargetGroup=Convert.ToString(xlNode.SelectSingleNode("cTargetGroup").InnerText);
                // This lookup uses a null transaction. If no rule exists for the pair,
                // objCtrlRulesMaster is null and the pair is skipped.
                objCtrlRulesMaster=objCtrlRulesMasterAccess.GetCtrlRulesMaster(ItemCode,TargetGroup);
                if(objCtrlRulesMaster==null)
                {
                    continue;
                }
         
                // A started rule ends the scan with "Start" before its details are read. The order
                // of the XML children decides which answer wins: if pair 1 has a GL detail and
                // pair 2 is started, the result is "GL".
                if(objCtrlRulesMaster.StartCtrl==true)
                {
                    return "Start";
                }
                // Detail rows are fetched by the master's ID, so only rules that exist and are not
                // started reach this point.
                objCtrlRule_CtrlObjectDetailCollect=objCtrlRule_CtrlObjectDetailAccess.GetCtrlRule_CtrlObjectDetails(objCtrlRulesMaster.ID);

                foreach(CtrlRule_CtrlObjectDetail objCtrlRule_CtrlObjectDetail in objCtrlRule_CtrlObjectDetailCollect)
                {
                    //如果此审批对象与合并科目  ，则批量设置不能有审批对象设置下级即为总账系统科目的控制规则，如果有 则此条控制规则需分别单独进行审批对象设置
                    if (objCtrlRule_CtrlObjectDetail.SysId == "GL")
      
                    {
                        return "GL";
                    }
                }
            }
            
            // "true" means no listed pair has a started rule or a GL detail. An empty list or
            // pairs with no stored rules also give "true".
            return "true";
        }



    }
}

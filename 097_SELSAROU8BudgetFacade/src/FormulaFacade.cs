/*
 * Serves budget, fact and reference formulas for callers through three rules objects, each created
 * lazily on first use and kept for the facade's lifetime. Write operations take task "BM020402"
 * through the base class and release it in finally. They report success as "true" or as the
 * re-read formulas' XML, and failure as the exception message instead of throwing. Read operations
 * pass every formula through BindFormulaName, which fills display names from lookups cached on
 * first access. Two helpers report input period types, and one checks whether a proposed form
 * layout would break existing budget formulas.
 */
using System;
using System.Collections;
using System.Xml;
using SELSARO.U8.Budget.BO;
using SELSARO.U8.Budget.SystemFramework;
using SELSARO.U8.Budget.Rules;
using SELSARO.U8.Budget.Access;

namespace SELSARO.U8.Budget.Facade
{
    /// <summary>
    /// Formula外观类
    /// </summary>
    public class FormulaFacade : FacadeBase
    {
        /// <summary>
        /// The three rules fields start null and are filled by their getters, so code in this class
        /// should reach them through the getters.
        /// </summary>
        private BudgetFormulaRules mBudgetFormulaRules;
        private FactFormulaRules mFactFormulaRules;
        private RefFormulaRules mRefFormulaRules;
        /// <summary>
        /// Lookup caches are filled once per facade instance; data changed after the first load is
        /// not seen by this instance.
        /// </summary>
        private TargetGroupCollection mTargetGroups;
        private ArchiveCollection mArchives;
        private ItemCollection mItems;
        private OrganCollection mOrgans;
        /// <summary>
        /// Caliber-item collections keyed by archive key, filled by BindFormulaName so each
        /// archive's items are fetched at most once per instance.
        /// </summary>
        private Hashtable mArcItemsHt = new Hashtable();

        public FormulaFacade(LoginData objLogin)
            : base(objLogin)
        {
        }

        /// <summary>
        /// The first call builds the rules from the current login with a null second argument;
        /// later calls return the same object.
        /// </summary>
        private BudgetFormulaRules GetBudgetFormulaRules()
        {
            if (mBudgetFormulaRules == null)
            {
                mBudgetFormulaRules = new BudgetFormulaRules(GetLoginData(), null);
            }
            return mBudgetFormulaRules;
        }

        private FactFormulaRules GetFactFormulaRules()
        {
            if (mFactFormulaRules == null)
            {
                mFactFormulaRules = new FactFormulaRules(GetLoginData(), null);
            }
            return mFactFormulaRules;
        }

        private RefFormulaRules GetRefFormulaRules()
        {
            if (mRefFormulaRules == null)
            {
                mRefFormulaRules = new RefFormulaRules(GetLoginData(), null);
            }
            return mRefFormulaRules;
        }

        #region 预算数公式
        /// <summary>
        /// 根据项目代码删除预算数公式
        /// </summary>
        /// <param name="itemCode"></param>
        /// <returns></returns>
        public string DeleteBudgetFormulaByItemCode(string itemCode)
        {
            // ApplyTask sits inside try, so finally runs FreeTask even when ApplyTask itself
            // throws.
            try
            {
                base.ApplyTask("BM020402");
                GetBudgetFormulaRules().DeleteByItemCode(itemCode);
                // Success is the literal string "true"; both catch blocks return the error
                // message, so callers must treat any other return as error text.
                return "true";
            }
            catch (AppException appex)
            {
                return appex.Message;
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
            finally
            {
                base.FreeTask("BM020402");
            }
        }

        /// <summary>
        /// 根据项目代码修改预算数公式
        /// </summary>
        /// <param name="itemCode"></param>
        /// <param name="objsxml"></param>
        /// <returns></returns>
        public string UpdateBudgetFormula(string itemCode, string objsxml)
        {
            try
            {
                base.ApplyTask("BM020402");
                BudgetFormulaCollection objs = new BudgetFormulaCollection();
                // ReadXml fills the collection from the XML string; parse or rule errors come back
                // as the returned message rather than as an exception.
                objs.ReadXml(objsxml);
                GetBudgetFormulaRules().Update(itemCode, objs);
                // After the update the item's formulas are read back and name-bound, so the caller
                // gets the stored state as XML rather than its own input.
                return GetBudgetFormulasByItemCode(itemCode).GetXml();
            }
            catch (AppException appex)
            {
                return appex.Message;
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
            finally
            {
                base.FreeTask("BM020402");
            }
        }

        /// <summary>
        /// 获得所有的预算数公式
        /// </summary>
        /// <returns></returns>
        public BudgetFormulaCollection GetBudgetFormulas()
        {
            // Binding names may trigger the first load of items, target groups, archives and
            // caliber items, so the first call costs more than later ones.
            BudgetFormulaCollection objs = GetBudgetFormulaRules().GetOnlyBudgetFormulas();
            foreach (BudgetFormula obj in objs )
            {
                BindFormulaName(obj);
            }
            return objs;
        }

        /// <summary>
        /// 根据项目代码查询预算数公式
        /// </summary>
        public BudgetFormulaCollection GetBudgetFormulasByItemCode(string itemCode)
        {
            BudgetFormulaCollection objs = GetBudgetFormulaRules().GetBudgetFormulasByItemCode(itemCode);
            foreach (BudgetFormula obj in objs)
            {
                BindFormulaName(obj);
            }
            return objs;
        }


        /// <summary>
        /// 获得项目期间类型
        /// </summary>
        /// <param name="itemCode"></param>
        /// <param name="targetGroupCode"></param>
        /// <returns></returns>
        public string GetPeriodType(string itemCode, string targetGroupCode)
        {
            FormAccess dac = new FormAccess(GetLoginData(), null);
            ItemTargetGroup itemTag= dac.GetInputItemTargetGroup(itemCode, targetGroupCode);
            // Returns "" when no input item-target-group exists. Otherwise it returns the enum's
            // integer value as text, e.g. a PeriodType with value 2 gives "2".
            if (itemTag == null)
                return "";
            return Convert.ToInt32(itemTag.PeriodType).ToString();
        }

        public string GetAllPeriodType()
        {
            // Produces <root> with one <Node> per item × target-group pair that has an input
            // period type, each holding Item, TargetGroup and PeriodType children.
            XmlDocument doc = new XmlDocument();
            doc.LoadXml("<root></root>");
            XmlElement root = doc.DocumentElement;

            ItemCollection items = new ItemFacade(GetLoginData()).GetItems();                
            TargetGroupCollection targets= new TargetFacade(GetLoginData()).GetTargetGroups();
            FormAccess dac= new FormAccess(GetLoginData(),null);

            foreach(Item item in items)
                foreach (TargetGroup target in targets)
                {                    
                    XmlElement node = doc.CreateElement("Node");
                    XmlElement itemnode = doc.CreateElement("Item");
                    itemnode.InnerText = item.ItemCode;
                    node.AppendChild(itemnode);
                    XmlElement targetnode = doc.CreateElement("TargetGroup");
                    targetnode.InnerText = target.Code;
                    node.AppendChild(targetnode);
                    XmlElement periodtype = doc.CreateElement("PeriodType");
                    ItemTargetGroup itemTag = dac.GetInputItemTargetGroup(item.ItemCode, target.Code);
                    // Pairs without an ItemTargetGroup are skipped, and their node is never
                    // attached. With 10 items and 3 target groups, this makes 30 lookups and at
                    // most 30 nodes.
                    if (itemTag != null)
                    {
                        periodtype.InnerText = Convert.ToInt32(itemTag.PeriodType).ToString();
                        node.AppendChild(periodtype);

                        root.AppendChild(node);
                    }
                }            
            return doc.InnerXml;
        }        
        /// <summary>
        /// 返回预算数公式没有对应预算登记表的提示
        /// </summary>
        /// <returns></returns>
        public string IsNotSameWithBugetFormula(string formCode, string xml)
        {
            // The same warning is returned for every conflict, and an empty string means none was
            // found.
            string str = "当前预算表发生的改变会引起已经设置的预算数公式不合法，";

            BudgetFormulaAccess dac = new BudgetFormulaAccess(GetLoginData(), null);
            FormFacade frmF = new FormFacade(GetLoginData());
            FormContent con = frmF.GetFormContent(formCode);
            // its2 is the form's stored item-target layout; its, built below from xml, is the
            // proposed one.
            ItemTargetCollection its2 = con.ItemTargets;

            XmlDocument doc = new XmlDocument();
            doc.LoadXml(xml);
            XmlElement root= doc.DocumentElement;
            ItemTargetCollection its = new ItemTargetCollection();
            // Each child node must carry ItemCode, TargetCode, PeriodType and IsInput attributes;
            // a missing one makes InnerText throw. IsInput must parse as a boolean such as "true"
            // or "False".
            foreach (XmlNode node in root.ChildNodes)
            {
                string ItemCode = node.Attributes["ItemCode"].InnerText;
                string TargetCode = node.Attributes["TargetCode"].InnerText;
                string PeriodType = node.Attributes["PeriodType"].InnerText;
                bool IsInput = Convert.ToBoolean(node.Attributes["IsInput"].InnerText);

                ItemTarget itemTag = new ItemTarget(ItemCode, TargetCode);
                itemTag.PeriodType = BGEnum.ToPeriodType(PeriodType);
                itemTag.IsInputPoint = IsInput;
                its.Add(itemTag);
            }
            // First pass: a stored input point that is absent from the proposed layout conflicts
            // when a budget formula exists for its item and target.
            foreach (ItemTarget obj in its2 )
            {
                //存在预算数公式，而表样修改中删除了对应的项目,返回真,并提示
                if (!its.Contain(obj.ItemCode, obj.TargetCode) && obj.IsInputPoint == true)
                {
                    if (dac.GetBudgetFormulaByItemTargetCode(obj.ItemCode, obj.TargetCode) != null)
                        return str;
                }                
            }

            // Second pass, over pairs present in both layouts: a conflict arises when a stored
            // input point stops being one, or when its period type changes (compared as integer
            // enum values), and a formula exists. Stored pairs that were not input points are
            // never checked.
            foreach (ItemTarget obj in its2)
            {
                if (its.Contain(obj.ItemCode, obj.TargetCode))
                {
                    ItemTarget itemTag = its.GetItemTarget(obj.ItemCode, obj.TargetCode);
                    //原始时录入，修改后不是录入点，并且原始数据录入
                    if (obj.IsInputPoint && itemTag.IsInputPoint == false)
                    {
                        if (dac.GetBudgetFormulaByItemTargetCode(itemTag.ItemCode, itemTag.TargetCode) != null)
                            return str;
                    }
                    //原始时录入，修改后期间发生变化
                     if (obj.IsInputPoint && Convert.ToInt32(obj.PeriodType) != Convert.ToInt32(itemTag.PeriodType))
                    {
                        if (dac.GetBudgetFormulaByItemTargetCode(itemTag.ItemCode, itemTag.TargetCode) != null)
                            return str;
                    }
                }
            }
            return "";  
        }
        #endregion

        #region 体系指标公式

        /// <summary>
        /// 根据项目代码删除体系指标公式
        /// </summary>
        /// <param name="itemCode"></param>
        /// <returns></returns>
        public string DeleteFactFormulaByItemCode(string itemCode)
        {
            try
            {
                // Same task lock and string-result conventions as the budget-formula methods,
                // applied to the fact-formula rules.
                base.ApplyTask("BM020402");
                GetFactFormulaRules().DeleteByItemCode(itemCode);
                return "true";
            }
            catch (AppException appex)
            {
                return appex.Message;
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
            finally
            {
                base.FreeTask("BM020402");
            }
        }

        /// <summary>
        /// 根据项目代码修改体系指标公式
        /// </summary>
        /// <param name="itemCode"></param>
        /// <param name="objsxml"></param>
        /// <returns></returns>
        public string UpdateFactFormula(string itemCode, string objsxml)
        {
            try
            {
                base.ApplyTask("BM020402");
                FactFormulaCollection objs = new FactFormulaCollection();
                objs.ReadXml(objsxml);
                GetFactFormulaRules().Update(itemCode, objs);
                // The fact formulas are read back and name-bound, so the returned XML reflects
                // what the rules saved.
                return GetFactFormulasByItemCode(itemCode).GetXml();
            }
            catch (AppException appex)
            {
                return appex.Message;
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
            finally
            {
                base.FreeTask("BM020402");
            }
        }


        /// <summary>
        /// 获得所有的体系指标公式
        /// </summary>
        /// <returns></returns>
        public FactFormulaCollection GetFactFormulas()
        {
            // Each fact formula is name-bound through the same shared caches used for budget and
            // reference formulas.
            FactFormulaCollection objs = GetFactFormulaRules().GetFactFormulas();
            foreach (FactFormula obj in objs)
            {
                BindFormulaName(obj);
            }
            return objs;
        }

        /// <summary>
        /// 根据项目代码查询体系指标公式
        /// </summary>
        public FactFormulaCollection GetFactFormulasByItemCode(string itemCode)
        {
            FactFormulaCollection objs = GetFactFormulaRules().GetFactFormulasByItemCode(itemCode);
            foreach (FactFormula obj in objs)
            {
                BindFormulaName(obj);
            }
            return objs;
        }

        #endregion

        #region 预算数取值公式

        /// <summary>
        /// 根据项目代码删除预算数取值公式
        /// </summary>
        /// <param name="itemCode"></param>
        /// <returns></returns>
        public string DeleteRefFormulaByItemCode(string itemCode)
        {
            try
            {
                // Same task lock and string-result conventions again, here for the
                // reference-formula rules; every write in this facade shares task "BM020402".
                base.ApplyTask("BM020402");
                GetRefFormulaRules().DeleteByItemCode(itemCode);
                return "true";
            }
            catch (AppException appex)
            {
                return appex.Message;
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
            finally
            {
                base.FreeTask("BM020402");
            }
        }

        /// <summary>
        /// 根据项目代码修改预算数取值公式
        /// </summary>
        /// <param name="itemCode"></param>
        /// <param name="objsxml"></param>
        /// <returns></returns>
        public string UpdateRefFormula(string itemCode, string objsxml)
        {
            try
            {
                base.ApplyTask("BM020402");
                RefFormulaCollection objs = new RefFormulaCollection();
                objs.ReadXml(objsxml);
                GetRefFormulaRules().Update(itemCode, objs);
                // The reference formulas are read back after the update, so the returned XML
                // reflects the saved state.
                return GetRefFormulasByItemCode(itemCode).GetXml();
            }
            catch (AppException appex)
            {
                return appex.Message;
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
            finally
            {
                base.FreeTask("BM020402");
            }
        }


        /// <summary>
        /// 获得所有的预算数取值公式
        /// </summary>
        /// <returns></returns>
        public RefFormulaCollection GetRefFormulas()
        {
            RefFormulaCollection objs = GetRefFormulaRules().GetRefFormulas();
            foreach (RefFormula obj in objs)
            {
                BindFormulaName(obj);
            }
            return objs;
        }

        /// <summary>
        /// 根据项目代码查询预算数取值公式
        /// </summary>
        public RefFormulaCollection GetRefFormulasByItemCode(string itemCode)
        {
            RefFormulaCollection objs = GetRefFormulaRules().GetRefFormulasByItemCode(itemCode);
            foreach (RefFormula obj in objs)
            {
                BindFormulaName(obj);
            }
            return objs;
        }

        #endregion

        #region 私有方法

        /// <summary>
        /// Loaded once through TargetFacade and reused by BindFormulaName for every formula.
        /// </summary>
        private TargetGroupCollection GetTargetGroups()
        {
            if (mTargetGroups == null)
            {
                TargetFacade tF = new TargetFacade(GetLoginData());
                mTargetGroups = tF.GetTargetGroups();
            }
            return mTargetGroups;
        }
        
        /// <summary>
        /// Archives are indexed by caliber key in BindFormulaName, so every non-empty key on a
        /// formula must be present here.
        /// </summary>
        private ArchiveCollection GetArchives()
        {
            if (mArchives == null)
            {
                CaliberArchiveFacade cF = new CaliberArchiveFacade(GetLoginData());
                mArchives = cF.GetCaliberArchives();
            }
            return mArchives;
        }
 
        private ItemCollection GetItems()
        {
            if (mItems == null)
            {
                ItemFacade iF = new ItemFacade(GetLoginData());
                mItems = iF.GetItems();
            }
            return mItems;
        }

        private OrganCollection GetOrgans()
        {
            if (mOrgans == null)
            {
                OrganFacade oF = new OrganFacade(GetLoginData());
                mOrgans = oF.GetOrgans();
            }
            return mOrgans;
        }

        /// <summary>
        /// Fills display names on the formula in place. Every lookup uses an indexer, so the item,
        /// target group, target and archive the formula names must exist in the cached collections.
        /// </summary>
        private void BindFormulaName(FormulaBase obj)
        {
            obj.ItemName = GetItems()[obj.ItemCode].ItemName;
            // The target-group key is TargetCode without its first five characters, e.g. "ABCDE12"
            // looks up group "12" and then target "ABCDE12" inside it. A code shorter than five
            // characters makes Substring throw.
            obj.TargetName = GetTargetGroups()[obj.TargetCode.Substring(5)].Targets[obj.TargetCode].Alias;
            // The three caliber slots use identical blocks. An empty key skips the slot, and a
            // non-empty key with an empty code sets only the key name.
            if (obj.CaliberKey1 != "")
            {
                obj.CaliberKeyName1 = GetArchives()[obj.CaliberKey1].Name;
                CaliberItemCollection objs;
                // A key's caliber items come from CaliberArchiveFacade only on first use; after
                // that they are served from mArcItemsHt.
                if (mArcItemsHt.Contains(obj.CaliberKey1))
                {
                    objs = (CaliberItemCollection)mArcItemsHt[obj.CaliberKey1];
                }
                else
                {
                    objs = new CaliberArchiveFacade(GetLoginData()).GetCaliberItems(obj.CaliberKey1);
                    mArcItemsHt.Add(obj.CaliberKey1, objs);
                }
                if(obj.CaliberCode1 != "")
                    obj.CaliberName1 = objs[obj.CaliberCode1].CaliberName;
                // Clearing objs drops only the local reference; the collection stays cached in
                // mArcItemsHt.
                objs = null;
            }
            // Second caliber slot, same rules as the first, sharing the same per-key cache.
            if (obj.CaliberKey2 != "")
            {
                obj.CaliberKeyName2 = GetArchives()[obj.CaliberKey2].Name;
                CaliberItemCollection objs;
                if (mArcItemsHt.Contains(obj.CaliberKey2))
                {
                    objs = (CaliberItemCollection)mArcItemsHt[obj.CaliberKey2];
                }
                else
                {
                    objs = new CaliberArchiveFacade(GetLoginData()).GetCaliberItems(obj.CaliberKey2);
                    mArcItemsHt.Add(obj.CaliberKey2, objs);
                }
                if (obj.CaliberCode2 != "")
                    obj.CaliberName2 = objs[obj.CaliberCode2].CaliberName;
                objs = null;
            }
            // Third caliber slot, same rules as the first, sharing the same per-key cache.
            if (obj.CaliberKey3 != "")
            {
                obj.CaliberKeyName3 = GetArchives()[obj.CaliberKey3].Name;
                CaliberItemCollection objs;
                if (mArcItemsHt.Contains(obj.CaliberKey3))
                {
                    objs = (CaliberItemCollection)mArcItemsHt[obj.CaliberKey3];
                }
                else
                {
                    objs = new CaliberArchiveFacade(GetLoginData()).GetCaliberItems(obj.CaliberKey3);
                    mArcItemsHt.Add(obj.CaliberKey3, objs);
                }
                if (obj.CaliberCode3 != "")
                    obj.CaliberName3 = objs[obj.CaliberCode3].CaliberName;
                objs = null;
            }
        }
        #endregion
    }
}

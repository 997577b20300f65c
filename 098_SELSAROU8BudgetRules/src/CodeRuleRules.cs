/*
 * Rules layer for code schemes: lookups and deletes go straight to CodeRuleAccess, while Update
 * first refuses schemes already in use. UpdateCodeRule changes one scheme's format inside a single
 * transaction and rewrites stored codes from an old-to-new map parsed from XML. It then pushes the
 * map to the custom archive, item and crosscheck packages.
 */
using System;
using SELSARO.U8.Budget.BO;
using SELSARO.U8.Budget.Access;
using SELSARO.U8.Budget.SystemFramework;
using System.Collections;
using System.Collections.Specialized;
using System.Xml;

namespace SELSARO.U8.Budget.Rules
{
    public class CodeRuleRules : RulesBase
    {
        /// <summary>
        /// Created on the first GetAccess call; UpdateCodeRule uses its own local instance instead.
        /// </summary>
        private CodeRuleAccess mAccess = null;
        public CodeRuleRules(LoginData objLogin, TransactionWrapper objTrans)
            : base(objLogin, objTrans)
        {
        }
        /// <summary>
        /// 取得访问编码方案的存取对象
        /// </summary>
        /// <returns></returns>
        private CodeRuleAccess GetAccess()
        {
            if (this.mAccess == null)
            {
                this.mAccess = new CodeRuleAccess(base.GetLoginData(), base.Transaction);
            }

            return this.mAccess;
        }

        /// <summary>
        /// 删除编码方案
        /// </summary>
        /// <param name="objectkey">编码方案key</param>
        /// <returns>bool</returns>
        public bool Delete(string objectkey)
        {
            return GetAccess().Delete(objectkey);
        }

        /// <summary>
        /// 更新编码方案
        /// </summary>
        /// <param name="objs">编码方案集合</param>
        /// <returns>bool</returns>
        public bool Update(BO.CodeRuleCollection objs)
        {
            //使用判断
            ArrayList baseList = this.MadeBaseList();//5个基础编码档案
            CodeUsers objRule = new CustomArchiveRules(base.GetLoginData(), base.Transaction);
            // Schemes outside the five base keys are checked in one IsUsed call, which returns
            // "True" or another string per key. Every non-base key must have an entry there.
            StringDictionary objHash = objRule.IsUsed(this.GetOtherList(baseList, objs));
            foreach (BO.CodeRule rule in objs)
            {
                if (baseList.Contains(rule.ObjectKey))
                {
                    // Each base key has its own rules object from CodeUserFactory that reports
                    // whether the scheme is in use.
                    CodeUser objCodeUser = new CodeUserFactory(base.GetLoginData(), base.Transaction).GetCodeUser(rule.ObjectKey);
                    if (objCodeUser.IsUsed())
                        throw new Exception(rule.ObjectName + "编码方案已经被用户使用！");
                }
                else
                {
                    if (objHash[rule.ObjectKey].Equals("True"))
                        throw new Exception(rule.ObjectName + "编码方案已经被用户使用！");
                }
            }
            return GetAccess().Update(objs);
        }

        /// <summary>
        /// Collects the object keys from objs that are not base keys, keeping their order and any
        /// repeats.
        /// </summary>
        private ArrayList GetOtherList(ArrayList baseList, CodeRuleCollection objs)
        {
            ArrayList otherList = new ArrayList();
            foreach (BO.CodeRule rule in objs)
            {
                if (!baseList.Contains(rule.ObjectKey))
                    otherList.Add(rule.ObjectKey);
            }
            return otherList;
        }
        /// <summary>
        /// The five base code archives that CodeUserFactory knows; every other key is treated as a
        /// custom archive.
        /// </summary>
        private ArrayList MadeBaseList()
        {
            ArrayList baseList = new ArrayList();
            baseList.Add("Organ");
            baseList.Add("ItemType");
            baseList.Add("Genre");
            baseList.Add("Hypothesis");
            baseList.Add("Item");
            return baseList;
        }
        /// <summary>
        /// 取一个编码方案
        /// </summary> 
        /// <param name="objectkey">编码方案key</param>
        /// <returns>编码方案</returns>
        public BO.CodeRule GetCodeRule(string objectkey)
        {
            return GetAccess().GetCodeRule(objectkey);
        }

        /// <summary>
        /// 是否包含某个编码方案
        /// </summary>
        /// <param name="objectkey">编码方案key</param> 
        /// <returns>bool</returns>
        public bool Contains(string objectkey)
        {
            return GetAccess().Contains(objectkey);
        }

        /// <summary>
        /// 取所有的编码方案
        /// </summary> 
        /// <returns>编码方案集合</returns>
        public BO.CodeRuleCollection GetCodeRules()
        {
            return GetAccess().GetCodeRules();
        }

        /// <summary>
        /// Returns "true" on success (the lowercased true.ToString()). On any exception it rolls
        /// back and returns the exception message instead of throwing. The transaction is always
        /// closed.
        /// </summary>
        public string UpdateCodeRule(string codeKey, string newCodeRule, string xml)
        {
            base.Transaction.Open();
            base.Transaction.Begin();
            try
            {
                CodeRuleAccess mAccess = new CodeRuleAccess(base.GetLoginData(), base.Transaction);
                mAccess.UpdateCodeRule(codeKey, newCodeRule);
                System.Collections.Hashtable hsOlds = new System.Collections.Hashtable(); //旧编码
                System.Collections.Hashtable hsNews = new System.Collections.Hashtable();//新编码
                #region 拆分xml
                XmlDocument root = new XmlDocument();
                // A null resolver keeps XmlDocument from fetching external resources while the
                // input is parsed.
                root.XmlResolver = null;
                root.LoadXml(xml);
                XmlElement eleRoot = root.DocumentElement;
                foreach (XmlNode node in eleRoot.ChildNodes)
                {
                    // Every child node must hold oldCode and newCode elements. An old code of 01
                    // with a new code of 0001 maps 01 to 0001 in hsOlds. An empty old code records
                    // the new code alone in hsNews. A repeated key makes Hashtable.Add throw,
                    // which rolls back everything.
                    string oldcode = node.SelectSingleNode("oldCode").InnerText;
                    string newcode = node.SelectSingleNode("newCode").InnerText;
                    if (oldcode != "")
                        hsOlds.Add(oldcode, newcode);
                    else
                        hsNews.Add(newcode, "");
                }
                #endregion
                //1、管理业务数据对应编码表
                mAccess.UpdateDataBaseRelations(codeKey, "add", base.Transaction); //添加约束
                // Codes are rewritten between adding and removing the database relations, in that
                // order.
                mAccess.UpdateCodeRuleDatas(codeKey, hsOlds, hsNews, base.Transaction); //根据新方案修改编码
                mAccess.UpdateDataBaseRelations(codeKey, "del", base.Transaction);//删除约束
                //2、考察他是不是独立档案
                UpdateCodeFactory cusFactory = new UpdateCodeFactory(base.GetLoginData(), Transaction);
                IUpdateCode customArchive = cusFactory.GetUpdateCodeAccessInstance(BO.BGEnum.UpdateCodeEnum.CustomArchivePackage);
                IUpdateCode item = cusFactory.GetUpdateCodeAccessInstance(BO.BGEnum.UpdateCodeEnum.ItemPackage);
                IUpdateCode counter = cusFactory.GetUpdateCodeAccessInstance(BO.BGEnum.UpdateCodeEnum.CrosscheckPackag);
                // Organ codes are propagated under the Organ key. Then, for every archive with a
                // sort archive, a map derived from the organ changes is propagated under that
                // archive's key.
                if (codeKey == "Organ") //预算机构
                {
                    customArchive.Update(codeKey, hsOlds);
                    item.Update(codeKey, hsOlds);
                    counter.Update(codeKey, hsOlds);
                    SELSARO.U8.Budget.Access.CustomArchiveAccess objCarh = new SELSARO.U8.Budget.Access.CustomArchiveAccess(base.GetLoginData(), base.Transaction);
                    ArchiveCollection caliberCollection = objCarh.GetArchives();
                    foreach (Archive objAch in caliberCollection)
                    {
                        if (objAch.HasSortArchive)
                        {
                            Hashtable ht = new Hashtable();
                            ht = mAccess.GetNoSortCodesforOrgan(objAch.Key, hsOlds); //得到当前方案下非常规档案的编码
                            customArchive.Update(objAch.Key, ht);
                            item.Update(objAch.Key, ht);
                            counter.Update(objAch.Key, ht);
                        }
                    }
                }
                else if (codeKey == "Genre" || codeKey == "ItemType")
                {
                }
                else
                {
                    // A key that is the sort archive of another archive is mapped onto that
                    // archive's codes and propagated under it. Otherwise the key's own map is
                    // propagated, while Genre and ItemType propagate nothing.
                    string noSortKey = mAccess.GetNoSortKeyBySortKey(codeKey);
                    //如果是分类档案还要判断此档案是不是某个档案的六选项
                    if (noSortKey != "")  //针对非常规档案进行删除
                    {
                        hsOlds = mAccess.GetNoSortCodesforSort(noSortKey, hsOlds);
                        customArchive.Update(noSortKey, hsOlds);
                        item.Update(noSortKey, hsOlds);
                        counter.Update(noSortKey, hsOlds);
                    }
                    else
                    {
                        customArchive.Update(codeKey, hsOlds);
                        item.Update(codeKey, hsOlds);
                        counter.Update(codeKey, hsOlds);
                    }
                }

                base.Transaction.Commit();
                return true.ToString().ToLower();
            }
            catch (Exception exp)
            {
                base.Transaction.RollBack();
                return exp.Message;
            }
            finally
            {
                base.Transaction.Close();
            }
        }
    }
}

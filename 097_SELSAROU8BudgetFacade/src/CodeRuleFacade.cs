/*
 * Manages code rules, where each character of a rule string is one level's code length, and maps
 * existing codes to new ones when a rule changes. Delete and Update run between ApplyTask and
 * FreeTask on one fixed task. GetCellString joins the rule list with a used-or-not map per archive
 * key and renders both through CodeRuleCellWriter. GetOldCodes lists an archive's codes as
 * row/code/name XML, the form GetFastContradist reads. GetFastContradist converts each code with
 * GetNewCode and adds missing parent codes through GetUpCode and GetCodeGrade.
 */
using System;
using System.Xml;
using System.Collections;
using System.Collections.Specialized;
using SELSARO.U8.Budget.BO;

using SELSARO.U8.Budget.Access;

using SELSARO.U8.Budget.Rules;

using SELSARO.U8.Budget.SystemFramework;
using SELSARO.U8.Budget.SystemFramework.Utility;

namespace SELSARO.U8.Budget.Facade
{
    /// <summary>
    /// CodeRule FacadeLayer
    /// </summary>
    public class CodeRuleFacade : FacadeBase
    {
        /// <summary>
        /// Shared by Delete and Update; each acquires it before working and releases it in finally.
        /// </summary>
        private const string taskID = "BM010202";

        private CodeRuleRules mRules;

        /// <summary>
        /// 构造函数
        /// </summary>
        public CodeRuleFacade(LoginData objLogin)
            : base(objLogin)
        {
        }

        #region 私有方法

        /// <summary>
        /// 得到规则类对象
        /// </summary>
        /// <returns></returns>
        private CodeRuleRules GetRules()
        {
            if (mRules == null)
            {
                mRules = new CodeRuleRules(GetLoginData(), null);
            }
            return mRules;
        }

        #endregion

        #region 业务操作方法

        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="objectkey"></param>
        /// <returns></returns>
        public bool Delete(string objectkey)
        {
            // Any exception, AppException included, becomes false, and FreeTask runs on every
            // path.
            try
            {
                ApplyTask(taskID);
                return GetRules().Delete(objectkey);
            }
            catch (AppException)
            {
                return false;
            }
            catch (Exception)
            {
                return false;
            }
            finally
            {
                FreeTask(taskID);
            }
        }

        /// <summary>
        /// 更新
        /// <param name="objs"></param>
        /// <returns></returns>
        /// </summary>
        public bool Update(CodeRuleCollection objs)
        {
            try
            {
                ApplyTask(taskID);

                return GetRules().Update(objs);
            }
            catch (AppException)
            {
                return false;
            }
            catch (Exception)
            {
                return false;
            }
            finally
            {
                FreeTask(taskID);
            }
        }

        /// <summary>
        /// 根据objectkey获取对象
        /// </summary>
        /// <param name="objectkey"></param>
        /// <returns></returns>
        public CodeRule GetCodeRule(string objectkey)
        {
            return GetRules().GetCodeRule(objectkey);
        }

        /// <summary>
        /// 取得对象集合
        /// </summary>
        /// <returns></returns>
        public CodeRuleCollection GetCodeRules()
        {
            return GetRules().GetCodeRules();
        }

        /// <summary>
        /// 是否含有标识为objectkey的对象
        /// </summary>
        /// <param name="objectkey"></param>
        /// <returns></returns>
        public bool Contains(string objectkey)
        {
            return GetRules().Contains(objectkey);
        }

        /// <summary>
        /// Asks the CodeUser built for this key whether codes of that archive are in use.
        /// </summary>
        public bool IsUsed(string codeKey)
        {
            CodeUser codeUser = new CodeUserFactory(this.GetLoginData(), null).GetCodeUser(codeKey);
            return codeUser.IsUsed();
        }

        /// <summary>
        /// Queries a whole list of keys in one call, through CustomArchiveRules used as CodeUsers.
        /// </summary>
        public StringDictionary IsUsed(ArrayList arrayList)
        {
            CodeUsers codeUsers = new CustomArchiveRules(GetLoginData(), null);
            return codeUsers.IsUsed(arrayList);
        }

        /// <summary>
        /// GetOtherList leaves the five built-in keys out of the batch query, and each is then
        /// added with its own IsUsed call as "True" or "False". StringDictionary.Add throws on a
        /// key already present, and it compares keys without regard to case.
        /// </summary>
        StringDictionary InitCodeIsUsedDic(CodeRuleCollection objs)
        {
            ArrayList arrayListUp = GetOtherList(objs);

            CodeRuleFacade crf = new CodeRuleFacade(GetLoginData());
            StringDictionary sd = crf.IsUsed(arrayListUp);

            sd.Add("Organ", Convert.ToString(crf.IsUsed("Organ")));
            sd.Add("ItemType", Convert.ToString(crf.IsUsed("ItemType")));
            sd.Add("Genre", Convert.ToString(crf.IsUsed("Genre")));
            sd.Add("Hypothesis", Convert.ToString(crf.IsUsed("Hypothesis")));
            sd.Add("Item", Convert.ToString(crf.IsUsed("Item")));

            return sd;
        }

        /// <summary>
        /// Returns the ObjectKey of every rule outside Organ, ItemType, Genre, Hypothesis and Item,
        /// in collection order; the comparison is case-sensitive.
        /// </summary>
        ArrayList GetOtherList(CodeRuleCollection objs)
        {
            ArrayList objList = new ArrayList();

            ArrayList otherlist = new ArrayList();

            objList.Add("Organ");
            objList.Add("ItemType");
            objList.Add("Genre");
            objList.Add("Hypothesis");
            objList.Add("Item");

            foreach (CodeRule objKey in objs)
            {
                if (!objList.Contains(objKey.ObjectKey))
                    otherlist.Add(objKey.ObjectKey);
            }
            return otherlist;
        }
        /// <summary>
        /// 获取基础档案编码信息
        /// </summary>
        /// <returns></returns>
        public string GetCellString()
        {
            // The same rule collection feeds both the used map and the cell writer, so their
            // archive keys line up.
            CodeRuleCollection codeRules = GetCodeRules();

            StringDictionary oDic = InitCodeIsUsedDic(codeRules);

            CellOperator cellWriter = new CodeRuleCellWriter(codeRules, oDic);
            // CellOperation runs the writer and returns the rendered sheet as a string.
            CellOperation CO = new CellOperation(cellWriter);
            string strXml = CO.Operate();

            return strXml;
        }

        /// <summary>
        /// 根据档案key值获取档案中已保存的档案项集合
        /// </summary>
        /// <param name="codeKey"></param>
        /// <returns></returns>
        public string GetOldCodes(string codeKey)
        {
            // Every branch appends row elements with code and name children under root. An archive
            // with no items gives <root></root>, and any exception gives "false".
            string oldCodes = "<root></root>";

            XmlDocument dom = new XmlDocument();
            dom.LoadXml(oldCodes);
            XmlElement root = dom.DocumentElement;

            try
            {
                switch (codeKey)
                {
                    case "Organ":

                        OrganFacade organFac = new OrganFacade(GetLoginData());

                        foreach (Organ organ in organFac.GetOrgans())
                        {
                            XmlElement ele = dom.CreateElement("row");

                            XmlElement child1 = dom.CreateElement("code");
                            child1.InnerText = organ.OrganCode;

                            XmlElement child2 = dom.CreateElement("name");
                            child2.InnerText = organ.OrganName;

                            ele.AppendChild(child1);
                            ele.AppendChild(child2);

                            root.AppendChild(ele);
                        }
                        break;

                    case "Genre":

                        GenreFacade genreFac = new GenreFacade(GetLoginData());
                        foreach (Genre genre in genreFac.GetGenres())
                        {
                            XmlElement ele = dom.CreateElement("row");

                            XmlElement child1 = dom.CreateElement("code");
                            child1.InnerText = genre.GenreCode;

                            XmlElement child2 = dom.CreateElement("name");
                            child2.InnerText = genre.GenreName;

                            ele.AppendChild(child1);
                            ele.AppendChild(child2);

                            root.AppendChild(ele);
                        }
                        break;

                    case "Hypothesis":

                        HypothesisFacade hypFac = new HypothesisFacade(GetLoginData());
                        foreach (Hypothesis hyp in hypFac.GetHypothesiss())
                        {
                            XmlElement ele = dom.CreateElement("row");

                            XmlElement child1 = dom.CreateElement("code");
                            child1.InnerText = hyp.HypCode;

                            XmlElement child2 = dom.CreateElement("name");
                            child2.InnerText = hyp.HypName;

                            ele.AppendChild(child1);
                            ele.AppendChild(child2);

                            root.AppendChild(ele);
                        }
                        break;

                    case "Item":

                        ItemFacade itemFac = new ItemFacade(GetLoginData());
                        foreach (Item item in itemFac.GetItems())
                        {
                            XmlElement ele = dom.CreateElement("row");

                            XmlElement child1 = dom.CreateElement("code");
                            child1.InnerText = item.ItemCode;

                            XmlElement child2 = dom.CreateElement("name");
                            child2.InnerText = item.ItemName;

                            ele.AppendChild(child1);
                            ele.AppendChild(child2);

                            root.AppendChild(ele);
                        }
                        break;

                    case "ItemType":

                        ItemTypeFacade itemTypeFac = new ItemTypeFacade(GetLoginData());
                        foreach (ItemType itemType in itemTypeFac.GetItemTypes())
                        {
                            XmlElement ele = dom.CreateElement("row");
                            XmlElement child1 = dom.CreateElement("code");
                            child1.InnerText = itemType.ItemTypeCode;
                            XmlElement child2 = dom.CreateElement("name");
                            child2.InnerText = itemType.ItemTypeName;
                            ele.AppendChild(child1);
                            ele.AppendChild(child2);
                            root.AppendChild(ele);
                        }
                        break;

                    default:

                        // Any key not matched above is treated as a custom archive key.
                        CustomArchiveFacade caFac = new CustomArchiveFacade(GetLoginData());
                        ArchiveItemCollection items = caFac.GetArchiveItems(codeKey);
                        foreach (ArchiveItem item in items)
                        {
                            XmlElement ele = dom.CreateElement("row");

                            XmlElement child1 = dom.CreateElement("code");
                            child1.InnerText = item.ItemCode;

                            XmlElement child2 = dom.CreateElement("name");
                            child2.InnerText = item.ItemName;

                            ele.AppendChild(child1);
                            ele.AppendChild(child2);

                            root.AppendChild(ele);
                        }
                        break;
                }
            }
            catch
            {
                // Lower-cased "false", the same failure text GetCodeLengthByKey returns.
                return false.ToString().ToLower();
            }

            return dom.InnerXml;
        }

        /// <summary>
        /// 获取编码长度
        /// </summary>
        /// <param name="codeKey"></param>
        /// <returns></returns>
        public string GetCodeLengthByKey(string codeKey)
        {
            try
            {
                CodeRuleAccess access = new CodeRuleAccess(this.GetLoginData(), null);
                return access.GetCodeLengthByKey(codeKey);
            }
            catch
            {
                return false.ToString().ToLower();
            }
        }

        /// <summary>
        /// For each input row, emits a row with codeName, oldCode and newCode. Before it, when the
        /// new code's direct parent has not been emitted yet, it adds a row for that parent with an
        /// empty oldCode and the parent code as its name. objs records every code emitted so far
        /// but only suppresses these added parent rows; input rows are always written. Only the
        /// direct parent is added, not higher ancestors.
        /// </summary>
        public string GetFastContradist(string oldCodeRule, string newCodeRule, string xml)
        {
            Hashtable objs = new Hashtable();

            XmlDocument dom = new XmlDocument();
            dom.XmlResolver = null;
            dom.LoadXml(xml);
            XmlElement root = dom.DocumentElement;

            XmlDocument rtdom = new XmlDocument();
            rtdom.LoadXml("<root></root>");
            XmlElement newRoot = rtdom.DocumentElement;

            //为新编码集合赋值
            string codeName;
            string oldCode;
            string newCode;
            foreach (XmlNode nd in root.SelectNodes("row"))
            {
                oldCode = nd.SelectSingleNode("code").InnerText;

                codeName = nd.SelectSingleNode("name").InnerText;

                // Example: rules "22" to "23" map 0102 to 01002, whose parent under the new rule
                // is 01; if 01 has not been emitted yet, a row for 01 goes out first.
                newCode = GetNewCode(oldCodeRule, newCodeRule, oldCode);

                string upCode = GetUpCode(newCodeRule, newCode);

                // upCode is empty for level-1 codes, so those never add a parent row.
                if (upCode != "" && !objs.Contains(upCode))
                {
                    XmlElement ele0 = rtdom.CreateElement("row");

                    XmlElement child0 = rtdom.CreateElement("codeName");
                    child0.InnerText = upCode;

                    XmlElement oldCodechild0 = rtdom.CreateElement("oldCode");
                    oldCodechild0.InnerText = "";

                    XmlElement newCodechild0 = rtdom.CreateElement("newCode");
                    newCodechild0.InnerText = upCode;

                    ele0.AppendChild(child0);
                    ele0.AppendChild(oldCodechild0);
                    ele0.AppendChild(newCodechild0);

                    newRoot.AppendChild(ele0);

                    objs.Add(upCode, "");
                }

                XmlElement ele = rtdom.CreateElement("row");

                XmlElement child = rtdom.CreateElement("codeName");
                child.InnerText = codeName;

                XmlElement oldCodechild = rtdom.CreateElement("oldCode");
                oldCodechild.InnerText = oldCode;

                XmlElement newCodechild = rtdom.CreateElement("newCode");
                newCodechild.InnerText = newCode;

                ele.AppendChild(child);
                ele.AppendChild(oldCodechild);
                ele.AppendChild(newCodechild);

                newRoot.AppendChild(ele);

                // Recorded so that a later child of this code does not get an added parent row for
                // it.
                if (!objs.Contains(newCode))
                    objs.Add(newCode, "");
            }

            return rtdom.InnerXml;
        }

        /// <summary>
        /// 根据新旧编码规则及旧编码，生成新编码
        /// </summary>
        /// <param name="oldCodeRule"></param>
        /// <param name="newCodeRule"></param>
        /// <param name="oldCode"></param>
        /// <returns></returns>
        public string GetNewCode(string oldCodeRule, string newCodeRule, string oldCode)
        {
            string newCode = "";
            // Walks the old rule's levels, so newCodeRule must be at least as long, and new levels
            // beyond the old rule's length are never produced. The loop stops once the old code is
            // used up, so a partial code yields a partial new code.
            for (int i = 0; i < oldCodeRule.Length; i++)
            {
                int oldLong = Convert.ToInt16(oldCodeRule.Substring(i, 1));
                int newLong = Convert.ToInt16(newCodeRule.Substring(i, 1));

                if (oldCode.Length > 0)
                {
                    // A zero-length old level inserts a new level filled with zeros without
                    // consuming any old characters.
                    if (oldLong == 0)
                    {
                        while (newLong > 0)
                        {
                            newCode += "0";
                            newLong--;
                        }
                    }
                    else
                    {
                        // An old code shorter than its level length makes Substring throw.
                        string newStr = oldCode.Substring(0, oldLong);
                        oldCode = oldCode.Substring(oldLong);

                        // Shrinking keeps the rightmost newLong characters, and growing left-pads
                        // with zeros. Example: old rule "22", new rule "13", old code 0102. Level
                        // 1 cuts 01 to 1, level 2 pads 02 to 002, giving 1002.
                        if (oldLong > newLong)
                        {
                            newStr = newStr.Substring(oldLong - newLong);
                            newCode += newStr;
                        }
                        else if (oldLong < newLong)
                        {
                            int cha = newLong - oldLong;
                            while (cha > 0)
                            {
                                newCode += "0";

                                cha--;
                            }
                            newCode += newStr;
                        }
                        else
                        {
                            newCode += newStr;
                        }
                    }
                }
                else
                {
                    break;
                }
            }

            return newCode;
        }

        public string GetUpCode(string newCodeRule, string newCode)
        {
            // Level-1 codes have no parent and give an empty string. Otherwise the last level's
            // length, taken from the new rule at index grade - 1, is cut off the end. Example:
            // rule "23", code 01002 is grade 2, so 3 characters are removed, leaving 01.
            string ret = "";

            int grade = GetCodeGrade(newCodeRule, newCode);
            if (grade != 1)
            {
                int codeLength = Convert.ToInt16(newCodeRule.Substring(grade - 1, 1));
                ret = newCode.Substring(0, newCode.Length - codeLength);
            }

            return ret;
        }

        public int GetCodeGrade(string newCodeRule, string newCode)
        {
            // Strips level lengths from the front until nothing is left and counts the levels
            // used. Example: rule "223", code 0102: after 2 characters 02 remains (grade 2), and
            // after 2 more nothing remains, so the grade is 2. A remainder shorter than the next
            // level makes Substring throw.
            int grade = 1;

            for (int i = 0; i < newCodeRule.Length; i++)
            {
                int codeLength = Convert.ToInt16(newCodeRule.Substring(i, 1));

                newCode = newCode.Substring(codeLength);

                if (newCode.Length == 0)
                {
                    break;
                }

                ++grade;
            }

            return grade;
        }

        public string UpdateCodeRule(string codeKey, string newCodeRule, string xml)
        {
            // Uses a fresh rules object, not the cached one, and returns its result unchanged.
            CodeRuleRules rules = new CodeRuleRules(GetLoginData(), null);
            return rules.UpdateCodeRule(codeKey, newCodeRule, xml);
        }

        #endregion
    }
}

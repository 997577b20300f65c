/*
 * Expands and prunes the archive (caliber) columns of an analysis query form held as XML, and
 * saves the form's extra data and display style. GetXmlForSubQuery drills into each archive named
 * in a cell note, choosing GetSubArchives, GetSubArchives2, GetSubArchives3 or AddNodeByCode by
 * archive kind and by whether the code has anything below it; each helper rewrites that archive's
 * ColumnValues in place. FiltCaliberLevel instead drops column items deeper than the form's
 * CaliberLevel. Both finish with RemoveDelCombinations, which drops excluded-combination rows that
 * point at items no longer listed. The hasSubArchive field carries the result of the expand
 * helpers back to GetXmlForSubQuery.
 */
using System;
using SELSARO.U8.Budget.BO;
using SELSARO.U8.Budget.Access;
using SELSARO.U8.Budget.SystemFramework;
using System.Collections;
using System.Xml;

namespace SELSARO.U8.Budget.Rules
{
    /// <summary>
    /// 方案查询rules
    /// </summary>
    public class AnalysisQueryformRules : FormCommonRules
    {
        /// <summary>
        /// Created on first use by GetAccess and reused after that, so every access call in one
        /// instance shares the login data and transaction given to the constructor.
        /// </summary>
        private AnalysisQueryformAccess mAccess;
        /// <summary>
        /// Set to true by GetSubArchives and GetSubArchives2 when they find items to show;
        /// GetXmlForSubQuery throws if it is still false after its loop. Nothing in this class sets
        /// it back to false, so it stays true for later calls on the same instance.
        /// </summary>
        private bool hasSubArchive = false;

        /// <summary>
        /// Login and transaction go to FormCommonRules; the access object is not built until
        /// GetAccess is first called.
        /// </summary>
        public AnalysisQueryformRules(LoginData objLogin, TransactionWrapper objTrans)
            : base(objLogin, objTrans)
        {
        }

        private AnalysisQueryformAccess GetAccess()
        {
            if (mAccess == null)
            {
                mAccess = new AnalysisQueryformAccess(this.GetLoginData(), this.Transaction);
            }
            return mAccess;
        }

        /// <summary>
        /// 获取查询方案信息
        /// </summary>
        public AnalysisQueryformContent GetAnalysisQueryform(string formcode)
        {
            return GetAccess().GetAnalysisQueryform(formcode);
        }

        public bool Contains(string formcode)
        {
            return GetAccess().Contains(formcode);
        }

        /// <summary>
        /// 保存
        /// </summary>
        protected override void SaveOtherData(FormContent formContent)
        {
            // The cast throws InvalidCastException if any other FormContent type arrives here. The
            // analysis record is updated before the target columns are saved under the form's
            // code.
            AnalysisQueryformContent ci = (AnalysisQueryformContent)formContent;
            this.GetAccess().Update(ci);
            //增加目标期间
            FormAccessInstance.SaveAnalysisTargetColumn(formContent.BgForm.Code, ci.TargetColumns);
        }

        /// <summary>
        /// Deletes this class's analysis query record for the form code through the shared access
        /// object.
        /// </summary>
        protected override void DeleteOrtherData(string formCode)
        {
            this.GetAccess().Delete(formCode);
        }

        /// <summary>
        /// Rebuilds and stores the form's style. The style option XML is appended inside the posted
        /// form XML so the generator sees it, and the same string is saved as StyleOption next to
        /// the generated style file.
        /// </summary>
        public void SaveFormStyle(AnalysisQueryformContent analysisQueryformContent,string objxml)
        {
            //获取报表格式信息
            FormAccess formaccess = new FormAccess(GetLoginData(), Transaction);
            // The existing style record is loaded first, so only StyleOption and StyleFile are
            // replaced before it is written back.
            StyleData sdata = formaccess.GetStyleData(analysisQueryformContent.BgForm.Code);
            XmlDocument xDoc = new XmlDocument();
            // XmlResolver is null, so no external DTDs or entities are fetched while parsing.
            xDoc.XmlResolver = null;
            xDoc.LoadXml(objxml);
            // Both attributes must be present, because SelectSingleNode returns null for a missing
            // attribute and reading Value then throws. The raw strings are passed on, and
            // AnalysisGetStyle1 treats only "-1" as set.
            string IsSubSumNeeded = xDoc.SelectSingleNode("Form/FilterCondition/VarianceAnalysis/@IsSubSumNeeded").Value;
            string IsHalfYearSumNeeded = xDoc.SelectSingleNode("Form/FilterCondition/VarianceAnalysis/@IsHalfYearSumNeeded").Value;
            // The style option is built twice, once for the generator input and once for the saved
            // field. Both calls take the same arguments, so the two strings match.
            xDoc.DocumentElement.InnerXml += AnalysisGetStyle1(analysisQueryformContent, IsSubSumNeeded, IsHalfYearSumNeeded);
            sdata.StyleOption = AnalysisGetStyle1(analysisQueryformContent, IsSubSumNeeded, IsHalfYearSumNeeded);
            FormStyle.StyleGenerator sGenerator = new FormStyle.StyleGenerator(GetLoginData(), xDoc);
            sGenerator.CreateStyle();
            sdata.StyleFile = sGenerator.StyleFile;

            // A separate FormCommonRules is given the same login data and transaction to write the
            // style record.
            FormCommonRules sRules = new FormCommonRules(GetLoginData(), Transaction);
            sRules.SaveStyleData(sdata);
        }

        /// <summary>
        /// Builds the StyleOption text: a fixed start cell (2,1), the two sum flags, one Archive
        /// row title per caliber key in order followed by Period, and a fixed column title. For
        /// example, flags "-1" and "0" with keys Dept and Project give IsSubSumNeeded true,
        /// IsHalfYearSumNeeded false and RowTitle &lt;Archive Key="Dept" /&gt;&lt;Archive
        /// Key="Project" /&gt;&lt;Period /&gt;.
        /// </summary>
        private string AnalysisGetStyle1(AnalysisQueryformContent queryform, string IsSubSumNeeded, string IsHalfYearSumNeeded)
        {
            string StyleOption = "<StyleOption><StartX>2</StartX><StartY>1</StartY><IsSubSumNeeded>" + (IsSubSumNeeded == "-1" ? "true" : "false") + "</IsSubSumNeeded><IsHalfYearSumNeeded>" +
            (IsHalfYearSumNeeded == "-1" ? "true" : "false") + "</IsHalfYearSumNeeded><RowTitle>";
            for (int i = 0; i < queryform.BgForm.CaliberKeys.Count; i++)
            {
                StyleOption = StyleOption + "<Archive Key=\"" + queryform.BgForm.CaliberKeys[i].ToString() + "\" />";
            }
            StyleOption += "<Period /></RowTitle><ColTitle><Item><Group>项目</Group></Item><Target /><TargetColumn/></ColTitle></StyleOption>";
            return StyleOption;
        }

        /// <summary>
        /// Takes the query form XML and a cell note listing Archive Key/Code pairs, narrows each
        /// named archive column to what lies under that code, and returns the new form XML. Throws
        /// AppException when neither GetSubArchives nor GetSubArchives2 found any items.
        /// </summary>
        public string GetXmlForSubQuery(string xmlform, string cellNote)
        {
            XmlDocument docQuery = new XmlDocument();
            docQuery.XmlResolver = null;
            docQuery.LoadXml(xmlform);
            XmlElement formElement = docQuery.DocumentElement;
            // Gives the sub-query a new form code: the first ten characters of a default-format
            // GUID string, which are eight hex digits, a hyphen and one more hex digit.
            formElement.SelectSingleNode("@Code").Value = System.Guid.NewGuid().ToString().Substring(0, 10);
            XmlDocument docCell = new XmlDocument();
            docCell.XmlResolver = null;
            docCell.LoadXml(cellNote);
            XmlElement cellElement = docCell.DocumentElement;
            // Each Archive in the cell note must carry Key and Code attributes, because reading a
            // missing one throws.
            XmlNodeList xnlist = cellElement.SelectNodes("Archive");
            CustomArchiveAccess cAccess = new CustomArchiveAccess(GetLoginData(), Transaction);
            foreach (XmlNode xn in xnlist)
            {
                string key = xn.SelectSingleNode("@Key").Value;
                string code = xn.SelectSingleNode("@Code").Value;
                // For Organ no archive metadata is read. The default Archive only feeds the flag
                // test below, and the key test lets Organ pass it anyway.
                Archive archive = new Archive();
                if (key != "Organ")
                    archive = cAccess.GetArchive(key);
                // Sort archives and Organ expand along their own code rule. If nothing lies below
                // the code, GetSubArchives3 stays at the code's own level; otherwise
                // GetSubArchives takes the next level down.
                if (archive.IsSort || key == "Organ")
                {
                    if (IsEndLevelArchive(key, code))
                        GetSubArchives3(key, code, docQuery, key);
                    else
                        GetSubArchives(key, code, docQuery, key);
                }
                else if (archive.HasSortArchive)
                {
                    // For a detail archive linked to a sort archive, the cell code may be a sort
                    // code or a composite detail code, and the sort key's code rule tells them
                    // apart.
                    string sortkey = archive.SortKey;
                    CodeRuleRules crRules = new CodeRuleRules(GetLoginData(), Transaction);
                    CodeRule crsort = crRules.GetCodeRule(sortkey);
                    // A code that fails the sort archive's rule is treated as a composite
                    // SortCode'ItemCode'OrganCode. The column is cut to that single item, no
                    // drill-down happens for this key, and hasSubArchive is not set.
                    if (!crsort.CheckCodeRule2(code))
                    {
                        this.AddNodeByCode(key, code, docQuery);
                        continue;
                    }
                    // At the last sort level the column is filled with the detail items of that
                    // category. Above it, the column gets the child categories from the sort
                    // archive, so it then holds plain sort codes.
                    if (IsEndLevelArchive(sortkey, code))
                        GetSubArchives2(key, code, docQuery);
                    else
                        GetSubArchives(key, code, docQuery, sortkey);
                }
            }
            // Archives that are neither sort archives nor linked to one are skipped in the loop. A
            // note naming only such archives therefore reaches this check with nothing expanded.
            if (!hasSubArchive)
            {
                throw new AppException("err: 没有可以展开的下级口径", 0);
            }
            // Drops excluded combinations that now point at items no longer present in any column.
            RemoveDelCombinations(docQuery);
            return docQuery.OuterXml;
        }

        /// <summary>
        /// Returns false as soon as an item's SortItemCode starts with code and differs from it,
        /// meaning code has a descendant. It returns true otherwise, including when the archive has
        /// no items. For code 01, an item with SortItemCode 0101 gives false, while items 01 and 02
        /// alone give true.
        /// </summary>
        private bool IsEndLevelArchive(string key, string code)
        {
            CustomArchiveAccess cAccess = new CustomArchiveAccess(GetLoginData(), Transaction);
            ArchiveItemCollection itemColl = new ArchiveItemCollection();
            // For Organ the list is built from all organs, copying only code and name into new
            // ArchiveItem objects.
            if (key == "Organ")
            {
                OrganAccess organAccess = new OrganAccess(GetLoginData(), Transaction);
                OrganCollection organColl = organAccess.GetOrgans();
                foreach (Organ eachorg in organColl)
                {
                    ArchiveItem item = new ArchiveItem();
                    item.ItemCode = eachorg.OrganCode;
                    item.ItemName = eachorg.OrganName;
                    itemColl.Add(item);
                }
            }
            else
            {
                itemColl = cAccess.GetArchiveItems(key);
            }
            foreach (ArchiveItem item in itemColl)
            {
                if (item.SortItemCode.IndexOf(code) == 0 && item.SortItemCode != code)
                {
                    return false;
                }
            }
            return true;
        }
        /// <summary>
        /// 去掉不符合条件的组合
        /// </summary>
        /// <param name="docQuery"></param>
        private void RemoveDelCombinations(XmlDocument docQuery)
        {
            Hashtable codesht = new Hashtable();
            ArrayList ar = new ArrayList();
            XmlElement FormElement = docQuery.DocumentElement;
            XmlNode cellElement = FormElement.SelectSingleNode("Constitute/ArchiveContents");
            XmlNodeList xnlist = FormElement.SelectNodes("Constitute/ArchiveContents/ArchiveContent");
            foreach (XmlNode xn in xnlist)
            {
                string key = xn.SelectSingleNode("Archive/@Key").Value;
                ArrayList iArray = new ArrayList();
                XmlNodeList xlist = xn.SelectNodes("ColumnData/ColumnValues/Item");
                foreach (XmlNode item in xlist)
                {
                    iArray.Add(item.SelectSingleNode("@Code").Value);
                }
                codesht.Add(key, iArray);
            }
            // DelCombinations must exist under ArchiveContents, because its rows are read without
            // a null check.
            XmlNode delComb = FormElement.SelectSingleNode("Constitute/ArchiveContents/DelCombinations");
            XmlNodeList rowlist = delComb.SelectNodes("Row");
            foreach (XmlNode xn in rowlist)
            {
                string code = "";
                string key = "";
                XmlNodeList itemlist = xn.SelectNodes("Item");
                foreach (XmlNode item in itemlist)
                {
                    key = item.SelectSingleNode("@Key").Value;
                    code = item.SelectSingleNode("@Code").Value;
                    // One unmatched item is enough, so break stops scanning the rest of the row.
                    if (!((ArrayList)codesht[key]).Contains(code))
                    {
                        if (!ar.Contains(xn))
                        {
                            ar.Add(xn);
                            break;
                        }
                    }
                }
            }
            // Rows are removed only after the scan, so the row list is not changed while it is
            // being enumerated.
            for (int i = 0; i < ar.Count; i++)
            {
                delComb.RemoveChild((XmlNode)ar[i]);
            }
        }

        /// <summary>
        /// Replaces the column of key with the single detail item whose SortCode'ItemCode'OrganCode
        /// equals code; for example, sort 01, item A1 and organ 001 match code 01'A1'001. If no
        /// item matches, the column is left unchanged, and if several match, the last one wins.
        /// Does not set hasSubArchive.
        /// </summary>
        private void AddNodeByCode(string key, string code, XmlDocument docQuery)
        {
            XmlElement FormElement = docQuery.DocumentElement;
            ArchiveItem ai = null;
            CustomArchiveAccess cAccess = new CustomArchiveAccess(GetLoginData(), Transaction);
            XmlNodeList xnlist = FormElement.SelectNodes("Constitute/ArchiveContents/ArchiveContent");
            ArrayList itemlist = new ArrayList();
            XmlNode columnCols = null;
            foreach (XmlNode xn in xnlist)
            {
                if (xn.SelectSingleNode("Archive/@Key").Value == key)
                {
                    XmlNodeList xInlist = xn.SelectNodes("ColumnData/ColumnValues/Item");
                    columnCols = xn.SelectSingleNode("ColumnData/ColumnValues");

                }
            }
            ArchiveItemCollection ic = new ArchiveItemCollection();
            ic = cAccess.GetArchiveItems(key);
            foreach (ArchiveItem item in ic)
            {
                if (item.SortCode + "'" + item.ItemCode + "'" + item.OrganCode == code)
                {
                    ai = new ArchiveItem();
                    ai = item;
                }
            }
            if (ai != null)
            {
                // RemoveAll clears the ColumnValues node's children and attributes before the one
                // new Item is appended.
                columnCols.RemoveAll();
                XmlElement element = null;
                XmlElement child = null;
                XmlAttribute att = null;
                element = docQuery.CreateElement("Item");
                att = docQuery.CreateAttribute("Code");
                att.InnerText = code;
                element.Attributes.Append(att);
                att = docQuery.CreateAttribute("Name");
                att.InnerText = ai.ItemName;
                element.Attributes.Append(att);
                // Every generated Item gets Code, Name, an empty RowState and a Value child
                // holding the name, the same shape the GetSubArchives methods produce.
                att = docQuery.CreateAttribute("RowState");
                att.InnerText = "";
                element.Attributes.Append(att);
                child = docQuery.CreateElement("Value");
                child.InnerText = ai.ItemName;
                element.AppendChild(child);
                columnCols.AppendChild(element);
            }
        }

        /// <summary>
        /// Lists the detail items of key whose SortCode equals code, under composite codes
        /// SortCode'ItemCode'OrganCode. If the column already holds any of them, only items outside
        /// that set are stripped, which keeps the existing selection. Otherwise the column is
        /// replaced with all of them. With no matching items, nothing changes.
        /// </summary>
        private void GetSubArchives2(string key, string code, XmlDocument docQuery)
        {
            XmlElement FormElement = docQuery.DocumentElement;
            ArrayList itemlist = new ArrayList();
            ArrayList buyrem = new ArrayList();
            ArrayList buyrem1 = new ArrayList();
            CustomArchiveAccess cAccess = new CustomArchiveAccess(GetLoginData(), Transaction);
            bool boo = false;
            XmlNodeList xnlist = FormElement.SelectNodes("Constitute/ArchiveContents/ArchiveContent");
            ArrayList quotesubsetitemlist = new ArrayList();
            XmlNode columnCol = null;
            foreach (XmlNode xn in xnlist)
            {
                // The last ArchiveContent with this key supplies columnCol, and its current item
                // codes go into buyrem1 for the overlap test.
                if (xn.SelectSingleNode("Archive/@Key").Value == key)
                {
                    XmlNodeList xInlist = xn.SelectNodes("ColumnData/ColumnValues/Item");
                    columnCol = xn.SelectSingleNode("ColumnData/ColumnValues");
                    foreach (XmlNode xIn in xInlist)
                    {
                        quotesubsetitemlist.Add(xIn.SelectSingleNode("@Code").Value);
                        buyrem1.Add(xIn.SelectSingleNode("@Code").Value);
                    }
                }
            }
            ArchiveItemCollection ic = new ArchiveItemCollection();
            ic = cAccess.GetArchiveItems(key);

            foreach (ArchiveItem item in ic)
            {
                if (item.SortCode == code)
                {
                    itemlist.Add(item);
                    buyrem.Add(item.SortCode + "'" + item.ItemCode + "'" + item.OrganCode);
                    if (!boo)
                    {
                        if (buyrem1.Contains(item.SortCode + "'" + item.ItemCode + "'" + item.OrganCode))
                        {
                            boo = true;
                        }
                    }
                }
            }
            // Example: category 01 has details A and B, and the column holds 01'A'x and 02'C'y.
            // The overlap keeps 01'A'x, removes 02'C'y and does not add 01'B'….
            if (boo)
            {
                hasSubArchive = true;
                XmlNodeList xInlist = columnCol.SelectNodes("Item");
                ArrayList mylist = new ArrayList();
                foreach (XmlNode xIn in xInlist)
                {
                    if (!buyrem.Contains(xIn.SelectSingleNode("@Code").Value))
                    {
                        mylist.Add(xIn);
                    }
                }
                for (int i = 0; i < mylist.Count; i++)
                {
                    columnCol.RemoveChild((XmlNode)mylist[i]);
                }
            }
            else if (itemlist.Count > 0)
            {
                hasSubArchive = true;
                columnCol.RemoveAll();
                XmlElement element = null;
                XmlElement child = null;
                XmlAttribute att = null;
                for (int i = 0; i < itemlist.Count; i++)
                {
                    element = docQuery.CreateElement("Item");
                    att = docQuery.CreateAttribute("Code");
                    att.InnerText = ((ArchiveItem)itemlist[i]).SortCode + "'" + ((ArchiveItem)itemlist[i]).ItemCode + "'" + ((ArchiveItem)itemlist[i]).OrganCode;
                    element.Attributes.Append(att);
                    att = docQuery.CreateAttribute("Name");
                    att.InnerText = ((ArchiveItem)itemlist[i]).ItemName;
                    element.Attributes.Append(att);
                    att = docQuery.CreateAttribute("RowState");
                    att.InnerText = "";
                    element.Attributes.Append(att);
                    child = docQuery.CreateElement("Value");
                    child.InnerText = ((ArchiveItem)itemlist[i]).ItemName;
                    element.AppendChild(child);
                    columnCol.AppendChild(element);
                }
            }
        }

        /// <summary>
        /// Takes the direct children of code from the sortkey archive, or from the organ list when
        /// sortkey is Organ, using the sortkey code rule and storing plain ItemCode values. It then
        /// applies the same keep-overlap-or-replace rule as GetSubArchives2. When key differs from
        /// sortkey, the column of key ends up holding sort codes.
        /// </summary>
        private void GetSubArchives(string key, string code, XmlDocument docQuery, string sortkey)
        {
            XmlElement FormElement = docQuery.DocumentElement;
            ArrayList itemlist = new ArrayList();
            ArrayList buyrem = new ArrayList();
            ArrayList buyrem1 = new ArrayList();
            CustomArchiveAccess cAccess = new CustomArchiveAccess(GetLoginData(), Transaction);
            bool boo = false;
            XmlNodeList xnlist = FormElement.SelectNodes("Constitute/ArchiveContents/ArchiveContent");
            ArrayList quotesubsetitemlist = new ArrayList();
            XmlNode columnCol = null;
            foreach (XmlNode xn in xnlist)
            {
                if (xn.SelectSingleNode("Archive/@Key").Value == key)
                {
                    XmlNodeList xInlist = xn.SelectNodes("ColumnData/ColumnValues/Item");
                    columnCol = xn.SelectSingleNode("ColumnData/ColumnValues");
                    foreach (XmlNode xIn in xInlist)
                    {
                        quotesubsetitemlist.Add(xIn.SelectSingleNode("@Code").Value);
                        buyrem1.Add(xIn.SelectSingleNode("@Code").Value);
                    }
                }
            }
            CodeRuleRules crRules = new CodeRuleRules(GetLoginData(), Transaction);
            CodeRule cr = crRules.GetCodeRule(sortkey);
            // An item qualifies only when its grade is exactly one more than code's and its code
            // starts with code. If 0101 is one grade below 01 and 010101 two grades below, only
            // 0101 is taken for code 01.
            int codelevel = cr.GetCodeGrade(code);
            ArchiveItemCollection ic = new ArchiveItemCollection();
            if (sortkey == "Organ")
            {
                OrganAccess organAccess = new OrganAccess(GetLoginData(), Transaction);
                OrganCollection organColl = organAccess.GetOrgans();
                foreach (Organ eachorg in organColl)
                {
                    ArchiveItem item = new ArchiveItem();
                    item.ItemCode = eachorg.OrganCode;
                    item.ItemName = eachorg.OrganName;
                    ic.Add(item);
                }
            }
            else
            {
                ic = cAccess.GetArchiveItems(sortkey);
            }
            foreach (ArchiveItem item in ic)
            {
                if (cr.GetCodeGrade(item.ItemCode) == codelevel + 1 && item.ItemCode.IndexOf(code) == 0)
                {
                    itemlist.Add(item);
                    buyrem.Add(item.ItemCode);
                    if (!boo)
                    {
                        if (buyrem1.Contains(item.ItemCode))
                        {
                            boo = true;
                        }
                    }
                }
            }
            // When some children are already listed, existing non-children are dropped and no
            // missing children are added.
            if (boo)
            {
                hasSubArchive = true;
                XmlNodeList xInlist = columnCol.SelectNodes("Item");
                ArrayList mylist = new ArrayList();
                foreach (XmlNode xIn in xInlist)
                {
                    if (!buyrem.Contains(xIn.SelectSingleNode("@Code").Value))
                    {
                        mylist.Add(xIn);
                    }
                }
                for (int i = 0; i < mylist.Count; i++)
                {
                    columnCol.RemoveChild((XmlNode)mylist[i]);
                }
            }
            else if (itemlist.Count > 0)
            {
                hasSubArchive = true;
                columnCol.RemoveAll();
                XmlElement element = null;
                XmlElement child = null;
                XmlAttribute att = null;
                for (int i = 0; i < itemlist.Count; i++)
                {
                    element = docQuery.CreateElement("Item");
                    att = docQuery.CreateAttribute("Code");
                    att.InnerText = ((ArchiveItem)itemlist[i]).ItemCode;
                    element.Attributes.Append(att);
                    att = docQuery.CreateAttribute("Name");
                    att.InnerText = ((ArchiveItem)itemlist[i]).ItemName;
                    element.Attributes.Append(att);
                    att = docQuery.CreateAttribute("RowState");
                    att.InnerText = "";
                    element.Attributes.Append(att);
                    child = docQuery.CreateElement("Value");
                    child.InnerText = ((ArchiveItem)itemlist[i]).ItemName;
                    element.AppendChild(child);
                    columnCol.AppendChild(element);
                }
            }
        }
        /// <summary>
        /// Works like GetSubArchives but matches items at code's own grade whose codes start with
        /// code, for codes with nothing below them. It never sets hasSubArchive, so on its own it
        /// cannot prevent the AppException in GetXmlForSubQuery.
        /// </summary>
        private void GetSubArchives3(string key, string code, XmlDocument docQuery, string sortkey)
        {
            XmlElement FormElement = docQuery.DocumentElement;
            ArrayList itemlist = new ArrayList();
            ArrayList buyrem = new ArrayList();
            ArrayList buyrem1 = new ArrayList();
            CustomArchiveAccess cAccess = new CustomArchiveAccess(GetLoginData(), Transaction);
            bool boo = false;
            XmlNodeList xnlist = FormElement.SelectNodes("Constitute/ArchiveContents/ArchiveContent");
            ArrayList quotesubsetitemlist = new ArrayList();
            XmlNode columnCol = null;
            foreach (XmlNode xn in xnlist)
            {
                if (xn.SelectSingleNode("Archive/@Key").Value == key)
                {
                    XmlNodeList xInlist = xn.SelectNodes("ColumnData/ColumnValues/Item");
                    columnCol = xn.SelectSingleNode("ColumnData/ColumnValues");
                    foreach (XmlNode xIn in xInlist)
                    {
                        quotesubsetitemlist.Add(xIn.SelectSingleNode("@Code").Value);
                        buyrem1.Add(xIn.SelectSingleNode("@Code").Value);
                    }
                }
            }
            CodeRuleRules crRules = new CodeRuleRules(GetLoginData(), Transaction);
            CodeRule cr = crRules.GetCodeRule(sortkey);
            int codelevel = cr.GetCodeGrade(code);
            ArchiveItemCollection ic = new ArchiveItemCollection();
            if (sortkey == "Organ")
            {
                OrganAccess organAccess = new OrganAccess(GetLoginData(), Transaction);
                OrganCollection organColl = organAccess.GetOrgans();
                foreach (Organ eachorg in organColl)
                {
                    ArchiveItem item = new ArchiveItem();
                    item.ItemCode = eachorg.OrganCode;
                    item.ItemName = eachorg.OrganName;
                    ic.Add(item);
                }
            }
            else
            {
                ic = cAccess.GetArchiveItems(sortkey);
            }
            foreach (ArchiveItem item in ic)
            {
                if (cr.GetCodeGrade(item.ItemCode) == codelevel && item.ItemCode.IndexOf(code) == 0)
                {
                    itemlist.Add(item);
                    buyrem.Add(item.ItemCode);
                    if (!boo)
                    {
                        if (buyrem1.Contains(item.ItemCode))
                        {
                            boo = true;
                        }
                    }
                }
            }
            if (boo)
            {
                XmlNodeList xInlist = columnCol.SelectNodes("Item");
                ArrayList mylist = new ArrayList();
                foreach (XmlNode xIn in xInlist)
                {
                    if (!buyrem.Contains(xIn.SelectSingleNode("@Code").Value))
                    {
                        mylist.Add(xIn);
                    }
                }
                for (int i = 0; i < mylist.Count; i++)
                {
                    columnCol.RemoveChild((XmlNode)mylist[i]);
                }
            }
            else if (itemlist.Count > 0)
            {
                columnCol.RemoveAll();
                XmlElement element = null;
                XmlElement child = null;
                XmlAttribute att = null;
                for (int i = 0; i < itemlist.Count; i++)
                {
                    element = docQuery.CreateElement("Item");
                    att = docQuery.CreateAttribute("Code");
                    att.InnerText = ((ArchiveItem)itemlist[i]).ItemCode;
                    element.Attributes.Append(att);
                    att = docQuery.CreateAttribute("Name");
                    att.InnerText = ((ArchiveItem)itemlist[i]).ItemName;
                    element.Attributes.Append(att);
                    att = docQuery.CreateAttribute("RowState");
                    att.InnerText = "";
                    element.Attributes.Append(att);
                    child = docQuery.CreateElement("Value");
                    child.InnerText = ((ArchiveItem)itemlist[i]).ItemName;
                    element.AppendChild(child);
                    columnCol.AppendChild(element);
                }
            }
        }
        /// <summary>
        /// Removes from each archive column the items deeper than the form's CaliberLevel, prunes
        /// DelCombinations to match, and returns the new XML.
        /// </summary>
        public string FiltCaliberLevel(string queryformXml)
        {
            XmlDocument docQuery = new XmlDocument();
            docQuery.XmlResolver = null;
            docQuery.LoadXml(queryformXml);
            XmlElement formElement = docQuery.DocumentElement;
            // CaliberLevel must be present and fit Int16; Convert.ToInt16 throws FormatException
            // or OverflowException otherwise.
            int caliberlevel = Convert.ToInt16(formElement.SelectSingleNode("FilterCondition/VarianceAnalysis/@CaliberLevel").Value);
            XmlNodeList xnlist = formElement.SelectNodes("Constitute/ArchiveContents/ArchiveContent");
            ArrayList mylist = new ArrayList();
            foreach (XmlNode xn in xnlist)
            {
                string key = xn.SelectSingleNode("Archive/@Key").Value;
                CustomArchiveAccess cAccess = new CustomArchiveAccess(GetLoginData(), Transaction);
                Archive archive = new Archive();
                ArrayList removelist = new ArrayList();
                if (key != "Organ")
                    archive = cAccess.GetArchive(key);
                // Sort archives and Organ are graded by their own code rule. With level 2, an item
                // of grade 3 is removed and one of grade 2 is kept.
                if (archive.IsSort || key == "Organ")
                {
                    CodeRuleRules crRules = new CodeRuleRules(GetLoginData(), Transaction);
                    CodeRule cr = crRules.GetCodeRule(key);
                    XmlNodeList xlist = xn.SelectNodes("ColumnData/ColumnValues/Item");
                    foreach (object xi in xlist)
                    {
                        XmlNode item = (XmlNode)xi;
                        if (cr.GetCodeGrade(item.SelectSingleNode("@Code").Value) > caliberlevel)
                        {
                            removelist.Add(item);
                        }
                    }
                }
                else if (archive.HasSortArchive)
                {
                    // A detail archive with a sort archive is graded by the sort archive's rule.
                    // Its column may hold composite detail codes or plain sort codes, as left by
                    // GetSubArchives2 or GetSubArchives.
                    string sortkey = archive.SortKey;
                    ArchiveItemCollection ai = new ArchiveItemCollection();
                    ai = cAccess.GetArchiveItems(key);
                    ArchiveItemCollection ic = new ArchiveItemCollection();
                    ic = cAccess.GetArchiveItems(sortkey);
                    CodeRuleRules crRules = new CodeRuleRules(GetLoginData(), Transaction);
                    CodeRule cr = crRules.GetCodeRule(sortkey);
                    XmlNodeList xlist = xn.SelectNodes("ColumnData/ColumnValues/Item");
                    foreach (object xi in xlist)
                    {
                        XmlNode item = (XmlNode)xi;
                        string code = item.SelectSingleNode("@Code").Value;
                        if (code.Contains("'"))
                        {
                            // A composite SortCode'ItemCode'OrganCode is split on the apostrophe.
                            // The detail is looked up by ItemCode'OrganCode, then its category by
                            // SortCode, and the detail counts one grade below that category. With
                            // level 2, a detail under a grade-2 category counts as 3 and is
                            // removed; under a grade-1 category it counts as 2 and stays.
                            string[] codes = code.Split('\'');
                            ArchiveItem ai1 = ai[codes[1]+"'"+codes[2]];
                            ArchiveItem ai2 = ic[ai1.SortCode];
                            if (cr.GetCodeGrade(ai2.ItemCode) + 1 > caliberlevel)
                            {
                                removelist.Add(item);
                            }
                        }
                        else
                        {
                            // A plain code is looked up as a sort item and judged by its own
                            // grade.
                            ArchiveItem ai1 = ic[code];
                            if (cr.GetCodeGrade(ai1.ItemCode) > caliberlevel)
                            {
                                removelist.Add(item);
                            }
                        }
                    }
                }
                // Archives of neither kind keep all their items, since removelist stays empty.
                // Removal follows the scan, so the item list is not changed while it is
                // enumerated.
                XmlNode xlist1 = xn.SelectSingleNode("ColumnData/ColumnValues");
                for (int i = 0; i < removelist.Count; i++)
                {
                    xlist1.RemoveChild((XmlNode)removelist[i]);
                }
            }
            // Runs after every column is filtered, so excluded rows that point at removed items
            // are dropped too.
            RemoveDelCombinations(docQuery);
            return docQuery.OuterXml;
        }
    }
}

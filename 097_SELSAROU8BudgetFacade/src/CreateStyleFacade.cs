/*
 * Builds a style file for a budget form or a budget query by appending caller-supplied
 * style-option XML to the root of a form-content XML document and passing that document to
 * StyleGenerator. CreateStyleFile loads the current form content by code and refuses to continue
 * if the form's stamp has changed. CreateBgQueryStyle first prunes a supplied form-content XML
 * down to the item/target pairs and caliber codes that occur in the query rows, and runs a
 * data-auth callback on each row. Both paths turn a non-empty generator Error into an
 * AppException. The private indent helpers pad row-title text so that codes sharing a prefix
 * appear nested.
 */
using System;
using System.Data;
using System.Xml;
using System.Collections;
using SELSARO.U8.Budget.SystemFramework;
using SELSARO.U8.Budget.SystemFramework.Utility;
using SELSARO.U8.Budget.Rules;
using SELSARO.U8.Budget.Rules.FormStyle;
using SELSARO.U8.Budget.Access;
using SELSARO.U8.Budget.BO;
using SELSARO.U8.Budget.BO.MakingData;

namespace SELSARO.U8.Budget.Facade
{
    public class CreateStyleFacade : FacadeBase
    {
        public CreateStyleFacade(LoginData objLogin) : base(objLogin) { }

        /// <summary>
        /// Expects XML that gives the form type, code and stamp plus a StyleOption fragment, and
        /// returns the same StyleData with StyleFile filled in from the generator.
        /// </summary>
        public StyleData CreateStyleFile(string xmlStyleOptionData)
        {
            StyleData styleData = new StyleData();
            styleData.ReadXml(xmlStyleOptionData); 
            FormContent currentFormContent; 

            // Dynamic and static analysis forms are loaded through FormAnalysisFacade; every other
            // form type goes through FormFacade. Both return FormContent by form code.
            if (styleData.Form.Type == BGEnum.FormType.DynamicAnalysis || styleData.Form.Type == BGEnum.FormType.StaticAnalysis)
            {
                FormAnalysisFacade facade = new FormAnalysisFacade(this.GetLoginData());
                currentFormContent = facade.GetFormContent(styleData.Form.Code);                
            }
            else
            {                
                FormFacade facade = new FormFacade(this.GetLoginData());
                currentFormContent = facade.GetFormContent(styleData.Form.Code);

            }

            // The stamp comparison guards against stale options. If the form was edited after the
            // caller built its title settings, the method throws before any style is generated.
            if (styleData.Form.Stamp != currentFormContent.BgForm.Stamp)
                throw new AppException("预算表已经被修改,请重新设置行列标题！", 0);


            System.Xml.XmlDocument docFormContent = new XmlDocument();
            // The form content is serialized and reparsed so that the options can be spliced in as
            // XML text.
            docFormContent.LoadXml(currentFormContent.GetXml(false));

            // Setting InnerXml reparses the whole root content, so StyleOption must be a
            // well-formed fragment or loading fails. After this step the generator sees the form
            // content and the options under one root.
            docFormContent.DocumentElement.InnerXml += styleData.StyleOption;           

            StyleGenerator generator = new StyleGenerator(GetLoginData(), docFormContent);

            LogFile.WriteLog("CreateStyleFacade.CreateStyleFile Begin");
            generator.CreateStyle();
            LogFile.WriteLog("CreateStyleFacade.CreateStyleFile End");
            
            // The generator reports failure through its Error string rather than by throwing, so
            // an empty string is the only success signal.
            if (generator.Error != "")
            {
                throw new AppException(generator.Error, 0);
            }

            styleData.StyleFile = generator.StyleFile;
            return styleData;
        }
       
        //text indent by column key
        private string GetColumnKeyNeedIndent(StyleData styleData)
        {
            // Requires StyleOption to contain a RowTitle element. Its children are scanned from
            // last to first, and the first Archive or Item child met decides the result. For
            // example, children Item then Archive with Key="Dept" give "Archive.Dept".
            XmlDocument Rowdoc = new XmlDocument();
            Rowdoc.LoadXml(styleData.StyleOption);
            string columnKeyNeedIndent = string.Empty;
            XmlNode rowTitleNode = Rowdoc.SelectSingleNode("//RowTitle");

            for (int i = rowTitleNode.ChildNodes.Count - 1; i >= 0; i--)
            {
                columnKeyNeedIndent = rowTitleNode.ChildNodes[i].Name;
                switch (columnKeyNeedIndent)
                {
                    case "Archive":
                        columnKeyNeedIndent = "Archive." + rowTitleNode.ChildNodes[i].Attributes["Key"].Value;
                        return columnKeyNeedIndent;
                    case "Item":
                        return columnKeyNeedIndent;
                }
            }

            // This is reached only if no Archive or Item child exists. The value then holds the
            // name of the first child, which was visited last, or stays empty when RowTitle has no
            // children.
            return columnKeyNeedIndent;

        }


        /// <summary>
        /// Indent width comes from the IndentNum attribute of IsIndentNeeded. Codes are sorted, and
        /// each code gets IndentNum more spaces than the nearest earlier code that is its prefix,
        /// or 0 if there is none. With codes 01, 0101, 010101, 02 and IndentNum 2, the indents are
        /// 0, 2, 4 and 0. The passed FormContent is changed in place and returned.
        /// </summary>
        private FormContent IndentRowTitle(FormContent formContent, StyleData styleData)
        {
            XmlDocument Rowdoc = new XmlDocument();
            Rowdoc.LoadXml(styleData.StyleOption);
            int IndentNum = int.Parse(Rowdoc.SelectSingleNode("//IsIndentNeeded").Attributes["IndentNum"].Value.ToString());


            string ColumnKeyNeedIndent = GetColumnKeyNeedIndent(styleData);

            // Only caliber contents whose archive key equals the part after "Archive." are
            // indented.
            if (ColumnKeyNeedIndent.IndexOf("Archive.") >= 0)
            {
                Hashtable ht = new Hashtable();
                ArrayList FirstlevelCodeList = new ArrayList();

                for (int i = 0; i < formContent.CaliberContents.Count; i++)
                {
                    Archive archive = formContent.CaliberContents[i].Archive;
                    if (archive.Key != ColumnKeyNeedIndent.Split('.')[1])
                        continue;

                    string CodingRule = archive.CodingRule;
                    int codeLevelLength = CodingRule.Length;

                    for (int j = 0; j < formContent.CaliberContents[i].ColumnData.Rows.Count; j++)
                    {
                        // Column 0 holds the code. The text before the first apostrophe is the
                        // grouping code, and a code without an apostrophe is its own group.
                        string code = Convert.ToString(formContent.CaliberContents[i].ColumnData.Rows[j].ItemArray.GetValue(0));
                        string FirstlevelCode = code.Split('\'')[0];
                        if (!FirstlevelCodeList.Contains(FirstlevelCode))
                            FirstlevelCodeList.Add(FirstlevelCode);
                    }

                    // After sorting, a prefix comes before the longer codes that start with it.
                    // This lets the backward search below find the nearest ancestor that already
                    // has an entry in ht. At least one row is needed because index 0 is read
                    // directly.
                    FirstlevelCodeList.Sort();
                    ht.Add(FirstlevelCodeList[0], 0);
                    for (int j = 1; j < FirstlevelCodeList.Count; j++)
                    {
                        // The search walks back from the nearest preceding code and stops at the
                        // first one that is a prefix. The child inherits that ancestor's indent
                        // plus IndentNum.
                        for (int n = j - 1; n >= 0; n--)
                        {
                            object Key = FirstlevelCodeList[n];
                            if (FirstlevelCodeList[j].ToString().IndexOf(Key.ToString()) == 0)
                            {
                                ht.Add(FirstlevelCodeList[j], int.Parse(ht[Key].ToString()) + IndentNum);
                                break;
                            }
                        }
                        if (!ht.Contains(FirstlevelCodeList[j]))
                            ht.Add(FirstlevelCodeList[j], 0);
                    }

                    for (int j = 0; j < formContent.CaliberContents[i].ColumnData.Rows.Count; j++)
                    {
                        string code = Convert.ToString(formContent.CaliberContents[i].ColumnData.Rows[j].ItemArray.GetValue(0));
                        string caliberValue = Convert.ToString(formContent.CaliberContents[i].ColumnData.Rows[j].ItemArray.GetValue(1).ToString());

                        string FirstlevelCode = code.Split('\'')[0];
                        // A row whose code is exactly its grouping code gets the group's indent. A
                        // row with an apostrophe suffix gets one more IndentNum. For example, with
                        // ht["01"]=2 and IndentNum 2, a row coded 01'A gets 4 spaces.
                        if (code.Equals(FirstlevelCode))
                            caliberValue = caliberValue.PadLeft(caliberValue.Length + int.Parse(ht[FirstlevelCode].ToString()), ' ');
                        else
                            caliberValue = caliberValue.PadLeft(caliberValue.Length + int.Parse(ht[FirstlevelCode].ToString()) + IndentNum, ' ');

                        // The padded text is written back into column 1 of the same DataRow.
                        formContent.CaliberContents[i].ColumnData.Rows[j][1] = caliberValue;
                    }
                }
            }
            else if (ColumnKeyNeedIndent == "Item")
            {
                Hashtable ht = new Hashtable();
                ArrayList FirstlevelCodeList = new ArrayList();

                for (int i = 0; i < formContent.Items.Count; i++)
                {
                    string FirstlevelCode = formContent.Items[i].ItemCode;
                    FirstlevelCodeList.Add(FirstlevelCode);
                }

                FirstlevelCodeList.Sort();
                ht.Add(FirstlevelCodeList[0], 0);
                for (int j = 1; j < FirstlevelCodeList.Count; j++)
                {
                    for (int n = j - 1; n >= 0; n--)
                    {
                        object Key = FirstlevelCodeList[n];
                        if (FirstlevelCodeList[j].ToString().IndexOf(Key.ToString()) == 0)
                        {
                            ht.Add(FirstlevelCodeList[j], int.Parse(ht[Key].ToString()) + IndentNum);
                            break;
                        }
                    }
                    if (!ht.Contains(FirstlevelCodeList[j]))
                        ht.Add(FirstlevelCodeList[j], 0);
                }

                for (int j = 0; j < formContent.Items.Count; j++)
                {
                    string ItemName = formContent.Items[j].ItemName;
                    string code = formContent.Items[j].ItemCode;
                    ItemName = ItemName.PadLeft(ItemName.Length + int.Parse(ht[code].ToString()), ' ');
                    formContent.Items[j].ItemName = ItemName;
                }

            }
            return formContent;
        }


        /// <summary>
        /// Throws when BgDatasCell has no rows. That check also guarantees AnalysisBudgetDataCell
        /// can read its first row. The returned style file is Base64-encoded so it can be passed as
        /// text.
        /// </summary>
        public string CreateBgQueryStyle(string styleOption, string formContent, BudgetDataCell ds)
        {
            if (ds.Tables["BgDatasCell"].Rows.Count == 0)
                throw new AppException("没有预算查询数据！", 0);
            XmlDocument xmlformatContent = BudgetDataCellToXmlStyle(formContent, ds);
            xmlformatContent.DocumentElement.InnerXml += styleOption;


            BudgetListCellDataAuthArgs rowAuthArgs;
            // Each row of the first table is wrapped in write-back auth args and passed to the
            // auth callback, with this facade as sender. This happens before the generator
            // receives ds.
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                rowAuthArgs = (BudgetListCellDataAuthArgs)BudegetDataAuthFactory.getEventArgs(this.GetLoginData(), "BudgetListCellDataAuthArgs", AuthType.WriteBackDataAuth);
                rowAuthArgs.CurrentRow = dr;
                BudegetDataAuthFactory.BudgetDataAuthCallBack(this, rowAuthArgs);
            }
            StyleGenerator generator = new StyleGenerator(GetLoginData(), xmlformatContent, ds);
            LogFile.WriteLog(this.ToString() + " begin");
            generator.CreateStyle();
            LogFile.WriteLog(this.ToString() + " end");

            if (generator.Error != "")
            {
                throw new AppException(generator.Error, 0);
            }
            return Convert.ToBase64String(generator.StyleFile);
        }

        /// <summary>
        /// Parses the form XML and collects the item/target pairs and caliber codes present in the
        /// data. It then removes targets first and caliber values second, so that only what the
        /// query returned remains.
        /// </summary>
        private XmlDocument BudgetDataCellToXmlStyle(string formContent, BudgetDataCell ds)
        {
            XmlDocument docFormStyle = new XmlDocument();
            docFormStyle.LoadXml(formContent);

            DataTable dt = ds.Tables["BgDatasCell"];

            ItemTargetCollection itemTargets = null;
            Hashtable htCalibers = null;
            AnalysisBudgetDataCell(dt,out  itemTargets,out htCalibers);

            UpdateItemTargetInfo(docFormStyle, itemTargets);
            UpdateCaliberInfo(docFormStyle, htCalibers);

            return docFormStyle;
        }

        /// <summary>
        /// Up to three caliber slots are read as cCaliberKey1 to cCaliberKey3 from the first row,
        /// stopping at the first empty key. For example, keys Dept, Proj and "" create two caliber
        /// collections.
        /// </summary>
        private void AnalysisBudgetDataCell(DataTable dt, out ItemTargetCollection itemTargets, out Hashtable htCalibers)
        {
            itemTargets = new ItemTargetCollection();
            htCalibers = new Hashtable();
            for (int i = 1; i <= 3; i++)
            {
                string archKey = dt.Rows[0]["cCaliberKey" + i.ToString()].ToString();
                if (archKey == "")
                {
                    break;
                }
                htCalibers.Add(archKey, new CaliberItemCollection());
            }

            // Every row adds its distinct (item, target) pair and, for each non-empty slot, its
            // distinct caliber code. Caliber codes are stored with an empty name.
            foreach (DataRow row in dt.Rows)
            {
                string itemCode = row["cItemCode"].ToString();
                string targetCode = row["cTargetCode"].ToString();
                if (!itemTargets.Contain(itemCode, targetCode))
                {
                    itemTargets.Add(new ItemTarget(itemCode, targetCode));
                }
                for (int i = 1; i <= 3; i++)
                {
                    string archKey = row["cCaliberKey" + i.ToString()].ToString();
                    if (archKey == "")
                    {
                        break;
                    }
                    string caliberCode = row["cCaliberCode" + i.ToString()].ToString();
                    // Later rows are looked up by archive key in the table built from row 0, which
                    // assumes every row uses the same keys as the first.
                    CaliberItemCollection caliberCol = (CaliberItemCollection)htCalibers[archKey];
                    if (!caliberCol.Contain(caliberCode))
                    {
                        caliberCol.Add(new CaliberItem(caliberCode, ""));
                    }
                }
            }
        }

        /// <summary>
        /// Empties the DelCombinations content. Then, under each ArchiveContent, it removes every
        /// ColumnValues Item whose Code is not in that archive's caliber collection.
        /// </summary>
        private void UpdateCaliberInfo(XmlDocument docStyle, Hashtable htCalibers)
        {
            XmlNode nodeArchConstructors = docStyle.DocumentElement.SelectSingleNode("Constitute/ArchiveContents");
            nodeArchConstructors.SelectSingleNode("DelCombinations").InnerXml = "";
            XmlNodeList nodeArchConstructorList = nodeArchConstructors.SelectNodes("ArchiveContent");
            foreach (XmlNode nodeArchConstructor in nodeArchConstructorList)
            {
                string archKey = nodeArchConstructor.SelectSingleNode("Archive").Attributes["Key"].Value;
                XmlNodeList nodeCaliberList = nodeArchConstructor.SelectNodes("ColumnData/ColumnValues/Item");
                CaliberItemCollection caliberCol = (CaliberItemCollection)htCalibers[archKey];
                // Nodes to delete are gathered first and removed afterwards, so the node list
                // being enumerated is not changed during the loop.
                ArrayList alDel = new ArrayList();
                foreach (XmlNode caliberNode in nodeCaliberList)
                {
                    string caliberCode = caliberNode.Attributes["Code"].Value;
                    if (!caliberCol.Contain(caliberCode))
                    {
                        alDel.Add(caliberNode);
                    }
                }
                foreach (XmlNode delNode in alDel)
                {
                    delNode.ParentNode.RemoveChild(delNode);
                }
            }
        }

        /// <summary>
        /// Each ItemGroup/ItemDetail node's Code is an item code, and its children carry target
        /// codes. Targets without a matching (item, target) pair are removed.
        /// </summary>
        private void UpdateItemTargetInfo(XmlDocument docStyle, ItemTargetCollection itemTargets)
        {
            XmlNode nodeItemArray = docStyle.DocumentElement.SelectSingleNode("Constitute");
            XmlNodeList nodeItemGroupList = nodeItemArray.SelectNodes("ItemGroup/ItemDetail");
            ArrayList alDelParent = new ArrayList();

            foreach (XmlNode nodeItemGroup in nodeItemGroupList)
            {
                string itemCode = nodeItemGroup.Attributes["Code"].Value;
                ArrayList alDel = new ArrayList();
                foreach (XmlNode nodeItemTarget in nodeItemGroup.ChildNodes)
                {
                    string targetCode = nodeItemTarget.Attributes["Code"].Value;
                    if (!itemTargets.Contain(itemCode, targetCode))
                    {
                        alDel.Add(nodeItemTarget);
                    }
                }
                foreach (XmlNode delNode in alDel)
                {
                    nodeItemGroup.RemoveChild(delNode);
                }
                // An ItemDetail that has lost all its targets is queued and removed after the
                // loop, for the same reason the child nodes are removed in a second pass.
                if (nodeItemGroup.ChildNodes.Count == 0)
                {
                    alDelParent.Add(nodeItemGroup);
                }
            }

            foreach (XmlNode delParent in alDelParent)
            {
                delParent.ParentNode.RemoveChild(delParent);
            }
        }
    }
}

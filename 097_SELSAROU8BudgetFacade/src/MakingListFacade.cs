/*
 * Builds and changes list-format budget forms through string-in, string-out calls: the filled-in
 * data list, the actual-versus-budget list, constant-cell XML, and clearing, saving, deleting,
 * submitting and auditing list data. The two list builders take the same path. They parse form and
 * organ codes from the request XML, load the form definition and read the data rows through
 * MakingListRules. Then they gather the caliber codes present in the rows, fetch archive items and
 * columns for them, and map each title XML to a column index through GetFormStyleHT or
 * GetFormStyleHTForExec before a writer run by CellOperation produces the output. Most
 * state-changing calls claim a task on the login data, delegate to a rules or access object,
 * answer "true" or that object's ShareString, turn exceptions into message strings and free the
 * task in finally. Nothing is kept between calls except the login data handed to the base
 * constructor.
 */
using System;
using System.Collections;
using System.Data;
using System.Xml;
using SELSARO.U8.Budget.BO;
using SELSARO.U8.Budget.BO.MakingData;
using SELSARO.U8.Budget.Rules.Calc;
using SELSARO.U8.Budget.SystemFramework;
using SELSARO.U8.Budget.SystemFramework.Utility;
using SELSARO.U8.Budget.Rules;
using SELSARO.U8.Budget.Access;
namespace SELSARO.U8.Budget.Facade
{
    public class MakingListFacade:FacadeBase
    {
        /// <summary>
        /// The login data goes to the base class; every method reads it back through GetLoginData
        /// and passes it to each facade, rules or access object it creates.
        /// </summary>
        public MakingListFacade(LoginData objLogin)
            : base(objLogin)
        {
        }
        /// <summary>
        /// 读取录表填列数据列表
        /// </summary>
        /// <param name="xml"></param>
        /// <returns></returns>
        public string GetBudgetDataListByTerm(string xml)
        {
            // The request root must have form, version and organ children. If one is missing,
            // SelectSingleNode returns null and reading InnerText throws, and this method has no
            // catch, so the exception reaches the caller.
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.LoadXml(xml);
            XmlElement doc = xmlDoc.DocumentElement;

            string strFormCode = doc.SelectSingleNode("form").InnerText;
            string strVersion = doc.SelectSingleNode("version").InnerText;
            string strOrgan = doc.SelectSingleNode("organ").InnerText;

            FormFacade fform = new FormFacade(GetLoginData());
            // This one FormContent supplies the item targets, caliber contents and making settings
            // used through the rest of the method, and it is handed to the writer at the end.
            FormContent formContent = fform.GetFormContent(strFormCode);

           

            OrganFacade organ=new OrganFacade(GetLoginData());
            string strOrganName=organ.GetOrgan(strOrgan).OrganName;


            ConstituteFacade objConstituteFacade = new ConstituteFacade(GetLoginData());

            // The item group of the first item target stands for the whole form when caliber
            // titles are built, so a form with no item targets fails here on the index.
            string strItemGroupCode = formContent.ItemTargets[0].ItemGroup;

            MakingListRules RulesObj = new MakingListRules(GetLoginData());

            FormOrganAccess formOrganAccess = new FormOrganAccess(GetLoginData());//要求是否录制单位是此表的制表单位的
            // bFormCode is true when this form code appears among the forms registered for the
            // organ. It picks the branch below and is also passed to the writer.
            bool bFormCode = formOrganAccess.GetFormCodes(strOrgan).Contains(strFormCode);

            // The rules object gets the whole request XML rather than the parsed codes, so it
            // reads its own filters from the same document.
            BudgetDataListCell budgetDataCell = RulesObj.QueryBudgetDataList(xml);
            int iBudgetListRow = 0;
            //如果不是制表单位或主表与从表的制表单位不一致，则读列表时要重新整理主从表数据
           
            if (bFormCode || !formContent.BgForm.IsMakingDutyOrganSame)
            {
                 // Reached when the organ owns the form or the form's making and duty organs
                 // differ. The row count comes from the XML overload of GetBudgetListRow, and
                 // constant cells are then handled by ConstCalculator for this version and organ.
                 iBudgetListRow = RulesObj.GetBudgetListRow(xml);

                //进行常量计算，常量计算中的其它公式忽略。
                ConstCalculator calc = new ConstCalculator(GetLoginData());

                calc.SetReadOnly(budgetDataCell);
                // Any return value of Calc is not used. The writer further down receives this same
                // budgetDataCell object.
                calc.Calc(budgetDataCell, strVersion, strOrgan);
            }

            else
            {

                // Otherwise the rules object regroups the rows for this organ and form and returns
                // the row count. Because budgetDataCell is passed by ref, it may be a different
                // object after this call, and all later steps use whatever it holds then.
                iBudgetListRow = RulesObj.regulateBudgetDatasForUpGrade(strOrgan, ref budgetDataCell, strFormCode);
            }
                #region 每个维度的单位信息
            // Maps each caliber key found in the data rows to a CaliberItemCollection of the
            // distinct codes seen under it. Only codes are known here, each added with an empty
            // second argument; GetCaliberItems below receives these collections per key.
            Hashtable hsCalibers = new Hashtable();
            CaliberArchiveFacade ArchiveFacade = new CaliberArchiveFacade(GetLoginData());
            foreach (DataRow drBudgetDataList in budgetDataCell.Tables[0].Rows)
            {
                // Every row has three caliber slots, cCaliberKey1..3, each paired with
                // cCaliberCode1..3. An empty key skips its slot, and DBNull also converts to an
                // empty string. For example, a row with key1 "K" and code1 "01" and empty keys 2
                // and 3 adds "01" under "K".
                for (int i = 1; i <= 3; i++)
                {
                    if (drBudgetDataList["cCaliberKey" + i.ToString()].ToString() != "")
                    {
                        string strCaliberKey = drBudgetDataList["cCaliberKey" + i.ToString()].ToString();
                        string strCaliberCode = drBudgetDataList["cCaliberCode" + i.ToString()].ToString();
                        //建立每个维度下相应的单位集
                        if (!hsCalibers.ContainsKey(strCaliberKey))
                        {
                            hsCalibers.Add(strCaliberKey, new CaliberItemCollection());
                        }

                        // The Contain check keeps the codes distinct per key, so a code repeated
                        // across many rows is added once.
                        if (!((CaliberItemCollection)hsCalibers[strCaliberKey]).Contain(strCaliberCode))
                        {
                            ((CaliberItemCollection)hsCalibers[strCaliberKey]).Add(new CaliberItem(strCaliberCode, ""));
                        }
                    }
                }
            }
            #endregion
            //取每个维度下有数据的单位信息
            Hashtable hsItems = new Hashtable();
            Hashtable hsColumns = new Hashtable();


            #region 每个维度的列信息
            //读取表全部中的维度信息
            if (fform.GetForm(strFormCode).IsMakingDutyOrganSame)
            {
                // When making and duty organ are the same, the "Organ" key is dropped, so no items
                // or columns are fetched for it. This condition reads the form through GetForm,
                // not through formContent.BgForm.
                hsCalibers.Remove("Organ");
            }
            // Each remaining key fills hsItems with its archive items and hsColumns with archive
            // column data limited to the columns the form defines for that key. The
            // CaliberContents lookup expects the form to define every caliber key found in the
            // rows.
            foreach (string strKey in hsCalibers.Keys)
            {
                // Removing a key from hsCalibers happens before this loop starts, so the
                // collection is not modified while it is being enumerated.
                CaliberItemCollection caliberItems = ArchiveFacade.GetCaliberItems(strKey, (CaliberItemCollection)hsCalibers[strKey]);
                hsItems.Add(strKey, caliberItems);
                ArrayList columnNames = formContent.CaliberContents[strKey].Archive.Columns.GetColumnNames();
                ArchiveColumnData archiveColumnData = ArchiveFacade.GetCaliberArchiveColumnData(strKey, (CaliberItemCollection)hsCalibers[strKey], columnNames);

                hsColumns.Add(strKey, archiveColumnData);
            }
            #endregion
            #region 项目信息
            //项目信息
            ItemAccess itemAccess = new ItemAccess(GetLoginData());
            // hsItemCode only records which item codes have been seen, while alItemCode keeps them
            // in first-appearance order. For example, targets A'T1, A'T2, B'T1 give [A, B], so
            // each item is fetched once.
            Hashtable hsItemCode = new Hashtable();
            ArrayList alItemCode = new ArrayList();
            //去掉重复的项目
            foreach (ItemTarget itemTarget in formContent.ItemTargets)
            {
                if (!hsItemCode.ContainsKey(itemTarget.ItemCode))
                {
                    hsItemCode.Add(itemTarget.ItemCode, "");
                    alItemCode.Add(itemTarget.ItemCode);
                }
            }
            ItemCollection itemCollection = itemAccess.GetItems(alItemCode);
            #endregion

            OptionDataFacade opFacade = new OptionDataFacade(GetLoginData());

            Hashtable precisionHash = new Hashtable();
            // Precision values are keyed by the integers 0, 1 and 2, each read with the matching
            // string argument. The writer receives the table as built here.
            precisionHash.Add(0, opFacade.GetYuanPrecision("0"));
            precisionHash.Add(1, opFacade.GetYuanPrecision("1"));
            precisionHash.Add(2, opFacade.GetYuanPrecision("2"));

            Hashtable htFormStyle = new Hashtable();
            string strFormStyle = fform.GetStyleData(strFormCode).StyleOption;
            XmlDocument styleXmlDoc = new XmlDocument();
            // An empty style option leaves styleXmlDoc without a root, so DocumentElement is null
            // and "" is passed, which makes GetFormStyleHT build the default layout. Otherwise the
            // root's inner XML is passed, which GetFormStyleHT loads as its own document.
            if (strFormStyle != "") styleXmlDoc.LoadXml(strFormStyle);
            XmlElement styleDoc = styleXmlDoc.DocumentElement;
            htFormStyle = GetFormStyleHT(strFormCode, styleDoc == null ? "" : styleDoc.InnerXml);

           

            // hsStyleXml maps a column index to the title XML string for that column; it is filled
            // by the loop below and handed to the writer.
            Hashtable hsStyleXml = new Hashtable();

            ArrayList alTitle = new ArrayList();
            //从列维度取标题
            ArrayList alALLCaliberTitle = objConstituteFacade.GetCaliberTitleNote(formContent.CaliberContents, strItemGroupCode);
            //从期间取标题
            string strPeriodTitle = objConstituteFacade.GetPeriodTitleNote(formContent.ItemTargets[0]);//传入第一个项目指标
            //项目指标取标题
            ArrayList alItemTargetTitle = objConstituteFacade.GetItemTargetTitleNote(formContent.ItemTargets);
            // Titles are queued as caliber titles, then the single period title, then item-target
            // titles. Because each one is placed by its mapped index, this order does not fix the
            // column order.
            alTitle.AddRange(alALLCaliberTitle);
            alTitle.Add(strPeriodTitle);
            alTitle.AddRange(alItemTargetTitle);
            int iIndex = 0;

            // Each title string is parsed on its own. A root named Title is a caliber,
            // caliber-column or period title, told apart by its Type attribute and by whether it
            // has children. Any other root must hold Item and Target children. The (int) cast
            // throws when htFormStyle lacks the key, because unboxing null fails, and
            // Hashtable.Add throws if two titles map to the same index.
            foreach (string strTitle in alTitle)
            {
                XmlDocument doc1 = new XmlDocument();
                doc1.LoadXml(strTitle);
                XmlElement doc1Node = doc1.DocumentElement;
                if (doc1Node.Name == "Title")
                {
                    string strCode = doc1Node.Attributes.GetNamedItem("Type").InnerText;
                    if (doc1Node.ChildNodes.Count == 0)
                    {
                        if (strCode == "Period")
                        {
                            iIndex = (int)htFormStyle["period"];
                            hsStyleXml.Add(iIndex, strTitle);
                        }
                        else
                        {
                            // The caliber key is the Type text with its "Archive." prefix removed,
                            // so "Archive.X" becomes "X", the form in which GetFormStyleHT stored
                            // it.
                            string strCaliberKey = strCode.Substring("Archive.".Length);
                            iIndex = (int)htFormStyle[strCaliberKey];
                            hsStyleXml.Add(iIndex, strTitle);
                        }

                    }
                    else
                    {
                        string strCaliberKey = strCode.Substring("Archive.".Length);
                        string strColumnCode = doc1Node.SelectSingleNode("Column").SelectSingleNode("ColumnCode").InnerText;
                        // Column titles are looked up as caliber key, a single quote, then column
                        // code, the same composite format GetFormStyleHT uses.
                        iIndex = (int)htFormStyle[strCaliberKey + "'" + strColumnCode];
                        hsStyleXml.Add(iIndex, strTitle);
                    }


                }
                else
                {
                    XmlNode itemNode = doc1Node.SelectSingleNode("Item");
                    string strItemCode = itemNode.Attributes.GetNamedItem("Code").InnerText;


                    XmlNode targetNode = doc1Node.SelectSingleNode("Target");
                    string strTargetCode = targetNode.Attributes.GetNamedItem("Code").InnerText;

                    // Item-target titles use item code, a single quote, then target code, which
                    // matches the ItemTarget keys of the style table.
                    iIndex = (int)htFormStyle[strItemCode + "'" + strTargetCode];
                    hsStyleXml.Add(iIndex, strTitle);
                }

            }

            MakingFacade formFacade = new MakingFacade(GetLoginData());
            // Head information and the form state are read for the same version, form and organ
            // and passed to the writer. GetFormState is called with false as its last argument.
            string strFormHeadInfo = formFacade.GetFormHeadInfo(strVersion,strFormCode, strOrgan);
            //状态数据
            MakingRules makingRules = new MakingRules(GetLoginData());
            int stateType = makingRules.GetFormState(strVersion, strFormCode, strOrgan, false);

            //组织输出列表中各单元格
            MakingListWriter listWriter = new MakingListWriter(GetLoginData(), strOrganName, formContent, hsStyleXml, budgetDataCell
                , iBudgetListRow, itemCollection, hsItems, hsColumns, precisionHash, bFormCode, htFormStyle, strFormHeadInfo, stateType);
            // formCode, organCode and styleXml are set after construction, so they are in place
            // only because this happens before Operate runs.
            listWriter.formCode = strFormCode;
            listWriter.organCode = strOrgan;
            listWriter.styleXml = strFormStyle;
            CellOperation operation = new CellOperation(listWriter);
            // CellOperation drives the writer, and its string is returned unchanged. Failures
            // anywhere in this method are thrown, not turned into "Err:" text.
            string strResult = operation.Operate();

            return strResult;
        }
        /// <summary>
        /// 将列表中的所有单元格的状态度置为只读
        /// </summary>
        /// <param name="ds"></param>
        public void SetAllReadOnly(BudgetDataListCell ds)
        {
            // Sets bReadOnly to true on every row of the first table in place. The table must have
            // a bReadOnly column, and an empty table leaves nothing to change.
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                dr["bReadOnly"] = true;
            }
        }

        /// <summary>
        /// 生成常量公式
        /// </summary>
        /// <param name="xml"></param>
        /// <returns>常量计算公式</returns>
        public string GetConstFormulaStr(string xml)
        {
            // Reads the same three request codes as GetBudgetDataList but, unlike it, runs the
            // constant calculation every time, whatever the organ's relation to the form.
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.LoadXml(xml);
            XmlElement doc = xmlDoc.DocumentElement;

            string strFormCode = doc.SelectSingleNode("form").InnerText;
            string strVersion = doc.SelectSingleNode("version").InnerText;
            string strOrgan = doc.SelectSingleNode("organ").InnerText;
       
            MakingListRules RulesObj = new MakingListRules(GetLoginData());

            //读取填列数据
            DataSet budgetDataCell = RulesObj.QueryBudgetDataList(xml);
         

            // Marking read-only and calculating work on the freshly queried rows; nothing is saved
            // here, and the rows only feed the XML built below.
            ConstCalculator calc = new ConstCalculator(GetLoginData());

            calc.SetReadOnly(budgetDataCell);

            calc.Calc(budgetDataCell, strVersion, strOrgan);


            // The answer has two containers under root, one for numeric constant cells and one for
            // text constant cells, filled by the loop below.
            string resultXml = "<root><SubNumberData></SubNumberData><SubTextData></SubTextData></root>";

            XmlDocument xmlResultDoc = new XmlDocument();
            xmlResultDoc.LoadXml(resultXml);
            doc = xmlResultDoc.DocumentElement;
            XmlNode numNode = doc.SelectSingleNode("SubNumberData");
            XmlNode textNode = doc.SelectSingleNode("SubTextData");

            bool bHaveData=false;
            // Only rows whose bConst is true become cell elements. Convert.ToBoolean cannot
            // convert DBNull, so every row needs a value in bConst, and likewise in bIsText for
            // the rows taken.
            foreach (DataRow dr in budgetDataCell.Tables[0].Rows)
            {
                if (Convert.ToBoolean(dr["bConst"]))//如果是常量
                {
                    bHaveData = true;
                    XmlNode cellNode = xmlResultDoc.CreateElement("cell");
                    //cell的ID,标识属于那一个cell
                    XmlAttribute attrID = xmlResultDoc.CreateAttribute("cFBDId");
                    // Each cell carries the values that identify its data row: instance id, item
                    // code, target code, then the optional caliber pairs and the period fields.
                    attrID.Value = dr["cFBDId"].ToString(); //单元格对应的指标实例ID
                    cellNode.Attributes.Append(attrID);

                    XmlAttribute attrItemCode = xmlResultDoc.CreateAttribute("cItemCode");
                    attrItemCode.Value = dr["cItemCode"].ToString(); //单元格对应的Item代码
                    cellNode.Attributes.Append(attrItemCode);

                    XmlAttribute attrTargetCode = xmlResultDoc.CreateAttribute("cTargetCode");
                    attrTargetCode.Value = dr["cTargetCode"].ToString(); //单元格对应的IndiCator代码
                    cellNode.Attributes.Append(attrTargetCode);

                    // A caliber pair is written only when its key is not DBNull. An empty-string
                    // key is still written, unlike the list builders, which skip empty keys.
                    if (dr["cCaliberKey1"] != DBNull.Value)
                    {
                        XmlAttribute attrCaliberKey1 = xmlResultDoc.CreateAttribute("cCaliberKey1");
                        attrCaliberKey1.Value = dr["cCaliberKey1"].ToString();
                        cellNode.Attributes.Append(attrCaliberKey1);

                        XmlAttribute attrCaliberCode1 = xmlResultDoc.CreateAttribute("cCaliberCode1");
                        attrCaliberCode1.Value = dr["cCaliberCode1"].ToString();
                        cellNode.Attributes.Append(attrCaliberCode1);
                    }

                    if (dr["cCaliberKey2"] !=DBNull.Value)
                    {
                        XmlAttribute attrCaliberKey2 = xmlResultDoc.CreateAttribute("cCaliberKey2");
                        attrCaliberKey2.Value = dr["cCaliberKey2"].ToString();
                        cellNode.Attributes.Append(attrCaliberKey2);

                        XmlAttribute attrCaliberCode2 = xmlResultDoc.CreateAttribute("cCaliberCode2");
                        attrCaliberCode2.Value = dr["cCaliberCode2"].ToString();
                        cellNode.Attributes.Append(attrCaliberCode2);
                    }

                    if (dr["cCaliberKey3"] != DBNull.Value)
                    {
                        XmlAttribute attrCaliberKey3 = xmlResultDoc.CreateAttribute("cCaliberKey3");
                        attrCaliberKey3.Value = dr["cCaliberKey3"].ToString();
                        cellNode.Attributes.Append(attrCaliberKey3);

                        XmlAttribute attrCaliberCode3 = xmlResultDoc.CreateAttribute("cCaliberCode3");
                        attrCaliberCode3.Value = dr["cCaliberCode3"].ToString();
                        cellNode.Attributes.Append(attrCaliberCode3);
                    }

                    XmlAttribute attrPeriodType = xmlResultDoc.CreateAttribute("iPeriodType");
                    attrPeriodType.Value = dr["iPeriodType"].ToString();
                    cellNode.Attributes.Append(attrPeriodType);

                    XmlAttribute attriPeriod = xmlResultDoc.CreateAttribute("iPeriod");
                    attriPeriod.Value = dr["iPeriod"].ToString();
                    cellNode.Attributes.Append(attriPeriod);

                    XmlAttribute attriOrder = xmlResultDoc.CreateAttribute("iOrder");
                    attriOrder.Value = dr["iOrder"].ToString();
                    cellNode.Attributes.Append(attriOrder);

                    XmlAttribute attrDynamic = xmlResultDoc.CreateAttribute("bDynamic");
                    // bDynamic is fixed to "1" for every emitted cell, whatever the row holds.
                    attrDynamic.Value = "1"; //计算出来的数据为动态数据
                    cellNode.Attributes.Append(attrDynamic);

                    // The value attribute name carries the period number, so a row with iPeriod 3
                    // gives an attribute fPeriod3 holding the row's fPeriod value.
                    XmlAttribute attrValue = xmlResultDoc.CreateAttribute("fPeriod"+attriPeriod.Value);
                    attrValue.Value = dr["fPeriod"].ToString();
                    cellNode.Attributes.Append(attrValue);

                    // bIsText picks the container: text cells go under SubTextData and all others
                    // under SubNumberData.
                    if(Convert.ToBoolean(dr["bIsText"]))
                    textNode.AppendChild(cellNode);
                    else
                    numNode.AppendChild(cellNode);

                }
            }
            // With no constant rows the result is an empty string instead of the empty skeleton,
            // so callers can test for "" to see that there is nothing to apply.
            if(bHaveData)
            return xmlResultDoc.InnerXml;
            else
            return "";
        }
        /// <summary>
        /// 得到执行数和预算数的各状态、审批等的列表数据并拼成一个列表
        /// </summary>
        /// <param name="xml"></param>
        /// <returns>包含预算数执行数在内的列表XML</returns>
        public string GetExecBudgetDataList(string xml)
        {
            //解析串，组织列表中各单元格
            XmlDocument xmlDoc = new XmlDocument();
            // Everything runs inside try, so any failure is answered as "Err:" plus the message
            // instead of being thrown; callers must check for that prefix.
            try
            {
                xmlDoc.LoadXml(xml);

                XmlElement doc = xmlDoc.DocumentElement;

                // Only form and organ are read here. No version is parsed, and the exec row count
                // and query below work from the form, the organ or the whole XML.
                string strFormCode = doc.SelectSingleNode("form").InnerText;
                string strOrgan = doc.SelectSingleNode("organ").InnerText;

                //读取表格式
                FormFacade fform = new FormFacade(GetLoginData());
                FormContent formContent = fform.GetFormContent(strFormCode);
                TargetFacade target = new TargetFacade(GetLoginData());
                // The full target collection is loaded once so each rewritten target code can be
                // checked against it.
                TargetCollection targets = target.GetTarget();
                ArrayList list = new ArrayList();
                foreach (ItemTarget itemTar in formContent.ItemTargets)
                {
                    // The second character of each target code is replaced with "2", so "A1B"
                    // becomes "A2B". Codes shorter than two characters make Substring throw. Doing
                    // it twice gives the same code. The change is made on the objects in
                    // formContent.ItemTargets, which the title builder and the writer below
                    // receive.
                    itemTar.TargetCode = itemTar.TargetCode.Substring(0, 1) + "2" + itemTar.TargetCode.Substring(2);
                    // Pairs whose rewritten target code is not in the collection are listed as
                    // item'target and passed to the writer as list.
                    if (!targets.Contains(itemTar.TargetCode)) list.Add(itemTar.ItemCode + "'" + itemTar.TargetCode);
                }
                //读取被制表单位的名称 
                OrganFacade organ = new OrganFacade(GetLoginData());
                string strOrganName = organ.GetOrgan(strOrgan).OrganName;

                //读取单元格的项目数据，项目指标的组合的注释格式
                ConstituteFacade objConstituteFacade = new ConstituteFacade(GetLoginData());

                // As in GetBudgetDataList, the first item target supplies the item group and the
                // period title, so the form needs at least one item target.
                string strItemGroupCode = formContent.ItemTargets[0].ItemGroup;
                //读表样式
                Hashtable htFormStyle = new Hashtable();
                string strFormStyle = fform.GetStyleData(strFormCode).StyleOption;//表样式
                XmlDocument styleXmlDoc = new XmlDocument();
                if (strFormStyle != "") styleXmlDoc.LoadXml(strFormStyle);
                XmlElement styleDoc = styleXmlDoc.DocumentElement;
                // GetFormStyleHTForExec applies the same second-character rewrite to target codes,
                // so its keys match the rewritten titles mapped below.
                htFormStyle = GetFormStyleHTForExec(strFormCode, styleDoc == null ? "" : styleDoc.InnerXml);

                Hashtable hsStyleXml = new Hashtable();


                ArrayList alTitle = new ArrayList();

                //从列维度取标题
                ArrayList alALLCaliberTitle = objConstituteFacade.GetCaliberTitleNote(formContent.CaliberContents, strItemGroupCode);
                //从期间取标题
                string strPeriodTitle = objConstituteFacade.GetPeriodTitleNote(formContent.ItemTargets[0]);//传入第一个项目指标
                //项目指标取标题
                ArrayList alItemTargetTitle = objConstituteFacade.GetItemTargetTitleNote(formContent.ItemTargets);
                alTitle.AddRange(alALLCaliberTitle);
                alTitle.Add(strPeriodTitle);
                alTitle.AddRange(alItemTargetTitle);
                int iIndex = 0;

                // Same title-to-column mapping as in GetBudgetDataList, but indexes come from the
                // exec layout. A missing key or a duplicate index throws and ends up in the "Err:"
                // answer.
                foreach (string strTitle in alTitle)
                {
                    XmlDocument doc1 = new XmlDocument();
                    doc1.LoadXml(strTitle);
                    XmlElement doc1Node = doc1.DocumentElement;
                    if (doc1Node.Name == "Title")
                    {
                        string strCode = doc1Node.Attributes.GetNamedItem("Type").InnerText;
                        if (doc1Node.ChildNodes.Count == 0)
                        {
                            if (strCode == "Period")
                            {
                                iIndex = (int)htFormStyle["period"];
                                hsStyleXml.Add(iIndex, strTitle);
                            }
                            else
                            {
                                string strCaliberKey = strCode.Substring("Archive.".Length);
                                iIndex = (int)htFormStyle[strCaliberKey];
                                hsStyleXml.Add(iIndex, strTitle);
                            }

                        }
                        else
                        {
                            string strCaliberKey = strCode.Substring("Archive.".Length);

                            string strColumnCode = doc1Node.SelectSingleNode("Column").SelectSingleNode("ColumnCode").InnerText;
                            iIndex = (int)htFormStyle[strCaliberKey + "'" + strColumnCode];
                            hsStyleXml.Add(iIndex, strTitle);
                        }


                    }
                    else
                    {
                        XmlNode itemNode = doc1Node.SelectSingleNode("Item");
                        string strItemCode = itemNode.Attributes.GetNamedItem("Code").InnerText;


                        XmlNode targetNode = doc1Node.SelectSingleNode("Target");
                        string strTargetCode = targetNode.Attributes.GetNamedItem("Code").InnerText;

                        iIndex = (int)htFormStyle[strItemCode + "'" + strTargetCode];
                        hsStyleXml.Add(iIndex, strTitle);
                    }

                }

                MakingListRules RulesObj = new MakingListRules(GetLoginData());

                FormOrganAccess formOrganAccess = new FormOrganAccess(GetLoginData());//要求是否录制单位是此表的制表单位的
                // Same ownership test as the budget list. In this path no constant calculation is
                // done in either branch.
                bool bFormCode = formOrganAccess.GetFormCodes(strOrgan).Contains(strFormCode);
                ExecBudgetDataListCell execBudgetDataCell = RulesObj.QueryExecBudgetDataList(xml);
                int iBudgetListRow = 0;
                //如果不是制表单位或主表与从表的制表单位不一致，则读列表时要重新整理主从表数据
                if (bFormCode || !formContent.BgForm.IsMakingDutyOrganSame)
                {
                     // The exec row count comes from the form and organ codes only.
                     iBudgetListRow = RulesObj.GetExecBudgetListRow(strFormCode, strOrgan);
                }
                else
                {

                    // Otherwise the exec rows are regrouped through ref, so execBudgetDataCell may
                    // be replaced before the caliber codes are collected from it.
                    iBudgetListRow = RulesObj.regulateFactDatasForUpGrade(strOrgan, ref execBudgetDataCell, strFormCode);
                }

                #region 每个维度的单位信息
                Hashtable hsCaliber = new Hashtable();
               
                CaliberArchiveFacade ArchiveFacade = new CaliberArchiveFacade(GetLoginData());
                // Caliber codes are collected from the three key/code slots exactly as in
                // GetBudgetDataList, with empty keys skipped and duplicates added once.
                foreach (DataRow drBudgetDataList in execBudgetDataCell.Tables[0].Rows)
                {
                    for (int i = 1; i <= 3; i++)
                    {
                        if (drBudgetDataList["cCaliberKey" + i.ToString()].ToString() != "")
                        {
                            string strCaliberKey = drBudgetDataList["cCaliberKey" + i.ToString()].ToString();
                            string strCaliberCode = drBudgetDataList["cCaliberCode" + i.ToString()].ToString();
                            //建立每个维度下相应的单位集
                            if (!hsCaliber.ContainsKey(strCaliberKey))
                            {
                                hsCaliber.Add(strCaliberKey, new CaliberItemCollection());
                            }

                            if (!((CaliberItemCollection)hsCaliber[strCaliberKey]).Contain(strCaliberCode))
                            {
                                ((CaliberItemCollection)hsCaliber[strCaliberKey]).Add(new CaliberItem(strCaliberCode, ""));
                            }
                        }
                    }
                }
                #endregion
                //取每个维度下有数据的单位信息
                Hashtable hsItems = new Hashtable();
                Hashtable hsColumns = new Hashtable();


                #region 每个维度的列信息
                //读取表全部中的维度信息
                if (fform.GetForm(strFormCode).IsMakingDutyOrganSame)
                {
                    // Drops the "Organ" key when making and duty organ are the same, before the
                    // loop below enumerates the keys.
                    hsCaliber.Remove("Organ");
                }
                // For each caliber key the archive items go to hsItems and the column data,
                // limited to the form's columns for that key, goes to hsColumns.
                foreach (string strKey in hsCaliber.Keys)
                {
                    CaliberItemCollection caliberItems = ArchiveFacade.GetCaliberItems(strKey, (CaliberItemCollection)hsCaliber[strKey]);
                    hsItems.Add(strKey, caliberItems);
                    ArrayList columnNames = formContent.CaliberContents[strKey].Archive.Columns.GetColumnNames();
                    ArchiveColumnData archiveColumnData = ArchiveFacade.GetCaliberArchiveColumnData(strKey, (CaliberItemCollection)hsCaliber[strKey], columnNames);


                    hsColumns.Add(strKey, archiveColumnData);
                }
                #endregion
                //项目信息
                ItemAccess itemAccess = new ItemAccess(GetLoginData());
                // Item codes are deduplicated in first-appearance order before one GetItems call.
                Hashtable hsItemCode = new Hashtable();
                ArrayList alItemCode = new ArrayList();
                //去掉重复的项目
                foreach (ItemTarget itemTarget in formContent.ItemTargets)
                {
                    if (!hsItemCode.ContainsKey(itemTarget.ItemCode))
                    {
                        hsItemCode.Add(itemTarget.ItemCode, "");
                        alItemCode.Add(itemTarget.ItemCode);
                    }
                }

                ItemCollection itemCollection = itemAccess.GetItems(alItemCode);

                //金额权限
                OptionDataFacade opFacade = new OptionDataFacade(GetLoginData());
                OptionDataCollection optDataCol = opFacade.GetOptionDatas();
                Hashtable precisionHash = new Hashtable();
                // Precision is keyed 0, 1 and 2 with the matching string arguments, the same as
                // the budget list.
                precisionHash.Add(0, opFacade.GetYuanPrecision("0"));
                precisionHash.Add(1, opFacade.GetYuanPrecision("1"));
                precisionHash.Add(2, opFacade.GetYuanPrecision("2"));

                //组织输出列表中各单元格
                MakingExecListWriter listWriter = new MakingExecListWriter(strOrganName, formContent, hsStyleXml, execBudgetDataCell
                    , iBudgetListRow, itemCollection, list, hsItems, hsColumns, precisionHash, bFormCode, htFormStyle, GetLoginData());
                // styleXml, formCode and organCode are assigned before Operate runs so the writer
                // has them during output.
                listWriter.styleXml = strFormStyle;
                listWriter.formCode = strFormCode;
                listWriter.organCode = strOrgan;
                CellOperation operation = new CellOperation(listWriter);
                string strResult = operation.Operate();

                AnalysisFormRules analyseRule = new AnalysisFormRules(GetLoginData());
                // The written list is passed through ChangeListTitle with "Item" and the two label
                // strings shown, and that result is what the caller gets.
                strResult = analyseRule.ChangeListTitle(strResult, "Item", "预算", "实际");
                return strResult;
            }
            catch (Exception ex)
            {
                return "Err:" + ex.Message;
            }

        }
        /// <summary>
        /// 检验预算表同从预算表的频率是否一致
        /// </summary>
        /// <returns></returns>
        public string checkPeriodSame(string formCode)
        {
            MakingListAccess makelistAccess = new MakingListAccess(GetLoginData());
            // A sub period type of -1 skips the comparison entirely, so the answer is "true" in
            // that case.
            int iSubPeriodType = makelistAccess.GetPeriodType(formCode);
            if (iSubPeriodType != -1)//有从表数据存在
            {
                FormAccess formAccess = new FormAccess(GetLoginData());
                FormContent formContent = formAccess.GetFormContent(formCode);
                // The form's period type is taken from its first item target and converted to int.
                // The answer is "false" only when both values exist and differ, and it is
                // lowercased, so callers compare with "true" or "false".
                int iPeriodType = Convert.ToInt32(formContent.ItemTargets[0].PeriodType);

                if (iSubPeriodType != iPeriodType)
                    return (false).ToString().ToLower();
            }

            return (true).ToString().ToLower();

        }
        /// <summary>
        /// 清空所有的预算数据
        /// </summary>
        /// <returns></returns>
        public string DelAllBudgetDatas(string formCode)
        {
            // The task id is claimed before the delete. Because the early return on a refused
            // claim is inside try, the finally block still calls FreeTask for it.
            string strTaskID = "BM040202";
            try
            {
                LoginData objLoginData = GetLoginData();
                if (!objLoginData.ApplyTask(strTaskID))
                {
                    // A refused task claim is answered with the login data's TaskErrDescript text
                    // instead of "true".
                    return objLoginData.TaskErrDescript;
                }


                MakingListAccess myAccess = new MakingListAccess(GetLoginData());
                 // A successful delete answers "true"; otherwise the access object's ShareString
                 // is returned as the reason.
                 if (myAccess.DelAllBudgetDatas(formCode)) return (true).ToString().ToLower();

                return myAccess.ShareString;
            }
            catch (AppException appException)
            {
                // AppException answers with ErrorCause, and any other exception answers with its
                // Message, so this method never throws to its caller.
                return appException.ErrorCause;
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
            finally
            {
                GetLoginData().FreeTask(strTaskID);
            }
        }

        /// <summary>
        /// 得到预算表的行数
        /// </summary>
        /// <returns></returns>
        public int GetBudgetListRow(string formCode, string versionCode, string organCode)
        {
            MakingListRules RulesObj = new MakingListRules(GetLoginData());
            // Uses the three-code overload of GetBudgetListRow, while GetBudgetDataList calls the
            // overload that takes the request XML.
            return RulesObj.GetBudgetListRow(formCode, versionCode, organCode);
        }
        /// <summary>
        /// 得到实际表的行数
        /// </summary>
        /// <returns></returns>
        public int GetExecBudgetListRow(string formCode,string organCode)
        {
            MakingListRules RulesObj = new MakingListRules(GetLoginData());
            // Delegates straight to the rules object with the form and organ codes, the same call
            // GetExecBudgetDataList makes.
            return RulesObj.GetExecBudgetListRow(formCode, organCode);
        }
        /// <summary>
        /// 把执行数的列表及预算数的列表合并回来,允许只返回预算列表,只返回执行数列表，type不同返回列表格式不同
        /// </summary>
        /// <param name="strResultExec">未整理过的执行数列表，已经经过求列和转换表头</param>
        /// <param name="strResultBudet">未整理过的预算数列表，已经经过求列和转换表头</param>
        public string CombinationList(string strResultExec, string strResultBudet, string type)
        {
            string strResult = "";
            ArrayList strList = new ArrayList();
            // The exec list is added first and the budget list second; CombinationList in
            // AnalysisFormRules receives them in that order, together with type.
            strList.Add(strResultExec);
            strList.Add(strResultBudet);
            try
            {
                AnalysisFormRules RulesObj = new AnalysisFormRules(GetLoginData());
                strResult = RulesObj.CombinationList(strList,type);
                //返回值：XML格式
                return strResult;
            }
            catch (System.Exception e)
            {
                // Errors become "Err:" plus the message, the same convention as the list builders.
                return "Err:" + e.Message;
            }
        }
        /// <summary>
        /// 保存列表格式的数据
        /// </summary>
        /// <param name="xml"></param>
        /// <returns></returns>
        public string SaveBudgetDataList(string xml)
        {


            // Saving claims the same task id as the two delete methods, and the task is freed in
            // finally even when the claim was refused.
            string strTaskID = "BM040202";
            try
            {
                LoginData objLoginData = GetLoginData();
                if (!objLoginData.ApplyTask(strTaskID))
                {
                    return objLoginData.TaskErrDescript;
                }

                using (MakingListRules RulesObj = new MakingListRules(objLoginData))
                {
                    // The rules layer answers with a string: "false" means failure and switches
                    // the answer to its ShareString, and any other string is returned as it is.
                    // The using block disposes the rules object on every path.
                    string strRet = RulesObj.SaveBudgetDataList(xml, objLoginData.UserName);
                    if (strRet != "false") return strRet;
                    else
                    {

                        return RulesObj.ShareString;
                    }
                }

            }
            catch (AppException appException)
            {
                return appException.ErrorCause;
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
            finally
            {
                GetLoginData().FreeTask(strTaskID);
            }


        }
        /// <summary>
        /// 删除列表格式的数据
        /// </summary>
        /// <param name="xml"></param>
        /// <returns></returns>
        public string DelBudgetDataList(string xml)
        {


            string strTaskID = "BM040202";
            try
            {
                LoginData objLoginData = GetLoginData();
                if (!objLoginData.ApplyTask(strTaskID))
                {
                    return objLoginData.TaskErrDescript;
                }
                using (MakingListRules RulesObj = new MakingListRules(objLoginData))
                {
                    // On a successful delete, GetFactDatasForListForm is called with the same XML
                    // before "true" is returned. Its result is not used, but an exception from it
                    // turns the answer into an error message.
                    if (RulesObj.DelBudgetDataList(xml))
                    {

                        RulesObj.GetFactDatasForListForm(xml);
                        return (true).ToString().ToLower();
                    }
                    else
                    {
                        return RulesObj.ShareString;
                    }
                }
            }
            catch (AppException appException)
            {
                return appException.ErrorCause;
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
            finally
            {
                GetLoginData().FreeTask(strTaskID);
            }


        }
        /// <summary>
        /// 报送方法
        /// </summary>
        /// <param name="xml"></param>
        /// <returns>报送是否成功</returns>
        public string SubmitBudgetDataList(string xml)
        {

            // Submit and cancel-submit share this task id, which is claimed and then freed in
            // finally.
            string strTaskID = "BM040203";
            try
            {
                LoginData objLoginData = GetLoginData();
                if (!objLoginData.ApplyTask(strTaskID))
                {
                    return objLoginData.TaskErrDescript;
                }
                using (MakingListRules RulesObj = new MakingListRules(objLoginData))
                {
                    // The user name from the login data is passed so the rules layer gets the
                    // submitting user with the request.
                    if (RulesObj.SubmitBudgetDataList(xml,objLoginData.UserName))
                        return (true).ToString().ToLower();
                    return RulesObj.ShareString; ;
                }
            }
            catch (AppException appException)
            {
                return appException.ErrorCause;
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
            finally
            {
                GetLoginData().FreeTask(strTaskID);
            }

        }
        /// <summary>
        /// 收回报送
        /// </summary>
        /// <param name="xml"></param>
        /// <returns></returns>
        public string CancelSubmitBudgetDataList(string xml)
        {
            // Cancelling a submission takes only the XML. "true" means success, and otherwise the
            // rules object's ShareString is the answer.
            string strTaskID = "BM040203";
            try
            {
                LoginData objLoginData = GetLoginData();
                if (!objLoginData.ApplyTask(strTaskID))
                {
                    return objLoginData.TaskErrDescript;
                }
                using (MakingListRules RulesObj = new MakingListRules(objLoginData))
                {
                    if (RulesObj.CancelSubmitBudgetDataList(xml)) return (true).ToString().ToLower();
                    return RulesObj.ShareString; ;
                }
            }
            catch (AppException appException)
            {
                return appException.ErrorCause;
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
            finally
            {
                GetLoginData().FreeTask(strTaskID);
            }

        }
        /// <summary>
        /// 审核
        /// </summary>
        /// <param name="xml"></param>
        /// <returns>审核是否成功</returns>
        public string AuditingBudgetDataList(string xml)
        {

            // Audit and cancel-audit share this task id.
            string strTaskID = "BM040204";
            try
            {
                LoginData objLoginData = GetLoginData();
                if (!objLoginData.ApplyTask(strTaskID))
                {
                    return objLoginData.TaskErrDescript;
                }

                using (MakingListRules RulesObj = new MakingListRules(objLoginData))
                {
                    if (RulesObj.AuditingBudgetDataList(xml, objLoginData.UserName))
                    {
                        // Even after a successful audit, a non-empty ShareString is returned
                        // instead of "true", so a caller can get message text on success and must
                        // not treat every answer other than "true" as failure.
                        if (RulesObj.ShareString != null && RulesObj.ShareString.Length > 0)
                            return RulesObj.ShareString;
                        return (true).ToString().ToLower();
                    }
                    else
                    {
                        return RulesObj.ShareString; ;
                    }
                }
            }
            catch (AppException appException)
            {
                return appException.ErrorCause;
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
            finally
            {
                GetLoginData().FreeTask(strTaskID);
            }

        }
        /// <summary>
        /// 收回审核
        /// </summary>
        /// <param name="xml"></param>
        /// <returns></returns>
        public string CancelAuditingBudgetDataList(string xml)
        {
            // Same pattern as cancelling a submission, under the audit task id.
            string strTaskID = "BM040204";
            try
            {

                LoginData objLoginData = GetLoginData();
                if (!objLoginData.ApplyTask(strTaskID))
                {
                    return objLoginData.TaskErrDescript;
                }
                using (MakingListRules RulesObj = new MakingListRules(objLoginData))
                {
                    if (RulesObj.CancelAuditingBudgetDataList(xml)) return (true).ToString().ToLower();
                    return RulesObj.ShareString;
                }
            }
            catch (AppException appException)
            {
                return appException.ErrorCause;
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
            finally
            {
                GetLoginData().FreeTask(strTaskID);
            }

        }
        /// <summary>
        /// 检查单位制表权限
        /// </summary>
        /// <param name="organCode">单位代码</param>
        /// <param name="formCode">表格式代码</param>
        /// <returns></returns>
        public string CheckRelations(string organCode, string formCode)
        {
            // The answer has two parts joined by a single quote: "true" or "false" from
            // IsLegalityMakingOrgan, then "1" or "0" for whether the organ's form codes include
            // this form. For example, a legal organ that is not registered for the form gets
            // "true'0".
            string strReturn = "";

            FormOrganAccess strAccess = new FormOrganAccess(GetLoginData());
            if (strAccess.IsLegalityMakingOrgan(formCode, organCode))
            {
                strReturn = "true";
            }
            else
            {
                strReturn = "false";

            }
            if (strAccess.GetFormCodes(organCode).Contains(formCode)) strReturn += "'1";
            else strReturn += "'0";
            return strReturn;
        }
        /// <summary>
        /// Answers "true" when the execute-version table has a row whose cVersionCode equals
        /// versionCode, otherwise "false". A null code is treated as an empty string, and single
        /// quotes are doubled so the value stays inside the quoted literal of the DataTable.Select
        /// filter.
        /// </summary>
        public string IsExecVersion(string versionCode)
        {
            using (MakingReleaseAccess access = new MakingReleaseAccess(GetLoginData()))
            {
                if (access.GetExecuteVersion().Select("cVersionCode = '" + (versionCode ?? "").Replace("'", "''") + "'").Length > 0) return "true";
                return "false";
            }
        }

        /// <summary>
        /// 取录表或分析表的列标题列表
        /// </summary>
        /// <param name="formCode"></param>
        /// <param name="styleXml"></param>
        /// <returns></returns>
        public string GetListFormHeadCell(string formCode, string styleXml)
        {
            // Builds the head cells of a list from the form, all items (GetItems with no filter),
            // the precision table and a style map built from the caller's styleXml. Errors come
            // back as "Err:" text.
            string strResult = "";
            try
            {
                //表格式
                FormFacade fform = new FormFacade(GetLoginData());
                FormContent form = fform.GetFormContent(formCode);
                //项目
                ItemAccess itemAccess = new ItemAccess(GetLoginData());
                ItemCollection itemCollection = itemAccess.GetItems();
                OptionDataFacade opFacade = new OptionDataFacade(GetLoginData());
                Hashtable precitionHT = new Hashtable();
                precitionHT.Add(0, opFacade.GetYuanPrecision("0"));
                precitionHT.Add(1, opFacade.GetYuanPrecision("1"));
                precitionHT.Add(2, opFacade.GetYuanPrecision("2"));

                Hashtable htFormStyle = new Hashtable();
                // styleXml goes to GetFormStyleHT unchanged, so an empty string gives the default
                // column layout and any other value must load as XML whose root's children are the
                // style nodes.
                htFormStyle = GetFormStyleHT(formCode, styleXml);

                strResult = new CellOperation(new MakingListHeadWriter(form, itemCollection, precitionHT, htFormStyle, styleXml)).Operate();
            }
            catch (System.Exception e)
            {
                return "Err:" + e.Message;
            }
            return strResult;
        }
        /// <summary>
        /// 根据选择的表格式，取相应的所有列，项目目标，用于机构中式样的设定
        /// </summary>
        /// <param name="formCode"></param>
        /// <returns></returns>
        public string GetAllColumnsForCell(string formCode)
        {
            string strResult = "";
            try
            {
                //表格式
                FormFacade fform = new FormFacade(GetLoginData());
                FormContent form = fform.GetFormContent(formCode);
                String strStyle=fform.GetStyleData(formCode).StyleOption;
                Hashtable htStyle = new Hashtable();
                // Stored styles are parsed only when the option is neither empty nor an empty
                // StyleOption element; otherwise htStyle stays empty and the writer gets no user
                // layout.
                if (strStyle != "" && strStyle != "<StyleOption></StyleOption>")
                {//如果定义了样式，使用用户定义的样式
                    XmlDocument doc = new XmlDocument();
                    doc.LoadXml(strStyle);
                    XmlElement styleDoc = doc.DocumentElement;
                    // The style nodes are read one level down, under the root's first child.
                    // htStyle is keyed by the Order attribute as a string, not an int, and holds
                    // the outer XML of each node's first child. A repeated Order makes
                    // Hashtable.Add throw, which becomes an "Err:" answer.
                    foreach (XmlNode stylenode in styleDoc.ChildNodes[0].ChildNodes)
                    {
                        string strI = stylenode.Attributes.GetNamedItem("Order").Value;
                        htStyle.Add(strI, stylenode.FirstChild.OuterXml);
                    }
                }

                //项目
                ItemAccess itemAccess = new ItemAccess(GetLoginData());
                ItemCollection itemCollection = itemAccess.GetItems();
                strResult = new CellOperation(new MakingListStyleCellWriter(form, itemCollection, htStyle)).Operate();
            }
            catch (System.Exception e)
            {
                return "Err:" + e.Message;
            }
            return strResult;
        }
        /// <summary>
        /// 取决表样式中的列对应的键的Hashtable
        /// </summary>
        /// <param name="formCode">表格式代码</param>
        /// <param name="styleXml">样式的xmlDoc内容</param>
        /// <returns>key是样式中的各列的标题对应的名称，value是样式中对appro应的列</returns>
        public Hashtable GetFormStyleHT(string formCode, string styleXml)
        {
            //key是样式中的各列的标题对应的名称，value是样式中对appro应的列
            Hashtable hsStyle = new Hashtable();
            FormFacade fform = new FormFacade(GetLoginData());
            FormContent formContent = fform.GetFormContent(formCode);
            // Without a style, the layout counts from 1 and increments before each add, so the
            // first caliber gets index 2. Each caliber is followed by its columns, then period,
            // then item targets, then three person columns for row-making forms. For example, one
            // caliber with two columns and two targets on a form without row making gives caliber
            // 2, columns 3 and 4, period 5 and targets 6 and 7.
            int iStyleColumns = 1;
            if (styleXml == "")//没有定义样式
            {
                foreach (ArchiveContent archContent in formContent.CaliberContents)//先加载项目的列
                {
                    iStyleColumns++;
                    // Caliber keys are stored bare and columns as key, a single quote, then column
                    // code, the formats the title loops look up.
                    hsStyle.Add(archContent.Archive.Key, iStyleColumns);
                    foreach (ArchiveColumn Acolumn in archContent.Archive.Columns)
                    {
                        iStyleColumns++;
                        hsStyle.Add(archContent.Archive.Key + "'" + Acolumn.ColumnCode, iStyleColumns); 
                    }
                }
                iStyleColumns++;
                hsStyle.Add("period", iStyleColumns);
                foreach (ItemTarget itemtarget in formContent.ItemTargets)//项目加载项目指标
                {
                    iStyleColumns++;
                    hsStyle.Add(itemtarget.ItemCode + "'" + itemtarget.TargetCode, iStyleColumns);
                }
                // Only row-making forms get the cOrganizer, cSubmitter and cAuditor indexes, after
                // all item targets.
                if (formContent.BgForm.IsRowMaking )
                {
                    iStyleColumns++;
                    hsStyle.Add("cOrganizer", iStyleColumns);
                    iStyleColumns++;
                    hsStyle.Add("cSubmitter", iStyleColumns);
                    iStyleColumns++;
                    hsStyle.Add("cAuditor", iStyleColumns);
                }
               
            }
            else //有定义了样式
            {
                XmlDocument doc = new XmlDocument();
                doc.LoadXml(styleXml);
                XmlElement styleDoc = doc.DocumentElement;
                // With a style, each node's Order attribute plus one is its index, so Order 1 maps
                // to 2 and lines up with the default layout's first column. Every node needs Order
                // and a Title child with Type, or the lookups fail on null.
                foreach (XmlNode stylenode in styleDoc.ChildNodes)
                {
                    int i = Convert.ToInt32(stylenode.Attributes.GetNamedItem("Order").InnerText);
                    XmlNode titlenode = stylenode.SelectSingleNode("Title");
                    string sType = titlenode.Attributes.GetNamedItem("Type").InnerText;
                    string sKey = "";

                    // Type decides the key: Caliber and Person use Key, Column joins CaliberKey
                    // and Key, Period uses "period", and ItemTarget joins item and target codes.
                    // Unknown types are skipped, and a repeated key makes Add throw.
                    switch (sType)
                    {
                        case "Caliber":
                            sKey = titlenode.Attributes.GetNamedItem("Key").InnerText;
                            hsStyle.Add(sKey, i + 1); break;
                        case "Column":
                            string CaliberKey = titlenode.Attributes.GetNamedItem("CaliberKey").InnerText;
                            sKey = titlenode.Attributes.GetNamedItem("Key").InnerText;
                            hsStyle.Add(CaliberKey + "'" + sKey, i + 1); 
                            break;
                        case "Period":
                            hsStyle.Add("period", i + 1); break;
                        case "ItemTarget":
                            string itemCode = titlenode.Attributes.GetNamedItem("ItemCode").InnerText;
                            string targetCode = titlenode.Attributes.GetNamedItem("TargetCode").InnerText;
                            hsStyle.Add(itemCode + "'" + targetCode, i + 1); break;
                        case "Person":
                            sKey = titlenode.Attributes.GetNamedItem("Key").InnerText;
                            hsStyle.Add(sKey, i + 1); break;
                        default:
                            break;
                    }
                }
            }
            return hsStyle;
        }

        /// <summary>
        /// 取决表样式中的列对应的键的Hashtable(执行数)
        /// </summary>
        /// <param name="formCode">表格式代码</param>
        /// <param name="styleXml">样式的xmlDoc内容</param>
        /// <returns>key是样式中的各列的标题对应的名称，value是样式中对appro应的列</returns>
        public Hashtable GetFormStyleHTForExec(string formCode, string styleXml)
        {
            //key是样式中的各列的标题对应的名称，value是样式中对appro应的列
            Hashtable hsStyle = new Hashtable();
            FormFacade fform = new FormFacade(GetLoginData());
            FormContent formContent = fform.GetFormContent(formCode);
            // Exec layouts count from 0, so without a style the first caliber gets index 1, one
            // lower than GetFormStyleHT. No person columns are ever mapped here.
            int iStyleColumns = 0;//待调整的样式列
            if (styleXml == "")//没有定义样式
            {
                foreach (ArchiveContent archContent in formContent.CaliberContents)//先加载项目的列
                {
                    iStyleColumns++;
                    hsStyle.Add(archContent.Archive.Key, iStyleColumns);
                    foreach (ArchiveColumn Acolumn in archContent.Archive.Columns)
                    {
                        iStyleColumns++;
                        hsStyle.Add(archContent.Archive.Key + "'" + Acolumn.ColumnCode, iStyleColumns); 
                    }
                }
                iStyleColumns++;
                hsStyle.Add("period", iStyleColumns);
                foreach (ItemTarget itemtarget in formContent.ItemTargets)//项目加载项目指标
                {
                    iStyleColumns++;
                    // Target codes are rewritten by replacing their second character with "2", the
                    // same rewrite GetExecBudgetDataList makes, on this formContent's item
                    // targets, so keys match the rewritten titles.
                    itemtarget.TargetCode = itemtarget.TargetCode.Substring(0, 1) + "2" + itemtarget.TargetCode.Substring(2);
                    hsStyle.Add(itemtarget.ItemCode + "'" + itemtarget.TargetCode, iStyleColumns);
                }

            }
            else //有定义了样式
            {
                // With a style, iRelativeTo counts the Person nodes met so far, and every later
                // node's index is its Order minus that count, which closes the gaps those columns
                // leave. For example, Orders 1 Caliber, 2 Person, 3 Period give Caliber 1 and
                // Period 2. Only Person nodes earlier in document order shift a node.
                int iRelativeTo = 0;//录表时使用绝对列数
                XmlDocument doc = new XmlDocument();
                doc.LoadXml(styleXml);
                XmlElement styleDoc = doc.DocumentElement;
                foreach (XmlNode stylenode in styleDoc.ChildNodes)
                {
                    int i = Convert.ToInt32(stylenode.Attributes.GetNamedItem("Order").InnerText);
                    XmlNode titlenode = stylenode.SelectSingleNode("Title");
                    string sType = titlenode.Attributes.GetNamedItem("Type").InnerText;
                    string sKey = "";

                    switch (sType)
                    {
                        case "Caliber":
                            sKey = titlenode.Attributes.GetNamedItem("Key").InnerText;
                            hsStyle.Add(sKey, i - iRelativeTo); break;
                        case "Column":
                            string CaliberKey = titlenode.Attributes.GetNamedItem("CaliberKey").InnerText;
                            sKey = titlenode.Attributes.GetNamedItem("Key").InnerText;
                            hsStyle.Add(CaliberKey + "'" + sKey, i - iRelativeTo); 
                            break;
                        case "Period":
                            hsStyle.Add("period", i - iRelativeTo); break;
                        case "ItemTarget":
                            string itemCode = titlenode.Attributes.GetNamedItem("ItemCode").InnerText;
                            string targetCode = titlenode.Attributes.GetNamedItem("TargetCode").InnerText;
                            // The style's own target codes get the same second-character rewrite,
                            // so a stored "A1B" is keyed as "A2B" and matches the exec titles.
                            targetCode = targetCode.Substring(0, 1) + "2" + targetCode.Substring(2);
                            hsStyle.Add(itemCode + "'" + targetCode, i - iRelativeTo); break;
                        case "Person":
                            iRelativeTo++;
                            break;
                        default:
                            break;
                    }
                }
            }
            return hsStyle;
        }
    }
}

/*
 * Packages a budget setup for sending down to a subordinate organization as one XML document
 * rooted at BgSystemDown, and applies such a document on import. Export first walks the chosen
 * forms in ExportForm, which writes each form's XML and records the genres, item types, items and
 * target groups it references in instance fields. Export then has the access classes expand those
 * records into full data and writes one section per kind, including code rules, versions,
 * reporting departments and making organs, plus formulas and hypotheses when the condition flags
 * ask for them. Import reads the sections back inside one transaction: code rules, versions,
 * genres, item types, items, targets, the optional sections, then forms, making organs and
 * reporting departments, rolling everything back if any step throws. SystemDownCondition carries
 * the form codes and the two flags between the two sides.
 */
using System;
using System.Xml;
using SELSARO.U8.Budget.SystemFramework;
using SELSARO.U8.Budget.SystemFramework.DataExchange;
using SELSARO.U8.Budget.BO;
using SELSARO.U8.Budget.Access;
using System.Collections;
using System.Data;

namespace SELSARO.U8.Budget.Rules
{
    /// <summary>
    /// 体系下发
    /// </summary>
    public class BgSystemExchange : RulesBase, IDataExchange
    {
        /// <summary>
        /// 预算表数据
        /// </summary>
        public const string FormData = "FormData";
        /// <summary>
        /// 预算类型数据
        /// </summary>
        public const string GenreData = "GenreData";
        /// <summary>
        /// 预算项目类型数据
        /// </summary>
        public const string ItemTypeData = "ItemTypeData";
        /// <summary>
        /// 预算项目数据
        /// </summary>
        public const string ItemData = "ItemData";
        /// <summary>
        /// 预算指标
        /// </summary>
        public const string TargetData = "TargetData";
        /// <summary>
        /// 预算版本
        /// </summary>
        public const string VersionData = "VersionData";
        /// <summary>
        /// 填报部门
        /// </summary>
        public const string FormOrganItemData = "FormOrganItemData";
        /// <summary>
        /// 输入口径
        /// </summary>
        public const string InputCaliberCombination = "InputCaliberCombination";
        /// <summary>
        /// 预算假设
        /// </summary>
        public const string FormHypConstitute = "FormHypConstitute";
        /// <summary>
        /// 内部预算表的校验公式
        /// </summary>
        public const string InnerFormCheckFormulaData = "InnerFormCheckFormulaData";
        /// <summary>
        /// 预算取数公式
        /// </summary>
        public const string ItemFormulaData = "ItemFormulaData";
        
        /// <summary>
        /// 预算假设
        /// </summary>
        public const string HypothesisData = "HypothesisData";
        /// <summary>
        /// 编报组织的设置
        /// </summary>
        public const string MakingOrganData = "MakingOrganData";
        /// <summary>
        /// 编码方案
        /// </summary>
        public const string CodeRuleData = "CodeRuleData";
        private FormOrganAccess aFormOrganAccess;
        /// <summary>
        /// Created in Export and used by ExportForm, so ExportForm only works after Export has set
        /// it.
        /// </summary>
        private FormAccess aFormAccess;

        /// <summary>
        /// Accumulators shared by Export and ExportForm; Export recreates all of them before each
        /// run, so nothing carries over from an earlier export on the same instance.
        /// </summary>
        private ItemCollection bgItems;
        private GenreCollection genres;
        private ItemTypeCollection itemTypes;
        private FormformulaRules aFormformulaRules;
        private TargetGroupCollection targetGroups;
        /// <summary>
        /// Used as a set of target group codes, with each code stored as both key and value, so a
        /// group referenced by several targets or forms is recorded once.
        /// </summary>
        private Hashtable htTargetGroups;

        public BgSystemExchange(LoginData objLogin, TransactionWrapper tran)
            : base(objLogin, tran)
        { }
         #region IDataExchange 成员

        public string GetId()
        {
            // The same text is used as the root element name of the exported document.
            return "BgSystemDown";
        }

        public string GetName()
        {
            return "体系下发";
        }

        public Condition GetCondition()
        {
            // Export and Import cast the condition to SystemDownCondition, so callers must fill in
            // this type for them to read the form codes and flags.
            return new SystemDownCondition();
        }
        #region 导出
        /// <summary>
        /// For each form code, builds the form's XML with its coordinate constraints, style, input
        /// caliber combinations, hypothesis constitution and internal check formulas, and appends
        /// it to eleFormData. Genres and item types are recorded only by code here; Export later
        /// swaps these partial records for full ones.
        /// </summary>
        private void ExportForm(ArrayList formCodes, XmlElement eleFormData, bool bHypDown)
        {
            foreach (string strFormCode in formCodes)
            {
                FormContent content = aFormAccess.GetFormContent(strFormCode);
                XmlDocument doc = content.GetXmlDoc(false);
                //将下发的坐标约束表封装进Form中
                CoordinateConstituteTable downCCTable = aFormAccess.GetDownCoordinateConstitute(strFormCode);
                // Appending through InnerXml reparses the root's whole content as a string, so the
                // appended text must be well-formed XML fragments.
                doc.DocumentElement.InnerXml += downCCTable.GetXml();
                //获得预算表的样式,加入到Form中
                StyleData styleData = aFormAccess.GetStyleData(strFormCode);
                doc.DocumentElement.InnerXml += styleData.GetXmlDoc().DocumentElement.InnerXml;

                //追加应执行的输入口径组合
                XmlElement eleInput = doc.CreateElement(InputCaliberCombination);
                eleInput.InnerXml = aFormAccess.GetInputCaliberCombinationTable(strFormCode).GetXml();
                doc.DocumentElement.AppendChild(eleInput);
                //获得预算表的假设构成集合,加入到Form中
                XmlElement eleHypConstitute = doc.CreateElement(FormHypConstitute);
                FormHypothesisCollection aFormHypCol = aFormAccess.GetFormHypothesis(strFormCode);
                // A form that uses hypotheses can only be sent with the hypothesis flag on,
                // because Export writes the HypothesisData section only when IsHypothesisDown is
                // true; otherwise the receiver would get references without the hypotheses
                // themselves.
                if (aFormHypCol.Count > 0)
                {
                    if (bHypDown == false)
                    {
                        throw new AppException("由于预算表样中插入了预算假设,[下发假设]选项必须勾上!");
                    }
                }
                // Added even when the collection is empty, so every exported form carries this
                // child element.
                eleHypConstitute.InnerXml = aFormHypCol.GetXml();
                doc.DocumentElement.AppendChild(eleHypConstitute);

                //预算内部检查公式
                DataExchange dataExchange = new DataExchange();
                SystemDownCondition condition = new SystemDownCondition();
                dataExchange.Condition = condition;
                condition.DownFormCodes = new ArrayList();
                condition.DownFormCodes.Add(strFormCode);
                string xmlEFC = this.aFormformulaRules.Export(dataExchange).ContentValueXML;
                XmlElement eleEFC = doc.CreateElement(InnerFormCheckFormulaData);
                eleEFC.InnerXml = xmlEFC;
                doc.DocumentElement.AppendChild(eleEFC);

                // Each form document is serialized and appended as one child of FormData; Import
                // finds them again with the path FormData/Form.
                eleFormData.InnerXml += doc.InnerXml;
                //同时获得预算表对应的相应的:
                //1.预算类型
                if (!this.genres.Contains(content.BgForm.GenreCode))
                {
                    Genre genre = new Genre();
                    genre.GenreCode = content.BgForm.GenreCode;
                    genres.Add(genre);
                }
                foreach (Item item in content.Items)
                {

                    //2.预算项目类型
                    if (!this.itemTypes.Contains(item.ItemTypeCode))
                    {
                        ItemType itemType = new ItemType();
                        itemType.ItemTypeCode = item.ItemTypeCode;
                        this.itemTypes.Add(itemType);
                    }
                    //3. 预算项目
                    if (!this.bgItems.Contains(item.ItemCode))
                    {
                        this.bgItems.Add(item);
                    }
                }

                foreach (BudgetTarget target in content.Targets)
                {
                    //4.指标
                    string sTargetGroupCode = BudgetTarget.GetTargetGroupCode(target.Code);
                    if (!this.htTargetGroups.ContainsKey(sTargetGroupCode))
                    {
                        this.htTargetGroups.Add(sTargetGroupCode, sTargetGroupCode);
                    }
                }
            }
        }
        /// <summary>
        /// 导出编码方案
        /// </summary>
        /// <param name="docData"></param>
        private void ExportCodeRule(XmlDocument docData)
        {
            XmlElement eleCode = docData.CreateElement(CodeRuleData);
            docData.DocumentElement.AppendChild(eleCode);
            // Builds its own CodeRuleAccess with a null transaction instead of the instance's.
            CodeRuleAccess access = new CodeRuleAccess(this.GetLoginData(), null);
            eleCode.InnerXml = access.GetCodeRules().GetXml();
        }
        /// <summary>
        /// Runs the export in a fixed order: forms first, since they fill the accumulators, then
        /// the preview, code rules, versions, genres, item types, items, reporting departments,
        /// targets, optional formulas and hypotheses, and making organs. The content goes to
        /// ContentValueXML and the preview to PreviewValueXML.
        /// </summary>
        public DataExchange Export(DataExchange objDataExchange)
        {

            // The destination organization filters both the reporting departments and the making
            // organs that are sent.
            string sDestinationOrgCode = objDataExchange.Condition.DestinationOrgCode;

            this.aFormOrganAccess = new FormOrganAccess(GetLoginData(), Transaction);
            // Throws InvalidCastException if the caller passed any other Condition type.
            SystemDownCondition condition = (SystemDownCondition)objDataExchange.Condition;
            ArrayList formCodes = condition.DownFormCodes;
            aFormAccess = new FormAccess(GetLoginData(), Transaction);
           
            XmlDocument docData = new XmlDocument();
            docData.LoadXml("<BgSystemDown/>");
            XmlElement eleFormData = docData.CreateElement(FormData);
            docData.DocumentElement.AppendChild(eleFormData);
            this.bgItems = new ItemCollection();
            this.genres = new GenreCollection();
            this.itemTypes = new ItemTypeCollection();
            this.aFormformulaRules = new FormformulaRules(GetLoginData(), Transaction);
            this.targetGroups = new TargetGroupCollection();
            this.htTargetGroups = new Hashtable();
            ExportForm(formCodes, eleFormData, condition.IsHypothesisDown);
            // The preview holds one row per requested form with its code and name; it is separate
            // from the content that Import reads.
            PreviewTable previewTable = new PreviewTable();
            previewTable.Columns.Add(new PreviewColumn("预算表编码"));
            previewTable.Columns.Add(new PreviewColumn("预算表名称"));
            foreach (string formCode in formCodes)
            {
                PreviewRow previewRow = previewTable.NewRow();
                previewRow[0] = formCode;
                previewRow[1] = new FormAccess(GetLoginData(), Transaction).GetForm(formCode).Name;
                previewTable.Rows.Add(previewRow);
            }
            objDataExchange.PreviewValueXML = previewTable.GetXml();

            //导出编码方案
            this.ExportCodeRule(docData);
            //导出预算版本
            this.ExportVersion(docData);
            //导出预算类型
            GenreAccess genreAccess = new GenreAccess(GetLoginData(), Transaction);
            // Replaces the code-only genre records with the full genres returned for them, so the
            // section holds complete data.
            genres = genreAccess.GetDownGenres(genres);
            XmlElement eleGenreData = docData.CreateElement(GenreData);
            docData.DocumentElement.AppendChild(eleGenreData);
            eleGenreData.InnerXml = genres.GetXml();

            //预算项目类型
            ItemTypeAccess aItemTypeAccess = new ItemTypeAccess(GetLoginData(), Transaction);
            // Same expansion as for genres, turning the code-only item types into full records.
            this.itemTypes = aItemTypeAccess.GetDownItemTypes(itemTypes);
            XmlElement eleItemTypeData = docData.CreateElement(ItemTypeData);
            docData.DocumentElement.AppendChild(eleItemTypeData);
            eleItemTypeData.InnerXml = itemTypes.GetXml();
            //预算项目
            ItemAccess aItemAccess = new ItemAccess(GetLoginData(), Transaction);
            // The items gathered from the forms go through the same expansion before being
            // written.
            this.bgItems = aItemAccess.GetDownItems(bgItems);
            XmlElement eleItemData = docData.CreateElement(ItemData);
            docData.DocumentElement.AppendChild(eleItemData);
            eleItemData.InnerXml = bgItems.GetXml();


            //填报部门
            FormOrganItemAccess aFormOrganItemAccess = new FormOrganItemAccess(GetLoginData(), Transaction);
            // Selected by form codes and destination organization instead of from the
            // accumulators.
            FormOrganItemCollection aFormOrganItemCol = aFormOrganItemAccess.GetDownFormOrganItems(formCodes, sDestinationOrgCode);
            XmlElement eleFormOrganItemData = docData.CreateElement(FormOrganItemData);
            docData.DocumentElement.AppendChild(eleFormOrganItemData);
            eleFormOrganItemData.InnerXml = aFormOrganItemCol.GetXml();

            //预算指标
            TargetAccess aTargetAccess = new TargetAccess(GetLoginData(), Transaction);
            // Loads every target group and keeps those whose codes were recorded, looking each one
            // up with the collection's code indexer.
            TargetGroupCollection aTargetGroupCol = aTargetAccess.GetTargetGroups();
            foreach (string targetCode in htTargetGroups.Keys)
            {
                targetGroups.Add(aTargetGroupCol[targetCode]);
            }
            XmlElement eleTargetData = docData.CreateElement(TargetData);
            docData.DocumentElement.AppendChild(eleTargetData);
            eleTargetData.InnerXml = targetGroups.GetXml();
            // The formula and hypothesis sections exist only when their flags are set; Import
            // reads them whenever its own condition has the same flags, so both sides must agree.
            if (condition.IsFormualDown == true)
            {
                this.ExportFormula(docData);
            }
            
            if (condition.IsHypothesisDown == true)
            {
                this.ExportHypothesis(docData);
            }
            this.ExportMakingOrgan(sDestinationOrgCode, formCodes, docData);
            // The returned exchange object is the one passed in, now carrying both the preview and
            // the content XML.
            objDataExchange.ContentValueXML = docData.InnerXml;
            return objDataExchange;
        }
        #region 导出预算系统公共资源
        /// <summary>
        /// 导出预算版本
        /// </summary>
        private void ExportVersion(XmlDocument docData)
        {
            XmlElement versionData = docData.CreateElement(VersionData);
            docData.DocumentElement.AppendChild(versionData);
            VersionRules rules = new VersionRules(this.GetLoginData(), this.Transaction);
            // The version section holds whatever VersionRules.Export returns; it does not depend
            // on the chosen forms.
            versionData.InnerXml = rules.Export();
        }

        #endregion
        /// <summary>
        /// 导出预算表的编报组织
        /// </summary>
        private void ExportMakingOrgan(string organCode , ArrayList formCodes, XmlDocument docData)
        {
            // Making organ settings are limited to the destination organization and the chosen
            // forms, the same inputs used for reporting departments.
            FormOrganExchange rules = new FormOrganExchange(this.GetLoginData(), this.Transaction);
            XmlElement makingOrgan = docData.CreateElement(MakingOrganData);
            makingOrgan.InnerXml = rules.Export(organCode, formCodes);
            docData.DocumentElement.AppendChild(makingOrgan);
        }
        /// <summary>
        /// 导出预算取数公式
        /// </summary>
        private void ExportFormula(XmlDocument docData)
        {
            FormulaExchange rules = new FormulaExchange(this.GetLoginData(), this.Transaction);
            XmlElement eleFormula = docData.CreateElement(ItemFormulaData);
            docData.DocumentElement.AppendChild(eleFormula);
            // The formula section comes from FormulaExchange.Export with no form filter, unlike
            // the per-form check formulas written inside each form.
            eleFormula.InnerXml = rules.Export();
        }
        /// <summary>
        /// 导出预算假设
        /// </summary>
        private void ExportHypothesis(XmlDocument docData)
        {
            HypothesisExchange rules = new HypothesisExchange(this.GetLoginData(), this.Transaction);
            XmlElement eleHypothesis = docData.CreateElement(HypothesisData);
            // The hypothesis section comes from HypothesisExchange.Export with no form filter;
            // ExportForm has already checked that forms using hypotheses have this flag on.
            eleHypothesis.InnerXml = rules.Export();
            docData.DocumentElement.AppendChild(eleHypothesis);
        }
        
        #endregion
        /// <summary>
        /// 校验编码方案
        /// </summary>
        /// <param name="doc"></param>
        private void CheckCodeRule(XmlDocument doc)
        {
            // Compares the item type, item and genre code rules in the package with the local
            // ones, in that order, and throws on the first mismatch. Each of these three keys must
            // be present in both collections.
            string xmlCode = doc.DocumentElement.SelectSingleNode(CodeRuleData).InnerXml;
            CodeRuleCollection downCodes = new CodeRuleCollection();
            downCodes.ReadXml(xmlCode);
           
            CodeRuleAccess access = new CodeRuleAccess(this.GetLoginData(), this.Transaction);
            CodeRuleCollection localCodes = access.GetCodeRules();
            string ruleItemType = downCodes["ItemType"].Rule;
            if (ruleItemType != localCodes["ItemType"].Rule)
            {
                throw new AppException("本级的预算项目类型编码方案必须与下发的预算项目类型编码方案(" + ruleItemType + ")相同,才能接收!");
            }
            string ruleItem = downCodes["Item"].Rule;
            if (ruleItem != localCodes["Item"].Rule)
            {
                throw new AppException("本级的预算项目编码方案必须与下发的预算项目编码方案(" + ruleItem + ")相同,才能接收!");
            }
            string ruleGenre = downCodes["Genre"].Rule;
            if (ruleGenre != localCodes["Genre"].Rule)
            {
                throw new AppException("本级的预算类型编码方案必须与下发的预算类型编码方案(" + ruleGenre + ")相同,才能接收!");
            }
        }
 
        /// <summary>
        /// Applies a package made by Export. All writes share the instance's transaction, which is
        /// opened and begun before the submitted-form check, committed only after the last section,
        /// and rolled back if anything throws.
        /// </summary>
        public void Import(DataExchange objDataExchange)
        {
            try
            {
                Transaction.Open();
                Transaction.Begin();
                //判断编报表单中不能存在"已提交"的单据，如存在终止接收
                MakingAccess maAccess = new MakingAccess(GetLoginData(), Transaction);
                if (!maAccess.FormIsNotSubmit(""))
                {
                    throw new AppException("Group.006");
                }
                SystemDownCondition condition = (SystemDownCondition)objDataExchange.Condition;
                XmlDocument docData = new XmlDocument();
                // With no resolver, external resources such as DTDs or entities named in the
                // received XML are not fetched while it loads.
                docData.XmlResolver = null;
                docData.LoadXml(objDataExchange.ContentValueXML);

                //校验编码方案
                string xmlCode = docData.DocumentElement.SelectSingleNode(CodeRuleData).InnerXml;
                CodeRuleCollection downCodeRules = new CodeRuleCollection();
                downCodeRules.ReadXml(xmlCode);
                CodeRuleRules ruleCodeRule = new CodeRuleRules(this.GetLoginData(), this.Transaction);
                CodeRuleCollection aCodeRuleCollPre = ruleCodeRule.GetCodeRules();
                CodeRuleCollection aCodeRuleCollFinal = new CodeRuleCollection();

                foreach (CodeRule tmpCodeRule in downCodeRules)
                {
                    if (aCodeRuleCollPre.Contains(tmpCodeRule.ObjectKey))
                    {
                        if (tmpCodeRule.Rule != aCodeRuleCollPre[tmpCodeRule.ObjectKey].Rule)
                        {
                            aCodeRuleCollPre[tmpCodeRule.ObjectKey].Rule = tmpCodeRule.Rule;
                            aCodeRuleCollPre[tmpCodeRule.ObjectKey].Stamp = tmpCodeRule.Stamp;
                            aCodeRuleCollFinal.Add(aCodeRuleCollPre[tmpCodeRule.ObjectKey]);
                        } 
                    }
                    else
                    {
                        // Clears the incoming stamp so the insert is not checked against a local
                        // stamp that does not exist.
                        tmpCodeRule.Stamp = "";//设为空，防止时间戳不一致导致Update失败
                        aCodeRuleCollFinal.Add(tmpCodeRule);
                    }
                }
                // Update runs only when at least one rule was added or changed.
                if (aCodeRuleCollFinal.Count > 0)
                {
                    ruleCodeRule.Update(aCodeRuleCollFinal);
                }

                //导入预算版本
                string xmlVersion = docData.DocumentElement.SelectSingleNode(VersionData).InnerXml;
                VersionRules versionRules = new VersionRules(GetLoginData(), this.Transaction);
                versionRules.Import(xmlVersion);

                //导入预算类型
                GenreCollection genreCol = new GenreCollection();
                genreCol.ReadXml(docData.DocumentElement.SelectSingleNode(GenreData).InnerXml);
                GenreExchange genreExchange = new GenreExchange(this.GetLoginData(), this.Transaction);
                genreExchange.Import(genreCol);

                //导入预算项目类型
                ItemTypeCollection itemTypeCol = new ItemTypeCollection();
                itemTypeCol.ReadXml(docData.DocumentElement.SelectSingleNode(ItemTypeData).InnerXml);
                ItemTypeExchange itemTypeExchange = new ItemTypeExchange(this.GetLoginData(), this.Transaction);
                itemTypeExchange.Import(itemTypeCol);
                //导入预算项目
                ItemCollection itemCol = new ItemCollection();
                itemCol.ReadXml(docData.DocumentElement.SelectSingleNode(ItemData).InnerXml);
                ItemExchange itemExchange = new ItemExchange(this.GetLoginData(), this.Transaction);
                itemExchange.Import(itemCol);
                //导入指标
                TargetGroupCollection aTargetGroupCol = new TargetGroupCollection();
                aTargetGroupCol.LoadXml(docData.DocumentElement.SelectSingleNode(TargetData).InnerXml);
                TargetExchange aTargetExchange = new TargetExchange(this.GetLoginData(), this.Transaction);
                aTargetExchange.Import(aTargetGroupCol);

                //导入预算取数公式
                if (condition.IsFormualDown == true)
                {
                    // Read only when the flag is set, and then this section must exist;
                    // SelectSingleNode returns null for a missing node, and reading InnerXml on it
                    // throws.
                    string xmlFormula = docData.DocumentElement.SelectSingleNode(ItemFormulaData).InnerXml;
                    FormulaExchange formualExchange = new FormulaExchange(this.GetLoginData(), this.Transaction);
                    formualExchange.Import(xmlFormula);
                }
                //导入预算假设
                if (condition.IsHypothesisDown == true)
                {
                    // Same rule as for formulas: with the flag on, the HypothesisData section must
                    // be in the document.
                    string xmlHyp = docData.DocumentElement.SelectSingleNode(HypothesisData).InnerXml;
                    HypothesisExchange hypExchange = new HypothesisExchange(this.GetLoginData(), this.Transaction);
                    hypExchange.Import(xmlHyp);
                }

               
                //预算表
                 XmlNodeList nodeForms = docData.DocumentElement.SelectNodes("FormData/Form");
                FormRules aFormRules = new FormRules(GetLoginData(), this.Transaction);
                //导入预算表,并进行了预算项目,预算类型以及预算项目类型的检查
                aFormRules.Import(nodeForms);

                //导入编报组织的设置
                string xmlMakingOrgan = docData.DocumentElement.SelectSingleNode(MakingOrganData).InnerXml;
                new FormOrganExchange(this.GetLoginData(), this.Transaction).Import(xmlMakingOrgan);

                //导入填报部门
                FormOrganItemCollection aFormOrganItemCol = new FormOrganItemCollection();
                aFormOrganItemCol.ReadXml(docData.DocumentElement.SelectSingleNode(FormOrganItemData).InnerXml);
                FormOrganItemRules aFormOrganItemRules = new FormOrganItemRules(this.GetLoginData(), this.Transaction);
                aFormOrganItemRules.Import(aFormOrganItemCol);

                Transaction.Commit();
            }
            catch (Exception e)
            {
                // Rolls back first, then wraps the two caliber exceptions in an AppException whose
                // message asks the user to receive the group's basic archives first; any other
                // exception is rethrown.
                Transaction.RollBack();
                
                if (e is NoCaliberTypeException || e is NoCaliberItemException)
                {
                    string sMsg = e.Message + "(请先接收集团下发的基础档案)";
                    throw new AppException(sMsg);
                }
                else
                {
                    throw e;
                }
            }
            finally
            {
                // Close runs on every path, after either Commit or RollBack.
                Transaction.Close();
            }
        }
       

        #endregion

    
       
    }

    /// <summary>
    /// 体系下发条件
    /// </summary>
    [Serializable()]
    public class SystemDownCondition : Condition
    {
        /// <summary>
        /// Null until set; GetOtherXml iterates it, so it must be assigned before the condition is
        /// serialized.
        /// </summary>
        private ArrayList mDownFormCodes;

        /// <summary>
        /// Both flags default to false, so formulas and hypotheses are left out unless a caller
        /// sets them.
        /// </summary>
        private bool bFormualDown = false;
        private bool bHypothesisDown = false;
        public SystemDownCondition()
            : base()
        { }

        /// <summary>
        /// 下发的预算表编码
        /// </summary>
        public ArrayList DownFormCodes
        {
            get
            {
                return this.mDownFormCodes;
            }
            set
            {
                this.mDownFormCodes = value;
            }

        }
      
        public bool IsFormualDown
        {
            get
            {
                return this.bFormualDown;
            }
            set
            {
                this.bFormualDown = value;

            }
        }

        public bool IsHypothesisDown
        {
            get
            {
                return this.bHypothesisDown;
            }
            set
            {
                this.bHypothesisDown = value;
            }
        }
   
     
        /// <summary>
        /// Adds the two flags as lowercase true or false and each form code as a Code element under
        /// DownFormCodes, appending them to the document's root element.
        /// </summary>
        protected override void GetOtherXml(XmlDocument doc, XmlNode node)
        {
            XmlElement eleFormula = doc.CreateElement("IsFormualDown");
            doc.DocumentElement.AppendChild(eleFormula);
            eleFormula.InnerText = this.IsFormualDown.ToString().ToLower();

            XmlElement eleHyp = doc.CreateElement("IsHypothesisDown");
            doc.DocumentElement.AppendChild(eleHyp);
            eleHyp.InnerText = this.IsHypothesisDown.ToString().ToLower();

            //下发的预算表编码
            XmlElement eleDownFormCodes = doc.CreateElement("DownFormCodes");
            doc.DocumentElement.AppendChild(eleDownFormCodes);
            foreach (string aDownFormCode in this.DownFormCodes)
            {
                XmlElement eleCode = doc.CreateElement("Code");
                eleCode.InnerText = aDownFormCode;
                eleDownFormCodes.AppendChild(eleCode);
            }
        }

        /// <summary>
        /// Reverses GetOtherXml. Both flag elements must be present, because a missing one makes
        /// SelectSingleNode return null and reading InnerText throws. Convert.ToBoolean accepts the
        /// lowercase values. The form code list is rebuilt from scratch and is empty when there are
        /// no Code elements.
        /// </summary>
        protected override void ReadOtherXml(XmlNode node)
        {
            this.bFormualDown = System.Convert.ToBoolean(node.SelectSingleNode("IsFormualDown").InnerText);
            this.IsHypothesisDown = System.Convert.ToBoolean(node.SelectSingleNode("IsHypothesisDown").InnerText);
             XmlNodeList docNos = node.SelectNodes("DownFormCodes/Code");
             this.mDownFormCodes = new ArrayList();
             foreach (XmlNode docNo in docNos)
             {
                 this.mDownFormCodes.Add(docNo.InnerText);
             }
        }
    }
}

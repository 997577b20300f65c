/*
 * Moves budget, goal and audit-state data between organisation levels as XML and answers analysis
 * and custom queries over budget cells. Upload methods read form states, numeric data and text
 * data through MakingServiceAccess and append them as children of a Root element. The matching
 * import methods read those children back by position, so the writer's order and child count must
 * match each reader's check. Query methods build rows of item, target, caliber and period, then
 * fill them through the inherited calculator (Init, GetValue, GetTextValue). AnalyQuery then
 * totals data cells into summary positions, using item and caliber lists that GetAnalyList stores
 * in private properties. Methods that manage the inherited Transaction open and begin it, then
 * commit or roll back, and close it in finally.
 */
using System;
using System.Data;
using System.Collections;
using System.IO;
using System.Xml;

using SELSARO.U8.Budget.Access;
using SELSARO.U8.Budget.BO;
using SELSARO.U8.Budget.BO.MakingData;
using SELSARO.U8.Budget.Rules.Calc;
using SELSARO.U8.Budget.SystemFramework;
using SELSARO.U8.Budget.SystemFramework.DataExchange;
using SELSARO.U8.Budget.SystemFramework.Resources;
using SELSARO.U8.Budget.SystemFramework.Utility;
using BudgetEnum = SELSARO.U8.Budget.BO.BGEnum;
using FormType = SELSARO.U8.Budget.BO.BGEnum.FormType;
using BudgetDataType = SELSARO.U8.Budget.BO.BGEnum.BudgetDataType;

namespace SELSARO.U8.Budget.Rules
{
    /// <summary>
    /// Derives from the calculator so the query methods can call its Init, GetValue and
    /// GetTextValue on this same object. Every data access object created here receives
    /// this.Transaction or null. Only the methods that open the transaction themselves decide
    /// whether their work is committed.
    /// </summary>
    public class MakingServiceRules : SELSARO.U8.Budget.Rules.Calc.Calculator
    {
        /// <summary>
        /// The public constructor passes null as the transaction. The internal overload hands
        /// another object's TransactionWrapper to the base, so the work done here joins the
        /// caller's transaction.
        /// </summary>
        public MakingServiceRules(LoginData objLogin) : base(objLogin, null) { }
        internal MakingServiceRules(LoginData objLogin, TransactionWrapper transaction) : base(objLogin, transaction) { }

        /// <summary>
        /// Read only by AnalyQuery, and only for forms of type DynamicReport, where it is passed on
        /// as the range argument of the analysis cell query.
        /// </summary>
        private string manalysisStr = "";
        /// <summary>
        /// 分析查询的数据区选范围
        /// </summary>
        public string AnalysisStr
        {
            get { return manalysisStr; }
            set { manalysisStr = value; }
        }

        private string mQueryCondition = "";
        public string QueryCondition
        {
            get { return mQueryCondition; }
            set { mQueryCondition = value; }
        }

        /// <summary>
        /// When true, AnalyQuery skips its Form and Organ query-right check and goes straight to
        /// fetching cells.
        /// </summary>
        private bool mIsSubquery = false;
        public bool IsSubquery
        {
            get { return mIsSubquery; }
            set { mIsSubquery = value; }
        }

        #region 数据复制上移处理

        /// <summary>
        /// 数据复制
        /// </summary>
        /// <param name="sVer"></param>
        /// <param name="dVer"></param>
        /// <returns></returns>
        public bool VersionDataCopy(string sVer, string dVer)
        {
            // Open and Begin must run before the access objects are built, because those objects
            // are created on this.Transaction. Every path then commits or rolls back, and finally
            // closes the transaction even when an exception is rethrown.
            try
            {
                this.Transaction.Open();
                this.Transaction.Begin();

                using (MakingAccess MakingAccount = new MakingAccess(GetLoginData(), this.Transaction))
                {
                    // Copying is refused when the destination version already has any state rows.
                    // This keeps a copy from mixing into a version that already has forms; the
                    // check runs inside the same transaction as the copy.
                    if (MakingAccount.TableStateList(dVer, -1, "", "").BG_State.Rows.Count > 0)
                        throw new AppException("Version.dVerErr");
                }

                using (MakingServiceAccess mExecBudgetDataUpAccess = new MakingServiceAccess(GetLoginData(), this.Transaction))
                {
                    // A false result from the access layer is not an exception. The transaction is
                    // rolled back and the access object's ShareString message is copied up, so the
                    // caller can read why the copy failed.
                    if (mExecBudgetDataUpAccess.VersionDataCopy(sVer, dVer))
                    {
                        this.Transaction.Commit();
                        return true;
                    }
                    else
                    {
                        this.Transaction.RollBack();
                        this.ShareString = mExecBudgetDataUpAccess.ShareString;
                        return false;
                    }
                }
            }
            catch (Exception e)
            {
                this.Transaction.RollBack();
                throw (e);
            }
            finally
            {
                this.Transaction.Close();
            }
        }
        #endregion

        #region 预算数据上传处理
        /// <summary>
        /// 预算上传功能
        /// </summary>
        /// <param name="entity">数据元组</param>
        /// <returns>返回是否成功</returns>
        public DataExchange BudgetDataUp(DataExchange entity)
        {
            // Input forms go to the shared uploader. It uses the Input type for the form-state
            // lookup but switches to NorReport when it selects the data rows.
            return DataUpCommon(entity, (int)BudgetEnum.FormType.Input);
        }
        #endregion

        #region 执行预算数据上传处理
        /// <summary>
        /// 预算上传功能
        /// </summary>
        /// <param name="entity">数据元组</param>
        /// <returns>返回是否成功</returns>
        public DataExchange ExecBudgetDataUp(DataExchange entity)
        {
            // The execution upload passes the condition's SendOrgCode as the version argument to
            // the access calls below, not VersionCode.
            string versionCode = entity.Condition.SendOrgCode;
            XmlDocument bgXmlDoc = new XmlDocument();
            DataSet dsAuditing = new DataSet();

            BudgetData dsBGFormData = new BudgetData();
            BudgetDataText dsBGText = new BudgetDataText();
            try
            {
                this.Transaction.Open();
                this.Transaction.Begin();

                using (MakingServiceAccess mExecBudgetDataUpAccess = new MakingServiceAccess(GetLoginData(), this.Transaction))
                {
                    dsAuditing.Tables.Add(mExecBudgetDataUpAccess.ExecBudgetAuditingUp(versionCode));
                    string tableName = "BG_FormFactDatas";
                    // Root is the single document element. Each dataset is appended under it as a
                    // named child, and the importers later address these children by index.
                    bgXmlDoc.LoadXml("<Root/>");

                    // Empty first two arguments with the Exec form type select rows from
                    // BG_FormFactDatas. A null return means no numeric data and is tolerated here
                    // as long as text data exists.
                    dsBGFormData = (BudgetData)mExecBudgetDataUpAccess.GroupBudgetDataUp("", "", versionCode, BudgetDataType.Number, tableName, (short)BudgetEnum.FormType.Exec);
                    if (dsBGFormData != null)
                    {
                        // The numeric dataset is serialized with GetXml and placed under a
                        // BG_FormBGDatas child only when it is not null.
                        XmlFunction.XmlAppendChild(bgXmlDoc, bgXmlDoc.DocumentElement, "BG_FormBGDatas", dsBGFormData.GetXml());
                    }

                    tableName = "BG_FormFactTextDatas";
                    dsBGText = (BudgetDataText)mExecBudgetDataUpAccess.GroupBudgetDataUp("", "", versionCode, BudgetDataType.Text, tableName, (short)BudgetEnum.FormType.Exec);
                    // Fails only when both tables are missing. If only the text table is null, an
                    // empty text dataset is sent in its place.
                    if (dsBGFormData == null && dsBGText == null)
                    {
                        throw new AppException("Making.NoData");
                    }
                    // The text child is always appended, after the numeric one. When the text
                    // query returned null, an empty BudgetDataText is serialized, so the node is
                    // still present for the importer's two-child check.
                    XmlFunction.XmlAppendChild(bgXmlDoc, bgXmlDoc.DocumentElement, "BG_FormBGTextDatas", ((DataSet)(dsBGText == null ? new BudgetDataText() : dsBGText)).GetXml());

                    // The commit happens before the exchange object is filled. Building the return
                    // value only touches the entity in memory, not the database.
                    this.Transaction.Commit();
                    // The preview is left empty for execution uploads. The whole Root document
                    // becomes the content, and every attached message gets the Group.ExecDataUp
                    // title.
                    return GetDataExchangeObject(entity, "", bgXmlDoc.OuterXml, BudgetResMgr.GetResString("Group.ExecDataUp"));

                }
            }
            catch (Exception e)
            {
                this.Transaction.RollBack();
                throw (e);
            }
            finally
            {
                this.Transaction.Close();
            }
        }

        /// <summary>
        /// 下级参与执行预算上传到上级处理
        /// </summary>
        /// <param name="entity"></param>
        public void ExecBudgetDataImport(DataExchange entity)
        {
            XmlDocument ContentXmlDoc = new XmlDocument();
            // The content must be the XML written by ExecBudgetDataUp. Parsing fails with the
            // XmlDocument exception on malformed input, before any database work is done.
            ContentXmlDoc.LoadXml(entity.ContentValueXML);
            XmlNode childNode = ContentXmlDoc.DocumentElement;

            // Exactly two children are required, numeric data at index 0 and text at index 1. Any
            // other count raises Making.DataError before a dataset is read.
            if (childNode.ChildNodes.Count != 2)
                throw new AppException("Making.DataError");

            BudgetData dsBGFormData = new BudgetData();
            BudgetDataText dsBGText = new BudgetDataText();
            // Each child's InnerXml is the dataset XML produced by GetXml on the sending side.
            // Reading it into a typed dataset restores the same table layout.
            dsBGFormData.ReadXml(new System.IO.StringReader(childNode.ChildNodes[0].InnerXml));
            dsBGText.ReadXml(new System.IO.StringReader(childNode.ChildNodes[1].InnerXml));

            // This method neither opens nor commits the Transaction; it only passes it to the
            // access object. Commit and rollback are therefore up to whoever calls it.
            using (MakingServiceAccess mExecBudgetDataUpImportAccess = new MakingServiceAccess(GetLoginData(), Transaction))
            {
                // The import runs as NorReport, with no form-state dataset, an empty form list,
                // and the sender taken from SendOrgCode. A false result becomes an AppException
                // that carries the access layer's ShareString text with code 99.
                if (!mExecBudgetDataUpImportAccess.BudgetDataImport(FormType.NorReport, null, dsBGFormData, dsBGText, "", entity.Condition.SendOrgCode))
                {
                    throw new AppException(mExecBudgetDataUpImportAccess.ShareString, 99);
                }
            }
        }
        #endregion

        #region 业务数据审核下传

        /// <summary>
        /// 业务数据审核下传处理
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public DataExchange BudgetAuditingDown(DataExchange entity)
        {
            // Runs without a transaction (null access argument). A null document from the access
            // layer means there is nothing to send down, and raises Making.NoData.
            using (MakingServiceAccess busAccess = new MakingServiceAccess(GetLoginData(), null))
            {
                XmlDocument doc = busAccess.BudgetAuditingDown(entity.Condition.VersionCode, entity.Condition.DestinationOrgCode);

                if (doc == null)
                    throw new AppException("Making.NoData");

                FormData dsForm = new FormData();
                // Only the first child, the form-state dataset, is parsed, and only to build the
                // preview. The full document, including any further children, is sent unchanged as
                // the content.
                dsForm.ReadXml(new System.IO.StringReader(doc.DocumentElement.ChildNodes[0].InnerXml));

                // Maps four BG_State column names to localized captions, so that
                // PreviewTable.ReadDataSet can label the preview columns.
                Hashtable CaptionList = new Hashtable();
                CaptionList.Add("cFormCode", BudgetResMgr.GetResString("FormOrgan.FormCode"));
                CaptionList.Add("cFormName", BudgetResMgr.GetResString("FormOrgan.FormName"));
                CaptionList.Add("cOrganCode", BudgetResMgr.GetResString("FormOrgan.OrganCode"));
                CaptionList.Add("cVersionCode", BudgetResMgr.GetResString("System.Version"));

                string dataStr = PreviewTable.ReadDataSet(dsForm.BG_State, CaptionList).GetXml();
                return GetDataExchangeObject(entity, dataStr, doc.OuterXml, BudgetResMgr.GetResString("Group.BudgetAuditingDown"));
            }

        }

        /// <summary>
        /// 业务数据下传处理
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public DataExchange BudgetDataDown(DataExchange entity)
        {
            // Works like the audit send-down but has no preview. The access layer's document is
            // passed through whole, and null raises Making.NoData.
            using (MakingServiceAccess busAccess = new MakingServiceAccess(GetLoginData(), null))
            {
                XmlDocument doc = busAccess.BudgetDataDown(entity.Condition.VersionCode, entity.Condition.DestinationOrgCode);

                if (doc == null)
                    throw new AppException("Making.NoData");

                return GetDataExchangeObject(entity, "", doc.OuterXml, BudgetResMgr.GetResString("Group.BudgetDataDown"));
            }
        }

        #endregion

        #region 业务数据审核上传

        /// <summary>
        /// 业务数据审核上传处理
        /// </summary>
        /// <param name="entity"></param>
        public bool BudgetAuditingImport(DataExchange entity)
        {
            // Only versions whose source is Custom accept audit data from outside; any other
            // source raises Group.001 before the content is parsed.
            using (VersionAccess account = new VersionAccess(this.GetLoginData(), this.Transaction))
            {
                if (!(account.GetVersionSource(entity.Condition.VersionCode) == BGEnum.SourceEnum.Custom))
                    throw new AppException("Group.001");
            }

            using (MakingRules makingRule = new MakingRules(GetLoginData(), null))
            {
                // NotIsExecVersion is called with the Input form type on a separate rules object
                // without a transaction, before the content is read.
                makingRule.NotIsExecVersion(entity.Condition.VersionCode, FormType.Input);
            }

            using (MakingServiceAccess busAccess = new MakingServiceAccess(GetLoginData(), null))
            {
                XmlDocument doc = new XmlDocument();
                doc.LoadXml(entity.ContentValueXML);
                XmlNode childNode = doc.DocumentElement;

                // The audit content must have exactly one Root child, the form-state dataset. Any
                // other count raises Making.DataError.
                if (childNode.ChildNodes.Count != 1)
                    throw new AppException("Making.DataError");

                FormData dsForm = new FormData();
                dsForm.ReadXml(new System.IO.StringReader(childNode.ChildNodes[0].InnerXml));

                // The import's boolean result is returned as is. No transaction is opened here,
                // because the access object was created with null.
                return busAccess.BudgetAuditingImport(dsForm);

            }
        }

        /// <summary>
        /// 业务数据下级机构上传处理
        /// </summary>
        /// <param name="entity"></param>
        public void BudgetDataImport(DataExchange entity)
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(entity.ContentValueXML);
            XmlNode childNode = doc.DocumentElement;

            // Four children are required, in the order the shared uploader writes them: form
            // states, numeric data, text data and the archive dictionary. Any other count raises
            // Making.DataError.
            if (childNode.ChildNodes.Count != 4)
                throw new AppException("Making.DataError");

            FormData dsForm = new FormData();
            BudgetData dsBGFormData = new BudgetData();
            BudgetDataText dsBGText = new BudgetDataText();
            dsForm.ReadXml(new System.IO.StringReader(childNode.ChildNodes[0].InnerXml));
            dsBGFormData.ReadXml(new System.IO.StringReader(childNode.ChildNodes[1].InnerXml));
            dsBGText.ReadXml(new System.IO.StringReader(childNode.ChildNodes[2].InnerXml));

            string strFormCode = "";
            string strVersionCode = "";

            //检查状态
            using (MakingRules mMakingRules = new MakingRules(GetLoginData()))
            {
                // Every state row is checked before the transaction opens, so one form whose
                // submit flag is 2 or more rejects the whole upload with Making.5605 before
                // anything is written. The same pass builds a quoted form-code list with single
                // quotes doubled. For example, codes A and B'1 build ,'A','B''1'.
                for (int i = 0; i < dsForm.BG_State.Rows.Count; i++)
                {
                    // Only the last row's version code survives the loop. That one version is
                    // later flagged for recalculation.
                    strVersionCode = dsForm.BG_State.Rows[i]["cVersionCode"].ToString();
                    int flag = mMakingRules.GetFormIsSubmit(dsForm.BG_State.Rows[i]["cVersionCode"].ToString(),
                        dsForm.BG_State.Rows[i]["cFormCode"].ToString(), dsForm.BG_State.Rows[i]["cOrganCode"].ToString());
                    strFormCode += ",'" + dsForm.BG_State.Rows[i]["cFormCode"].ToString().Replace("'", "''") + "'";

                    if (flag >= 2)
                    {
                        //如果是终审报表就拒绝执行相关操作
                        throw new AppException("Making.5605");
                    }
                }
            }
            // No state rows leaves the list empty, and the upload is rejected rather than
            // importing without a form filter.
            if (strFormCode.Length == 0)
                throw new AppException("Making.DataError");

            // Drops the leading comma. For example, ,'A','B''1' becomes 'A','B''1'.
            strFormCode = strFormCode.Substring(1);
            try
            {
                this.Transaction.Open();
                this.Transaction.Begin();

                // The archive dictionary in the fourth child is imported inside the same
                // transaction as the data. A failure in either step rolls both back.
                new ArchiveUpExchange(GetLoginData(), this.Transaction).Import(childNode.ChildNodes[3].InnerXml);

                using (MakingServiceAccess busAccess = new MakingServiceAccess(GetLoginData(), this.Transaction))
                {
                    // The import is limited to the forms in strFormCode and tagged with the
                    // sending organisation from SendOrgCode.
                    busAccess.BudgetDataImport(FormType.Input, dsForm, dsBGFormData, dsBGText, strFormCode, entity.Condition.SendOrgCode);
                }
                // The recalculation flag is set before the commit, so it is rolled back together
                // with the data if anything fails. With no version code, the parameterless
                // overload is used instead.
                if (strVersionCode != "")
                    (new CalcFlagAccess(GetLoginData(), this.Transaction)).SetNeedCalcFlag(strVersionCode);
                else
                    (new CalcFlagAccess(GetLoginData(), this.Transaction)).SetNeedCalcFlag();
                this.Transaction.Commit();
            }
            catch (Exception e)
            {
                this.Transaction.RollBack();
                throw (e);
            }
            finally
            {
                Transaction.Close();
            }
        }

        /// <summary>
        /// 预算上传下级参与汇总处理
        /// </summary>
        /// <param name="entity"></param>
        public bool GroupBudgetDataImport(DataExchange entity)
        {
            // The same Custom-source rule as the audit import applies. Other version sources raise
            // Group.001 before the XML is parsed.
            using (VersionAccess account = new VersionAccess(this.GetLoginData(), this.Transaction))
            {
                if (!(account.GetVersionSource(entity.Condition.VersionCode) == BGEnum.SourceEnum.Custom))
                    throw new AppException("Group.001");
            }

            XmlDocument doc = new XmlDocument();
            doc.LoadXml(entity.ContentValueXML);
            XmlNode childNode = doc.DocumentElement;

            // Summary imports carry two children, numeric data then text data. The count is
            // checked before either is read.
            if (childNode.ChildNodes.Count != 2)
                throw new AppException("Making.DataError");

            BudgetData dsBGFormData = new BudgetData();
            BudgetDataText dsBGText = new BudgetDataText();
            dsBGFormData.ReadXml(new System.IO.StringReader(childNode.ChildNodes[0].InnerXml));
            dsBGText.ReadXml(new System.IO.StringReader(childNode.ChildNodes[1].InnerXml));

            // The access object shares this.Transaction, but this method neither opens nor commits
            // it. Both imports below therefore run in whatever transaction the caller set up.
            using (MakingServiceAccess busAccess = new MakingServiceAccess(GetLoginData(), this.Transaction))
            {

                // The summary data is always written here first, whatever the group-style check
                // below finds.
                busAccess.GroupBudgetDataImport(dsBGFormData, dsBGText);


                //处理集团体制改造模版录入组织有变化和无变化的情况，执行汇总的时候可能没有存储基态‘应用权限到版本’的信息，该是存储这一中间过程的状态
                using (FormAccess formRule = new FormAccess(GetLoginData(), this.Transaction))
                {
                    // When the group style has changed, nothing more is done. Otherwise the same
                    // data is also imported as Input form data, with no form list and no sender.
                    if (formRule.IsGroupStyleChanged())
                    {
                        //集团体制改造方案单位组织发生变化的情况
                    }
                    else
                    {
                        //集团体制改造方案单位组织未发生变化的情况,现在执行汇总的数据直接到该模型的表中
                        dsBGFormData = new BudgetData();
                        // Fresh datasets are read again from the same XML instead of reusing the
                        // ones above. The second import therefore starts from the original
                        // content, whatever the first call did to the objects it received.
                        dsBGText = new BudgetDataText();
                        dsBGFormData.ReadXml(new System.IO.StringReader(childNode.ChildNodes[0].InnerXml));
                        dsBGText.ReadXml(new System.IO.StringReader(childNode.ChildNodes[1].InnerXml));
                        busAccess.BudgetDataImport(FormType.Input, null, dsBGFormData, dsBGText, "", "");
                    }
                }

            }
            // Returns true on every path that reaches the end. Failures reach the caller only as
            // exceptions.
            return true;
        }




        #endregion

        #region 目标数据上下传处理

        /// <summary>
        /// 目标数据下传处理
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public DataExchange GoalDataDown(DataExchange entity)
        {
            // Goal send-down runs without a transaction. A null document raises Making.NoData;
            // otherwise the document becomes the content, with an empty preview and the
            // Group.AimDown title.
            using (MakingServiceAccess account = new MakingServiceAccess(this.GetLoginData(), null))
            {
                XmlDocument doc = account.GoalDataDown(entity.Condition.VersionCode, entity.Condition.DestinationOrgCode);

                if (doc == null)
                    throw new AppException("Making.NoData");

                return GetDataExchangeObject(entity, "", doc.OuterXml, BudgetResMgr.GetResString("Group.AimDown"));
            }
        }

        /// <summary>
        /// 目标数据上级机构上传处理
        /// </summary>
        /// <param name="entity"></param>
        public bool GroupGoalDataImport(DataExchange entity)
        {
            // Goal summary import follows the same steps as GroupBudgetDataImport: a Custom-source
            // check, two children, and a second import when the group style is unchanged. The
            // second import uses the Aim form type.
            using (VersionAccess account = new VersionAccess(this.GetLoginData(), this.Transaction))
            {
                if (!(account.GetVersionSource(entity.Condition.VersionCode) == BGEnum.SourceEnum.Custom))
                    throw new AppException("Group.001");
            }

            XmlDocument doc = new XmlDocument();
            doc.LoadXml(entity.ContentValueXML);
            XmlNode childNode = doc.DocumentElement;

            // Child 0 is numeric goal data and child 1 is text goal data. Any other child count
            // raises Making.DataError.
            if (childNode.ChildNodes.Count != 2)
                throw new AppException("Making.DataError");

            BudgetData dsBGFormData = new BudgetData();
            BudgetDataText dsBGText = new BudgetDataText();
            dsBGFormData.ReadXml(new System.IO.StringReader(childNode.ChildNodes[0].InnerXml));
            dsBGText.ReadXml(new System.IO.StringReader(childNode.ChildNodes[1].InnerXml));

            using (MakingServiceAccess busAccess = new MakingServiceAccess(GetLoginData(), this.Transaction))
            {
                // The goal summary write always happens. The re-parse and the Aim import below
                // happen only when IsGroupStyleChanged returns false.
                busAccess.GroupGoalDataImport(dsBGFormData, dsBGText);

                //处理集团体制改造模版录入组织有变化和无变化的情况，执行汇总的时候可能没有存储基态‘应用权限到版本’的信息，该是存储这一中间过程的状态
                using (FormAccess formRule = new FormAccess(GetLoginData(), this.Transaction))
                {
                    if (formRule.IsGroupStyleChanged())
                    {
                        //集团体制改造方案单位组织发生变化的情况
                    }
                    else
                    {
                        //集团体制改造方案单位组织未发生变化的情况,现在执行汇总的数据直接到该模型的表中
                        dsBGFormData = new BudgetData();
                        dsBGText = new BudgetDataText();
                        dsBGFormData.ReadXml(new System.IO.StringReader(childNode.ChildNodes[0].InnerXml));
                        dsBGText.ReadXml(new System.IO.StringReader(childNode.ChildNodes[1].InnerXml));
                        busAccess.BudgetDataImport(FormType.Aim, null, dsBGFormData, dsBGText, "", "");
                    }
                }

            }
            return true;
        }

        /// <summary>
        /// 目标数据下级机构上传处理
        /// </summary>
        /// <param name="entity"></param>
        public void GoalDataImport(DataExchange entity)
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(entity.ContentValueXML);
            XmlNode childNode = doc.DocumentElement;

            // Goal uploads from lower organisations use the same four-child layout as budget
            // uploads: states, numeric data, text data and the archive.
            if (childNode.ChildNodes.Count != 4)
                throw new AppException("Making.DataError");

            FormData dsForm = new FormData();
            BudgetData dsBGFormData = new BudgetData();
            BudgetDataText dsBGText = new BudgetDataText();
            dsForm.ReadXml(new System.IO.StringReader(childNode.ChildNodes[0].InnerXml));
            dsBGFormData.ReadXml(new System.IO.StringReader(childNode.ChildNodes[1].InnerXml));
            dsBGText.ReadXml(new System.IO.StringReader(childNode.ChildNodes[2].InnerXml));

            string strFormCode = "";
            string strVersionCode = "";

            //检查状态
            using (MakingRules mMakingRules = new MakingRules(GetLoginData()))
            {
                // A form whose submit flag is 2 or more stops the goal import before the
                // transaction opens. The loop also collects the quoted form codes and the last
                // version code.
                for (int i = 0; i < dsForm.BG_State.Rows.Count; i++)
                {
                    strVersionCode = dsForm.BG_State.Rows[i]["cVersionCode"].ToString();
                    int flag = mMakingRules.GetFormIsSubmit(dsForm.BG_State.Rows[i]["cVersionCode"].ToString(),
                        dsForm.BG_State.Rows[i]["cFormCode"].ToString(), dsForm.BG_State.Rows[i]["cOrganCode"].ToString());
                    strFormCode += ",'" + dsForm.BG_State.Rows[i]["cFormCode"].ToString().Replace("'", "''") + "'";

                    if (flag >= 2)
                    {
                        //如果是终审报表就拒绝执行相关操作
                        throw new AppException("Making.5605");
                    }
                }
            }
            if (strFormCode.Length == 0)
                throw new AppException("Making.DataError");

            strFormCode = strFormCode.Substring(1);
            try
            {
                // base.Transaction and this.Transaction are the same inherited object, so the open
                // and begin here pair with the commit, rollback and close below.
                base.Transaction.Open();
                base.Transaction.Begin();

                new ArchiveUpExchange(GetLoginData(), this.Transaction).Import(childNode.ChildNodes[3].InnerXml);

                using (MakingServiceAccess busAccess = new MakingServiceAccess(GetLoginData(), this.Transaction))
                {
                    // The import uses the Aim form type, limited to the collected forms and tagged
                    // with the sending organisation.
                    busAccess.BudgetDataImport(FormType.Aim, dsForm, dsBGFormData, dsBGText, strFormCode,
                                                entity.Condition.SendOrgCode);
                }
                if (strVersionCode != "")
                    (new CalcFlagAccess(GetLoginData(), this.Transaction)).SetNeedCalcFlag(strVersionCode);
                else
                    (new CalcFlagAccess(GetLoginData(), this.Transaction)).SetNeedCalcFlag();

                this.Transaction.Commit();
            }
            catch (Exception e)
            {
                this.Transaction.RollBack();
                throw (e);
            }
            finally
            {
                this.Transaction.Close();
            }
        }

        /// <summary>
        /// 目标数据上传处理
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public DataExchange GoalDataUp(DataExchange entity)
        {
            // Goal uploads pass Aim through unchanged. Only Input is switched to NorReport inside
            // the shared uploader.
            return DataUpCommon(entity, (int)BudgetEnum.FormType.Aim);
        }

        #endregion

        #region 分析查询数据方法

        /// <summary>
        /// 数据区分析查询格内数据
        /// </summary>
        /// <param name="formCode">报表代码</param>
        /// <param name="condition">条件</param>
        /// <param name="organCode">机构</param>
        /// <returns></returns>
        public BudgetDataCell AnalyQuery(string formCode, AnalysisCondition condition, string organCode)
        {
            int n = 0;

            BudgetDataCell queryTable = new BudgetDataCell();

            //查询全部数据
            DataSet dsSum = new DataSet();

            //判断是否有报表权限
            FormAccess account = new FormAccess(GetLoginData(), null);
            // The form is read without a transaction. Its Type decides which query fills the
            // cells.
            Form form = account.GetForm(formCode);

            // The right is looked up for this form and organ pair, and Making.5050 is thrown when
            // the module does not allow querying.
            if (!IsSubquery)//GC 当分析查询来源于行过滤查询时根据执行权限，控制权限影响较大影响运算，所以在此控制
            {
                Hashtable keys = new Hashtable();
                keys.Add("Form", formCode);
                keys.Add("Organ", organCode);
                AuthSetAccess authAccount = new AuthSetAccess(GetLoginData(), base.Transaction);
                if (!authAccount.GetModuleAuth(keys).IsQuery)
                {
                    throw new AppException("Making.5050");
                }
            }
            using (MakingServiceAccess busAccount = new MakingServiceAccess(GetLoginData(), null))
            {
                // Dynamic reports pass AnalysisStr as the range of the analysis query; other forms
                // use the plain cell query. Both cover StartMonth to EndMonth of the condition's
                // version for this organ.
                if (form.Type == FormType.DynamicReport)
                {
                    queryTable = new StaticFormQueryRules(GetLoginData(), base.Transaction).GetAnalyQueryDataCell(formCode, condition.VersionCode, condition.StartMonth, condition.EndMonth, organCode, AnalysisStr);
                }
                else
                {
                    queryTable = new StaticFormQueryRules(GetLoginData(), base.Transaction).GetAnalyDataCell(formCode, condition.VersionCode, condition.StartMonth, condition.EndMonth, organCode);
                }
                // dsSum lists the form's summary cells. Each has row and column positions, item,
                // target, caliber codes, iPeriod and cPeriod, which GetCountData and the placement
                // step below read.
                dsSum = busAccount.GetAnalySumData(formCode);
            }

            DataTable dt = queryTable.Tables[0];

            //获取分析对象清单
            GetAnalyList(dt);

            // Removing the caliber key columns and adding fPeriod gives dsSum the shape in which
            // its rows are later merged into queryTable.
            dsSum.Tables[0].Columns.Remove("cCaliberKey1");
            dsSum.Tables[0].Columns.Remove("cCaliberKey2");
            dsSum.Tables[0].Columns.Remove("cCaliberKey3");
            //创建保持分区域结果数组
            dsSum.Tables[0].Columns.Add("fPeriod", typeof(decimal));

            string queryID = System.Guid.NewGuid().ToString();

            // Each summary row gets the total of the matching data cells in dt. These totals are
            // taken before any summary row is placed into queryTable, so summaries never count
            // other summaries.
            for (n = 0; n < dsSum.Tables[0].Rows.Count; n++)
            {
                dsSum.Tables[0].Rows[n]["fPeriod"] = GetCountData(ref dt, dsSum.Tables[0].Rows[n]);
            }

            if (dsSum.Tables[0].Rows.Count > 0)
            {
                // The result grid is sized from the largest iRowPos in the summary and data rows,
                // with at least 256 columns, widened to hold every data row's iColPos.
                int dtRows = Convert.ToInt32(dsSum.Tables[0].Select("", "iRowPos desc")[0]["iRowPos"]);
                int dtCols = 256;
                for (n = 0; n < queryTable.Tables[0].Rows.Count; n++)
                {
                    dtRows = Math.Max(dtRows, Convert.ToInt32(queryTable.Tables[0].Rows[n]["iRowPos"]));
                    dtCols = Math.Max(dtCols, Convert.ToInt32(queryTable.Tables[0].Rows[n]["iColPos"]) + 1);
                }

                // The grid maps positions to data rows. For example, a largest iRowPos of 40 and a
                // largest iColPos of 300 give 41 rows by 301 columns. Column positions all below
                // 256 still give 256 columns.
                DataRow[,] dcHold = new DataRow[dtRows + 1, dtCols];

                for (n = 0; n < queryTable.Tables[0].Rows.Count; n++)
                    dcHold[Convert.ToInt32(queryTable.Tables[0].Rows[n]["iRowPos"]), Convert.ToInt32(queryTable.Tables[0].Rows[n]["iColPos"])] = queryTable.Tables[0].Rows[n];

                // A summary cell that falls on an existing data cell writes its total into that
                // data row and is deleted from dsSum. After AcceptChanges, only summary cells with
                // no matching data cell remain to be merged in as new rows.
                for (n = 0; n < dsSum.Tables[0].Rows.Count; n++)
                {
                    object ob = dcHold[Convert.ToInt32(dsSum.Tables[0].Rows[n]["iRowPos"]), Convert.ToInt32(dsSum.Tables[0].Rows[n]["iColPos"])];
                    if (ob != null)
                    {
                        DataRow dr = (DataRow)ob;
                        dr["fPeriod"] = dsSum.Tables[0].Rows[n]["fPeriod"];
                        dsSum.Tables[0].Rows[n].Delete();
                    }
                }

                // cPeriod is dropped only here, because GetCountData needed it to pick the
                // periods-per-year base.
                dsSum.Tables[0].Columns.Remove("cPeriod");
                dsSum.AcceptChanges();
                queryTable.Merge(dsSum);
            }

            // When dsSum has no rows, the cells are returned as fetched, without any summary
            // values.
            return queryTable;
        }

        #endregion

        #region 删除指定报表的单位数据

        /// <summary>
        /// 删除指定报表的单位数据
        /// </summary>
        public bool DelOrganData(string formCode, string organCode)
        {
            // The access object shares this.Transaction, but nothing is committed here. On a false
            // result, the access layer's message is copied to ShareString before false is
            // returned.
            using (MakingServiceAccess busAccess = new MakingServiceAccess(this.GetLoginData(), this.Transaction))
            {
                if (busAccess.DelOrganData(formCode, organCode))
                    return true;
                else
                {
                    this.ShareString = busAccess.ShareString;
                    return false;
                }
            }
        }

        #endregion




        #region 业务公式调整方法
        /// <summary>
        /// 单报表的预算数据适配处理
        /// </summary>
        /// <param name="formCode">报表代码</param>
        public void BudgetDataAdjust(string formCode)
        {
            //读取生效的版本信息
            VersionAccess account = new VersionAccess(GetLoginData(), base.Transaction);
            // Adjustment runs once for each version in the list. All working variables are
            // declared inside the loop, so every version starts from empty keys and default flags.
            DataTable dtVersion = account.GetVersionList();

            for (int v = 0; v < dtVersion.Rows.Count; v++)
            {
                string itemTargets = "";

                BudgetData dsBGFormData = new BudgetData();
                BudgetDataText dsBGText = new BudgetDataText();

                Hashtable htAuths = new Hashtable();
                Hashtable htAuthsTemp = new Hashtable();
                ArrayList ac1 = new ArrayList();
                ArrayList ac2 = new ArrayList();
                ArrayList ac3 = new ArrayList();

                string frmCode = formCode;

                string caliber1 = "";       //标识维度
                string caliber2 = "";
                string caliber3 = "";

                // The highest caliber slot (1 to 3) used by the relations, or 0 for none. It is
                // compared below with the highest slot found in the stored data.
                int lastDimension = 0;

                bool isCaliber = false;     //数据区内的表间关系对应的标识维度是否发生变化
                bool isInsert = false;      //标识是否进行了插入数据操作
                bool isAll = true;          //标识是否对更新分区域的全部数据
                bool isReCalc = false;          //是否动态打散过

                bool isDynamic = false;

                //标识维的ID
                FormAccess formAccess = new FormAccess(GetLoginData(), base.Transaction);
                Form frm = formAccess.GetForm(formCode);
                // For forms made only of dynamic rows, the form's own caliber keys fill caliber1
                // to caliber3 by position, in place of the keys from the relation rows.
                ArrayList arlKey = frm.CaliberKeys;

                using (MakingServiceAccess busAccess = new MakingServiceAccess(GetLoginData(), base.Transaction))
                {
                    /*不处理全部或区域内无目标表间关系，区域内目标数据间无运算方式*/
                    BudgetDataCell dsReferTypes = busAccess.GetCoordinateConstitute(dtVersion.Rows[v]["cVersionCode"].ToString(), formCode, "", true);
                    DataTable dtReferTypes = dsReferTypes.Tables[0];
                    if (busAccess.IsAllDynamicRowForm(formCode))
                        isDynamic = true;
                    // A version whose form has no inter-table relations is skipped, as is a
                    // version that finds no adjustable data.
                    if (dtReferTypes.Rows.Count == 0)
                        continue;

                    /*获取表间关系的公式类型(一种报表一种公式)*/

                    for (int i = 0; i < dtReferTypes.Rows.Count; i++)
                    {
                        string itemCode = dtReferTypes.Rows[i]["cItemCode"].ToString();
                        string targetCode = dtReferTypes.Rows[i]["cTargetCode"].ToString();
                        // The relation key is the item code, then '<', then the last three
                        // characters of the target code. For example, item 1001 with target
                        // ABCDE123 gives 1001<123. Only the first period type seen for each key is
                        // kept.
                        string rt = targetCode.Substring(targetCode.Length - 3);
                        string periodType = dtReferTypes.Rows[i]["iPeriodType"].ToString();

                        if (!htAuths.Contains(itemCode + "<" + rt))
                        {
                            if (isDynamic)//动态行表
                            {
                                // For dynamic-row forms, the period type comes from the form's
                                // input item-target group for this item and suffix, not from the
                                // relation row.
                                periodType = formAccess.GetInputItemTargetGroup(itemCode, rt).PeriodType.ToString();
                            }
                            htAuths.Add(itemCode + "<" + rt, periodType);
                        }
                        if (isDynamic)//动态行表
                        {
                            // Dynamic forms take their keys from the form. Otherwise, each slot
                            // keeps the first non-empty key seen in any relation row: slot 1 is
                            // tested against an empty string, slots 2 and 3 against DBNull.
                            if (arlKey.Count > 0) caliber1 = Convert.ToString(arlKey[0]);
                            if (arlKey.Count > 1) caliber2 = Convert.ToString(arlKey[1]);
                            if (arlKey.Count > 2) caliber3 = Convert.ToString(arlKey[2]);
                        }
                        else
                        {
                            if (caliber1 == "" && dtReferTypes.Rows[i]["cCaliberKey1"].ToString() != "")
                                caliber1 = dtReferTypes.Rows[i]["cCaliberKey1"].ToString();
                            if (caliber2 == "" && dtReferTypes.Rows[i]["cCaliberKey2"] != System.DBNull.Value)
                                caliber2 = dtReferTypes.Rows[i]["cCaliberKey2"].ToString();
                            if (caliber3 == "" && dtReferTypes.Rows[i]["cCaliberKey3"] != System.DBNull.Value)
                                caliber3 = dtReferTypes.Rows[i]["cCaliberKey3"].ToString();

                            // Distinct caliber codes for each slot are gathered into ac1, ac2 and
                            // ac3. A code already present is not added again.
                            if (dtReferTypes.Rows[i]["cCaliberCode1"] != System.DBNull.Value)
                            {
                                if (!ac1.Contains(dtReferTypes.Rows[i]["cCaliberCode1"].ToString()))
                                    ac1.Add(dtReferTypes.Rows[i]["cCaliberCode1"].ToString());
                            }
                            if (dtReferTypes.Rows[i]["cCaliberCode2"] != System.DBNull.Value)
                            {
                                if (!ac2.Contains(dtReferTypes.Rows[i]["cCaliberCode2"].ToString()))
                                    ac2.Add(dtReferTypes.Rows[i]["cCaliberCode2"].ToString());
                            }
                            if (dtReferTypes.Rows[i]["cCaliberCode3"] != System.DBNull.Value)
                            {
                                if (!ac3.Contains(dtReferTypes.Rows[i]["cCaliberCode3"].ToString()))
                                    ac3.Add(dtReferTypes.Rows[i]["cCaliberCode3"].ToString());
                            }
                        }
                    }

                    // The last non-empty slot wins. For example, keys in slots 1 and 3 only give
                    // lastDimension 3.
                    if (caliber1 != "") lastDimension = 1;
                    if (caliber2 != "") lastDimension = 2;
                    if (caliber3 != "") lastDimension = 3;

                    if (htAuths.Count > 0)
                    {
                        // Builds a quoted list of every relation key, such as
                        // '1001<123','1002<456', which selects the stored numeric and text data to
                        // compare against.
                        foreach (string key in htAuths.Keys)
                        {
                            itemTargets += ",'" + key.ToString() + "'";
                        }
                        itemTargets = itemTargets.Substring(1);
                    }
                    //执行全部数据适配处理
                    htAuthsTemp = (Hashtable)htAuths.Clone();

                    dsBGFormData = (BudgetData)busAccess.GetFormAdjustData(BudgetDataType.Number, itemTargets);
                    dsBGText = (BudgetDataText)busAccess.GetFormAdjustData(BudgetDataType.Text, itemTargets);
                    // A version with neither numeric nor text stored rows has nothing to adjust,
                    // and the loop moves on to the next version.
                    if (dsBGFormData.BG_FormBGDatas.Rows.Count == 0 && dsBGText.BG_FormBGDatas.Rows.Count == 0)
                        continue;

                    for (int i = 0; i < dsBGFormData.BG_FormBGDatas.Rows.Count; i++)
                    {
                        string itemCode = dsBGFormData.BG_FormBGDatas.Rows[i]["cItemCode"].ToString();
                        string targetCode = dsBGFormData.BG_FormBGDatas.Rows[i]["cTargetCode"].ToString();
                        string rt = targetCode.Substring(targetCode.Length - 3);
                        string periodType = dsBGFormData.BG_FormBGDatas.Rows[i]["iPeriodType"].ToString();

                        // itemTargets is reused here as a single key built the same way as above,
                        // item plus '<' plus the last three target characters.
                        itemTargets = itemCode + "<" + rt;

                        // A key counts as already adjusted only when stored data has it with the
                        // same period type as the relation. A changed period type keeps the key in
                        // htAuthsTemp.
                        if (htAuths.Contains(itemTargets) && htAuths[itemTargets].ToString() == periodType)
                        {
                            htAuthsTemp.Remove(itemTargets);
                        }
                    }
                    for (int i = 0; i < dsBGText.BG_FormBGDatas.Rows.Count; i++)
                    {
                        string itemCode = dsBGText.BG_FormBGDatas.Rows[i]["cItemCode"].ToString();
                        string targetCode = dsBGText.BG_FormBGDatas.Rows[i]["cTargetCode"].ToString();
                        string rt = targetCode.Substring(targetCode.Length - 3);
                        itemTargets = itemCode + "<" + rt;
                        string periodType = dsBGText.BG_FormBGDatas.Rows[i]["iPeriodType"].ToString();

                        if (htAuths.Contains(itemTargets) && htAuths[itemTargets].ToString() == periodType)
                        {
                            htAuthsTemp.Remove(itemTargets);
                        }
                    }


                    string bgCaliber1 = "", bgCaliber2 = "", bgCaliber3 = "";

                    // The stored layout is read from the first numeric row. When there is no
                    // numeric row, or its first key is empty, the first text row is used instead.
                    if (dsBGFormData.BG_FormBGDatas.Rows.Count > 0)
                    {
                        bgCaliber1 = dsBGFormData.Tables[0].Rows[0]["cCaliberKey1"].ToString();
                        bgCaliber2 = dsBGFormData.Tables[0].Rows[0]["cCaliberKey2"].ToString();
                        bgCaliber3 = dsBGFormData.Tables[0].Rows[0]["cCaliberKey3"].ToString();
                    }
                    if (dsBGText.BG_FormBGDatas.Rows.Count > 0 && bgCaliber1 == "")
                    {
                        bgCaliber1 = dsBGText.Tables[0].Rows[0]["cCaliberKey1"].ToString();
                        bgCaliber2 = dsBGText.Tables[0].Rows[0]["cCaliberKey2"].ToString();
                        bgCaliber3 = dsBGText.Tables[0].Rows[0]["cCaliberKey3"].ToString();
                    }

                    int lastCaliber = 0;

                    if (bgCaliber1 != "") lastCaliber = 1;
                    if (bgCaliber2 != "") lastCaliber = 2;
                    if (bgCaliber3 != "") lastCaliber = 3;

                    // If the stored data uses a different number of caliber slots than the
                    // relations, every key is re-adjusted with isCaliber and isAll true and
                    // isInsert false. Otherwise only the keys left in htAuthsTemp are sent, with
                    // the starting flags.
                    if (lastCaliber != lastDimension || isCaliber)
                    {
                        isCaliber = true;
                        isAll = true;
                        isInsert = false;
                    }

                    itemTargets = "";

                    if (isCaliber)
                    {
                        foreach (string key in htAuths.Keys)
                        {
                            itemTargets += ",'" + key.ToString() + "'";
                        }
                    }
                    else
                    {
                        foreach (string key in htAuthsTemp.Keys)
                        {
                            itemTargets += ",'" + key.ToString() + "'";
                        }

                    }

                    // SetFormAdjustData runs only when at least one key remains. For example, when
                    // every key already matched with the same period type, nothing is written for
                    // this version.
                    if (itemTargets.Length > 0)
                    {
                        itemTargets = itemTargets.Substring(1);
                        busAccess.SetFormAdjustData(isCaliber, isInsert, isAll, itemTargets);
                    }
                }
            }
        }
        #endregion

        #region 查询
        public BudgetDataCell GetQueryFormData(CustomQueryFormContent condition)
        {
            // When the first caliber is Organ, rights are checked per item and organ cell further
            // down. For any other query, the item list is filtered here by item query rights.
            bool isOrgan = condition.CaliberContents.Count > 0 && condition.CaliberContents[0].Archive.Key == "Organ";
            if (!isOrgan)
            {
                //过滤预算项目
                int itemCountOld = condition.Items.Count;

                Hashtable htable = new Hashtable();
                bool isGroup = true;
                htable.Add("Item", "");

                using (AuthSetAccess authSet = new AuthSetAccess(GetLoginData(), base.Transaction))
                {
                    // ControlType 3 with an Item key requests item rights. The list is filtered
                    // only when isGroup comes back false.
                    authSet.ControlType = 3;
                    htable = authSet.GetAuthDataCode(htable, ref isGroup, -1);
                }

                //根据择取的预算项目取得权限项目
                if (!isGroup)//有数据要进行过滤
                {
                    // Walks backwards, so removing an item does not shift the items still to be
                    // visited. An item missing from the rights table, or present without
                    // IsItemQuery, is removed along with all of its item-targets.
                    for (int i = condition.Items.Count - 1; i >= 0; i--)
                    {
                        string itemCode = condition.Items[i].ItemCode;
                        if (!htable.Contains(itemCode) || (itemCode != "" && !((ModuleAuth)htable[itemCode]).IsItemQuery))
                        {
                            //移除已生成的参数，多余计算量的处理
                            condition.Items.Remove(itemCode);
                            for (int j = condition.ItemTargets.Count - 1; j >= 0; j--)
                            {
                                if (itemCode == condition.ItemTargets[j].ItemCode)
                                    condition.ItemTargets.Remove(condition.ItemTargets[j]);
                            }
                        }
                    }
                        
                    // Having items before filtering but none after means no item rights at all,
                    // and this throws. A request that had no items to begin with passes through.
                    if (itemCountOld > 0 && condition.Items.Count == 0)
                        throw new AppException("您没有任何预算项目的权限。", 0);
                }
                htable.Clear();
            }


            //生成查询用的数据结构
            Hashtable htableInputRight = new Hashtable();
            BudgetDataText bgTableData = new BudgetDataText();
            using (MakingServiceAccess busAccess = new MakingServiceAccess(GetLoginData(), Transaction))
            {
                Hashtable ht = new Hashtable();
                DataTable dtOrgan;
                using (FormCommonRules fRules = new FormCommonRules(GetLoginData(), null))
                {
                    // dtOrgan holds every caliber-code combination to query, with one column per
                    // caliber key. The column names become the key values in each row.
                    dtOrgan = fRules.GetFactCaliberCombinations(condition);
                }

                using (AuthSetAccess authSet = new AuthSetAccess(GetLoginData(), base.Transaction))
                { 
                    // The structure is the cross product of item-targets and combinations. For
                    // example, 3 item-targets and 4 combinations give up to 12 rows. Slot n takes
                    // its key from column n's name and its code from that column's cell.
                    for (int i = 0; i < condition.ItemTargets.Count; i++)
                    {
                        for (int j = 0; j < dtOrgan.Rows.Count; j++)
                        {
                            BudgetDataText.BG_FormBGDatasRow row = bgTableData.BG_FormBGDatas.NewBG_FormBGDatasRow();
                            row.cFBDId = System.Guid.NewGuid();
                            row.cFormCode = condition.BgForm.Code;
                            row.cVersionCode = condition.VersionCode;
                            row.iPeriodType = Convert.ToInt16(condition.PeriodType);
                            row.cItemCode = condition.ItemTargets[i].ItemCode;
                            row.cTargetCode = condition.ItemTargets[i].TargetCode;
                            for (int iCol = 0; iCol < dtOrgan.Columns.Count; iCol++)
                            {
                                row["cCaliberKey" + Convert.ToString(iCol + 1)] = dtOrgan.Columns[iCol].ColumnName;
                                row["cCaliberCode" + Convert.ToString(iCol + 1)] = dtOrgan.Rows[j][iCol].ToString();
                            }

                            if (isOrgan)//机构有权限数据
                            {
                                ht.Clear();
                                ht.Add("Item", row.cItemCode);
                                ht.Add("Organ", row["cCaliberCode1"]);
                                // Rights are cached under the item code and first caliber code
                                // joined by a quote, so each pair is looked up only once. A pair
                                // without item query rights leaves its row out.
                                string key = row.cItemCode + "'" + row["cCaliberCode1"].ToString();
                                ModuleAuth mAuth;
                                if (htableInputRight.Contains(key))//权限已视图读取过则使用已有的数据
                                {
                                    if (!((ModuleAuth)htableInputRight[key]).IsItemQuery)
                                        continue;
                                }
                                else
                                {
                                    //读取权限并将其保存到当前的Hashtabie中
                                    mAuth = authSet.GetModuleAuth(ht);
                                    htableInputRight.Add(key, mAuth);//权限取值时有用
                                    if (!mAuth.IsItemQuery)
                                        continue;
                                }
                            }
                            bgTableData.BG_FormBGDatas.Rows.Add(row);
                        }
                    }
                    // If no row survives the rights checks, an exception is raised rather than
                    // returning an empty result.
                    if (bgTableData.BG_FormBGDatas.Rows.Count == 0)
                        throw new AppException("您没有任何预算项目+机构的权限。", 0);
                }
                // Each structure row is expanded into one row per period, from PeriodStart to
                // PeriodEnd.
                BudgetDataCell dataSetStructure = ConvertQueryDataToCell(bgTableData, condition);

                //构建数据区域
                BudgetDataCell dataSet = dataSetStructure.Copy() as BudgetDataCell;
                dataSet = CalcBudgetDataCell(dataSet, busAccess.FillBudgetDataOfInputPoint(condition, dataSetStructure), condition.VersionCode);

                // With a condition expression, the access layer first prepares the filled table.
                // DataTable.Select then applies the expression, and only the matching rows are
                // imported into a new cell set that is returned instead.
                if (condition.ConditionExpressionSql.Length > 0)
                {
                    busAccess.DealConditionExpression(dataSet.Tables[0]);

                    DataRow[] drs = dataSet.Tables[0].Select(condition.ConditionExpressionSql);

                    BudgetDataCell dataSetCondition = new BudgetDataCell();
                    for (int i = 0; i < drs.Length; i++)
                        dataSetCondition.Tables[0].ImportRow(drs[i]);

                    return dataSetCondition;
                }


                return dataSet;
            }
        }

        #region 预算结果数据统一处理

        /// <summary>
        /// Writes fPeriod into every structure row in place and returns the same object. The
        /// data-auth arguments and the callback are attached to the converter before Init loads
        /// dsData. Each row's version, item, target, period and caliber pairs then drive the
        /// lookup: Caption targets use the text lookup, all other targets the numeric one.
        /// </summary>
        public BudgetDataCell CalcBudgetDataCell(BudgetDataCell dsStructure, BudgetData dsData, string versionCode)
        {
            Hashtable ht = new Hashtable();

            DataAuthMethodEventArgs dataAuthMethodEventArgs = BudegetDataAuthFactory.getEventArgs(this, "CalcNodeDataAuthArgs", AuthControlType);
            this.GetDataConvert().DataAuthMethodEventArgs = dataAuthMethodEventArgs;

            this.GetDataConvert().CalcNodeAdd_Event += new BudgetDataAuthCallBackEventHandle(BudegetDataAuthFactory.BudgetDataAuthCallBack);

            Init(dsData);

            foreach (DataRow dr in dsStructure.Tables[0].Rows)
            {
                CalcBudgetRow calcRow = new CalcBudgetRow();
                calcRow.VersionCode = versionCode;
                calcRow.ItemCode = dr["cItemCode"].ToString();
                calcRow.TargetCode = dr["cTargetCode"].ToString();
                // The period type arrives as text in the row and is converted to the enum. The
                // period itself is read as a short number, so a cell row must have a numeric
                // iPeriod.
                calcRow.PeriodType = BudgetEnum.ToPeriodType(dr["iPeriodType"].ToString());
                calcRow.Period = Convert.ToInt16(dr["iPeriod"]);
                calcRow.CaliberKey1 = dr["cCaliberKey1"].ToString();
                calcRow.CaliberCode1 = dr["cCaliberCode1"].ToString();
                calcRow.CaliberKey2 = dr["cCaliberKey2"].ToString();
                calcRow.CaliberCode2 = dr["cCaliberCode2"].ToString();
                calcRow.CaliberKey3 = dr["cCaliberKey3"].ToString();
                calcRow.CaliberCode3 = dr["cCaliberCode3"].ToString();

                if (BudgetTarget.GetTargetType(calcRow.TargetCode)
                    != BGEnum.TargetType.Caption)
                {
                    decimal val = GetValue(calcRow.VersionCode,
                        calcRow.ItemCode, calcRow.TargetCode,
                        calcRow.CaliberKey1, calcRow.CaliberCode1,
                        calcRow.CaliberKey2, calcRow.CaliberCode2,
                        calcRow.CaliberKey3, calcRow.CaliberCode3,
                        calcRow.PeriodType, calcRow.Period, 0);

                    dr["fPeriod"] = val;
                }
                else
                {
                    //文本项的处理
                    string val = GetTextValue(calcRow.VersionCode,
                        calcRow.ItemCode, calcRow.TargetCode,
                        calcRow.CaliberKey1, calcRow.CaliberCode1,
                        calcRow.CaliberKey2, calcRow.CaliberCode2,
                        calcRow.CaliberKey3, calcRow.CaliberCode3,
                        calcRow.PeriodType, calcRow.Period, 0);

                    dr["fPeriod"] = val;
                }
            }

            return dsStructure;
        }
        #endregion

        /// <summary>
        /// Shared by budget and goal uploads. The result is a Root element with four children in
        /// the order the import methods read them: BG_FormData, BG_FormBGDatas, BG_FormBGTextDatas,
        /// Archive.
        /// </summary>
        private DataExchange DataUpCommon(DataExchange entity, short formType)
        {
            string versionCode = entity.Condition.VersionCode;
            string sendOrgCode = entity.Condition.SendOrgCode;
            string previewVaue = "";
            XmlDocument docOut = new XmlDocument();
            FormData dsForm = new FormData();
            BudgetData dsBGFormData = new BudgetData();
            BudgetDataText dsBGText = new BudgetDataText();
            try
            {
                this.Transaction.Open();
                this.Transaction.Begin();

                using (MakingServiceAccess busAccess = new MakingServiceAccess(GetLoginData(), this.Transaction))
                {
                    // Reads the form states for this version and sender, using the original form
                    // type. Their BG_State rows become the preview table.
                    dsForm = busAccess.BudgetAuditingUp(versionCode, sendOrgCode, BudgetEnum.ToFormType(formType));

                    Hashtable ht = new Hashtable();
                    ht.Add("cFormCode", BudgetResMgr.GetResString("FormOrgan.FormCode"));
                    ht.Add("cFormName", BudgetResMgr.GetResString("FormOrgan.FormName"));
                    ht.Add("cOrganCode", BudgetResMgr.GetResString("FormOrgan.OrganCode"));
                    ht.Add("cVersionCode", BudgetResMgr.GetResString("System.Version"));
                    previewVaue = PreviewTable.ReadDataSet(dsForm.BG_State, ht).GetXml();

                    String tableName = "BG_FormBGDatas";
                    // Input becomes NorReport only for the two data queries below. The state query
                    // above has already used the original type.
                    if (formType == (int)FormType.Input)
                        formType = (int)FormType.NorReport;

                    docOut.LoadXml("<Root/>");
                    // The form-state child is appended first, so it sits at index 0 where the
                    // importers read it.
                    XmlFunction.XmlAppendChild(docOut, docOut.DocumentElement, "BG_FormData", dsForm.GetXml());
                    dsBGFormData = (BudgetData)busAccess.GroupBudgetDataUp(versionCode, "", sendOrgCode, BudgetDataType.Number, tableName, formType);

                    tableName = "BG_FormBGTextDatas";
                    dsBGText = (BudgetDataText)busAccess.GroupBudgetDataUp(versionCode, "", sendOrgCode, BudgetDataType.Text, tableName, formType);

                    // Unlike the execution upload, a missing numeric or text dataset aborts the
                    // whole upload with Making.NoData.
                    if (dsBGFormData == null || dsBGText == null)
                    {
                        throw new AppException("Making.NoData");
                    }

                    //获取单元格上传字典
                    string archiveXml = "";

                    // Distinct cells from both datasets are mapped to group codes.
                    // GetGroupCaliberData then rewrites each data row's caliber codes to the
                    // mapped codes, or removes rows whose mapping is not valid.
                    ConstituteTable dt = ConvertBudgetDataToConstituteTable(dsBGFormData, dsBGText);
                    using (ConstituteConvertAccess ccAccess = new ConstituteConvertAccess(GetLoginData(), this.Transaction))
                    {
                        ccAccess.Version = versionCode;
                        ConstituteTable dtgroup = ccAccess.LocalConstituteToGroup(dt, false);
                        GetGroupCaliberData(dtgroup, dt, dsBGFormData);
                        GetGroupCaliberData(dtgroup, dt, dsBGText);

                        FormAccess ruleForm = new FormAccess(GetLoginData(), this.Transaction);
                        // CheckUpData runs on the numeric data after its caliber codes have been
                        // rewritten to group codes.
                        ruleForm.CheckUpData(dsBGFormData);

                        // Mappings whose bValid is false are deleted, and AcceptChanges removes
                        // them. The exported archive therefore holds only valid mappings.
                        for (int i = 0; i < dtgroup.Rows.Count; i++)
                        {
                            if (!Convert.ToBoolean(dtgroup.Rows[i]["bValid"]))
                                dtgroup.Rows[i].Delete();
                        }
                        dtgroup.AcceptChanges();
                        using (ArchiveUpExchange archiveExg = new ArchiveUpExchange(GetLoginData(), Transaction))
                        {
                            archiveXml = archiveExg.Export(dtgroup);
                        }
                    }
                    //生成Xml,加载上传字典
                    XmlFunction.XmlAppendChild(docOut, docOut.DocumentElement, "BG_FormBGDatas", dsBGFormData.GetXml());
                    XmlFunction.XmlAppendChild(docOut, docOut.DocumentElement, "BG_FormBGTextDatas", dsBGText.GetXml());
                    XmlFunction.XmlAppendChild(docOut, docOut.DocumentElement, "Archive", archiveXml);

                    this.Transaction.Commit();
                    return GetDataExchangeObject(entity, previewVaue, docOut.OuterXml, BudgetResMgr.GetResString("Group.BudgetDataUp"));
                }
            }
            catch (Exception e)
            {
                this.Transaction.RollBack();
                throw (e);
            }
            finally
            {
                this.Transaction.Close();
            }
        }

        /// <summary>
        /// Changes and returns the same entity: every attached message gets the given title, and
        /// the preview and content XML are replaced.
        /// </summary>
        private DataExchange GetDataExchangeObject(DataExchange entity, string previewValue, string dataStr, string EmailTitle)
        {
            foreach (AppendMessage msg in entity.MessageCollection)
            {
                msg.EmailTitle = EmailTitle;
            }

            entity.PreviewValueXML = previewValue;
            entity.ContentValueXML = dataStr;

            return entity;
        }

        #region   内部方法

        //分析对象清单
        private string mItemList;
        /// <summary>
        /// Filled by GetAnalyList and read by GetCountData. Each holds a quoted comma list such as
        /// '01','02', or an empty string.
        /// </summary>
        private string ItemList
        {
            get { return mItemList; }
            set { mItemList = value; }
        }
        private string mCaliberList1;
        private string CaliberList1
        {
            get { return mCaliberList1; }
            set { mCaliberList1 = value; }
        }
        private string mCaliberList2;
        private string CaliberList2
        {
            get { return mCaliberList2; }
            set { mCaliberList2 = value; }
        }
        private string mCaliberList3;
        private string CaliberList3
        {
            get { return mCaliberList3; }
            set { mCaliberList3 = value; }
        }

        //取得参与分析的项目内容
        private void GetAnalyList(DataTable dt)
        {
            // All four lists are reset first, so a table with no rows leaves them empty instead of
            // keeping values from an earlier query.
            ItemList = "";
            CaliberList1 = "";
            CaliberList2 = "";
            CaliberList3 = "";

            string strtmp;
            DataTable dtTemp;
            int i, j;
            int m0;

            if (dt.Rows.Count == 0)
                return;

            //按照项目排序
            // The loops below walk Rows in table order, so each pass works on a copy of dt whose
            // rows are in code order.
            dtTemp = new DataView(dt, "", "cItemCode", DataViewRowState.CurrentRows).ToTable();

            strtmp = "";
            // Over item codes sorted as text, each new code is added, then the scan looks ahead
            // for the first later code that does not start with it. If every remaining code does,
            // the loop stops. For example, 01, 0101, 0102 give only '01', while 01, 0101, 0102, 02
            // give all four codes.
            for (i = 0; i < dtTemp.Rows.Count; i++)
            {
                m0 = i;
                if (strtmp == dtTemp.Rows[i]["cItemCode"].ToString())
                    continue;

                strtmp = dtTemp.Rows[i]["cItemCode"].ToString();
                ItemList += ",'" + strtmp + "'";

                for (j = i + 1; j < dtTemp.Rows.Count; j++)
                {
                    if (dtTemp.Rows[j]["cItemCode"].ToString().IndexOf(strtmp) != 0)
                    {
                        m0 = j;
                        break;
                    }
                }

                if (m0 == i)
                {
                    //没有分类
                    break;
                }
            }
            if (ItemList.Length > 0)
                ItemList = ItemList.Substring(1);

            // Caliber keys are read from the first data row only. An empty key stops the method,
            // so later slots keep their empty lists.
            string caliber1 = dt.Rows[0]["cCaliberKey1"].ToString();
            if (caliber1.Length == 0)
                return;
            // Only keys accepted by IsSortCaliberKey get a list. Otherwise the list stays empty,
            // and GetCountData adds no code filter for 『SUM』 in that slot.
            if (IsSortCaliberKey(caliber1))
            {
                dtTemp = new DataView(dt, "", "cCaliberCode1", DataViewRowState.CurrentRows).ToTable();

                strtmp = "";
                // Works like the item pass, but after each code it jumps to the first code outside
                // that prefix. For example, 01, 0101, 0102, 02 give '01','02', and the codes under
                // 01 are skipped.
                for (i = 0; i < dtTemp.Rows.Count; i++)
                {
                    m0 = i;
                    if (strtmp == dtTemp.Rows[i]["cCaliberCode1"].ToString())
                        continue;

                    strtmp = dtTemp.Rows[i]["cCaliberCode1"].ToString();
                    CaliberList1 += ",'" + strtmp + "'";

                    //第一次标识已包含项目
                    for (j = i + 1; j < dtTemp.Rows.Count; j++)
                    {
                        if (dtTemp.Rows[j]["cCaliberCode1"].ToString().IndexOf(strtmp) != 0)
                        {
                            m0 = j;
                            break;
                        }
                    }

                    if (m0 == i)
                    {
                        //没有分类
                        break;
                    }
                    else
                    {
                        //暂时跳过
                        i = m0 - 1;
                    }
                }
                if (CaliberList1.Length > 0)
                    CaliberList1 = CaliberList1.Substring(1);
            }


            string caliber2 = dt.Rows[0]["cCaliberKey2"].ToString();
            if (caliber2.Length == 0)
                return;
            if (IsSortCaliberKey(caliber2))
            {
                dtTemp = new DataView(dt, "", "cCaliberCode2", DataViewRowState.CurrentRows).ToTable();

                //1.2.3数层
                //具体操作
                strtmp = "";
                // The same prefix scan for the second slot. Duplicates are skipped, and codes
                // under a listed prefix are passed over by setting i to one before the next
                // unrelated code.
                for (i = 0; i < dtTemp.Rows.Count; i++)
                {
                    m0 = i;
                    if (strtmp == dtTemp.Rows[i]["cCaliberCode2"].ToString())
                        continue;

                    strtmp = dtTemp.Rows[i]["cCaliberCode2"].ToString();
                    CaliberList2 += ",'" + strtmp + "'";

                    for (j = i + 1; j < dtTemp.Rows.Count; j++)
                    {
                        if (dtTemp.Rows[j]["cCaliberCode2"].ToString().IndexOf(strtmp) != 0)
                        {
                            m0 = j;
                            break;
                        }
                    }

                    if (m0 == i)
                    {
                        //没有分类
                        break;
                    }
                    else
                    {
                        //暂时跳过
                        i = m0 - 1;
                    }
                }
                if (CaliberList2.Length > 0)
                    CaliberList2 = CaliberList2.Substring(1);
            }

            string caliber3 = dt.Rows[0]["cCaliberKey3"].ToString();
            if (caliber3.Length == 0)
                return;
            if (IsSortCaliberKey(caliber3))
            {
                dtTemp = new DataView(dt, "", "cCaliberCode3", DataViewRowState.CurrentRows).ToTable();

                strtmp = "";
                // The same prefix scan for the third slot. Only codes not starting with an earlier
                // listed code are added, until the remaining rows all share the current prefix.
                for (i = 0; i < dtTemp.Rows.Count; i++)
                {
                    m0 = i;
                    if (strtmp == dtTemp.Rows[i]["cCaliberCode3"].ToString())
                        continue;

                    strtmp = dtTemp.Rows[i]["cCaliberCode3"].ToString();
                    CaliberList3 += ",'" + strtmp + "'";
                    for (j = i + 1; j < dtTemp.Rows.Count; j++)
                    {
                        if (dtTemp.Rows[j]["cCaliberCode3"].ToString().IndexOf(strtmp) != 0)
                        {
                            m0 = j;
                            break;
                        }
                    }

                    if (m0 == i)
                    {
                        //没有分类
                        break;
                    }
                    else
                    {
                        //暂时跳过
                        i = m0 - 1;
                    }
                }
                if (CaliberList3.Length > 0)
                    CaliberList3 = CaliberList3.Substring(1);
            }
        }

        private decimal GetCountData(ref DataTable dt, DataRow dr)
        {
            string itemCode, targetCode, caliberCode1, caliberCode2, caliberCode3, time1, compType;
            int iPeriod, time;
            // The number of periods per year used by the last-period rule: 12 by default, 4 when
            // cPeriod is 季, 1 when 年. For example, a whole-year cell with a last-type target and
            // cPeriod 季 filters on iPeriod=4.
            int ratioBase = 12;

            iPeriod = System.Convert.ToInt32(dr["iPeriod"]);
            time1 = dr["cPeriod"].ToString();
            itemCode = dr["cItemCode"].ToString();
            targetCode = dr["cTargetCode"].ToString();
            caliberCode1 = dr["cCaliberCode1"].ToString();
            caliberCode2 = dr["cCaliberCode2"].ToString();
            caliberCode3 = dr["cCaliberCode3"].ToString();

            if (time1 == "季")
                ratioBase = 4;
            else if (time1 == "年")
                ratioBase = 1;

            //构造条件语句
            string strSQL = "cTargetCode='" + targetCode + "'";
            if (itemCode != "『SUM』")
                strSQL = strSQL + " and cItemCode='" + itemCode + "'";
            else if (ItemList.Length > 0)
                strSQL = strSQL + " and cItemCode in (" + ItemList + ")";


            if (caliberCode1 != "『SUM』")
                strSQL = strSQL + " and isnull(cCaliberCode1,'')='" + caliberCode1 + "'";
            else if (CaliberList1.Length > 0)
                strSQL = strSQL + " and cCaliberCode1 in (" + CaliberList1 + ")";

            if (caliberCode2 != "『SUM』")
                strSQL = strSQL + " and isnull(cCaliberCode2,'')='" + caliberCode2 + "'";
            else if (CaliberList2.Length > 0)
                strSQL = strSQL + " and cCaliberCode2 in (" + CaliberList2 + ")";

            if (caliberCode3 != "『SUM』")
                strSQL = strSQL + " and isnull(cCaliberCode3,'')='" + caliberCode3 + "'";
            else if (CaliberList3.Length > 0)
                strSQL = strSQL + " and cCaliberCode3 in (" + CaliberList3 + ")";

            // compType comes from the target code and this cell's period: first, last, sum or
            // none.
            compType = getComputeType(dr["cTargetCode"].ToString(), dr["iPeriod"]);
            // iPeriod 0 is the whole year and -1 to -4 are the quarters. For example, quarter -2
            // takes month 6 for last, month 4 for first, and sums months 4-6 otherwise. A positive
            // period must match exactly, and a none type returns 0 without querying.
            switch (iPeriod)
            {
                //分区域年,则分析对象下所有指标之和
                case 0:
                    if (compType == "last")
                    {
                        strSQL = strSQL + " and iPeriod=" + ratioBase.ToString();
                    }
                    else if (compType == "first")
                    {
                        strSQL += " and iPeriod=1";
                    }
                    else { }

                    break;
                //第一季
                case -1:
                    if (compType == "last")
                    {
                        strSQL += " and iPeriod=3";
                    }
                    else if (compType == "first")
                    {
                        strSQL += " and iPeriod=1";
                    }
                    else
                    {
                        strSQL += " and iPeriod in (1,2,3)";
                    }
                    break;
                //第2季
                case -2:
                    if (compType == "last")
                    {
                        strSQL += " and iPeriod=6";
                    }
                    else if (compType == "first")
                    {
                        strSQL += " and iPeriod=4";
                    }
                    else
                    {
                        strSQL += " and iPeriod in (4,5,6)";
                    }
                    break;
                //第3季
                case -3:
                    if (compType == "last")
                    {
                        strSQL += " and iPeriod=9";
                    }
                    else if (compType == "first")
                    {
                        strSQL += " and iPeriod=7";
                    }
                    else
                    {
                        strSQL += " and iPeriod in (7,8,9)";
                    }
                    break;
                //第4季
                case -4:
                    if (compType == "last")
                    {
                        strSQL += " and iPeriod=12";
                    }
                    else if (compType == "first")
                    {
                        strSQL += " and iPeriod=10";
                    }
                    else
                    {
                        strSQL += " and iPeriod in (10,11,12)";
                    }
                    break;
                default:
                    if (compType == "none")
                        return 0;
                    strSQL = strSQL + " and iPeriod=" + iPeriod.ToString();
                    break;
            }

            // The matching fPeriod values are added up through ConvertToDecimal. No matching rows
            // gives 0.
            decimal re = 0;
            DataRow[] drt = dt.Select(strSQL);

            for (int i = 0; i < drt.Length; i++)
            {
                re += DataTypeConvert.ConvertToDecimal(drt[i]["fPeriod"]);

            }

            return re;
        }

        //生成表间关系(该区域必须指定该表间关系的公式类型)

        /*从表间关系取目标式和公式类型和时段类型，构造统一的公式类型类型*/
        private void setTargetFormula(DataSet ds)
        {
            // Indexes rows by target, period, item and the three caliber codes. For targets whose
            // second character is 3, 4 or 5, it then finds the rows with the same key but second
            // character 1 and 2. From these it derives 1-value minus 2-value, that difference
            // divided by the 1-value, or the 2-value divided by the 1-value. The divisions run
            // only when the 1-value is non-zero. For example, 100 and 30 give 70, 0.7 and 0.3.
            string targetCode, strytmp, rt;
            string tempKey = "";
            decimal val_stock = 0, val_usestock = 0;

            Hashtable htTag = new Hashtable();

            for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
            {
                rt = ds.Tables[0].Rows[i]["cTargetCode"].ToString();
                tempKey = rt + "'" + ds.Tables[0].Rows[i]["iPeriod"].ToString() + "'";
                tempKey += ds.Tables[0].Rows[i]["cItemCode"].ToString() + "'";
                tempKey += ds.Tables[0].Rows[i]["cCaliberCode1"].ToString() + "'";
                tempKey += ds.Tables[0].Rows[i]["cCaliberCode2"].ToString() + "'";
                tempKey += ds.Tables[0].Rows[i]["cCaliberCode3"].ToString();
                // The first row for each key wins, so a duplicate key later in the table is never
                // used as a source value.
                if (!htTag.ContainsKey(tempKey))
                    htTag.Add(tempKey, ds.Tables[0].Rows[i]);
            }

            for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
            {
                strytmp = "";//库存
                targetCode = ds.Tables[0].Rows[i]["cTargetCode"].ToString();
                rt = targetCode;

                if (rt.Substring(1, 1) == "3" || rt.Substring(1, 1) == "4" || rt.Substring(1, 1) == "5")
                {
                    strytmp = rt.Substring(0, 1);
                    string strtmp = rt.Substring(2);//时间范围
                    DataRow dr;


                    tempKey = strytmp + "2" + strtmp + "'" + ds.Tables[0].Rows[i]["iPeriod"].ToString() + "'";
                    tempKey += ds.Tables[0].Rows[i]["cItemCode"].ToString() + "'";
                    tempKey += ds.Tables[0].Rows[i]["cCaliberCode1"].ToString() + "'";
                    tempKey += ds.Tables[0].Rows[i]["cCaliberCode2"].ToString() + "'";
                    tempKey += ds.Tables[0].Rows[i]["cCaliberCode3"].ToString();
                    if (htTag.ContainsKey(tempKey))
                    {
                        dr = (DataRow)htTag[tempKey];
                        val_usestock = DataTypeConvert.ConvertToDecimal(dr["fPeriod"]);
                    }

                    tempKey = strytmp + "1" + strtmp + "'" + ds.Tables[0].Rows[i]["iPeriod"].ToString() + "'";
                    tempKey += ds.Tables[0].Rows[i]["cItemCode"].ToString() + "'";
                    tempKey += ds.Tables[0].Rows[i]["cCaliberCode1"].ToString() + "'";
                    tempKey += ds.Tables[0].Rows[i]["cCaliberCode2"].ToString() + "'";
                    tempKey += ds.Tables[0].Rows[i]["cCaliberCode3"].ToString();
                    if (htTag.ContainsKey(tempKey))
                    {
                        dr = (DataRow)htTag[tempKey];
                        val_stock = DataTypeConvert.ConvertToDecimal(dr["fPeriod"]);
                    }

                    //处理概念
                    if (rt.Substring(1, 1) == "3")
                    {
                        ds.Tables[0].Rows[i]["fPeriod"] = val_stock - val_usestock;
                    }
                    if (rt.Substring(1, 1) == "4" && val_stock != 0)
                    {
                        ds.Tables[0].Rows[i]["fPeriod"] = (val_stock - val_usestock) / val_stock;
                    }

                    if (rt.Substring(1, 1) == "5" && val_stock != 0)
                    {
                        ds.Tables[0].Rows[i]["fPeriod"] = val_usestock / val_stock;
                    }

                    if (rt.Substring(1, 1) == "6" && val_stock != 0)
                    {
                        ds.Tables[0].Rows[i]["fPeriod"] = val_usestock;
                    }
                    // Both values are reset after each row, so a partner missing for the next row
                    // reads as 0 and not as this row's value.
                    val_stock = 0;
                    val_usestock = 0;
                }
            }
            htTag = null;
            return;
        }



        private bool IsSortCaliberKey(string key)
        {
            // Accepts a fixed set of key names, plus any two-character key that contains no @.
            // Every other key gets no code list in GetAnalyList.
            if (key == "Code"
                || key == "CustomerSort"
                || key == "Department"
                || key == "DistrictSort"
                || key == "DistrictSort"
                || key == "InventorySort"
                || key == "RSSort"
                || key == "VendorSort" || (key.Length == 2 && key.IndexOf("@") == -1))
            {
                return true;
            }
            return false;
        }

        private string getComputeType(String targetCode, object period)
        {
            // Reads the first four characters of the target code, so shorter codes throw. For
            // example, a target whose third character is 3 and fourth is 4 gives first for a year
            // or quarter, because the fourth-character test comes first. For a month it gives
            // none.
            int iperiod = Convert.ToInt32(period);
            string rt = targetCode.Substring(0, 1);
            string bd = targetCode.Substring(1, 1);
            string ed = targetCode.Substring(2, 1);
            string ym = targetCode.Substring(3, 1);


            if (iperiod <= 0)
            {
                //1 = 年初数;2 = 年末数;3 = 年发生数;4 = 年发生上月数;5 = 年发生本月数;C = 年期初数
                if (ed == "1" || ym == "4" || ym == "5")
                {
                    return "first";
                }
                else if (ed == "4" || ed == "3")
                {
                    return "last";
                }
                else
                {
                    return "sum";
                }
            }
            else
            {
                if (ym == "4" || ym == "5")
                {
                    return "none";
                }
                else
                {
                    return "sum";
                }
            }
        }

        /// <summary>
        /// dtOld and dtNew must be row-aligned. The row index of a cell's key in dtOld picks its
        /// mapped row in dtNew, and the first index found wins for duplicate keys. A null dataset
        /// is ignored.
        /// </summary>
        internal void GetGroupCaliberData(ConstituteTable dtNew, ConstituteTable dtOld, DataSet ds)
        {
            if (ds == null) return;

            DataConvert dc = new DataConvert(null);
            Hashtable htA = new Hashtable();
            Hashtable htB = new Hashtable();
            for (int i = 0; i < dtOld.Rows.Count; i++)
            {
                string key = dc.GetCaliberKey(dtOld.Rows[i], true);
                if (!htB.Contains(key))
                {
                    htB.Add(key, i);
                }
            }
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                string key = dc.GetCaliberKey(dr, false);
                DataRow drNew = dtNew.Rows[Convert.ToInt32(htB[key])];
                // A valid mapping copies the three mapped caliber codes into the data row. An
                // invalid mapping on a row flagged bDynamic throws Making.5613 with the form code;
                // any other row with an invalid mapping is deleted.
                if (Convert.ToBoolean(drNew["bValid"]))
                {
                    dr["cCaliberCode1"] = Convert.ToString(drNew["CaliberCode1"]);
                    dr["cCaliberCode2"] = Convert.ToString(drNew["CaliberCode2"]);
                    dr["cCaliberCode3"] = Convert.ToString(drNew["CaliberCode3"]);
                }
                else
                {
                    //对象在本次虽不可用，但是为单报表动态行表则可以先通过，否则报错
                    if (!dr.IsNull(ds.Tables[0].Columns["bDynamic"])
                        && Convert.ToBoolean(dr["bDynamic"]))
                        throw new AppException("Making.5613", dr["cFormCode"].ToString());
                    else dr.Delete();
                }
            }
            // AcceptChanges turns the deletions into removals, so the caller serializes only the
            // rows that were recoded.
            ds.AcceptChanges();
        }

        private static void SwapByRef(ref string x, ref string y)
        {
            string temp = x;
            x = y;
            y = temp;
        }
        #endregion

        #region 报表分析查询新功能

        /// <summary>
        /// 报表分析查询--数据区表格查询
        /// </summary>
        /// <param name="condition"></param>
        public BudgetDataCell GetAnalysisQueryFormData(AnalysisQueryformContent condition)
        {
            //生成查询用的数据结构
            Hashtable htableInputRight = new Hashtable();
            // Builds the same item-target by caliber-combination structure as GetQueryFormData,
            // but without item or organ rights filtering and without the condition-expression
            // filter. The analysis condition is copied field by field into a
            // CustomQueryFormContent, because FillBudgetDataOfInputPoint takes that type.
            BudgetDataText bgTableData = new BudgetDataText();
            using (MakingServiceAccess busAccess = new MakingServiceAccess(GetLoginData(), Transaction))
            {
                Hashtable ht = new Hashtable();
                DataTable dtOrgan;
                using (FormCommonRules fRules = new FormCommonRules(GetLoginData(), null))
                {
                    dtOrgan = fRules.GetFactCaliberCombinations(condition);
                }

                using (AuthSetAccess authSet = new AuthSetAccess(GetLoginData(), base.Transaction))
                {
                    for (int i = 0; i < condition.ItemTargets.Count; i++)
                    {
                        for (int j = 0; j < dtOrgan.Rows.Count; j++)
                        {
                            BudgetDataText.BG_FormBGDatasRow row = bgTableData.BG_FormBGDatas.NewBG_FormBGDatasRow();
                            row.cFBDId = System.Guid.NewGuid();
                            row.cFormCode = condition.BgForm.Code;
                            row.cVersionCode = condition.VersionCode;
                            row.iPeriodType = Convert.ToInt16(condition.PeriodType);
                            row.cItemCode = condition.ItemTargets[i].ItemCode;
                            row.cTargetCode = condition.ItemTargets[i].TargetCode;
                            for (int iCol = 0; iCol < dtOrgan.Columns.Count; iCol++)
                            {
                                row["cCaliberKey" + Convert.ToString(iCol + 1)] = dtOrgan.Columns[iCol].ColumnName;
                                row["cCaliberCode" + Convert.ToString(iCol + 1)] = dtOrgan.Rows[j][iCol].ToString();
                            }

                            bgTableData.BG_FormBGDatas.Rows.Add(row);
                        }
                    }
                }
                // Each structure row is expanded into four target variants and one row per period
                // before it is filled.
                BudgetDataCell dataSetStructure = ConvertAnalysisQueryDataToCell(bgTableData, condition);

                //构建数据区域
                BudgetDataCell dataSet = dataSetStructure.Copy() as BudgetDataCell;

                CustomQueryFormContent qcondition = new CustomQueryFormContent();
                qcondition.BgForm = condition.BgForm;
                qcondition.CaliberContents = condition.CaliberContents;
                qcondition.ConditionExpression = condition.ConditionExpression;
                qcondition.DelCaliberCombinations = condition.DelCaliberCombinations;
                qcondition.ItemTargets = condition.ItemTargets;
                qcondition.PeriodEnd = condition.PeriodEnd;
                qcondition.PeriodStart = condition.PeriodStart;
                qcondition.PeriodType = condition.PeriodType;
                qcondition.Targets = condition.Targets;
                qcondition.VersionCode = condition.VersionCode;
                dataSet = CalcBudgetDataCell(dataSet, busAccess.FillBudgetDataOfInputPoint(qcondition, dataSetStructure), condition.VersionCode);

                return dataSet;
            }
        }

        #endregion

        #region 格式转换
        /// <summary>
        /// 将固定报表信息转换为约当表信息
        /// </summary>
        /// <param name="bgData"></param>
        /// <param name="bgDataText"></param>
        /// <returns></returns>
        private ConstituteTable ConvertBudgetDataToConstituteTable(BudgetData bgData, BudgetDataText bgDataText)
        {
            // Reads the numeric dataset first, then the text dataset, and skips a null one. Only
            // the first row for each DataConvert key is added, so a cell present in both datasets
            // appears once.
            ConstituteTable ctTable = new ConstituteTable();
            DataConvert dataConvert = new DataConvert(null);

            Hashtable htAdd = new Hashtable();

            //用来区分实数与文本的循环变量
            int i;
            BudgetDataAntetype dsData;

            //循环表示两种情况，一个实数表，一个文本表
            for (i = 0; i < 2; i++)
            {
                dsData = bgData;

                if (i == 1) dsData = bgDataText;
                if (dsData == null)
                    continue;

                foreach (DataRow dr in dsData.BG_FormBGDatas.Rows)
                {
                    string key = dataConvert.GetKey(dr);
                    if (!htAdd.Contains(key))
                    {
                        htAdd.Add(key, dr);
                        DataRow drAdd = ctTable.NewRow();
                        drAdd["ItemCode"] = dr["cItemCode"];
                        drAdd["TargetCode"] = dr["cTargetCode"];
                        drAdd["CaliberKey1"] = dr["cCaliberKey1"];
                        drAdd["CaliberKey2"] = dr["cCaliberKey2"];
                        drAdd["CaliberKey3"] = dr["cCaliberKey3"];
                        drAdd["CaliberCode1"] = dr["cCaliberCode1"];
                        drAdd["CaliberCode2"] = dr["cCaliberCode2"];
                        drAdd["CaliberCode3"] = dr["cCaliberCode3"];
                        drAdd["bDynamic"] = dr["bDynamic"];
                        ctTable.Rows.Add(drAdd);
                    }
                }
            }
            return ctTable;
        }

        /// <summary>
        /// Copies only the columns that the cell table also has, and adds one row per period. For
        /// example, 5 input rows over periods 1-3 give 15 rows, and a start after the end gives
        /// none.
        /// </summary>
        internal BudgetDataCell ConvertQueryDataToCell(BudgetDataText ds, CustomQueryFormContent condition)
        {
            BudgetDataCell dataSet = new BudgetDataCell();

            for (int i = 0; i < ds.BG_FormBGDatas.Rows.Count; i++)
            {
                for (int j = condition.PeriodStart; j <= condition.PeriodEnd; j++)
                {
                    DataRow drInput = dataSet.Tables[0].NewRow();
                    for (int iCol = 0; iCol < ds.BG_FormBGDatas.Columns.Count; iCol++)
                        if (dataSet.Tables[0].Columns.Contains(ds.BG_FormBGDatas.Columns[iCol].ColumnName))
                            drInput[ds.BG_FormBGDatas.Columns[iCol].ColumnName] = ds.BG_FormBGDatas[i][iCol];

                    drInput["iPeriod"] = j;
                    dataSet.Tables[0].Rows.Add(drInput);
                }
            }
            return dataSet;
        }

        /// <summary>
        /// The outer loop replaces the third character of each target with 1, 2, 3 and 4 in turn.
        /// For example, 2 input rows over periods 1-12 give 96 rows. Substring(3, 5) keeps
        /// characters four to eight, so target codes must have at least eight characters, and
        /// anything after the eighth is dropped.
        /// </summary>
        internal BudgetDataCell ConvertAnalysisQueryDataToCell(BudgetDataText ds, AnalysisQueryformContent condition)
        {
            BudgetDataCell dataSet = new BudgetDataCell();
            ArrayList ArlTargLastDigit = new ArrayList();
            ArlTargLastDigit.Add("1"); ArlTargLastDigit.Add("2"); ArlTargLastDigit.Add("3"); ArlTargLastDigit.Add("4");

            for (int j = 0; j < ArlTargLastDigit.Count; j++)
            {
                for (int i = 0; i < ds.BG_FormBGDatas.Rows.Count; i++)
                {
                    for (int ip = condition.PeriodStart; ip <= condition.PeriodEnd; ip++)
                    {
                        DataRow drInput = dataSet.Tables[0].NewRow();
                        for (int iCol = 0; iCol < ds.BG_FormBGDatas.Columns.Count; iCol++)
                            if (dataSet.Tables[0].Columns.Contains(ds.BG_FormBGDatas.Columns[iCol].ColumnName))
                                drInput[ds.BG_FormBGDatas.Columns[iCol].ColumnName] = ds.BG_FormBGDatas[i][iCol];

                        drInput["iPeriod"] = ip;

                        //将同一表间关系的指标个数成倍增长
                        drInput["cTargetCode"] = drInput["cTargetCode"].ToString().Substring(0, 2) + ArlTargLastDigit[j].ToString() + drInput["cTargetCode"].ToString().Substring(3, 5);

                        dataSet.Tables[0].Rows.Add(drInput);
                    }
                }
            }
            return dataSet;
        }


        #endregion

        #endregion
    }
}

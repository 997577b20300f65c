/*
 * Builds the report data for one survey activity and questionnaire. It asks SurveyAnalysisRptBF
 * for the analysed data, then fills one DataSource in a fixed order: descriptive properties, a
 * main summary table, one block per question, and per-option feedback blocks only when detail is
 * requested. Master and detail rows are cut into runs of consecutive rows that share a question
 * sequence (and, for detail, an option sequence). Each run is copied into a scratch table cloned
 * from the source schema and dispatched by question type to SurveyDataTranslator. Every method
 * logs its entry and rethrows a BizException unchanged. Any other exception is wrapped in a new
 * BizException, so callers only see BizException.
 */
using System;
using System.Data;
using SelsaRo.U8.CRM.Common;
using SelsaRo.U8.CRM.ViewDO.Report;
using SelsaRo.U8.CRM.BF.Report;
using SelsaRo.U8.Framework.BizBase;
using SelsaRo.U8.Framework.LoginContext;

namespace SelsaRo.U8.CRM.UIP.SurveyReport
{
    /// <summary>
    ///调研的报表业务类
    /// </summary>
    public class SurveyDataAnslysis                                         //问卷调查结果分析
    {
        /// <summary>
        /// Error key passed as the first BizException argument when the activity is not in the
        /// executing state.
        /// </summary>
        private const string ERR_KEY = "SurveyAcitve";
        /// <summary>
        /// Question type codes are compared with the string form of the bcQuestionTypeID column, so
        /// the column value must render exactly as "0", "1" or "2" to be handled.
        /// </summary>
        private const string SINGLEQUESTION = "0";      //单选题
        private const string MULITQUESTION = "1";      //多选题
        private const string ESSAYQUESTION = "2";       //问答题
        /// <summary>
        /// Assigned to every SurveyAnalysisRptBF created in this class, so each business call runs
        /// with the caller's CalledContext.
        /// </summary>
        CalledContext _calledContext;
        public SurveyDataAnslysis(CalledContext mcalledContext)
        {
            _calledContext = mcalledContext;
        }
        /// <summary>
        /// 问卷调查的分析统计            以调研活动运用问卷为查询条件
        /// </summary>
        /// <param name="mSurveyCode">调研活动编码</param>
        /// <param name="mIsDetail">明细或者统计</param>
        /// <returns></returns>
        public DataSource SurveyAnalysisReport(string mSurveyCode, bool mIsDetail)
        {
            // The method name only feeds the debug messages; the same pattern repeats in every
            // method below.
            string methodName = System.Reflection.MethodBase.GetCurrentMethod().Name;
            if (log.IsDebugEnabled)
            {
                log.Debug("Enter:" + methodName);
            }
            try
            {
                // Resolves the activity code into IDs first, then reuses the ID-based overload so
                // both entry points share one report-building path.
                SurveyAnalysisRptBF lBF = new SurveyAnalysisRptBF();
                lBF.context = new Context();
                lBF.context.calledContext = _calledContext;

                // GetReportInfo supplies the base query object. The activity code is written into
                // it, and GetSureyQuestionOID returns it with SurveyActiveID and
                // SurveyQuestionaryID filled in for the lookup below.
                SurveyReportInfoViewData mReportData = lBF.GetReportInfo();               //获取报表的前提数据信息
                mReportData.SurveyActiveCode = mSurveyCode;
                mReportData = lBF.GetSureyQuestionOID(mReportData);

                string mSurveyQuestionaryID = mReportData.SurveyQuestionaryID;
                string mSurveyActiveID = mReportData.SurveyActiveID;
                if (log.IsDebugEnabled)
                {
                    log.Debug("Quit:" + methodName);
                }
                // The Quit message is logged before delegating, so in the log it precedes the
                // overload's own Enter message.
                return SurveyAnalysisReport(mSurveyActiveID, mSurveyQuestionaryID, mIsDetail);
            }
            catch (BizException ex)
            {
                // Business exceptions keep their original type and message; the catch below turns
                // any other exception into a BizException.
                if (log.IsDebugEnabled)
                {
                  log.Debug("Err in " + methodName + ":" + ex.Message);
                }
                throw ex;
            }
            catch (System.Exception ex)
            {
                if (log.IsDebugEnabled)
                {
                   log.Debug("Err in " + methodName + ":" + ex.Message);
                   log.Debug("Err in " + methodName + ":" + ex.StackTrace);
                }
                throw new BizException(ex);
            }
        }

        /// <summary>
        /// 问卷调查的分析统计            以调研活动参与的问卷样本为查询条件
        /// </summary>
        /// <param name="mSurveyActiveID">调研活动参与编码</param>
        /// <param name="mSurveyQuestionaryID">问卷样本编码</param>
        /// <param name="mIsDetail">明细或者统计</param>
        /// <returns></returns>
        public DataSource SurveyAnalysisReport(string mSurveyActiveID, string mSurveyQuestionaryID, bool mIsDetail)
        {
            string methodName = System.Reflection.MethodBase.GetCurrentMethod().Name;
            if (log.IsDebugEnabled)
            {
                log.Debug("Enter:" + methodName);
            }
            try
            {
                // A single DataSource accumulates everything the steps below add, and it is
                // returned only if all steps succeed.
                DataSource ds = new DataSource();
                // The detail flag is passed down here as well, so the business layer can decide
                // whether to load SurveyDetailData.
                SurveyAnalysisViewData SurveyData = GetSurveyAnslysisData(mSurveyActiveID, mSurveyQuestionaryID, mIsDetail);  //得到调研活动相应问卷的统计数据
                // An activity whose SurveyState is false stops the report before anything is added
                // to ds. The BizException carries ERR_KEY and a resource message key rather than
                // literal text.
                if (!SurveyData.SurveyState)
                {
                    throw new BizException(ERR_KEY, "U8.CRM.UIP.SurveyActive.surveydataanslysis.00018");   //调研活动需处于执行状态
                }

                // Order matters only in what each step writes. ReportSummaryData replaces
                // MainTable, while the question steps append through AddQuestion or translator
                // calls, so question blocks appear in the order of the source rows.
                ReportDescribeData(ds, SurveyData);                //处理问卷调查表的描述信息
                ReportSummaryData(ds, SurveyData.SurveyHeaderData);    //处理问卷调查相应的统计信息

                ReportQuestonMastData(ds, SurveyData.SurveyMasterData);      //处理问题所对应选项回答的统计数据
                // When detail is off, SurveyDetailData is never read, so it may be empty or null
                // in that case.
                if (mIsDetail)
                {
                    ReportQuestionDetailData(ds, SurveyData.SurveyDetailData);     //处理回答问题的反馈记录       
                }

                if (log.IsDebugEnabled)
                {
                    log.Debug("Quit:" + methodName);
                }
                return ds;
            }
            catch (BizException ex)
            {
                if (log.IsDebugEnabled)
                {
                    log.Debug("Err in " + methodName + ":" + ex.Message);
                }
                throw ex;
            }
            catch (System.Exception ex)
            {
                if (log.IsDebugEnabled)
                {
                    log.Debug("Err in " + methodName + ":" + ex.Message);
                    log.Debug("Err in " + methodName + ":" + ex.StackTrace);
                }

                throw new BizException(ex);
            }
        }

        /// <summary>
        /// 得到调研活动相应问卷的统计数据
        /// </summary>
        /// <param name="SurveyActiveID">调研活动参与单ID</param>
        /// <param name="SurveyQuestionaryID">问卷ID</param>
        /// <param name="IsDetail">是否需要明细</param>
        /// <returns></returns>
        private SurveyAnalysisViewData GetSurveyAnslysisData(string SurveyActiveID,string SurveyQuestionaryID,bool IsDetail)
        {
            string methodName = System.Reflection.MethodBase.GetCurrentMethod().Name;
            if (log.IsDebugEnabled)
            {
                log.Debug("Enter:" + methodName);
            }
            try
            {
                SurveyAnalysisViewData SurveyAnalysisData = new SurveyAnalysisViewData();
                SurveyAnalysisRptBF lBF = new SurveyAnalysisRptBF();
                lBF.context = new Context();
                lBF.context.calledContext = _calledContext;
                // A fresh query object from GetReportInfo is loaded with the two IDs and the
                // detail flag. GetSurveyAnalysisData then returns the view data whose header,
                // master and detail tables feed the Report methods.
                SurveyReportInfoViewData lViewData = lBF.GetReportInfo();

                lViewData.SurveyActiveID = SurveyActiveID;
                lViewData.SurveyQuestionaryID = SurveyQuestionaryID;
                lViewData.IsDetail = IsDetail;
                SurveyAnalysisData = lBF.GetSurveyAnalysisData(lViewData);
                if (log.IsDebugEnabled)
                {
                    log.Debug("Quit:" + methodName);
                }
                return SurveyAnalysisData;
            }
            catch (BizException ex)
            {
                if (log.IsDebugEnabled)
                {
                    log.Debug("Err in " + methodName + ":" + ex.Message);
                }
                throw ex;
            }
            catch (System.Exception ex)
            {
                if (log.IsDebugEnabled)
                {
                    log.Debug("Err in " + methodName + ":" + ex.Message);
                    log.Debug("Err in " + methodName + ":" + ex.StackTrace);
                }
                throw new BizException(ex);
            }
        }

        /// <summary>
        /// 报表描述信息的处理
        /// </summary>
        /// <param name="RptData"></param>
        /// <param name="SurveyData"></param>
        private void ReportDescribeData(DataSource RptData, SurveyAnalysisViewData SurveyData)
        {
            string methodName = System.Reflection.MethodBase.GetCurrentMethod().Name;
            if (log.IsDebugEnabled)
            {
                log.Debug("Enter:" + methodName);
            }
            try
            {
                // Five properties are keyed by Const names. The dates and the answer count are
                // stored as the text of their ToString(), so their format is whatever that call
                // produces.
                RptData.AddPropery(Const.ACTION_NAME, SurveyData.SurveyName);                               //问卷调查活动名称
                RptData.AddPropery(Const.PAPER_NAME, SurveyData.SurveyQuestionaryName);                     //问卷名称
                RptData.AddPropery(Const.ACTION_START, SurveyData.SurveyStartDate.ToString());              //问卷调查开始日期
                RptData.AddPropery(Const.ACTION_END, SurveyData.SurveyEndDate.ToString());                  //问卷调查结束日期
                RptData.AddPropery(Const.ACTOR_COUNT, SurveyData.SurveyQuestionaryCount.ToString());        //回答人数

            }
            catch (BizException ex)
            {
                if (log.IsDebugEnabled)
                {
                    log.Debug("Err in " + methodName + ":" + ex.Message);
                }
                throw ex;
            }
            catch (System.Exception ex)
            {
                if (log.IsDebugEnabled)
                {
                    log.Debug("Err in " + methodName + ":" + ex.Message);
                    log.Debug("Err in " + methodName + ":" + ex.StackTrace);
                }
                throw new BizException(ex);
            }
            // The Quit log sits after the try block, so it is written only when no exception was
            // thrown.
            if (log.IsDebugEnabled)
            {
                log.Debug("Quit:" + methodName);
            }
        }

        /// <summary>
        /// 调查问卷的统计信息
        /// </summary>
        /// <param name="RptData"></param>
        /// <param name="SummaryData"></param>
        private void ReportSummaryData(DataSource RptData, DataTable SummaryData)
        {
            string methodName = System.Reflection.MethodBase.GetCurrentMethod().Name;
            if (log.IsDebugEnabled)
            {
                log.Debug("Enter:" + methodName);
            }
            try
            {
                // One Row is built per header-table row, taking cName as MAIN_ACTOR and
                // FeedBackQty as MAIN_COUNT. An empty header table still assigns an empty Table to
                // MainTable.
                Table summaryTable = new Table();
                Row SummaryRow;
                foreach (DataRow dr in SummaryData.Rows)
                {
                    SummaryRow = new Row();
                    SummaryRow.AddData(Const.MAIN_ACTOR, dr["cName"].ToString());
                    SummaryRow.AddData(Const.MAIN_COUNT, dr["FeedBackQty"].ToString());
                    summaryTable.AddRow(SummaryRow);
                }
                // This assignment replaces any MainTable already on the DataSource rather than
                // merging with it.
                RptData.MainTable = summaryTable;
            }
            catch (BizException ex)
            {
                if (log.IsDebugEnabled)
                {
                    log.Debug("Err in " + methodName + ":" + ex.Message);
                }
                throw ex;
            }
            catch (System.Exception ex)
            {
                if (log.IsDebugEnabled)
                {
                    log.Debug("Err in " + methodName + ":" + ex.Message);
                    log.Debug("Err in " + methodName + ":" + ex.StackTrace);
                }
                throw new BizException(ex);
            }
            if (log.IsDebugEnabled)
            {
                log.Debug("Quit:" + methodName);
            }
        }

        /// <summary>
        /// 报表表样的问卷项目
        /// </summary>
        /// <param name="RptData"></param>
        /// <param name="tbMastTalbe"></param>
        private void ReportQuestonMastData(DataSource RptData, DataTable tbMastTalbe)
        {
            string methodName = System.Reflection.MethodBase.GetCurrentMethod().Name;
            if (log.IsDebugEnabled)
            {
                log.Debug("Enter:" + methodName);
            }
            try
            {
                // One translator instance serves every question group of this call.
                SurveyDataTranslator Translator = new SurveyDataTranslator();
                // Grouping relies on rows of the same question being adjacent. For example,
                // sequences 1,1,2,2,2 give two groups of 2 and 3 rows and two CreatMastQuestion
                // calls, but 1,2,1 gives three groups and a repeated question block.
                string tmpQuestionSeq = "";
                // Clone copies only the column schema, so tbMast starts empty and acts as a buffer
                // holding one question's rows at a time.
                DataTable tbMast = tbMastTalbe.Clone();             //表样结构 Clone表结构
                DataRow drNewMast;
                DataRow drMastSource;
                foreach (DataRow dr in tbMastTalbe.Rows)
                {
                    if (tmpQuestionSeq != dr["iQuestionSeq"].ToString())   //问题序号
                    {
                        // A new sequence first flushes the buffered group of the previous
                        // question. The buffer is then cleared so the new row starts a fresh
                        // group.
                        if (tbMast.Rows.Count > 0)           //on questionSeq
                        {
                            CreatMastQuestion(RptData, Translator, tbMast);
                            tbMast.Clear();                          //清空
                        }
                        // Rows are copied field by field into a new row of tbMast, because a
                        // DataRow that belongs to tbMastTalbe cannot be added to another table.
                        drMastSource = tbMast.NewRow();      //新增加一行
                        CloneDataRowMaster(dr, drMastSource);
                        tbMast.Rows.Add(drMastSource);
                        tmpQuestionSeq = dr["iQuestionSeq"].ToString();
                    }
                    else
                    {
                        drNewMast = tbMast.NewRow();      //新增加一行
                        CloneDataRowMaster(dr, drNewMast);
                        tbMast.Rows.Add(drNewMast);
                    }
                }
                // The last group has no following sequence change to trigger it, so it is flushed
                // after the loop. An empty master table produces no question at all.
                if (tbMast.Rows.Count > 0)
                {
                    CreatMastQuestion(RptData, Translator, tbMast);
                    tbMast.Clear();                          //清空
                }
            }
            catch (BizException ex)
            {
                if (log.IsDebugEnabled)
                {
                    log.Debug("Err in " + methodName + ":" + ex.Message);
                }
                throw ex;
            }
            catch (System.Exception ex)
            {
                if (log.IsDebugEnabled)
                {
                    log.Debug("Err in " + methodName + ":" + ex.Message);
                    log.Debug("Err in " + methodName + ":" + ex.StackTrace);
                }
                throw new BizException(ex);
            }
            if (log.IsDebugEnabled)
            {
                log.Debug("Quit:" + methodName);
            }

        }

        /// <summary>
        /// Turns one buffered question group into a report question. The group must hold at least
        /// one row, which both callers guarantee by checking Rows.Count first.
        /// </summary>
        private void CreatMastQuestion(DataSource ds, SurveyDataTranslator ts, DataTable tb)
        {
            string methodName = System.Reflection.MethodBase.GetCurrentMethod().Name;
            if (log.IsDebugEnabled)
            {
                log.Debug("Enter:" + methodName);
            }
            try
            {
                // The type is read from the first row only, so every row in the group is treated
                // as that type. A code other than the three constants matches no case and adds
                // nothing to ds.
                switch (tb.Rows[0]["bcQuestionTypeID"].ToString())              //问题类型
                {
                    case SINGLEQUESTION:                                        //单项选择
                        // The master builders return a question object that is added here, whereas
                        // the detail builders in CreatDetailQuestion write into ds themselves.
                        ds.AddQuestion(ts.CreateSingleMastQuestion(tb));        //问题结果处理
                        break;
                    case MULITQUESTION:                                         //多项选择
                        ds.AddQuestion(ts.CreatemMulitMastQuestion(tb));        //问题结果处理
                        break;
                    case ESSAYQUESTION:                                         //问答
                        ds.AddQuestion(ts.CreateEssayMastQuestion(tb));         //问题结果处理
                        break;
                

                }
            }
            catch (BizException ex)
            {
                if (log.IsDebugEnabled)
                {
                    log.Debug("Err in " + methodName + ":" + ex.Message);
                }
                throw ex;
            }
            catch (System.Exception ex)
            {
                if (log.IsDebugEnabled)
                {
                    log.Debug("Err in " + methodName + ":" + ex.Message);
                    log.Debug("Err in " + methodName + ":" + ex.StackTrace);
                }
                throw new BizException(ex);
            }
            if (log.IsDebugEnabled)
            {
                log.Debug("Quit:" + methodName);
            }

        }

        /// <summary>
        /// 报表表体的反馈信息
        /// </summary>
        /// <param name="RptData"></param>
        /// <param name="tbDetailTalbe"></param>
        private void ReportQuestionDetailData(DataSource RptData, DataTable tbDetailTalbe)
        {
            string methodName = System.Reflection.MethodBase.GetCurrentMethod().Name;
            if (log.IsDebugEnabled)
            {
                log.Debug("Enter:" + methodName);
            }
            try
            {
                SurveyDataTranslator Translator = new SurveyDataTranslator();
                // Detail rows are grouped by the pair (iQuestionSeq, iOptionSeq), and a change in
                // either opens a new group. For example, (1,1),(1,1),(1,2),(2,1) gives groups of
                // 2, 1 and 1 rows, each passed to CreatDetailQuestion.
                string tmpQuestionSeq = "";
                string tmpQuestionOption = "";
                // This is a schema-only copy used as a per-option buffer, reused and cleared
                // between groups.
                DataTable tbDetail = tbDetailTalbe.Clone();             //表样结构 Clone表结构
                DataRow drNewDetail;
                DataRow drDetailSource;
                foreach (DataRow dr in tbDetailTalbe.Rows)
                {
                    if (tmpQuestionSeq != dr["iQuestionSeq"].ToString() ||
                        tmpQuestionOption != dr["iOptionSeq"].ToString())   //问题序号
                    {
                        // The finished group is handed over before clearing, because the
                        // translator receives tbDetail itself and the buffer is emptied right
                        // after.
                        if (tbDetail.Rows.Count > 0)           //on questionSeq
                        {
                            CreatDetailQuestion(RptData, Translator, tbDetail);
                            tbDetail.Clear();                          //清空
                        }
                        drDetailSource = tbDetail.NewRow();      //新增加一行
                        CloneDataRowDetail(dr, drDetailSource);
                        tbDetail.Rows.Add(drDetailSource);
                        tmpQuestionSeq = dr["iQuestionSeq"].ToString();
                        tmpQuestionOption = dr["iOptionSeq"].ToString();
                    }
                    else
                    {
                        drNewDetail = tbDetail.NewRow();      //新增加一行
                        CloneDataRowDetail(dr, drNewDetail);
                        tbDetail.Rows.Add(drNewDetail);
                    }
                }
                // The final group is flushed after the loop, since no later key change triggers
                // it.
                if (tbDetail.Rows.Count > 0)
                {
                    CreatDetailQuestion(RptData, Translator, tbDetail);
                    tbDetail.Clear();                          //清空
                }
            }
            catch (BizException ex)
            {
                if (log.IsDebugEnabled)
                {
                    log.Debug("Err in " + methodName + ":" + ex.Message);
                }
                throw ex;
            }
            catch (System.Exception ex)
            {
                if (log.IsDebugEnabled)
                {
                    log.Debug("Err in " + methodName + ":" + ex.Message);
                    log.Debug("Err in " + methodName + ":" + ex.StackTrace);
                }
                throw new BizException(ex);
            }
            if (log.IsDebugEnabled)
            {
                log.Debug("Quit:" + methodName);
            }
        }

        /// <summary>
        /// Same dispatch on the first row's bcQuestionTypeID as CreatMastQuestion. Here the
        /// translator receives ds and writes the feedback data itself instead of returning a
        /// question.
        /// </summary>
        private void CreatDetailQuestion(DataSource ds, SurveyDataTranslator ts, DataTable tb)
        {
            string methodName = System.Reflection.MethodBase.GetCurrentMethod().Name;
            if (log.IsDebugEnabled)
            {
                log.Debug("Enter:" + methodName);
            }
            try
            {
                switch (tb.Rows[0]["bcQuestionTypeID"].ToString())              //问题类型
                {
                    case SINGLEQUESTION:                                        //单项选择
                        ts.CreateSingleDetailQuestion(ds, tb);                  //问题结果处理
                        break;
                    case MULITQUESTION:                                         //多项选择
                        ts.CreateMulitDetailQuestion(ds, tb);                   //问题结果处理
                        break;
                    case ESSAYQUESTION:                                         //问答
                        ts.CreateEssayDetailQuestion(ds, tb);                   //问题结果处理
                        break;
                }
            }
            catch (BizException ex)
            {
                if (log.IsDebugEnabled)
                {
                    log.Debug("Err in " + methodName + ":" + ex.Message);
                }
                throw ex;
            }
            catch (System.Exception ex)
            {
                if (log.IsDebugEnabled)
                {
                    log.Debug("Err in " + methodName + ":" + ex.Message);
                    log.Debug("Err in " + methodName + ":" + ex.StackTrace);
                }
                throw new BizException(ex);
            }
            if (log.IsDebugEnabled)
            {
                log.Debug("Quit:" + methodName);
            }

        }

        /// <summary>
        /// Copies a fixed list of named master columns. A column missing from either row makes the
        /// DataRow indexer throw, which is wrapped in BizException. Any column not listed keeps its
        /// default value in the copy.
        /// </summary>
        private void CloneDataRowMaster(DataRow SourceRow, DataRow DesRow)              //克隆表数据
        {
            string methodName = System.Reflection.MethodBase.GetCurrentMethod().Name;
            if (log.IsDebugEnabled)
            {
                log.Debug("Enter:" + methodName);
            }
            try
            {
                // iQuestionSeq and bcQuestionTypeID must be copied, because the grouping loop and
                // CreatMastQuestion read them from the buffered rows.
                DesRow["iQuestionSeq"] = SourceRow["iQuestionSeq"];
                DesRow["bcQuestionTypeID"] = SourceRow["bcQuestionTypeID"];
                DesRow["iOptionSeq"] = SourceRow["iOptionSeq"];
                DesRow["QuestionAnswerQty"] = SourceRow["QuestionAnswerQty"];
                DesRow["QuestionNoAnswerQty"] = SourceRow["QuestionNoAnswerQty"];
                DesRow["AverageQty"] = SourceRow["AverageQty"];
                DesRow["OptionAnswerQty"] = SourceRow["OptionAnswerQty"];

                DesRow["OID"] = SourceRow["OID"];                                       //调研问卷项目
                DesRow["QuestionaryID"] = SourceRow["QuestionaryID"];
                DesRow["QuestionID"] = SourceRow["QuestionID"];
                DesRow["cQuestionContent"] = SourceRow["cQuestionContent"];
                DesRow["OptionAnswerID"] = SourceRow["OptionAnswerID"];
                DesRow["cOptionContent"] = SourceRow["cOptionContent"];

            }
            catch (BizException ex)
            {
                if (log.IsDebugEnabled)
                {
                    log.Debug("Err in " + methodName + ":" + ex.Message);
                }
                throw ex;
            }
            catch (System.Exception ex)
            {
                if (log.IsDebugEnabled)
                {
                    log.Debug("Err in " + methodName + ":" + ex.Message);
                    log.Debug("Err in " + methodName + ":" + ex.StackTrace);
                }
                throw new BizException(ex);
            }
            if (log.IsDebugEnabled)
            {
                log.Debug("Quit:" + methodName);
            }

        }

        /// <summary>
        /// Detail counterpart of CloneDataRowMaster with its own column list. The source and
        /// destination share a schema because the destination comes from Clone of the same table,
        /// and a missing name throws and is wrapped in BizException.
        /// </summary>
        private void CloneDataRowDetail(DataRow SourceRow, DataRow DesRow)              //克隆表数据
        {
            string methodName = System.Reflection.MethodBase.GetCurrentMethod().Name;
            if (log.IsDebugEnabled)
            {
                log.Debug("Enter:" + methodName);
            }
            try
            {
                DesRow["OID"] = SourceRow["OID"];
                DesRow["QuestionaryID"] = SourceRow["QuestionaryID"];
                DesRow["OID"] = SourceRow["OID"];
                DesRow["QuestionID"] = SourceRow["QuestionID"];
                DesRow["QuestionOptionID"] = SourceRow["QuestionOptionID"];
                DesRow["cOptionContent"] = SourceRow["cOptionContent"];
                DesRow["SurveyFeedbackID"] = SourceRow["SurveyFeedbackID"];
                DesRow["cPersonName"] = SourceRow["cPersonName"];
                DesRow["ObjectTypeName"] = SourceRow["ObjectTypeName"];
                DesRow["ObjectCode"] = SourceRow["ObjectCode"];
                DesRow["ObjectName"] = SourceRow["ObjectName"];
                DesRow["iOptionSeq"] = SourceRow["iOptionSeq"];                         //计算所用的值
                DesRow["iQuestionSeq"] = SourceRow["iQuestionSeq"];                     //计算所用的值
                // bcQuestionTypeID is what CreatDetailQuestion switches on, so leaving it out
                // would make every group match no case.
                DesRow["bcQuestionTypeID"] = SourceRow["bcQuestionTypeID"];
                DesRow["dInputDate"] = SourceRow["dInputDate"];

            }
            catch (BizException ex)
            {
                if (log.IsDebugEnabled)
                {
                    log.Debug("Err in " + methodName + ":" + ex.Message);
                }
                throw ex;
            }
            catch (System.Exception ex)
            {
                if (log.IsDebugEnabled)
                {
                    log.Debug("Err in " + methodName + ":" + ex.Message);
                    log.Debug("Err in " + methodName + ":" + ex.StackTrace);
                }
                throw new BizException(ex);
            }
            if (log.IsDebugEnabled)
            {
                log.Debug("Quit:" + methodName);
            }
        }

        /// <summary>
        /// Shared static logger. Every debug message is gated on IsDebugEnabled, so the string
        /// concatenation is skipped when debug logging is off.
        /// </summary>
        private static readonly log4net.ILog log = log4net.LogManager.GetLogger(typeof(SurveyDataTranslator));
    }
}

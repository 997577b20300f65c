/*
 * Setter-only front end that collects survey report parameters, runs SurveyDataAnslysis to build
 * the report DataSource, and passes it to Render.MakeReport. Callers set the properties before
 * calling SurveyAnalysisReport, and whether a questionnaire ID is set decides which analysis
 * overload runs. Timing of the two stages is logged only when debug logging is on.
 */
using System;
using SelsaRo.U8.CRM.BF.Report;
using SelsaRo.U8.CRM.Common;
using SelsaRo.U8.CRM.ViewDO.Report;
using SelsaRo.U8.Framework.BizBase;
using SelsaRo.U8.Framework.LoginContext;


namespace SelsaRo.U8.CRM.UIP.SurveyReport
{
    public class SurveyDataBridge
    {
        /// <summary>
        /// These fields are written only through the setters below and have no getters. Strings
        /// that are never set stay null.
        /// </summary>
        private string mSurveyActiveID;
        private string mSurveyQuestionaryID;
        private bool mIsDetail;
        private string mSurveyActiceCode;
        CalledContext _calledContext;
        public SurveyDataBridge(CalledContext calledContext)
        {
            _calledContext = calledContext;
            // Detail output is off unless IsDetail is set to true before the report call.
            mIsDetail = false;          //非明细
        }
        public bool IsDetail               //是否获取明细
        {
            set { mIsDetail = value; }
        }

        public string SurveyActiveID        //调研活动编码
        {
            set { mSurveyActiveID = value; }
        }

        public string SurveyQuestionaryID   //调研问卷编码
        {
            set { mSurveyQuestionaryID = value; }
        }

        public string SurveyActiveCode      //调研活动的编码
        {
            set { mSurveyActiceCode = value; }
        }

        //  *1 调研活动选定的问卷分析统计   需要数据源中的活动编码和问卷编码
        public void SurveyAnalysisReport()
        {
            // The method builds the data first, then renders it, using the same mIsDetail flag for
            // both so the renderer matches the blocks that were built.
            string methodName = System.Reflection.MethodBase.GetCurrentMethod().Name;
            if (log.IsDebugEnabled)
            {
                log.Debug("Enter:" + methodName);
            }
            try
            {
                DateTime dtStart = System.DateTime.Now;
                DateTime dtEnd;
                TimeSpan diffTime;
                DataSource SurveyData;
                SurveyDataAnslysis mAnslysis = new SurveyDataAnslysis(_calledContext);
                // A null or empty questionnaire ID selects the lookup by SurveyActiveCode, and
                // SurveyActiveID is then ignored. Otherwise the two IDs are used directly and
                // SurveyActiveCode is ignored.
                if (mSurveyQuestionaryID == "" || mSurveyQuestionaryID==null)
                {
                    SurveyData = mAnslysis.SurveyAnalysisReport(mSurveyActiceCode, mIsDetail);
                }
                else
                {
                    SurveyData = mAnslysis.SurveyAnalysisReport(mSurveyActiveID, mSurveyQuestionaryID, mIsDetail);
                }
                if (log.IsDebugEnabled)
                {
                    // Elapsed time is measured from dtStart, which is reset after each log line so
                    // the second figure covers only rendering.
                    dtEnd = System.DateTime.Now;
                    diffTime = dtEnd.Subtract(dtStart);
                    log.Debug(" (1)-------userA程序耗时:" + diffTime + "\n");
                    dtStart = System.DateTime.Now;
                }
                if (log.IsDebugEnabled)
                {
                    log.Debug("Enter:以下进入EXCEL输出部分，从Render开始");
                }
                Render lRender = new Render();
                // MakeReport is called on the type itself with two empty strings, the detail flag
                // and the built DataSource.
                Render.MakeReport("", "", mIsDetail, SurveyData);
                if (log.IsDebugEnabled)
                {
                    dtEnd = System.DateTime.Now;
                    diffTime = dtEnd.Subtract(dtStart);
                    log.Debug(" (1)-------userB程序耗时:" + diffTime + "\n");
                    dtStart = System.DateTime.Now;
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

        private static readonly log4net.ILog log = log4net.LogManager.GetLogger(typeof(SurveyDataTranslator));

    }
}

/*
 * Supplies report tasks in two steps. SetReport loads a report definition by name through
 * ReportBF, keeps it in reportInfo and returns its basic data, items and flags as a DataView.
 * RunReport then gets data and layout for that same reportInfo, fills a CReport with data, config
 * and variables, builds it and returns a Document, so it relies on SetReport having run earlier on
 * the same controller instance. Both tasks return "Error" after any exception, with the error
 * passed to ResourceConvert.Converse, and "OK" otherwise.
 */
using System;
using System.Reflection;

using SelsaRo.U8.Framework.UIP;
using SelsaRo.U8.Framework.UIProcess;
using SelsaRo.U8.Framework.UIP.Model;

using SelsaRo.U8.CRM.UIP.DataView;
using SelsaRo.U8.CRM.Common;
using SelsaRo.U8.CRM.BF.Report;

using SelsaRo.U8.CRM.Reports.VBUI;
using SelsaRo.U8.CRM.BF;
using SelsaRo.U8.CRM.ViewDO.Report;
using SelsaRo.U8.CRM.Reports;
using System.Collections;
using SelsaRo.U8.CRM.PlatformAdapter;

using log4net;

namespace SelsaRo.U8.CRM.UIP.Controller
{
    public class ReportController : ControllerBase
    {
        /// <summary>
        /// Set by SetReport and read by Run, carrying the report selection between the two tasks.
        /// </summary>
        protected ReportInfoViewData reportInfo = null;
        protected ReportBasicViewData reportBasic = null;
        protected ReportItemViewData reportItem = null;
        protected ReportFlagViewData reportFlag = null;

        private SelsaRo.U8.Framework.UIP.Model.DataView view = new SelsaRo.U8.Framework.UIP.Model.DataView();

        public ReportController()
        {
        }
        private static readonly ILog log = LogManager.GetLogger(typeof(ComplaintEditController));

        /// <summary>
        /// 获取报表信息的方法
        /// </summary>
        /// <returns></returns>
        [TaskAttribute("SetReport")]
        public virtual string SetReport()
        {
            if (log.IsDebugEnabled) { log.Debug("Starting the SetReport()!"); }

            // Holds "SetReport", the method name, used as the prefix for its log lines.
            string cMethod = MethodBase.GetCurrentMethod().Name;

            try
            {
                string reportName = (string)task["ReportName"];

                if (base.Log.IsDebugEnabled)
                {
                    base.Log.Debug("Enter " + cMethod);
                    log.Debug("reportName =: " + reportName);
                }

                ReportBF reportBF = new ReportBF();
                LoginProductContext.SetContext(reportBF);

                if (base.Log.IsDebugEnabled)
                {
                    base.Log.Debug("Beginning the Method:" + MethodBase.GetCurrentMethod().Name);
                }

                
                reportInfo = reportBF.GetReportInfo(reportName);
                // Only the first warning is reported and the method goes on to build the view, so
                // the caller gets both the warning and the data; a warning of another type makes
                // the cast throw and ends the task with "Error".
                if (reportBF.context.warnings != null && reportBF.context.warnings.Count > 0)
                {
                    ResourceConvert.Converse((BizException)reportBF.context.warnings[0], this.TaskResult, "");
                }
                if (base.Log.IsDebugEnabled)
                {
                    base.Log.Debug("Ending the reportBF.GetReportInfo()");
                }

                // Basic data goes in as a single structure, while items and flags become tables of
                // their view data types.
                EntityStructure structureBasic = new EntityStructure(reportInfo.ReportBasic);
                EntityTable tableItem = new EntityTable(reportInfo.ReportItems, typeof(ReportItemViewData));
                EntityTable tableFlag = new EntityTable(reportInfo.ReportFlags, typeof(ReportFlagViewData));
                if (base.Log.IsDebugEnabled) { base.Log.Debug("获取报表的信息!"); }
                view.AddStructure("ReportBasic", structureBasic);
                view.AddTable("ReportItem", tableItem);
                view.AddTable("ReportFlag", tableFlag);
                this.TaskResult.Add("DataView", view);
               



            }
            catch (BizException exp)
            {
                ResourceConvert.Converse(exp, this.TaskResult, "");
                return "Error";
            }
            catch (Exception exp)
            {
                base.Log.Debug(cMethod + " : " + exp.ToString());
                ResourceConvert.Converse(new BizException(exp), this.TaskResult, "");
                return "Error";
            }

            if (base.Log.IsDebugEnabled)
            {
                base.Log.Debug("Leave " + cMethod);
            }

            return "OK";
        }


        [TaskAttribute("RunReport")]
        public virtual string Run()
        {
            // Holds "Run", the C# method name, not the task name "RunReport".
            string cMethod = MethodBase.GetCurrentMethod().Name;

            try
            {
                // The timing marks advance only when debug logging is on; each logged span is the
                // time since the previous mark, e.g. a query taking 1.5 seconds logs
                // 00:00:01.5000000.
                DateTime dtBegin = System.DateTime.Now;
                DateTime dtEnd = System.DateTime.Now;
                TimeSpan ts = dtEnd.Subtract(dtBegin);

                if (base.Log.IsDebugEnabled)
                {
                    base.Log.Debug("Enter " + cMethod);
                }

                string reportName = (string)task["ReportName"];

                ReportBF reportBF = new ReportBF();
                LoginProductContext.SetContext(reportBF);

                if (base.Log.IsDebugEnabled)
                {
                    base.Log.Debug("reportBF.GetReportData()!");
                    log.Debug("((ReportItemViewData)reportInfo.ReportItems[0]).Condition =: "
                        + ((ReportItemViewData)reportInfo.ReportItems[0]).Condition);
                }

                // Uses the reportInfo kept by SetReport, so that task must have run first on this
                // controller instance.
                ReportResultViewData result = reportBF.GetReportData(reportInfo);

                if (log.IsDebugEnabled)
                {
                    dtEnd = System.DateTime.Now;
                    ts = dtEnd.Subtract(dtBegin);
                    log.Debug(" (1)-------获取查询结果耗时:" + ts + "\n");
                    dtBegin = System.DateTime.Now;
                }

                string config = reportBF.GetReportConfig(reportInfo);

                if (log.IsDebugEnabled)
                {
                    dtEnd = System.DateTime.Now;
                    ts = dtEnd.Subtract(dtBegin);
                    log.Debug(" 2----获取报表配置耗时:" + ts + "\n");
                    dtBegin = System.DateTime.Now;
                }

                if (base.Log.IsDebugEnabled)
                {
                    base.Log.Debug("reader.ReadInFromXml()!");
                }

                CReport ip = new CReport();
                // The report gets its data source before the layout from GetReportConfig is read
                // into it through CReportReader.
                ip.DataSource = new DataSource(result.ReportResultData);
                CReportReader reader = new CReportReader(ip);
                reader.ReadInFromXml(config);

                string reportFilter = (string)task["ReportFilter"];
                if (base.Log.IsDebugEnabled)
                {
                    log.Debug("reportFilter =: " + reportFilter);
                }

                // Fixed variables: filter text from the task, the localized title and the report
                // name.
                ip.Variables.Add("filter_text", reportFilter);

                string lanResource = CReportResource.GetResource(reportInfo.ReportBasic.Title);
                ip.Variables.Add("report_title", lanResource);
                ip.Variables.Add("report_name", reportInfo.ReportBasic.Name);

                // Extra parameters from the query result: String values are treated as resource
                // keys and replaced by ResourceBroker text looked up with an empty language id,
                // while values of other types, such as numbers, are added unchanged.
                Hashtable ht = result.ReportResultParas;
                if (ht != null && ht.Count > 0)
                {
                    System.Collections.IDictionaryEnumerator enumerator = ht.GetEnumerator();
                    while (enumerator.MoveNext())
                    {
                        string type = enumerator.Value.GetType().Name;
                        // GetType().Name of a string is "String", so this branch picks exactly
                        // System.String values.
                        if (type.Trim().Equals("String"))
                        {
                            ip.Variables.Add(enumerator.Key.ToString(),
                                SelsaRo.U8.CRM.Common.ResourceBroker.GetResource(enumerator.Value.ToString(), new string[0], ""));
                        }
                        else
                        {
                            ip.Variables.Add(enumerator.Key.ToString(), enumerator.Value);
                        }
                    }
                }

                if (log.IsDebugEnabled)
                {
                    dtEnd = System.DateTime.Now;
                    ts = dtEnd.Subtract(dtBegin);
                    log.Debug(" 3-----创建报表耗时:" + ts + "\n");
                    dtBegin = System.DateTime.Now;
                }

                // Built only after all variables are set, then wrapped in a Document and stored
                // under "document" in the task result.
                ip.CreateDocument();

                Document document = new Document(
                    ip
                    );
                taskResult.Add("document", document);

                if (log.IsDebugEnabled)
                {
                    dtEnd = System.DateTime.Now;
                    ts = dtEnd.Subtract(dtBegin);
                    log.Debug(" 4------创建文档耗时:" + ts + "\n");
                    dtBegin = System.DateTime.Now;
                }
            }
            catch (BizException exp)
            {
                ResourceConvert.Converse(exp, this.TaskResult, "");
                return "Error";
            }
            catch (Exception exp)
            {
                base.Log.Debug(cMethod + " : " + exp.ToString());
                ResourceConvert.Converse(new BizException(exp), this.TaskResult, "");
                return "Error";
            }

            if (base.Log.IsDebugEnabled)
            {
                base.Log.Debug("Leave " + cMethod);
            }

            return "OK";
        }


    }
}

/*
 * Turns a report request, given as XML in the task's "reptXML" value, into a rendered report
 * document. Run passes that XML to Translate, which looks the named report up through ReportBF and
 * fills its items and flags from the XML. Run then asks a separate ReportBF instance for the
 * result data and the layout configuration XML and combines them into a CReport. The finished
 * document goes into taskResult under "document" and Run returns "OK". Any exception is converted
 * into the task result and "Error" is returned instead. SetReport does nothing beyond debug
 * logging.
 */
using System;

using SelsaRo.U8.Framework.UIProcess;
using SelsaRo.U8.Framework.UIP.Model;
using SelsaRo.U8.Framework.Error;
using SelsaRo.U8.CRM.Common;

namespace SelsaRo.U8.CRM.UIP.Controller
{
    /// <summary>
    /// 项目名:UIP
    /// 类名称:ReportTestController
    /// 文件名:ReportTestController
    /// 类说明:报表测试
    /// </summary>
    public class ReportTestController : ControllerBase
    {
        #region log
        private static readonly log4net.ILog log = log4net.LogManager.GetLogger(typeof(ComplaintEditController)); 
        #endregion

        SelsaRo.U8.Framework.UIP.Model.DataView view = new SelsaRo.U8.Framework.UIP.Model.DataView();
        /// <summary>
        /// 构造函数
        /// </summary>
        public ReportTestController()
        {

        }
        
        #region --设置报表属性
        /// <summary>
        /// 用户刷新报表
        /// </summary>
        /// <returns></returns>
        [TaskAttribute("SetReport")]
        public virtual String SetReport()
        {
            String methodName = System.Reflection.MethodBase.GetCurrentMethod().Name;
             if (Log.IsDebugEnabled)
            {
                Log.Debug("进入 " + methodName);
            }
               
            if (Log.IsDebugEnabled)
            {
                Log.Debug("退出"+ methodName);
            }
             // No work is done between the entry and exit logging, so SetReport reads no task
             // values, changes no state and always returns "OK".
             return "OK";    
        }
        #endregion

        #region --运行报表
        /// <summary>
        /// 运行报表
        /// </summary>
        /// <returns></returns>
        [TaskAttribute("RunReport")]
        public virtual String Run()
        {
             String methodName = System.Reflection.MethodBase.GetCurrentMethod().Name;
             if (Log.IsDebugEnabled)
             {
                 Log.Debug("进入: " + methodName);
             }
            try
            {
                // The login context is applied to the BF before any of its calls. Translate builds
                // and prepares its own ReportBF the same way rather than sharing this one.
                SelsaRo.U8.CRM.BF.Report.ReportBF rptBF = new SelsaRo.U8.CRM.BF.Report.ReportBF();
                LoginProductContext.SetContext(rptBF);   
			    if (Log.IsDebugEnabled)
                {
                    Log.Debug("调用的报表BF:");
                    Log.Debug("调用的报表BF:" + rptBF.ToString());
                }
			    // The task is read as a NamedValue and "reptXML" must hold the request XML as a
			    // string. A value of another type makes the cast throw, and the general catch
			    // below turns that into an "Error" result.
			    String reptXML = (String)((SelsaRo.U8.Framework.UIProcess.NamedValue)task)["reptXML"];
                if (Log.IsDebugEnabled)
                {
                    Log.Debug("测试条件XML>>>>>>>>:\n" + reptXML);
                }
				SelsaRo.U8.CRM.ViewDO.Report.ReportInfoViewData rptIf = null;
				// Translate logs and rethrows any parse or lookup failure, so a request that
				// cannot be translated never reaches GetReportData.
				rptIf = Translate(reptXML);
				if (Log.IsDebugEnabled) log.Debug("进入1：");
				// The result data and the layout configuration are both fetched with the same
				// translated request object, rptIf.
				SelsaRo.U8.CRM.ViewDO.Report.ReportResultViewData reptDataStr = rptBF.GetReportData(rptIf);
				if (Log.IsDebugEnabled) log.Debug("进入2：");
                String cDefine2ReportXML = rptBF.GetReportConfig(rptIf);
                if (Log.IsDebugEnabled)
                {
                    log.Debug("报表配置XML>>>>>>\n" + cDefine2ReportXML);
                }
			    SelsaRo.U8.CRM.Reports.CReport report = new SelsaRo.U8.CRM.Reports.CReport();
			    // The data source is attached before the reader loads the layout XML. Both
			    // variables are registered before CreateDocument, which is the last call on the
			    // report. The document wrapper is built only from the finished report.
			    report.DataSource = new SelsaRo.U8.CRM.Reports.DataSource(reptDataStr.ReportResultData);
			    SelsaRo.U8.CRM.Reports.CReportReader creport = new SelsaRo.U8.CRM.Reports.CReportReader(report);
			    creport.ReadInFromXml(cDefine2ReportXML);
                // Both variables carry fixed placeholder texts, not values taken from the request.
                report.Variables.Add("filter_text","前台实现报表条件XX");
                report.Variables.Add("report_title", "前台实现报表名称XX");
                report.CreateDocument();
                SelsaRo.U8.CRM.Reports.VBUI.Document doc = new SelsaRo.U8.CRM.Reports.VBUI.Document(report);
                taskResult.Add("document", doc);
            }
            catch (SelsaRo.U8.CRM.Common.BizException ex)
            {
                // Business exceptions go straight into base.TaskResult. Every other exception is
                // first wrapped in a BizException, so both failure paths produce the same kind of
                // error entry and return "Error".
                ResourceConvert.Converse(ex, base.TaskResult, "");
                return "Error";
            }
            catch (System.Exception ex)
            {
                if (Log.IsDebugEnabled)
                {
                    Log.Debug(methodName + " : " + ex.Message);
                    Log.Debug(methodName + " : " + ex.StackTrace);
                }
                ResourceConvert.Converse(new BizException(ex), base.TaskResult, "");
                return "Error";
             }
             if (Log.IsDebugEnabled)
             {
                 Log.Debug("退出: " + methodName);
             }
             return "OK";
         }
        #endregion

        /// <summary>
        /// 转化输出结果集和输入条件
        /// </summary>
        /// <param name="reptXML"></param>
        /// <returns></returns>
        private SelsaRo.U8.CRM.ViewDO.Report.ReportInfoViewData Translate(String reptXML)
        {
            // Translate parses the request XML: a report root with a name attribute, item children
            // with key, operand and condition attributes, and flag children with key and value
            // attributes. Example: <report name="R"><item key="k" operand="=" condition="1"/><flag
            // key="f" value="D"/></report> sets item k's OperandType to "=" and its Condition to
            // "1", and sets flag f's Value to "D".
            String methodName = System.Reflection.MethodBase.GetCurrentMethod().Name;
            if (Log.IsDebugEnabled)
            {
                Log.Debug("进入: " + methodName);
            }
            SelsaRo.U8.CRM.ViewDO.Report.ReportInfoViewData reptIf = new SelsaRo.U8.CRM.ViewDO.Report.ReportInfoViewData();
            try
            {
                System.Xml.XmlDocument xmldoc = new System.Xml.XmlDocument();
                xmldoc.LoadXml(reptXML);
                System.Xml.XmlNode xnrpttype = null;
                try
                {
                    // A missing name attribute makes the following Value access fail, and that
                    // failure leaves Translate through the outer catch.
                    xnrpttype = xmldoc.SelectSingleNode("/report/@name");
                }
                catch
                {
                    throw new System.Exception("请定义报表名称report name!");
                }
                String strRptName = xnrpttype.Value;
                SelsaRo.U8.CRM.BF.Report.ReportBF rptBF = new SelsaRo.U8.CRM.BF.Report.ReportBF();
                LoginProductContext.SetContext(rptBF);
                // The report definition is fetched from ReportBF by name and replaces the empty
                // ReportInfoViewData created above. The items and flags written below go into this
                // fetched object.
                reptIf = rptBF.GetReportInfo(strRptName);
                System.Xml.XmlNodeList xnlitem = null;
                try
                {
                    xnlitem = xmldoc.SelectNodes("/report/item");
                }
                catch
                {
                    throw new System.Exception("请定义查询条件item!");
                }
                System.Xml.XmlNode xnitemKey = null, xnitemOperand = null, xnitemCondn = null;
                // Items are applied in document order. Each item's key selects its target through
                // reptIf.GetItem, and that target receives both OperandType and Condition.
                foreach (System.Xml.XmlNode xn in xnlitem)
                {
                    try
                    {
                        xnitemKey = xn.SelectSingleNode("@key");
                    }
                    catch
                    {
                        throw new System.Exception("请定义查询条件key!");
                    }

                    try
                    {
                        xnitemOperand = xn.SelectSingleNode("@operand");
                    }
                    catch
                    {
                    }
                    reptIf.GetItem(xnitemKey.Value).OperandType = xnitemOperand.Value;

                    try
                    {
                        xnitemCondn = xn.SelectSingleNode("@condition");
                    }
                    catch
                    {
                        throw new System.Exception("请定义查询条件condition!");
                    }
                    reptIf.GetItem(xnitemKey.Value).Condition = xnitemCondn.Value;
                }
                // Flags are optional. Any exception inside this block is discarded, so flags
                // applied before the failure keep their values and Translate still returns the
                // report info.
                try
                {
                    System.Xml.XmlNodeList xnlflag = null;
                    xnlflag = xmldoc.SelectNodes("/report/flag");
                    System.Xml.XmlNode xnflagKey = null, xnflagValue = null;
                    foreach (System.Xml.XmlNode xn in xnlflag)
                    {
                        try
                        {
                            xnflagKey = xn.SelectSingleNode("@key");
                        }
                        catch
                        {
                            throw new System.Exception("请定义控制条件key!");
                        }
                        try
                        {
                            xnflagValue = xn.SelectSingleNode("@value");
                            reptIf.GetFlag(xnflagKey.Value).Value = xnflagValue.Value;
                        }
                        catch
                        {
                            throw new System.Exception("请定义控制条件" + xnflagKey.Value + "value!");
                        }
                    }
                }
                catch
                {
                }
            }
            catch (System.Exception ex)
            {
                if (Log.IsDebugEnabled)
                {
                    Log.Debug(methodName + " : " + ex.Message);
                    Log.Debug(methodName + " : " + ex.StackTrace);
                }
                // The exception is logged and rethrown, so Run's handlers turn it into an "Error"
                // result.
                throw ex;
            }
            if (Log.IsDebugEnabled)
            {
                Log.Debug("退出: " + methodName);
            }
            return reptIf;
        }
        
     }
}

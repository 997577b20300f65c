/*
 * Drives the sales funnel screen. Load prepares a view holding report metadata and the default
 * query conditions. Run queries funnel phases for a sale mode, department and person, and produces
 * chart XML plus two report documents. Report work is delegated to the per-instance
 * ReportController: Load takes the ReportBasic structure and the ReportItem and ReportFlag tables
 * from its SetReport result, and GetReportData later edits those tables in this controller's view
 * and runs its RunReport task twice. State is shared through the fields view and strPower, so the
 * permission string captured while building the chart XML is what GetReportData writes into the
 * report conditions.
 */
using System;
using System.Text;
using System.Collections;

using SelsaRo.U8.Framework.UIProcess;
using SelsaRo.U8.Framework.UIP.Model;
using SelsaRo.U8.Framework.Error;
using SelsaRo.U8.Framework.LoginContext;

using SelsaRo.U8.CRM.UIP.DataView;
using SelsaRo.U8.CRM.Common;
using SelsaRo.U8.CRM.ViewDO.PipeLine;
using SelsaRo.U8.CRM.ViewDO.Customer;
using SelsaRo.U8.CRM.ViewDO.Report;
using SelsaRo.U8.CRM.Reports.VBUI;
using SelsaRo.U8.CRM.Reports;


namespace SelsaRo.U8.CRM.UIP.Controller
{
	/// <summary>
	/// 项目名:UIP
	/// 类名称:SaleFunnalController
	/// 文件名:SaleFunnalController
	/// 类说明:销售漏斗
	/// </summary>
	public class SaleFunnalController:ControllerBase
	{

        #region log
        private static readonly log4net.ILog log = log4net.LogManager.GetLogger(typeof(SaleFunnalController));
        #endregion


        /// <summary>
        /// One view per controller instance. Load, Run and GetReportData all add to or read from
        /// this same object, and GetReportData may replace it with the "view" property of the task
        /// result.
        /// </summary>
        private SelsaRo.U8.Framework.UIP.Model.DataView view;
		/// <summary>
		/// Each instance has its own; this controller's report tasks run through this one
		/// ReportController.
		/// </summary>
		private ReportController rptCtrl = new ReportController();
        /// <summary>
        /// 当前用户查询漏斗数据的权限
        /// </summary>
        private string strPower;

		/// <summary>
		/// 构造函数
		/// </summary>
		public SaleFunnalController()
		{
			view = new SelsaRo.U8.Framework.UIP.Model.DataView();	
		}	

		[TaskAttribute("Load")]
		private String Load()
		{
            try
            {
                if (log.IsDebugEnabled) log.Debug("Enter into load");
                // ReportController's SetReport task runs twice, and only the second result is
                // read.
                TaskResult result = rptCtrl.Execute(task, "SetReport");
                result = rptCtrl.Execute(task, "SetReport");
                // ReportBasic, ReportItem and ReportFlag are taken from this view. ReportItem and
                // ReportFlag are the tables GetReportData later fills with the permission
                // condition and the D/G flag.
                SelsaRo.U8.Framework.UIP.Model.DataView viewTemp = (SelsaRo.U8.Framework.UIP.Model.DataView)result.GetProperty("DataView");

                //获取查询条件的默认设置
                SelsaRo.U8.CRM.BF.Query.PipeLineQuery plBF = new SelsaRo.U8.CRM.BF.Query.PipeLineQuery();
                LoginProductContext.SetContext(plBF);
                PipeLineViewData queryCondition = plBF.getQueryCondition();
                // The first warning collected by the BF is raised as the error, so later warnings
                // are not reported.
                if (plBF.context.warnings.Count > 0)
                    throw (BizException)plBF.context.warnings[0];
                //生成EntityStructure
                EntityStructure es = new EntityStructure(queryCondition);

                view.AddStructure("ReportBasic",viewTemp.GetStructure("ReportBasic"));
                view.AddTable("ReportItem",viewTemp.GetTable("ReportItem"));
                view.AddTable("ReportFlag", viewTemp.GetTable("ReportFlag"));
                // The default query conditions for the screen are wrapped as an EntityStructure
                // under condViewData, beside the report metadata.
                view.AddStructure("condViewData", es);
                base.TaskResult.Add("DataView", view);
            }
            catch (BizException e)
            {
                ResourceConvert.Converse(e, TaskResult, "");
            }
            catch (Exception e)
            {
                ResourceConvert.Converse(new BizException(e), TaskResult, "");
            }
            // Load returns "OK" even after an error. Callers find the failure only in the
            // converted TaskResult entries, unlike Run, which returns "Error".
            return "OK";
		}
		[TaskAttribute("RunReport")]
		private String Run()
		{
            try
            {
                DateTime testStartTime = DateTime.Now;
                if (log.IsDebugEnabled)
                   log.Debug(">>>>开始时间:" + testStartTime.ToLongTimeString());
                SelsaRo.U8.CRM.BF.Query.PipeLineQuery plBF = new SelsaRo.U8.CRM.BF.Query.PipeLineQuery();
				LoginProductContext.SetContext(plBF);
                
                // These three task values form the funnel query, and personCode is placed in
                // OppPrincipal.
                string salemodeCode = (string)((NamedValue)task)["cSaleModeCode"];
                string deptCode = (string)((NamedValue)task)["cDeptCode"];
                string personCode = (string)((NamedValue)task)["cPersonCode"];
                SelsaRo.U8.CRM.ViewDO.PipeLine.PipeLineViewData qVo = new PipeLineViewData();
                qVo.salemodeCode = salemodeCode;
                qVo.deptCode = deptCode;
                qVo.OppPrincipal = personCode;
                // strPower is cleared so that a query with no phases sends a null permission
                // condition to the report, rather than one left over from an earlier Run on this
                // instance.
                strPower = null;

                // One query serves both charts: the same phase list is rendered once by amount and
                // once by customer count.
                System.Collections.ArrayList pipeLineArray = plBF.MoneyPipeLine(qVo);//以金额查询数据
                // getXmlForPipeLine also stores each phase's strOpptPower in strPower. These calls
                // must therefore come before GetReportData, which copies strPower into the
                // ReportItem conditions.
                view.SetProperty("XML", getXmlForPipeLine(pipeLineArray, true));//设置以金额为条件的xml
                view.SetProperty("XMLByNumber", getXmlForPipeLine(pipeLineArray, false));//设置以数量为条件的xml

                EntityTable pipeLineTable = new EntityTable(pipeLineArray, typeof(PipeLineViewData));
                view.AddTable("pipeLineTable", pipeLineTable);
                DateTime pipeLineTime = DateTime.Now;
                if(log.IsDebugEnabled)
                {
                    TimeSpan span= new TimeSpan();
                    span = pipeLineTime.Subtract(testStartTime);
                    log.Debug("获取漏斗时间:" + span.Milliseconds);
                }
                // GetReportData is called directly here, not through the task dispatcher, and puts
                // document_d and document_g into base.TaskResult. Run adds its DataView
                // afterwards.
                GetReportData();
                // BF warnings found after the reports are built are converted into TaskResult, but
                // Run carries on and still returns "OK" with the view attached.
                if (plBF.context.warnings != null && plBF.context.warnings.Count > 0)
                {
                    ResourceConvert.Converse((BizException)plBF.context.warnings[0], TaskResult, "");
                }
                base.TaskResult.Add("DataView", view);

			}
			catch(BizException e)
			{
				ResourceConvert.Converse(e,TaskResult,"");
				return "Error";
            }
            catch (Exception e)
            {
                ResourceConvert.Converse(new BizException(e), TaskResult, "");
                return "Error";
			}
          return "OK";
        }
        /// <summary>
        /// 根据查询到的漏斗数据生成XML
        /// </summary>
        /// <param name="pipeLines"></param>
        /// <param name="bType"></param>
        /// <returns></returns>
        private string getXmlForPipeLine(ArrayList pipeLines, bool bType)
        {
            // Builds the chart XML as a string: Chart, Picture, one phase element per funnel phase
            // in list order, then Titles and FinishingTags. With bType true each phase is measured
            // by amount (IntendNatSaleroom over PerfectSaleroom); with false, by customer count
            // (SaleCusQuan over PerfectCusQuan). The names used in the top title come from the
            // task.
            string corpName = (string)((NamedValue)task)["cCorpName"];
            string saleModeName = (string)((NamedValue)task)["cSaleModeName"];
            string deptName = (string)((NamedValue)task)["cDeptName"];
            string personName = (string)((NamedValue)task)["cPersonName"];
            string lang = SelsaRo.U8.CRM.PlatformAdapter.User.Instance().LanguageID;
            ArrayList allPhasesOid = new ArrayList();
            StringBuilder sb = new StringBuilder();
            string titleString = ResourceBroker.GetResource("U8.CRM.BizObjDic.RptSaleFunnal", null, lang);
            sb.Append(@"<Chart Name=""" + titleString + @""" Type=""pipeline"">" +                //Name 属性改了字典
                      "<Picture>" +
                      "<Phases>");
            // allZero becomes true as soon as one phase has a positive denominator for the chosen
            // measure, and stays false when none has one or the list is empty. It decides whether
            // every phase element carries show="true" or show="false".
            bool allZero = false;
            if (bType)
            {
                //收集参与运算的阶段内是否有阶段以金额为条件的条件（销售机会预期销售额和全部机会预期销售额）
                foreach (PipeLineViewData pvd in pipeLines)
                {
                    decimal perfectSaleroom = pvd.PerfectSaleroom;
                    // For a decimal, CompareTo(null) is always positive, so this test reduces to
                    // perfectSaleroom > 0.
                    if (perfectSaleroom.CompareTo(null) > 0 && perfectSaleroom.CompareTo(new decimal(0)) > 0)
                    {
                        allZero = true;
                        break;
                    }
                }
            }
            else
            {
                foreach (PipeLineViewData pvd in pipeLines)
                {
                    double perfectCusQuan = pvd.PerfectCusQuan;
                    // A double never equals null, so the first part always holds and the test
                    // reduces to perfectCusQuan > 0.
                    if (!perfectCusQuan.Equals(null) && perfectCusQuan > 0)
                    {
                        allZero = true;
                        break;
                    }
                }
            }

            string show = "";
            if (!allZero)
            {
                show = @"show=""false""";
            }
            else
            {
                show = @"show=""true""";
            }
            if (pipeLines != null && pipeLines.Count > 0)
            {
                foreach (PipeLineViewData pvd in pipeLines)
                {
                    if (bType)
                    {
                        decimal perfectSaleroom = pvd.PerfectSaleroom;
                        decimal intendNatSaleroom = pvd.IntendNatSaleroom;
                        //如果分母为0，则百分比为0
                        decimal quota = new decimal(0);
                        // A non-positive denominator leaves quota at 0. Example: IntendNatSaleroom
                        // 35 and PerfectSaleroom 50 give 35 / 50 * 100 = 70, which is then passed
                        // to Communal.Round with 2.
                        if (perfectSaleroom.CompareTo(null) > 0 && perfectSaleroom.CompareTo(new decimal(0)) > 0)
                        {
                            quota = intendNatSaleroom / perfectSaleroom * (new decimal(100));
                            quota = Communal.Round(quota, 2);
                        }
                        string id = pvd.phaseSeq;
                        string description = pvd.phaseName;
                        string phaseOID = pvd.phaseOID;
                        allPhasesOid.Add(phaseOID);
                        // Phase names are escaped before they are put into the attribute.
                        sb.Append(@"<phase quota=""" + quota + @""" id=""" + id + @""" description=""" + XmlConvert.convertToXml(description) + @""" " + show + @"/>");
                    }
                    else
                    {
                        double saleCusQuan = pvd.SaleCusQuan;
                        double perfectCusQuan = pvd.PerfectCusQuan;
                        //如果分母为0，则百分比为0
                        double quota = 0.0;
                        if (!perfectCusQuan.Equals(null) && perfectCusQuan > 0)
                        {
                            // Example: SaleCusQuan 3 and PerfectCusQuan 4 give 0.75, which becomes
                            // 75 after the multiplication and before rounding.
                            quota = saleCusQuan / perfectCusQuan;
                            quota *= 100;
                            quota = Communal.Round(quota, 2);
                        }
                        string id = pvd.phaseSeq;
                        string description = pvd.phaseName;
                        string phaseOID = pvd.phaseOID;
                        allPhasesOid.Add(phaseOID);
                        sb.Append(@"<phase quota=""" + quota + @""" id=""" + id + @""" description=""" + XmlConvert.convertToXml(description) + @""" " + show + @"/>");
                    }
                    // strPower is overwritten for every phase in both calls, so the last phase's
                    // strOpptPower is the value GetReportData later uses.
                    strPower = pvd.strOpptPower;
                    if (log.IsDebugEnabled) log.Debug("#######################销售漏斗得到的权限：" + strPower);
                }                
            }
            else
            {
                if (log.IsDebugEnabled)
                    log.Debug("不存在漏斗数据!");
            }
            sb.Append(@"</Phases>" +
                       "<Titles>");
            string title1 = "";
            // The checks run corp, then department, then person, and each later non-empty name
            // replaces the earlier one. Example: corp "A", department "B" and an empty person give
            // "B".
            if (corpName != null && !corpName.Equals(""))
            {
                title1 = corpName;
            }
            if (deptName != null && !deptName.Equals(""))
            {
                title1 = deptName;
            }
            if (personName != null && !personName.Equals(""))
            {
                title1 = personName;
            }
            string title2 = ResourceBroker.GetResource("U8.CRM.UIP.salefunnalcontroller.00183", null, lang);
            string title3 = ResourceBroker.GetResource("U8.CRM.UIP.salefunnalcontroller.00184", null, lang);
            string title4 = ResourceBroker.GetResource("U8.CRM.UIP.salefunnalcontroller.00185", null, lang);
            string title5 = ResourceBroker.GetResource("U8.CRM.UIP.salefunnalcontroller.00186", null, lang);
            string title6 = ResourceBroker.GetResource("U8.CRM.UIP.salefunnalcontroller.00187", null, lang);
            // The chosen name and the sale mode name are escaped and inserted into the localized
            // top title. The other titles are taken from resources as they are.
            title1 = ResourceBroker.GetResource("U8.CRM.UIP.salefunnalcontroller.00182", new object[] { XmlConvert.convertToXml(title1), XmlConvert.convertToXml(saleModeName) }, lang);
            // FinishingTags writes fixed colour bands: green at >=100%, yellow from 70% to below
            // 100%, and red below 70%. The comparison signs are written as entities inside the
            // attribute text.
            sb.Append(@"<title pos=""top"" description= """ + title1 + @""" />" +
                       @"<title pos=""left"" description=""" + title2 + @""" />" +
                       @"<title pos=""bottom"" description=""" + title3 + @""" />" +
                       @"</Titles>"
                        + @"<FinishingTags quota=""30"">" +
                           @"<tag state=""Excceeded"" color=""green"" description=""" + title4 + @"(&gt;=100%)"" /> " +
                           @"<tag state=""Within"" color=""yellow"" description=""" + title5 + @"(&gt;=70%,&lt;100%)"" /> " +
                           @"<tag state=""Below"" color=""red"" description=""" + title6 + @"(&lt;70%)"" /> " +
                       @"</FinishingTags>"
                   + @"</Picture>" +
               @"</Chart>");

            return sb.ToString();
        }

        /// <summary>
        /// 生成销售漏斗的报表结果集:分别以百分比和数据量为条件获取报表数据
        /// </summary>
        /// <returns></returns>
        [TaskAttribute("RefreshReport")]
        private String GetReportData()
        {
            //获取默认报表配置
            if (view.GetTable("ReportFlag") == null)
            {
                // When this view has no ReportFlag table, the "view" property of base.TaskResult
                // is used instead. The rest of the method expects that view to hold ReportItem and
                // ReportFlag tables.
                view = (SelsaRo.U8.Framework.UIP.Model.DataView)(base.TaskResult).GetProperty("view");
            }
            string reportType = (string)((NamedValue)task)["reportType"];

            DateTime dtMake = System.DateTime.Now;
            DateTime startTime = System.DateTime.Now;

            EntityTable et = (EntityTable)view.GetTable("ReportItem");
            int rowIndex = 0;
            // Searches ReportItem for the row whose Key is "opptPower". If no row matches,
            // rowIndex stays 0 and the first row's Condition is the one overwritten with strPower.
            for (int i = 0; i < et.RowCount; i++)
            {                
                if (et.GetProperty(i, "Key").Equals("opptPower"))
                {
                    rowIndex = i;
                    break;
                }
            }
            if (log.IsDebugEnabled)
            {
                log.Debug("#######################销售漏斗返回时权限位置：" + rowIndex);
                log.Debug("#######################销售漏斗返回的权限：" + strPower);
            }
            ((EntityTable)view.GetTable("ReportItem")).SetProperty(rowIndex, "Condition", strPower);

            ((EntityTable)view.GetTable("ReportFlag")).SetProperty(0, "Value", "D"); //以数量为条件

            
            // Row 0 of ReportFlag is set to "D" before this run and to "G" before the second, so
            // the two runs differ only in that flag. taskResult is replaced by each result the
            // ReportController returns, and each run's document is read from its "document"
            // property.
            taskResult = rptCtrl.Execute(task, "RunReport");//generate saleFunnal's report
            DateTime endTime = System.DateTime.Now;
            TimeSpan span;
            span = endTime.Subtract(startTime);
            if (log.IsDebugEnabled)
            {
                log.Debug("获取报表1时间:" + span.Milliseconds);
            }
            object document_d = taskResult.GetProperty("document");
            // The first document is held in document_d, and its entry is removed from taskResult
            // before the second run. The second document is read without being removed.
            taskResult.Remove("document");


            ((EntityTable)view.GetTable("ReportFlag")).SetProperty(0, "Value", "G"); //以金额为条件

            startTime = System.DateTime.Now;
            taskResult = rptCtrl.Execute(task, "RunReport");
            object document_g = taskResult.GetProperty("document");
            endTime = System.DateTime.Now;
            if (log.IsDebugEnabled)
            {
                span = endTime.Subtract(startTime);
                log.Debug("获取报表2时间:" + span.Milliseconds);
            }

            // Both documents are published under separate keys, so the caller receives the
            // count-based and the amount-based report together.
            base.TaskResult.Add("document_d", document_d);
            base.TaskResult.Add("document_g", document_g);
            return "OK";
        }
	}
}

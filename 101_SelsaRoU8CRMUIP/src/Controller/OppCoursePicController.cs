/*
 * Loads the sales-phase course report for the opportunity in task["ID"] and hands it to the view
 * layer in the same way as OppCourseController.Load. The report's header becomes the HeadData
 * structure and its detail rows the BodyData table of one DataView, which is returned under
 * DataView. The first business warning, or any exception, is turned into a localized message in
 * TaskResult, and the task still returns OK.
 */
using System;
using System.Data;
using SelsaRo.U8.Framework.UIProcess;
using SelsaRo.U8.CRM.Common;
using SelsaRo.U8.CRM.ViewDO;
using SelsaRo.U8.CRM.BF;
using SelsaRo.U8.CRM.ViewDO.Oppt;
using SelsaRo.U8.CRM.UIP.DataView;
using SelsaRo.U8.CRM.ViewDO.Document;
using SelsaRo.U8.Framework.UIP.Model;
using log4net;

namespace SelsaRo.U8.CRM.UIP.Controller
{
    /// <summary>
    /// 销售阶段进程列表的控制器。
    /// </summary>
    public class OppCoursePicController : SelsaRo.U8.Framework.UIProcess.ControllerBase
    {
        /// <summary>
        /// Filled only by Load; each call adds HeadData and BodyData to this instance.
        /// </summary>
        private SelsaRo.U8.Framework.UIP.Model.DataView view = new SelsaRo.U8.Framework.UIP.Model.DataView();
        /// <summary>
        /// Holds the last report read, with its Header and Details parts.
        /// </summary>
        protected OpptCourseViewData opptcourseViewData;
        private static readonly ILog log = LogManager.GetLogger(typeof(OppCoursePicController));

        /// <summary>
        /// 机会ID
        /// </summary>
        private string _oppID;
        protected string OppID
        {
            get { return _oppID; }
            set { _oppID = value; }
        }
        #region "TaskActivity"
        /// <summary>
        /// 进程阶段列表
        /// </summary>
        /// <returns></returns>
        [Task("Load")]
        protected string Load()
        {
            try
            {
                OpptQueryBF opptquerybf = new OpptQueryBF();
                LoginProductContext.SetContext(opptquerybf);
                // The task must carry the opportunity ID under ID as a string; any other type
                // fails the cast and is reported by the general catch.
                OppID = (string)task["ID"];
                //销售阶段列表
                opptcourseViewData = opptquerybf.GetCourseReport(OppID);

                //如果bizException中不为空则显示
                if (opptquerybf.context.warnings.Count > 0)
                {
                    //根据key值给出文化资源描述
                    ResourceConvert.Converse((BizException)opptquerybf.context.warnings[0], this.TaskResult, "");
                }
                //将数组对象转化成含属性的对象
                EntityStructure headData = new EntityStructure(opptcourseViewData.Header);
                // After a warning, the view is still built from whatever GetCourseReport returned.
                EntityTable bodyData = new EntityTable(opptcourseViewData.Details, typeof(OpptCourseDetailViewData));
                //将表头和表体数据添加到view对象中去
                view.AddStructure("HeadData", headData);
                view.AddTable("BodyData", bodyData);
                //将显示列表信息加入到task中（将视图传回视图层）
                this.TaskResult.Add("DataView", view);
            }
            catch (BizException biz)
            {
                ResourceConvert.Converse(biz, this.TaskResult, "");
            }
            catch (Exception ex)
            {
                ResourceConvert.Converse(new BizException(ex), this.TaskResult, "");
                log.Debug("OppCourseController.Load");
            }

            // OK is returned in every case; errors travel only as messages.
            return "OK";
        }
        #endregion
    }
}

/*
 * Serves the sales-phase process list of one opportunity through three working tasks. Each task
 * reads its input from task and writes its output to TaskResult. Load asks OpptQueryBF for the
 * course report of the opportunity in task["ID"] and adds the report's header and detail rows to
 * the view as HeadData and BodyData. OppCourse either fetches one existing phase record or creates
 * a new one for the Forward, Success or Fall type, and passes it on with the opportunity ID and
 * sType. Delete removes the record whose ID it is given. Business warnings and exceptions are
 * turned into localized messages through ResourceConvert instead of being thrown.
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
    public class OppCourseController : SelsaRo.U8.Framework.UIProcess.ControllerBase
    {
        /// <summary>
        /// Shared by Load and OppCourse, which both add a HeadData structure to it; only Load
        /// returns it to the view layer, under DataView.
        /// </summary>
        private SelsaRo.U8.Framework.UIP.Model.DataView view = new SelsaRo.U8.Framework.UIP.Model.DataView();
        /// <summary>
        /// Report from GetCourseReport, made of a Header and a Details collection of
        /// OpptCourseDetailViewData rows.
        /// </summary>
        protected OpptCourseViewData opptcourseViewData;
        protected OpptCourseHeaderViewData opptcourseheaderStructure;
        /// <summary>
        /// Single phase record produced by OppCourse, either fetched by its OID or newly created.
        /// </summary>
        protected OpptCourseDetailViewData opptCourseViewData;
        private static readonly ILog log = LogManager.GetLogger(typeof(OppCourseController));

        /// <summary>
        /// 机会ID
        /// </summary>
        private string _oppID;
        /// <summary>
        /// Set from task["ID"] by Load and OppCourse; OppCourse also returns it under ID.
        /// </summary>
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
            // A warning from the query is reported but does not stop the view from being built;
            // only an exception skips building it.
            try
            {
                OpptQueryBF opptquerybf = new OpptQueryBF();
                LoginProductContext.SetContext(opptquerybf);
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
                // Each detail row is treated as an OpptCourseDetailViewData.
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
                // Non-business exceptions are wrapped so that they reach the caller through the
                // same message path.
                ResourceConvert.Converse(new BizException(ex), this.TaskResult, "");
                log.Debug("OppCourseController.Load");
            }

            // Returns OK even after an error; callers find failures through the messages written
            // into TaskResult.
            return "OK";
        }

        /// <summary>
        /// 销售阶段成功和失败解决
        /// </summary>
        /// <returns></returns>
        [Task("OppCourse")]
        protected string OppCourse()
        {
            // Phase code passed to CreateCourse; it stays empty for any sType not handled below,
            // for example Look.
            string strC_Phase = "";
            try
            {
                OpptBF opptbf = new OpptBF();
                LoginProductContext.SetContext(opptbf);
                //传进来的标志符
                string sType = "";
                sType = (string)task["sType"];

                OppID = (string)task["ID"];

                // Maps the requested action to a phase code: Forward gives P, Success gives S and
                // Fall gives A.
                switch (sType)
                {
                    case "Forward":
                        strC_Phase = "P";
                        break;
                    case "Success":
                        strC_Phase = "S";
                        break;
                    case "Fall":
                        strC_Phase = "A";
                        break;
                }


                // Look reads an existing record by its own ID in task["OID"]; any other sType
                // creates a new record for OppID with the mapped code.
                if (sType == "Look")
                {
                    OpptQueryBF opptquerybf = new OpptQueryBF();
                    LoginProductContext.SetContext(opptquerybf);
                    //阶段ID
                    string strID = "";
                    strID = (string)task["OID"];
                    opptCourseViewData = opptquerybf.GetCourseDetail(strID);
                }
                else
                {
                    opptCourseViewData = opptbf.CreateCourse(OppID, strC_Phase);
                }
                //如果bizException中不为空则显示
                if (opptbf.context.warnings.Count > 0)
                {
                    //根据key值给出文化资源描述
                    ResourceConvert.Converse((BizException)opptbf.context.warnings[0], this.TaskResult, "");
                    // Unlike Load, a warning here ends the task with Error, and only the message
                    // is added to TaskResult.
                    return "Error";
                }
                else
                {
                    EntityStructure HeadData = new EntityStructure(opptCourseViewData);
                    view.AddStructure("HeadData", HeadData);
                    //将显示列表信息加入到task中（将视图传回视图层）
                    this.TaskResult.Add("opptCourseViewData", opptCourseViewData);
                    this.TaskResult.Add("ID", OppID);
                    this.TaskResult.Add("sType", sType);
                }
            }
            catch (BizException biz)
            {
                //根据key值给出文化资源描述
                ResourceConvert.Converse(biz, this.TaskResult, "");
                //如果debug可用，则输出日志
                if (Log.IsDebugEnabled)
                {
                    Log.Debug(biz.ToString());
                }
                return "Error";
            }
            catch (Exception ex)
            {
                ResourceConvert.Converse(new BizException(ex), this.TaskResult, "");
                return "Error";
            }


            return "OK";
        }

        /// <summary>
        /// 查看图片
        /// </summary>
        /// <returns></returns>
        [Task("ShowPic")]
        protected string ShowPic()
        {
            // Does no work and always reports OK.
            return "OK";
        }

        /// <summary>
        /// 删除当前选中销售阶段
        /// </summary>
        /// <returns></returns>
        [Task("Delete")]
        protected string Delete()
        {
            try
            {
                // Here task["ID"] is passed straight to RemoveCourse, and OppID is left unchanged.
                string strID = (string)task["ID"];
                OpptBF opptbf = new OpptBF();
                LoginProductContext.SetContext(opptbf);
                opptbf.RemoveCourse(strID);

                //如果bizException中不为空则显示
                if (opptbf.context.warnings.Count > 0)
                {
                    //根据key值给出文化资源描述
                    ResourceConvert.Converse((BizException)opptbf.context.warnings[0], this.TaskResult, "");
                }
            }
            catch (BizException biz)
            {
                ResourceConvert.Converse(biz, this.TaskResult, "");
            }
            catch (Exception ex)
            {
                ResourceConvert.Converse(new BizException(ex), this.TaskResult, "");
                log.Debug("OppController.DeleteOpp");
            }

            return "OK";
        }
        #endregion
    }
}

/*
 * Backs the form for adding, editing or viewing one sales-phase record of an opportunity.
 * Initialize takes the record, opportunity ID, sType and ParentFrm from the incoming result and
 * keeps a Clone of the record. Load binds a Clone of that snapshot as HeadData and passes the keys
 * back. While the user edits, headData_PropertyChanging looks up reference values for the changed
 * field and sends them back in a RefreshHead result through OnNotify. Save sends the record to
 * OpptBF.SaveCourse and returns Error on a warning or an exception.
 */
using System;
using System.Data;

using SelsaRo.U8.CRM.Common;
using SelsaRo.U8.CRM.ViewDO;
using SelsaRo.U8.Framework.UIProcess;
using SelsaRo.U8.CRM.UIP.DataView;
using SelsaRo.U8.CRM.ViewDO.Oppt;
using SelsaRo.U8.CRM.BF;
using SelsaRo.U8.Framework.UIP.Model;
using log4net;
using SelsaRo.U8.CRM.ViewDO.Competitor;
using SelsaRo.U8.CRM.ViewDO.SalesMode;
using SelsaRo.U8.CRM.ViewDO.Common;

namespace SelsaRo.U8.CRM.UIP.Controller
{
    /// <summary>
    /// 进程业务阶段新增、编辑、查看时的控制器
    /// </summary>
    public class OppCoursesController : SelsaRo.U8.Framework.UIProcess.ControllerBase
    {
        /// <summary>
        /// Holds the HeadData structure that Load binds; headData_PropertyChanging reads
        /// SalesModeID back from it.
        /// </summary>
        private SelsaRo.U8.Framework.UIP.Model.DataView view = new SelsaRo.U8.Framework.UIP.Model.DataView();

        protected OpptCourseDetailViewData opptCourseViewData;
        /// <summary>
        /// Snapshot taken in Initialize; Load builds the working record from Clone of this snapshot
        /// and not from the instance it received.
        /// </summary>
        private OpptCourseDetailViewData clonedCourseViewData;
        /// <summary>
        /// Read in Initialize and returned by Load without change.
        /// </summary>
        protected string OppID, sType, ParentFrm;

        private static readonly ILog log = LogManager.GetLogger(typeof(OppCourseController));

        protected override void Initialize(TaskResult result)
        {
            base.Initialize(result);
            OppID = (string)result["ID"];
            sType = (string)result["sType"];
            ParentFrm = (string)result["ParentFrm"];
            // The record may be absent. A null leaves both it and the snapshot null, and Load then
            // passes null to EntityStructure.
            opptCourseViewData = (OpptCourseDetailViewData)result["opptCourseViewData"];

            clonedCourseViewData = opptCourseViewData == null ? null : (OpptCourseDetailViewData)opptCourseViewData.Clone();
        }
        #region "Task Activity"
        /// <summary>
        /// 载入新建进程阶段页面
        /// </summary>
        /// <returns></returns>
        [Task("Load")]
        protected string Load()
        {
            // Replaces the record with what Clone returns, so the object bound below and later
            // saved by Save is this one and not the one from Initialize.
            opptCourseViewData = clonedCourseViewData == null ? null : (OpptCourseDetailViewData)clonedCourseViewData.Clone();
            EntityStructure HeadData = new EntityStructure(opptCourseViewData);
            view.AddStructure("HeadData", HeadData);
            // Once the handler is attached, every field edit on HeadData goes through
            // headData_PropertyChanging.
            HeadData.PropertyChanging += new PropertyChangingEventHandler(headData_PropertyChanging);

            this.TaskResult.Add("DataView", view); //视图传回客户层  

            this.TaskResult.Add("ID", OppID);
            this.TaskResult.Add("sType", sType);
            this.TaskResult.Add("ParentFrm", ParentFrm);
            return "OK";
        }

        /// <summary>
        /// 保存当前选中阶段变更信息
        /// </summary>
        /// <returns></returns>
        [Task("Save")]
        protected string Save()
        {
            try
            {	
				
                SelsaRo.U8.CRM.BF.OpptBF opptbf = new OpptBF();
                LoginProductContext.SetContext(opptbf);
                // Saves the object Load bound to HeadData; if Load has not run, it is the record
                // from Initialize.
                opptbf.SaveCourse(opptCourseViewData);

                // Only the first warning is shown, and any warning turns the result into Error.
                if (opptbf.context.warnings.Count > 0)//如果bizException中不为空则显示				
                {
                    ResourceConvert.Converse((BizException)opptbf.context.warnings[0], this.TaskResult, "");

                    return "Error";
                }
            }
            catch (BizException biz)
            {
                //根据key值给出文化资源描述	
                ResourceConvert.Converse(biz, this.TaskResult, "");
                return "Error";
            }
            catch (Exception ex)
            {
                ResourceConvert.Converse(new BizException(ex), this.TaskResult, "");
                log.Debug("OppCoursesController.Save");
                return "Error";
            }

            return "OK";
        }

        private void headData_PropertyChanging(object sender, PropertyChangingEventArgs e)
        {
            // Every reply to the view, whether success or error, goes through this one RefreshHead
            // result.
            TaskResult refreshHead = new TaskResult("RefreshHead");
            try
            {
                OpptQueryBF opptquerybf = new OpptQueryBF();
                LoginProductContext.SetContext(opptquerybf);
                // HeadItem collects the field values sent back with RefreshHead.
                NamedValue refreshItem = refreshHead.AddNamedValue("HeadItem");
                // Lookup fields are matched against reference data; the default branch sends any
                // other field back as it was entered.
                switch (e.Name)
                {
                    case "cSalModeName":
                        SalesModeRefViewData salesmodeData = opptquerybf.GetMatchSalesMode((string)e.NewValue);
                        if (opptquerybf.context.warnings.Count > 0)
                        {
                            ResourceConvert.Converse((BizException)opptquerybf.context.warnings[0], refreshHead, "");
                            // Cancel rejects the edit, and the lookup result is still added and
                            // sent below.
                            e.Cancel = true;
                        }

                        // A missing name or ID is sent as an empty string.
                        refreshItem.Add("cSalModeName", ReplaceNull(salesmodeData.cSalModeName, ""));
                        refreshItem.Add("SalesModeID", ReplaceNull(salesmodeData.SalesModeID, ""));
                        OnNotify(refreshHead);
                        break;
                    case "cSalPhaseName":

                        // The phase lookup uses the SalesModeID currently stored in HeadData
                        // together with the text entered.
                        SalesPhaseRefViewData saleshasedata = opptquerybf.GetMatchSalesPhase((string)view.GetStructure("HeadData").GetProperty("SalesModeID"), (string)e.NewValue);
                        ControllerCommon.GetBizExceptionMsg(opptquerybf.context.warnings);
                        if (opptquerybf.context.warnings.Count > 0)
                        {
                            ResourceConvert.Converse((BizException)opptquerybf.context.warnings[0], refreshHead, "");
                            e.Cancel = true;
                        }
                        refreshItem.Add("cSalPhaseName", (saleshasedata.cSalPhaseName != null ? saleshasedata.cSalPhaseName : ""));
                        refreshItem.Add("SalesPhaseID", (saleshasedata.SalesPhaseID != null ? saleshasedata.SalesPhaseID : ""));
                        // A rate of zero is sent as an empty string rather than 0; any other rate
                        // is sent as its ToString text.
                        refreshItem.Add("fSucceedRate", (saleshasedata.fSucceedRate != 0 ? saleshasedata.fSucceedRate.ToString() : ""));
                        OnNotify(refreshHead);
                        break;
                    case "cCompetitorName":
                        // The competitor lookup is given the record's OppID as well as the entered
                        // text, and the match's OID goes back as OppCompID.
                        CompetitorRefViewData competitorData = opptquerybf.GetMatchOppCompetitor(opptCourseViewData.OppID, (string)e.NewValue);
                        // Unlike the mode and phase lookups, a warning here does not cancel the
                        // edit.
                        if (opptquerybf.context.warnings.Count > 0)
                        {
                            ResourceConvert.Converse((BizException)opptquerybf.context.warnings[0], refreshHead, "");
                        }
                        refreshItem.Add("cCompetitorName", ReplaceNull(competitorData.cCompetitorName, ""));
                        refreshItem.Add("OppCompID", ReplaceNull(competitorData.OID, ""));
                        OnNotify(refreshHead);
                        break;
                    case "cSucceedReason":
                        // The first argument selects the reason list: S here and A for
                        // cAbortedReason. The code goes to cReasonCode here and to cAReasonCode
                        // there.
                        ReasonRefViewData sucReasonData = opptquerybf.GetMatchReason("S", (string)e.NewValue);
                        if (opptquerybf.context.warnings.Count > 0)
                        {
                            ResourceConvert.Converse((BizException)opptquerybf.context.warnings[0], refreshHead, "");
                        }
                        refreshItem.Add("cSucceedReason", ReplaceNull(sucReasonData.cReasonName, ""));
                        refreshItem.Add("cReasonCode", ReplaceNull(sucReasonData.cReasonCode, ""));
                        OnNotify(refreshHead);
                        break;
                    case "cAbortedReason":
                        ReasonRefViewData AbortReasonData = opptquerybf.GetMatchReason("A", (string)e.NewValue);
                        if (opptquerybf.context.warnings.Count > 0)
                        {
                            ResourceConvert.Converse((BizException)opptquerybf.context.warnings[0], refreshHead, "");
                        }
                        refreshItem.Add("cAbortedReason", ReplaceNull(AbortReasonData.cReasonName, ""));
                        refreshItem.Add("cAReasonCode", ReplaceNull(AbortReasonData.cReasonCode, ""));
                        OnNotify(refreshHead);
                        break;
                    default:
                        // Any other field is sent back with the value just entered.
                        refreshItem.Add(e.Name, e.NewValue);
                        OnNotify(refreshHead);
                        break;

                }
            }
            catch (BizException biz)
            {
                // Errors are also delivered through OnNotify, with the message carried in
                // refreshHead.
                ResourceConvert.Converse(biz, refreshHead, "");
                OnNotify(refreshHead);
            }
            catch (Exception ex)
            {
                ResourceConvert.Converse(new BizException(ex), refreshHead, "");
                log.Debug("OppCoursesController.headData_PropertyChanging");
                OnNotify(refreshHead);
            }
        }

        /// <summary>
        /// Returns replaceValue only when value is null; an empty string is kept as it is.
        /// </summary>
        private object ReplaceNull(object value, object replaceValue)
        {
            if (value == null)
            {
                return replaceValue;
            }
            return value;
        }

        #endregion
    }
}

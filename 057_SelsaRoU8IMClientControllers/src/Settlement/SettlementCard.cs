/*
 * Card view of a settlement voucher under the voucher key "IM29". The current voucher is held in
 * the data field and the paging filter in _filterString; Initialize fills both, and every toolbar
 * task reads or replaces them. Navigation asks SettlementBF for the record relative to the current
 * psvid, then writes the header and detail XML and a Vtid into the task result. Toolbar tasks
 * record errors in the task result under TransferedErrName but still return "OK".
 */
using SelsaRo.U8.Framework.BizBase;
using SelsaRo.U8.Framework.UIProcess;
using SelsaRo.U8.EX.Common;
using SelsaRo.U8.EX.Framework.ExceptionProNet;
using SelsaRo.U8.IM.Common;
using static SelsaRo.U8.IM.Common.OperationType;
using SelsaRo.U8.IM.Server.BusinessFacade.Service;
using SelsaRo.U8.IM.Client.Controllers.Service;
using SelsaRo.U8.IM.Client.Rule;
using SelsaRo.U8.IM.Framework.Auth;
using SelsaRo.U8.IM.Framework.DataModle;   
using System;
using UFVoucherDisplayConvertor = SelsaRo.U8.IM.Common.UFVoucherDisplayConvertor;
using System.Data;
using System.Collections;
using System.Collections.Generic;

namespace SelsaRo.U8.IM.Client.Controllers.Settlement
{
    /// <summary>
    /// 结算单卡片
    /// </summary>
    public class SettlementCard : IMControllerBase
    {
        //磁道信息
        private string _filterString = "";
        /// <summary>
        /// Current voucher shown on the card. Delete, GetNext and GetPrevious read psvid from its
        /// first header row, so Initialize must load it first.
        /// </summary>
        private Calc data;
        public SettlementCard()
        {
        }
        /// <summary>
        /// Filter applied by the paging tasks and by Initialize when no ID is given; it is set by
        /// Initialize and by Filter.
        /// </summary>
        protected string FilterString
        {
            get { return _filterString; }
            set { _filterString = value; }
        }
        /// <summary>
        /// 初始化卡片
        /// </summary>
        /// <param name="result"></param>
        protected override void Initialize(TaskResult result)
        {
            try
            {
                //处理磁道过滤条件
                if (result.Contains("FILTERSTRING"))
                {
                    FilterString = base.TaskResult.GetProperty("FILTERSTRING").ToString();
                }

                // When checkauth is "1", modify rights on voucher ID for "IM29" are checked first.
                // A failed or throwing check records an error and returns before any data is
                // loaded.
                if (result.Contains("checkauth"))
                {
                    string check = result.GetProperty("checkauth").ToString();
                    if (check == "1")
                    {
                        try
                        {
                            VoucherServiceBF vbo = new SelsaRo.U8.IM.Server.BusinessFacade.Service.VoucherServiceBF();
                            LoginProductContext.SetContext(vbo);//设置登陆产品上下文
                            int id = Convert.ToInt32(result.GetProperty("ID"));
                            bool isauthenticate = vbo.CheckAuth(id, "IM29", UFBizOperationTypeEnum.Modify);
                            if (!isauthenticate)
                            {
                                UFBizException ex = new UFBizException("", "", "SELSARO.U8.IM.COMMON.UNHOLDWHOLEAUTH");
                                base.TaskResult.AddError(TransferedErrName, ex.Message);
                                return;
                            }
                        }
                        catch (Exception ex)
                        {
                            base.TaskResult.AddError(TransferedErrName, ex.Message);
                            return;
                        }
                    }
                }
                //处理ID过滤,如果有ID过滤，那么ID过滤比起磁道过滤有更高的优先级
                if (result.Contains("ID"))
                {
                    int id = Convert.ToInt32(result.GetProperty("ID"));
                    // The record is loaded by the given ID; when no ID is present, the last record
                    // under the current filter is loaded instead.
                    data = BF.GetData(id) as Calc;
                }
                else//否则返回最后一张单据
                {
                    data = BF.GetLast(FilterString, new Browse()) as Calc;
                }

                // The Vtid, the voucher XML and the key "IM29" are all written through
                // AddToResult, so repeated initialization replaces any earlier values.
                AddToResult(result, "Vtid", GetCurrentVTID());
                SetDataToResult(data, result);
                AddToResult(result, "m_cKey", "IM29");

            }
#pragma warning disable
            catch (Exception e)
            {
                string s = e.ToString();
                System.Console.WriteLine(s);
                result.AddError(TransferedErrName, e.Message);
            }
#pragma warning restore
        }

        /// <summary>
        /// Builds a new SettlementBF on every access with the login context set, so two BF calls in
        /// one method use two facade instances.
        /// </summary>
        private SelsaRo.U8.IM.Server.BusinessFacade.SettlementBF BF
        {
            get
            {
                SelsaRo.U8.IM.Server.BusinessFacade.SettlementBF ibf = new SelsaRo.U8.IM.Server.BusinessFacade.SettlementBF();
                LoginProductContext.SetContext(ibf);
                return ibf;
            }
        }
        /// <summary>
        /// 将数据集设置到任务结果上
        /// </summary>
        /// <param name="data"></param>
        private void SetDataToResult(Calc data, TaskResult result)
        {
            // The header and detail tables are converted separately to voucher XML and stored
            // under HEADERXML and DETAILXML.
            String headerXml = UFVoucherDisplayConvertor.GetVoucherXML(data.CalcHeader);
            string DetailXML = UFVoucherDisplayConvertor.GetVoucherXML(data.CalcDetails);
            AddToResult(result, "HEADERXML", headerXml);
            AddToResult(result, "DETAILXML", DetailXML);
        }

        /// <summary>
        /// Overload that writes into the controller's own taskResult; it is used by the toolbar
        /// tasks.
        /// </summary>
        private void SetDataToResult(Calc data)
        {
            SetDataToResult(data, taskResult);
        }

        /// <summary>
        /// 开箱即用的AddToResult,
        /// 是以前版本中SetDataToResult的部分代码
        /// </summary>
        /// <param name="result"></param>
        /// <param name="k"></param>
        /// <param name="val"></param>
        private void AddToResult(TaskResult result, string k, Object val)
        {
            // Removes an existing key before adding it, so each key holds only the latest value.
            if (result.Contains(k))
                result.Remove(k);
            result.Add(k, val);
        }

        /// <summary>
        /// 得到当前现实模式的VTID
        /// </summary>
        /// <returns></returns>
        private string GetCurrentVTID()
        {
            // Returns an empty string, so every Vtid entry this class writes is empty.
            return "";
        }
        /// <summary>
        /// 取得单据的所有显示模式
        /// </summary>
        /// <returns></returns>
        private Hashtable GetvoucherAllVTID()
        {
            // Fetches all display modes registered for voucher key "IM29" from VoucherService.
            return VoucherService.GetVoucherAllVtid("IM29");
        }

        /// <summary>
        /// 将所有显示模式设置到结果里
        /// </summary>
        /// <param name="dt"></param>
        private void SetVoucherVtidInfoToResult(Hashtable dt, TaskResult result)
        {
        }
        #region ToolBar按钮调用接口方法

        /// <summary>
        /// 删除单据
        /// </summary>
        /// <returns></returns>
        [TaskAttribute("Delete")]

        public virtual string Delete()
        {
            try
            {
                // The current card must have a header row; with none, the indexer throws and the
                // error is reported under DELETEFAIL.
                int psvid = data.CalcHeader[0].psvid;
                DataSet ds = this.data;
                bool isauditted = false;
                // A voucher that is already settle-accounted is refused with SettleAccounted
                // before anything is deleted.
                isauditted = this.BF.IsSettleAccounted(psvid);
                if (isauditted)
                {
                    UFBizException ex = new UFBizException("", "", "SelsaRo.U8.IM.Common.Settle.SettleAccounted");//结算单已结账，不能删除！
                    throw ex;
                }
                this.BF.Delete(ds);
                try
                {
                    // After the delete, the next record after psvid - 2 is fetched with no filter;
                    // for example, deleting psvid 10 queries from 8. If that yields no header
                    // rows, the last unfiltered record is loaded.
                    data = this.BF.GetNext(psvid - 2, "", new Browse()) as Calc;
                    if (data.CalcHeader.Rows.Count == 0)
                        data = this.BF.GetLast("", new Browse()) as Calc;
                        
                }
                catch (UFBizException)
                {
                    // A business error while fetching the replacement leaves an empty Calc, so the
                    // card is cleared rather than left on the deleted voucher.
                    data = new Calc();
                }
                SetDataToResult(data);
                return "OK";
            }
            catch (UFBizException e)
            {
                taskResult.AddError(TransferedErrName, e.Message);
                return "OK";
            }
            catch (Exception e)
            {
                UFBizException ex = new UFBizException("", "", "SELSARO.U8.IM.COMMON.DELETEFAIL", e);
                taskResult.AddError(TransferedErrName, ex.Message);
                return "OK";
            }
        }
        /// <summary>
        /// 到下一张
        /// </summary>
        /// <returns></returns>
        [TaskAttribute("ToNext")]
        public virtual string GetNext()
        {
            try
            {
                // With no current record, CURRENTISLAST is raised before psvid is read from the
                // header.
                if (data.CalcHeader.Rows.Count == 0)
                {
                    UFBizException ex = new UFBizException("", "", "SELSARO.U8.IM.COMMON.CURRENTISLAST");//当前已经是最后一张单据
                    ex.Raise();
                }
                int psvid = data.CalcHeader[0].psvid;
                // Fetches the record after the current psvid under the same filter; an empty
                // result also raises CURRENTISLAST.
                data = BF.GetNext(psvid, FilterString, new Browse()) as Calc;
                if (data.CalcHeader.Rows.Count == 0)
                {
                    UFBizException ex = new UFBizException("", "", "SELSARO.U8.IM.COMMON.CURRENTISLAST");//当前已经是最后一张单据
                    ex.Raise();
                }
                SetDataToResult(data);
                //取得当前资料对应的vtid
                AddToResult(taskResult, "Vtid", GetCurrentVTID());
                return "OK";
            }
            catch (UFBizException e)
            {
                taskResult.AddError(TransferedErrName, e.Message);
                return "OK";
            }
            catch (Exception e)
            {
                UFBizException ex = new UFBizException("", "", "SELSARO.U8.IM.COMMON.GETNEXTFAIL", e);//移动指针失败，原因：
                taskResult.AddError(TransferedErrName, ex.Message);
                return "OK";
            }
        }
        /// <summary>
        /// 到上一张
        /// </summary>
        /// <returns></returns>
        [TaskAttribute("ToPrevious")]
        public virtual string GetPrevious()
        {
            try
            {
                // Mirrors GetNext, but in the other direction and with CURRENTISFIRST as the
                // message key.
                if (data.CalcHeader.Rows.Count == 0)
                {
                    UFBizException ex = new UFBizException("", "", "SELSARO.U8.IM.COMMON.CURRENTISFIRST");
                    ex.Raise();
                }
                int psvid = data.CalcHeader[0].psvid;
                data = BF.GetPrevious(psvid, FilterString, new Browse()) as Calc;
                if (data.CalcHeader.Rows.Count == 0)
                {
                    UFBizException ex = new UFBizException("", "", "SELSARO.U8.IM.COMMON.CURRENTISFIRST");
                    ex.Raise();
                }

                SetDataToResult(data);
                //取得当前资料对应的vtid
                AddToResult(taskResult, "Vtid", GetCurrentVTID());
                return "OK";
            }
            catch (UFBizException e)
            {
                taskResult.AddError(TransferedErrName, e.Message);
                return "OK";
            }
            catch (Exception e)
            {
                UFBizException ex = new UFBizException("", "", "SELSARO.U8.IM.COMMON.GETPREVIOUSFAIL", e);
                taskResult.AddError(TransferedErrName, ex.Message);
                return "OK";
            }
        }
        /// <summary>
        /// 到第一张
        /// </summary>
        /// <returns></returns>
        [TaskAttribute("ToFirst")]
        public virtual string GetFirst()
        {
            try
            {
                // Moves to the first record under the current filter; an empty result is reported
                // as CURRENTISFIRST.
                data = BF.GetFirst(FilterString, new Browse()) as Calc;
                if (data.CalcHeader.Rows.Count == 0)
                {
                    UFBizException ex = new UFBizException("", "", "SELSARO.U8.IM.COMMON.CURRENTISFIRST");
                    ex.Raise();
                }
                SetDataToResult(data);
                //取得当前资料对应的vtid
                AddToResult(taskResult, "Vtid", GetCurrentVTID());
                return "OK";
            }
            catch (UFBizException e)
            {
                taskResult.AddError(TransferedErrName, e.Message);
                return "OK";
            }
            catch (Exception e)
            {
                UFBizException ex = new UFBizException("", "", "SELSARO.U8.IM.COMMON.CURRENTISFIRST", e);
                taskResult.AddError(TransferedErrName, ex.Message);
                return "OK";
            }
        }
        /// <summary>
        /// 到最后一张
        /// </summary>
        /// <returns></returns>
        [TaskAttribute("ToLast")]
        public virtual string GetLast()
        {
            try
            {
                // Moves to the last record under the current filter; an empty result is reported
                // as CURRENTISLAST.
                data = BF.GetLast(FilterString, new Browse()) as Calc;
                if (data.CalcHeader.Rows.Count == 0)
                {
                    UFBizException ex = new UFBizException("", "", "SELSARO.U8.IM.COMMON.CURRENTISLAST");
                    ex.Raise();
                }
                SetDataToResult(data);
                //取得当前资料对应的vtid
                AddToResult(taskResult, "Vtid", GetCurrentVTID());
                return "OK";
            }
            catch (UFBizException e)
            {
                taskResult.AddError(TransferedErrName, e.Message);
                return "OK";
            }
            catch (Exception e)
            {
                UFBizException ex = new UFBizException("", "", "SELSARO.U8.IM.COMMON.CURRENTISLAST", e);
                taskResult.AddError(TransferedErrName, ex.Message);
                return "OK";
            }
        }

        /// <summary>
        /// 过滤
        /// </summary>
        /// <returns></returns>
        [TaskAttribute("Filter")]
        public virtual string Filter()
        {
            try
            {
                //取得过滤条件，并保存以便后续翻页的时候使用同样的过滤条件
                string FilterString = "";
                // A missing key resets the filter to empty. The stored value is saved before the
                // query runs, so later paging uses it even when this query finds nothing.
                if (task.Contains("FilterString"))
                    FilterString = task.GetProperty("FilterString").ToString();
                else
                    FilterString = "";
                this.FilterString = FilterString;

                data = BF.GetLast(FilterString, new Browse()) as Calc;
                int dc=0;
                dc = data.CalcHeader.Rows.Count;
                if (data.CalcHeader.Rows.Count == 0)
                {
                    UFBizException ex = new UFBizException("", "", "SELSARO.U8.IM.COMMON.FILTERRESULTISNULL");
                    // This catch takes every exception, including the empty-result one raised
                    // here, and reports it wrapped under FILTERFAIL.
                    ex.Raise();
                }
                SetDataToResult(data);
                //取得当前资料对应的vtid
                AddToResult(taskResult, "Vtid", GetCurrentVTID());
                return "OK";
            }
            catch (Exception e)
            {
                UFBizException ex = new UFBizException("", "", "SELSARO.U8.IM.COMMON.FILTERFAIL", e);
                base.TaskResult.AddError(TransferedErrName, ex.Message);
                return "OK";
            }
        }

        /// <summary>
        ///刷新 因为列表界面删除数据后不能取到正确id值，先取last为新的基础卡片
        /// </summary>
        /// <returns></returns>
        [TaskAttribute("Refresh")]
        public virtual string Refresh()
        {
            try
            {
                // The ID is read from the lowercase "id" key. When that voucher has no header
                // rows, the last record with no filter is loaded instead.
                int id = Convert.ToInt32(task.GetProperty("id").ToString());
                data = BF.GetData(id) as Calc;
                if (data.CalcHeader.Rows.Count == 0)
                    data = BF.GetLast("", new Browse()) as Calc;

                SetDataToResult(data);
                return "OK";
            }
            catch (UFBizException e)
            {
                base.TaskResult.AddError(TransferedErrName, e.Message);
                return "OK";
            }
            catch (Exception e)
            {
                UFBizException ex = new UFBizException("", "", "SELSARO.U8.IM.COMMON.FILTERFAIL", e);
                base.TaskResult.AddError(TransferedErrName, ex.Message);
                return "OK";
            }
        }

        #endregion ToolBar按钮调用接口方法
    }
}

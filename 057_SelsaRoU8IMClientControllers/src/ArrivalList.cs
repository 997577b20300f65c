/*
 * Serves the list screen for arrival-type vouchers: task methods read arguments from the task,
 * call a business facade, and write results or errors back into the task result. The facade class
 * is chosen from m_objectid, and GetCloseArgs overwrites it from the first close argument, so the
 * open and close methods must call GetCloseArgs before reading BF or NoTransBF. Every task method
 * returns "OK", even on failure, so callers learn of an error only from the entry added under
 * TransferedErrName. The remaining methods build a list filter from caller and data-authority
 * conditions and turn template items into a recordset.
 */
using System;
using System.Data;
using SelsaRo.U8.Framework.UIProcess;
using SelsaRo.U8.EX.Framework.ExceptionProNet;
using SelsaRo.U8.IM.Common.Interface;
using SelsaRo.U8.IM.Server.BusinessFacade;
using SelsaRo.U8.IM.Framework.Reference;
using SelsaRo.U8.IM.Framework.Auth;
using SelsaRo.U8.IM.Common;
using SelsaRo.U8.IM.Client.Controllers.Service;
using SelsaRo.U8.EX.Common.Args;
using ADODB;
using SelsaRo.U8.EX.Framework.Reference;

namespace SelsaRo.U8.IM.Client.Controllers
{
    /// <summary> 
    /// ArrivalList 的摘要说明。
    /// </summary>
    public class ArrivalList : IMControllerBase
    {
        #region constructure

        /// <summary>
        /// 初始化类 <see cref="ArrivalList"/> 的新实例.
        /// </summary>
        public ArrivalList()
        {
            //m_objectid 是用来当前表和下级表 判断使用的

        }

        #endregion

        /// <summary>
        /// Picks the facade pair that BF and NoTransBF build: "IM25" and "IM26" each have their
        /// own, and any other value falls through to the reject facades. It starts as "IM25" and is
        /// replaced each time GetCloseArgs runs.
        /// </summary>
        string m_objectid ="IM25";

        /// <summary>
        /// Puts "IM25" into the result under m_cKey after the base setup, replacing any earlier
        /// value through AddToResult.
        /// </summary>
        protected override void Initialize(TaskResult result)
        {
            base.Initialize(result);
            AddToResult(result, "m_cKey", "IM25");
        }

        #region bf 的创建

        /// <summary>
        /// Builds a new transactional facade on every read and attaches the login context before
        /// returning it, so two reads give two separate objects.
        /// </summary>
        private ITransArrivalBF BF
        {
            get
            {
                ITransArrivalBF bf;
                if (m_objectid == "IM25")    //（到货单|到货退回单）列表
                {
                    bf = new ArrivalBF();
                }
                else if (m_objectid == "IM26")//（采购入库单|采退出库单）列表
                {
                    bf = new UnArrivalBF();
                }
                else
                {
                    bf = new RejectBF();
                }

                LoginProductContext.SetContext(bf as SelsaRo.U8.Framework.BizBase.IContextContainer);
                return bf;
            }
        }

        /// <summary>
        /// Non-transactional counterpart of BF that makes the same choice on m_objectid.
        /// CloseCheck, BatchOpenVoucher and BatchCloseVoucher use it, while BatchOpen and
        /// BatchClose go through BF.
        /// </summary>
        private INoTransArrivalBF NoTransBF
        {
            get
            {
                INoTransArrivalBF bf;
                if (m_objectid == "IM25")    //（到货单|到货退回单）列表
                {
                    bf = new NoTransArrivalBF();
                }
                else if (m_objectid == "IM26")//（采购入库单|采退出库单）列表
                {
                    bf = new NoTransUnArrivalBF();
                }
                else
                {
                    bf = new NoTransRejectBF();
                }

                LoginProductContext.SetContext(bf as SelsaRo.U8.Framework.BizBase.IContextContainer);
                return bf;
            }
        }

        #endregion

        /// <summary>
        /// Batches the open voucher.
        /// </summary>
        /// <returns></returns>
        [TaskAttribute("BatchOpenVoucher")]
        public virtual string BatchOpenVoucher()
        {
            // GetCloseArgs runs outside the try, so an exception while reading IDS is not caught
            // here. It must also run first, because it sets m_objectid and so decides which facade
            // NoTransBF returns.
            CloseArgs[] closeArgs = GetCloseArgs();
            try
            {
                NoTransBF.BatchOpenVoucher(ref closeArgs);
                SetCloseReturnArgToResult(closeArgs);
                return "OK";
            }
            catch (UFBizException uEx)
            {
                // A business error keeps its own message, and the caller still receives "OK".
                TaskResult.AddError(this.TransferedErrName, uEx.Message);
                return "OK";
            }
            catch (Exception ex)
            {
                // Any other exception is wrapped in a UFBizException that carries a fixed key and
                // the inner exception, and only the wrapper's message is reported.
                UFBizException eOpen = new UFBizException("", "", "SELSARO.U8.IM.COMMON.BATCHOPENFAIL", ex);
                TaskResult.AddError(this.TransferedErrName, eOpen.Message);
                return "OK";
            }
            finally
            {
                // Runs on every exit, so the result holds the arguments as they stood even after a
                // failure. On success it repeats the write made in the try, which leaves a single
                // entry.
                SetCloseReturnArgToResult(closeArgs);
            }
        }

        /// <summary>
        /// 检查是否允许关闭名字
        /// </summary>
        /// <returns></returns>
        [TaskAttribute("CloseCheck")]
        public virtual string CloseCheck()
        {
            try
            {
                // closeArgs is filled in by reference and then written to the result.
                CloseArgs[] closeArgs = GetCloseArgs();
                // SHOWSUMTYPE is unboxed directly to bool, so a missing or non-bool value throws
                // and is reported by the general catch as a close failure.
                bool showSumType = (bool)Task.GetProperty("SHOWSUMTYPE");
                NoTransBF.CloseCheck(ref closeArgs, showSumType);
                SetCloseReturnArgToResult(closeArgs);
                return "OK";
            }
            catch (UFBizException uEx)
            {
                TaskResult.AddError(this.TransferedErrName, uEx.Message);
                return "OK";
            }
            catch (Exception ex)
            {
                UFBizException eClose = new UFBizException("", string.Empty, "SelsaRo.U8.IM.Common.CloseFail", ex);
                TaskResult.AddError(this.TransferedErrName, eClose.Message);
                return "OK";
            }
        }

        /// <summary>
        /// 批量打开操作
        /// </summary>
        /// <returns></returns>
        [TaskAttribute("BatchOpen")]
        public virtual string BatchOpen()
        {
            try
            {
                // This method reads the arguments inside the try and has no finally block, so
                // CloseArgs reaches the result only when BatchOpen returns normally.
                CloseArgs[] closeArgs = GetCloseArgs();
                BF.BatchOpen(ref closeArgs);
                SetCloseReturnArgToResult(closeArgs);
                return "OK";
            }
            catch (UFBizException uEx)
            {
                TaskResult.AddError(this.TransferedErrName, uEx.Message);
                return "OK";
            }
            catch (Exception ex)
            {
                UFBizException eOpen = new UFBizException("", string.Empty, "SelsaRo.U8.IM.Common.BatchOpenFail", ex);
                TaskResult.AddError(this.TransferedErrName, eOpen.Message);
                return "OK";
            }
        }

        /// <summary>
        /// 批量关闭操作
        /// </summary>
        /// <returns></returns>
        [TaskAttribute("BatchClose")]
        public virtual string BatchClose()
        {
            // Declared outside the try so that the finally block can still publish the array after
            // a failure.
            CloseArgs[] closeArgs = GetCloseArgs();
            try
            {
                BF.BatchClose(ref closeArgs);
                SetCloseReturnArgToResult(closeArgs);
                return "OK";
            }
            catch (UFBizException uEx)
            {
                TaskResult.AddError(this.TransferedErrName, uEx.Message);
                return "OK";
            }
            catch (Exception ex)
            {
                UFBizException eClose = new UFBizException("", "", "SELSARO.U8.IM.COMMON.BATCHCLOSEFAIL", ex);
                TaskResult.AddError(this.TransferedErrName, eClose.Message);
                return "OK";
            }
            finally
            {
                SetCloseReturnArgToResult(closeArgs);
            }
        }

        /// <summary>
        /// Batches the close voucher.
        /// </summary>
        /// <returns></returns>
        [TaskAttribute("BatchCloseVoucher")]
        public virtual string BatchCloseVoucher()
        {
            CloseArgs[] closeArgs = GetCloseArgs();
            try
            {
                NoTransBF.BatchCloseVoucher(ref closeArgs);
                SetCloseReturnArgToResult(closeArgs);
                return "OK";
            }
            catch (UFBizException uEx)
            {
                TaskResult.AddError(this.TransferedErrName, uEx.Message);
                return "OK";
            }
            catch (Exception ex)
            {
                UFBizException eClose = new UFBizException("", "", "SELSARO.U8.IM.COMMON.BATCHCLOSEFAIL", ex);
                TaskResult.AddError(this.TransferedErrName, eClose.Message);
                return "OK";
            }
            finally
            {
                SetCloseReturnArgToResult(closeArgs);
            }
        }

        /// <summary>
        /// 获取关闭参数
        /// </summary>
        /// <returns></returns>
        protected virtual CloseArgs[] GetCloseArgs()
        {
            // IDS must hold a CloseArgsList; any other type leaves closeArgsList null, and ToArray
            // then throws.
            CloseArgsList closeArgsList = task.GetProperty("IDS") as CloseArgsList;

            CloseArgs[] closeArgss = closeArgsList.ToArray();
            // Only the first entry's first parameter sets the facade, so one facade handles the
            // whole batch, and an empty list throws here. Example: Params[0] of "IM26" makes BF
            // return UnArrivalBF.
            m_objectid = closeArgss[0].Params[0].ToString();
            return closeArgss;
        }

        /// <summary>
        /// 获取返回的参数值到结果集中
        /// </summary>
        /// <param name="args"></param>
        protected virtual void SetCloseReturnArgToResult(CloseArgs[] args)
        {
            // Removing the key first means repeated calls leave one CloseArgs entry that holds the
            // latest array.
            if (taskResult.Contains("CloseArgs"))
                taskResult.Remove("CloseArgs");

            CloseArgsList result = new CloseArgsList();
            result.AddRange(args);
            TaskResult.Add("CloseArgs", result);
        }

       #region 处理菜单
        /// <summary>
        /// 点击单据菜单，根据凭证类别获取单据相关参数
        /// </summary>
        /// <returns></returns>
        [TaskAttribute("Voucher")]
        public virtual string Voucher()
        {
            // id must convert to int, and CVouchType and FILTERSTRING must be non-null, or
            // ToString throws.
            int id = Convert.ToInt32(Task.GetProperty("id"));
            //功能Id
            string cVouchType = task.GetProperty("CVouchType").ToString();
            string filter = Task.GetProperty("FILTERSTRING").ToString();

            // Single quotes are doubled before the type is placed between quotes. Example: type
            // a'b with an empty filter gives " cVouchtype='a''b'", and with filter "x=1" it gives
            // "x=1 and cVouchtype='a''b'".
            string safeVouchType = cVouchType.Replace("'", "''");
            if (filter == "")
                filter = filter+" cVouchtype='" + safeVouchType + @"'";
            else
                filter = filter + " and cVouchtype='" + safeVouchType + @"'";
            TaskResult.Add("ID", id);
            TaskResult.Add("FILTERSTRING", filter);
            taskResult.Add("ObjectId", cVouchType);

            return cVouchType.ToUpper();//动态获取方法请必须用大写
        }
        #endregion

        private void AddToResult(TaskResult result, string k, object val)
        {
            if (result.Contains(k))
                result.Remove(k);
            result.Add(k, val);
        }

        /// <summary>
        /// 获取改模板下的所有模板项（用于排序模板）
        /// </summary>
        /// <returns></returns>
        [TaskAttribute("GetTempletItems")]
        public virtual string GetTempletItems()
        {
            //获取当前模版的所有模版项（用于布局模版）
            try
            {
                // Always loads the IM25 template items, whatever m_objectid holds, and passes
                // "table" to the convertor to build the ADODB Recordset.
                System.Data.DataSet sourceSet = VoucherService.GetTempletItems("IM25", false);
                Recordset targetSet = UFVoucherListDisplayConvertor.GetVoucherListRecordSet(sourceSet, "table");
                //返回结果集
                TaskResult.Add("ITEMS", targetSet);
                return "OK";
            }
            catch (UFBizException uEx)
            {
                TaskResult.AddError(this.TransferedErrName, uEx.Message);
                return "OK";
            }
            catch (Exception ex)
            {
                UFBizException eGet = new UFBizException("", "", "SELSARO.U8.EX.COMMON.GETTEMPLETITEMSFAIL", ex);
                TaskResult.AddError(this.TransferedErrName, eGet.Message);
                return "OK";
            }
        }

        /// <summary>
        /// 查找过滤条件
        /// </summary>
        /// <returns></returns>
        [TaskAttribute("GetListFilter")]
        public virtual string GetListFilter()
        {
            // FilterString is optional; without it, only the data-authority condition is used.
            string filterString = string.Empty;
            if (Task.Contains("FilterString"))
            {
                filterString = Task.GetProperty("FilterString").ToString();
            }
            // Builds the authority condition for the current login on IM25 with the query-list
            // operation. It does not follow m_objectid.
            string riskFilter = IMDataAuthManager.GetAuthString(LoginProductContext.Login, "IM25", new SelsaRo.U8.IM.Common.OperationType.QueryList());

            string newFilterString = MakeFilterString(filterString, riskFilter);
            TaskResult.Add("FilterString", newFilterString);
            
            return "OK";
        }

        /// <summary>
        /// Wraps each condition in parentheses before joining with "and", so an "or" inside either
        /// stays grouped. Example: "a=1 or b=2" and "c=3" give "(a=1 or b=2) and (c=3)". If only
        /// the second is non-blank it is returned alone; otherwise the first is returned unchanged,
        /// even when blank.
        /// </summary>
        private string MakeFilterString(string filter1, string filter2)
        {
            if (filter1.Trim().Length > 0 && filter2.Trim().Length > 0)
            {
                return "(" + filter1 + ") and (" + filter2 + ")";
            }
            else if (filter1.Trim().Length == 0 && filter2.Trim().Length > 0)
            {
                return filter2;
            }
            else
                return filter1;

        }

    }


}

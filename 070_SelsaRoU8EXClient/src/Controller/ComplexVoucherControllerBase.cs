/*
 * Client controller base that adds task handlers for several jobs: revising, saving and deleting a
 * changed voucher, saving drafts, stepping through a voucher's version history, auditing and
 * un-auditing a change, and filling an empty warehouse on detail rows. It also has helpers that
 * build SQL text for batch stock lookups and adjust a batch stock result for quantities already on
 * the voucher. The task handlers share the controller's _dataSet, _data, _listdata, detailTable
 * and errState. Each gets a business facade, calls it between UnBindingEvents and BindingEvents,
 * and then pushes the reloaded data back through SetDataToResult or a related method. Every method
 * marked as a task catches its exceptions, reports them into TaskResult or through the base error
 * handlers, and returns "OK" either way. GetStrockString yields the quantity expressions that
 * GetFilterString and GetSelectString take as arguments, and the filter and ordering texts name
 * the same table aliases the select text uses.
 */
using System;
using System.Data;
using System.Collections;
using System.Text;
using SelsaRo.U8.Framework.UIProcess;
using SelsaRo.U8.Framework.DataModel;
using SelsaRo.U8.EX.Common;
using SelsaRo.U8.EX.Framework.Rule;
using SelsaRo.U8.EX.Framework.Memento;
using SelsaRo.U8.EX.Framework.CommonArchives;
using SelsaRo.U8.EX.Framework.ExceptionProNet;
using SelsaRo.U8.EX.Framework.DataModel;
using SelsaRo.U8.EX.Framework.SystemInfo;
using SelsaRo.U8.EX.Framework.SystemInfo.SystemOption;
using SelsaRo.U8.EX.ServerInterface.BF;
using SelsaRo.U8.EX.Server.BusinessFacade;
using U8Login;

namespace SelsaRo.U8.EX.Client.Controller
{
    /// <summary>
    /// 复合型单据（销售订单、销售调拨单、收发货单、委外订单、采购订单、采购退货单、退料单、现存量调整单、质检单）
    /// </summary>
    public abstract class ComplexVoucherControllerBase : CommonVoucherControllerBase
    {
        #region 数据初始化方法


        /// <summary>
        /// For every operation type the base initialization runs first and PreSetCellState runs
        /// last; only a QueryHistory operation gets the extra step in between.
        /// </summary>
        protected override void Initialize(TaskResult result)
        {
            base.Initialize(result);
            //如果以修订方式查询单据，就先解绑事件再绑定事件，然后修改状态为检索
            if (OperationType == UFBizOperationTypeEnum.QueryHistory)
            {
                // Handlers are detached and attached again, and the status is then forced to
                // Browse, so a historical version opens in browse status whatever status the base
                // initialization left.
                UnBindingEvents();
                BindingEvents();
                status = VoucherStatus.Browse;
            }
            //预先设置cell状态，比如锁定。
            PreSetCellState();
        }

        #endregion

        #region 变更单据修改的方法
        /// <summary>
        /// 变更时的值改变方法
        /// </summary>
        [SelsaRo.U8.Framework.UIProcess.TaskAttribute("ChangeModify")]
        public virtual string ChangeModify()
        {
            IChangeableBF fbf;
            UFBizException exc;
            try
            {
                // If the facade from CreateBF does not implement IChangeableBF, the cast yields
                // null and the call below throws. That lands in the general catch and is reported
                // with the ChangeModifyFailed message.
                fbf = CreateBF() as IChangeableBF;
                UnBindingEvents();
                try
                {

                    // The facade works on _dataSet by reference while handlers are detached. The
                    // finally block rebinds them even when the facade throws, so a failed change
                    // never leaves the controller without its handlers.
                    fbf.ChangeModify(ref this._dataSet);
                }
                finally
                {
                    BindingEvents();
                }
                // Only when GetObjectID is EX23 or EX24, the sort of the detail table's default
                // view is cleared after the facade has rewritten the data. Any exception here is
                // swallowed so it cannot stop the switch to edit mode.
                if ((this.GetObjectID() == "EX23" || this.GetObjectID() == "EX24") && (this.detailTable.InnerTable as DataTable).DefaultView != null)
                {
                    try
                    {
                        (this.detailTable.InnerTable as DataTable).DefaultView.Sort = "";
                    }
                    catch { }

                }
                SetDataToResult(_data);
                // The status becomes Edit before PreSetCellState and NotifyCellChange run, so both
                // see the voucher already in edit mode. On any failure the status is left as it
                // was.
                status = VoucherStatus.Edit;
                PreSetCellState();
                NotifyCellChange(this._data);
                return "OK";
            }
            catch (UFBizException exception)
            {
                // Business exceptions pass their own message straight through. The return value is
                // "OK" even on failure, so callers must read the TaskResult errors rather than the
                // return value.
                this.TaskResult.AddError("ERROR", exception.Message);
                return "OK";
            }
            catch (Exception exception)
            {
                exc = new UFBizException("SelsaRo.U8.EX.CommonErrNameRes", "", "SelsaRo.U8.EX.Common.ChangeModifyFailed", exception);
                this.TaskResult.AddError("ERROR", exc.Message);
                return "OK";
            }
        }

        /// <summary>
        /// 保存变更后的单据
        /// </summary>
        [Task("SaveChangedVoucher")]
        public virtual string SaveChangedVoucher()
        {
            IChangeableBF fbf;
            string errorString, accessory;
            bool havePriceException;
            bool haveStockCheckException;
            UFBizException exc;
            try
            {
                //保存变更单据前先执行客户端校验
                this.ClientValidate();
                fbf = this.CreateBF() as IChangeableBF;
                errorString = string.Empty;
                // Only the presence of the errString property decides the save path below. A blank
                // value still counts; it merely yields an empty error text.
                if (this.task.Contains("errString"))
                {
                    errorString = this.task.GetProperty("errString").ToString().Trim();
                    if (errorString.Length == 0)
                        errorString = string.Empty;
                }
                this.UnBindingEvents();
                try
                {
                    accessory = "";
                    if (task.Contains("accessory"))
                        accessory = task.GetProperty("accessory").ToString();
                    // With errString present, the text is loaded into errState and that object
                    // goes to the facade with the voucher; without it the plain overload runs.
                    // accessory defaults to an empty string when the task does not carry one.
                    if (this.task.Contains("errString"))
                    {
                        this.errState.SetErrState(errorString);
                        fbf.SaveChangedVoucher(ref this._dataSet, this.errState, accessory);
                    }
                    else
                    {
                        fbf.SaveChangedVoucher(ref this._dataSet, accessory);
                    }
                }
                finally
                {
                    this.BindingEvents();
                }
                this.SetDataToResult(_data);
                return "OK";
            }
            catch (UFBizException exception)
            {
                // The caught exception is kept in errState. That same object is what a later save
                // carrying errString fills and hands back to the facade.
                this.errState = exception;
                havePriceException = this.HavePriceException(exception);
                // A price exception becomes a PROMPTERROR only when the lowest-price save control
                // is PromptAndControl. Under any other setting it falls through to the stock check
                // and then to a plain ERROR. Example: a price-only exception under a non-prompt
                // setting ends as ERROR.
                if (havePriceException && OptionRepManager.Option(LoginProductContext.ProductContext.calledContext).lowestPriceOpt.iControlTypeSave == LowestPriceControlType.PromptAndControl)
                {
                    this.TaskResult.AddError("PROMPTERROR", GetPriceCheckPrompMessage(exception.Message));
                    return "OK";
                }
                // Stock-check exceptions become a PROMPTERROR under any option setting. They are
                // tested after the price case and before the generic error.
                haveStockCheckException = this.HaveStockCheckException(exception);
                if (haveStockCheckException)
                {
                    this.TaskResult.AddError("PROMPTERROR", GetStockCheckPrompMessage(exception.Message));
                    return "OK";
                }
                this.TaskResult.AddError("ERROR", exception.Message);
                return "OK";
            }
            catch (Exception exception)
            {
                // Non-business exceptions are wrapped in a UFBizException built from the SaveFail
                // resource key, and only that wrapper's message reaches TaskResult.
                exc = new UFBizException("SelsaRo.U8.EX.CommonErrNameRes", "", "SelsaRo.U8.EX.Common.SaveFail", exception);
                this.TaskResult.AddError("ERROR", exc.Message);
                return "OK";
            }
        }

        /// <summary>
        /// 变更时的删除方法
        /// </summary>
        [Task("DeleteChangeVoucher")]
        public virtual string DeleteChangeVoucher()
        {
            int fdid;
            IChangeableBF fbf;
            IQueryBF queryFbf;
            UFBizException exc;
            try
            {
                // The header id is read before deletion because the voucher is reloaded by this id
                // afterwards. The (int) cast needs a boxed int in the cell; anything else throws
                // and is reported as DeleteFail.
                fdid = (int)this._data.Tables[this.GetHeaderTableName()].Rows[0]["id"];
                fbf = this.CreateBF() as IChangeableBF;
                UnBindingEvents();
                try
                {
                    fbf.DeleteChangeVoucher(this._data);
                }
                finally
                {
                    BindingEvents();
                }
                // After the change copy is removed, _data is replaced by whatever the query facade
                // returns for the same id, and that reloaded voucher is what the result receives.
                queryFbf = this.CreateQueryBF() as IQueryBF;
                this._data = queryFbf.GetData(fdid);
                this.SetDataToResult(_data);
                return "OK";
            }
            catch (UFBizException exception)
            {
                this.TaskResult.AddError("ERROR", exception.Message);
                return "OK";
            }
            catch (Exception exception)
            {
                exc = new UFBizException("SelsaRo.U8.EX.CommonErrNameRes", "", "SelsaRo.U8.EX.Common.DeleteFail", exception);
                this.TaskResult.AddError("ERROR", exc.Message);
                return "OK";
            }
        }

        #endregion

        #region 草稿的方法

        /// <summary>
        /// 保存为草稿
        /// </summary>
        [Task("SaveAsDraft")]
        public virtual string SaveAsDraft()
        {
            IDraftableBF fbf;
            string accessory;
            UFBizException exc;
            try
            {
                // Follows the same unbind, call and rebind pattern as the change save, but against
                // IDraftableBF, and it has no client validation and no errString path.
                fbf = this.CreateBF() as IDraftableBF;
                UnBindingEvents();
                try
                {
                    accessory = "";
                    if (task.Contains("accessory"))
                        accessory = task.GetProperty("accessory").ToString();
                    fbf.SaveAsDraft(ref this._dataSet, accessory);
                }
                finally
                {
                    this.BindingEvents();
                }
                // Data goes to the result before the draft errors are attached. The error branches
                // below skip SetDraftErrToResult entirely.
                this.SetDataToResult(this._data);
                //草稿都存成功了，错误信息也要返回
                this.SetDraftErrToResult();
                return "OK";
            }
            catch (UFBizException exception)
            {
                this.TaskResult.AddError("ERROR", exception.Message);
                return "OK";
            }
            catch (Exception exception)
            {
                exc = new UFBizException("SelsaRo.U8.EX.CommonErrNameRes", "", "SelsaRo.U8.EX.Common.SaveAsDraftFialed", exception);
                this.TaskResult.AddError("ERROR", exc.Message);
                return "OK";
            }
        }

        /// <summary>
        /// 取订单源头信息，本单据明细行所引用的源单
        /// </summary>
        /// <param name="strTableName">明细列表的名称</param>
        /// <param name="strFieldName">字段名称，多个字段用','分隔</param>
        /// <param name="KeyFieldName">关键字段名称</param>
        /// <param name="strGuid">guid的值</param>
        /// <returns>返回值形式（id1=value1且/或id2=value2且/或id3=value3且/或id4=value4...）</returns>
        public string GetSourceVoucherFree(string strTableName, string strFieldName, string KeyFieldName, string strGuid)
        {
            IQueryBF queryFbf;
            // This helper has no catch, unlike the task methods, so any exception from the query
            // facade reaches the caller.
            queryFbf = this.CreateQueryBF() as IQueryBF;
            return queryFbf.GetSourceVoucherFree(strTableName, strFieldName, KeyFieldName, strGuid);
        }

        #endregion
        #region 历史记录的方法

        /// <summary>
        /// 获取第一条历史记录
        /// </summary>
        [Task("ToFirstHistory")]
        public virtual string GetFirstHistory()
        {
            IQueryBF queryFbf;
            UFDataTable dt;
            int id;
            int iVersion;
            int variationlogid;
            UFBizException exc;

            try
            {
                queryFbf = (this.CreateQueryBF() as IQueryBF);
                //取历史记录的第一条数据的ID及版本号
                dt = this._listdata.Tables[0];
                // The first row of _listdata's first table is taken as the first version. With an
                // empty list, Rows[0] throws and the GetFirstFail message is reported.
                id = (int)dt.Rows[0]["id"];
                iVersion = (int)dt.Rows[0]["iversion"];
                variationlogid = 0;
                // variationlogid stays 0 when the list has no such column, and that 0 goes to
                // GetDataHistory. Every history method here uses the same default.
                if ((dt.InnerTable as DataTable).Columns.Contains("variationlogid"))
                {
                    variationlogid = (int)dt.Rows[0]["variationlogid"];
                }
                this._data = queryFbf.GetDataHistory(id, iVersion, variationlogid);
                this.SetDataToResult(this._data);
                return "OK";
            }
            catch (UFBizException exception)
            {
                this.TaskResult.AddError("ERROR", exception.Message);
            }
            catch (Exception exception)
            {
                exc = new UFBizException("SelsaRo.U8.EX.CommonErrNameRes", "", "SelsaRo.U8.EX.Common.GetFirstFail", exception);
                this.TaskResult.AddError("ERROR", exc.Message);
            }
            // Both catch branches fall through to this return, so the method returns "OK" on every
            // path.
            return "OK";
        }



        /// <summary>
        /// 获取下一条历史记录
        /// </summary>
        [Task("ToNextHistory")]
        public virtual string GetNextHistory()
        {
            int iVersion, id, variationlogid;
            IQueryBF queryFbf;
            UFDataTable listdata;
            bool haveVariationField;
            int listdataid;
            bool haveCurrentrecord;
            UFBizException exc;

            try
            {
                // The shown voucher's version and id come from the header row. The id is kept as
                // is, and only the version and change-log id are looked up in the version list.
                iVersion = (int)this._data.Tables[this.GetHeaderTableName()].Rows[0]["iversion"];
                id = (int)this._data.Tables[this.GetHeaderTableName()].Rows[0]["id"];
                variationlogid = 0;
                queryFbf = this.CreateQueryBF() as IQueryBF;
                listdata = this._listdata.Tables[0];
                haveVariationField = false;
                if ((listdata.InnerTable as DataTable).Columns.Contains("variationlogid"))
                {
                    haveVariationField = true;
                }
                // 循环，如果找到当前行，就返回下一行
                listdataid = (int)listdata.Rows[0]["iversion"];
                // These reads of row 0 only seed the values, and every loop pass overwrites them.
                // With an empty list they throw, and the GetNextFail message is reported.
                if (haveVariationField)
                {
                    variationlogid = (int)listdata.Rows[0]["variationlogid"];
                }
                haveCurrentrecord = false;
                // The scan marks the first row whose iversion equals the shown version, then stops
                // at the first later row with a different iversion. Example: list versions 1, 2,
                // 2, 3 with 2 shown. Row 1 sets the flag, row 2 is skipped as still version 2, and
                // row 3 gives version 3. Rows sharing a version are stepped over as one.
                for (int i = 0; i < listdata.Rows.Count; i++)
                {
                    listdataid = (int)listdata.Rows[i]["iversion"];
                    if (haveVariationField)
                    {
                        variationlogid = (int)listdata.Rows[i]["variationlogid"];
                    }
                    if (listdataid == iVersion)
                    {
                        haveCurrentrecord = true;
                    }
                    //如果已经找到当前行的下一行，就返回这一行的版本ID
                    if (haveCurrentrecord && listdataid != iVersion)
                    {
                        iVersion = (int)listdata.Rows[i]["iversion"];
                        if (!haveVariationField)//如果行相等则认为是相等的所以取的是下一界面的版本如果没有变更版本字段可以分函数那么说明此函数为第一次调用函数跳出循环取返回的下个界面版本
                        {
                            break;
                        }
                        // With the change-log column present, the chosen row's change-log id
                        // replaces the value the scan had been overwriting.
                        variationlogid = (int)listdata.Rows[i]["variationlogid"];
                        break;
                    }
                }
                // If the shown version is last or not in the list, no row matches. iVersion then
                // stays unchanged and variationlogid holds the last row's value, or 0, so the
                // current version is fetched again.
                this._data = queryFbf.GetDataHistory(id, iVersion, variationlogid);
                this.SetDataToResult(this._data);
                return "OK";
            }
            catch (UFBizException exception)
            {
                this.TaskResult.AddError("ERROR", exception.Message);
                return "OK";
            }
            catch (Exception exception)
            {
                exc = new UFBizException("SelsaRo.U8.EX.CommonErrNameRes", "", "SelsaRo.U8.EX.Common.GetNextFail", exception);
                this.TaskResult.AddError("ERROR", exc.Message);
                return "OK";
            }
        }

        /// <summary>
        /// 获取上一条历史记录
        /// </summary>
        [Task("ToPreviousHistory")]
        public virtual string GetPreviousHistory()
        {
            int id, iVersion, variationlogid;
            IQueryBF queryFbf;
            UFDataTable listdata;
            bool haveVariationField;
            int listdataid;
            bool havePreviousRecord;
            UFBizException exc, exc1;
            try
            {
                // This mirrors the next-version lookup with the same inputs, but the list is
                // scanned from its end toward row 0.
                id = (int)this._data.Tables[this.GetHeaderTableName()].Rows[0]["id"];
                iVersion = (int)this._data.Tables[this.GetHeaderTableName()].Rows[0]["iversion"];
                variationlogid = 0;
                queryFbf = (this.CreateQueryBF() as IQueryBF);
                listdata = this._listdata.Tables[0];
                haveVariationField = false;
                if ((listdata.InnerTable as DataTable).Columns.Contains("variationlogid"))
                {
                    haveVariationField = true;
                }
                //循环，如果找到当前行，就返回上一行
                listdataid = (int)listdata.Rows[listdata.Rows.Count - 1]["iversion"];
                if (haveVariationField)
                {
                    variationlogid = (int)listdata.Rows[listdata.Rows.Count - 1]["variationlogid"];
                }
                havePreviousRecord = false;
                // Example: list versions 1, 2, 2, 3 with 2 shown. Row 3 is skipped, row 2 sets the
                // flag, row 1 is still version 2, and row 0 gives version 1. When version 1 is
                // shown, nothing earlier exists, and the current version is fetched again with row
                // 0's change-log id.
                for (int i = (int)listdata.Rows.Count - 1; i >= 0; i--)
                {
                    listdataid = (int)listdata.Rows[i]["iversion"];
                    if (haveVariationField)
                    {
                        variationlogid = (int)listdata.Rows[i]["variationlogid"];
                    }
                    if (listdataid == iVersion)
                    {
                        havePreviousRecord = true;
                    }
                    //如果已经找到当前行的上一行，就返回这一行的版本ID
                    if (havePreviousRecord && listdataid != iVersion)
                    {
                        iVersion = (int)listdata.Rows[i]["iversion"];
                        if (!haveVariationField)//如果行相等则认为是相等的所以取的是下一界面的版本如果没有变更版本字段可以分函数那么说明此函数为第一次调用函数跳出循环取返回的下个界面版本
                        {
                            break;
                        }
                        variationlogid = (int)listdata.Rows[i]["variationlogid"];
                        break;
                    }
                }

                this._data = queryFbf.GetDataHistory(id, iVersion, variationlogid);
                this.SetDataToResult(this._data);
                return "OK";
            }
            catch (UFBizException exception)
            {
                this.TaskResult.AddError("ERROR", exception.Message);
                return "OK";
            }
            catch (IndexOutOfRangeException)
            {
                // An IndexOutOfRangeException from any row access in this method is reported under
                // its own message key rather than the generic GetPreviousFail.
                exc1 = new UFBizException("SelsaRo.U8.EX.CommonErrNameRes", "", "SelsaRo.U8.EX.PriceArchive.ToFirst");
                this.TaskResult.AddError("ERROR", exc1.Message);
                return "OK";
            }
            catch (Exception exception)
            {
                exc = new UFBizException("SelsaRo.U8.EX.CommonErrNameRes", "", "SelsaRo.U8.EX.Common.GetPreviousFail", exception);
                this.TaskResult.AddError("ERROR", exc.Message);
                return "OK";
            }
        }

        /// <summary>
        /// 获取最后条历史记录
        /// </summary>
        [Task("ToLastHistory")]
        public virtual string GetLastHistory()
        {
            IQueryBF queryFbf;
            UFDataTable dt;
            int id, iVersion, variationlogid;
            UFBizException exc;
            try
            {
                queryFbf = this.CreateQueryBF() as IQueryBF;
                dt = this._listdata.Tables[0];
                // Both id and version come from the last list row here. The next and previous
                // lookups take the id from the header instead.
                id = (int)dt.Rows[dt.Rows.Count - 1]["id"];
                iVersion = (int)dt.Rows[dt.Rows.Count - 1]["iversion"];
                variationlogid = 0;
                if ((dt.InnerTable as DataTable).Columns.Contains("variationlogid"))
                {
                    variationlogid = (int)dt.Rows[dt.Rows.Count - 1]["variationlogid"];
                }
                this._data = queryFbf.GetDataHistory(id, iVersion, variationlogid);
                this.SetDataToResult(this._data);
                return "OK";
            }
            catch (UFBizException exception)
            {
                this.TaskResult.AddError("ERROR", exception.Message);
                return "OK";
            }
            catch (Exception exception)
            {
                exc = new UFBizException("SelsaRo.U8.EX.CommonErrNameRes", "", "SelsaRo.U8.EX.Common.GetLastFail", exception);
                this.TaskResult.AddError("ERROR", exc.Message);
                return "OK";
            }
        }

        /// <summary>
        /// 刷新历史记录
        /// </summary>
        [Task("RefreshHistory")]
        public virtual string RefreshHistory()
        {
            int id;
            int iVersion;
            int variationlogid;
            IQueryBF queryFbf;
            UFBizException exc;

            try
            {
                // Refresh reloads exactly the version on screen. It reads id, version and
                // change-log id from the first table of _data rather than from the version list,
                // and it uses GetQueryBF instead of CreateQueryBF.
                id = (int)this._data.Tables[0].Rows[0]["ID"];
                iVersion = (int)this._data.Tables[0].Rows[0]["iversion"];
                variationlogid = 0;
                if ((this._data.Tables[0].InnerTable as DataTable).Columns.Contains("variationlogid"))
                {
                    variationlogid = (int)this._data.Tables[0].Rows[0]["variationlogid"];
                }
                queryFbf = this.GetQueryBF() as IQueryBF;
                this._data = queryFbf.GetDataHistory(id, iVersion, variationlogid);
                this.SetDataToResult(this._data);
                this.SetDraftErrToResult();
                return "OK";
            }
            catch (UFBizException exception)
            {
                this.TaskResult.AddError("ERROR", exception.Message);
                return "OK";
            }
            catch (Exception exception)
            {
                exc = new UFBizException("SelsaRo.U8.EX.CommonErrNameRes", "", "SelsaRo.U8.EX.Common.RefreshFail", exception);
                this.TaskResult.AddError("ERROR", exc.Message);
                return "OK";
            }
        }

        #endregion


        #region 获取库存相关字段函数和批号库存函数
        /// <summary>
        /// 获取库存汇总sql
        /// </summary>
        /// <param name="strQuantity">无批次库存缺省件数</param>
        /// <param name="strNum">无批次库存缺省数量</param>
        public void GetStrockString(ref string strQuantity, ref string strNum)
        {
            // Both ref arguments are overwritten, so their incoming values are ignored. The base
            // value is on-hand minus stopped quantity, and each enabled stock-control option
            // appends one term, always in this order.
            strQuantity = "isnull(iquantity,0)-isnull(fstopquantity,0)";
            strNum = "isnull(inum,0)-isnull(fstopnum,0)";
            SysOption sysOption = OptionRepManager.Option(LoginProductContext.ProductContext.calledContext);
            bool bSaleOnCheck = sysOption.stockControlOpt.bSaleOnCheck;
            // Example: with the on-check and on-dispatch options set and both transfer options
            // off, strQuantity becomes
            // isnull(iquantity,0)-isnull(fstopquantity,0)+isnull(finquantity,0)-isnull(foutquantity,0),
            // and strNum gets the matching num columns.
            if (bSaleOnCheck == true)
            {
                strQuantity += "+isnull(finquantity,0)";
                strNum += "+isnull(finnum,0)";
            }
            bool bSaleOnDispatch = sysOption.stockControlOpt.bSaleOnDispatch;
            if (bSaleOnDispatch == true)
            {
                strQuantity += "-isnull(foutquantity,0)";
                strNum += "-isnull(foutnum,0)";
            }
            bool bSaleOnTransOut = sysOption.stockControlOpt.bSaleOnTransOut;
            if (bSaleOnTransOut == true)
            {
                strQuantity += "-isnull(ftransoutquantity,0)";
                strNum += "-isnull(ftransoutnum,0)";
            }
            bool bSaleOnTranSway = sysOption.stockControlOpt.bSaleOnTranSway;
            if (bSaleOnTranSway == true)
            {
                strQuantity += "+isnull(ftransinquantity,0)";
                strNum += "+isnull(ftransinnum,0)";
            }
        }

        /// <summary>
        /// 获取批次库存排序逻辑，需要客户化
        /// </summary>
        /// <param name="strType">页面特征（3种）</param>
        /// <returns>排序逻辑</returns>
        public string GetOrderString(string strType)
        {
            // The returned text has no ORDER BY keyword. It always starts with isodid descending;
            // the remaining keys depend on strType and a system option.
            string strOrder = "";
            SysOption sysOption = OptionRepManager.Option(LoginProductContext.ProductContext.calledContext);
            if (strType == "cbatch" || strType == "ex_batch")
            {
                // For the two batch page types, iSpecifyBatch 0 orders by dVDate and any other
                // value orders by cBatch, then by autoid. Example: cbatch with iSpecifyBatch 0
                // gives " isodid desc, dVDate,autoid".
                strOrder = " isodid desc, " + (sysOption.iSpecifyBatch == 0 ? "dVDate" : "cBatch") + ",autoid";
            }
            else if (strType == "ex_rdrecord")
            {
                // For ex_rdrecord, an iSpecifyInStorageCode of 0 sorts the date alias and autoid
                // ascending; any other value sorts both descending.
                strOrder = " isodid desc ," + (sysOption.iSpecifyInStorageCode == 0 ? "入库日期  ,autoid  " : " 入库日期 DESC ,autoid DESC");
            }
            else
            {
                // Any other strType qualifies isodid with the MainBatch alias, matching the
                // MainBatch subquery that GetSelectString joins for non-cbatch pages, and sorts
                // dDate and autoid by the same option.
                strOrder = " MainBatch.isodid desc ," + (sysOption.iSpecifyInStorageCode == 0 ? "dDate  ,autoid  " : " dDate DESC ,autoid DESC");
            }
            return strOrder;
        }

        /// <summary>
        /// 转义sql字符串常量中的单引号
        /// </summary>
        private static string EscapeSqlText(string value)
        {
            // Doubling each single quote keeps a value inside an N'...' literal; null becomes an
            // empty string. Example: a'b becomes a''b.
            return value == null ? string.Empty : value.Replace("'", "''");
        }

        /// <summary>
        /// 获取批次库存过滤条件。
        /// </summary>
        /// <param name="row">页面上此行的行号</param>
        /// <param name="strType">页面特征</param>
        /// <param name="strQuantity">现存量库存</param>
        /// <returns>过滤条件</returns>
        public string GetFilterString(int row, string strType, string strQuantity)
        {
            // The clause opens with where, so it follows the GetSelectString text directly. All
            // conditions come from the detail row at index row of PrimaryView. The inventory code
            // is always required; warehouse, free items and batch are added only when their cell
            // is neither DBNull nor empty.
            string strFilter = " where cinvcode=N'" + EscapeSqlText(this.detailTable.PrimaryView[row]["cinvcode"].ToString()) + "'";
            string strWhCode = "";
            SysOption sysOption = OptionRepManager.Option(LoginProductContext.ProductContext.calledContext);
            if (this.detailTable.PrimaryView[row]["coutwhcode"] != DBNull.Value)
            {
                strWhCode = this.detailTable.PrimaryView[row]["coutwhcode"].ToString();
            }
            if (strWhCode != "")
            {
                strFilter += " and WareHouse.cWhCode=N'" + EscapeSqlText(strWhCode) + "'";
            }
            string strFree = "";
            // Checks cfree1 through cfree10 in turn, and each non-empty value adds an equality on
            // the column with the same number. Example: a row with only cfree2 set adds exactly
            // one condition.
            for (int i = 0; i < 10; i++)
            {
                strFree = "";
                if (this.detailTable.PrimaryView[row]["cfree" + (i + 1).ToString()] != DBNull.Value)
                {
                    strFree = this.detailTable.PrimaryView[row]["cfree" + (i + 1).ToString()].ToString();
                }
                if (strFree != "")
                {
                    strFilter += " and cFree" + (i + 1).ToString() + "=N'" + EscapeSqlText(strFree) + "'";
                }
            }
            strFree = "";
            if (this.detailTable.PrimaryView[row]["cbatch"] != DBNull.Value)
            {
                strFree = this.detailTable.PrimaryView[row]["cbatch"].ToString();
            }
            if (strFree != "")
            {
                strFilter += "   AND cBatch=N'" + EscapeSqlText(strFree) + "'";
            }
            strFree = "";
            // The cbatch page keeps CurrentStock rows that are not stopped and whose strQuantity
            // expression is positive. Other pages keep inbound rows without a voucher code whose
            // remaining quantity, cast to the quantity precision, is above zero. strQuantity is
            // used only by the cbatch branch.
            if (strType == "cbatch")
            {
                strFilter += "   AND ISNULL(CurrentStock.bStopFlag,0)=0 AND ISNULL(bGspStop,0)=0 AND (" + strQuantity + ")>0";
            }
            else
            {
                //当前界面的可用量已经计算了别的批次的可选量，所以这里不用考虑store中的对外订单量
                strFilter += "  and isnull(cVouchcode,N'')='' " + "and cast(abs(isnull(iQuantity,0))-isnull(iSOutQuantity,0)" + " as decimal(20," + sysOption.dataPrecisionOpt.iQtyDec + "))>0 ";
            }

            // 仓库是否有权限
            if (OptionRepManager.Option(LoginProductContext.ProductContext.calledContext).authControlOpt.bWarehouseControl)
            {
                // When warehouse permission control is on, the authorization string for the
                // current login is appended after in as it stands. A blank string adds no
                // restriction.
                SelsaRo.U8.EX.Framework.Auth.IDataAuthAdapter dataAuthAdapter = new SelsaRo.U8.EX.Framework.Auth.U8DataAuthService();
                LoginService login = new LoginService(LoginProductContext.ProductContext.calledContext);
                
                string whAuth = dataAuthAdapter.GetAuthString(login, new SelsaRo.U8.EX.Framework.Auth.DataPermission("WareHouse", "w"));
                if (whAuth.Trim() != string.Empty)
                {
                    strFilter += " and warehouse.cwhcode in " + whAuth;
                }
            }

            // The policy is lowercased. Only lp is re-evaluated, becoming lp for a special order
            // and pe otherwise. Any other value passes through and adds a stock-type condition
            // below only if it already equals pe.
            string strPolicy = this.detailTable.PrimaryView[row]["csrpolicy"].ToString().ToLower();
            if (strPolicy.ToLower() == "lp")
            {
                //如果是专用订单则显示专用的订单的现存量，不包括清算票的，如果不是专用订单则显示氛围紧急计划订单和非紧急非专用的现存量，包括清算票
                //sql上严格的要求专用订单为lp,其它情况为pe
                if (this.detailTable.PrimaryView[row]["bspecialorder"] != DBNull.Value && bool.Parse(this.detailTable.PrimaryView[row]["bspecialorder"].ToString()))
                {
                    strPolicy = "lp";
                }
                else
                {
                    // A DBNull bspecialorder also lands here as pe. A non-null value that
                    // bool.Parse rejects throws instead.
                    strPolicy = "pe";
                }

            }
            // The order code is escaped like the other literals. The row number goes in without
            // quotes, so any value that does not parse as an integer is replaced by 0. Example: an
            // empty irowno yields ex_orderdetail.irowno =0.
            string strOrderCode = EscapeSqlText(this.detailTable.PrimaryView[row]["cordercode"].ToString());
            string strOrderrowno = this.detailTable.PrimaryView[row]["irowno"].ToString().ToLower();
            int orderRowNo;
            if (!int.TryParse(strOrderrowno, out orderRowNo))
            {
                strOrderrowno = "0";
            }
            // The stock-type conditions name currentstock on the cbatch page and MainBatch
            // otherwise, matching the sources GetSelectString uses. lp requires stock type 3
            // linked to this order line; pe requires stock type 0 or null.
            if (strType == "cbatch")
            {
                if (strPolicy == "lp")
                {
                    strFilter += " and (currentstock.isotype = 3 and currentstock.isodid in(select autoid from ex_orderdetail inner join ex_order on ex_order.id = ex_orderdetail.id where ex_order.ccode =N'" + strOrderCode + "' and ex_orderdetail.irowno =" + strOrderrowno + "))";
                }
                else if (strPolicy == "pe")
                {
                    strFilter += " and (isnull(currentstock.isotype ,0)= 0 )";
                }

            }
            else
            {
                if (strPolicy == "lp")
                {
                    strFilter += " and (MainBatch.isotype = 3 and MainBatch.isodid in(select autoid from ex_orderdetail inner join ex_order on ex_order.id = ex_orderdetail.id where ex_order.ccode =N'" + strOrderCode + "' and ex_orderdetail.irowno =" + strOrderrowno + "))";
                }
                else if (strPolicy == "pe")
                {
                    strFilter += " and (isnull(MainBatch.isotype ,0)= 0)";
                }

            }
            return strFilter;
        }


        /// <summary>
        /// 获取批次库存查询SQL
        /// </summary>
        /// <param name="strType">页面特征</param>
        /// <param name="strQuantity">查询数量sql</param>
        /// <param name="strNum">查询件数sql</param>
        /// <returns>批次库存查询SQL</returns>
        public string GetSelectString(string strType, string strQuantity, string strNum)
        {
            // Returns only the select and from part; the where clause comes from GetFilterString
            // and the ordering from GetOrderString. strQuantity and strNum are read only by the
            // cbatch branch.
            SysOption sysOption = OptionRepManager.Option(LoginProductContext.ProductContext.calledContext);
            string strSql = "";
            if (strType == "cbatch")
            {
                // Reads CurrentStock joined to WareHouse. It exposes the two quantity expressions
                // as fquantity and fnum, turns null free items and batch into empty strings, and
                // looks up the mass unit name in aa_enum for the database locale.
                strSql = "Select CurrentStock.cWhCode, CurrentStock.cInvCode, " + strQuantity + " as fquantity," + strNum + " as fnum, ISNULL(CurrentStock.cFree1,N'') AS cFree1, ISNULL(CurrentStock.cFree2,N'') AS cFree2, ISNULL(CurrentStock.cFree3,N'') AS cFree3, ISNULL(CurrentStock.cFree4,N'') AS cFree4, ISNULL(CurrentStock.cFree5,N'') AS cFree5, ISNULL(CurrentStock.cFree6,N'') AS cFree6, ISNULL(CurrentStock.cFree7,N'') cFree7, ISNULL(CurrentStock.cFree8,N'') AS cFree8, ISNULL(CurrentStock.cFree9,N'') AS cFree9, ISNULL(CurrentStock.cFree10,N'') AS cFree10,ISNULL(CurrentStock.cBatch,N'') AS cBatch, CurrentStock.dVDate, CurrentStock.dMdate,CurrentStock.iMassDate, CurrentStock.BGSPSTOP,CurrentStock.bStopFlag,cWhName,CurrentStock.cmassunit as imassunitid,(select enumname from aa_enum where LocaleId=dbo.UDF_GetLocaleID() and enumtype='ST.MassUnit' and enumcode=CurrentStock.cmassunit) as cmassunit,CurrentStock.isodid FROM  CurrentStock INNER JOIN WareHouse ON  CurrentStock.cWhCode= WareHouse.cWhCode ";
            }
            else
            {
                // Reads inbound record lines joined to their header, warehouse, vendor, and a
                // MainBatch subquery keyed by line id. fQuantity is cast with scale 6, while fNum
                // uses the quantity precision option.
                strSql = " Select  WareHouse.cWhCode AS cWhCode,cWhName,RdRecords.cinvcode,cBatch,isnull(cFree1,N'') as cFree1,isnull(cFree2,N'') as cFree2,isnull(cFree3,N'') as cFree3,isnull(cFree4,N'') as cFree4,isnull(cFree5,N'') as cFree5,isnull(cFree6,N'') as cFree6,isnull(cFree7,N'') as cFree7,isnull(cFree8,N'') as cFree8,isnull(cFree9,N'') as cFree9,isnull(cFree10,N'') as cFree10,  cast(abs(isnull(iQuantity,0))-isnull(iSOutQuantity,0) as decimal(20,6)) as fQuantity,cast(abs(isnull(iNum,0))-isnull(iSOutNum,0) as decimal(20," + sysOption.dataPrecisionOpt.iQtyDec + ")) as fNum,dVDate,dMadeDate as dMDate,iMassDate,autoid,cCode,cmassunit as imassunitid,(select enumname from aa_enum where LocaleId=dbo.UDF_GetLocaleID() and enumtype=N'ST.MassUnit' and enumcode=cmassunit) as cmassunit  FROM RdRecord INNER JOIN RdRecords on RdRecord.id=RdRecords.id  INNER JOIN WareHouse ON  RdRecord.cWhCode= WareHouse.cWhCode left join vendor on vendor.cvencode=rdrecord.cvencode left join (select isotype,isodid,rdid from MainBatch) MainBatch on MainBatch.RdID = RdRecords.AutoID";
            }
            return strSql;
        }
        #endregion

        #region 批次事物虚出方法

        /// <summary>
        /// 减小单据体现存量中已记录的值
        /// </summary>
        /// <param name="ds">界面数据</param>
        /// <param name="strType">批次虚拟出库，还是入库类型</param>
        public void ReduceCurrentVoucherStock(UFDataSet ds, string strType)
        {
            // ds is a batch stock result whose fQuantity values are adjusted in place. The tables
            // live for the whole call and are shared by all stock rows. Once a detail row's guid
            // is recorded in one state, that row is not deducted again from a later stock row in
            // the same state.
            Hashtable alCurrentRecord = new Hashtable();
            Hashtable alChangRecord = new Hashtable();
            Hashtable alReduceRecord = new Hashtable();
            Hashtable htRowGuidsAndValue = new Hashtable();
            StringBuilder strFilter = new StringBuilder();
            string strTempFilter = string.Empty;
            // Detail quantities come from fstquantity when the object id is EX30 and from
            // fquantity otherwise; SetCurrentRowStock makes the same choice.
            string fieldReduce = "fquantity";
            if (this.GetObjectID() == "EX30")
                fieldReduce = "fstquantity";
            if (strType == "cbatch")   //按批次
            {
                //步骤1：过滤掉所有存在于DelateView中的行，并且将这些要删除行的值加回到界面中，还需要将这些行的值记录在htRowGuidsAndValue中
                foreach (UFDataRow row in ds.Tables[0].Rows)
                {
                    if (decimal.Parse(row["fQuantity"].ToString()) > 0)
                    {
                        strFilter = new StringBuilder();
                        //sql语句中的关键字都要变未小写
                        //为了避免传入的值可能为空，所以要使用存储过程中小写的isnull
                        strFilter.Append(" cinvcode = '" + row["cInvCode"].ToString() + "'");
                        // The filter matches detail rows on several fields: inventory, outbound
                        // warehouse, each non-null free item, batch, and, when isodid is set and
                        // not 0, the order line id in iorderautoid.
                        if (row["cWhCode"].ToString() != string.Empty)
                        {
                            strFilter.Append(" and coutwhcode ='" + row["cWhCode"].ToString() + "'");
                        }
                        //为了防止自定义存量，所以用这个条件去查找列
                        for (int i = 0; i < 10; i++)
                        {
                            if (row["cFree" + (i + 1).ToString()] != DBNull.Value)
                            {
                                strFilter.Append(" and cfree" + (i + 1).ToString() + "='" + row["cFree" + (i + 1).ToString()].ToString() + "'");
                            }
                        }
                        
                        if (row["cBatch"].ToString() != string.Empty)
                        {
                            strFilter.Append(" and cbatch ='" + row["cBatch"].ToString() + "'");
                        }
                        if (row["isodid"] != DBNull.Value && int.Parse(row["isodid"].ToString()) != 0)
                        {
                            strFilter.Append(" and iorderautoid ='" + row["isodid"].ToString() + "'");
                        }
                        strTempFilter = strFilter.ToString();

                        // Matching deleted detail rows hand their quantity back to the stock row.
                        // The filter is cleared right after, so DeletedView is left unfiltered.
                        this.detailTable.DeletedView.RowFilter = strTempFilter;
                        foreach (UFDataRowView deletedRow in this.detailTable.DeletedView)
                        {
                            row["fQuantity"] = decimal.Parse(row["fQuantity"].ToString()) + decimal.Parse(deletedRow[fieldReduce].ToString());
                            // Hashtable.Add throws ArgumentException on a guid already present, so
                            // each deleted row's guid must reach this point at most once per call.
                            htRowGuidsAndValue.Add(deletedRow["guids"].ToString(), decimal.Parse(deletedRow[fieldReduce].ToString()));
                        }
                        this.detailTable.DeletedView.RowFilter = string.Empty;
                        #region 修改未发现的bug 141096
                        UFDataRow[] rows = detailTable.Select(strTempFilter, string.Empty, UFDataViewRowState.ModifiedOriginal);

                        #endregion
                        // Order matters: original values of modified rows are added back first,
                        // then current values and finally added rows are deducted. Example: stock
                        // 10 plus a deleted row of 3 gives 13. A modified row that was 4 gives 17,
                        // and its new value of 6 leaves 11. A new row of 5 leaves 6.
                        SetCurrentRowStock(alChangRecord, row, rows, UFDataViewRowState.ModifiedOriginal);
                        rows = detailTable.Select(strTempFilter, string.Empty, UFDataViewRowState.ModifiedCurrent);
                        SetCurrentRowStock(alCurrentRecord, row, rows, UFDataViewRowState.ModifiedCurrent);
                        //再精确匹配行上的guid，这样可以把值扣在更新行上
                        if (!(decimal.Parse(row["fQuantity"].ToString()) <= 0))
                        {
                            // Added rows are considered only while some quantity remains.
                            // SetCurrentRowStock also stops by itself once fQuantity reaches 0.
                            rows = detailTable.Select(strTempFilter, string.Empty, UFDataViewRowState.Added);
                            SetCurrentRowStock(alReduceRecord, row, rows, UFDataViewRowState.Added);
                        }
                    }
                }
            }
            else //按条码记录批次
            {
                foreach (UFDataRow row in ds.Tables[0].Rows)
                {
                    if (decimal.Parse(row["fQuantity"].ToString()) > 0)
                    {
                        strFilter = new StringBuilder();
                        // Here a stock row is an inbound record line, so detail rows are matched
                        // only by inbound code and by inbound line autoid, which is inserted as a
                        // bare number.
                        strFilter.Append(" cincode ='" + row["cCode"].ToString() + "'");
                        strFilter.Append(" and iinautoid = " + row["autoid"].ToString());
                        strTempFilter = strFilter.ToString();

                        this.detailTable.DeletedView.RowFilter = strTempFilter;
                        foreach (UFDataRowView deletedRow in this.detailTable.DeletedView)
                        {
                            row["fQuantity"] = decimal.Parse(row["fQuantity"].ToString()) + decimal.Parse(deletedRow[fieldReduce].ToString());
                            htRowGuidsAndValue.Add(deletedRow["guids"].ToString(), decimal.Parse(deletedRow[fieldReduce].ToString()));
                        }
                        this.detailTable.DeletedView.RowFilter = string.Empty;
                        UFDataRow[] rows = detailTable.Select(strTempFilter, string.Empty, UFDataViewRowState.ModifiedOriginal);
                        SetCurrentRowStock(alChangRecord, row, rows, UFDataViewRowState.ModifiedOriginal);
                        rows = detailTable.Select(strTempFilter, string.Empty, UFDataViewRowState.ModifiedCurrent);
                        SetCurrentRowStock(alCurrentRecord, row, rows, UFDataViewRowState.ModifiedCurrent);
                        if (!(decimal.Parse(row["fQuantity"].ToString()) <= 0))
                        {
                            rows = detailTable.Select(strTempFilter, string.Empty, UFDataViewRowState.Added);
                            SetCurrentRowStock(alReduceRecord, row, rows, UFDataViewRowState.Added);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// 减掉辅助行的库存量。
        /// </summary>
        /// <param name="ht">记录减掉辅助行的量</param>
        /// <param name="r">减掉主行</param>
        /// <param name="rs">辅助行，有新增，修改前，修改后</param>
        /// <param name="state">状态</param>
        private void SetCurrentRowStock(Hashtable ht, UFDataRow r, UFDataRow[] rs, UFDataViewRowState state)
        {
            // r is the stock row adjusted in place, rs holds the detail rows found in one row
            // state, and ht records the guids already applied for that state.
            string fieldReduce = "fquantity";
            if (this.GetObjectID() == "EX30")
                fieldReduce = "fstquantity";
            foreach (UFDataRow row in rs)
            {
                // Checked before each detail row, so processing stops as soon as the stock row has
                // nothing left, even in the add-back case.
                if (decimal.Parse(r["fQuantity"].ToString()) <= 0)
                {
                    return;
                }
                string strGuid = row["guids"].ToString();
                decimal val = decimal.Parse(row[fieldReduce].ToString());
                if (val <= 0)
                {
                    continue;
                }
                switch (state)
                {
                    //新增行和修改后的行要扣减库存，修改前的行要把库存加回
                    case UFDataViewRowState.Added:
                    case UFDataViewRowState.ModifiedCurrent:
                        // A guid already recorded in this table is not deducted again. Deductions
                        // are clamped so fQuantity never drops below 0. Example: fQuantity 4 and a
                        // row of 6 give 0, not -2.
                        if (!ht.Contains(strGuid))
                        {
                            if (decimal.Parse(r["fQuantity"].ToString()) > val)
                            {
                                r["fQuantity"] = decimal.Parse(r["fQuantity"].ToString()) - val;
                            }
                            else
                            {
                                r["fQuantity"] = 0;
                            }
                            ht.Add(strGuid, val);
                        }
                        break;
                    // Original values are added back without a Contains check, so a guid reaching
                    // this case twice in one call makes Add throw ArgumentException.
                    case UFDataViewRowState.ModifiedOriginal:
                        r["fQuantity"] = decimal.Parse(r["fQuantity"].ToString()) + val;
                        ht.Add(strGuid, val);
                        break;
                    default:
                        break;
                }
            }
        }
        #endregion

        #region 变更入库审核函数
        /// <summary>
        /// 变更入库单进行变更入库单本身的审核及单据体对应数量字段的更新同时将审核完毕的数据存回内存dataset中并返回界面
        /// </summary>
        /// <returns></returns>
        [SelsaRo.U8.Framework.UIProcess.TaskAttribute("ChangeAuditVoucher")]
        public virtual string ChangeAuditVoucher()
        {

            IChangeableBF bf;
            SelsaRo.U8.EX.Common.Args.AuditArgs args;//审核参数类
            UFBizException exc;


            try
            {
                // The facade is obtained first. ChangeAuditVoucherValidate(true) can then abort by
                // throwing, which is reported like any other exception, before the arguments are
                // built.
                bf = CreateBF() as IChangeableBF;
                ChangeAuditVoucherValidate(true);
                args = GetChangeAuditArgs(true);
                UnBindingEvents();
                try
                {

                    // args is passed by reference so the facade can change it. Afterwards only the
                    // first table of _dataSet is announced; no SetDataToResult call follows.
                    bf.ChangeAuditVoucher(ref args, _dataSet);
                }
                finally
                {
                    BindingEvents();
                }
                NotifyCellChange(_dataSet.Tables[0]);
                return "OK";

            }
            catch (UFBizException exception)
            {
                this.TaskResult.AddError("ERROR", exception.Message);
                return "OK";
            }
            catch (System.Exception exception1)
            {
                exc = new UFBizException("SelsaRo.U8.EX.CommonErrNameRes", "", "SelsaRo.U8.EX.Common.ChangeAuditVoucherFail", exception1);
                this.TaskResult.AddError("ERROR", exc.Message);
                return "OK";
            }


        }

         /// <summary>
        /// 变更入库单进行审核变更入库单的未审核操作，同时返回operationArgs
        /// </summary>
        [SelsaRo.U8.Framework.UIProcess.TaskAttribute("ChangeUnAuditVoucher")]
        public virtual string ChangeUnAuditVoucher()
        {
            IChangeableBF bf;
            SelsaRo.U8.EX.Common.Args.AuditArgs args;//审核参数类
            UFBizException exc;

            try
            {
                bf = CreateBF() as IChangeableBF;
                // Same sequence as the audit task with the flag false, which makes
                // GetChangeAuditArgs set VarifyState 0 instead of 2.
                ChangeAuditVoucherValidate(false);
                args = GetChangeAuditArgs(false);
                UnBindingEvents();
                try
                {

                    bf.ChangeUnAuditVoucher(ref args, _dataSet);
                }
                finally
                {
                    BindingEvents();
                }
                NotifyCellChange(_dataSet.Tables[0]);
                return "OK";

            }
            catch (UFBizException exception)
            {
                this.TaskResult.AddError("ERROR", exception.Message);
                return "OK";
            }
            catch (System.Exception exception1)
            {
                exc = new UFBizException("SelsaRo.U8.EX.CommonErrNameRes", "", "SelsaRo.U8.EX.Common.ChangeUnAuditVoucherFail", exception1);
                this.TaskResult.AddError("ERROR", exc.Message);
                return "OK";
            }
        }
        /// <summary>
        /// 变更入库单审核确认操作审核前的验证
        /// </summary>
        /// <param name="bAudit"></param>
        protected virtual void ChangeAuditVoucherValidate(bool bAudit)
        {

        }

        /// <summary>
        /// 参数赋值，由客户端传过来的单据数据赋值变成审核参数类
        /// </summary>
        /// <returns></returns>
        private SelsaRo.U8.EX.Common.Args.AuditArgs GetChangeAuditArgs(bool bAudit)
        {
            // Builds the audit arguments from the header row of _data and the current login. Id,
            // code, timestamp text, version and verifier come from header cells; the verifier date
            // is the login service's operating date.
            SelsaRo.U8.EX.Common.Args.AuditArgs args = new SelsaRo.U8.EX.Common.Args.AuditArgs();
            args.ID = Convert.ToInt32(_data.Tables[GetHeaderTableName()].Rows[0]["id"]);
            // For EX28 the code comes from ccreditcode; every other object uses ccode.
            if (GetObjectID() == "EX28")
            {
                args.cCode = this._data.Tables[GetHeaderTableName()].Rows[0]["ccreditcode"].ToString();
            }
            else
            {
                args.cCode = this._data.Tables[GetHeaderTableName()].Rows[0]["ccode"].ToString();
            }
            args.ufts = this._data.Tables[GetHeaderTableName()].Rows[0]["ufts"].ToString();
            // The login field must hold a _clsLogin; any other type throws InvalidCastException,
            // which the calling task's general catch reports.
            args.UserName = ((_clsLogin)this.login).cUserName;
            args.VerifierDate = new LoginService(LoginProductContext.ProductContext.calledContext).UserInfo.operDate;
            args.Version = Convert.ToInt32(_data.Tables[GetHeaderTableName()].Rows[0]["iversion"]);
            args.Verifier = _data.Tables[GetHeaderTableName()].Rows[0]["cverifier"].ToString();
            args.fmoqty = this.GetTableSumCol(this._data.Tables[GetDetailTablename()], "fmoqty"); //界面上数量
            args.fmonum = this.GetTableSumCol(this._data.Tables[GetDetailTablename()], "fmonum"); //界面上件数
            if (bAudit)
            {
                // VarifyState is 2 for an audit and 0 for an un-audit; no other value is produced
                // here.
                args.VarifyState = 2;
            }
            else
            {
                args.VarifyState = 0;
            }

            return args;
        }
        /// <summary>
        /// 对于某一列求和
        /// </summary>
        /// <param name="dt">参数里的表</param>
        /// <param name="colname">求和的列名</param>
        /// <returns></returns>
        private decimal GetTableSumCol(UFDataTable dt, string colname)
        {
            // Sums the column over all rows and skips any cell that does not unbox as decimal.
            // Example: cells 2.5m, DBNull and 1m sum to 3.5. A boxed int or double is skipped as
            // well, since unboxing needs the exact decimal type.
            decimal dValue = new decimal(0);
            decimal tempValue = new decimal(0);
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                try
                {
                    tempValue = (decimal)dt.Rows[i][colname];
                    dValue = dValue + tempValue;
                }
                catch { }
            }
            return dValue;
        }
        #endregion

        #region 收发货单自动增加仓库
        [Task("AutoAddWareHouse")]
        public virtual string AutoAddWareHouse()
        {
            string coutwhcode;//变更仓库编码
            string coutwhname;//变更仓库名称
            try
            {
                // Both the controller handlers and the dataset's inner events are detached for the
                // whole loop. The finally block reattaches them on every path, including when
                // reading the task properties throws.
                UnBindingEvents();
                _data.UnBindInnerEvents();
                coutwhcode = Task.GetProperty("coutwhcode").ToString();
                coutwhname = Task.GetProperty("coutwhname").ToString();
                // A row qualifies only if it has an inventory code and both binvtype and bservice
                // are non-null and differ from true.ToString(), which is "True". Rows where either
                // flag is DBNull are skipped.
                foreach (UFDataRowView dr in this.detailView)
                {
                    //如果仓库为空就给仓库赋值
                    if (dr["cinvcode"] != DBNull.Value && dr["cinvcode"].ToString() != string.Empty &&
                       dr["binvtype"] != DBNull.Value && dr["binvtype"].ToString() != true.ToString() &&
                       dr["bservice"] != DBNull.Value && dr["bservice"].ToString() != true.ToString())
                    {
                        // Only an empty warehouse is filled; rows that already have one keep it,
                        // so running the task again changes nothing.
                        if (dr["coutwhcode"] is DBNull || dr["coutwhcode"].ToString() == string.Empty)
                        {
                            dr["coutwhcode"] = coutwhcode;
                            dr["coutwhname"] = coutwhname;
                        }
                    }
                }
                // Only the detail data goes back to the result.
                SetDetailDataToResult(_data);
                return "OK";

            }
            catch (UFBizException eee)
            {
                // Business exceptions go through SetErrorToTaskResult. Application and other
                // exceptions go to HandleAppException and HandleException, both with the
                // DetailPropertyChangedFail key.
                SetErrorToTaskResult(eee);
                return "OK";
            }
            catch (ApplicationException exception)
            {
                this.HandleAppException(exception, "SelsaRo.U8.EX.Common.DetailPropertyChangedFail");
                return "OK";
            }
            catch (Exception exception)
            {
                this.HandleException(exception, "SelsaRo.U8.EX.Common.DetailPropertyChangedFail");
                return "OK";
            }
            finally
            {
                // Rebinding runs in reverse order of unbinding: dataset inner events first, then
                // the controller handlers.
                _data.BindInnerEvents();
                BindingEvents();
            }

        }
        #endregion

    }
}

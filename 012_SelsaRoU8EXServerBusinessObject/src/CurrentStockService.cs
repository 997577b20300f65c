/*
 * Wraps the real-time stock operations of EXCurrentStock and gates them on system options read for
 * the current login context. Each stock and pre-keep operation first asks STStart whether
 * real-time stock is enabled and returns early if it is not. When it is enabled, the operation
 * creates a fresh EXCurrentStock for the login and calls it through ICurrentStock for stock check,
 * commit and control, or through IPreKeep to remove pre-keep records. Before commit and control, a
 * zero-out flag is derived either from the bSaleOverStock option or from control-exception keys
 * already collected in an error-state UFBizException. NeedStockCheck uses those error keys and the
 * check options to decide, per object id, whether stock should be checked.
 */
using System;
using System.Linq;
using SelsaRo.U8.EX.Common;
using SystemOption = SelsaRo.U8.EX.Framework.SystemInfo.SystemOption;
using SelsaRo.U8.EX.Server.CurrentStockServer;
using SelsaRo.U8.Framework.DataModel;
using SelsaRo.U8.EX.Framework.ExceptionProNet;
using SelsaRo.U8.Framework.LoginContext;
using System.Data;
using SelsaRo.U8.EX.Framework.SystemInfo;
using ADODB;
using SelsaRo.U8.EX.Framework.DataModel;



namespace SelsaRo.U8.EX.Server.BusinessObject
{
    /// <summary>
    /// The only state held is the ThrowException flag, because each operation builds its own
    /// EXCurrentStock from the login it is given.
    /// </summary>
    class CurrentStockService
    {
        /// <summary>
        /// Defaults to false; the pre-keep methods copy it onto each IPreKeep they create, so that
        /// object runs with the same setting.
        /// </summary>
        private bool m_ThrowException = false;
        public bool ThrowException
        {
            get
            {
                return m_ThrowException;
            }

            set
            {
                m_ThrowException = value;
            }
        }
        /// <summary>
        /// 是否启动实时库存
        /// </summary>
        /// <returns></returns>
        internal bool STStart(CalledContext context)
        {
            // The option is read on every call, so nothing is cached here. A false result makes
            // every stock and pre-keep method in this class return without acting, and makes
            // NeedStockCheck return false even for an unknown object id.
            return SystemOption.OptionRepManager.Option(context).bSTStart;
        }
        /// <summary>
        /// 是否进行库存检查
        /// </summary>
        /// <param name="errState"></param>
        /// <param name="context"></param>
        /// <param name="objectId"></param>
        /// <returns></returns>
        internal bool NeedStockCheck(UFBizException errState, CalledContext context, string objectId)
        {
            if (STStart(context) == false)
                return false;
            // The option tests make the three cases exclusive: EX23 needs bSignOrderCheckStock on,
            // EX24 needs it off, and EX30 needs both sign-order and sale checks off. Example:
            // sale=true, sign-order=false, stockup=true gives EX24 true and EX30 false, provided
            // errState has no check or control key yet.
            switch (objectId)
            {
                case "EX24":  //销售  外订单(销售发货)
                    {
                        bool bSaleCheck = SystemOption.OptionRepManager.Option(context).stockCheckOpt.bSaleCheckStock && SystemOption.OptionRepManager.Option(context).stockCheckOpt.bSignOrderCheckStock == false;
                        // An earlier check or control error in errState suppresses a second check;
                        // a null errState counts as having no error.
                        return bSaleCheck && !HaveStockCheckException(errState);
                    }
                case "EX30"://备货
                    {
                        bool bStockupCheck = SystemOption.OptionRepManager.Option(context).stockCheckOpt.bStockupCheckStock && SystemOption.OptionRepManager.Option(context).stockCheckOpt.bSignOrderCheckStock == false && SystemOption.OptionRepManager.Option(context).stockCheckOpt.bSaleCheckStock == false;
                        return bStockupCheck && !HaveStockCheckException(errState);
                    }
                case "EX23":  //销售  内订单(销售发货)
                    {
                        bool bSignOrderCheck = SystemOption.OptionRepManager.Option(context).stockCheckOpt.bSignOrderCheckStock;
                        bool haveException = HaveStockCheckException(errState);
                        if (haveException == false)
                        {
                            return bSignOrderCheck;
                        }
                        else
                        {
                            return false;
                        }
                    }
                // Reached only when real-time stock is on; the object id becomes the exception's
                // parameter name.
                default:
                    ArgumentOutOfRangeException ex = new ArgumentOutOfRangeException(objectId);
                    throw ex;
            }
        }
        /// <summary>
        /// 是否进行零出库检查
        /// </summary>
        /// <param name="errState"></param>
        /// <param name="context"></param>
        /// <param name="objectId"></param>
        /// <returns></returns>
        private bool CheckZeroOut(UFBizException errState, CalledContext context, string objectId, bool bOption)
        {
            // Starting at true means a false bOption yields false, so no zero-out control is
            // requested.
            bool bSaleOverStock = true;
            bool bShowOverStock = true;

            if (bOption)
            {
                bSaleOverStock = SystemOption.OptionRepManager.Option(context).stockControlOpt.bSaleOverStock;
                bShowOverStock = SystemOption.OptionRepManager.Option(context).stockControlOpt.bShowOverStock;
            }
            // Only bSaleOverStock decides the result. Example: bSaleOverStock=false gives true,
            // which CommitStock and StockControl pass on as bZeroOut.
            return !bSaleOverStock;
        }

        private bool CheckZeroOut(UFBizException errState, CalledContext context, string objectId)
        {
            // With both locals fixed at true, the early return below is not taken. The result
            // reduces to !HaveStockControlException(errState): true when errState is null or holds
            // no key starting with ControlExceptionKey, and false otherwise.
            bool bSaleOverStock = true;
            bool bShowOverStock = true;

            if (bSaleOverStock == true && bShowOverStock == false)
                return false;            //不允许销量为负数且给出提示时，只提示一次

            return !bSaleOverStock || !bShowOverStock || !HaveStockControlException(errState);
        }
        internal bool NeedStockCheck(CalledContext context, string objectId)
        {
            // Passing a null errState leaves the decision to the options alone, since
            // HaveStockCheckException treats null as having no errors.
            return NeedStockCheck(null, context, objectId);
        }
        /// <summary>
        /// 是否存在库存检查异常
        /// </summary>
        /// <param name="errState"></param>
        /// <returns></returns>
        internal bool HaveStockCheckException(UFBizException errState)
        {
            if (errState == null)
                return false;
            bool retVal = false;
            if (errState.Errors.Count > 0)
            {
                foreach (string key in errState.Errors.Errors.Keys)
                {
                    // IndexOf == 0 makes this a prefix match, so a key starting with either the
                    // check key or the control key counts as a stock error.
                    if (key.IndexOf(EXCurrentStock.CheckExceptionKey) == 0 || key.IndexOf(EXCurrentStock.ControlExceptionKey) == 0)
                    {
                        retVal = true;
                        break;
                    }
                }
            }
            return retVal;
        }
        /// <summary>
        /// 是否存在库存控制异常
        /// </summary>
        /// <param name="errState"></param>
        /// <returns></returns>
        private bool HaveStockControlException(UFBizException errState)
        {
            if (errState == null)
                return false;
            bool retVal = false;
            if (errState.Errors.Count > 0)
            {
                foreach (string key in errState.Errors.Errors.Keys)
                {
                    // Same prefix match as HaveStockCheckException, but for control keys only;
                    // CheckZeroOut turns a hit into a false zero-out flag.
                    if (key.IndexOf(EXCurrentStock.ControlExceptionKey) == 0)
                    {
                        retVal = true;
                        break;
                    }
                }
            }
            return retVal;
        }
        /// <summary>
        /// 库存提交
        /// </summary>
        /// <param name="login"></param>
        /// <param name="errState"></param>
        /// <param name="objectId"></param>
        internal void CommitStock(LoginService login, UFBizException errState, string objectId)
        {
            if (STStart(login.Context) == false)
                return;
            // A new EXCurrentStock is built from the login on each call, so no stock object is
            // shared between calls.
            ICurrentStock curIcm = new EXCurrentStock(login);
            try
            {
                // Uses the error-state path, so a null errState yields true.
                bool bZeroOut = CheckZeroOut(errState, login.Context, objectId);
                curIcm.CommitStock(objectId, bZeroOut);
            }
            catch (UFBizException e)
            {
                throw e;
            }
        }

        internal void CommitStock(LoginService login, UFBizException errState, string objectId, bool bbatch)
        {
            if (STStart(login.Context) == false)
                return;
            ICurrentStock curIcm = new EXCurrentStock(login);
            try
            {
                bool bZeroOut = false;
                // Batch commits take the flag from bSaleOverStock, while single commits take it
                // from the control-exception keys in errState.
                if (bbatch)
                    bZeroOut = CheckZeroOut(errState, login.Context, objectId, true);
                else
                    bZeroOut = CheckZeroOut(errState, login.Context, objectId);
                curIcm.CommitStock(objectId, bZeroOut);
            }
            catch (UFBizException e)
            {
                throw e; ;
            }
        }




        /// <summary>
        /// 库存更改
        /// </summary>
        /// <param name="data"></param>
        /// <param name="login"></param>
        /// <param name="ufe"></param>
        /// <param name="objectId"></param>
        /// <param name="operation"></param>
        internal void StockControl(UFDataSet data, LoginService login, UFBizException ufe, UFBizException errState, string objectId, UFBizOperationTypeEnum operation)
        {
            if (STStart(login.Context) == false)
                return;
            LogInfo.Log2("OrderBO CurrentStockService-StockControl-Begin");
            ICurrentStock curIcm = new EXCurrentStock(login);
            try
            {
                LogInfo.Log2("NoneTransBFBase-GetPrevious-Begin");
                bool bZeroOut = false;
                // Reversing operations (UnAudit, UndoCommit) use the option-based flag. All other
                // operations use the error-state flag, which is true for a null errState.
                if (operation == UFBizOperationTypeEnum.UnAudit || operation == UFBizOperationTypeEnum.UndoCommit)
                {
                    bZeroOut = CheckZeroOut(errState, login.Context, objectId, true);
                }
                else
                {
                     bZeroOut = CheckZeroOut(errState, login.Context, objectId);
                }
                // Object ids are compared case-insensitively through ToLower. For EX24 and EX25,
                // stock is changed only when at least one row survives the filter below.
                if (objectId.ToLower() == "ex24" || objectId.ToLower() == "ex25")
                {
                    // Filters the second table's rows; isnull maps a missing flag to 0, so a row
                    // is kept unless binvtype or bservice equals 1. Example: with one row having
                    // bservice=1 and another with both flags null, one row remains and the control
                    // call runs. If every row has a flag of 1, stock is left unchanged.
                    UFDataRow[] currentRows = data.Tables[1].Select("isnull(binvtype,0) <>1 and isnull(bservice,0) <>1");
                    if (currentRows.Length > 0)
                        curIcm.StockControl(data, objectId, operation, bZeroOut);
                }
                else//其它单据还维持原来的方式
                    curIcm.StockControl(data, objectId, operation, bZeroOut);
            }
            catch (UFBizException e)
            {
                throw e;
            }
            // Not logged when an exception propagates, because the rethrow leaves the method
            // before this line.
            LogInfo.Log2("OrderBO CurrentStockService-StockControl-End");
        }

        /// <summary>
        /// 库存更改
        /// </summary>
        /// <param name="data"></param>
        /// <param name="login"></param>
        /// <param name="objectId"></param>
        /// <param name="operation"></param>
        internal void StockControl(UFDataSet data, LoginService login, string objectId, UFBizOperationTypeEnum operation)
        {
            if (STStart(login.Context) == false)
                return;
            // Both error parameters are null. For ordinary operations the zero-out flag is
            // therefore true, while for UnAudit or UndoCommit it follows bSaleOverStock.
            StockControl(data, login, null, null, objectId, operation);
        }
        /// <summary>
        /// 库存检查
        /// </summary>
        /// <param name="data"></param>
        /// <param name="login"></param>
        /// <param name="objectId"></param>
        internal void StockCheck(UFDataSet data, LoginService login, string objectId)
        {
            if (STStart(login.Context) == false)
                return;
            ICurrentStock curIcm = new EXCurrentStock(login);
            try
            {
                // No NeedStockCheck decision or zero-out flag is applied here; the check is
                // delegated directly.
                curIcm.StockCheck(data, objectId);

            }
            catch (UFBizException e)
            {
                throw e;
            }
        }

        /// <summary>
        /// 库存检查--备货单模式
        /// </summary>
        /// <param name="data"></param>
        /// <param name="login"></param>
        /// <param name="objectId"></param>
        internal void StockCheckByStockUp(UFDataSet data, LoginService login, string objectId)
        {
            if (STStart(login.Context) == false)
                return;
            ICurrentStock curIcm = new EXCurrentStock(login);
            try
            {
                // Calls the stock-up variant of the check, with the same gate and delegation as
                // StockCheck.
                curIcm.StockCheckByStockUp(data, objectId);
            }
            catch (UFBizException e)
            {
                throw e;
            }
        }

        /// <summary>
        /// 库存检查
        /// </summary>
        /// <param name="data"></param>
        /// <param name="login"></param>
        /// <param name="objectId"></param>
        internal void StockCheck(UFDataSet data, LoginService login, UFBizException ufe, string objectId)
        {
            if (STStart(login.Context) == false)
                return;
            // Forwards to the three-argument StockCheck, which repeats the STStart gate.
            StockCheck(data, login, objectId);
        }
        /// <summary>
        /// 根据参数控制是否生成预留记录
        /// </summary>
        /// <param name="data"></param>
        /// <param name="login"></param>
        /// <param name="ADOCnn"></param>
        internal void PreKeepOperation(Order data, LoginService login, ADODB.Connection ADOCnn)
        {
            if (STStart(login.Context) == false)
                return;
            LogInfo.Log("efficiency test-CurrentStockService.PreKeepOperation begin");
            IPreKeep curIcm = new EXCurrentStock(login);
            // The ThrowException setting is copied before any call, so the pre-keep object already
            // has it during DeletePreKeep.
            curIcm.ThrowException = this.ThrowException;
            try
            {
                // Pre-keep records are removed only for an order that is unverified (iverifystate
                // 0) and has neither a verifier nor a locker.
                if (CanDeletePreKeep(data))
                    curIcm.DeletePreKeep(data, ADOCnn);
            }
            catch (UFBizException e)
            {
                // The message is logged before rethrowing; this is the only pre-keep variant that
                // logs on failure.
                LogInfo.Log("CurrentStockService.PreKeepOperation e.message= " + e.Message );
                throw e;
            }
            LogInfo.Log("efficiency test-CurrentStockService.PreKeepOperation end");
        }
        /// <summary>
        /// 不做检查，直接生成预留记录
        /// </summary>
        /// <param name="data"></param>
        /// <param name="login"></param>
        /// <param name="ADOCnn"></param>
        internal void PreKeepOperationNoCheck(Order data, LoginService login, ADODB.Connection ADOCnn)
        {
            if (STStart(login.Context) == false)
                return;
            IPreKeep curIcm = new EXCurrentStock(login);
            curIcm.ThrowException = this.ThrowException;
            try
            {
                // Calls DeletePreKeep for the whole order without the CanDeletePreKeep test used
                // by PreKeepOperation.
                curIcm.DeletePreKeep(data, ADOCnn);
            }
            catch (UFBizException e)
            {
                throw e;
            }
        }
        internal void PreKeepOperation(UFDataRowView detail, LoginService login, ADODB.Connection ADOCnn)
        {
            if (STStart(login.Context) == false)
                return;
            IPreKeep curIcm = new EXCurrentStock(login);
            curIcm.ThrowException = this.ThrowException;
            try
            {
                // Works on a single detail row view instead of a whole order.
                curIcm.DeletePreKeep(detail, ADOCnn);
            }
            catch (UFBizException e)
            {
                throw e;
            }
        }
        internal void DelKeepOperation(Order data, LoginService login, ADODB.Connection ADOCnn)
        {
            if (STStart(login.Context) == false)
                return;
            IPreKeep curIcm = new EXCurrentStock(login);
            curIcm.ThrowException = this.ThrowException;
            try
            {
                // Runs only when the order has a locker, which is the case where PreKeepOperation
                // skips deletion.
                if (data.orderHeader.clocker.Length != 0)
                {
                    curIcm.DeletePreKeep(data, ADOCnn);
                }
            }
            catch (UFBizException e)
            {
                throw e;
            }
        }

        internal void FreeKeepOperation(Order data, LoginService login, ADODB.Connection ADOCnn)
        {
            if (STStart(login.Context) == false)
                return;
            IPreKeep curIcm = new EXCurrentStock(login);
            curIcm.ThrowException = this.ThrowException;
            try
            {
                // Selects only the rows marked deleted in the detail table. Their values are read
                // from the Original version because a deleted row's current values are not
                // accessible.
                DataRow[] drs = data.orderDetail.InnerTable.Select("", "", DataViewRowState.Deleted);
                foreach (DataRow row in drs)
                {
                    // Rows whose original pre-keep quantity is null or zero are skipped. Example:
                    // an original value of 5 removes that row's pre-keep record, while 0 leaves it
                    // alone.
                    if (row["fprekeepchdqty", DataRowVersion.Original] != DBNull.Value && decimal.Parse(row["fprekeepchdqty", DataRowVersion.Original].ToString()) != 0)
                        curIcm.DeletePreKeep(row, ADOCnn);
                }


            }
            catch (UFBizException e)
            {
                throw e;
            }
        }



        /// <summary>
        /// 删除预留记录
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        private bool CanDeletePreKeep(Order data)
        {
            // All three conditions must hold: iverifystate is 0, and cverifier and clocker are
            // empty. A locked order returns false, and DelKeepOperation handles that case instead.
            return data.orderHeader.iverifystate == 0 && data.orderHeader.cverifier.Length == 0 && data.orderHeader.clocker.Length == 0;
        }

    }
}

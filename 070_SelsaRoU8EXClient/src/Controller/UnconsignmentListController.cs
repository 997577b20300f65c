/*
 * Creates the server facades and filter object for a list of consignment settlement vouchers, and
 * runs batch close and batch open over the selected rows. CreateBF and CreateQueryBF each build a
 * new facade and set the current login context on it before returning it. CreateFS wraps the same
 * context in a LoginService for the filter. BatchClose and BatchOpen take per-row arguments from
 * GetCloseArgs and call a new facade for each row. They copy the per-row results into the task
 * result, send errors to the base-class handlers, and return "OK" on every path that does not
 * throw.
 */
using System;
using SelsaRo.U8.EX.Framework.ExceptionProNet;
using SelsaRo.U8.EX.Common.Args;
using SelsaRo.U8.EX.ServerInterface.BF;
using SelsaRo.U8.EX.Framework.Rule;
using SelsaRo.U8.EX.Common;
using SelsaRo.U8.Framework.DataModel;
using SelsaRo.U8.Framework.UIProcess;
using SelsaRo.U8.EX.Framework.DataModel;
using SelsaRo.U8.EX.ServerInterface;

namespace SelsaRo.U8.EX.Client.Controller
{
    /// <summary>
    /// 委托结算控制类
    /// </summary>
    public class UnconsignmentListController : ComplexVoucherListControllerBase
    {
        public UnconsignmentListController()
        {

        }

        ///  <summary>
        /// 通过此方法创建BFCalss
        ///  </summary>
        public override object CreateBF()
        {
            SelsaRo.U8.EX.Server.BusinessFacade.UnconsignmentBF obj = new SelsaRo.U8.EX.Server.BusinessFacade.UnconsignmentBF();
            // Each call returns a new instance carrying the current login context; nothing is
            // cached between calls.
            LoginProductContext.SetContext(obj);
            return obj;
        }

        /// <summary>
        /// 通过此方法创建BFQueryCalss
        ///  </summary>
        public override object CreateQueryBF()
        {
            SelsaRo.U8.EX.Server.BusinessFacade.UnconsignmentQueryBF obj = new SelsaRo.U8.EX.Server.BusinessFacade.UnconsignmentQueryBF();
            LoginProductContext.SetContext(obj);
            return obj;
        }

        /// <summary>
        /// 通过此方法创建FSCalss
        /// </summary>
        public override object CreateFS()
        {
            // The filter object gets a LoginService built from the called context of the product
            // context, rather than a facade.
            LoginService loginService = new LoginService(LoginProductContext.ProductContext.calledContext);
            UnConsignmentFilterString obj = new UnConsignmentFilterString(loginService);
            return obj;
        }


        /// <summary>
        /// 单据的编码（Window中用）
        /// </summary>
        public override string GetObjectID()
        {
            // Object ID for this voucher list, used by the window.
            return "EX25";
        }

        #region 控制处理
        /// <summary>
        /// 批量关闭
        /// </summary>
        /// <returns></returns>
        [TaskAttribute("BatchClose")]
        public override string BatchClose()
        {

            // The args are fetched before the try, so an exception from GetCloseArgs propagates to
            // the caller instead of reaching the handlers below.
            CloseArgs[] args = GetCloseArgs();

            try
            {
                for (int i = 0; i < args.Length; i++)
                {
                    // A fresh facade is made for every row, and Close takes args[i] by reference
                    // so the facade can write that row's outcome back into the array.
                    ICloseableBF bf = this.CreateBF() as ICloseableBF;
                    bf.Close(ref args[i]);

                }
                // The finally block repeats this copy, so it also runs after a row throws and one
                // of the handlers below has run.
                SetCloseReturnArgToResult(args);
                return "OK";
            }
            catch (UFBizException bExp)
            {
                // Business exceptions are placed in the task result as an error; the task still
                // returns "OK", so callers must inspect the result to see the failure.
                SetErrorToTaskResult(bExp);
                return "OK";
            }
            catch (ApplicationException aExp)
            {
                // Application exceptions are reported under the batch-close failure resource key.
                HandleAppException(aExp, "SelsaRo.U8.EX.Common.BatchCloseFail");// "批量关闭失败！";
                return "OK";
            }
            catch (Exception exp)
            {
                // Any other exception goes through the general handler with the same message key.
                HandleException(exp, "SelsaRo.U8.EX.Common.BatchCloseFail");    //"批量关闭失败！";
                return "OK";
            }
            finally
            {
                SetCloseReturnArgToResult(args);
            }
        }

        /// <summary>
        /// 批量打开
        /// </summary>
        /// <returns></returns>
        [TaskAttribute("BatchOpen")]
        public override string BatchOpen()
        {
            // Starts as null so the finally block can tell whether GetCloseArgs ran; unlike
            // BatchClose, a failure while fetching the args is caught by the handlers below.
            CloseArgs[] args = null;
            try
            {
                // The args are fetched inside the try, and the finally block copies the per-item
                // results of the items already opened to the result, even after a failure.
                args = GetCloseArgs();
                for (int i = 0; i < args.Length; i++)
                {
                    ICloseableBF bf = this.CreateBF() as ICloseableBF;
                    // Open reuses CloseArgs, and each row's argument is passed by reference in the
                    // same way as for Close.
                    bf.Open(ref args[i]);

                }
                SetCloseReturnArgToResult(args);
                return "OK";
            }
            catch (UFBizException bExp)
            {
                // As in BatchClose, each handler returns "OK" and leaves the error in the task
                // result.
                SetErrorToTaskResult(bExp);
                return "OK";
            }
            catch (ApplicationException aExp)
            {
                HandleAppException(aExp, "SelsaRo.U8.EX.Common.BatchOpenFail"); //"批量打开失败！";
                return "OK";
            }
            catch (Exception exp)
            {
                HandleException(exp, "SelsaRo.U8.EX.Common.BatchOpenFail");  //"批量打开失败！";
                return "OK";
            }
            finally
            {
                // Null only when GetCloseArgs itself threw, in which case there are no per-row
                // results to copy.
                if (args != null)
                {
                    SetCloseReturnArgToResult(args);
                }
            }
        }
        #endregion

    }
}

/*
 * Backs a unified query list. It creates an order query facade carrying the current login context,
 * and turns the list data of a task result into an ADO recordset stored under VOUCHERLISTDATA.
 * CreateBF and GetObjectID return null, so this controller has no voucher facade or object ID of
 * its own. The Voucher task returns a fixed voucher code to the UI process.
 */
using System;
using SelsaRo.U8.EX.Framework.ExceptionProNet;
using SelsaRo.U8.Framework.UIProcess;
using SelsaRo.U8.EX.Common;
using SelsaRo.U8.Framework.DataModel;
using SelsaRo.U8.EX.Framework.DataModel;
using SelsaRo.U8.EX.ServerInterface;

namespace SelsaRo.U8.EX.Client.Controller
{
    /// <summary>
    ///作用   ：UniQuery控制类
    /// </summary>
    public class UniQueryController : SimpleVoucherListControllerBase
    {
        #region 方法
        public UniQueryController()
        {

        }

        /// <summary>
        /// CreateBF
        /// </summary>
        /// <returns></returns>
        public override object CreateBF()
        {
            return null;
        }

        /// <summary>
        /// CreateQueryBF
        /// </summary>
        /// <returns></returns>
        public override object CreateQueryBF()
        {
            // The order query facade serves this list; it receives the login context before it is
            // returned.
            SelsaRo.U8.EX.Server.BusinessFacade.OrderQueryBF queryBF = new SelsaRo.U8.EX.Server.BusinessFacade.OrderQueryBF();
            LoginProductContext.SetContext(queryBF);
            return queryBF;

        }

        /// <summary>
        /// 获取业务对象Object
        /// </summary>
        /// <returns>返回单据对象Object</returns>
        public override string GetObjectID()
        {
            return null;
        }

        /// <summary>
        /// 将Result<UFDataSet>中的VoucherList转成ADO记录集，为兼容而重写
        /// </summary>
        /// <param name="result">Result<UFDataSet></param>
        protected override void Initialize(TaskResult result)
        {
            UFDataSet data = null;
            // Without a ListData entry, data stays null and null is passed to the converter.
            if (result.Contains("ListData"))
            {
                // ListData may already be a UFDataSet; any other object is wrapped in a new
                // UFDataSet.
                if (result.GetProperty("ListData") is UFDataSet)
                {
                    data = result.GetProperty("ListData") as UFDataSet;
                }
                else
                {
                    data = new SelsaRo.U8.Framework.DataModel.UFDataSet(result.GetProperty("ListData"));
                }
            }

            // Converts the data set's table named "Table" into an ADO recordset for callers that
            // expect ADO data.
            ADODB.Recordset _Data = UFVoucherListDisplayConvertor.GetVoucherListRecordSet(data, "Table");      //转换
            // The recordset goes into the controller's TaskResult member, not into the result
            // parameter that was read above.
            TaskResult.Add("VOUCHERLISTDATA", _Data);
        }

        /// <summary>
        /// 公共的WhenLinkToSomeOne:当前对象有下级单据时才需要
        /// </summary>
        /// <returns></returns>
        [TaskAttribute("Voucher")]
        public string Voucher()
        {
            try
            {
                // Returns the code of the voucher flow to open; both catch blocks only rethrow
                // what they catch.
                return "EX24";    //UniQuery单据流程
            }
            catch (UFBizException bExp)
            {
                throw bExp;
            }
            catch (Exception exp)
            {
                throw exp;
            }
        }
        #endregion

    }
}

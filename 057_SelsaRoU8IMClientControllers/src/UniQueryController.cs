/*
 * Controller for the reverse-query screen under the key "imuniquery". GetTempletItems returns that
 * key's template items as a Recordset. Voucher echoes the chosen voucher's id and type back to the
 * client and returns the type as its status.
 */
using System;
using SelsaRo.U8.Framework.UIProcess;
using SelsaRo.U8.IM.Client.Controllers.Service;
using SelsaRo.U8.IM.Common;
using SelsaRo.U8.EX.Framework.ExceptionProNet;
using System.Data;

namespace SelsaRo.U8.IM.Client.Controllers
{
    public class UniQueryController: IMControllerBase
    {

        /// <summary>
        /// Initializes the specified result.
        /// </summary>
        /// <param name="result">The result.</param>
        protected override void Initialize(TaskResult result)
        {
            base.Initialize(result);
            // The screen key is added to the result when the controller starts, so the client
            // knows which template applies.
            VoucherService.AddToResult(result, "m_cKey", "imuniquery");  
        }

        [Task("GetTempletItems")]
        public virtual string GetTempletItems() 
        {
            try
            {
                // The template's item list is turned into a Recordset using the table name
                // "table".
                DataSet ds = VoucherService.GetTempletItems("imuniquery",false);
                ADODB.Recordset rs = UFVoucherListDisplayConvertor.GetVoucherListRecordSet(ds,"table");
                TaskResult.Add("ITEMS", rs);
                return ("OK");
            }
            catch (UFBizException uEx)
            {
                TaskResult.AddError(TransferedErrName, uEx.Message);
                // Both error paths report through TaskResult but still return "OK".
                return ("OK");
            }
            catch (Exception ex)
            {
                UFBizException newEx = new UFBizException("", "", "SELSARO.U8.EX.COMMON.GETTEMPLETITEMSFAIL", ex);
                TaskResult.AddError(TransferedErrName, newEx.Message);
                return ("OK");
            }
        }

        [Task("Voucher")]
        public virtual string Voucher()
        {
            // Convert.ToInt32 throws when id is missing or not numeric. No handler here catches
            // that.
            int id = Convert.ToInt32(Task.GetProperty("id"));
            string FilterString = "";
            string sCVouchType = Task.GetProperty("CVouchType").ToString();
            TaskResult.Add("ID", id);
            TaskResult.Add("FILTERSTRING", FilterString);
            TaskResult.Add("ObjectId", sCVouchType.ToUpper());

            TaskResult.Add("UFIMBizOperationType", Task.GetProperty("UFIMBizOperationType"));
            // The upper-cased voucher type becomes the task status, and the same value is sent as
            // ObjectId. FILTERSTRING is always sent empty.
            return sCVouchType.ToUpper();
        }
    }

    
}

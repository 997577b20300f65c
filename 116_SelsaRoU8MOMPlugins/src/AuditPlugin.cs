/*
 * Handles workflow audit callbacks for a voucher. DoAudition wraps the caller's context in a
 * U8Context and reads the action from auditAction. It reads the voucher code, type and id from
 * primBizData through KeySetDataReader. Only a "reject" action has an effect: it increments the
 * voucher's return count through CommonOperate. "agree" and "disagree" do nothing, and any other
 * action throws. UndoAudition does nothing and reports success, while HandleBizException replies,
 * shows the primary data and then throws.
 */
using System;
using UFIDA.U8.Audit.Interface;
using System.Windows.Forms;
using SelsaRo.U8.WELNOREN.WorkFlow.Util;
using UFIDA.U8;
using SelsaRo.U8.Framework.LoginContext;

namespace SelsaRo.U8.MOM.Plugins
{
    class AuditPlugin : IAuditPlugin
    {
        public bool  DoAudition(ref string primBizData, string auditAction, ref string bizdata, object calledCtx, ref string errMsg)
        {

            U8Context context = new U8Context((CalledContext)calledCtx);

            KeySetDataReader reader = new KeySetDataReader(auditAction);
            KeySetDataReader reader1 = new KeySetDataReader(primBizData);
            string voucherCode = reader1["VoucherCode"];
            string voucherType = reader1["VoucherType"];
            // int.Parse throws if VoucherId is missing or not numeric, and nothing here catches
            // it, so the caller receives the exception.
            int voucherId = int.Parse(reader1["VoucherId"]);

            //单据和活动的关系，表保证。
            switch (reader["Action"].ToLower())
            {
                case "agree"://审核通过


                    break;
                case "disagree":
                    break;
                case "reject":
                    //退回
                    CommonOperate.Instance.IncreaseReturnCount(voucherType, voucherCode, voucherId, context);
                    break;
                default :
                    // The message carries the whole auditAction string, not just the Action value,
                    // so all keys sent are visible.
                    throw new NotSupportedException("无法识别的 审核动作" + auditAction);
            }

            return true;
        }

        public bool HandleBizException(ref string primBizData, string auditAction, ref string handleResult, ref string bizdata, object calledCtx, ref string errMsg)
        {
            CommonOperate.ReplyMessage(1);
            MessageBox.Show(primBizData);
            // The exception is thrown after the message box closes, so the caller never receives a
            // return value from this method.
            throw new Exception("MOAuditPlugin.HandleBizException");
        }

        public bool UndoAudition(ref string primBizData, string auditAction, ref string bizdata, Object calledCtx, ref string errMsg)
        {
            return true;
        }
    }
}

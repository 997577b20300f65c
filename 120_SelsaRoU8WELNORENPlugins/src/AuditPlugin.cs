/*
 * Handles workflow audit callbacks for one voucher. It reads the voucher type, code and id from
 * primBizData and the action from auditAction. Only a reject does any work, raising the voucher's
 * return count through CommonOperate. The other callbacks either return true or throw.
 */
using System;
using SelsaRo.U8.WELNOREN.WorkFlow.Util;
using SelsaRo.U8.WELNOREN.BFDispatcher;

namespace SelsaRo.U8.WELNOREN.Plugins
{
    class AuditPlugin : UFIDA.U8.Audit.Interface.IAuditPlugin
    {
        #region IAuditPlugin Members

        public bool DoAudition(ref string primBizData, string auditAction, ref string bizdata, object calledCtx, ref string errMsg)
        {
            WorkFlow.Util.U8Context context = new WorkFlow.Util.U8Context((SelsaRo.U8.Framework.LoginContext.CalledContext)calledCtx);

            KeySetDataReader auditDescr = new KeySetDataReader(auditAction);

            KeySetDataReader billMainData=new KeySetDataReader(primBizData);
            //Voucher Identification
            string billCode = billMainData["VoucherCode"];
            string voucherType = billMainData["VoucherType"];
            // int.Parse throws on a missing or non-numeric VoucherId, and nothing here catches it,
            // so the exception leaves DoAudition.
            int voucherId = int.Parse(billMainData["VoucherId"]);
            //Main Logic Begin;
            switch (auditDescr["Action"].ToLower())
            {
                case "agree":
                    break;
                case "disagree":
                    break;
                // Matching ignores case because the action is lowercased; only reject has an
                // effect, and an unrecognised action throws without setting errMsg.
                case "reject":
                    CommonOperate.Instance.IncreaseReturnCount(voucherType, billCode, voucherId, context);
                    break;
                default:
                    throw new NotSupportedException("无法识别的 审核动作" + auditAction);

            }
            return true;
        }

        public bool HandleBizException(ref string primBizData, string auditAction, ref string handleResult, ref string bizdata, object calledCtx, ref string errMsg)
        {
            CommonOperate.ReplyMessage(1);
            throw new Exception("MOAuditPlugin.HandleBizException");

        }

        public bool UndoAudition(ref string primBizData, string auditAction, ref string bizdata, object calledCtx, ref string errMsg)
        {
            return true;
            
        }

        #endregion
    }
}

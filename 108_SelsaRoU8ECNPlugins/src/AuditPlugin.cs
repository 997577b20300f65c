/*
 * Handles an intermediate approval step for a voucher. DoAudition parses the action and the
 * voucher keys from key-set strings. Only a reject changes anything: it raises the voucher's
 * return count. Agree and disagree are accepted without effect. Failures are not caught here, so
 * they reach the caller.
 */
using System;
using UFIDA.U8.Audit.Interface;
using SelsaRo.U8.WELNOREN.BFDispatcher;
using SelsaRo.U8.Framework.LoginContext;
using SelsaRo.U8.Framework.BizBase;
using SelsaRo.U8.WELNOREN.WorkFlow.Util;
using WELNOREN = SelsaRo.U8.WELNOREN.WorkFlow.Util;

namespace SelsaRo.U8.ECN.Plugins
{
    public class AuditPlugin : IAuditPlugin
    {

        #region AuditPlugin 成员

        public bool DoAudition(ref string primBizData, string auditAction, ref string bizdata, object calledCtx, ref string errMsg)
        {
            U8Context u8contxt = new U8Context(calledCtx as CalledContext);
            KeySetDataReader action = new KeySetDataReader(auditAction);
            KeySetDataReader prim = new KeySetDataReader(primBizData);
            string voucherCode = prim["VoucherCode"];
            string voucherType = prim["VoucherType"];
            // A missing or non-numeric VoucherId makes int.Parse throw, and with no try block here
            // the exception leaves DoAudition.
            int voucherId = int.Parse(prim["VoucherId"]);

            // The action is lowercased, so "Reject" or "REJECT" reaches the same branch as
            // "reject".
            switch (action["Action"].ToLower())
            {
                case "agree":
                    break;
                case "disagree":
                    break;
                case "reject":
                    CommonOperate.Instance.IncreaseReturnCount(voucherType, voucherCode, voucherId, u8contxt);
                    break;
                default:
                    // The message includes the whole raw auditAction string, not only the parsed
                    // Action value.
                    throw new NotSupportedException("无法识别的 审核动作" + auditAction);
            }
            return true;
        }

        /// <summary>
        /// Reports false through ReplyMessage, shows primBizData in a message box, then throws
        /// errMsg as a new Exception, so this method never returns normally.
        /// </summary>
        public bool HandleBizException(ref string primBizData, string auditAction, ref string handleResult, ref string bizdata, object calledCtx, ref string errMsg)
        {
            CommonOperate.ReplyMessage(AuditInfo.False);
            System.Windows.Forms.MessageBox.Show(primBizData);
            throw new Exception(errMsg);
        }

        public bool UndoAudition(ref string primBizData, string auditAction, ref string bizdata, object calledCtx, ref string errMsg)
        {
            // Undo needs no reversal here, because DoAudition changes nothing except the reject
            // count.
            return true;
        }

        #endregion
    }
}

/*
 * Carries workflow audit results through to manufacturing-order status processing. DoAudition and
 * UndoAudition each build a U8Context and read the voucher type, code, id and Ufts from
 * primBizData. DoAudition chooses its step from the action. UndoAudition instead chooses from the
 * current workflow state, which it fetches through MOMExecutor. Approving or undoing an MO21
 * voucher runs through __DoAudit or __DoUnAudit, which pack a Hashtable with __GetArgs for
 * BFMomProcess_MOStatusProcessWF. Both callbacks catch any exception, put its message in bizdata
 * and return false instead of throwing.
 */
using System;
using UFIDA.U8.Audit.Interface;
using System.Windows.Forms;
using SelsaRo.U8.WELNOREN.WorkFlow.Util;
using SelsaRo.U8.Framework.LoginContext;
using System.Collections;
using SelsaRo.U8.WELNOREN.BFDispatcher;
using SelsaRo.U8.Framework.BizBase;

namespace SelsaRo.U8.MOM.Plugins
{
    /// <summary>
    /// this class adapt the aduit for  AF to bf.
    /// </summary>
    class FinalAuditPlugin : IAuditPlugin
    {



        public bool DoAudition(ref string primBizData, string auditAction, ref string bizdata, object calledCtx, ref string errMsg)
        {
            bool bHandled = true;
            try
            {
                U8Context context = new U8Context((CalledContext)calledCtx);

                KeySetDataReader reader = new KeySetDataReader(auditAction);
                KeySetDataReader reader1 = new KeySetDataReader(primBizData);
                string voucherCode = reader1["VoucherCode"];
                string voucherType = reader1["VoucherType"];
                int voucherId = int.Parse(reader1["VoucherId"]);
                // Ufts is read for every action but is used only by the agree branch, where it is
                // passed on to status processing.
                string voucherUfts = reader1["Ufts"];
                //单据和活动的关系，表保证。
                switch (reader["Action"].ToLower())
                {
                    case "agree"://审核通过

                        __DoAudit(voucherType, voucherId, voucherUfts, context);//调整状态
                        break;

                    case "disagree"://审核不通过
                        // Disagreeing sets flow state -1, the value UndoAudition later recognises
                        // and resets to 1.
                        CommonOperate.Instance.UpdateFlowState(voucherType, voucherCode, voucherId, -1, context);
                        break;

                    case "reject"://退回
                        CommonOperate.Instance.IncreaseReturnCount(voucherType, voucherCode, voucherId, context);
                        break;
                    default:
                        // This exception is caught below, so an unknown action makes DoAudition
                        // return false with this text in bizdata.
                        throw new NotSupportedException("无法识别的 审核动作" + auditAction);

                }

            }
            catch (Exception e)
            {
                // The failure reason goes back through bizdata, not errMsg, which is left
                // untouched.
                bizdata = e.Message;
                bHandled = false;
            }

            return bHandled;
        }

        public bool HandleBizException(ref string primBizData, string auditAction, ref string handleResult, ref string bizdata, object calledCtx, ref string errMsg)
        {
            CommonOperate.ReplyMessage(1);
            MessageBox.Show(primBizData);
            // Unlike DoAudition, this returns true after showing the message, so the exception
            // counts as handled.
            return true;
        }

        public bool UndoAudition(ref string primBizData, string auditAction, ref string bizdata, object calledCtx, ref string errMsg)
        {
            bool IsSuccess = true;
            try
            {

                U8Context context = new U8Context((CalledContext)calledCtx);


                KeySetDataReader reader = new KeySetDataReader(auditAction);
                KeySetDataReader reader1 = new KeySetDataReader(primBizData);
                string voucherType = reader1["VoucherType"];
                string voucherCode = reader1["VoucherCode"];
                string voucherUfts = reader1["Ufts"];
                int voucherId = int.Parse(reader1["VoucherId"]);

                // The stored workflow state, not auditAction, decides what is undone.
                int curState = MOMExecutor.BFMom_GetWorkFlowState(voucherId, context);

                switch (curState)
                {
                    // A state of -1, the one a disagree leaves, is put back to 1 by a flow-state
                    // update alone, with no status processing call.
                    case -1:
                        CommonOperate.Instance.UpdateFlowState(voucherType, voucherCode, voucherId, 1, context);
                        break;
                    // State 2 matches the VerifyState value __DoAudit sends on approval, and
                    // undoing it sends the "UNR" request.
                    case 2:

                        __DoUnAudit(voucherType, voucherId, voucherUfts, context);
                        break;
                    // Any other state, for example 0 or 1, is refused; the catch turns this into a
                    // false return.
                    default:
                        throw new NotSupportedException("不正确的流程状态");
                }
            }
            catch (Exception e)
            {
                bizdata = e.Message;
                IsSuccess = false;
            }

            return IsSuccess;

        }
        #region private methods
        /// <summary>
        /// Only MO21 vouchers are supported; any other type throws ApplicationException, which
        /// DoAudition catches and reports as false.
        /// </summary>
        private void __DoAudit(string voucherType, int voucherId, string ufts, U8Context contxt)
        {

            switch (voucherType)
            {
                case "MO21":
                    // The processing date comes from the login context's OperDate rather than the
                    // system clock.
                    DateTime dtTmp = contxt.OperDate;
                    Hashtable args = __GetArgs("RLS", dtTmp, voucherId, ufts, 2);
                    MOMExecutor.BFMomProcess_MOStatusProcessWF(args, contxt);
                    break;
                default:
                    throw new ApplicationException("不支持的单据类型审批，VoucherType:" + voucherType);
            }
        }

        private void __DoUnAudit(string voucherType, int voucherId, string ufts, U8Context contxt)
        {
            switch (voucherType)
            {
                case "MO21":
                    DateTime dtTmp = contxt.OperDate;
                    // This mirrors __DoAudit: "RLS" with VerifyState 2 approves, and "UNR" with
                    // VerifyState -1 reverses it.
                    Hashtable args = __GetArgs("UNR", dtTmp, voucherId, ufts, -1);
                    MOMExecutor.BFMomProcess_MOStatusProcessWF(args, contxt);
                    break;
                default:
                    throw new ApplicationException("不支持的单据类型弃审，VoucherType:" + voucherType);
            }


        }

        /// <summary>
        /// The voucher id is stored under the key "MoDId". Hashtable.Add would throw on a repeated
        /// key, but the five keys here are distinct.
        /// </summary>
        private Hashtable __GetArgs(string type, DateTime dt, int modid, string ufts, int state)
        {
            Hashtable ht = new Hashtable();
            ht.Add("MoDId", modid);
            ht.Add("Ufts", ufts);
            ht.Add("ProcDate", dt);
            ht.Add("VerifyState", state);
            ht.Add("Type", type);
            return ht;
        }

        #endregion
    }

}

/*
 * Applies the workflow's final approval decision to a voucher. DoAudition parses the action and
 * voucher keys from key-set strings. Agree writes audit fields through ECNExecutor, disagree sets
 * the flow state to -1, and reject raises the return count. UndoAudition reads the current flow
 * state and chooses a reversal: -1 is reset to 1, and 2 runs the unaudit helper. Both methods
 * catch every exception, put its message in bizdata and return false instead of throwing.
 * HandleBizException then shows that bizdata text. Only voucher type EC21 is handled by the audit
 * and unaudit helpers.
 */
using System;
using UFIDA.U8.Audit.Interface;
using WELNOREN = SelsaRo.U8.WELNOREN.WorkFlow.Util;
using SelsaRo.U8.WELNOREN.WorkFlow.Util;
using System.Collections;
using Microsoft.Win32;
using SelsaRo.U8.Framework.LoginContext;
using SelsaRo.U8.ECN;
using SelsaRo.U8.WELNOREN.BFDispatcher;
using SelsaRo.U8.Framework.BizBase;

namespace SelsaRo.U8.ECN.Plugins
{
    public class FinalAuditPlugin : IAuditPlugin
    {

        # region "IAuditPlugin"

        public bool DoAudition(ref string primBizData, string auditAction, ref string bizdata, object calledCtx, ref string errMsg)
        {
            // Stays true unless the try block throws.
            bool returnValue = true;
            try
            {
                #region 获取操作信息
                // If calledCtx is not a CalledContext, the as cast passes null to U8Context.
                U8Context contxt = new U8Context(calledCtx as CalledContext);
                KeySetDataReader action = new KeySetDataReader(auditAction);
                KeySetDataReader prim = new KeySetDataReader(primBizData);
                string voucherCode = prim["VoucherCode"];
                string voucherType = prim["VoucherType"];
                // A non-numeric VoucherId throws here and ends in the catch below as a false
                // result.
                int voucherId = int.Parse(prim["VoucherId"]);
                // Ufts is only forwarded unchanged into the key table built by the audit and
                // unaudit helpers.
                string ufts = prim["Ufts"];
                #endregion
                #region 根据操作进入不同的分支。
                switch (action["Action"].ToLower())
                {
                    case "agree":
                        __DoAudit(voucherType, voucherId, voucherCode, ufts, contxt);
                        break;
                    case "disagree":
                        // The -1 written here is the state that UndoAudition later recognises and
                        // resets to 1.
                        CommonOperate.Instance.UpdateFlowState(voucherType, voucherCode, voucherId, -1, contxt);
                        break;
                    case "reject":
                        CommonOperate.Instance.IncreaseReturnCount(voucherType, voucherCode, voucherId, contxt);
                        break;
                    default:
                        // Thrown inside the try, so an unknown action becomes a false return with
                        // this text in bizdata.
                        throw new NotSupportedException("无法识别的 审核动作" + auditAction);
                }
                #endregion
            }
            catch (Exception ex)
            {
                // The error text goes to bizdata rather than errMsg, and HandleBizException
                // displays bizdata.
                bizdata = ex.Message;
                returnValue = false;
            }
            return returnValue;
        }

        public bool HandleBizException(ref string primBizData, string auditAction, ref string handleResult, ref string bizdata, object calledCtx, ref string errMsg)
        {
            #region 判断操作
            CommonOperate.ReplyMessage(AuditInfo.False);
            // Shows bizdata, which holds the exception message stored by DoAudition or
            // UndoAudition. The method then returns true instead of throwing.
            System.Windows.Forms.MessageBox.Show(bizdata);
            return true;
            #endregion
        }

        public bool UndoAudition(ref string primBizData, string auditAction, ref string bizdata, object calledCtx, ref string errMsg)
        {
            #region 处理返值。
            //需要判断工作流的状态，如果已经审核则先弃审后撤销审核。
            bool returnValue = true;
            try
            {
                U8Context contxt = new U8Context(calledCtx as CalledContext);
                KeySetDataReader prim = new KeySetDataReader(primBizData);

                string voucherType = prim["VoucherType"];
                string voucherCode = prim["VoucherCode"];
                string ufts = prim["Ufts"];
                int voucherId = int.Parse(prim["VoucherId"]);

                // The flow state is read fresh for this voucher id and picks the reversal. After a
                // disagree it is -1, so the state is set to 1. When it is 2, the audit fields are
                // reverted. Any other value, for example 0, throws and ends as a false return.
                int oldFlowState = ECNExecutor.BFEcnApply_GetWorkFlowState(voucherId, contxt as IContextContainer);
                //判断流程状态，可以根据流程状态的情况执行流程，根据单据类型的不同执行单据类型的弃审
                switch (oldFlowState)
                {
                    case -1:

                        CommonOperate.Instance.UpdateFlowState(voucherType, voucherCode, voucherId, 1, contxt);
                        break;
                    case 2:
                        __DoUnAudit(voucherType, voucherId, voucherCode, ufts, contxt);
                        break;
                    default:
                        throw new NotSupportedException("不正确的流程状态");
                }
            }
            catch (Exception ex)
            {
                bizdata = ex.Message;
                returnValue = false;
            }
            #endregion
            return returnValue;
        }

        #endregion

        /// <summary>
        /// 根据单据类型实现功能
        /// </summary>
        /// <param name="voucherType"></param>
        /// <param name="voucherId"></param>
        /// <param name="contxt"></param>
        private void __DoAudit(string voucherType, int voucherId, string voucherCode, string ufts, U8Context contxt)
        {
            // Lowercased, so "EC21" and "ec21" both match.
            switch (voucherType.ToLower())
            {
                case "ec21":
                    DateTime operDate = contxt.OperDate;
                    string auditId = contxt.AuditorId;

                    // Hashtable.Add throws on a duplicate key, and each key is added once here.
                    Hashtable spkey = new Hashtable();
                    spkey.Add("ApplyId", voucherId);
                    spkey.Add("VerifyState", AuditInfo.True);
                    // Audit writes AuditStatus 3 with VerifyState true, while __DoUnAudit writes 2
                    // with false.
                    spkey.Add("AuditStatus", 3);
                    spkey.Add("DocCode", voucherCode);
                    spkey.Add("Auditor", auditId);
                    spkey.Add("AuditDate", operDate);
                    spkey.Add("Ufts", ufts);
                    // The context is passed as IContextContainer through an as cast, the same way
                    // UndoAudition reads the flow state.
                    ECNExecutor.BFEcnApply_AduitApply(spkey, contxt as IContextContainer);
                    break;
                default:
                    throw new ApplicationException("不支持的单据类型审批，VoucherType:" + voucherType);
            }
        }

        /// <summary>
        /// 根据单据类型实现弃审功能
        /// </summary>
        /// <param name="voucherType"></param>
        /// <param name="voucherId"></param>
        /// <param name="contxt"></param>
        private void __DoUnAudit(string voucherType, int voucherId, string voucherCode, string ufts, U8Context contxt)
        {
            // Unlike __DoAudit, the type is not lowercased, so only the exact string "EC21"
            // reaches the unaudit branch.
            switch (voucherType)
            {
                case "EC21":
                    Hashtable spkey = new Hashtable();
                    spkey.Add("ApplyId", voucherId);
                    spkey.Add("DocCode", voucherCode);
                    spkey.Add("AuditStatus", 2);
                    spkey.Add("Ufts", ufts);
                    spkey.Add("VerifyState", AuditInfo.False);
                    ECNExecutor.BFEcnApply_UnAduitApply(spkey, contxt as IContextContainer);
                    break;
                default:
                    // Thrown to UndoAudition, whose catch turns it into a false return with this
                    // message in bizdata.
                    throw new ApplicationException("不支持的单据类型弃审，VoucherType:" + voucherType);
            }
        }
    }
}

/*
 * Carries out the final workflow approval step for vouchers of type MP21 or MO39. Each call parses
 * the audit action and the voucher's key-value data, then picks a WELNORENFinalAudit subclass by
 * voucher type. It maps the action, or on undo the stored iVerifyState, to one of that subclass's
 * methods, which pass a shared argument table and the U8 context to MOMExecutor or MPSExecutor.
 * Any exception, including a failed lookup, becomes errMsg and a false return.
 */
using System;
using System.Collections;
using SelsaRo.U8.WELNOREN.WorkFlow.Util;
using SelsaRo.U8.WELNOREN.BFDispatcher;

namespace SelsaRo.U8.WELNOREN.Plugins
{
    class FinalAuditPlugin : UFIDA.U8.Audit.Interface.IAuditPlugin
    {

        public bool DoAudition(ref string primBizData, string auditAction, ref string bizdata, object calledCtx, ref string errMsg)
        {
            // b stays true unless a step throws; the catch copies the message to errMsg, so the
            // caller sees failure through the return value instead of an exception.
            bool b = true;
            try
            {

                WorkFlow.Util.U8Context context = new WorkFlow.Util.U8Context((SelsaRo.U8.Framework.LoginContext.CalledContext)calledCtx);
                KeySetDataReader auditDescr = new KeySetDataReader(auditAction);

                KeySetDataReader parameters = new KeySetDataReader(primBizData);

                //Voucher Identification
                string voucherType = parameters["VoucherType"];

                // For a voucher type other than MP21 or MO39 this returns null, so the action call
                // below throws and the catch reports it.
                WELNORENFinalAudit delegatee = __CreateAuditObject(voucherType, parameters, context);
                //Main Logic Begin;
                switch (auditDescr["Action"].ToLower())
                {
                    case "agree":
                        delegatee.Audit();
                        break;
                    case "disagree":
                        delegatee.Disagree();
                        break;
                    // Reject is empty in both subclasses, so a reject here returns true without
                    // changes.
                    case "reject":
                        delegatee.Reject();
                        break;
                    default:
                        throw new NotSupportedException("无法识别的 审核动作" + auditAction);
                }
            }
            catch (Exception se)
            {
                errMsg = se.Message;
                b = false;

            }
            return b;
        }

        #region IAuditPlugin Members

        public bool HandleBizException(ref string primBizData, string auditAction, ref string handleResult, ref string bizdata, object calledCtx, ref string errMsg)
        {
            // Unlike DoAudition, a business exception is acknowledged with ReplyMessage(1) and
            // reported as handled by returning true.
            CommonOperate.ReplyMessage(1);
            return true; 
        }

        public bool UndoAudition(ref string primBizData, string auditAction, ref string bizdata, object calledCtx, ref string errMsg)
        {
            
            bool b = true;
            try
            {
                WorkFlow.Util.U8Context context = new WorkFlow.Util.U8Context((SelsaRo.U8.Framework.LoginContext.CalledContext)calledCtx);
                KeySetDataReader auditDescr = new KeySetDataReader(auditAction);
                KeySetDataReader parameters = new KeySetDataReader(primBizData);

                //Voucher Identification
                string voucherType = parameters["VoucherType"];
                // Convert.ToInt16 turns a missing (null) value into 0, which falls to the default
                // branch; a non-numeric value throws FormatException, and both cases end in the
                // catch.
                short verifyState = System.Convert.ToInt16(parameters["iVerifyState"]);
               
                //Main Logic Begin;
                WELNORENFinalAudit delegatee = __CreateAuditObject(voucherType, parameters, context);

                // The current state picks the undo: -1, the value Disagree writes, goes to
                // UnAuditForDisagree, and 2, the value MomFinalAudit.Audit writes, goes to
                // UnAudit; for MO39 both then set VerifyState to 1.
                switch (verifyState)
                {
                    case -1:
                        delegatee.UnAuditForDisagree();
                        break;
                        
                    case 2:
                        delegatee.UnAudit();
                        break;
                        
                    default:
                        throw new NotSupportedException("不正确的流程状态");
                }
            }
            catch (Exception se)
            {
                errMsg = se.Message;
                b = false;
            }
            return b;
        }

        #endregion


        /// <summary>
        /// Maps the voucher type to its subclass by an exact, case-sensitive match; any other type
        /// yields null rather than an exception, which leaves the caller's catch to report the
        /// failure.
        /// </summary>
        private WELNORENFinalAudit __CreateAuditObject(string voucherType, WorkFlow.Util.KeySetDataReader args, WorkFlow.Util.U8Context context)
        {
            WELNORENFinalAudit delegatee = null;
            switch (voucherType)
            {
                case "MP21":
                    delegatee = new MpsFinalAudit(args, context);
                    break;
                case "MO39":
                    delegatee = new MomFinalAudit(args, context);
                    break;
            }
            return delegatee;
        }


    }

    /// <summary>
    /// Base for the final-audit handlers. The constructor reads the common voucher fields and seeds
    /// _args; each action method adds what it needs and passes _args with the context to an
    /// executor.
    /// </summary>
    abstract class WELNORENFinalAudit
    {
        public WELNORENFinalAudit(WorkFlow.Util.KeySetDataReader param, WorkFlow.Util.U8Context context)
        {
            _params = param;
            _context = context;
            // Order matters: _InitArgs copies the fields that __ParseCommonArgs sets, so swapping
            // them would put null and default values into _args. Because _InitArgs is virtual and
            // runs here, an override runs before the subclass constructor body.
            __ParseCommonArgs();
            _InitArgs();

        }

        /// <summary>
        /// Hashtable.Add throws ArgumentException on a repeated key, so each instance can take only
        /// one action that adds VerifyState; the plugin builds a fresh instance for every call.
        /// </summary>
        protected Hashtable _args = new Hashtable();
        protected WorkFlow.Util.KeySetDataReader _params;
        protected WorkFlow.Util.U8Context _context;
        protected string _voucherType;
        protected string _ufts;
        protected int _voucherId;
        protected DateTime _operationDate;
        protected string _userid;

        protected virtual void _InitArgs()
        {
            _args.Add("Ufts", _ufts);
            _args.Add("OperationDate", _operationDate);
            _args.Add("UserId", _userid);
            _args.Add("VoucherId", _voucherId);
        }

        private void __ParseCommonArgs()
        {
            _voucherType = _params["VoucherType"];
            _voucherId = int.Parse(_params["VoucherId"]);
            _ufts = _params["Ufts"];
            // The operation date and user come from the login context, not from primBizData; the
            // user is the context's AuditorId.
            _operationDate = _context.OperDate;
            _userid = _context.AuditorId;
        }

        public abstract void Audit();

        public abstract void UnAudit();

        public abstract void Disagree();

        public abstract void Reject();

        public abstract void UnAuditForDisagree();

    }

    class MomFinalAudit : WELNORENFinalAudit
    {
        public MomFinalAudit(WorkFlow.Util.KeySetDataReader args, WorkFlow.Util.U8Context context)
            : base(args, context)
        {
        }

        public override void Audit()
        {
            switch (_voucherType)
            {
                case "MO39":
                    // The switch checks the voucher type again, so a MomFinalAudit built for any
                    // other type throws ApplicationException here.
                    _args.Add("VerifyState", 2);
                    MOMExecutor.BFReplenishApply_Audit(_args, _context);
                    break;
                default:
                    throw new ApplicationException("不支持的单据类型审批，VoucherType:" + _voucherType);
            }
        }

        public override void UnAudit()
        {
            switch (_voucherType)
            {

                case "MO39":
                    _args.Add("VerifyState", 1);
                    MOMExecutor.BFReplenishApply_UnAudit(_args, _context);
                    break;
                default:
                    throw new ApplicationException("不支持的单据类型弃审，VoucherType:" + _voucherType);
            }
        }

        /// <summary>
        /// Disagree and UnAuditForDisagree only change the workflow state, to -1 and back to 1, and
        /// do nothing for an unlisted voucher type.
        /// </summary>
        public override void Disagree()
        {
            switch (_voucherType)
            {

                case "MO39":
                    _args.Add("VerifyState", -1);
                    MOMExecutor.BFReplenishApply_UpdateWorkFlowState(_args, _context);
                    break;

            }
        }

        public override void UnAuditForDisagree()
        {
            switch (_voucherType)
            {
                case "MO39":
                    _args.Add("VerifyState", 1);
                    MOMExecutor.BFReplenishApply_UpdateWorkFlowState(_args, _context);
                    break;
            }
        }

        /// <summary>
        /// Reject does nothing, so a reject in DoAudition succeeds with no change.
        /// </summary>
        public override void Reject()
        {

        }

    }

    class MpsFinalAudit : WELNORENFinalAudit
    {
        public MpsFinalAudit(WorkFlow.Util.KeySetDataReader args, WorkFlow.Util.U8Context context)
            : base(args, context)
        {
        }

        public override void Audit()
        {
            switch (_voucherType)
            {
                case "MP21":
                    // Unlike MomFinalAudit.Audit, no VerifyState is added, so the executor
                    // receives only the four common entries.
                    MPSExecutor.BFForecast_WFAudit(_args, _context);
                    break;
                default:
                    throw new ApplicationException("不支持的单据类型审批，VoucherType:" + _voucherType);
            }
        }

        public override void UnAudit()
        {
            switch (_voucherType)
            {

                case "MP21":
                    MPSExecutor.BFForecast_WFUnAudit(_args, _context);
                    break;
                default:
                    throw new ApplicationException("不支持的单据类型弃审，VoucherType:" + _voucherType);
            }
        }

        public override void Disagree()
        {
            switch (_voucherType)
            {

                case "MP21":
                    _args.Add("VerifyState", -1);
                    MPSExecutor.BFForecast_UpdateWorkFlowState(_args, _context);
                    break;

            }
        }

        public override void UnAuditForDisagree()
        {
            switch (_voucherType)
            {
                case "MP21":
                    _args.Add("VerifyState", 1);
                    MPSExecutor.BFForecast_UpdateWorkFlowState(_args, _context);
                    break;
            }
        }

        public override void Reject()
        {

        }
    }
}

/*
 * Submits and withdraws a voucher through an approval service, keeping the voucher's flow state in
 * step inside one database transaction. The transaction comes from a service type that is found by
 * assembly-qualified name and driven only through reflection. Commit and UndoCommit each begin a
 * transaction on that service and read the current iFlowState under an update lock. They then call
 * the audit proxy, write the new state with commands bound to the service's connection and
 * transaction, and then commit or roll back. FinishSer discards the service instance after each
 * operation, so the next call lazily starts a new one. Exceptions raised inside the try blocks
 * come back to the caller through the Return and ErrMsg fields of the ref argument.
 */
using System;
using System.Data.SqlClient;
using System.Reflection;
using SelsaRo.U8.EX.Common;
using SelsaRo.U8.EX.Common.Args;
using SelsaRo.U8.Framework.LoginContext;


namespace SelsaRo.U8.EX.Client
{
    internal class CommitService
    {

        /// <summary>
        /// Set again on every read of Conn; it keeps only the most recent connection handed out by
        /// the service.
        /// </summary>
        private SqlConnection _conn;
        /// <summary>
        /// Set again on every read of Tran, in the same way as _conn.
        /// </summary>
        private SqlTransaction _tran;
        /// <summary>
        /// Reflected service instance; null means no service has been started yet, and the Ser
        /// getter creates and starts one on the next read.
        /// </summary>
        private object _ser ;
        /// <summary>
        /// Supplies calledContext, which is used both to build the connection string in Ser and as
        /// the context passed to the audit proxy.
        /// </summary>
        ProductContext context;

        public CommitService(ProductContext _context)
        {

            this.context = _context;
            // Goes through the setter, so no service starts at construction; the first read of Ser
            // starts it.
            Ser = null;
        }
        /// <summary>
        /// 判断是否使用新WF（LTM服务可用时使用）
        /// </summary>
        /// <returns></returns>
        public static bool bUseNewWF()
        {
            bool flag = false;
            Type type = Type.GetType("UFIDA.U8.Framework.LTM.Service.UFLTMService,UFIDA.U8.Framework.LTM.Service");
            flag = type != null;

            LogInfo.Log("bUseNewWF = " + flag);
            return flag;
        }

        /// <summary>
        /// Each read invokes RequestConnection again on Ser, which may start the service; the
        /// as-cast yields null if the result is not a SqlConnection.
        /// </summary>
        private SqlConnection Conn
        {
            get
            {
                Type ofts = Type.GetType("UFIDA.U8.Framework.LTM.Service.UFLTMService,UFIDA.U8.Framework.LTM.Service");
                MethodInfo mi = ofts.GetMethod("RequestConnection");

                object[] invokeStr = null;

                _conn = mi.Invoke(Ser, invokeStr) as SqlConnection;
                return _conn;
            }
        }
        /// <summary>
        /// Like Conn, each read asks the service again for its current transaction.
        /// </summary>
        private SqlTransaction Tran
        {
            get
            {
                Type ofts = Type.GetType("UFIDA.U8.Framework.LTM.Service.UFLTMService,UFIDA.U8.Framework.LTM.Service");
                MethodInfo mi = ofts.GetMethod("RequestTransaction");

                object[] invokeStr = null;

                _tran = mi.Invoke(Ser, invokeStr) as SqlTransaction;
                return _tran;
            }
        }
        /// <summary>
        /// The service is created with its parameterless constructor and then started with the .NET
        /// connection string from a new LoginService; every later read returns the same instance
        /// until FinishSer sets it back to null.
        /// </summary>
        private object Ser
        {
            get
            {
                if (this._ser == null)
                {
                    Type ofts = Type.GetType("UFIDA.U8.Framework.LTM.Service.UFLTMService,UFIDA.U8.Framework.LTM.Service");
                    MethodInfo mi = ofts.GetMethod("Start", new Type[] { typeof(string) });
                    LoginService m = new LoginService(context.calledContext);
                    object[] invokeStr = new object[1] { m.ConnectionStringForNet };
                    this._ser = Activator.CreateInstance(ofts);
                    mi.Invoke(this._ser, invokeStr);
                }
                return _ser;
            }
            set { this._ser = value; }
        }
        /// <summary>
        /// Each Ser* wrapper resolves the type and method by name on every call and invokes it with
        /// no arguments on Ser; if Ser is null at that moment, the getter starts a fresh service
        /// first.
        /// </summary>
        private void SerBeginTransaction()
        {
            Type ofts = Type.GetType("UFIDA.U8.Framework.LTM.Service.UFLTMService,UFIDA.U8.Framework.LTM.Service");
            MethodInfo mi = ofts.GetMethod("BeginTransaction");
            object[] invokeStr = null;

            mi.Invoke(Ser, invokeStr);
        }
        private void SerRollback()
        {
            Type ofts = Type.GetType("UFIDA.U8.Framework.LTM.Service.UFLTMService,UFIDA.U8.Framework.LTM.Service");
            MethodInfo mi = ofts.GetMethod("Rollback");
            object[] invokeStr = null;

            mi.Invoke(Ser, invokeStr);
        }
        private void SerCommit()
        {
            Type ofts = Type.GetType("UFIDA.U8.Framework.LTM.Service.UFLTMService,UFIDA.U8.Framework.LTM.Service");
            MethodInfo mi = ofts.GetMethod("Commit");
            object[] invokeStr = null;

            mi.Invoke(Ser, invokeStr);
        }
        private void SerFinish()
        {
            Type ofts = Type.GetType("UFIDA.U8.Framework.LTM.Service.UFLTMService,UFIDA.U8.Framework.LTM.Service");
            MethodInfo mi = ofts.GetMethod("Finish");
            object[] invokeStr = null;

            mi.Invoke(Ser, invokeStr);
        }
        /// <summary>
        /// Must run after SerBeginTransaction so that Tran returns the open transaction; every SQL
        /// statement in this class then runs inside the same unit of work that SerCommit or
        /// SerRollback ends.
        /// </summary>
        protected void SetupCmdTranInfo(SqlCommand cmd)
        {
            cmd.Connection = Conn;
            cmd.Transaction = Tran;
        }

        /// <summary>
        /// 提交
        /// </summary>
        /// <param name="arg"></param>
        public virtual void Commit(ref CommitArgs arg)
        {
            // Uses the calledContext of the context passed to the constructor.
            Commit(ref arg, context.calledContext);
        }

        /// <summary>
        /// Sequence: begin, check the state is 0, submit, mark the state, then commit. Any failure
        /// rolls everything back, so the state is never written unless the submit succeeded.
        /// </summary>
        private void Commit(ref CommitArgs arg, CalledContext calledCtx)
        {
            bool isWFControled = false;
            string errMsg = string.Empty;
            bool flag = false;

            #region
            try
            {
                SerBeginTransaction();
                // BizObjectId is passed as the voucher type, so it must be one of the codes mapped
                // in GetVoucherHeaderTableName (any case); otherwise that method throws and the
                // catch rolls back.
                if (this.GetflowState(arg.BizObjectId, arg.Id) != 0)
                {
                    throw new Exception("单据未处于未提交状态，不能提交！");
                }

                flag = this.SubmitApplicationMessage(arg.BizObjectId, arg.EventId, arg.Id.ToString(),
                    calledCtx,
                     ref isWFControled, ref errMsg);

                if (flag)
                {
                    // Both columns get the same value: a workflow-controlled submit writes
                    // iflowstate 1 and iswfcontrolled 1, and any other submit writes 0 and 0.
                    this.MarkWorkflowState(arg.BizObjectId, arg.Id, isWFControled ? 1 : 0, isWFControled ? 1 : 0);

                    SerCommit();
                }
                else
                {
                    // A false return from the proxy is not an exception, so errMsg keeps the text
                    // the proxy returned.
                    SerRollback();
                }
                FinishSer();
            }
            catch (Exception ufe)
            {
                // The exception message replaces any earlier errMsg, and Return is forced to
                // false.
                SerRollback();
                FinishSer();
                flag = false;
                errMsg = ufe.Message;
            }
            #endregion

            arg.Return = flag;
            arg.ErrMsg = errMsg;
        }

        private void FinishSer()
        {
            SerFinish();
            Ser = null;
        }

        /// <summary>
        /// 收回
        /// </summary>
        /// <param name="arg"></param>
        public virtual void UndoCommit(ref UndoCommitArgs arg)
        {
            UndoCommit(ref arg, context.calledContext);
        }
        /// <summary>
        /// The opposite of Commit: withdrawing requires a non-zero flow state, and a successful
        /// revoke resets it to 0.
        /// </summary>
        private void UndoCommit(ref UndoCommitArgs arg, CalledContext calledCtx)
        {
            string bizData = string.Empty;
            string errMsg = string.Empty;
            bool flag = false;
            #region
            try
            {
                SerBeginTransaction();
                if (this.GetflowState(arg.BizObjectId, arg.Id) == 0)
                {
                    throw new Exception("单据处于未提交状态，不能撤销！");
                }
                flag = this.RevokeAudition(arg.BizObjectId, arg.EventId, arg.Id.ToString(), arg.VoucherType, arg.VoucherCode,
                    ref bizData,
                     calledCtx,
                     ref errMsg);
                if (flag)
                {
                    // Uses arg.VoucherType instead of BizObjectId to find the table, and leaves
                    // iswfcontrolled as it was.
                    this.UpdateFlowState(arg.VoucherType, arg.Id, 0);
                    SerCommit();
                }
                else
                {
                    SerRollback();
                }
                FinishSer();
            }
            catch (Exception ufe)
            {
                SerRollback();
                FinishSer();
                flag = false;
                errMsg = ufe.Message;
                LogInfo.Log(errMsg);
            }
            #endregion
            arg.Return = flag;
            arg.ErrMsg = errMsg;
        }

        /// <summary>
        /// A new proxy instance is created for each call. Its two trailing by-ref parameters are
        /// matched through Type.GetType("System.Boolean&amp;") and ("System.String&amp;").
        /// </summary>
        private bool SubmitApplicationMessage(string bizObjectId, string eventId, string voucherId,
            CalledContext calledCtx,
            ref bool isWFControled, ref string errMsg)
        {
            Type type = Type.GetType("UFIDA.U8.Audit.ServiceProxy.AuditServiceProxy,UFIDA.U8.Audit.ServiceProxy");

            MethodInfo method = type.GetMethod("SubmitApplicationMessage", new Type[] { typeof(string), typeof(string), typeof(string), typeof(CalledContext), Type.GetType("System.Boolean&"), Type.GetType("System.String&") });
            object[] parameters = new object[6];
            parameters[0] = bizObjectId;
            parameters[1] = eventId;
            parameters[2] = voucherId;
            parameters[3] = calledCtx;
            parameters[4] = isWFControled;
            parameters[5] = errMsg;
            object[] inoutParameters = parameters;
            object obj = Activator.CreateInstance(type);
            bool retValue = (bool)method.Invoke(obj, inoutParameters);
            // MethodInfo.Invoke writes by-ref results back into the argument array, so the outputs
            // are read from slots 4 and 5 after the call.
            isWFControled = (bool)inoutParameters[4];
            errMsg = (string)inoutParameters[5];

            String Log = "";
            Log = Log + "Err Raised when call UFIDA.U8.Audit.ServiceProxy.AuditServiceProxy.SubmitApplicationMessage By Invoke. ";
            Log = Log + " bizObjectId = " + bizObjectId;
            Log = Log + " bizEventId = " + eventId;
            Log = Log + " voucherId = " + voucherId;
            Log = Log + " calledCtx == null is  " + Convert.ToString(calledCtx == null);
            Log = Log + " isWFControled = " + isWFControled;
            // The error text the proxy returned is logged whether or not the call succeeded.
            LogInfo.Log(errMsg);
            return retValue;
        }

        /// <summary>
        /// The same reflection pattern as SubmitApplicationMessage, with bizData and errMsg as the
        /// by-ref slots 5 and 7.
        /// </summary>
        private bool RevokeAudition(string bizObjectId, string bizEventId, string voucherId,
            string voucherType, string voucherCode,
            ref string bizData,
            CalledContext calledCtx,
            ref string errMsg)
        {
            Type type = Type.GetType("UFIDA.U8.Audit.ServiceProxy.AuditServiceProxy,UFIDA.U8.Audit.ServiceProxy");

            MethodInfo method = type.GetMethod("RevokeAudition", new Type[] { typeof(string), typeof(string), typeof(string), typeof(string), typeof(string), Type.GetType("System.String&"), typeof(CalledContext), Type.GetType("System.String&") });
            object[] parameters = new object[8];
            parameters[0] = bizObjectId;
            parameters[1] = bizEventId;
            parameters[2] = voucherId;
            parameters[3] = voucherType;
            parameters[4] = voucherCode;
            parameters[5] = bizData;
            parameters[6] = calledCtx;
            parameters[7] = errMsg;
            object[] inoutParameters = parameters;
            object obj = Activator.CreateInstance(type);
            bool retValue = (bool)method.Invoke(obj, inoutParameters);
            bizData = (string)inoutParameters[5];
            errMsg = (string)inoutParameters[7];
            String Log = "";
            Log = Log + "Err Raised when call UFIDA.U8.Audit.ServiceProxy.AuditServiceProxy.RevokeAudition By Invoke. ";
            Log = Log + " bizObjectId = " + bizObjectId;
            Log = Log + " bizEventId = " + bizEventId;
            Log = Log + " voucherId = " + voucherId;
            Log = Log + " voucherType = " + voucherType;
            Log = Log + " voucherCode = " + voucherCode;
            Log = Log + " bizData = " + bizData;
            Log = Log + " calledCtx == null is  " + Convert.ToString(calledCtx == null);
            LogInfo.Log(errMsg);

            return retValue;
        }

        /// <summary>
        /// 获取单据主表表名
        /// </summary>
        /// <param name="VouchType">单据类型编码 如 ：ex22</param>
        /// <returns>单据类型表名</returns>
        private string GetVoucherHeaderTableName(string VouchType)
        {
            string[,] VTypeName = 
            {
                {"ex22","ex_quotation"},
                {"ex23","ex_order"},
                {"ex24","ex_consignment"},
                {"ex25","ex_consignment"},
                {"ex26","ex_invoice"},
                {"ex27","ex_invoice"},
                {"ex28","ex_credit"},
                {"ex29","ex_fare"}
            };
            VouchType = VouchType.ToLower();
            for (int i = 0; i < VTypeName.GetLength(0); i++)
            {
                if (VTypeName[i, 0] == VouchType)
                {
                    return VTypeName[i, 1];
                }
            }
            throw new NotSupportedException("不支持的单据类型 in function GetVoucherHeaderTableName");

        }

        /// <summary>
        /// 标记流程状态和工作流控制标志
        /// </summary>
        /// <param name="VoucherType"></param>
        /// <param name="VoucherId"></param>
        /// <param name="iFlowState"></param>
        /// <param name="isWFControlled"></param>
        private void MarkWorkflowState(string VoucherType, int VoucherId, int iFlowState, int isWFControlled)
        {
            SqlCommand command = new SqlCommand();
            SetupCmdTranInfo(command);
            command.CommandType = System.Data.CommandType.Text;
            command.CommandText ="update "+ GetVoucherHeaderTableName(VoucherType) + " set iflowstate = "
                + iFlowState + " , iswfcontrolled=" + isWFControlled + " where id=" + VoucherId;
            command.ExecuteNonQuery();
        }
        /// <summary>
        /// 修改流程状态
        /// </summary>
        /// <param name="VoucherType"></param>
        /// <param name="VoucherId"></param>
        /// <param name="iFlowState"></param>
        private void UpdateFlowState(string VoucherType, int VoucherId, int iFlowState)
        {
            SqlCommand command = new SqlCommand();
            SetupCmdTranInfo(command);
            command.CommandType = System.Data.CommandType.Text;
            command.CommandText ="update " + GetVoucherHeaderTableName(VoucherType) + " set iflowstate = "
                + iFlowState + " where id=" + VoucherId;
            command.ExecuteNonQuery();
        }
        /// <summary>
        /// 获取单据流程状态
        /// </summary>
        /// <param name="VoucherType"></param>
        /// <param name="VoucherId"></param>
        private int GetflowState(string VoucherType, int VoucherId)
        {
            SqlCommand command = new SqlCommand();
            SetupCmdTranInfo(command);
            command.CommandType = System.Data.CommandType.Text;
            command.CommandText = "select iFlowState from  " + GetVoucherHeaderTableName(VoucherType)
                + " with(updlock) where id=" + VoucherId;
            return (int)command.ExecuteScalar();
        }
    }
}

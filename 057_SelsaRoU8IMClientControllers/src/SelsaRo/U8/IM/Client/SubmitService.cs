/*
 * Moves an order voucher (IM23) or a credit voucher (IM28) into, or back out of, the approval
 * workflow. DoSubmit and UnDoSubmit each open a transaction on a lifecycle service that is loaded
 * by reflection. They read flow state, return count, id, code and timestamp from the first row of
 * the caller's table, update the header row with MarkWorkFlowField, and call an audit service
 * proxy, also by reflection. Every SQL command is bound to the service's connection and
 * transaction, so the header updates commit or roll back as one unit. On success the fresh
 * timestamp is written back into the caller's row.
 */
using System;
using System.Text;
using SelsaRo.U8.Framework.LoginContext;
using System.Data.SqlClient;
using System.Data;
using SelsaRo.U8.EX.Framework.ExceptionProNet;
using SelsaRo.U8.IM.Common;


namespace SelsaRo.U8.IM.Client
{
    class SubmitService 
    {
        /// <summary>
        /// Hold the last connection and transaction the service handed out; both are overwritten on
        /// every access of Conn and Tran.
        /// </summary>
        private SqlConnection _conn = null;
        private SqlTransaction _tran = null;
        /// <summary>
        /// Login context; its calledContext supplies the connection string for the service and is
        /// passed to every audit call.
        /// </summary>
        private SelsaRo.U8.Framework.LoginContext.ProductContext context = null;

        public SubmitService(SelsaRo.U8.Framework.LoginContext.ProductContext _context)
        {
            context = _context;
            // Goes through the Ser setter, so the service stays unset until its first use creates
            // and starts it.
            Ser = null;
        }

        /// <summary>
        /// Returns true only when the lifecycle service type can be resolved by name. Type.GetType
        /// without throwOnError returns null for a missing type or assembly, so this works as a
        /// presence test that raises no exception, and the result is logged.
        /// </summary>
        public static bool bUseNewWF()
        {
            bool bUseNewWF = false;
            Type tLTM = Type.GetType("UFIDA.U8.Framework.LTM.Service.UFLTMService,UFIDA.U8.Framework.LTM.Service");
            bUseNewWF = !(tLTM == null);
            LogInfo.Log("bUseNewWF = " + bUseNewWF.ToString()); 
            return bUseNewWF;
        }
        private object _ser = null;
        /// <summary>
        /// Asks the service for its connection on every access rather than caching it; the first
        /// access also creates and starts the service through Ser.
        /// </summary>
        private SqlConnection Conn
        {
            get
            {
                Type tLTM = System.Type.GetType("UFIDA.U8.Framework.LTM.Service.UFLTMService,UFIDA.U8.Framework.LTM.Service");
                System.Reflection.MethodInfo m = tLTM.GetMethod("RequestConnection");
                object[] p = new object[0];
                _conn = m.Invoke(Ser, p) as SqlConnection;
                return _conn;
            }
        }
        /// <summary>
        /// Fetched fresh on each access, like Conn, so a command gets whatever transaction the
        /// service holds at that moment.
        /// </summary>
        private SqlTransaction Tran
        {
            get
            {
                Type tLTM = System.Type.GetType("UFIDA.U8.Framework.LTM.Service.UFLTMService,UFIDA.U8.Framework.LTM.Service");
                System.Reflection.MethodInfo m = tLTM.GetMethod("RequestTransaction");
                object[] p = new object[0];
                _tran = m.Invoke(Ser, p) as SqlTransaction;
                return _tran;
            }
        }

        //根据Context中的登录信息创建事务服务。
        private object Ser
        {
            // The service is created once per instance: the type is loaded by name, built with its
            // parameterless constructor, and Start is called with the .NET connection string of
            // the login. If the type cannot be found, tLTM is null and GetMethod throws
            // NullReferenceException.
            get
            {
                if (_ser == null)
                {
                    Type tLTM = Type.GetType("UFIDA.U8.Framework.LTM.Service.UFLTMService,UFIDA.U8.Framework.LTM.Service");
                    System.Reflection.MethodInfo mStart = tLTM.GetMethod("Start", new Type[] { typeof(string) });
                    
                    SelsaRo.U8.IM.Framework.LoginService.LoginService ls = new Framework.LoginService.LoginService(context.calledContext);
                    object[] argsStart = new object[] { ls.ConnectionStringForNet };

                    _ser = Activator.CreateInstance(tLTM);
                    mStart.Invoke(_ser, argsStart);
                }
                return _ser;
            }
            set
            {
                _ser = value;
            }
        }

        /// <summary>
        /// Both submit paths call this before any command is built, and pair it with Commit or
        /// Rollback followed by Finish.
        /// </summary>
        private void SerBeginTransaction()
        {
            Type tLTM = System.Type.GetType("UFIDA.U8.Framework.LTM.Service.UFLTMService,UFIDA.U8.Framework.LTM.Service");
            System.Reflection.MethodInfo m = tLTM.GetMethod("BeginTransaction");
            object[] p = new object[0];
            m.Invoke(Ser, p);
        }
        private void SerRollback()
        {
            Type tLTM = System.Type.GetType("UFIDA.U8.Framework.LTM.Service.UFLTMService,UFIDA.U8.Framework.LTM.Service");
            System.Reflection.MethodInfo m = tLTM.GetMethod("Rollback");
            object[] p = new object[0];
            m.Invoke(Ser, p);
        }
        private void SerCommit()
        {
            Type tLTM = System.Type.GetType("UFIDA.U8.Framework.LTM.Service.UFLTMService,UFIDA.U8.Framework.LTM.Service");
            System.Reflection.MethodInfo m = tLTM.GetMethod("Commit");
            object[] p = new object[0];
            m.Invoke(Ser, p);
        }

        /// <summary>
        /// Runs after both commit and rollback, so the service is finished on every exit path of
        /// DoSubmit and UnDoSubmit.
        /// </summary>
        private void SerFinish()
        {
            Type tLTM = System.Type.GetType("UFIDA.U8.Framework.LTM.Service.UFLTMService,UFIDA.U8.Framework.LTM.Service");
            
            System.Reflection.MethodInfo m = tLTM.GetMethod("Finish");
            object[] p = new object[0];
            m.Invoke(Ser, p);
        }


        /// <summary>
        /// Both SQL helpers below call this, which places their statements inside the transaction
        /// opened by SerBeginTransaction.
        /// </summary>
        protected void SetupCmdTranInfo(SqlCommand cmd)
        {
            cmd.Connection = Conn;
            cmd.Transaction = Tran;
        }
        
        
        /// <summary>
        /// Submits the voucher in the first row of ds.Tables[0] for approval. A first submit and a
        /// resubmit after a return take different audit calls. Any failure, including a business
        /// error raised here, rolls back the header updates and is rethrown.
        /// </summary>
        public virtual void  DoSubmit(string objectId, ref DataSet ds)
        {
            SelsaRo.U8.EX.Framework.ExceptionProNet.UFBizException ex = new UFBizException();

            // Starts as true, meaning the voucher is workflow-controlled; the audit call can turn
            // it off through its ref argument.
            bool IsWFControled = true;
            string errMsg = "";
            bool flag = false;
            DataTable dt = ds.Tables[0];
            
            try
            {
                //开始事务
                SerBeginTransaction();
                // A non-zero iflowstate means the voucher is already in a flow, so the submit is
                // refused and the catch rolls back. An empty or DBNull value reads as 0.
                if (GetFlowState(objectId, dt) != 0)
                {
                    ex.AddException("", "SELSARO.U8.IM.COMMON.VOUCHERCANNOTSUBMIT");
                    ex.Raise();
                }
                // A return count of 0 means a first submit; any other value takes the resubmit
                // path below.
                if (GetReturnCount(objectId, dt) == 0)
                {
                    // With IsWFControled true, this writes iflowstate=1 and iswfcontrolled=1 and
                    // leaves ireturncount untouched (-100). It also requires the stored timestamp
                    // to still equal the row's ufts; a mismatch throws SOURCEVOUCHERCHANGED.
                    MarkWorkFlowField(objectId, GetId(objectId, dt), Convert.ToInt32(IsWFControled) == 1 ? 1 : 0, -100, Convert.ToInt32(IsWFControled), GetUfts(objectId, dt));
                    // Keeps the flag from before the audit call so that a change made by the call
                    // can be detected.
                    bool bfirstfail = IsWFControled;
                    flag = SubmitApplicationMessage(objectId, GetSubmitFlag( objectId), GetId(objectId, dt).ToString(),
                        context.calledContext, ref IsWFControled, ref errMsg);
                    // If the audit service reports the voucher as not workflow-controlled, the
                    // header is rewritten with iflowstate=0 and iswfcontrolled=0. An empty ufts
                    // drops the timestamp condition, since this transaction has already updated
                    // the row.
                    if (bfirstfail!=IsWFControled) 
                    {
                        MarkWorkFlowField(objectId, GetId(objectId, dt), Convert.ToInt32(IsWFControled) == 1 ? 1 : 0,-100, Convert.ToInt32(IsWFControled), "");
                    }
                    // A false result carries the service's message into the raised business
                    // exception, which the catch turns into a rollback.
                    if (!flag)
                    {
                        ex.AddException("", "SELSARO.U8.IM.COMMON.DESCFROMOTHER" , new string[]{"n1",  errMsg}, "", "");
                        ex.Raise();
                    }
                }
                else 
                {
                    // On resubmit, -1 is added to ireturncount (2 becomes 1), together with the
                    // flow-state and control flags, under the same timestamp check.
                    MarkWorkFlowField(objectId, GetId(objectId, dt), Convert.ToInt32(IsWFControled) == 1 ? 1 : 0, -1,Convert.ToInt32(IsWFControled), GetUfts(objectId, dt));
                    // The voucher type passed to the audit service is objectId itself, and the
                    // code comes from ccreditcode or ccode depending on the type.
                    flag = SubmitRejectedMessage(objectId, GetSubmitFlag(objectId), GetId(objectId, dt).ToString(),
                        objectId, GetCode(objectId, dt),context.calledContext, ref errMsg);
                    if (!flag)
                    {
                        ex.AddException("", "SELSARO.U8.IM.COMMON.DESCFROMOTHER", new string[]{"n1",  errMsg}, "", "");
                        ex.Raise();
                    }
                }
                // Rereads the timestamp inside the transaction, so the caller's row holds the
                // value produced by the updates, in the same text form MarkWorkFlowField compares.
                dt.Rows[0][SubmitServiceStatic.ufts] = GetVoucherUftsFromDB(objectId, GetId(objectId, dt));
                //提交
                SerCommit();
                SerFinish();
            }
            catch (Exception err)
            {
                //异常时需要回滚事务并报错
                SerRollback();
                SerFinish();
                // Rethrows the caught exception, including business exceptions raised above, after
                // the transaction has been closed.
                throw err;
            }
        }

        /// <summary>
        /// Withdraws a submitted voucher. It is refused when iflowstate is 0; otherwise
        /// RevokeAudition is called. On success iflowstate is reset to 0, the return count and
        /// control flag are left alone (-100), and no timestamp condition is applied.
        /// </summary>
        public virtual void UnDoSubmit(string objectId, ref DataSet ds)
        {
            SelsaRo.U8.EX.Framework.ExceptionProNet.UFBizException ex = new UFBizException();
            
            string errMsg = "";
            bool revokeFlag = false;
            DataTable dt = ds.Tables[0];
            try
            {
                //开始事务
                SerBeginTransaction();
                //如果不是已提交，可能已经请回，撤回失败;
                if (GetFlowState( objectId, dt )== 0)
                {
                    ex.AddException("", "SELSARO.U8.IM.COMMON.VOUCHERCANNOTUNSUBMIT");
                    ex.Raise();
                }
                string s = "";
                // bizData goes in as an empty string; only errMsg is read back from this call.
                revokeFlag = RevokeAudition(objectId, GetUnSubmitFlag(objectId), GetId(objectId, dt).ToString(), objectId, GetCode(objectId, dt), ref s,
                    context.calledContext, ref errMsg);
                if (!revokeFlag)
                {
                    ex.AddException("", "SELSARO.U8.IM.COMMON.DESCFROMOTHER", new string[]{"n1",  errMsg}, "", "");
                    ex.Raise();
                }

                MarkWorkFlowField(objectId, GetId(objectId, dt), 0, -100, -100, "");
                dt.Rows[0][SubmitServiceStatic.ufts] = GetVoucherUftsFromDB(objectId,GetId(objectId, dt));
                //提交事务
                SerCommit();
                SerFinish();
            }
            catch (Exception err)
            {
                //撤回发现异常时回滚事务并报错
                SerRollback();
                SerFinish();
                throw err;
            }
        }
        /// <summary>
        /// Reads the header's ufts converted to money and then to text with style 2, the same
        /// expression MarkWorkFlowField matches against. If no row has this id, ExecuteScalar
        /// returns null and ToString throws.
        /// </summary>
        private string GetVoucherUftsFromDB(string objectId, int id)
        {
            SqlCommand cmd = new SqlCommand();
            SetupCmdTranInfo(cmd);
            cmd.CommandType = CommandType.Text;
            System.Text.StringBuilder sb = new StringBuilder();
            sb.Append("select convert(nchar, convert(money,ufts), 2) as ufts from ");
            sb.Append(GetVoucherHeaderTableName(objectId));
            sb.Append(" where id=" + id);
            cmd.CommandText = sb.ToString();
            Object value = cmd.ExecuteScalar();
            return value.ToString();
        }
        /// <summary>
        /// The readers below use only the first row; an empty table throws
        /// IndexOutOfRangeException. DBNull turns into an empty string through ToString and counts
        /// as 0, while a non-numeric value makes Convert.ToInt32 throw FormatException.
        /// </summary>
        private int GetFlowState(string objectId, DataTable dt)
        {
            if (dt.Rows[0][SubmitServiceStatic.iflowstate] == null ||
            dt.Rows[0][SubmitServiceStatic.iflowstate].ToString() == "")
            {
                return 0;
            }
            else
            {
                Object value = dt.Rows[0][SubmitServiceStatic.iflowstate].ToString();
                return Convert.ToInt32(value);
            }
        }
        /// <summary>
        /// An empty or DBNull timestamp gives an empty string, which makes MarkWorkFlowField skip
        /// its timestamp condition.
        /// </summary>
        private string GetUfts(string objectId, DataTable dt)
        {
            if (dt.Rows[0][SubmitServiceStatic.ufts] == null ||
            dt.Rows[0][SubmitServiceStatic.ufts].ToString() == "")
            {
                return "";
            }
            else
            {
                Object value = dt.Rows[0][SubmitServiceStatic.ufts].ToString();
                return value.ToString();
            }
        }
        private string GetCode(string objectId, DataTable dt)
        {
            string sCodename = "";

            // Credit vouchers keep their code in ccreditcode and others in ccode. This comparison
            // is case-sensitive, unlike the flag and table lookups, which change case first.
            if(objectId == "IM28")
                sCodename = SubmitServiceStatic.ccreditcode;
            else
                sCodename = SubmitServiceStatic.ccode;
            if (dt.Rows[0][sCodename] == null ||
            dt.Rows[0][sCodename].ToString() == "")
            {
                return "";
            }
            else
            {
                Object value = dt.Rows[0][sCodename].ToString();
                return value.ToString();
            }
        }
        private int GetReturnCount(string objectId, DataTable dt)
        {
            if (dt.Rows[0][SubmitServiceStatic.ireturncount] == null ||
            dt.Rows[0][SubmitServiceStatic.ireturncount].ToString() == "")
            {
                return 0;
            }
            else
            {
                Object value = dt.Rows[0][SubmitServiceStatic.ireturncount].ToString();
                return Convert.ToInt32(value);
            }
        }
        /// <summary>
        /// An empty or DBNull id reads as 0, so the header SQL is then built with where id=0.
        /// </summary>
        private int GetId(string objectId, DataTable dt)
        {
            if (dt.Rows[0][SubmitServiceStatic.id] == null ||
            dt.Rows[0][SubmitServiceStatic.id].ToString() == "")
            {
                return 0;
            }
            else
            {
                Object value = dt.Rows[0][SubmitServiceStatic.id].ToString();
                return Convert.ToInt32(value);
            }
        }

        /// <summary>
        /// Maps the voucher type, in any letter case, to its audit event id, so im28 gives
        /// IM28.Submit; any other type throws.
        /// </summary>
        public static string GetSubmitFlag(string objectId)
        {
            switch (objectId.ToUpper())
            {
                case "IM23":
                    return "IM23.Submit";
                case "IM28":
                    return "IM28.Submit";
                default:
                    throw (new Exception(objectId.ToUpper() + " has not implement in GetSubmitFlag!"));
            }   
        }
        /// <summary>
        /// Returns the same event ids as GetSubmitFlag, so a revoke also uses the .Submit event.
        /// </summary>
        public static string GetUnSubmitFlag(string objectId)
        {
            switch (objectId.ToUpper())
            {
                case "IM23":
                    return "IM23.Submit";
                case "IM28":
                    return "IM28.Submit" ;
                default:
                    throw (new Exception(objectId.ToUpper() + " has not implement in GetSubmitFlag!"));
            }
        }

        /// <summary>
        /// Builds one UPDATE against the voucher header. A value of -100 leaves a column out. For
        /// example, (IM23, 7, 1, -100, 1, "12.34") gives update im_order set id = id , iflowstate =
        /// 1 , iswfcontrolled = 1 where id=7 plus the parameterised timestamp condition.
        /// </summary>
        public bool MarkWorkFlowField(string objectId, int id, int iFlowState, int ireturncount, int iswfcontrolled, string ufts)
        {
            SqlCommand cmd = new SqlCommand();
            SetupCmdTranInfo(cmd);
            cmd.CommandType = CommandType.Text;
            System.Text.StringBuilder sb = new StringBuilder();
            
            sb.Append("update ");
            sb.Append(GetVoucherHeaderTableName(objectId));
            // set id = id keeps the statement valid when every optional column is skipped.
            sb.Append(" set id = id ");
            if (iFlowState != -100) sb.Append(" , iflowstate = " + iFlowState.ToString());
            if (iswfcontrolled != -100) sb.Append(" , iswfcontrolled = " + iswfcontrolled.ToString());
            // The return count is incremented rather than assigned, so passing -1 lowers the
            // stored count by one.
            if (ireturncount != -100) sb.Append(" , ireturncount=ireturncount+ " + ireturncount.ToString() );
            sb.Append(" where id=" + id.ToString());
            // The timestamp is sent as a parameter and compared in the formatted text form that
            // GetVoucherUftsFromDB returns.
            if (ufts.Trim() != "")
            {
                sb.Append(" and convert(nchar, convert(money,ufts), 2)=@ufts");
                cmd.Parameters.AddWithValue("@ufts", ufts);
            }
            
            cmd.CommandText = sb.ToString();
            int i = cmd.ExecuteNonQuery();
            // Zero rows affected means either no header has this id or its timestamp no longer
            // matches.
            if (i == 0) throw new UFBizException("", "", "SELSARO.U8.IM.COMMON.SOURCEVOUCHERCHANGED");
            return true;
        }
        // 这个先放在这个类中，就是简化处理
        private string GetVoucherHeaderTableName(string VouchType)
        {
            // Lower-cases the type and scans the pairs, so IM23 becomes im23 and yields im_order;
            // an unknown type throws NotSupportedException.
            string[,] tableName = 
            {
                {"im23","im_order"},
                {"im28","im_credit"}
            };
            VouchType = VouchType.ToLower();
            for (int i = 0; i < tableName.GetLength(0); i++)
            {
                if (tableName[i,0] == VouchType)
                {
                    return tableName[i,1];
                }
            }
            throw new NotSupportedException("不支持的单据类型 in function GetVoucherHeaderTableName");
        }
        
        /// <summary>
        /// Loads the audit proxy type by name with throwOnError set, creates an instance through
        /// InvokeMember with CreateInstance, and calls its SubmitApplicationMessage. Any failure is
        /// logged and returns false with errMsg set to the exception message. This includes a
        /// missing assembly and an exception from the target, which arrives wrapped in
        /// TargetInvocationException.
        /// </summary>
        public static bool SubmitApplicationMessage(string bizObjectId, string eventId, string voucherId, CalledContext calledCtx, ref bool isWFControled, ref string errMsg)
        {
            try
            {
                
                LogInfo.Log("ServiceBO.SubmitApplicationMessage Begin");
                LogInfo.Log("Para bizObjectId = " + bizObjectId);
                LogInfo.Log("Para eventId = " + eventId);
                LogInfo.Log("Para voucherId = " + voucherId);

                bool ResultRevokeAudition = false;
                Type tAuditServiceProxy = System.Type.GetType("UFIDA.U8.Audit.ServiceProxy.AuditServiceProxy,UFIDA.U8.Audit.ServiceProxy", true);

                object reflectN = tAuditServiceProxy.InvokeMember("UFIDA.U8.Audit.ServiceProxy.AuditServiceProxy,UFIDA.U8.Audit.ServiceProxy",
                System.Reflection.BindingFlags.CreateInstance | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.DeclaredOnly | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.CreateInstance, null, null, null);
                object[] args = new object[] { bizObjectId, eventId, voucherId, calledCtx, isWFControled, errMsg };
                object o = tAuditServiceProxy.InvokeMember("SubmitApplicationMessage",
                System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.GetProperty | System.Reflection.BindingFlags.GetField,
                null, reflectN, args);
                // Reflection writes ref results back into the args array, so the flag and message
                // are read from slots 4 and 5 after the call.
                isWFControled = Convert.ToBoolean(args[4]);
                errMsg = args[5].ToString();
                string s;
                s = "";
                s += "Err Raised when call UFIDA.U8.Audit.ServiceProxy.AuditServiceProxy.RevokeAudition By Invoke. ";
                s = s + " bizObjectId = " + bizObjectId;
                s = s + " eventId = " + eventId;
                s = s + " voucherId = " + voucherId;
                s = s + " calledCtx == null is  " + Convert.ToString(calledCtx == null);
                s = s + " isWFControled = " + isWFControled;
                s = s + " calledCtx == null is  " + Convert.ToString(calledCtx == null);
                LogInfo.Log("ServiceBO.SubmitApplicationMessage End . Refelct Call SubmitApplicationMessage return " + Convert.ToBoolean(o));
                return Convert.ToBoolean(o);
            }
            catch (Exception ex)
            {
                LogInfo.Log("ServiceBO.SubmitApplicationMessage End .Err occured err.msg is " + ex.Message);
                errMsg = ex.Message;
                return false;
            }
        }
        /// <summary>
        /// Uses the same reflection pattern for the resubmit-after-return message, with errMsg read
        /// back from args[6]; unlike the other two calls, it writes nothing to the log.
        /// </summary>
        public static bool SubmitRejectedMessage(string bizObjectId, string bizEventId, string voucherId, string voucherType, string voucherCode, CalledContext calledCtx, ref string errMsg)
        {
            try
            {
                bool ResultRevokeAudition = false;
                Type tAuditServiceProxy = System.Type.GetType("UFIDA.U8.Audit.ServiceProxy.AuditServiceProxy,UFIDA.U8.Audit.ServiceProxy", true);

                object reflectN = tAuditServiceProxy.InvokeMember("UFIDA.U8.Audit.ServiceProxy.AuditServiceProxy,UFIDA.U8.Audit.ServiceProxy",
                System.Reflection.BindingFlags.CreateInstance | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.DeclaredOnly | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.CreateInstance, null, null, null);
                object[] args = new object[] { bizObjectId, bizEventId, voucherId, voucherType, voucherCode, calledCtx, errMsg };
                object o = tAuditServiceProxy.InvokeMember("SubmitRejectedMessage",
                System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.GetProperty | System.Reflection.BindingFlags.GetField,
                null, reflectN, args);
                errMsg = args[6].ToString();
                string s;
                s = "";
                s += "Err Raised when call UFIDA.U8.Audit.ServiceProxy.AuditServiceProxy.SubmitRejectedMessage By Invoke. ";
                s = s + " bizObjectId = " + bizObjectId;
                s = s + " bizEventId = " + bizEventId;
                s = s + " voucherId = " + voucherId;
                s = s + " voucherType = " + voucherType;
                s = s + " voucherCode = " + voucherCode;
                s = s + " calledCtx == null is  " + Convert.ToString(calledCtx == null);
                return Convert.ToBoolean(o);
            }
            catch (Exception ex)
            {
                errMsg = ex.Message;
                return false;
            }
        }

    
        /// <summary>
        /// Uses the same reflection pattern for withdrawing a submission; errMsg is read back from
        /// args[7], and the call's boolean result is logged before it is returned.
        /// </summary>
        public static bool RevokeAudition(string bizObjectId, string bizEventId, string voucherId, string voucherType, string voucherCode, ref string bizData, CalledContext calledCtx, ref string errMsg)
        {
            try
            {
                LogInfo.Log("ServiceBO.RevokeAudition Begin");
                LogInfo.Log("Para bizObjectId = " + bizObjectId);
                LogInfo.Log("Para eventId = " + bizEventId);
                LogInfo.Log("Para voucherId = " + voucherId);
                LogInfo.Log("Para voucherType = " + voucherType);
                LogInfo.Log("Para voucherCode = " + voucherCode);

                bool ResultRevokeAudition = false;
                Type tAuditServiceProxy = System.Type.GetType("UFIDA.U8.Audit.ServiceProxy.AuditServiceProxy,UFIDA.U8.Audit.ServiceProxy" , true);

                object reflectN = tAuditServiceProxy.InvokeMember("UFIDA.U8.Audit.ServiceProxy.AuditServiceProxy,UFIDA.U8.Audit.ServiceProxy",
                System.Reflection.BindingFlags.CreateInstance | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.DeclaredOnly | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.CreateInstance, null, null, null);
                object[] args = new object[] { bizObjectId, bizEventId, voucherId, voucherType, voucherCode, bizData, calledCtx, errMsg };
                object o = tAuditServiceProxy.InvokeMember("RevokeAudition",
                System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.GetProperty | System.Reflection.BindingFlags.GetField,
                null, reflectN, args);
                errMsg = args[7].ToString();
                string s;
                s = "";
                s += "Err Raised when call UFIDA.U8.Audit.ServiceProxy.AuditServiceProxy.RevokeAudition By Invoke. ";
                s = s + " bizObjectId = " + bizObjectId;
                s = s + " bizEventId = " + bizEventId;
                s = s + " voucherId = " + voucherId;
                s = s + " voucherType = " + voucherType;
                s = s + " voucherCode = " + voucherCode;
                s = s + " bizData = " + bizData;
                s = s + " calledCtx == null is  " + Convert.ToString(calledCtx == null);
             

                LogInfo.Log("ServiceBO.RevokeAudition End . Refelct Call RevokeAudition return " + Convert.ToBoolean(o));

                return Convert.ToBoolean(o);
            }
            catch (Exception ex)
            {
                LogInfo.Log("ServiceBO.RevokeAudition End .Err occured err.msg is " + ex.Message);
                errMsg = ex.Message;
               
                return false;
            }
        }
    }
    /// <summary>
    /// Holds the names of the columns that SubmitService reads from the header row and writes to in
    /// its SQL.
    /// </summary>
    class SubmitServiceStatic
    {
        public SubmitServiceStatic()
        { }
        public static string id = "id";
        public static string ufts = "ufts";
        public static string ccode = "ccode";
        public static string iflowstate = "iflowstate";
        public static string ireturncount = "ireturncount";
        public static string ccreditcode = "ccreditcode";
    }
}

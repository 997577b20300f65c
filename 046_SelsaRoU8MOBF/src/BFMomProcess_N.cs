/*
 * Runs three operations on one record keyed by MoDId: Submit, UnSubmit and Reject. Submit and
 * UnSubmit first check access through IsMoExistsByAuth, then open a local transaction, hand it to
 * ConnectionCourier, call an audit proxy found by reflection, and finally call BOMom, committing
 * only when BOMom reports true. Their outcome goes back in a Hashtable under "YN", "Cnt" and, when
 * the audit call refuses, "Message". The static constructor hooks assembly resolution so the
 * proxy's assembly can be found in a folder read from the registry.
 */
using System;
using System.Runtime.InteropServices;
using SelsaRo.U8.Framework.Common;
using SelsaRo.U8.Framework.ServiceMarkable;
using SelsaRo.U8.Framework.Resource;
using SelsaRo.U8.Framework.Exceptions;
using SelsaRo.U8.Framework.ContextSrv;
using SelsaRo.U8.WELNOREN.BF;
using SelsaRo.U8.MO.BO;
using System.Collections;
using SelsaRo.U8.WELNOREN.Common;
using SelsaRo.U8.WELNOREN.BFDispatcher;

namespace SelsaRo.U8.MO.BF
{
    [EnterpriseService(EnterpriseServiceOption.Required)]
    [ServiceVisible(true), Guid("AE07DD9D-4448-473f-9B75-FF96A7435742"), ClassInterface(ClassInterfaceType.AutoDual)]
    class BFMomProcess_N : BFObject
    {
        static BFMomProcess_N()
        {
            // The static constructor runs once, before the first instance is made, so the handler
            // is added to the AppDomain once and runs once per resolve.
            AppDomain.CurrentDomain.AssemblyResolve += new ResolveEventHandler(OnAssemblyResolve);
        }

        /// <summary>
        /// 审核
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public IServiceReturn Submit(IPersistParameterBase param)
        {
            base._UnWrapObject(param);
            // Unboxing throws NullReferenceException if "MoDId" is missing and
            // InvalidCastException if it is not a boxed int, before any check runs.
            int MoDId = (int)param["MoDId"];
            byte[] Ufts = (byte[])param["Ufts"];

            bool YN = false;
            int Cnt = 0;
            // AuditState stays 0 unless the audit call sets its Boolean by-ref argument to true.
            int AuditState = 0;
            // bResult and strMessage only seed the args array; the audit call's out values are
            // read back from args, never from these locals.
            bool bResult = false;
            bool bLast = false;
            string strMessage = string.Empty;

            IServiceReturn _ret = new ServiceReturn();
            
            //业务对象――MO
            BOMomProcess domomproces = new BOMomProcess();
            UserContextHelper.TransUserContext(this, domomproces); //传递环境变量

            //用于返回的容器
            Hashtable retdata = new Hashtable();
            System.Data.SqlClient.SqlTransaction myTransaction;
            System.Data.SqlClient.SqlConnection myConnection;
            Hashtable hashEventParameters = new Hashtable();
            // These two keys name the object and event for the workflow control check; when that
            // check returns false the method replies YN false, Cnt -1 without opening a
            // transaction.
            hashEventParameters.Add("BizObjectId", "MO21");
            hashEventParameters.Add("BizEventId", "MO21.Submit");
            if (!BASExecutor.BFBasProcess_ControlByWF(hashEventParameters, this))
            {
                retdata.Add("YN", YN);
                retdata.Add("Cnt", -1);
                _ret.Datas.DataObject = retdata;

                return base._WrapObject(param, _ret);
            }

            //校验权限
            Cnt = domomproces.IsMoExistsByAuth(5, MoDId);
            // A Cnt below 1 from permission check 5 is replied to as Cnt 0; otherwise Cnt is kept
            // and returned on success.
            if (Cnt < 1)
            {
                retdata.Add("YN", YN);
                retdata.Add("Cnt", 0);
                _ret.Datas.DataObject = retdata;

                return base._WrapObject(param, _ret);
            }
            // lt is declared outside try so the catch and finally blocks can reach it.
            UFIDA.U8.Framework.LTM.Service.UFLTMService lt = null;
            try
            {
                //启动本地事务
                lt = new UFIDA.U8.Framework.LTM.Service.UFLTMService();
                // The login connection string is in ADO form and is converted before the
                // transaction service gets it.
                string s_conn = Utils.ConvertADOConnectionStringToDotNet(UserContextGetter.U8LoginInfo.ConnectionString);
                lt.Start(s_conn);
                lt.BeginTransaction();
                myTransaction = lt.RequestTransaction();
                myConnection = lt.RequestConnection();
                // The transaction and connection are handed to ConnectionCourier before the audit
                // and BOMom calls, so the pair is in place when those calls run.
                SelsaRo.U8.Framework.DBConnection.ConnectionCourier.Instance.AppendCustomTransaction(
                    myTransaction, myConnection);

                #region 列式审核处理
                //实例化代理类的type  根据类名称再加上对应包名称
                System.Type tp = System.Type.GetType("UFIDA.U8.Audit.ServiceProxy.AuditServiceProxy,UFIDA.U8.Audit.ServiceProxy");
                //引用指定方法
                System.Reflection.MethodInfo mi = tp.GetMethod("SubmitApplicationMessage", new Type[] { typeof(string), typeof(string), typeof(string), 
                    typeof(SelsaRo.U8.Framework.LoginContext.CalledContext), Type.GetType("System.Boolean&"), Type.GetType("System.String&") });
                //设置参数
                object[] args = new object[] { "MO21", "MO21.Submit", MoDId.ToString(), 
                    base.context.calledContext, bResult, strMessage };
                //实例化动态调用类的对象
                object o = Activator.CreateInstance(tp);
                //动态调用类中的方法
                bLast = (bool)mi.Invoke(o, args);
                // Reflection writes by-ref arguments back into the args array, so after Invoke
                // args[4] holds the Boolean& output and args[5] the String& output; for example
                // args[4] true gives AuditState 1. The return value bLast is separate and decides
                // whether the submit continues.
                AuditState = (bool)args[4] ? 1 : 0;
                // A false return replies YN false, Cnt 1 and the message from args[5]; on this
                // path neither Commit nor Rollback is called, only Finish in the finally block.
                if (!bLast)
                {
                    retdata.Add("YN", false);
                    retdata.Add("Cnt", 1);
                    retdata.Add("Message", args[5]);
                    _ret.Datas.DataObject = retdata;
                    return base._WrapObject(param, _ret);
                }
                #endregion

                BOMom outmom = new BOMom();
                UserContextHelper.TransUserContext(this, outmom); //传递环境变量
                // AuditState carries the audit outcome into BOMom.Submit as 1 or 0.
                YN = outmom.Submit(MoDId, AuditState, Ufts);
                retdata.Add("YN", YN);
                // On this path Cnt is the value from IsMoExistsByAuth, so it is at least 1.
                retdata.Add("Cnt", Cnt);
                _ret.Datas.DataObject = retdata;

                // The reply Hashtable is filled before this choice, so after a rollback the caller
                // still receives YN false with the same Cnt.
                if (YN)
                    lt.Commit();
                else
                    lt.Rollback();
                return base._WrapObject(param, _ret);
            }
            catch (Exception ex)
            {
                // The rollback covers work done in the transaction before the exception, and the
                // exception is then rethrown to the caller.
                lt.Rollback();//处理全局事务异常
                throw ex;
            }
            finally
            {
                // finally runs after the returns and after the rethrow, so Finish follows each
                // exit from the try block.
                lt.Finish();
                lt = null;
            }

        }
        /// <summary>
        /// 弃审
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public IServiceReturn UnSubmit(IPersistParameterBase param)
        {
            base._UnWrapObject(param);
            int MoDId = (int)param["MoDId"];
            byte[] Ufts = (byte[])param["Ufts"];
            // DocCode is passed to the revoke call as its fifth string argument.
            string MoCode = (string)param["DocCode"];

            bool YN = false;
            int Cnt = 0;
            bool bResult = false;

            string strMessage = string.Empty;

            IServiceReturn _ret = new ServiceReturn();
      
            //业务对象――MO
            BOMomProcess domomproces = new BOMomProcess();
            BOMom domom = new BOMom();
            UserContextHelper.TransUserContext(this, domom); //传递环境变量
            UserContextHelper.TransUserContext(this, domomproces); //传递环境变量

            //用于返回的容器
            Hashtable retdata = new Hashtable();

            //校验权限
            Cnt = domomproces.IsMoExistsByAuth(5, MoDId);
            // Same permission check as Submit: Cnt below 1 replies YN false, Cnt 0.
            if (Cnt < 1)
            {
                retdata.Add("YN", YN);
                retdata.Add("Cnt", 0);
                _ret.Datas.DataObject = retdata;

                return base._WrapObject(param, _ret);
            }

            //如果已解锁
            if (domom.GetWorkFlowState(MoDId) == 0)
            {
                // A workflow state of 0 stops here with Cnt -1, before any transaction is opened.
                retdata.Add("YN", YN);
                retdata.Add("Cnt", -1);
                _ret.Datas.DataObject = retdata;

                return base._WrapObject(param, _ret);
            }

            UFIDA.U8.Framework.LTM.Service.UFLTMService lt = null;
            try
            {
                //启动本地事务
                lt = new UFIDA.U8.Framework.LTM.Service.UFLTMService();
                string s_conn = Utils.ConvertADOConnectionStringToDotNet(UserContextGetter.U8LoginInfo.ConnectionString);
                lt.Start(s_conn);
                lt.BeginTransaction();
                System.Data.SqlClient.SqlTransaction myTransaction = lt.RequestTransaction();
                System.Data.SqlClient.SqlConnection myConnection = lt.RequestConnection();
                SelsaRo.U8.Framework.DBConnection.ConnectionCourier.Instance.AppendCustomTransaction(
                    myTransaction, myConnection);

                #region 列式审核处理一定要在事务中开起来（不单独启一个事务）
                // strMessage is reset and then placed in both String& slots, args[5] and args[7].
                strMessage = string.Empty;
                //实例化代理类的type  根据类名称再加上对应包名称
                System.Type tp = System.Type.GetType("UFIDA.U8.Audit.ServiceProxy.AuditServiceProxy,UFIDA.U8.Audit.ServiceProxy");
                //引用指定方法
                System.Reflection.MethodInfo mi = tp.GetMethod("RevokeAudition", new Type[] 
                { typeof(string),typeof(string),typeof(string),typeof(string),typeof(string),Type.GetType("System.String&"),
                        typeof(SelsaRo.U8.Framework.LoginContext.CalledContext), Type.GetType("System.String&") });
                //设置参数
                object[] args = new object[] { "MO21", "MO21.UnSubmit", MoDId.ToString(), "MO21", MoCode, strMessage, 
                    base.context.calledContext, strMessage };
                //实例化动态调用类的对象
                object o = Activator.CreateInstance(tp);
                //动态调用类中的方法
                bResult = (bool)mi.Invoke(o, args);
                // On a false result the message is read from args[7], the last String& argument,
                // which reflection has updated in place; the reply is YN false, Cnt 1 as in
                // Submit.
                if (!bResult)
                {
                    retdata.Add("YN", false);
                    retdata.Add("Cnt", 1);
                    retdata.Add("Message", args[7]);
                    _ret.Datas.DataObject = retdata;
                    return base._WrapObject(param, _ret);
                }
                #endregion
                // domom.UnSubmit runs only after the revoke call returned true.
                YN = domom.UnSubmit(MoDId, Ufts);
                retdata.Add("YN", YN);
                retdata.Add("Cnt", Cnt);
                _ret.Datas.DataObject = retdata;

                // YN decides whether the transaction is kept, so a false result from domom.UnSubmit
                // rolls back the audit revoke done just above.
                if (YN)
                    lt.Commit();
                else
                    lt.Rollback();
                return base._WrapObject(param, _ret);
            }
            catch (Exception ex)
            {
                lt.Rollback();//处理全局事务异常
                throw ex;
            }
            finally
            {
                lt.Finish();
                lt = null;
            }
        }

        /// <summary>
        /// 订单驳回
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public IServiceReturn Reject(IPersistParameterBase param)
        {
            base._UnWrapObject(param);
            int MoDId = (int)param["MoDId"];
            string sCode = (string)param["MoCode"];
            // sCode and SortSeq are used only to fill the error message when Reject reports no
            // change.
            int SortSeq = (int)param["SortSeq"];

            BOMom d = new BOMom();
            UserContextHelper.TransUserContext(this, d); //传递环境变量
            int Cnt = d.Reject(MoDId);
            // A Cnt of 0 raises a business exception built from resource "U8.MOM.1013024" with the
            // code and sequence as arguments; any other value, negative included, returns an empty
            // ServiceReturn.
            if (Cnt == 0)
            {
                throw new UFBusinessException(CResource.CreateResource("U8.MOM.1013024", sCode, SortSeq));
            }

            IServiceReturn _ret = new ServiceReturn();
            return base._WrapObject(param, _ret);
        }

        /// <summary>
        /// 委托程序集加载所用方法
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        /// <returns></returns>
        private static System.Reflection.Assembly OnAssemblyResolve(object sender, ResolveEventArgs args)
        {
            string name = args.Name;
            // Splitting at the first comma only keeps the simple name; for "Some.Lib,
            // Culture=neutral" strArrAsmName[0] is "Some.Lib" and strFrName becomes
            // "Some.Lib.dll".
            string[] strArrAsmName = name.Split(new char[] { ',' }, 2);
            string strFrName = strArrAsmName[0] + ".dll";
            string strDllPath = string.Empty;
            Microsoft.Win32.RegistryKey Key = Microsoft.Win32.Registry.LocalMachine;
            string strPath = @"Software\SelsaRo\WF\V8.700\Install\CurrentInstPath";
            // The key is opened read-only; if it is absent the handler returns null, which leaves
            // the load to fail as it would without the handler.
            Microsoft.Win32.RegistryKey key2 = Key.OpenSubKey(strPath, false);
            if (key2 == null)
            {
                return null;
            }
            // GetValue("") reads the key's default value, which is taken as an install folder, and
            // the library subfolder is appended to it.
            string strNewPath = (string)key2.GetValue("");
            strNewPath = strNewPath + @"\Workflow\Lib\";
            System.Reflection.Assembly asm = null;
            try
            {
                strDllPath = strNewPath + strFrName;
                // A missing file returns null without writing anything to the console.
                if (!System.IO.File.Exists(strDllPath))
                {
                    return asm;
                }
                // LoadFrom loads from this exact path; success and failure are only written to the
                // console, and a failed load is caught so the handler returns null instead of
                // throwing.
                asm = System.Reflection.Assembly.LoadFrom(strDllPath);
                string strMsg = string.Format("Succeed Load Assembly:{0} Succeed!", strDllPath);
                Console.WriteLine(strMsg);
            }
            catch (Exception ex)
            {
                string strMsg = string.Format("Load Assembly:{0} Failed!\nEX:{1}", strDllPath, ex.Message);
                Console.WriteLine(strMsg);
            }
            return asm;
        }
    }
}

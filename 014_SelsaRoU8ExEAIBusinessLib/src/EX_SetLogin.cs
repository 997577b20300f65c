using System;
using SelsaRo.U8.Framework.Login.UI;
using SelsaRo.U8.Framework.LoginContext;
using SelsaRo.U8.Ex.EAI.BusinessLib.Common;

namespace SelsaRo.U8.Ex.EAI.BusinessLib
{
    /// <summary>
    /// Init current parameter
    /// </summary>
    public class ProductLogin
    {
        /// <summary>
        /// Public login user information Var
        /// </summary>
        [ThreadStatic]
        static internal clsLogin login;
        /// <summary>
        /// Current language ID
        /// </summary>
        [ThreadStatic]
        static internal string LangID;


        /// <summary>
        /// Set product login context
        /// </summary>
        /// <param name="taskid">Task ID</param>
        /// <returns>True or False</returns>
        public static bool SetLogin(string taskid)
        {
            // Any failure returns false. Fields set before the failure, such as calledContext,
            // stay set.
            try
            {
                EaiLog.Log("EX_SetLogin begin");

                login = new clsLogin(); //单据UI登陆中
                EaiLog.Log("EX_SetLogin.0");
                CalledContext cc = new CalledContext();
                EaiLog.Log("EX_SetLogin.1");
                //取U8的token
                cc.token = Cryptography.m_userToken;
                EaiLog.Log("EX_SetLogin.2");
                //产品模块的子节点标识
                cc.subId = "EX";
                EaiLog.Log("EX_SetLogin.3");
                //任务标识
                cc.TaskID = taskid;
                EaiLog.Log("EX_SetLogin.4");

                // Stored in a thread-static field, so every BF on the current thread shares this
                // context until the next SetLogin on that thread.
                LoginProductContext.calledContext = cc;
                EaiLog.Log("EX_SetLogin.5");

                // LangID drives the locale used by GetResourceByResId. If this line fails, LangID
                // keeps its previous value.
                LangID = login.GetLoginInfo(Cryptography.m_userToken).LanguageID;
                EaiLog.Log("EX_Eai_ProductLogin_LangID:" + LangID);
                EaiLog.Log("EX_Eai_ProductLogin_userToken set");


                EaiLog.Log("EX_SetLogin end");
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }
    }

    /// <summary>
    /// Class for business layer context, and keep current login 
    /// information in context in EAI web services.
    /// </summary>
    public class LoginProductContext
    {
        [ThreadStatic]
        private static CalledContext _calledcontext;

        /// <summary>
        /// Current login context and user information.
        /// </summary>
        public static CalledContext calledContext
        {
            get { return _calledcontext; }
            set { _calledcontext = value; }
        }
        /// <summary>
        /// Set business context. When execute BF operator, this is a 
        /// emergency procedure.
        /// </summary>
        /// <param name="container">BF</param>
        public static void SetContext(SelsaRo.U8.Framework.BizBase.IContextContainer container)
        {
            try
            {
                // Each call gives the container a new Context, but all of them on one thread share
                // the same thread-static CalledContext reference.
                container.context = new SelsaRo.U8.Framework.BizBase.Context();
                container.context.calledContext = _calledcontext;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}

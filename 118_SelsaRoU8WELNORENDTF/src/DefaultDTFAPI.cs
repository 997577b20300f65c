/*
 * Provides a base for API classes that validate the caller's user context before doing work. The
 * static constructor registers the logger catalogs once for the type. Each instance constructor
 * first refreshes the client user context and compares its token with the last token seen on the
 * current thread, calling Clear on a new ReferenceObjectUIP when they differ. It then builds a
 * UserContextHelper from the refreshed context. Subclasses read that helper, keep error text in
 * _Errors, and use the doc-type and connection-string checks.
 */
using System;

using SelsaRo.U8.Framework.Exceptions;
using SelsaRo.U8.WELNOREN.BFDispatcher;
using SelsaRo.U8.WELNOREN.Common;
using SelsaRo.U8.WELNOREN.Log;
using SelsaRo.U8.WELNOREN.DP;

namespace SelsaRo.U8.WELNOREN.DTF
{
    public abstract class DefaultDTFAPI
    {
        /// <summary>
        /// Runs once, before the type is first used, so both debug and trace catalogs are
        /// registered before any instance exists.
        /// </summary>
        static DefaultDTFAPI()
        {
            WELNORENLoggerRegister.RegisterToDebugCatalog();
            WELNORENLoggerRegister.RegisterToTraceCatalog();
        }

        /// <summary>
        /// ThreadStatic gives each thread its own copy, starting as null, so the first check on a
        /// thread only records the token and never calls Clear.
        /// </summary>
        [ThreadStatic]
        private static string __currentUserToken;
        private string __errors = null;
        private UserContextHelper __cHelper = null;
        /// <summary>
        /// The token check refreshes the context first, so the helper below is built from the
        /// refreshed Context.
        /// </summary>
        public DefaultDTFAPI()
        {
            //检测当前线程状态
            this._CheckUserTokenAbate();
            //创建上下文工具对象
            __cHelper = new UserContextHelper(
                    SelsaRo.U8.Framework.ContextSrv.ClientUserContext.Instance.Context);
        }

      
        protected string _Errors
        {
            get { return this.__errors; }
            set { this.__errors = value; }
        }

        protected UserContextHelper _ContextHelper
        {
            get { return this.__cHelper; }
        }

        /// <summary>
        /// 检测当前用户状态，遇到线程改变，则自动重置关键数据
        /// </summary>
        protected void _CheckUserTokenAbate()
        {
            SelsaRo.U8.Framework.ContextSrv.ClientUserContext.Instance.RefreshContext();

            // Example: if this thread last recorded token A and the refreshed context now reports
            // B, Clear runs; if nothing was recorded yet, it does not.
            if(__currentUserToken != null &&
                 __currentUserToken != SelsaRo.U8.Framework.ContextSrv.ClientUserContext.Instance.Context.token)
            {
                SelsaRo.U8.BAS.UIP.IReferenceObject rObject = new SelsaRo.U8.BAS.UIP.ReferenceObjectUIP();
                System.Diagnostics.Debug.WriteLine("Change user token.");

                //清空REF
                rObject.Clear();
            }

            // Recorded after the comparison so that the next call compares against the current
            // token.
            __currentUserToken = SelsaRo.U8.Framework.ContextSrv.ClientUserContext.Instance.Context.token;

            
        }

        /// <summary>
        /// 检查单据类型是否合法
        /// </summary>
        protected bool _IsValidDocType(string docType)
        {
            // An unknown name makes Enum.Parse throw, which is reported here as false.
            try
            {
                // Name matching is case-sensitive. A null docType throws ArgumentNullException,
                // which derives from ArgumentException, so it also yields false.
                EnumDocType edocType = (EnumDocType)Enum.Parse(typeof(EnumDocType), docType);
                return edocType != EnumDocType.UnKnown;
            }
            catch (ArgumentException)
            {
                return false;
            }
        }

        /// <summary>
        /// 判断当前环境是否合法
        /// </summary>
        protected bool _IsValidContext()
        {
            // A null or empty connection string makes the context invalid.
            if (__cHelper.ConnectionString == null || __cHelper.ConnectionString.Length == 0)
                return false;
            else
                return true; 
        }
    }
}

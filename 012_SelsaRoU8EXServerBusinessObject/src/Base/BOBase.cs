// Written for this build: the base of the EX business objects, missing from the shipped part, made
// from what its subclasses call.
using System;
using log4net;
using SelsaRo.U8.EX.Common;
using SelsaRo.U8.EX.Framework.SystemInfo.SystemOption;
using SelsaRo.U8.Framework.DataModel;

namespace SelsaRo.U8.EX.Server.BusinessObject
{
    /// <summary>
    /// Base of the EX business objects: the signed-in user (login), the data the object works on, and
    /// the error log.
    /// </summary>
    public abstract class BOBase
    {
        private LoginService _login;
        private UFDataSet _data;

        protected BOBase(LoginService login)
        {
            _login = login;
        }

        protected BOBase()
        {
        }

        public LoginService login
        {
            get { return _login; }
            set { _login = value; }
        }

        public virtual UFDataSet data
        {
            get { return _data; }
            set { _data = value; }
        }

        /// <summary>The signed-in user's name, as vouchers record their makers, verifiers and closers.</summary>
        protected string UserName
        {
            get { return login.UserInfo.UserName; }
        }

        /// <summary>The system options of the signed-in account.</summary>
        protected SysOption option
        {
            get { return OptionRepManager.Option(login.Context); }
        }

        /// <summary>The log of the object's class.</summary>
        protected ILog log
        {
            get { return LogManager.GetLogger(GetType()); }
        }

        /// <summary>Logs an application error the object turns into a business exception.</summary>
        protected void WriteErrorLog(Exception e)
        {
            log.Error(GetType().Name, e);
        }

        /// <summary>Logs an unexpected error the object turns into a business exception.</summary>
        protected void WriteFatalLog(Exception e)
        {
            log.Fatal(GetType().Name, e);
        }
    }
}

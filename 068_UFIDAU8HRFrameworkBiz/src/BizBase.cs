/*
 * Base class for business classes. It holds the caller's UserSession and builds database sessions
 * and entity managers from that session's ConnectionString. Every factory method calls
 * CheckUserSession first, so UserSession must be assigned before any of them is used. GetDbSession
 * passes true to DbSessionFactory.CreateDbSession and GetSimpleDbSession passes false; that flag
 * is their only difference.
 */
using System;
using UFIDA.U8.HR.Framework.DbAccess;
using UFIDA.U8.HR.Framework.EM;

namespace UFIDA.U8.HR.Framework.Biz
{
    public class BizBase
    {

        private UserSession _UserSession;
        private IDbSession _DbSession;
        private IEntityManager _EntityManager;

        public UserSession UserSession
        {
            get { return _UserSession; }
            set { _UserSession = value; }
        }

        /// <summary>
        /// Guard used by every factory below; it throws a plain Exception when UserSession has not
        /// been set.
        /// </summary>
        protected void CheckUserSession()
        {
            if (this.UserSession == null)
            {
                throw new Exception("请先设置UserSession属性。");
            }
        }

        protected virtual IEntityManager GetEntityManager(IDbSession session)
        {
            CheckUserSession();
            return new HREntityManager(session);
        }

        /// <summary>
        /// Unlike the overload above, this one creates its own simple session instead of using one
        /// from the caller.
        /// </summary>
        protected virtual IEntityManager GetEntityManager()
        {
            CheckUserSession();
            IDbSession session = this.GetSimpleDbSession();
            return new HREntityManager(session);
        }

        protected virtual IDbSession GetDbSession()
        {
            CheckUserSession();
            return DbSessionFactory.CreateDbSession(this.UserSession.ConnectionString, true);
        }

        protected virtual IDbSession GetSimpleDbSession()
        {
            CheckUserSession();
            return DbSessionFactory.CreateDbSession(this.UserSession.ConnectionString, false);
        }

    }
}

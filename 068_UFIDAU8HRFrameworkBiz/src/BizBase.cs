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
            IEntityManager em = new HREntityManager(session);
            return em;
        }

        protected virtual IEntityManager GetEntityManager()
        {
            CheckUserSession();
            IDbSession session = this.GetSimpleDbSession();
            IEntityManager em = new HREntityManager(session);
            return em;
        }

        protected virtual IDbSession GetDbSession()
        {
            CheckUserSession();
            IDbSession session = DbSessionFactory.CreateDbSession(this.UserSession.ConnectionString, true);
            return session;
        }

        protected virtual IDbSession GetSimpleDbSession()
        {
            CheckUserSession();
            IDbSession session = DbSessionFactory.CreateDbSession(this.UserSession.ConnectionString, false);
            return session;
        }

    }
}

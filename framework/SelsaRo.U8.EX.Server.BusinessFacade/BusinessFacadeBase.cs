using SelsaRo.U8.EX.Common;
using SelsaRo.U8.Framework.BizBase;

namespace SelsaRo.U8.EX.Server.BusinessFacade
{
    /// <summary>Base of the EX facades: the caller sets the context (the signed-in user's CalledContext) before a call.</summary>
    public abstract class BusinessFacadeBase : IContextContainer
    {
        private Context _context;

        public Context context
        {
            get { return _context; }
            set { _context = value; }
        }

        /// <summary>The login of the context's user.</summary>
        protected LoginService login
        {
            get { return new LoginService(_context == null ? null : _context.calledContext); }
        }
    }
}

using SelsaRo.U8.Framework.BizBase;
using LoginService = SelsaRo.U8.IM.Framework.LoginService.LoginService;

namespace SelsaRo.U8.IM.Server.BusinessFacade
{
    /// <summary>Base of the IM facades: the caller sets the context (the signed-in user's CalledContext) before a call.</summary>
    public abstract class BFBase : IContextContainer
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

using SelsaRo.U8.EX.Framework.SystemInfo.SystemOption;

namespace SelsaRo.U8.EX.Server.BusinessFacade
{
    /// <summary>
    /// The session side of the voucher queries: the system options the server keeps for the
    /// signed-in session (its token) are dropped when the options change or a window closes, and
    /// everything the session holds when the module ends.
    /// </summary>
    public class VoucherQueryBF : BusinessFacadeBase
    {
        /// <summary>Forgets the session's options, so the next call reads them again.</summary>
        public void RemoveOption()
        {
            OptionRepManager.Remove(context.calledContext.token);
        }

        /// <summary>The account's options were saved: the session reads them again.</summary>
        public void SetDirty()
        {
            OptionRepManager.SetDirty(context.calledContext);
        }

        /// <summary>The module ends: what the server keeps for the session is released.</summary>
        public void ReleaseResource()
        {
            RemoveOption();
        }
    }
}

/*
 * Builds an examine-and-approve service from the given login and exposes it only through the
 * IU8EASServer interface.
 */
using SelsaRo.U8.EX.Server.EAS;
using SelsaRo.U8.EX.Common;

namespace SelsaRo.U8.EX.Server.BusinessObject
{
    internal class EASHandler
    {
        private IU8EASServer service;

        internal EASHandler(LoginService login)
        {
            // Each handler creates its own service instance, tied to this login.
            service = new EXExamineAndApprove(login);
        }

        public IU8EASServer EASService
        {
            get { return this.service; }
        }
    }
}

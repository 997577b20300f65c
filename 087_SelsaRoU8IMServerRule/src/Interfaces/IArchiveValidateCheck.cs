/*
 * Contract that validates an ArchiveItemCollection in the context of a LoginService.
 */
using SelsaRo.U8.IM.Framework.LoginService;

namespace SelsaRo.U8.IM.Server.Rule.Interfaces
{
    public interface IArchiveValidateCheck
    {
        void ArchiveValidCheck(LoginService login, SelsaRo.U8.EX.Server.BusinessObject.ArchiveItemCollection items);
    }
}

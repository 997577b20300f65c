using SelsaRo.U8.EX.Common;

namespace SelsaRo.U8.EX.Framework.Auth
{
    /// <summary>
    /// The records of an archive a user holds a right to, as a parenthesised SQL value list for an "in"
    /// condition; "" when the archive is not under permission control.
    /// </summary>
    public interface IDataAuthAdapter
    {
        string GetAuthString(LoginService login, DataPermission permission);
    }
}

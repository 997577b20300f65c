using SelsaRo.U8.EX.Common;

namespace SelsaRo.U8.EX.Framework.Auth
{
    /// <summary>
    /// The data permissions of the sign-in system (the user's held rights, through LoginService.DataAuth).
    /// A user who holds no record of a controlled archive gets "(null)", which no "in" condition matches.
    /// </summary>
    public class U8DataAuthService : IDataAuthAdapter
    {
        public string GetAuthString(LoginService login, DataPermission permission)
        {
            string codes = login.DataAuth.GetAuthString(permission.BusObject, string.Empty, permission.Right.ToUpperInvariant(), false);
            if (codes == null || codes.Trim().Length == 0)
            {
                return string.Empty;
            }
            return codes == "1=2" ? "(null)" : "(" + codes + ")";
        }
    }
}

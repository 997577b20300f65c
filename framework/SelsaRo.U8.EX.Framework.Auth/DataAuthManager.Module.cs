using System.Text;
using SelsaRo.U8.EX.Common;

namespace SelsaRo.U8.EX.Framework.Auth
{
    /// <summary>The data permissions of another module's vouchers (IM): the controls come from that module's options, set in option.</summary>
    public partial class DataAuthManager
    {
        /// <summary>The permission controls GetAuthString(..., module) applies; the caller sets them from its module's options first.</summary>
        public static AuthOption option;

        /// <summary>
        /// The condition on a voucher list of the module for an operation: one "column in (...)" per archive
        /// under control (vendor, department, person, maker), joined with "and"; "" when nothing is under control.
        /// A query takes the read rights, any other operation the write rights.
        /// </summary>
        public static string GetAuthString(LoginService login, string objectId, UFBizOperationTypeEnum operation, AuthStringType authType, string module)
        {
            AuthOption opt = option ?? new AuthOption();
            string right = operation == UFBizOperationTypeEnum.Query || operation == UFBizOperationTypeEnum.QueryList || authType == AuthStringType.ausType_Static ? "r" : "w";
            object[,] columns =
            {
                { "cvencode", "Vendor", opt.bVendorControl },
                { "cdepcode", "Department", opt.bDepartmentControl },
                { "cpersoncode", "Person", opt.bPersonControl },
                { "cmaker", "User", opt.bOperatorControl },
            };
            IDataAuthAdapter adapter = new U8DataAuthService();
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < columns.GetLength(0); i++)
            {
                string codes = (bool)columns[i, 2] ? adapter.GetAuthString(login, new DataPermission((string)columns[i, 1], right)) : string.Empty;
                if (codes.Length > 0)
                {
                    sb.Append(sb.Length > 0 ? " and " : string.Empty).Append("isnull(").Append(columns[i, 0]).Append(",'') in ").Append(codes);
                }
            }
            return sb.ToString();
        }
    }
}

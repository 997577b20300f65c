using System;
using System.Collections;
using System.Data;
using System.Text;
using SelsaRo.U8.EX.Common;
using SelsaRo.U8.EX.Framework.ExceptionProNet;
using SelsaRo.U8.EX.Framework.SystemInfo.SystemOption;
using SelsaRo.U8.Framework.DataModel;

namespace SelsaRo.U8.EX.Framework.Auth
{
    /// <summary>
    /// The data permissions of the EX vouchers. A voucher's header names a customer, a department, a
    /// person and its maker; the system options say which of those archives are under permission control.
    /// GetAuthString gives the SQL condition that limits a voucher list to the records the user holds
    /// the right to; ApplyDataAuth checks a voucher (or one archive code) against the write rights.
    /// </summary>
    public partial class DataAuthManager : IDataAuthAdapter
    {
        /// <summary>The header columns under control and the business object each belongs to.</summary>
        private static readonly string[,] controlled =
        {
            { "ccuscode", "Customer" },
            { "cdepcode", "Department" },
            { "cpersoncode", "Person" },
            { "cmaker", "User" },
        };

        /// <summary>The records of an archive the user holds a right to (see IDataAuthAdapter).</summary>
        public string GetAuthString(LoginService login, DataPermission permission)
        {
            return new U8DataAuthService().GetAuthString(login, permission);
        }

        public static string GetAuthString(LoginService login, string objectId, UFBizOperationTypeEnum operation)
        {
            return GetAuthString(login, objectId, operation, AuthStringType.ausType_Dynamic);
        }

        /// <summary>
        /// The condition on a voucher list (objectId: EX20 ... EX28) for an operation: one "column in (...)"
        /// per controlled archive, joined with "and"; "" when nothing is under control.
        /// </summary>
        public static string GetAuthString(LoginService login, string objectId, UFBizOperationTypeEnum operation, AuthStringType authType)
        {
            string right = authType == AuthStringType.ausType_Static || authType == AuthStringType.读afterQuery ? "r" : "w";
            IDataAuthAdapter adapter = new U8DataAuthService();
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < controlled.GetLength(0); i++)
            {
                if (!IsControlled(login, controlled[i, 1]))
                {
                    continue;
                }
                string codes = adapter.GetAuthString(login, new DataPermission(controlled[i, 1], right));
                if (codes.Length == 0)
                {
                    continue;
                }
                if (sb.Length > 0)
                {
                    sb.Append(" and ");
                }
                sb.Append("isnull(").Append(controlled[i, 0]).Append(",'') in ").Append(codes);
            }
            return sb.ToString();
        }

        /// <summary>
        /// Checks that the user may write every controlled archive record the voucher's header rows name;
        /// throws a UFBizException naming the first one that is not allowed.
        /// </summary>
        public static bool ApplyDataAuth(LoginService login, UFDataSet data, string objectId, UFBizOperationTypeEnum operation)
        {
            DataTable header = ((DataSet)data.InnerDataSet).Tables[0];
            for (int i = 0; i < controlled.GetLength(0); i++)
            {
                string column = controlled[i, 0];
                if (!header.Columns.Contains(column))
                {
                    continue;
                }
                foreach (DataRow row in header.Rows)
                {
                    if (row.RowState == DataRowState.Deleted || row[column] == DBNull.Value)
                    {
                        continue;
                    }
                    string code = row[column].ToString();
                    if (code.Length > 0 && !ApplyDataAuth(login, controlled[i, 1], code, "w"))
                    {
                        throw new UFBizException(string.Empty, string.Empty, "SelsaRo.U8.EX.AuthData.NoAuth", new string[] { "n1", code }, header.TableName, column);
                    }
                }
            }
            return true;
        }

        /// <summary>Whether the user holds the right ("r" or "w") to the archive record code; true when the archive is not under control.</summary>
        public static bool ApplyDataAuth(LoginService login, string busObject, string code, string right)
        {
            if (!IsControlled(login, busObject))
            {
                return true;
            }
            string codes = login.DataAuth.GetAuthString(busObject, string.Empty, right.ToUpperInvariant(), false);
            if (codes == null || codes.Trim().Length == 0)
            {
                return true;
            }
            return Array.IndexOf(codes.Split(','), "'" + code.Replace("'", "''") + "'") >= 0;
        }

        /// <summary>
        /// The voucher templates (DJMB) the user may use, as a parenthesised SQL value list; "" when the
        /// templates are not under permission control.
        /// </summary>
        public static string GetAuthDJMBList(LoginService login)
        {
            if (!OptionRepManager.Option(login.Context).bDJMBControl)
            {
                return string.Empty;
            }
            string codes = login.DataAuth.GetAuthString("DJMB", string.Empty, "W", false);
            if (codes == null || codes.Trim().Length == 0)
            {
                return string.Empty;
            }
            return codes == "1=2" ? "(null)" : "(" + codes + ")";
        }

        /// <summary>Checks that the user may use the voucher template; throws a UFBizException when not.</summary>
        public static void ApplyDJMBDataAuth(LoginService login, string templateId)
        {
            string list = GetAuthDJMBList(login);
            if (list.Length > 0 && Array.IndexOf(list.Trim('(', ')').Split(','), "'" + templateId.Replace("'", "''") + "'") < 0)
            {
                throw new UFBizException(string.Empty, string.Empty, "SelsaRo.U8.EX.AuthData.NoDJMBAuth", new string[] { "n1", templateId }, string.Empty, string.Empty);
            }
        }

        /// <summary>Whether the system options put the archive under permission control.</summary>
        private static bool IsControlled(LoginService login, string busObject)
        {
            AuthControlOpt opt = OptionRepManager.Option(login.Context).authControlOpt;
            switch (busObject.ToLowerInvariant())
            {
                case "customer": return opt.bCustomerControl;
                case "department": return opt.bDepartmentControl;
                case "person": return opt.bPersonControl;
                case "user": return opt.bOperatorControl;
                case "inventory": return opt.bInventoryControl;
                case "warehouse": return opt.bWarehouseControl;
                case "vendor": return opt.bVendorControl;
            }
            return true;
        }
    }
}

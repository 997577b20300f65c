using System;
using System.Data;
using SelsaRo.U8.EX.Framework.Auth;
using SelsaRo.U8.EX.Framework.ExceptionProNet;
using SelsaRo.U8.IM.Common;
using SelsaRo.U8.IM.Framework.SystemInfo;

namespace SelsaRo.U8.IM.Framework.Auth
{
    using LoginService = SelsaRo.U8.IM.Framework.LoginService.LoginService;

    /// <summary>
    /// The data permissions of the IM vouchers. A header names a vendor, a department, a business person and
    /// its maker; the IM options say which of them are under control. GetAuthString gives the SQL condition
    /// that limits a voucher list, ApplyDataAuth checks a voucher (or one code) against the rights an
    /// operation takes (read for queries, else write).
    /// </summary>
    public class IMDataAuthManager
    {
        private static string Right(OperationType operation)
        {
            return operation.IsReadOnly ? "r" : "w";
        }

        private static AuthOption Option(LoginService login)
        {
            SysInfo info = OptionRepManager.Option(login.Context);
            AuthOption auth = new AuthOption();
            auth.bOperatorControl = info.bOperatorControl;
            auth.bDepartmentControl = info.bDepartmentControl;
            auth.bInventoryControl = info.bInventoryControl;
            auth.bPersonControl = info.bPersonControl;
            auth.bVendorControl = info.bVendorControl;
            auth.bDJMBControl = info.bDJMBControl;
            return auth;
        }

        /// <summary>The condition on a voucher list (or a refer source, objectId) for an operation; "" when nothing is under control.</summary>
        public static string GetAuthString(LoginService login, string objectId, OperationType operation)
        {
            DataAuthManager.option = Option(login);
            return DataAuthManager.GetAuthString(login, objectId, operation.OperationEnum, AuthStringType.EXSQL, "IM");
        }

        /// <summary>Checks every controlled code of the voucher's header rows; throws a UFBizException naming the first one not allowed.</summary>
        public static bool ApplyDataAuth(LoginService login, DataSet data, string objectId, OperationType operation)
        {
            AuthOption auth = Option(login);
            object[,] columns =
            {
                { "cvencode", "Vendor", auth.bVendorControl },
                { "cdepcode", "Department", auth.bDepartmentControl },
                { "cpersoncode", "Person", auth.bPersonControl },
                { "cmaker", "User", auth.bOperatorControl },
            };
            DataTable header = data.Tables[0];
            for (int i = 0; i < columns.GetLength(0); i++)
            {
                string column = (string)columns[i, 0];
                if (!header.Columns.Contains(column))
                {
                    continue;
                }
                foreach (DataRow row in header.Rows)
                {
                    if (row.RowState != DataRowState.Deleted && !Allowed(login, (string)columns[i, 1], (bool)columns[i, 2], Convert.ToString(row[column]), Right(operation)))
                    {
                        throw new UFBizException(string.Empty, string.Empty, "SelsaRo.U8.EX.AuthData.NoAuth", new string[] { "n1", row[column].ToString() }, header.TableName, column);
                    }
                }
            }
            return true;
        }

        /// <summary>Whether the user holds the operation's right to one department, person or maker code.</summary>
        public static bool ApplyDataAuth(LoginService login, DataAuthEnum kind, string code, OperationType operation, string objectId)
        {
            AuthOption auth = Option(login);
            switch (kind)
            {
                case DataAuthEnum.Department:
                    return Allowed(login, "Department", auth.bDepartmentControl, code, Right(operation));
                case DataAuthEnum.Operator:
                    return Allowed(login, "Person", auth.bPersonControl, code, Right(operation));
                default:
                    return Allowed(login, "User", auth.bOperatorControl, code, Right(operation));
            }
        }

        /// <summary>The voucher templates (DJMB) the user may use, as a parenthesised SQL value list; "" when they are not under control.</summary>
        public static string GetAuthDJMBList(LoginService login)
        {
            if (!OptionRepManager.Option(login.Context).bDJMBControl)
            {
                return string.Empty;
            }
            return new U8DataAuthService().GetAuthString(login, new DataPermission("DJMB", "w"));
        }

        private static bool Allowed(LoginService login, string busObject, bool controlled, string code, string right)
        {
            if (!controlled || string.IsNullOrEmpty(code))
            {
                return true;
            }
            string codes = new U8DataAuthService().GetAuthString(login, new DataPermission(busObject, right));
            return codes.Length == 0 || Array.IndexOf(codes.Trim('(', ')').Split(','), "'" + code.Replace("'", "''") + "'") >= 0;
        }
    }
}

using System;
using System.Data;
using System.Data.SqlClient;
using SelsaRo.U8.EX.Framework.SystemInfo.SystemOption;
using SelsaRo.U8.Framework.LoginContext;

namespace SelsaRo.U8.IM.Framework.SystemInfo
{
    /// <summary>
    /// The IM system options of an account: the rows of its option table (cName, cValue) for IM and the
    /// common AA options, read by name as the EX options are (precision, voucher entry mode, floating
    /// rate rule, account values), with the permission controls at hand.
    /// </summary>
    [Serializable]
    public class SysInfo : SysOption
    {
        private const string OptionSql = "select cSysID, cName, cValue, cCaption from AccInformation where cSysID = 'IM' or cSysID = 'AA'";

        /// <summary>The options of the signed-in session's account.</summary>
        public SysInfo(CalledContext context)
            : base(Read(context))
        {
        }

        private static DataTable Read(CalledContext context)
        {
            string conn = new SelsaRo.U8.IM.Framework.LoginService.LoginService(context).UserInfo.ConnString;
            if (conn.StartsWith("Provider=", StringComparison.OrdinalIgnoreCase))
            {
                conn = conn.Substring(conn.IndexOf(';') + 1);
            }
            DataTable table = new DataTable("SystemOption");
            using (SqlConnection connection = new SqlConnection(conn))
            using (SqlDataAdapter adapter = new SqlDataAdapter(OptionSql, connection))
            {
                adapter.Fill(table);
            }
            return table;
        }

        public AuthControlOpt AuthControlOpt
        {
            get { return authControlOpt; }
        }

        public bool bOperatorControl
        {
            get { return authControlOpt.bOperatorControl; }
        }

        public bool bDepartmentControl
        {
            get { return authControlOpt.bDepartmentControl; }
        }

        public bool bInventoryControl
        {
            get { return authControlOpt.bInventoryControl; }
        }

        public bool bPersonControl
        {
            get { return authControlOpt.bPersonControl; }
        }

        public bool bVendorControl
        {
            get { return authControlOpt.bVendorControl; }
        }

        /// <summary>Whether an import order's prices are typed in rather than taken from the vendor price list.</summary>
        public bool bInputPriceByHand
        {
            get { return GetBool("bInputPriceByHand", false); }
        }
    }
}

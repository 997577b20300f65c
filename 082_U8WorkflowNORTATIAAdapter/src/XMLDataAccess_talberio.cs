/*
 * Two static lookups that each return an empty string when no row is found. GetOperatorFromUser
 * maps a person number to its user id through UserHrPersonContro in the account database.
 * GetOperatorName reads a user's name from ufsystem..UA_User. Each method opens its own
 * connection, runs a parameterised ExecuteScalar, and closes the connection in a finally block. A
 * null argument is sent as an empty string.
 */
using System.Data.SqlClient;
using UFIDA.U8.Audit.DataAccess;
using UFIDA.U8.Audit.BusinessInfo;
using UFIDA.U8.Audit.BusinessService;
using SelsaRo.U8.Framework.LoginContext;
using UFIDA.U8.WorkFlow.WorkList.Common;
using System.Data;
using UFIDA.U8.Workflow.Engine.DataAccess;
using System.Security.Cryptography;
using U8Workflow.NORTATIA.LogWriter;


namespace U8Workflow.NORTATIA.Adapter
{
    public class XMLDataAccess_talberio : XMLDataAccess
    {
        public static string GetOperatorFromUser(string userId, string accConnstring)
        {
            string cmdText = "select cUser_Id from UserHrPersonContro where cPsn_Num = @userId";

            object result = null;
            SqlConnection conn = new SqlConnection(accConnstring);
            SqlCommand cmd = new SqlCommand(cmdText, conn);
            cmd.CommandType = CommandType.Text;
            // A null userId is sent as an empty string, which matches no person number unless one
            // is stored empty.
            cmd.Parameters.AddWithValue("@userId", userId ?? string.Empty);
            conn.Open();
            try
            {
                result = cmd.ExecuteScalar();
            }
            finally
            {
                conn.Close();
            }

            // ExecuteScalar returns null when there is no row. A database NULL comes back as
            // DBNull, whose ToString is an empty string.
            if (result == null)
            {
                return string.Empty;
            }

            return result.ToString();
        }


        public static string GetOperatorName(string opID, string connString)
        {

            string cmdText = "select cUser_Name from ufsystem..UA_User where cUser_Id = @opID";
            object result = null;
            // The query text is written to the log before the connection is opened.
            U8Workflow.NORTATIA.LogWriter.LogHelper.WriterLog(cmdText);
            SqlConnection conn = new SqlConnection(connString);
            SqlCommand cmd = new SqlCommand(cmdText, conn);
            cmd.Parameters.AddWithValue("@opID", opID ?? string.Empty);
            conn.Open();
            try
            {
                result = cmd.ExecuteScalar();
            }
            finally
            {
                conn.Close();
            }

            if (result == null)
            {
                return string.Empty;
            }

            return result.ToString();
        }
    }
}

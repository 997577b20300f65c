// Content (row-level) authorization of the framework core (missing from the repo, written from its callers): which
// records of an authorization business object a user may see, read from the account database over SqlClient.
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Text.RegularExpressions;

namespace SelsaRo.U8.Framework.SecurityCommon
{
    public partial class ContentAuth
    {
        private readonly string connString;
        private readonly string userId;
        private readonly bool beWebCall;

        /// <param name="connString">the account database, as an OLE DB or a SqlClient connection string</param>
        public ContentAuth(string connString, string userId, bool beWebCall)
        {
            this.connString = Regex.Replace(connString ?? "", @"(^|;)\s*Provider\s*=[^;]*", "", RegexOptions.IgnoreCase).Trim(';');
            this.userId = userId;
            this.beWebCall = beWebCall;
        }

        /// <summary>
        /// The records of the business object the user holds rights to, as a quoted SQL value list ('01','02'):
        /// "" when the object is not under authorization control, "1=2" when the user holds none.
        /// </summary>
        public string GetAuthString(string busObId, string classCode, string operateTypeId, bool beNullAuthed)
        {
            using (SqlConnection conn = new SqlConnection(connString))
            {
                conn.Open();
                SqlCommand control = new SqlCommand("SELECT ISNULL(bAuthControl,0) FROM AA_BusObject WHERE cBusObId=@BusObId AND iAuthType=0", conn);
                control.Parameters.AddWithValue("@BusObId", busObId);
                object controlled = control.ExecuteScalar();
                if (controlled == null || !System.Convert.ToBoolean(controlled))
                    return "";
                SqlCommand held = new SqlCommand("SELECT cACCode FROM AA_HoldAuth WHERE cUser_Id=@UserId AND cBusObId=@BusObId"
                    + " AND (@ClassCode='' OR cClassCode=@ClassCode) AND (@FuncId='' OR cFuncId=@FuncId)", conn);
                held.Parameters.AddWithValue("@UserId", userId ?? "");
                held.Parameters.AddWithValue("@BusObId", busObId);
                held.Parameters.AddWithValue("@ClassCode", classCode ?? "");
                held.Parameters.AddWithValue("@FuncId", operateTypeId ?? "");
                List<string> codes = new List<string>();
                using (SqlDataReader reader = held.ExecuteReader())
                {
                    while (reader.Read())
                        codes.Add("'" + reader.GetString(0).Replace("'", "''") + "'");
                }
                return codes.Count == 0 ? "1=2" : string.Join(",", codes);
            }
        }
    }
}

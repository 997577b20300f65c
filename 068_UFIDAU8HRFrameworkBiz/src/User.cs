/*
 * Holds one user's id, name, email and mobile, filled from UFSystem..UA_User by GetUserName.
 */
using System.Data;
using UFIDA.U8.HR.Framework.DbAccess;

namespace UFIDA.U8.HR.Framework.Biz
{
    public class User:BizBase
    {
        private string _userid="";

        public string Userid
        {
            get { return _userid; }
            set { _userid = value; }
        }

        private string _username="";

        public string Username
        {
            get { return _username; }
            set { _username = value; }
        }

        private string _useremail="";

        public string Useremail
        {
            get { return _useremail; }
            set { _useremail = value; }
        }

        private string _usermobile="";

        public string Usermobile
        {
            get { return _usermobile; }
            set { _usermobile = value; }
        }

        public string GetUserName(string id)
        {
            IDbSession s = GetSimpleDbSession();
            // isnull turns missing columns into empty strings, and only the zh-cn locale row is
            // read.
            string sql = string.Format("SELECT isnull(cuser_id,'') as cuser_id,isnull(cuser_name,'') as cuser_name,isnull(cuseremail,'') as cuseremail,isnull(cuserhand,'') as cuserhand "
                                           +" FROM UFSystem..UA_User where localeid='zh-cn' and cuser_id={0}", DataChecker.QuotedStr(id));
            DataTable dt = s.GetDataTable(sql);
            // When no row matches, the properties keep their earlier values (empty strings on a
            // new object), so the returned name may come from a previous lookup on the same
            // instance.
            if (dt.Rows.Count > 0)
            {
                DataRow dr = dt.Rows[0];
                this.Userid = DataChecker.ToStr(dr["cuser_id"]);
                this.Username = DataChecker.ToStr(dr["cuser_name"]);
                this.Useremail = DataChecker.ToStr(dr["cuseremail"]);
                this.Usermobile = DataChecker.ToStr(dr["cuserhand"]);
            }
            return Username;
        }

    }
}

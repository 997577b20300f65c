using UFIDA.U8.UAP.Services.BizDAE;

namespace UFIDA.U8.UAP.Common
{
    /// <summary>
    /// The session the platform's tools work in: account, year, operator, the account database
    /// (OLE DB form as the login gives it, and its SqlClient form) and, in the IDE, the project.
    /// </summary>
    public class LoginInfo
    {
        private string _ufDbName;

        public LoginInfo(object u8Login, string accID, string accName, string year, string userID, string userName,
            string server, string ufDbName, string languageID)
        {
            this.U8Login = u8Login;
            this.AccID = accID;
            this.AccName = accName;
            this.Year = year;
            this.UserID = userID;
            this.UserName = userName;
            this.Server = server;
            this._ufDbName = ufDbName;
            this.LanguageID = languageID;
        }

        public object U8Login { get; private set; }
        public string AccID { get; private set; }
        public string AccName { get; private set; }
        public string Year { get; private set; }
        public string UserID { get; private set; }
        public string UserName { get; private set; }
        public string Server { get; private set; }
        public string LanguageID { get; private set; }

        /// <summary>The development project the IDE works in.</summary>
        public string ProjectID { get; set; }

        /// <summary>The account database as the login gives it (OLE DB form).</summary>
        public string UFDataConStr
        {
            get { return _ufDbName; }
        }

        /// <summary>The account database for SqlClient.</summary>
        public string UFDataSqlConStr
        {
            get { return new RegexUtil().GetNetDBConnStr(_ufDbName); }
        }
    }
}

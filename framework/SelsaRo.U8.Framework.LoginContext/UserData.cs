using System;
using System.Collections;

namespace SelsaRo.U8.Framework.LoginContext
{
    /// <summary>
    /// The signed-in user's session: user, account (AccID, iYear, iMonth), operating date,
    /// language, the account database connection string and the servers it runs on. Sign-in
    /// fills it and keeps it, encrypted, under the session's uuid.
    /// </summary>
    [Serializable]
    public class UserData
    {
        public string UserId;
        public string UserName;
        public string Password;
        public string uuid;
        public string DataSource;
        public string ConnString;
        public Hashtable SecondConnString;
        public string AccID;
        public string AccName;
        public string iYear;
        public int iMonth;
        public string operDate;
        public string LanguageID;
        public string cSubID;
        public string AppServer;
        public string AppServerSerial;
        public string RightServer;
        public string WorkStationSerial;
        public Hashtable ProtocolPort;
        public bool IsCompanyVer;
        public bool IsAdmin;
        public string EmployeeId;
        public string EntTypeID;
        public string Roles;
        public string BarCode;
        public string Customer;
        public _AuditorContext Auditor;
    }
}

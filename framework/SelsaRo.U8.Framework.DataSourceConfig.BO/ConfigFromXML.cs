using System;
using System.Collections;
using System.Data.SqlClient;
using System.Xml;
using selsaro.VariousTech.securityAndCreditIdentity;

namespace SelsaRo.U8.Framework.DataSourceConfig.BO
{
    /// <summary>
    /// The data sources of the application server, from &lt;install path&gt;\AppServer\DataSourceConfig.xml:
    /// &lt;DataSources&gt;&lt;DataSource Name=".." Server=".." User=".." Password=".." ConnectTimeout="seconds" /&gt;...;
    /// the first is the default.
    /// A data source is named "name@account" ("#" for the default source or for no account).
    /// </summary>
    public class ConfigFromXML
    {
        private static XmlNodeList DataSources()
        {
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.Load(new U8SystemInfo().CurrentInsPath() + "\\AppServer\\DataSourceConfig.xml");
            return doc.DocumentElement.SelectNodes("DataSource");
        }

        private static XmlElement Find(string name)
        {
            XmlNodeList sources = DataSources();
            foreach (XmlElement source in sources)
            {
                if (name == "#" || string.Compare(source.GetAttribute("Name"), name, true) == 0)
                {
                    return source;
                }
            }
            return null;
        }

        /// <summary>
        /// The connection string of an account ("name@account") in the year of operDate ("yyyy-MM-dd", or
        /// "yyyy-MM-dd@year" for another year), or of the UFSystem database when no account or date is given;
        /// "" for an unknown data source.
        /// </summary>
        public static string GetConnectionString(string dataSource, string operDate, string languageId)
        {
            string[] names = (dataSource ?? "").Split('@');
            XmlElement source = Find(names[0]);
            if (source == null)
            {
                return "";
            }
            string account = names.Length > 1 && names[1] != "#" ? names[1] : "";
            string year = "";
            if (operDate != null && operDate.Length >= 4)
            {
                string[] dates = operDate.Split('@');
                year = dates.Length > 1 && dates[1].Length != 0 ? dates[1] : dates[0].Substring(0, 4);
            }
            string catalog = account.Length != 0 && year.Length != 0 ? "UFDATA_" + account + "_" + year : "UFSystem";
            string timeout = source.GetAttribute("ConnectTimeout");
            return "Provider=SQLOLEDB;data source=" + source.GetAttribute("Server") + ";initial catalog=" + catalog
                + ";Connect Timeout=" + (timeout.Length == 0 ? "30" : timeout) + ";user id=" + source.GetAttribute("User") + ";password=" + source.GetAttribute("Password");
        }

        /// <summary>The names of all data sources.</summary>
        public static ArrayList GetDataSourceCode()
        {
            return GetDataSourceCode(false);
        }

        /// <summary>All data sources, with their accounts when asked.</summary>
        public static ArrayList GetDataSourceCode(bool isGetAccInfos)
        {
            return GetDataSourceCode(isGetAccInfos, null);
        }

        /// <summary>The data sources that know the user (all when userId is null), with their accounts when asked.</summary>
        public static ArrayList GetDataSourceCode(bool isGetAccInfos, string userId)
        {
            DataSourceVerifyArgs args = new DataSourceVerifyArgs();
            args.IsGetAccInfos = isGetAccInfos;
            args.UserId = userId;
            return GetDataSourceCode(ref args);
        }

        /// <summary>
        /// The data sources whose UFSystem holds the user with this password (args.Password, as kept); when none,
        /// ErrDescript says why: U8.AA.LoginBO.ErrorPassword (a wrong password) or U8.AA.LoginBO.UserInvalidate2.
        /// </summary>
        public static ArrayList GetDataSourceCode(ref DataSourceVerifyArgs args)
        {
            ArrayList result = new ArrayList();
            bool wrongPassword = false;
            foreach (XmlElement source in DataSources())
            {
                DataSourceContext context = new DataSourceContext();
                context.PhysicsName = source.GetAttribute("Name");
                if (args.UserId == null && !args.IsGetAccInfos)
                {
                    result.Add(context);
                    continue;
                }
                string conn = GetConnectionString(context.PhysicsName, null, null);
                using (SqlConnection sql = new SqlConnection(conn.Substring(conn.IndexOf(';') + 1)))
                {
                    sql.Open();
                    if (args.UserId != null)
                    {
                        SqlCommand user = new SqlCommand("SELECT cPassword FROM UA_User WHERE cUser_Id=@UserId AND (nState=0 OR nState IS NULL)", sql);
                        user.Parameters.AddWithValue("@UserId", args.UserId);
                        object kept = user.ExecuteScalar();
                        if (kept == null)
                        {
                            continue;
                        }
                        if (args.Password != null && Convert.ToString(kept) != args.Password)
                        {
                            wrongPassword = true;
                            continue;
                        }
                    }
                    if (args.IsGetAccInfos)
                    {
                        using (SqlDataReader accounts = new SqlCommand("SELECT cAcc_Id, cAcc_Name FROM UA_Account", sql).ExecuteReader())
                        {
                            while (accounts.Read())
                            {
                                context.Accounts[accounts.GetString(0)] = accounts.GetString(1);
                            }
                        }
                    }
                }
                result.Add(context);
            }
            if (result.Count == 0 && args.UserId != null)
            {
                args.ErrDescript = wrongPassword ? "U8.AA.LoginBO.ErrorPassword" : "U8.AA.LoginBO.UserInvalidate2";
            }
            return result;
        }
    }
}

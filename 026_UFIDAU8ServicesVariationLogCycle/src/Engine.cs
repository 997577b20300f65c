/*
 * Serves as a COM entry point that builds variation-log report data for one account and year.
 * Alert parses the schedule XML into account, year and a client-style connection string, then
 * rewrites that string for .NET aimed at the UFDATA_account_year database. It logs the start, runs
 * Data4VariationReport.ProduceData and returns an alert reply. Each step feeds the next through
 * locals, so parsing must come first.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;
using System.Xml;


using UFIDA.U8.Services.VariationLogReport;
using UFIDA.U8.UAP.Services.ReportResource;

namespace UFIDA.U8.Services.VariationLogCycleRun
{
    /// <summary>
    /// With ClassInterfaceType.None, COM clients reach this class only through the IEngine dual
    /// interface.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    public class Engine : IEngine
    {
        public Engine()
        {
        }

        #region IEngine 成员

        public string Alert(string xml)
        {
            // These stay empty if the root element is not AlertSchedule, which yields the catalog
            // "UFDATA__".
            string account = string.Empty;
            string year = string.Empty;
            string connStringCom = string.Empty;
            //1.从配置文件的xml中获得帐套号，年度，数据库的连接通用的ConnString字符串
            GetConnStringInfoFrom(xml, ref account, ref year, ref connStringCom);
            //2.数据库的连接通用的ConnString字符串的组装(C/S的Connstring转个.net下面的ConnString的字符串/并且确定库名的使用)
            string connString = GetConnStringNet(account, year, connStringCom);
            //3.日志的记录开始
            LogInfo(account, year);
            //4.数据的生成
            Data4VariationReport.ProduceData(connString);

            // Success is always 0 and descriptions are empty, while account and year are inserted
            // into the reply as-is.
            return string.Format("<alert success=\"{0}\" description=\"\" account=\"{1}\" year=\"{2}\"><mail description=\"\"/><sms description=\"\"/></alert>",
                0, account, year);
        }

        /// <summary>
        /// 执行前的日志记录
        /// </summary>
        /// <param name="cAccId"></param>
        /// <param name="cYear"></param>
        private void LogInfo(string cAccId, string cYear)
        {
            Logger logger = Logger.GetLogger("VariationReport");
            logger.Info(string.Format("开始执行数据变更日志报表生成数据任务,帐套号:{0}年度:{1}", cAccId, cYear));
            // The logger is closed right after the single entry, so each call opens and releases
            // it.
            logger.Close();
        }

        /// <summary>
        /// 根据C/S的Connstring转个.net下面的ConnString的字符串/并且确定库名的使用
        /// </summary>
        /// <param name="account">帐套号</param>
        /// <param name="year">年度</param>
        /// <param name="connStringCom">C/S的Connstring</param>
        /// <returns></returns>
        private string GetConnStringNet(string account, string year, string connStringCom)
        {
            string connStringCom2 = connStringCom;
            //库的装配
            String database = "UFDATA_" + account + "_" + year;
            //Connstring的装配(返回此类型的Connstring信息)

            StringBuilder connstring = new StringBuilder();
            // Only whitelisted keys survive, and any other key, such as a supplied catalog, is
            // dropped.
            foreach (string cur in connStringCom2.Split(new char[] { ';' }))
            {
                if (cur != null && cur != string.Empty)
                {
                    int equalIndex = cur.IndexOf("=");
                    // An entry with no '=' gives IndexOf -1, and Substring then throws
                    // ArgumentOutOfRangeException.
                    string newStr = cur.Substring(0, equalIndex);
                    // Keys match case-insensitively but untrimmed, so " Data Source" with a
                    // leading space is dropped, while matched entries are copied verbatim.
                    if (newStr.ToLower() == "persist security info" || newStr.ToLower() == "data source" || newStr.ToLower() == "user id" || newStr.ToLower() == "pwd" || newStr.ToLower() == "current language")
                    {
                        if (connstring.Length > 0) connstring.Append(";");
                        connstring.Append(cur);
                    }
                    else if (newStr.ToLower() == "connect timeout")
                    {
                        if (connstring.Length > 0) connstring.Append(";");
                        // The supplied timeout is replaced, because in SqlClient 0 means wait
                        // without limit.
                        connstring.Append("Connect Timeout=0");
                    }
                    else if (newStr.ToLower() == "password")
                    {
                        //连接的标识，兼容旧的系统
                        if (connstring.Length > 0) connstring.Append(";");
                        connstring.Append("Password=");
                        // Everything after the first '=' is kept, so "password=a=b" becomes
                        // "Password=a=b".
                        connstring.Append(cur.Substring(equalIndex + 1, cur.Length - equalIndex - 1));
                    }
                }
            }
            if (connstring.Length > 0) connstring.Append(";");
            // For example, account 001 and year 2015 give "initial catalog=UFDATA_001_2015".
            connstring.Append("initial catalog=" + database); 
            return connstring.ToString();
        }

        /// <summary>
        /// 从配置文件的xml中获得帐套号，年度，连接的ConnectString
        /// </summary>
        /// <param name="xml"></param>
        /// <param name="account"></param>
        /// <param name="year"></param>
        /// <param name="connStringCom"></param>
        private void GetConnStringInfoFrom(string xml, ref string account, ref string year, ref string connStringCom)
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(xml);
            XmlElement element = doc.DocumentElement;
            if (element.Name == "AlertSchedule")
            {
                // A missing attribute makes the indexer return null, so .Value throws
                // NullReferenceException.
                account = element.Attributes["account"].Value;
                year = element.Attributes["year"].Value;
                connStringCom = element.Attributes["ConnString"].Value;
            }
        }
    }
    #endregion




}

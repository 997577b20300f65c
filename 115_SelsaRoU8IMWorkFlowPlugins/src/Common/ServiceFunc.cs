/*
 * Static helpers the audit plugins share for database and key-set work. They build a login service
 * and a new connection, run the guarded iFlowState update, read the timestamp back, read and write
 * Key elements in the flow key set, and show a message box. UpdateFlowField and GetUftsField
 * render ufts through the same convert expression. The string read back after one action therefore
 * compares equal in the next action's check.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using System.Xml;
using System.Resources;
using System.Resources.Tools;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using SelsaRo.U8.IM.Framework.LoginService;
using SelsaRo.U8.Framework.LoginContext;

namespace SelsaRo.U8.IM.WorkFlowPlugins.Common
{
	/// <summary>
	/// ServiceFunction.
	/// </summary>
	
    internal class ServiceFunc
    {

        public static LoginService GetLoginService(CalledContext calledCtx)
        {
            return new LoginService(calledCtx);
        }

        //载入的PlugIn被释放掉，无法获取原始连接
        public static SqlConnection GetNewConnection(LoginService login)
        {
            string connStr = login.UserInfo.ConnString;
            // Keeps everything after the first semicolon. Example: "A=1;Data Source=x" becomes
            // "Data Source=x". With no semicolon, IndexOf gives -1 and the whole string is kept.
            connStr = connStr.Substring(connStr.IndexOf(";", 0) + 1);
            // Returned unopened; each caller opens and disposes it.
            return new SqlConnection(connStr);
        }
        
        public static bool UpdateFlowField(SqlConnection conn, string table, int voucherid, int flowstate, int returncount, ref string errstr, string Ufts)
        {
            try
            {
                // When both values are -100, nothing is written and the call counts as success.
                if (flowstate == -100 && returncount == -100)
                    return true;
                SqlCommand cmd = new SqlCommand();
                StringBuilder sb = new StringBuilder();
                cmd.Connection = conn;
                cmd.CommandType = CommandType.Text;
                sb.Append("update " + table + " set ");
                // The SET list takes whichever columns are not -100. Example: flowstate 2,
                // returncount -100 and id 5 give "update t set iFlowState = 2 where id=5".
                if (flowstate != -100)
                    sb.Append("iFlowState = " + flowstate);
                if (flowstate != -100 && returncount != -100)
                    sb.Append(",iReturnCount = " + returncount);
                else
                {
                    if (returncount != -100)
                        sb.Append("iReturnCount = " + returncount);
                }
                sb.Append(" where id=" + voucherid);
                // A null or blank Ufts skips the timestamp match, so the update applies whatever
                // the row's current timestamp.
                if (Ufts != null && Ufts.Trim() != "")
                {
                    sb.Append(" and convert(nchar, convert(money,ufts), 2)=@ufts");
                    cmd.Parameters.AddWithValue("@ufts", Ufts);
                }

                cmd.CommandText = sb.ToString();
                int res = cmd.ExecuteNonQuery();
                // Zero rows means the id is gone or its timestamp no longer matches; both cases
                // are reported as failure with a fixed message.
                if (1 > res)
                {
                    errstr = "源单已经被修改或者删除，不能执行当前操作。";
                    return false;
                }
                return true;
            }
            catch (Exception e)
            {
                errstr = e.Message;
                return false;
            }
        }

        /// <summary>
        /// Returns the timestamp in the text form UpdateFlowField compares against. If no row
        /// matches, ExecuteScalar returns null, ToString throws, and the calling action's catch
        /// reports it.
        /// </summary>
        public static string GetUftsField(SqlConnection conn, string table, int voucherid)
        {
            SqlCommand cmd = new SqlCommand();
            StringBuilder sb = new StringBuilder();

            cmd.Connection = conn;
            cmd.CommandType = CommandType.Text;
            sb.Append("select convert(nchar, convert(money,ufts), 2) as ufts from " + table);
            sb.Append(" where id=" + voucherid);
            cmd.CommandText = sb.ToString();
            object b = cmd.ExecuteScalar();
            return b.ToString();
        }

        /// <summary>
        /// Parses the whole key set on every call. An absent key gives null, while text that will
        /// not parse or has a repeated key name gives an empty string.
        /// </summary>
        public static string GetFlowXmlInfo(string BizData, string BizName)
        {
            try
            {
                KeySetDataReader ksdr = new KeySetDataReader(BizData);
                return ksdr[BizName];

            }
            catch (Exception)
            {
                return "";
            }
        }

        /// <summary>
        /// Returns BizData with the value of the Key named BizName set to BizValue (the Key is added
        /// when absent). Any parse error returns BizData unchanged.
        /// </summary>
        public static string SetFlowXmlInfo(string BizData, string BizName, string BizValue)
        {
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;
                doc.LoadXml(BizData);
                XmlElement key = null;
                // When several Key elements share the name, the last one found is updated.
                foreach (XmlElement e in doc.GetElementsByTagName("Key"))
                    if (e.GetAttribute("name") == BizName)
                        key = e;
                if (key == null)
                {
                    key = (XmlElement)doc.DocumentElement.AppendChild(doc.CreateElement("Key"));
                    key.SetAttribute("name", BizName);
                }
                key.SetAttribute("value", BizValue);
                return doc.OuterXml;
            }
            catch (Exception)
            {
                return BizData;
            }
        }

        //自己写的messagebox 
        [DllImport("user32")]
        public static extern int ReplyMessage(int lReply);
        /// <summary>
        /// Shows a modal box with a fixed caption. When bReply is true, it first answers any
        /// message sent from another thread that is waiting on this one.
        /// </summary>
        public static void ShowMessageBox(string str, bool bReply)
        {
            if(bReply)
                ReplyMessage(2);    //消除IdleReset弹出对话框非阻塞问题
            System.Windows.Forms.MessageBox.Show(str,"进口管理");
        }
	}
}

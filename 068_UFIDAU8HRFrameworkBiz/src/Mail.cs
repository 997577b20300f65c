/*
 * Sends notices to users by three routes: a row inserted into ufsystem..ua_message, an SMTP mail
 * built from the stored mail configuration, and an SMS posted through MessageClient. The routes
 * share no state; each call builds its own session, client or message. SendEmail reports problems
 * by throwing, while SendMessage returns a status text and never throws.
 */
using System;

using UFMail8Config.Net;
using System.Net.Mail;
using System.Net;
using Microsoft.Win32;
using UFIDA.U8.HR.Framework.DbAccess;
using UFIDA.U8.Pub.MessageCenter;

namespace UFIDA.U8.HR.Framework.Biz
{
    public class Mail:BizBase
    {
        [System.Runtime.InteropServices.DllImport("U8SMSClient.DLL", EntryPoint = "SMSCall", ExactSpelling = true, CharSet = System.Runtime.InteropServices.CharSet.Ansi, SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U8)]
        internal static extern long SMSCall([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPStr), System.Runtime.InteropServices.In]
            string strServer, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPArray), System.Runtime.InteropServices.Out]
            char[] strOut, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPStr), System.Runtime.InteropServices.In]
            string strIn);
      
        
        public Mail()
        {
        }

        /// <summary>
        /// Passes a fixed message type id; the four-argument overload holds the insert.
        /// </summary>
        public void SendPortal(string to, string subject, string body)
        {
            SendPortal(to, subject, body, "312031");
        }

        public void SendPortal(string to, string subject, string body,string typeid)
        {


            // The row gets a database-generated id and send time, sender admin, 30 in nvalidday, 0
            // in bhasread and nurgent, and the account and year from CsLogin; typeid goes through
            // DataChecker.ToInt before being concatenated.
            string sql = "insert ufsystem..ua_message(cmsgid,nmsgtype,cmsgtitle,cmsgcontent,csender,creceiver,dsend,nvalidday,bhasread,nurgent,account,year)values(newid()," + DataChecker.ToInt(typeid) + ","
                                                      + DataChecker.QuotedStr(subject) + "," + DataChecker.QuotedStr(body) + ",N'admin'," + DataChecker.QuotedStr(to) + ",getdate(),30,0,0," + DataChecker.QuotedStr(UserSession.CsLogin.cAcc_Id) + "," + DataChecker.QuotedStr(UserSession.CsLogin.cIYear) + ") ";
            this.GetSimpleDbSession().Exec(sql);
        }
        public void SendEmail(string to, string subject, string body, bool ishtml)
        {
            // ReadConfig must run before bSetup and the server settings are read; with no
            // configured server, or a null or empty recipient, the method throws before any
            // connection is made.
            CUFMailCfgClass de = new CUFMailCfgClass();
            de.ReadConfig();

            if (!de.bSetup)
            {
                throw new Exception("请设置邮件服务器!");
            }
            if (to == "" || to == null)
            {
                throw new Exception("请填写收信人地址!");
            }

            // The sender is always the configured sUserAddr, not something the caller chooses.
            MailMessage mail = new MailMessage(de.sUserAddr, to, subject, body); 
            mail.IsBodyHtml = ishtml;
            string username = de.sMailUser;
            string password = de.sMailPassword;
            string server = de.sSmtp;
            SmtpClient sc = new SmtpClient(server);
            sc.Credentials = new NetworkCredential(username, password);
            sc.DeliveryMethod = SmtpDeliveryMethod.Network;
            // Any send failure is replaced by a general Exception with a fixed text and no inner
            // exception, so callers lose the SMTP detail.
            try
            {
                sc.Send(mail);
            }
            catch (Exception)
            {
                throw new Exception("邮件发送不成功，请检查邮件服务器配置！");
            }
        }

        private string GetServer(string cSubKey, string cItem)
        {
            RegistryKey cKeyAccount = Registry.LocalMachine.OpenSubKey(cSubKey);
            //取出指定的项
            string strServer = string.Empty;
            //此处有可能不成功
            if (cKeyAccount != null) strServer = (string)cKeyAccount.GetValue(cItem);
            return strServer;
        }

        public string SendMessage(string strServer, string strIn)
        {
            MessageClient commCase = null;
            // strServer is used as the mobile number; an empty number or empty text returns the
            // error text without posting.
            if ((strServer == string.Empty) || (strIn == string.Empty))
            {
                return "手机号码或短信内容为空!";
                
            }
            try
            {
                if (commCase == null)
                {
                    commCase = new MessageClient();
                }
                // strIn is wrapped in CDATA so markup characters in the text do not break the
                // message XML, while strServer is inserted as is into the Mobile element.
                commCase.PostMessage(MsgType.mtSMS, 
                    "<?xml version='1.0' encoding='UTF-8'?><MessageHeader xmlns='UFIDA.U8.Pub.MessageCenter'><Receiver><Assigned><Mobile>" + strServer + "</Mobile></Assigned></Receiver></MessageHeader>",
                    "<?xml version='1.0' encoding='utf-8'?><Message xmlns='UFIDA.U8.Pub.MessageCenter'><Subject></Subject><Context><![CDATA[" + strIn + "]]></Context></Message>");
                

                // Success here means only that PostMessage returned without throwing.
                return "短信发送成功!";
            }
            catch (Exception)
            {
                return "短信发送失败!";
            }

        }



    }
}

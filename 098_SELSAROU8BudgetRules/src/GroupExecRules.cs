/*
 * Reports a group's execution figures upward. GetExecData asks MakingRules.ExecBudgetDataUp for
 * the sender's execution DataSet and wraps its XML, together with a CreateHeadDataSet header, in a
 * Root element. The three public methods then send that package by URL, send it by mail, or return
 * it as bytes. A null DataSet yields the string "NotOk", after the MakingRules ShareString has
 * been appended to this object's ShareString.
 */
using System;
using System.Data;
using System.Data.SqlClient;

using SELSARO.U8.Budget.Common.Data;
using SELSARO.U8.Budget.Access;
using SELSARO.U8.Budget.SystemFramework;

namespace SELSARO.U8.Budget.Rules
{
    public class GroupExecRules : GroupBGRules
    {
        /// <summary>
        /// Login used to open a GroupBGAccess for each send.
        /// </summary>
        private LoginData mLogin;
        public GroupExecRules(LoginData login)
            : base(login)
        {
            mLogin = login;
        }

        // <获得集团执行数上报数据>
        public string GetExecData(string sendOrganCode, string receiveOrgCode, string date)
        {
            string strMingXi = "";
            DataSet ds = new DataSet();

            MakingRules mr = new MakingRules(this.AccountSqlConnectionString);

            ds = mr.ExecBudgetDataUp(sendOrganCode);

            if (ds != null)
            {
                strMingXi = ds.GetXml();
            }
            else
            {
                // Appending the rules object's ShareString keeps its explanation of the failure
                // available to callers of this object.
                this.ShareString += mr.ShareString;
                return "NotOk";
            }

            //拼装数据包
            string strTou = CreateHeadDataSet(sendOrganCode, receiveOrgCode, 12, date, "");

            // Package shape is <Root>, then the header, then the DataSet XML, then </Root>.
            String strMessage = "<Root>";
            strMessage += strTou;
            strMessage += strMingXi;
            strMessage += "</Root>";

            return strMessage;
        }

        // <集团执行数上报>
        public string ExecDataUp(string sendOrgCode, string receiveOrgCode, string date, string URL)
        {
            string strMessage = GetExecData(sendOrgCode, receiveOrgCode, date);
            // The URL and mail variants both return this same refusal text when there is no
            // execution data.
            if (strMessage.Equals("NotOk"))
            {
                return "没有执行数,不能上报";
            }

            using (GroupBGAccess mgAccess = new GroupBGAccess(mLogin))
            {
                // Sent as the execution data type to receiveOrgCode at URL. GroupBGAccess is
                // disposed after the call.
                return mgAccess.Up((int)BudgetDataType.TYPE_ZXSSJ, receiveOrgCode, strMessage, date, URL);
            }
        }

        // <集团执行数上报-Mail>
        public string ExecDataUp_Mail(string sendOrgCode, string receiveOrgCode, string date, string cEmail, string fileName)
        {
            string strMessage = GetExecData(sendOrgCode, receiveOrgCode, date);
            if (strMessage.Equals("NotOk"))
            {
                return "没有执行数,不能上报";
            }

            using (GroupBGAccess mgAccess = new GroupBGAccess(mLogin))
            {
                return mgAccess.Up_Mail((int)BudgetDataType.TYPE_ZXSSJ, receiveOrgCode, strMessage, date, cEmail, fileName);
            }
        }

        // <集团执行数上报-file>
        public byte[] ExecDataUp_File(string sendOrgCode, string receiveOrgCode, string date)
        {
            string strMessage = GetExecData(sendOrgCode, receiveOrgCode, date);
            if (strMessage.Equals("NotOk"))
            {
                // Null tells the file caller there is no execution data.
                return null;
            }
            return GetFile(strMessage);
        }
    }
}

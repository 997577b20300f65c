/*
 * Builds XML packages for group budget reporting. Each package is sent by URL, sent by mail
 * through GroupBGAccess, or returned as bytes through GetFile. Two private builders gather a
 * DataSet: budget data through MakingRules.BudgetDataUp, or audit results through
 * MakingAccess.BudgetAuditingDown. Each builder turns the DataSet into XML and wraps it, together
 * with a CreateHeadDataSet header, inside a Root element. When the DataSet is null the builder
 * returns the string "NotOk", which every public method checks first and turns into a refusal
 * message or a null byte array.
 */
using System;
using System.Data;
using System.Data.SqlClient;

using SELSARO.U8.Budget.Common.Data;
using SELSARO.U8.Budget.Access;
using SELSARO.U8.Budget.SystemFramework;

namespace SELSARO.U8.Budget.Rules
{
    // <集团数据上报>
    public class GroupDataRules : GroupBGRules 
    {
		#region  <变量>
        /// <summary>
        /// Kept so that GroupBGAccess and AccessBase are opened with the same login given to the
        /// base class.
        /// </summary>
        private LoginData mLogin;
		#endregion

        // <构造函数>
        public GroupDataRules(LoginData login)
            : base(login)
        {
            this.mLogin = login;
        }

        // <获得预算上报数据>
        private string GetBudgetData(string sendOrgCode, string receiveOrgCode, string versionCode, string date)
        {
            DataSet ds = new DataSet();
            MakingRules mr = new MakingRules(AccountSqlConnectionString);
            // The empty DataSet created above is replaced by this result. A null result is handled
            // below.
            ds = mr.BudgetDataUp(versionCode, sendOrgCode);

            string strMingXi = "";

            if (ds != null)
            {
                strMingXi = ds.GetXml();
            }
            else
            {
                // NotOk is a sentinel that callers compare against. A real package starts with
                // <Root>, so it can never equal this value.
                return "NotOk";
            }

            //拼装数据包
            string strTou = CreateHeadDataSet(sendOrgCode, receiveOrgCode, 4, date, "");

            // Resulting shape is <Root>, then the header XML, then the DataSet XML, then </Root>.
            string strMessage = "<Root>";
            strMessage += strTou;
            strMessage += strMingXi;
            strMessage += "</Root>";

            return strMessage;
        }

        // <预算上报数据-file>
        public byte[] BudgetDataUp_File(string sendOrgCode, string receiveOrgCode, string versionCode, string date)
        {
            string strMessage = GetBudgetData(sendOrgCode, receiveOrgCode, versionCode, date);

            // No data means no file, so null is returned instead of bytes.
            if (strMessage.Equals("NotOk"))
            {
                return null;
            }

            return GetFile(strMessage);
        }

        // <预算上报数据-Mail>
        public string BudgetDataUp_Mail(string sendOrgCode, string receiveOrgCode, string versionCode, string date, string cEmail, string fileName)
        {
            string strMessage = GetBudgetData(sendOrgCode, receiveOrgCode, versionCode, date);
            if (strMessage.Equals("NotOk"))
            {
                // The refusal text appends the ShareString of an AccessBase opened on the account
                // database connection.
                using (AccessBase ab = new AccessBase(this.mLogin.AccountDatabaseConnectionString))
                {
                    return "不能上报：" + ab.ShareString;
                }
            }
            using (GroupBGAccess mgAccess = new GroupBGAccess(this.mLogin))
            {
                // Passes the package as the budget data type to Up_Mail, along with the recipient
                // address and file name.
                return mgAccess.Up_Mail((int)BudgetDataType.TYPE_YSSJ, receiveOrgCode, strMessage, date, cEmail, fileName);
            }

        }

        // <预算上报>
        public string BudgetDataUp(string sendOrgCode, string receiveOrgCode, string versionCode, string date, string URL)
        {
            string strMessage = GetBudgetData(sendOrgCode, receiveOrgCode, versionCode, date);

            if (strMessage.Equals("NotOk"))
            {
                using (AccessBase ab = new AccessBase(this.mLogin.AccountDatabaseConnectionString))
                {
                    // Unlike the mail variant, this returns a fixed reason text.
                    return "不能上报：没有预算数据或预算数据没有审批通过!";
                }
            }

            GroupBGAccess mgAccess = new GroupBGAccess(this.mLogin);
            // Sends the package to URL as budget data addressed to receiveOrgCode.
            return mgAccess.Up((int)BudgetDataType.TYPE_YSSJ, receiveOrgCode, strMessage, date, URL);
        }

        // <获得预算审批下载数据>
        private string GetBudgetAuditDownData(string superOrganCode, string versionCode, string OrganCode, string date)
        {
            string strMingXi = "";
            DataSet dsDown = new DataSet();

            using (MakingAccess ma = new MakingAccess(AccountSqlConnectionString))
            {
                // The audit DataSet comes from MakingAccess directly, and MakingAccess is disposed
                // when the using block ends.
                dsDown = ma.BudgetAuditingDown(versionCode, OrganCode);
            }

            if (dsDown != null)
            {
                strMingXi = dsDown.GetXml();
            }
            else
            {
                return "NotOk";
            }

            //拼装数据包
            string strTou = CreateHeadDataSet(superOrganCode, OrganCode, 6, date, "");

            // The header runs from superOrganCode to OrganCode, which is the direction of the
            // download. The envelope has the same Root shape as the upload.
            string strMessage = "<Root>";
            strMessage += strTou;
            strMessage += strMingXi;
            strMessage += "</Root>";

            return strMessage;
        }

        // <预算审批下发>
        public string BudgetAuditingDown(string superOrganCode, string versionCode, string OrganCode, string OrganName, string date, string URL)
        {
            string strMessage = GetBudgetAuditDownData(superOrganCode, versionCode, OrganCode, date);
            if (strMessage.Equals("NotOk"))
            {
                // The refusal names the organisation that has no audit data.
                return OrganCode + "没有审批数据,不能下发";
            }

            using (GroupBGAccess mgAccess = new GroupBGAccess(this.mLogin))
            {
                // Sent as the audit data type to OrganCode at URL, with the last argument left
                // empty.
                return mgAccess.Down((int)BudgetDataType.TYPE_YSSP, OrganCode, date, strMessage, URL, "");
            }
        }

        // <预算审批下发-Mail>
        public string BudgetAuditingDown_Mail(string superOrganCode, string versionCode, 
            string OrganCode, string OrganName, string date, string cEmail, string fileName)
        {
            string strMessage = GetBudgetAuditDownData(superOrganCode, versionCode, OrganCode, date);
            if (strMessage.Equals("NotOk"))
            {
                return OrganCode + "没有审批数据,不能下发";
            }
            using (GroupBGAccess mgAccess = new GroupBGAccess(this.mLogin))
            {
                return mgAccess.Down_Mail((int)BudgetDataType.TYPE_YSSP, OrganCode, cEmail, date, strMessage, "", fileName);
            }
        }

        // <预算审批下发-file>
        public byte[] BudgetAuditingDown_File(string superOrganCode, string versionCode, string OrganCode, string date)
        {
            string strMessage = GetBudgetAuditDownData(superOrganCode, versionCode, OrganCode, date);
            if (strMessage.Equals("NotOk"))
            {
                // Follows the same null-for-no-data rule as the upload file variant.
                return null;
            }

            return GetFile(strMessage);
        }
    }
}

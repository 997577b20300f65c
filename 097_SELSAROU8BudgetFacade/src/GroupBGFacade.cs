/*
 * Reads and deletes mutual-log records through GroupBGAccess. Two helpers report the email address
 * or file name of the newest log for an organ and operation type; both load through
 * GetLastMutuallogData and take the row with the greatest Stamp.
 */
using SELSARO.U8.Budget.SystemFramework;
using SELSARO.U8.Budget.BO;
using SELSARO.U8.Budget.Access;
using SELSARO.U8.Budget.SystemFramework.Utility;
using System.Data;

namespace SELSARO.U8.Budget.Facade
{
    public class GroupBGFacade :FacadeBase
    {
        public GroupBGFacade(LoginData objLogin)
            : base(objLogin)
	    { 
        }

        public MutualLogData GetMutualLogList(string codeCollection)
        {
            GroupBGAccess mutualacc = new GroupBGAccess(GetLoginData(), null);
            return mutualacc.GetMutualLogList(codeCollection);
        }

        public bool DelMutalLogData(string strXml)
        {
            MutualLogData linkNodeData = new MutualLogData();
            // The XML is loaded into the first table of an empty MutualLogData, which is then
            // handed to the access layer for deletion.
            DataTypeConvert.ConvertXmlToDataTable(linkNodeData.Tables[0], strXml, "");
            GroupBGAccess access = new GroupBGAccess(GetLoginData(), null);
            if (access.DelMutalLogData(linkNodeData))
                return true;
            else
            {
                // On failure the access layer's ShareString is copied onto this facade, where the
                // caller can read it after the false result.
                this.ShareString = access.ShareString;
                return false;
            }

        }

        public MutualLogData GetLastMutuallogData(string organCode, string opType)
        {
            GroupBGAccess access = new GroupBGAccess(GetLoginData(), null);
            return access.GetLastMutualLogData(organCode, opType);

        }
        /// <summary>
        /// 获取登录单位最后发送报表的数据电邮地址
        /// </summary>
        /// <param name="organCode"></param>
        /// <returns></returns>
        public string GetLastEmail(string organCode, string opType)
        {
            MutualLogData log = GetLastMutuallogData(organCode, opType);
            // No log or an empty BG_MutualLog table gives an empty string, not an error.
            if (log == null || log.Tables["BG_MutualLog"].Rows.Count == 0)
                return "";

            DataTable dt = log.Tables["BG_MutualLog"];
            DataView dv = dt.DefaultView;
            // An ascending sort on Stamp puts the newest entry last. For stamps 3, 9 and 5 the
            // view reads 3, 5, 9, and the row stamped 9 supplies cEmail. The sort is set on the
            // table's DefaultView.
            dv.Sort = "Stamp";

            return dv[dv.Count - 1]["cEmail"].ToString();

        }
        /// <summary>
        /// 获取登录单位最后发送报表的数据文件名字
        /// </summary>
        /// <param name="organCode"></param>
        /// <returns></returns>
        public string GetLastFileName(string organCode, string opType)
        {
            MutualLogData log = GetLastMutuallogData(organCode, opType);
            // Same empty-result rule and Stamp ordering as GetLastEmail, but the FilesName column
            // of the newest row is returned.
            if (log == null || log.Tables["BG_MutualLog"].Rows.Count == 0)
                return "";

            DataTable dt = log.Tables["BG_MutualLog"];
            DataView dv = dt.DefaultView;
            dv.Sort = "Stamp";

            return dv[dv.Count - 1]["FilesName"].ToString();
        }
    }
}

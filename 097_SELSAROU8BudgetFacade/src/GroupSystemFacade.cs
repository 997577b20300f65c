using SELSARO.U8.Budget.Rules;
using SELSARO.U8.Budget.Common.Data;
using System.Data;
using SELSARO.U8.Budget.Access;

namespace SELSARO.U8.Budget.Facade
{
    /// <summary>
    /// 集团预算数据交换表体
    /// </summary>
    public class GroupSystemFacade : GroupBGFacade
    {
        private LoginData mLogin;
        /// <summary>
        /// Passed first to every download call in this class, for system, organ, hypothesis and
        /// custom-file data alike.
        /// </summary>
        private string mSuperOrganData;

        /// <summary>
        /// 实例化操作类GroupSystemFacade
        /// </summary>
        /// <param name="Log"></param>
        public GroupSystemFacade(LoginData Log, string SuperOrganData)
            : base(Log)
        {
            // Each method builds a new GroupSystemRules from this login, so no state is shared
            // between calls.
            this.mLogin = Log;
            mSuperOrganData = SuperOrganData;
        }

        /// <summary>
        /// 系统管理数据下传操作
        /// </summary>
        /// <param name="OrganCode">下载单位编码</param>
        /// <param name="auditAuth">审批权限</param>
        /// <param name="date">下传日期</param>
        /// <param name="URL">模块交换连接字符串</param>
        /// <returns></returns>
        public string SystemDown(string OrganCode, string auditAuth, string date, string URL)
        {
            GroupSystemRules GrSys = new GroupSystemRules(mLogin);
            // auditAuth goes with the system data in all three forms: URL, mail and file.
            return GrSys.SystemDown(mSuperOrganData, OrganCode, auditAuth, date, URL);//模式下传
        }

        /// <summary>
        /// 系统管理数据下传邮件方式
        /// </summary>
        /// <param name="OrganCode">机构编码</param>
        /// <param name="OrganName">机构名称</param>
        /// <param name="cEmail">邮件地址</param>
        /// <param name="auditAuth">审批权限</param>
        /// <param name="date">下传日期</param>
        /// <param name="fileName">压缩文件名</param>
        /// <returns></returns>
        public string SystemDown_Mail(string OrganCode, string OrganName, string cEmail, string auditAuth, string date, string fileName)
        {
            GroupSystemRules GrSys = new GroupSystemRules(mLogin);
            // OrganName is passed only in this mail form; the URL and file forms take just the
            // code.
            return GrSys.SystemDown_Mail(mSuperOrganData, OrganCode, OrganName, cEmail, auditAuth, date, fileName);//邮件方式
        }

        /// <summary>
        /// 系统管理数据下传文件方式
        /// </summary>
        /// <param name="OrganCode">机构编码</param>
        /// <param name="auditAuth">审批权限</param>
        /// <param name="date">下传日期</param>
        /// <returns></returns>
        public byte[] SystemDown_File(string OrganCode, string auditAuth, string date)
        {
            GroupSystemRules GrSys = new GroupSystemRules(mLogin);
            return GrSys.SystemDown_File(mSuperOrganData, OrganCode, auditAuth, date);//文件方式
        }

        /// <summary>
        /// 机构管理数据下传操作
        /// </summary>
        /// <param name="OrganCode">下载单位编码</param>
        /// <param name="date">下传日期</param>
        /// <param name="URL">模块交换连接字符串</param>
        /// <returns></returns>
        public string OrganDown(string OrganCode, string date, string URL)
        {
            GroupSystemRules GrSys = new GroupSystemRules(mLogin);
            // Organ data has the same three forms as system data but takes no audit authority.
            return GrSys.OrganDown(mSuperOrganData, OrganCode, date, URL);//模式下传
        }

        /// <summary>
        /// 机构管理数据下传邮件方式
        /// </summary>
        /// <param name="OrganCode">机构编码</param>
        /// <param name="cEmail">邮件地址</param>
        /// <param name="date">下传日期</param>
        /// <param name="fileName">压缩文件名</param>
        /// <returns></returns>
        public string OrganDown_Mail(string OrganCode, string cEmail, string date, string fileName)
        {
            GroupSystemRules GrSys = new GroupSystemRules(mLogin);
            return GrSys.OrganDown_Mail(mSuperOrganData, OrganCode, cEmail, date, fileName);//邮件方式
        }

        /// <summary>
        /// 机构管理数据下传文件方式
        /// </summary>
        /// <param name="OrganCode">机构编码</param>
        /// <param name="date">下传日期</param>
        /// <returns></returns>
        public byte[] OrganDown_File(string OrganCode, string date)
        {
            GroupSystemRules GrSys = new GroupSystemRules(mLogin);
            return GrSys.OrganDown_File(mSuperOrganData, OrganCode, date);//文件方式
        }


        /// <summary>
        /// 实现假设管理自动下传操作
        /// </summary>
        /// <param name="OrganCode">机构编码</param>
        /// <param name="date">下传日期</param>
        /// <param name="URL">模式下传</param>
        /// <returns></returns>
        public string HypothesisDown(string OrganCode, string date, string URL)
        {
            GroupSystemRules GrSys = new GroupSystemRules(mLogin);
            // URL form of the hypothesis download.
            return GrSys.HypothesisDown(mSuperOrganData, OrganCode, date, URL);
        }


        /// <summary>
        /// 实现假设管理下传邮件方式操作接口
        /// </summary>
        /// <param name="OrganCode">机构编码</param>
        /// <param name="cEmail">邮件地址</param>
        /// <param name="date">下传日期</param>
        /// <param name="fileName">压缩文件名</param>
        /// <returns></returns>
        public string HypothesisDown_Mail(string OrganCode, string cEmail, string date,string fileName)
        {
            GroupSystemRules GrSys = new GroupSystemRules(mLogin);
            return GrSys.HypothesisDown_Mail(mSuperOrganData, OrganCode, cEmail, date, fileName);//邮件方式
        }

        /// <summary>
        /// 实现假设管理下传文件方式操作接口
        /// </summary>
        /// <param name="OrganCode">机构编码</param>
        /// <param name="date">下传日期</param>
        /// <returns></returns>
        public byte[] HypothesisDown_File(string OrganCode, string date)
        {
            GroupSystemRules GrSys = new GroupSystemRules(mLogin);
            // File form: the caller receives the package as bytes.
            return GrSys.HypothesisDown_File(mSuperOrganData, OrganCode, date);//文件方式
        }


        /// <summary>
        /// 自定义文件下传（集团执行版专用）
        /// </summary>
        /// <param name="OrganCode"></param>
        /// <param name="date"></param>
        /// <param name="URL"></param>
        /// <returns></returns>
        public string CustomFileDown(string OrganCode, string date, string URL)
        {
            GroupSystemRules GrSys = new GroupSystemRules(mLogin);
            // The three custom-file methods pass the same superior organ data as the other
            // downloads.
            return GrSys.CustomFileDown(mSuperOrganData, OrganCode, date, URL);//模式下传
        }

        /// <summary>
        /// 自定义文件下传，Mail方式（集团执行版专用）
        /// </summary>
        /// <param name="OrganCode"></param>
        /// <param name="cEmail"></param>
        /// <param name="date"></param>
        /// <param name="fileName"></param>
        /// <returns></returns>
        public string CustomFileDown_Mail(string OrganCode, string cEmail, string date, string fileName)
        {
            GroupSystemRules GrSys = new GroupSystemRules(mLogin);
            return GrSys.CustomFileDown_Mail(mSuperOrganData, OrganCode, cEmail, date, fileName);//邮件方式
        }


        /// <summary>
        /// 自定义文件下传文件方式（集团执行版专用）
        /// </summary>
        /// <param name="OrganCode"></param>
        /// <param name="date"></param>
        /// <returns></returns>
        public byte[] CustomFile_File(string OrganCode, string date)
        {
            GroupSystemRules GrSys = new GroupSystemRules(mLogin);
            // Public name is CustomFile_File while the rules method it calls is
            // CustomFileDown_File.
            return GrSys.CustomFileDown_File(mSuperOrganData, OrganCode, date);
        }


        /// <summary>
        /// 取得下传数据列表
        /// </summary>
        /// <param name="codeCollection">机构编码连接集合</param>
        /// <returns>返回下传数据列表</returns>
        public MutualLogData GetMutualLogList(string codeCollection)
        {
            // Read straight from the access layer, with no rules object in between.
            GroupSystemAccess GrAcc = new GroupSystemAccess(mLogin);
            // codeCollection is the joined organ codes; the log list covers only those organs.
            return GrAcc.GetMutualLogList(codeCollection);             
        }

        /// <summary>
        /// 取得报表ds信息返回将用户担任执行岗位的机构显示此机构下的预算报表
        /// </summary>
        /// <param name="organCode"></param>
        /// <returns></returns>
        public DataSet GetBgFormData(string organCode)
        {
            DataSet ds=new DataSet();

            GroupSystemRules GrRul = new GroupSystemRules(mLogin);
            // Lists the budget forms under the organs where the user holds an execution post.
            ds = GrRul.GetFormListData(organCode);

            return ds;
        }

        /// <summary>
        /// 获得假设下传数据
        /// </summary>
        /// <returns></returns>
        public DataSet GetHypoData()
        {
            DataSet ds=new DataSet();
            // The using block disposes the access object once the data set has been read.
            using (HypothesisAccess acc = new HypothesisAccess(base.AccountSqlConnectionString))
            {
                ds=acc.GetDownHypData();
            }
            return ds;
        }

        /// <summary>
        /// 获取表头信息
        /// </summary>
        /// <returns></returns>
        public DataSet GetCustomFile()
        {
            return null;
        }
    }
}

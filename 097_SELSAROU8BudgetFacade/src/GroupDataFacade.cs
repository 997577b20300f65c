using SELSARO.U8.Budget.Rules;
using SELSARO.U8.Budget.Common.Data;

namespace SELSARO.U8.Budget.Facade
{
    /// <summary>
    /// 集团预算数据交换表体
    /// </summary>
    public class GroupDataFacade : GroupBGFacade
    {
        /// <summary>
        /// Kept alongside the base so each call can build its own GroupDataRules from the same
        /// login.
        /// </summary>
        private LoginData mLogin;
        /// <summary>
        /// Sent as the first argument of every download call here; the upload calls never use it.
        /// </summary>
        private string mSuperOrganData;
        /// <summary>
        /// 实例化操作类GroupDataFacade
        /// </summary>
        /// <param name="Log"></param>
        public GroupDataFacade(LoginData Log, string SuperOrganData)
            : base(Log)
        {
            // Every method below creates a new GroupDataRules from this login, so no rules state
            // carries over between calls.
            this.mLogin = Log;
            mSuperOrganData = SuperOrganData;
        }

        /// <summary>
        /// 实现上传预算数据操作接口
        /// </summary>
        /// <param name="sendOrgCode">发送单位编码</param>
        /// <param name="receiveOrgCode">接收单位编码</param>
        /// <param name="versionCode">上传版本编码</param>
        /// <param name="date">上传日期</param>
        /// <param name="URL">模式上传</param>
        /// <returns></returns>
        public string BudgetDataUp(string sendOrgCode, string receiveOrgCode, string versionCode, string date, string URL)
        {
            // URL form: the upload goes through the exchange service address in URL instead of
            // mail or a file.
            GroupDataRules Grdata = new GroupDataRules(mLogin);
            return Grdata.BudgetDataUp(sendOrgCode, receiveOrgCode, versionCode, date, URL);//模式上传
        }

        /// <summary>
        /// 预算数据上报邮件方式
        /// </summary>
        /// <param name="sendOrgCode">上报单位</param>
        /// <param name="receiveOrgCode">接收单位</param>
        /// <param name="versionCode">预算版本</param>
        /// <param name="cEmail">邮件地址</param>
        /// <param name="date">上报日期</param>
        /// <param name="fileName">Zip名称</param>
        /// <returns></returns>
        public string BudgetDataUp_Mail(string sendOrgCode, string receiveOrgCode, string versionCode, string cEmail, string date,string fileName)
        {
            GroupDataRules Grdata = new GroupDataRules(mLogin);
            // date and cEmail reach the rules call in the reverse order of this method's
            // parameters; keep that order if either signature changes.
            return Grdata.BudgetDataUp_Mail(sendOrgCode, receiveOrgCode, versionCode, date,cEmail, fileName);//邮件方式
        }

        /// <summary>
        /// 预算数据上报文件方式
        /// </summary>
        /// <param name="sendOrgCode">上报单位</param>
        /// <param name="receiveOrgCode">接收单位</param>
        /// <param name="versionCode">预算版本</param>
        /// <param name="date">上报日期</param>
        /// <returns></returns>
        public byte[] BudgetDataUp_File(string sendOrgCode, string receiveOrgCode, string versionCode, string date)
        {
            // File form returns the package as bytes for the caller to store or send.
            GroupDataRules Grdata = new GroupDataRules(mLogin);
            return Grdata.BudgetDataUp_File(sendOrgCode, receiveOrgCode, versionCode, date);//文件方式
        }

        /// <summary>
        /// 实现预算上审批结果下传邮件方式操作接口
        /// </summary>
        /// <param name="versionCode">下传版本编码</param>
        /// <param name="OrganCode">机构编码</param>
        /// <param name="OrganName">机构名称</param>
        /// <param name="date">下传日期</param>
        /// <param name="cEmail">邮件地址</param>
        /// <param name="fileName">压缩文件名</param>
        /// <returns></returns>
        public string BudgetAuditingDown_Mail(string versionCode, string OrganCode, string OrganName, string date, string cEmail, string fileName)
        {
            GroupDataRules GrData = new GroupDataRules(mLogin);
            // Each download form passes the superior organ data ahead of its own arguments.
            return GrData.BudgetAuditingDown_Mail(mSuperOrganData, versionCode, OrganCode, OrganName, date, cEmail, fileName);//邮件方式
        }

        /// <summary>
        /// 实现预算上审批结果下传操作接口
        /// </summary>
        /// <param name="versionCode">下传版本编码</param>
        /// <param name="OrganCode">机构编码</param>
        /// <param name="OrganName">机构名称</param>
        /// <param name="date">下传日期</param>
        /// <param name="URL">模式下传</param>
        /// <returns></returns>
        public string BudgetAuditingDown(string versionCode, string OrganCode, string OrganName, string date, string URL)
        {
            GroupDataRules GrData = new GroupDataRules(mLogin);
            return GrData.BudgetAuditingDown(mSuperOrganData, versionCode, OrganCode, OrganName, date, URL);//模式下传
        }

        /// <summary>
        /// 实现预算上审批结果下传文件方式操作接口
        /// </summary>
        /// <param name="versionCode">下传版本编码</param>
        /// <param name="OrganCode">机构编码</param>
        /// <param name="date">下传日期</param>
        /// <returns></returns>
        public byte[] BudgetAuditingDown_File(string versionCode, string OrganCode, string date)
        {
            GroupDataRules GrData = new GroupDataRules(mLogin);
            // Unlike the mail and URL forms, this one takes no organ name.
            return GrData.BudgetAuditingDown_File(mSuperOrganData, versionCode, OrganCode, date);//文件方式
        }
    }
}

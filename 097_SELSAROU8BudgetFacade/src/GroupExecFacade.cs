using SELSARO.U8.Budget.Rules;
using SELSARO.U8.Budget.Common.Data;

namespace SELSARO.U8.Budget.Facade
{
    /// <summary>
    /// 集团预算数据交换表体
    /// </summary>
    public class GroupExecFacade : GroupBGFacade
    {
        /// <summary>
        /// Only the login is kept; execution uploads need no superior organ data.
        /// </summary>
        private LoginData mLogin;

        /// <summary>
        /// 实例化操作类GroupExecFacade
        /// </summary>
        /// <param name="Log"></param>
        public GroupExecFacade(LoginData Log)
            : base(Log)
        {
            this.mLogin = Log;
        }

        /// <summary>
        /// 预算执行数据上报操作
        /// </summary>
        /// <param name="sendOrgCode">发送单位</param>
        /// <param name="receiveOrgCode">接收单位</param>
        /// <param name="date">上传日期</param>
        /// <param name="URL">模式交换服务地址</param>
        /// <returns></returns>
        public string ExecDataUp(string sendOrgCode, string receiveOrgCode, string date, string URL)
        {
            // A new GroupExecRules per call, so calls share no rules state.
            GroupExecRules Grexec = new GroupExecRules(mLogin);
            return Grexec.ExecDataUp(sendOrgCode, receiveOrgCode, date, URL);
        }

        /// <summary>
        /// 预算执行数据上报邮件方式
        /// </summary>
        /// <param name="sendOrgCode">上报单位</param>
        /// <param name="receiveOrgCode">接收单位</param>
        /// <param name="cEmail">邮件地址</param>
        /// <param name="date">上报日期</param>
        /// <param name="fileName">Zip名称</param>
        /// <returns></returns>
        public string ExecDataUp_Mail(string sendOrgCode, string receiveOrgCode, string cEmail, string date, string fileName)
        {
            GroupExecRules Grexec = new GroupExecRules(mLogin);
            // date and cEmail reach the rules call in the reverse order of this method's
            // parameters; keep that order if either signature changes.
            return Grexec.ExecDataUp_Mail(sendOrgCode, receiveOrgCode, date, cEmail, fileName);//邮件方式
        }

        /// <summary>
        /// 预算执行数据上报文件方式
        /// </summary>
        /// <param name="sendOrgCode">上报单位</param>
        /// <param name="receiveOrgCode">接收单位</param>
        /// <param name="date">上传日期</param>
        /// <returns></returns>
        public byte[] ExecDataUp_File(string sendOrgCode, string receiveOrgCode, string date)
        {
            GroupExecRules Grexec = new GroupExecRules(mLogin);
            // File form: the caller receives the package as bytes.
            return Grexec.ExecDataUp_File(sendOrgCode, receiveOrgCode, date);
        }
    }
}

/*
 * Wraps a row-level authorization lookup for one user. The constructor stores a connection string,
 * a user ID and a web-call flag, and nothing changes them afterwards. Each GetAuthString overload
 * funnels into the three-argument form. That form builds a ContentAuth from the stored values and
 * returns whatever string it produces. A missing class code or operation type is passed on as an
 * empty string.
 */
namespace UFIDA.U8.UAP.Services.BizDAE.Authorizations
{
    /// <summary>
    /// C#中的RowSvr服务帮助类
    /// </summary>
    public class RowAuthSvrHelper
    {
        private string _appDBConnStr;
        private bool _beWebCall;
        private string _sysName;
        private bool _inited;
        private string _userId;

        private string AppDBConnStr
        {
            get { return _appDBConnStr; }
        }

        public string UserId
        {
            get { return _userId; }
        }

#region 公共方法
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="appDBConnStr">连接串，当以非WebCall方式调用时，需要此值。</param>
        /// <param name="userId">用户的ID，必须</param>
        public RowAuthSvrHelper(string appDBConnStr, string userId)
            : this(appDBConnStr, userId, true, string.Empty)
        {
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="appDBConnStr">连接串，当以非WebCall方式调用时，需要此值。</param>
        /// <param name="userId">用户的ID，必须</param>
        /// <param name="beWebCall">是否以WebCall方式调用的标志，默认是true，当以非webcall方式调用时，需要连接串</param>
        /// <param name="sysName">系统名称</param>
        public RowAuthSvrHelper(string appDBConnStr, string userId, bool beWebCall, string sysName)
        {
            // The two-argument constructor arrives here with beWebCall set to true and an empty
            // system name. The connection string and user ID are kept exactly as given, null
            // included.
            _appDBConnStr = appDBConnStr;
            _userId = userId;
            _beWebCall = beWebCall;
            _sysName = sysName;
            _inited = false;
        }
        #endregion

        /// <summary>
        /// 认权方法
        /// </summary>
        /// <param name="authBusObId">业务对象ID</param>
        /// <param name="classCode">分类编码</param>
        /// <param name="operateTypeId">操作类型ID</param>
        public string GetAuthString(string authBusObId, string classCode, string operateTypeId)
        {
            // A new ContentAuth is created on every call, and no instance is kept between calls.
            // The trailing true is passed unchanged to its GetAuthString.
            SelsaRo.U8.Framework.SecurityCommon.ContentAuth authObj = new SelsaRo.U8.Framework.SecurityCommon.ContentAuth(_appDBConnStr, _userId, _beWebCall);
            return authObj.GetAuthString(authBusObId, classCode, operateTypeId, true);
        }

        /// <summary>
        /// 认权方法
        /// </summary>
        /// <param name="authBusObId">业务对象ID</param>
        /// <param name="operateTypeId">操作类型ID</param>
        public string GetAuthString(string authBusObId, string operateTypeId)
        {
            // Forwards with an empty class code. For example, GetAuthString("A", "op") behaves
            // exactly like GetAuthString("A", "", "op").
            return this.GetAuthString(authBusObId, "", operateTypeId);
        }

        /// <summary>
        /// 认权方法
        /// </summary>
        /// <param name="authBusObId">业务对象ID</param>
        public string GetAuthString(string authBusObId)
        {
            // Forwards with both the class code and the operation type ID empty.
            return this.GetAuthString(authBusObId, "", "");
        }
    }
}

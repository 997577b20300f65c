/*
 * Wraps a CalledContext in a framework Context so it can serve as an IContextContainer. It also
 * exposes user, date and auditor values through a UserContextHelper built from the same
 * CalledContext.
 */
using System;
using SelsaRo.U8.Framework.LoginContext;
using SelsaRo.U8.WELNOREN.Common;

namespace SelsaRo.U8.WELNOREN.WorkFlow.Util
{
    /// <summary>
    /// U8Context 用于包装CalledContext的操作
    /// </summary>
    /// <example>
    /// 		this.m_DocHelper = new VouchConvertHelper.HelperClass();
    ///	CalledContext ctx = this.m_DocHelper.GetCalledContextByTicket(m_ticket);
    ///	
    ///	U8Context context = new U8Context(ctx);
    ///	string licName = context.context.licenseInfo.LicenseName;
    /// </example>
    public class U8Context : SelsaRo.U8.Framework.BizBase.IContextContainer
    {
        #region 构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="callctx"></param>
        public U8Context(CalledContext callctx)
        {
            // __ctx already exists here because field initializers run before the constructor
            // body; a null callctx throws when its token is read below.
            __ctx.calledContext = callctx;

            __token = callctx.token;

            __contextHelper = new UserContextHelper(this.__ctx.calledContext);
        }
        #endregion

        #region 私有变量
        private UserContextHelper __contextHelper;
        private SelsaRo.U8.Framework.BizBase.Context __ctx = new SelsaRo.U8.Framework.BizBase.Context();
        private string __token = string.Empty;

        #endregion

        #region 实现IContextContainer.context
        /// <summary>
        /// 实现IContextContainer.context
        /// </summary>
        public SelsaRo.U8.Framework.BizBase.Context context
        {
            get
            {
                // The token saved at construction is written back on every read, so a token
                // changed through the returned object is reset on the next read. The setter
                // ignores assignments.
                __ctx.calledContext.token = this.__token;
                return __ctx;
            }
            set { }
        }
        #endregion


        /// <summary>
        /// 操作员ID
        /// </summary>
        public string UserId
        {
            get
            {
                return this.__contextHelper.UserId;
            }
        }

        /// <summary>
        /// 操作时间
        /// </summary>
        public DateTime OperDate
        {
            get
            {
                return this.__contextHelper.OperDate;
            }
        }

        /// <summary>
        /// 审核人ID
        /// </summary>
        public string AuditorId
        {
            get
            {
                // An empty AuditorId falls back to UserId; a null AuditorId is not equal to
                // string.Empty and is returned as null.
                return this.__contextHelper.AuditorId == string.Empty ? this.__contextHelper.UserId : this.__contextHelper.AuditorId;
            }
        }

    }
}

/*
 * Prepares the page for adding sheets to a sample whose state is U. On the first request Page_Load
 * requires SampleAttribID, asks SampleAttribSystem for the sample's state, and then either writes
 * an alert-and-close script or takes a sample lock. After the lock it stores the sample ID, type
 * and GUID with SetAssistantData for later requests. The lock is keyed by the function code
 * AppendSampleSheet and the sample GUID, and it records the session, user, time and client host.
 */
using System;
using System.Data;
using System.Web;
using System.Resources;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

using SELSARO.SYDAFEN.Web.common;
using SELSARO.SYDAFEN.Web.modules.component;
using SELSARO.SYDAFEN.BusinessFacade;
using SELSARO.SYDAFEN.Common.Util;
using SELSARO.SYDAFEN.Common.Enum;
using SELSARO.SYDAFEN.SystemFramework.UserException;
using SELSARO.SYDAFEN.Common.Resources;

namespace SELSARO.SYDAFEN.Web.aspx.Sample
{
    /// <summary>
    /// SampleAppendSheet 的摘要说明。
    /// </summary>
    public class SampleAppendSheet : PageBase
    {
        protected System.Web.UI.HtmlControls.HtmlForm CellForm;
        private ResourceManager rm = SYDAFENResources.SYDAFENRes().SYDAFENResMgr;

        #region 事件处理

        protected void Page_Load(object sender, System.EventArgs e)
        {
            // Everything here, including taking the lock, happens only on the first request, and
            // postbacks do nothing.
            if (!IsPostBack)
            {
                string strSampleAttribID = SYDAFENString.ToString(Request.Params["SampleAttribID"]);
                string strSampleType = SYDAFENString.ToString(Request.Params["SampleType"]);
                string strSampleGUID = SYDAFENString.ToString(Request.Params["SampleGUID"]);

                // The ID comes through SYDAFENString.ToString, so a missing parameter is tested here
                // as an empty string.
                if (strSampleAttribID == "" || strSampleAttribID.Equals(null))
                {
                    CommonException ue = new CommonException();
                    ue.ErrorCause = rm.GetString("Error.ParaIsNull");
                    throw ue;
                }
                SampleAttribSystem sampleAttribSystem = new SampleAttribSystem(GetSessionStringValue(PageBase.SESSION_ACCCONNSTR));
                // 判断状态
                string checkUserCode = "";
                // A null state is treated as a deleted sample and any state other than U as
                // already applied. Only U goes on to the lock.
                string strState = sampleAttribSystem.GetSampleState(strSampleAttribID, out checkUserCode);
                // 样表已删除
                if (strState == null)
                {
                    // In both refusal branches nothing is locked or stored.
                    Response.Write(CommonFunction.WindowAlertAndClose("样表已删除，请返回并刷新列表页面！"));
                }
                else if (!strState.Equals("U"))
                {
                    // 样表已经应用则不能增加样表页
                    Response.Write(CommonFunction.WindowAlertAndClose("样表已应用，请先停用，再添加表页！"));
                }
                else
                {
                    #region 加锁逻辑判断
                    LockInfo lockInfo = new LockInfo();
                    lockInfo.sessionID = Session.SessionID;
                    lockInfo.userName = GetSessionStringValue(SESSION_USERNAME);
                    // The lock time is the server's local time.
                    lockInfo.currentTiem = DateTime.Now;
                    try
                    {
                        // The host name comes from a reverse DNS lookup of the client address. If
                        // the lookup throws, the host name reported by the request is used
                        // instead.
                        lockInfo.hostName = System.Net.Dns.GetHostByAddress(Request.UserHostAddress).HostName;
                    }
                    catch (System.Exception)
                    {
                        lockInfo.hostName = Request.UserHostName;
                    }
                    lockInfo.funcCode = "AppendSampleSheet";
                    lockInfo.funcData = strSampleGUID;
                    lockInfo.operate = "正在修改该样表";
                    // 判断是否可以加锁
                    Lock.GetSampleLock(lockInfo);
                    #endregion
                   
                    // These values are written only after GetSampleLock returns, so if taking the
                    // lock throws, none of them is stored.
                    SetAssistantData("SampleAttrib", "SampleID", strSampleAttribID);
                    SetAssistantData("SampleAttrib", "SampleAttribType", strSampleType);
                    SetAssistantData("SampleAttrib", "SampleGUID", strSampleGUID);
                }
            }

        }

        override protected void OnInit(EventArgs e)
        {
            FunctionCode = "SampleAttribList";
            //
            // CODEGEN: 该调用是 ASP.NET Web 窗体设计器所必需的。
            //
            InitializeComponent();
            base.OnInit(e);
        }
        #endregion
        #region Web 窗体设计器生成的代码
        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.ID = "PageBase";
        }
        #endregion
    }
}

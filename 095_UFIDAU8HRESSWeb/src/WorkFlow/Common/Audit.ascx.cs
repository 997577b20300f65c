/*
 * Approve and reject panel for a workflow voucher. The host sets VoucherId, VoucherCode and
 * VoucherType; before rendering, the control asks WorkFlowService for a pending task item and
 * enables both buttons only when one exists. Each button trims the comment text, refuses it if it
 * holds a listed character, and calls WorkFlowService.Audit with Approve or Reject, showing any
 * failure in MsgBox1.
 */
using System;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using UFIDA.U8.HR.WEB.Common;
using UFIDA.U8.HR.Framework.Biz;
using UFIDA.U8.HR.Framework.Entity;
using UFIDA.U8.HR.Framework.WorkFlow;

namespace UFIDA.U8.HR.ESS.Web.WorkFlow.Common
{
    /// <summary>
    ///	Audit 的摘要说明。
    /// </summary>
    public class Audit : BaseControl
    {
        protected MsgBox MsgBox1;
        protected System.Web.UI.WebControls.TextBox TextBox1;
        protected System.Web.UI.WebControls.Button Button1;
        protected System.Web.UI.WebControls.Button Button2;

        /// <summary>
        /// These are plain fields, not view state, so the host must assign all three on every
        /// request before postback events and PreRender read them.
        /// </summary>
        private string _VoucherId;
        /// <summary>
        /// 单据Id
        /// </summary>
        public string VoucherId
        {
            get { return _VoucherId; }
            set { _VoucherId = value; }
        }

        private string _VoucherCode;
        /// <summary>
        /// 单据编码
        /// </summary>
        public string VoucherCode
        {
            get { return _VoucherCode; }
            set { _VoucherCode = value; }
        }

        private string _VoucherType;
        /// <summary>
        /// 单据类型
        /// </summary>
        public string VoucherType
        {
            get { return _VoucherType; }
            set { _VoucherType = value; }
        }

        protected void Page_Load(object sender, System.EventArgs e)
        {
            // 在此处放置用户代码以初始化页面

        }

        protected override void OnPreRender(EventArgs e)
        {
            WorkFlowService oService = new WorkFlowService();
            oService.UserSession = this.UserSession;
            // PreRender runs after the click handlers, so after an approval the lookup is repeated
            // and the buttons turn off if no task item is left.
            if (oService.GetTaskItem(VoucherId, VoucherCode, VoucherType) == null)
            {
                this.Button1.Enabled = false;
                this.Button2.Enabled = false;
            }
            else
            {
                this.Button1.Enabled = true;
                this.Button2.Enabled = true;
            }
            base.OnPreRender(e);
        }

        protected void Button1_Click(object sender, EventArgs e)
        {
            try
            {
                string vIdea = this.TextBox1.Text.Trim();
                // Any of < > [ ] - & anywhere rejects the comment; for example "ok - agreed" fails
                // on the hyphen. An empty comment passes.
                if (vIdea.Contains("<") || vIdea.Contains(">") || vIdea.Contains("[") || vIdea.Contains("]") || vIdea.Contains("-") || vIdea.Contains("&"))
                {
                    throw new Exception("审批意见中存在非法字符，如< > [ ] - 等。");
                }
                WorkFlowService oService = new WorkFlowService();
                oService.UserSession = this.UserSession;
                oService.Audit(UFIDA.U8.Audit.BusinessInfo.AuditAction.Approve, VoucherId, VoucherCode, VoucherType, vIdea);
            }
            catch (Exception err)
            {
                // Both the character check and service failures end here, shown as the message
                // text instead of propagating.
                this.MsgBox1.Message = err.Message;
            }
        }

        protected void Button2_Click(object sender, EventArgs e)
        {
            try
            {
                string vIdea = this.TextBox1.Text.Trim();
                // Same check as the approve handler; keep the two character lists in step when
                // changing either.
                if (vIdea.Contains("<") || vIdea.Contains(">") || vIdea.Contains("[") || vIdea.Contains("]") || vIdea.Contains("-") || vIdea.Contains("&"))
                {
                    throw new Exception("审批意见中存在非法字符，如< > [ ] - 等。");
                }
                WorkFlowService oService = new WorkFlowService();
                oService.UserSession = this.UserSession;
                oService.Audit(UFIDA.U8.Audit.BusinessInfo.AuditAction.Reject, VoucherId, VoucherCode, VoucherType, vIdea);
            }
            catch (Exception err)
            {
                this.MsgBox1.Message = err.Message;
            }
        }
    }
}

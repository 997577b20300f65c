/*
 * Declares a portal widget for the personal basic-information page by overriding PortaletBase
 * settings. It supplies a fixed identifier, the page it links to, the help page, the subsystem
 * code SS with dependency HB, and a flag limiting it to employees. All other behaviour comes from
 * the base class.
 */
namespace UFIDA.U8.HR.ESS.Web.Portalet
{
    using System;
    using System.Web;
    using System.Web.UI.WebControls;
    using System.Web.UI.HtmlControls;
    using UFIDA.U8.HR.WEB.Common;
    /// <summary>
    ///		Psn_let 的摘要说明。
    /// </summary>
    public class Psn_let : PortaletBase
    {
        /// <summary>
        /// GuidID
        /// </summary>
        public override Guid GuidID
        {
            // The text is parsed on every read, but the result is constant, so each call returns
            // an equal Guid.
            get { return new Guid("{93D68FF3-EB1F-4ABC-96F7-51D557439009}"); }
        }
        /// <summary>
        /// Url
        /// </summary>
        protected override string Url
        {
            // Built from the application root with backslashes, e.g. "/HR" gives
            // "/HR\DesktopModules\HR\SS\ESS\PsnInfo.aspx".
            get { return Request.ApplicationPath + "\\DesktopModules\\HR\\SS\\ESS\\PsnInfo.aspx"; }
        }
        /// <summary>
        /// HelpUrl
        /// </summary>
        public override string HelpUrl
        {
            get
            {
                // Unlike Url, this path uses forward slashes; the part after # picks the
                // basic-information topic inside the shared help page.
                return (this.Request.ApplicationPath + "/Documentation/U8Portal/zh-CN/DesktopModules/HR/SS/HR_MC_zh-CN.htm#basicinfo.htm"); ;
            }
        }
        /// <summary>
        /// SubId
        /// </summary>
        protected override string SubId
        {
            get { return "SS"; }
        }
        /// <summary>
        /// DependentSub
        /// </summary>
        protected override string DependentSub
        {
            get { return "HB"; }
        }

        /// <summary>
        /// EmployeeOnly
        /// </summary>
        protected override bool EmployeeOnly
        {
            get { return true; }
        }

        protected void Page_Load(object sender, System.EventArgs e)
        {
        }

        #region Web 窗体设计器生成的代码
        override protected void OnInit(EventArgs e)
        {
            //
            // CODEGEN: 该调用是 ASP.NET Web 窗体设计器所必需的。
            //
            InitializeComponent();
            base.OnInit(e);
        }
		
        /// <summary>
        ///		设计器支持所需的方法 - 不要使用代码编辑器修改
        ///		此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
        }
        #endregion
    }
}

/*
 * A portal widget for the "my business" workflow page. Its overrides give the base class a fixed
 * GUID, the workflow main page with role=1 in its query, a help page, subsystem "MC" with no
 * dependent subsystem, and employee-only use.
 */
using System;
using UFIDA.U8.HR.WEB.Common;

namespace UFIDA.U8.HR.ESS.Web.Portalet
{
    /// <summary>
    /// 我的业务
    /// </summary>
    public class WF_M : PortaletBase
    {
        protected void Page_Load(object sender, EventArgs e)
        {

        }
        

        /// <summary>
        /// 小部件 GUID
        /// </summary>
        public override Guid GuidID { get { return new Guid("{93D68FF3-EB1F-4ABC-96F7-51D557439018}"); } }

        protected override string Url { get { return this.Request.ApplicationPath + "/DesktopModules/HR/SS/WorkFlow/Main.aspx?role=1"; } }
        public override string HelpUrl { get { return Request.ApplicationPath + "/Documentation/U8Portal/zh-CN/DesktopModules/HR/MSS/HR_MC_zh-CN.htm#yewushenqing.htm"; } }

        /// <summary>
        /// MC
        /// </summary>
        protected override string SubId { get { return "MC"; } }

        /// <summary>
        /// Empty, unlike the training widgets, which give "TR" here.
        /// </summary>
        protected override string DependentSub { get { return string.Empty; } }

        /// <summary>
        /// true
        /// </summary>
        protected override bool EmployeeOnly { get { return true; } }
    }
}

/*
 * Supplies a portal tile for the employee self-service workflow page. It derives from PortaletBase
 * and gives a fixed GUID identity, a target of DesktopModules/HR/SS/WorkFlow/Main.aspx with role=0
 * under the application path, and a help anchor in the HR manual. It names the subsystem "SS",
 * gives no dependent subsystem, and reports EmployeeOnly as true.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using UFIDA.U8.HR.Framework;
using UFIDA.U8.HR.Framework.Biz;
using UFIDA.U8.HR.WEB.Common;

namespace UFIDA.U8.HR.ESS.Web.Portalet
{
    public class WF_E : PortaletBase
    {
        protected void Page_Load(object sender, EventArgs e)
        {

        }

        public override Guid GuidID
        {
            get
            {
                // A fixed literal, so every instance and request reports the same identity.
                return new Guid("{93D68FF3-EB1F-4ABC-96F7-51D557439017}");
            }

        }

        protected override string Url
        {
            get
            {
                return Request.ApplicationPath + "/DesktopModules/HR/SS/WorkFlow/Main.aspx?role=0";
            }
        }

        public override string HelpUrl
        {
            get
            {
                return Request.ApplicationPath + "/Documentation/U8Portal/zh-CN/DesktopModules/HR/SS/HR_MC_zh-CN.htm#xewushenqing.htm";
            }
        }

        protected override string SubId
        {
            get
            {
                return "SS";
            }
        }

        protected override string DependentSub
        {
            get
            {
                return "";
            }
        }

        protected override bool EmployeeOnly
        {
            get
            {
                return true;
            }
        }
    }
}

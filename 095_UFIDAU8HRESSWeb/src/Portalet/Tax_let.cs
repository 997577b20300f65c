/*
 * A portal portlet that only fills in PortaletBase's settings: a fixed GUID, the tax info page
 * URL, a help anchor, subsystem "SS", a dependency on "WA", and an employee-only flag.
 */
namespace UFIDA.U8.HR.ESS.Web.Portalet {
    using System;
    using System.Web;
    using System.Web.UI.WebControls;
    using System.Web.UI.HtmlControls;
    using UFIDA.U8.HR.WEB.Common;

    public class Tax_let : UFIDA.U8.HR.WEB.Common.PortaletBase {

        protected void Page_Load(object sender, System.EventArgs e) {
            // 在此处放置用户代码以初始化页面
        }

        public override Guid GuidID {
            get { return new Guid("{93D68FF3-EB1F-4ABC-96F7-51D557439019}"); }
        }

        //覆盖父类的属性
        protected override string Url {
            get { return Request.ApplicationPath + "\\DesktopModules\\HR\\SS\\ESS\\TaxInfo.aspx"; }
        }

        public override string HelpUrl {
            get {
                return Request.ApplicationPath +
                                  "/Documentation/U8Portal/zh-CN/DesktopModules/HR/SS/HR_MC_zh-CN.htm#Tax.htm";
            }
        }

        protected override string SubId {
            get { return "SS"; }
        }

        /// <summary>
        /// This declares that the portlet relies on the "WA" subsystem; the base class reads it
        /// alongside SubId.
        /// </summary>
        protected override string DependentSub {
            get { return "WA"; }
        }

        protected override bool EmployeeOnly {
            get { return true; }
        }
    }

}

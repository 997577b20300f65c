/*
 * A portal widget for the employee training archive. Its property overrides give the base class a
 * fixed widget GUID, the list page and help page built from the application path, the subsystem
 * codes "SS" and "TR", and a flag that marks it as for employees only.
 */
using System;
using UFIDA.U8.HR.WEB.Common;

namespace UFIDA.U8.HR.ESS.Web.Portalet {
    /// <summary>
    /// 员工培训档案
    /// </summary>
    public class AR_let : PortaletBase {

        /// <summary>
        /// 小部件 GUID
        /// </summary>
        public override Guid GuidID { get { return new Guid("{93D68FF3-EB1F-4ABC-96F7-51D557439015}"); } }

        /// <summary>
        /// Built from the application root, so the path follows wherever the application is
        /// mounted.
        /// </summary>
        protected override string Url { get { return this.Request.ApplicationPath + @"\DesktopModules\HR\SS\ESS\ARList.aspx"; } }
        public override string HelpUrl { get { return Request.ApplicationPath + "/Documentation/U8Portal/zh-CN/DesktopModules/HR/SS/HR_MC_zh-CN.htm#TrainingArchive.htm"; } }

        /// <summary>
        /// SS
        /// </summary>
        protected override string SubId { get { return "SS"; } }

        /// <summary>
        /// TR
        /// </summary>
        protected override string DependentSub { get { return "TR"; } }

        /// <summary>
        /// true
        /// </summary>
        protected override bool EmployeeOnly { get { return true; } }


        protected void Page_Load(object sender, EventArgs e) {

        }

        protected override void OnInit(EventArgs e) {
            InitializeComponent();
            base.OnInit(e);
        }

        private void InitializeComponent() {
        }

    }
}

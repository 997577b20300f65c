/*
 * A portal widget for employee training demand management. Its overrides give the base class a
 * fixed GUID, the training demand list page under the application path, a help page, subsystem
 * "SS" depending on "TR", and employee-only use. On load it also writes a session value that marks
 * the demand list as the employee view.
 */
using System;
using UFIDA.U8.HR.WEB.Common;

namespace UFIDA.U8.HR.ESS.Web.Portalet {
    /// <summary>
    /// 员工培训需求管理
    /// </summary>
    public class TR_E_let : PortaletBase
    {
        ///
        /// 小部件 GUID
        ///
        public override Guid GuidID { get { return new Guid("{93D68FF3-EB1F-4ABC-96F7-51D557439014}"); } }
        
        protected override string Url { get { return this.Request.ApplicationPath + @"\DesktopModules\HR\SS\MSS\TRList.aspx"; } }
        public override string HelpUrl { get { return Request.ApplicationPath + "/Documentation/U8Portal/zh-CN/DesktopModules/HR/SS/HR_MC_zh-CN.htm#TrainingDemand.htm"; } }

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


        protected void Page_Load(object sender, EventArgs e)
        {
            // Written on every load, so any page that reads TRDemandType later in the same session
            // sees "employee".
            Session["TRDemandType"] = "employee";
        }

        protected override void OnInit(EventArgs e)
        {
            InitializeComponent();
            base.OnInit(e);
        }

        private void InitializeComponent()
        {
        }
    }
}

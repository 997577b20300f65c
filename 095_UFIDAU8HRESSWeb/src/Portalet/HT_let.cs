/*
 * Describes one portal tile as a PortaletBase subclass: a fixed GUID identity, the list page it
 * points to, its help page, the subsystem codes SS and HT, and an employee-only flag, each as a
 * constant property override. The page events add nothing beyond the base initialization.
 */
using System;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using UFIDA.U8.HR.Framework;
using UFIDA.U8.HR.Framework.Biz;


using UFIDA.U8.HR.WEB.Common;
using U8Portal.Framework;
using UFIDA.U8.HR.Framework.Report;

namespace UFIDA.U8.HR.ESS.Web.Portalet
{
    public class HT_let : PortaletBase
    {
        public override Guid GuidID
        {
            get
            {
                // A new Guid is parsed from the same literal on every read, so all reads compare
                // equal.
                return new Guid("{93D68FF3-EB1F-4ABC-96F7-51D557439016}");
            }
        }

        protected override string Url
        {
            get
            {
                // Appended to the virtual root, so a root of /app gives
                // /app\DesktopModules\HR\SS\ESS\HTList.aspx.
                return Request.ApplicationPath + @"\DesktopModules\HR\SS\ESS\HTList.aspx";
            }
        }

        public override string HelpUrl
        {
            get
            {
                return Request.ApplicationPath + @"/Documentation/U8Portal/zh-CN/DesktopModules/HR/SS/HR_MC_zh-CN.htm#HT.htm";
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
                return "HT";
            }
        }

        protected override bool EmployeeOnly
        {
            get
            {
                return true;
            }
        }

        protected void Page_Load(object sender, System.EventArgs e)
        {
           

        }

        #region Web 窗体设计器生成的代码
        override protected void OnInit(EventArgs e)
        {
            InitializeComponent();
            base.OnInit(e);
        }

        private void InitializeComponent()
        {

        }
        #endregion
    }
}

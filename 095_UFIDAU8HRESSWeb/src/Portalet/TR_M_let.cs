/*
 * Describes a portal tile through PortaletBase overrides with a fixed GUID, a TRList page under
 * the MSS folder, a help topic, subsystem MC with dependent code TR, and an employee-only flag.
 * Unlike the tiles with empty loads, its Page_Load also writes a session value that later requests
 * in the same session can read.
 */
using System;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using UFIDA.U8.HR.Framework;
using UFIDA.U8.HR.Framework.Biz;
using UFIDA.U8.HR.Framework.Entity;
using UFIDA.U8.HR.Framework.DbAccess;
using UFIDA.U8.HR.Framework.WebControls;
using System.Data.SqlClient;
using UFIDA.U8.HR.WEB.Common;
using U8Portal.Framework;
using UFIDA.U8.HR.Framework.Report;

namespace UFIDA.U8.HR.ESS.Web.Portalet
{
    public class TR_M_let : PortaletBase
    {
        public override Guid GuidID
        {
            get
            {
                return new Guid("{93D68FF3-EB1F-4ABC-96F7-51D557439007}");
            }
        }

        protected override string Url
        {
            get
            {
                return Request.ApplicationPath + @"\DesktopModules\HR\SS\MSS\TRList.aspx";
            }
        }

        public override string HelpUrl
        {
            get
            {
                return Request.ApplicationPath + @"/Documentation/U8Portal/zh-CN/DesktopModules/HR/MSS/HR_MC_zh-CN.htm#Sysmenu/TrainingDemand/TrainingDemand.htm";
            }
        }

        protected override string SubId
        {
            get
            {
                return "MC";
            }
        }

        protected override string DependentSub
        {
            get
            {
                return "TR";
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
            // Overwritten on every load of this tile with the literal manager, so whatever reads
            // TRDemandType next in this session sees that value until something else replaces it.
            Session["TRDemandType"] = "manager";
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

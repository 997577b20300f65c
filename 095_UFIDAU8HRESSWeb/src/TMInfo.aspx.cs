using System;
using System.ComponentModel;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

namespace UFIDA.U8.HR.ESS.Web
{
    /// <summary>
    /// Summary description for TMInfo.
    /// </summary>
    public class TMInfo : System.Web.UI.Page
    {
        /// <summary>
        /// Only the form and the tab control are declared; the page has no server-side logic.
        /// </summary>
        protected System.Web.UI.HtmlControls.HtmlForm Form1;
        protected Infragistics.WebUI.UltraWebTab.UltraWebTab UltraWebTab1;
 

        protected void Page_Load(object sender, System.EventArgs e)
        {
            // Put user code to initialize the page here
        }

        #region Web Form Designer generated code
        /// <summary>
        /// Designer wiring first, then the base page initialization.
        /// </summary>
        override protected void OnInit(EventArgs e)
        {
            //
            // CODEGEN: This call is required by the ASP.NET Web Form Designer.
            //
            InitializeComponent();
            base.OnInit(e);
        }
		
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {    

        }
        #endregion
    }
}

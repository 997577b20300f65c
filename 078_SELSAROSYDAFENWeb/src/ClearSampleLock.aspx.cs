namespace SELSARO.SYDAFEN.Web {
    using System;
    using System.Web;
    using System.Web.UI.WebControls;
    using System.Web.UI.HtmlControls;
    using SELSARO.SYDAFEN.Common.Util;
    using SELSARO.SYDAFEN.BusinessFacade;
    using SELSARO.SYDAFEN.Common.Data;

    public class ClearSampleLock : System.Web.UI.Page {
        protected HtmlForm Form1;

        protected void Page_Load(object sender, System.EventArgs e) {
            // Both FuncData and FuncCode are required. If either is missing, ToString throws and
            // no lock is released. The lock is matched by the current session ID together with the
            // function code and parameter.
            string accessParameter = this.Request.QueryString["FuncData"].ToString();
            string funcCode = this.Request.QueryString["FuncCode"].ToString();
            //发生异常的时候释放锁
            Lock.ReleaseSampleLock(Session.SessionID, funcCode, accessParameter);
        }

        #region Web Form Designer generated code
        override protected void OnInit(EventArgs e) {
            //
            // CODEGEN: This call is required by the ASP.NET Web Form Designer.
            //
            InitializeComponent();
            base.OnInit(e);
        }
        
        /// <summary>
        ///		Required method for Designer support - do not modify
        ///		the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {    
           
        }
        #endregion

    }
}

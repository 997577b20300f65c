/*
 * Shows the signed-in user's basic-information card and decides whether the btnView toolbar button
 * is usable. On the first load it asks PsnInfoAuth for the items the user may see and enables that
 * button only if one of them is MPICTURE. It then binds Card1 to RptId 506, keyed by cpsn_num
 * equal to the current user. A binding failure writes the exception message as the response and
 * ends it. Postbacks do no work in Page_Load.
 */
namespace UFIDA.U8.HR.ESS.Web
{
    using System;
    using System.Data;
    using System.Web.UI;
    using UFIDA.U8.HR.WEB.Common;
    using UFIDA.U8.HR.Biz.SS;
    using UFIDA.U8.HR.Framework;

    /// <summary>
    /// 我的基本信息
    /// </summary>
    public class _PsnInfo : BasePage
    {
        protected System.Web.UI.WebControls.Panel Panel1;
        protected MsgBox MsgBox1;
        protected System.Web.UI.WebControls.Panel Panel3;
        protected Card Card1;
        protected System.Web.UI.HtmlControls.HtmlForm Form1;
        protected Infragistics.WebUI.UltraWebToolbar.UltraWebToolbar UltraWebToolbar1;
        protected Infragistics.WebUI.UltraWebTab.UltraWebTab UltraWebTab1;
        protected System.Web.UI.HtmlControls.HtmlInputHidden Hidden1;

        /// <summary>
        /// 处理网页加载的事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void Page_Load(object sender, System.EventArgs e)
        {
            if (!this.IsPostBack)
            {
                PsnInfoAuth auth = new PsnInfoAuth();
                auth.UserSession = UserSession;
                DataTable dt = auth.GetItemAuth();
                // Items[1] is the second toolbar item; it starts disabled and stays so unless a
                // matching row is found.
                Infragistics.WebUI.UltraWebToolbar.TBarButton btnView = this.UltraWebToolbar1.Items[1];
                btnView.Enabled = false;
                foreach (DataRow row in dt.Rows)
                {
                    // Only the first column is compared, trimmed and upper-cased, so " mpicture "
                    // also matches; the loop stops at the first match.
                    string str = row[0].ToString().Trim();
                    if (str.ToUpper() == "MPICTURE")
                    {
                        btnView.Enabled = true; break;
                    }
                }
                try
                {
                   
                    Card1.RptId = 506;
                    Card1.Key = "cpsn_num";
                    Card1.KeyValue = UserSession.User;
                    Card1.BindData();
                }
                catch (Exception err)
                {
                    // The message becomes the page output, and Response.End stops the request so
                    // nothing else is rendered.
                    Response.Write(err.Message);
                    Response.End();
                }
            }
        }



        private void UltraWebTab1_TabClick(object sender, Infragistics.WebUI.UltraWebTab.WebTabEvent e)
        {

        }


        #region Web 窗体设计器生成的代码
        protected override void OnInit(EventArgs e)
        {
            //
            // CODEGEN: 该调用是 ASP.NET Web 窗体设计器所必需的。
            //
            InitializeComponent();
            base.OnInit(e);
        }

        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.UltraWebTab1.TabClick += new Infragistics.WebUI.UltraWebTab.TabClickEventHandler(this.UltraWebTab1_TabClick);

        }
        #endregion
    }
}

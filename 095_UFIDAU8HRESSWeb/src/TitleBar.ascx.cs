/*
 * A title bar user control whose Title property reads and writes the text of Lbl_Title directly,
 * so the title is whatever the label holds.
 */
namespace UFIDA.U8.HR.ESS.Web
{
    using System;
    using System.Web;
    using System.Web.UI.WebControls;
    using System.Web.UI.HtmlControls;

    /// <summary>
    ///		TitleBar 的摘要说明。
    /// </summary>
    public class TitleBar : System.Web.UI.UserControl
    {
        protected System.Web.UI.WebControls.Label Lbl_Title;

        protected void Page_Load(object sender, System.EventArgs e)
        {
        }

        #region Web 窗体设计器生成的代码
        override protected void OnInit(EventArgs e)
        {
            //
            // CODEGEN: 该调用是 ASP.NET Web 窗体设计器所必需的。
            //
            InitializeComponent();
            base.OnInit(e);
        }
		
        /// <summary>
        ///		设计器支持所需的方法 - 不要使用代码编辑器修改
        ///		此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {

        }
        #endregion
        /// <summary>
        /// Title
        /// </summary>
        public string Title
        {
            get
            {
                // Returns the label's current text, which on a postback includes whatever the
                // label restored from its own state.
                return this.Lbl_Title.Text;
            }
            set
            {
                this.Lbl_Title.Text = value;
            }
        }
    }
}

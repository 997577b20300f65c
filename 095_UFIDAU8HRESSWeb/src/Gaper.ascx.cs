/*
 * A spacer user control whose only behaviour is the write-only Gap property, which sets the height
 * of the contained Table1 so a page can put vertical space between other controls.
 */
namespace UFIDA.U8.HR.ESS.Web
{
    using System;
    using System.Web;
    using System.Web.UI.WebControls;
    using System.Web.UI.HtmlControls;

    /// <summary>
    ///		Gaper 的摘要说明。
    /// </summary>
    public class Gaper : System.Web.UI.UserControl
    {
        protected System.Web.UI.HtmlControls.HtmlTable Table1;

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

        public int Gap
        {
            set
            {
                // The integer is written as a CSS pixel length, so Gap = 10 gives "10px"; zero or
                // negative values are passed through without any check.
                Table1.Height = value.ToString() + "px";
            }
        }
    }
}

/*
 * Date-picker page for a dialog window: when the user picks a day on Calendar1, it hands the date
 * back to the opener through window.returnValue and then closes itself.
 */
using System;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

namespace SELSARO.SYDAFEN.Web.aspx
{
    /// <summary>
    /// CalendarRef 的摘要说明。
    /// </summary>
    public class CalendarRef : System.Web.UI.Page
    {
        protected System.Web.UI.WebControls.Calendar Calendar1;

        protected void Page_Load(object sender, System.EventArgs e)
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

        }
        #endregion

        protected void Calendar1_SelectionChanged(object sender, EventArgs e)
        {
            // The date is written as a four-digit year, a two-digit month and a two-digit day
            // joined by hyphens, inside a JavaScript string literal. The event handler runs before
            // rendering, so this script goes out ahead of the page's own markup.
            Response.Write("<script>window.returnValue='" + Calendar1.SelectedDate.ToString("yyyy-MM-dd") + "';window.close();</script>");
        }
    }
}

/*
 * Code-behind for a help page that holds one server form, Form1, and runs no code of its own:
 * Page_Load is empty, and OnInit only calls the empty designer method InitializeComponent before
 * handing on to Page.OnInit.
 */
using System;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

using SELSARO.SYDAFEN.Common.Data;
using SELSARO.SYDAFEN.Common.Util;
using SELSARO.SYDAFEN.Common.Resources;
using SELSARO.SYDAFEN.Web.common;
using SELSARO.SYDAFEN.BusinessFacade;
using SELSARO.SYDAFEN.SystemFramework;
using SELSARO.SYDAFEN.Web.modules.component;

namespace SELSARO.SYDAFEN.Web
{
    /// <summary>
    /// Help 的摘要说明。
    /// </summary>
    public class Help : System.Web.UI.Page
    {
        protected System.Web.UI.HtmlControls.HtmlForm Form1;

        protected void Page_Load(object sender, System.EventArgs e)
        {
            // 在此处放置用户代码以初始化页面
        }

        override protected void OnInit(EventArgs e)
        {
            //
            // CODEGEN: 该调用是 ASP.NET Web 窗体设计器所必需的。
            //
            InitializeComponent();
            // Calling the base last lets any handlers wired in InitializeComponent receive this
            // page's Init event.
            base.OnInit(e);
        }

        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
        }
    }
}

/*
 * Test page for the period control. On first load it gives myPeriod1 its own name and sets
 * SampleType to "M". When Button1 is clicked, the page reads the control's ReturnPeriod and writes
 * either that period or an error message into txtResult.
 */
using System;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using SELSARO.SYDAFEN.Web.common;
using SELSARO.SYDAFEN.Common.Util;
namespace WebApplicationTest
{
	/// <summary>
	/// Summary description for WebForm1.
	/// </summary>
	public class WebForm1 : System.Web.UI.Page
	{
		protected System.Web.UI.HtmlControls.HtmlForm Form1;
		protected System.Web.UI.WebControls.TextBox txtResult;
		protected System.Web.UI.WebControls.Button Button1;
        protected SELSARO.SYDAFEN.Web.modules.component.PeriodCtrl myPeriod1;

		#region Web 窗体设计器生成的代码
		
		protected void Page_Load(object sender, System.EventArgs e)
		{
			// The control's name and type are set only on the first request, not on postbacks.
			if(!IsPostBack)
			{
				myPeriod1.UCSelfName = "myPeriod1";
				myPeriod1.SampleType = "M"; //样表服务器类型
			}
		}
		
		/// <summary>
		/// 初始化页面
		/// </summary>
		/// <param name="e">事件参数</param>
		override protected void OnInit(EventArgs e)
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
		
		protected void Button1_Click(object sender, System.EventArgs e)
		{
			// ReturnPeriod is read only in this handler, after the user has entered a period and
			// posted back.
			string strValue = myPeriod1.ReturnPeriod;

            // An empty ReturnPeriod counts as invalid input. The message then asks for an
            // accounting period between 1900 and 2050.
            if (strValue != "")
                this.txtResult.Text = "正确的期间值为：" + strValue;
            else
				this.txtResult.Text = "请输入1900年到2050年之间的会计期间！";
		}
	}
}

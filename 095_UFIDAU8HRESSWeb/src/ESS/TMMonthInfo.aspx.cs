/*
 * Shows the signed-in employee's attendance report for one period chosen from a drop-down list. On
 * the first request Page_Load fills the list from TmInfo.GetTMPeriod, preselects the entry for the
 * month of the session date and calls ShowRpt. Later, the button click calls ShowRpt again with
 * whatever entry is selected. ShowRpt binds Card1 to the current user, passes the selected value
 * as its only parameter and reports any failure through MsgBox1.
 */
using System;
using System.Data;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using UFIDA.U8.HR.Framework;
using UFIDA.U8.HR.Biz.SS;
using UFIDA.U8.HR.Framework.Biz;

namespace UFIDA.U8.HR.ESS.Web.ESS
{
	public class TMMonthInfo : UFIDA.U8.HR.WEB.Common.BasePage
	{
		protected System.Web.UI.HtmlControls.HtmlForm Form1;
		protected MsgBox MsgBox1;
		protected System.Web.UI.WebControls.DropDownList DropDownList1;
		protected System.Web.UI.WebControls.Button Button1;
		protected System.Web.UI.WebControls.TextBox TextBox1;
		protected Card Card1;
		protected void Page_Load(object sender, System.EventArgs e)
		{
			if(!IsPostBack)
			{
				TmInfo info = new TmInfo();
				info.UserSession = this.UserSession;
				System.Data.DataTable dtPeriod = info.GetTMPeriod();
				// With no periods the list stays empty and no report is drawn, so a later button
				// click reaches the exception in ShowRpt.
				if(dtPeriod.Rows.Count > 0)
				{
					DropDownList1.DataSource = dtPeriod;
					DropDownList1.DataTextField = dtPeriod.Columns[0].ToString();
					DropDownList1.DataValueField =dtPeriod.Columns[0].ToString();
					DropDownList1.DataBind();
					
					for(int i=0;i < DropDownList1.Items.Count; i++)
					{
						// The month number is compared without padding: a session date in March
						// gives "3", so an item valued "03" would not match and the list would
						// keep its default first selection.
						if(DropDownList1.Items[i].Value.Trim() == Convert.ToDateTime(UserSession.Date).Month.ToString())
						{
							DropDownList1.SelectedIndex = i;
							break;
						}
					}
					ShowRpt();
				}
			}
		}

		protected void Button1_Click(object sender, System.EventArgs e)
		{
			ShowRpt();
		}

		private void ShowRpt()
		{
			try
			{
				if(DropDownList1.Items.Count == 0)
				{
					throw new Exception("未设置考勤区间");
				}
				Card1.RptId = 503;
				Card1.Key = "cpsn_num";
				Card1.KeyValue = this.UserSession.User ;
	
				System.Collections.Specialized.NameValueCollection value =  new System.Collections.Specialized.NameValueCollection();
				value.Add("@PARA_0",this.DropDownList1.SelectedValue );
				Card1.Parameters = value;
				Card1.BindData();
			}
			catch(Exception ex)
			{
				MsgBox1.Message = ex.Message;
			}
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
			this.Page.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion
	}
}

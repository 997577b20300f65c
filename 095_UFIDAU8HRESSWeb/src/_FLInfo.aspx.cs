/*
 * Shows the current user's welfare report for a period picked from a dropdown. On the first
 * request the periods are bound, the item matching the month of the session date is selected, and
 * the report is drawn. The button redraws the report for whatever period is then selected. Report
 * errors are shown in the message box and don't fail the page.
 */
using System;
using System.Data;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using UFIDA.U8.HR.WEB.Common;

using UFIDA.U8.HR.Biz.SS;
using System.Collections.Specialized;

namespace UFIDA.U8.HR.ESS.Web
{
	/// <summary>
	/// FLInfo 的摘要说明。
	/// </summary>
	public class _FLInfo : BasePage
	{
		protected Card Card1;
		protected System.Web.UI.HtmlControls.HtmlForm Form1;
		protected MsgBox MsgBox1;
		protected System.Web.UI.WebControls.DropDownList DropDownList1;
		protected System.Web.UI.WebControls.Button Button1;

		protected void Page_Load(object sender, System.EventArgs e)
		{
			// 在此处放置用户代码以初始化页面
			if(!IsPostBack)
			{
                WmInfo wm = new WmInfo();
                wm.UserSession = UserSession;
                DataTable table = wm.GetWMType();
                DataTable table1 = wm.GetWMPeriod();
				// With no periods the dropdown stays empty and no report is drawn until one
				// exists.
				if(table1.Rows.Count != 0)
				{
					DropDownList1.DataSource=table1;
			
					DropDownList1.DataTextField     =  table1.Columns[0].ToString();
					// Column 0 serves as both text and value, so the value is the period label
					// itself.
					DropDownList1.DataValueField  =  table1.Columns[0].ToString();
					DropDownList1.DataBind();
				
					// Example: a session date in March gives "3", so the item whose trimmed value
					// is "3" is selected. If none matches, the first item stays selected.
					for(int i=0;i<DropDownList1.Items.Count;i++)
					{
						if(DropDownList1.Items[i].Value.Trim()==Convert.ToDateTime(UserSession.Date).Month.ToString())
						{
							DropDownList1.SelectedIndex=i;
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

		private  void ShowRpt()
		{
			try
			{
    			// The report id is fixed; the record key is the person number, filled with the
    			// logged-in user.
    			Card1.RptId = 505;
                Card1.Key = "cpsn_num";
                Card1.KeyValue = UserSession.User;
				
				NameValueCollection parameter =  new NameValueCollection();
				// The selected period is passed as the report's first parameter.
				parameter.Add("@PARA_0",DropDownList1.SelectedValue);

				Card1.Parameters = parameter;
				Card1.BindData();
			
			}
                catch (Exception ex) 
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
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{    
			
		}
		#endregion
	}
}

/*
 * Shows a card report for the session user, keyed by cpsn_num, for a year picked from a drop-down
 * list. The first request fills the year list and draws the report. Button1 redraws it for the
 * chosen year, and any error from binding is shown in the message box instead of being thrown.
 */
using System;
using System.Data;
using System.Collections.Specialized;
using UFIDA.U8.HR.Framework.DbAccess;

namespace UFIDA.U8.HR.ESS.Web
{
	/// <summary>
	/// TaxInfo 的摘要说明。
	/// </summary>
	public class _TaxInfo : UFIDA.U8.HR.WEB.Common.BasePage
	{
		protected System.Web.UI.HtmlControls.HtmlForm Form1;
		protected MsgBox MsgBox1;
		protected System.Web.UI.WebControls.DropDownList DropDownList1;
		protected System.Web.UI.WebControls.Button Button1;
		protected Card Card1;
	
		protected void Page_Load(object sender, System.EventArgs e)
		{
			if(!IsPostBack)
			{
				IDbSession session=DbSessionFactory.CreateDbSession(UserSession.ConnectionString,false);

				// Takes at most the two latest distinct years in wa_sds_sum that are not after the
				// session year. With session year 2024 and data for 2022 to 2025, the list holds
				// 2024 and 2023.
				DataTable dt=session.GetDataTable(string.Format("select distinct top 2 iyear from wa_sds_sum where iyear<={0} order by iyear desc",UserSession.Year));

				DropDownList1.DataSource=dt;
				DropDownList1.DataTextField=dt.Columns[0].ToString();
				DropDownList1.DataValueField=dt.Columns[0].ToString();
				DropDownList1.DataBind();

				ShowRpt();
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
				// Report 601 is looked up by cpsn_num equal to the logged-in user.
				Card1.RptId=601;
				Card1.Key="cpsn_num";
				Card1.KeyValue=UserSession.User;
				NameValueCollection param=new NameValueCollection();
				// If the year list is empty, SelectedValue is an empty string, and that empty
				// string is passed as the parameter.
				param.Add("@PARA_9",DropDownList1.SelectedValue);
				Card1.Parameters=param;
				Card1.BindData();
			}
			catch(Exception ex)
			{
				MsgBox1.Message=ex.Message;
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

/*
 * Lets the user choose a card template before a card report opens for one record. Page_Load reads
 * the record key, its value, the driving table and the function number from the request. It then
 * asks CardList for the templates that fit them. A single template opens Card.aspx at once; more
 * than one fills a dropdown, and the button opens the chosen one. Both ways build the same encoded
 * URL and end the response.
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



namespace UFIDA.U8.HR.ESS.Web 
{
	/// <summary>
	/// CardSelect 的摘要说明。
	/// </summary>
	/// 
	public class _CardSelect :BasePage
	{
		protected string key;
		protected string val;
		protected string RptCode;  //查看报表
		protected System.Web.UI.HtmlControls.HtmlForm Form1;
		protected System.Web.UI.WebControls.Label Label1;
		protected System.Web.UI.WebControls.DropDownList DropDownList1;
		protected System.Web.UI.WebControls.Button Button1;

		protected void Page_Load(object sender, System.EventArgs e)
		{
			// 在此处放置用户代码以初始化页面
			key=GetRequstPara("key");
			// GetRequstPara returns "" for a missing parameter, so each check below compares
			// against "" and never against null.
			val=GetRequstPara("val");
			string tllb=GetRequstPara("table");  //驱动表类别
			string Authid =GetRequstPara("auth");  //功能号
								
			CardList List = new CardList();

            List.UserSession = UserSession;
			try 
			{
                List.AuthId = Authid;
				List.Table=tllb;
				
				DataTable dt=List.GetCardList();

				if(Authid=="")
				{
					throw new Exception("未传入功能号");
				}
				if(tllb=="")
				{
					throw new Exception("未传入驱动表");
				}
				if(dt.Rows.Count==0)
				{
					throw new Exception("没有可用的合同范本。");
				}
				// With one template there is nothing to choose: column 1 holds the template code,
				// and the card opens straight away.
				if(dt.Rows.Count==1)
				{
					RptCode=dt.Rows[0][1].ToString().Trim();
					Close();
					// Each part is URL encoded so that characters such as & or = in the record
					// value can't split the query string.
					string url=String.Format("Card.aspx?id={0}&key={1}&val={2}",HttpUtility.UrlEncode(RptCode),HttpUtility.UrlEncode(key),HttpUtility.UrlEncode(val)); 
					OpenWindow(url,600,500);
					// Ending the response stops the rest of the page from rendering after the
					// open-window script.
					Response.End();

				}
				else if(!IsPostBack)
				{
					// Bound only on the first request, so a postback from the button keeps the
					// user's selection.
					this.DropDownList1.DataSource=dt;
					// Column 0 is the display name and column 1 the template code used in the URL.
					this.DropDownList1.DataTextField = dt.Columns[0].ToString();   //显示名称
					this.DropDownList1.DataValueField= dt.Columns[1].ToString();   //表单代号
					this.DropDownList1.DataBind();
				}
				
			}
			catch(Exception ex)
			{
				throw ex;
			}


		}

		protected void Button1_Click(object sender, System.EventArgs e)  //确定Button
		{
			// The value is trimmed here in the same way as in the single-template branch.
			RptCode=this.DropDownList1.Items[this.DropDownList1.SelectedIndex].Value.ToString().Trim();
			Close();
			string url=String.Format("Card.aspx?id={0}&key={1}&val={2}",HttpUtility.UrlEncode(RptCode),HttpUtility.UrlEncode(key),HttpUtility.UrlEncode(val)); 
			OpenWindow(url,600,500);
			Response.End();
		}

		private   string GetRequstPara(string key)
		{ 
			// Request.Params looks in the query string, form fields, cookies and server variables,
			// so "key" can come from any of them.
			object obj=Request.Params[key]; 
			if(obj==null)
			{ 
				return   "" ;
			}else 
			{
				return   obj.ToString().Trim(); 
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

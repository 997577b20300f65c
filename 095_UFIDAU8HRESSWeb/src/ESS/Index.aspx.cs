/*
 * Lists training records from entity view "hr_hi_training" in VoucherList1, one pager page at a
 * time. Page_Load creates a fresh ARFacade for the session user on every request, so LoadData,
 * which uses that facade, only works after Page_Load has run. The hidden field Txt_query carries
 * the query condition. The hidden BtnQuery only resets the pager. Each row's first cell becomes a
 * link that opens a card window for that record's key.
 */
using System;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using UFIDA.U8.HR.Framework;
using UFIDA.U8.HR.Framework.WebControls;
using UFIDA.U8.HR.Framework.Entity;
using UFIDA.U8.HR.WEB.Common;
using UFIDA.U8.HR.Biz.SS;
namespace UFIDA.U8.HR.ESS.Web.ESS
{
	/// <summary>
	///奖惩任免查询
	/// </summary>
	public class ARList : UFIDA.U8.HR.WEB.Common.ListPage
	{
		protected System.Web.UI.HtmlControls.HtmlForm Form1;
		protected Infragistics.WebUI.UltraWebToolbar.UltraWebToolbar UltraWebToolbar1;
		protected MsgBox MsgBox1;
		protected UFIDA.U8.HR.Framework.WebControls.VoucherList VoucherList1;
		protected Gaper Gaper2;
		protected System.Web.UI.HtmlControls.HtmlInputHidden Txt_query;
		protected System.Web.UI.WebControls.Button BtnQuery;
		protected System.Web.UI.WebControls.DataGrid DataGrid1;
		//翻页
		protected Pager Pager1;
		//业务逻辑对象
		private ARFacade arFacade;
		protected void Page_Load(object sender, System.EventArgs e)
		{
			// The button is hidden with CSS rather than Visible, so it is still rendered and can
			// still be clicked from client script.
			BtnQuery.Style.Add("display","none");
			arFacade = new ARFacade();
			arFacade.UserSession =this.UserSession;
			VoucherList1.ShowCheckBox=false;
			// A comma-separated list of field names is handed to the list control.
			VoucherList1.Filter="rtra_Type,rtra_chara,rtra_mode,dbegindate,denddate,vtra_className,vtra_act,ntra_score,rtra_result,rcuType,rtraindpt,vtrainsubject";
			VoucherList1.View =  this.GetEntityView("hr_hi_training"); 
		}
		protected override void LoadData()
		{
	        string s = "";
            // When no column sort is chosen, rows are ordered by begin date, newest first.
            if (VoucherList1.SortString == "" || VoucherList1.SortString == null)
            {
                s = "dbegindate" + " " + "DESC";
            }
            else
            {
                s = VoucherList1.SortString;
            }
            string c = this.Txt_query.Value.Trim();
            // The same condition c drives both the page query and Count, so the pager total
            // matches the rows being paged.
            VoucherList1.Entitys = this.arFacade.GetARListForPersonal(c, s, Pager1.PageSize, Pager1.PageIndex);

			Pager1.RecordCount=this.arFacade.Count(c);
			VoucherList1.DataBind();
			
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
			this.VoucherList1.RowDataBound+=new UFIDA.U8.HR.Framework.WebControls.VoucherListRowEventHandler(this.VoucherList1_RowDataBound);

		}
		#endregion
		private void VoucherList1_RowDataBound(object sender, UFIDA.U8.HR.Framework.WebControls.VoucherListRowEventArgs e)
		{
			// nav(); is appended after any onclick script the row already has, so the existing
			// handler runs first.
			string s = e.Row.Attributes["onclick"] +"nav();";
			e.Row.Attributes.Add("onclick", s);
			//设置奖惩类别字段的超链接
			LabelEx lb = (LabelEx)e.Row.Cells[0].Controls[0];
			lb.UrlType = LabelExUrlType.Url;
			hr_hi_training ARD=(hr_hi_training)e.Row.Entity;
		  	//获取该奖惩记录的id
		  	string arId=ARD.PK_hr_hi_training.Value.ToString();
		  	//设置奖惩卡片访问url
		  	string url=string.Format("javascript:openWindow('../Report/Card.aspx?id=302&key=PK_hr_hi_training&val={0}', 600, 500)",arId);
		  	lb.Url=url;
		}
		
		protected void BtnQuery_Click(object sender, System.EventArgs e)
		{
			// Only the pager is reset here; the new Txt_query value is read when LoadData runs.
			Pager1.Reset();
		}
	}
}

/*
 * Employee search page. A click on Button1 turns the chosen field and the typed text into a LIKE
 * filter, which is kept in view state. The PreRender handler then loads every matching person
 * through PersonFacade into DataGrid1. Loading at PreRender rather than in Page_Load lets the new
 * filter and the pager reset from the click take effect in the same request.
 */
using System;
using System.Data;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using UFIDA.U8.HR.WEB.Common;
using UFIDA.U8.HR.Biz;
using UFIDA.U8.HR.Biz.SS;
using UFIDA.U8.HR.Framework;
using UFIDA.U8.HR.Framework.WebControls;
namespace UFIDA.U8.HR.ESS.Web.ESS
{
	/// <summary>
	/// EmpList 的摘要说明。
	/// </summary>
	public class EmpList : UFIDA.U8.HR.WEB.Common.BasePage
	{
		protected System.Web.UI.WebControls.Panel Panel1;
		protected UFIDA.U8.HR.Framework.WebControls.Gaper Gaper1;
		protected Pager Pager1;
		protected System.Web.UI.HtmlControls.HtmlForm Form1;
		protected System.Web.UI.WebControls.DropDownList DropDownList1;
		protected System.Web.UI.WebControls.TextBox TextBox1;
		protected System.Web.UI.WebControls.Button Button1;
		protected System.Web.UI.WebControls.DataGrid DataGrid1;
	
		/// <summary>
		/// This filter text is passed to GetPsnList and survives postbacks in view state. Until a
		/// search sets it, the default "0=1" is a condition that no row satisfies, so the first
		/// view is an empty list.
		/// </summary>
		private string Fielter
		{
			get
			{
				if(ViewState["Fielter"] == null) 
				{
					return "0=1";
				}
				return ViewState["Fielter"].ToString();
			}
			set
			{
				ViewState["Fielter"] = value;
			}
		}
		protected void Page_Load(object sender, System.EventArgs e)
		{
			Pager1.PageList = DataGrid1;
		}


		void SetContext()
		{

		}
		
		protected void LoadData()
		{
			PersonFacade pFacade = new PersonFacade();
			pFacade.UserSession=UserSession;
			// The whole matching table is fetched, ordered by person number. RecordCount is the
			// total row count, not the size of one page.
			DataTable dtInfo = pFacade.GetPsnList(Fielter,"hr_v_personInfo.cpsn_num");
			DataGrid1.DataSource = dtInfo;
			Pager1.RecordCount = dtInfo.Rows.Count;
			DataGrid1.DataBind();
		}

		protected override void OnInit(EventArgs e)
		{
			//
			// CODEGEN: 该调用是 ASP.NET Web 窗体设计器所必需的。
			//
			InitializeComponent();
			base.OnInit(e);
		}

		private void InitializeComponent()
		{    
			this.PreRender += new EventHandler(EmpList_PreRender);
		}

		protected void ShowData()
		{
		}

		protected void DataGrid1_SelectedIndexChanged(object sender, System.EventArgs e)
		{
		}


		protected void Button1_Click(object sender, System.EventArgs e)
		{
			ListItem field = DropDownList1.SelectedItem;
			// With no usable field selected, the click returns early and the previous filter stays
			// in force.
			if(field == null || DropDownList1.Items.FindByValue(field.Value) == null)
			{
				return;
			}
			// For field value F, this builds "F LIKE " followed by whatever DataChecker.LikeStr
			// returns for the trimmed text.
			Fielter = string.Format("{0} LIKE {1}",field.Value,DataChecker.LikeStr(TextBox1.Text.Trim()));
			Pager1.Reset();
		}

		protected void EmpList_PreRender(object sender, EventArgs e)
		{
			LoadData();
		}
	}
}

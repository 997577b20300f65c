/*
 * Shows a grid of sample-table assignments, each row linking to a reconciliation search. OnInit
 * builds the grid's columns on every request: a hidden SampleID column, a link column, a name
 * column and a type column. Page_Load fills the grid only on the first request. It reads the whole
 * assignment list through the account connection string held in session and binds it to the grid's
 * SampleOperate table.
 */
using System;
using System.Drawing;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

using SELSARO.SYDAFEN.Common.Util;
using SELSARO.SYDAFEN.Common.Data;
using SELSARO.SYDAFEN.Web.modules.component;
using SELSARO.SYDAFEN.BusinessFacade;

namespace SELSARO.SYDAFEN.Web.Balance
{
	/// <summary>
	/// Summary description for SampleList.
	/// </summary>
	public class SampleList : SELSARO.SYDAFEN.Web.common.PageBase
	{
		protected SELSARO.SYDAFEN.Web.modules.component.TableCtlNoNavi UC_FirmSelfSampleList;
		protected SELSARO.SYDAFEN.Web.modules.control.OperateFirmModule operateFirm;
		protected System.Web.UI.WebControls.Label Label2;
		private const string SAMPLECLASS = "样表类别";
		private const string YEAR = "年报";
		private const string HERFYEAR = "半年报";
		private const string SEASON = "季报";
		private const string MONTH = "月报";
		private const string DAY = "日报";
		private const string SAMPLENAME = "样表名";

		protected void Page_Load(object sender, System.EventArgs e)
		{
			// OnInit has already set a different function code. This assignment replaces it for
			// the rest of the request.
			this.FunctionCode = "SampleList";
			if(!this.IsPostBack)
			{
				// Binding runs only on the first request, so postbacks do not query the assignment
				// list again.
				this.GetInitializeData();	
			}
		}

		private void GetInitializeData()
		{
			SampleAssignData sampleOperate = new SampleAssignData();
			string firmCode =  this.GetSessionStringValue(common.PageBase.SESSION_FIRMCODE);
			SampleAssignSystem sampleSys = new SampleAssignSystem(this.GetSessionStringValue(common.PageBase.SESSION_ACCCONNSTR));
			// The object created above is replaced by this result. DataMember then picks its
			// SampleOperate table as the grid's rows.
			sampleOperate = sampleSys.RetrieveAllAssignList();
			this.UC_FirmSelfSampleList.DataSource = sampleOperate;
			this.UC_FirmSelfSampleList.DataMember = "SampleOperate";
			this.UC_FirmSelfSampleList.DataBind();

		}

		private void InitializeTable()
		{
			// This hidden column holds SampleID, which the link column and the grid's
			// IdentityColumnCaption both rely on.
			TemplateColumn bColumn = UC_FirmSelfSampleList.AddDataColumn("");
			((DataColumnTemplate)bColumn.ItemTemplate).BindColumnCaption = "SampleID";
			bColumn.Visible = false;

			// Each link to the search page carries the row's SampleID as its identity and appends
			// ForwordPage=SampleList as an extra argument.
			bColumn = UC_FirmSelfSampleList.AddHyperLinkColumn("../../aspx/Balance/BalanceSearch.aspx","../../../Image/sydafen/Table/share.gif","对账");
			((HyperLinkColumnTemplate)bColumn.ItemTemplate).IdentityColumnCaption = "SampleID";
			((HyperLinkColumnTemplate)bColumn.ItemTemplate).AppendArgument = "ForwordPage=SampleList";

			bColumn = this.UC_FirmSelfSampleList.AddDataColumn(SAMPLENAME);
			((DataColumnTemplate)bColumn.ItemTemplate).BindColumnCaption = "SName";
			// Codes and their display labels alternate in this array, code first. For example, "Y"
			// is followed by the YEAR label.
			string[] stype = {"Y",YEAR,"H",HERFYEAR,"S",SEASON,"M",MONTH,"D",DAY};
			bColumn = this.UC_FirmSelfSampleList.AddDataColumn(SAMPLECLASS,stype);
			((DataColumnTemplate)bColumn.ItemTemplate).BindColumnCaption = "SType";

			this.UC_FirmSelfSampleList.IdentityColumnCaption="SampleID";
		}


		#region Web 窗体设计器生成的代码

		protected override void OnInit(EventArgs e)
		{
			//Security check
			this.FunctionCode = "BalanceSampleList";
			//
			// CODEGEN: 该调用是 ASP.NET Web 窗体设计器所必需的。
			//
			InitializeComponent();
			// Columns are added before base.OnInit runs, and OnInit runs on every request,
			// postbacks included.
			this.InitializeTable();
			base.OnInit(e);
		}
		
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			this.ID = "PageBase";
		}
		#endregion

		private void Button1_Click(object sender, System.EventArgs e)
		{
			Response.Redirect("../../../TestFolder/WebTestSample.aspx");
		}
	
	}
}

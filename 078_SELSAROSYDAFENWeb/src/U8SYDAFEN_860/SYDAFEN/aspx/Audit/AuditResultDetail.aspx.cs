/*
 * Shows the detail of one audit result. On the first request it reads the sample ID, period and
 * report type from session and the firm code from the request. It fills the header labels with the
 * sample name, the report kind and a readable period, then binds the first table of the detail
 * data to the grid. Hover script is attached to each data row as the grid binds it.
 */
namespace U8SYDAFEN_860.SYDAFEN.aspx.Audit
{
	using System;
	using System.Data;
	using System.Web;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;
	using SELSARO.SYDAFEN.Web.common;
	using SELSARO.SYDAFEN.BusinessFacade;

	public class AuditResultDetail : PageBase
	{
		protected System.Web.UI.WebControls.Label Label1;
		protected System.Web.UI.WebControls.Label labSample;
		protected System.Web.UI.WebControls.Label Label4;
		protected System.Web.UI.WebControls.Label lblType;
		protected System.Web.UI.WebControls.Label Label3;
		protected System.Web.UI.WebControls.Label lblPeriod;
		protected System.Web.UI.WebControls.DataGrid DGAFResult;
		protected System.Web.UI.HtmlControls.HtmlForm QueryAudit;

		protected void Page_Load(object sender, System.EventArgs e)
		{
			// All loading happens only on the first request; a postback does not query the data
			// again or rebind the grid.
			if (!this.Page.IsPostBack)
			{
				string SampleID = Convert.ToString(Session["DetailSampleID"]);
				string Period = Convert.ToString(Session["DetailPeriod"]);
				string ReportType = Convert.ToString(Session["ReportType"]);
				string FirmCode = Request["FirmCode"];
				this.InitSampleTypeAndName(SampleID,Period);
				AuditResultSystem system = new AuditResultSystem(this.GetSessionStringValue(SESSION_ACCCONNSTR));
				DataSet dstemp = new DataSet();
				dstemp = system.GetAuditResultDetailData(SampleID,Period,FirmCode,ReportType);
				this.DGAFResult.DataSource = dstemp.Tables[0];
				this.DGAFResult.DataBind();
			}
		}

		/// <summary>
		/// Reads the sample's name and type code from the first SampleAttrib row and turns the
		/// dash-separated period into Chinese text. The sample ID must parse as an integer and the
		/// sample must exist, or Convert or Rows[0] throws.
		/// </summary>
		private void InitSampleTypeAndName(string sampleID,string period)
		{
			SampleAttribSystem sampleSystem =new SampleAttribSystem(this.GetSessionStringValue(SESSION_ACCCONNSTR));
			SELSARO.SYDAFEN.Common.Data.SampleAttribData sad = new SELSARO.SYDAFEN.Common.Data.SampleAttribData();
			sad = sampleSystem.GetSampleAttribByID ( Convert.ToInt32( sampleID));
			this.labSample.Text = Convert.ToString(sad.Tables["SampleAttrib"].Rows[0]["SName"]);
			string type = Convert.ToString(sad.Tables["SampleAttrib"].Rows[0]["SType"]);
			string temp = period;
			string[] s=temp.Split(Convert.ToChar("-"));
			// Type D needs three parts (year, month, day). Y uses only the year. H maps month 01
			// to the first half and any other month to the second. M gives year and month. Every
			// other type code is treated as quarterly.
			if(type=="D")
			{
				period = s[0]+ "年" + s[1] + "月" + s[2] + "日";
				this.lblType.Text = "日报";
			}
			else if(type == "Y")
			{
				period = s[0]+ "年";
				this.lblType.Text = "年报";
			}
			else if(type == "H")
			{
				if(s[1].Equals("01"))
				{
					period = s[0]+ "年上半年";
				}
				else
				{
					period = s[0]+ "年下半年";
				}
				this.lblType.Text = "半年报";
			}
			else if(type == "M")
			{
				period = s[0]+ "年" + s[1] + "月";
				this.lblType.Text = "月报";
			}
			else
			{
				// Only months 01, 04, 07 and 10 map to quarters one to four; any other month
				// leaves period as the raw string read from session.
				if(s[1].Equals("01"))
				{
					period = s[0]+ "年一季度";
				}
				else if(s[1].Equals("04"))
				{
					period = s[0]+ "年二季度";
				}
				else if(s[1].Equals("07"))
				{
					period = s[0]+ "年三季度";
				}
				else if(s[1].Equals("10"))
				{
					period = s[0]+ "年四季度";
				}
				this.lblType.Text = "季报";
			}
			
			this.lblPeriod.Text = period;
		}
		#region Web 窗體設計器產生的程式碼
		override protected void OnInit(EventArgs e)
		{

			//
			// 設計工具需要此項調用。
			//
			InitializeComponent();
			base.OnInit(e);
		}
		

		/// <summary>
		/// 此為設計工具支援所必須的方法 - 請不要使用程式碼編輯器  
		/// 修改這個方法的內容。
		/// </summary>
		private void InitializeComponent()
		{
			this.DGAFResult.ItemDataBound += new System.Web.UI.WebControls.DataGridItemEventHandler(this.DGAFResult_ItemDataBound);

		}
		#endregion

		private void DGAFResult_ItemDataBound(object sender, System.Web.UI.WebControls.DataGridItemEventArgs e)
		{
			try 
			{
				// Header and footer items carry no DataItem, so only data rows get the MouseOver
				// and MouseLeave client handlers.
				if(e.Item.DataItem != null)
				{
					e.Item.Attributes.Add("OnMouseOver","javascript:MouseOver(this)");
					e.Item.Attributes.Add("OnMouseLeave","javascript:MouseLeave(this)");
				}
			} 
			catch(Exception )
			{
			}
		}
	}
}

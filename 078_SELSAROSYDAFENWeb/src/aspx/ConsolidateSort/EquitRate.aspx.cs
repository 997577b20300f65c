/*
 * Lists equivalent share proportions per other firm, computed for one parent firm code within one
 * consolidation instance. On the first load it reads the sample, sort, firm sort, instance, parent
 * firm and period values from the request and records three of them as assistant data. It then
 * fills the header boxes from the instance row and asks the elimination arithmetic for the
 * proportions over the firm sort's child nodes. Init builds the two grid columns before base init,
 * so the grid has its layout before any data is bound.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Resources;
using System.Web.UI.WebControls;
using SELSARO.SYDAFEN.Common.Resources;
using SELSARO.SYDAFEN.Web.modules.component;
using SELSARO.SYDAFEN.Web.common;
using SELSARO.SYDAFEN.Common.Data;
using SELSARO.SYDAFEN.BusinessFacade;
using SELSARO.SYDAFEN.Common.Util;
using SELSARO.SYDAFEN.GenerateEliminationItem;
using System.Data.SqlClient;



namespace SELSARO.SYDAFEN.Web.aspx.ConsolidateSort
{
	/// <summary>
	///持股比例查看
	/// </summary>
	public class EquitRate : SELSARO.SYDAFEN.Web.common.PageBase
	{
		#region 控件定义

		protected System.Web.UI.WebControls.Label MessageLabel;
		protected System.Web.UI.WebControls.Label lblEquitRate;
		protected System.Web.UI.WebControls.Label Label1;
		protected System.Web.UI.WebControls.TextBox txtSampleName;
		protected System.Web.UI.WebControls.Label Label4;
		protected System.Web.UI.WebControls.TextBox txtSortName;
		private System.Resources.ResourceManager resMgr = SYDAFENResources.SYDAFENRes().SYDAFENResMgr;
		protected System.Web.UI.WebControls.Label Label3;
		protected System.Web.UI.WebControls.Label labFatherFirm;
		protected System.Web.UI.WebControls.Label lblPeriod;
		protected System.Web.UI.WebControls.TextBox txtPeriod;
		protected System.Web.UI.WebControls.Panel Panel1;
		protected SELSARO.SYDAFEN.Web.modules.component.TableCtlNoNavi EquitRateModule;
		#endregion

		#region 页面事件

		/// <summary>
		/// 页面Load事件
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		protected void Page_Load(object sender, System.EventArgs e)
		{
			if (!IsPostBack)
			{
				string sampleID = SYDAFENString.ToString(Request["SampleID"]);
				string sortID=SYDAFENString.ToString(Request["SortID"]);
				string firmSortID=SYDAFENString.ToString(Request["FirmSortID"]);
				string instanceID=SYDAFENString.ToString( Request["ID"]);
				string fatherFirmCode=SYDAFENString.ToString(Request["FatherFirmCode"]);
                string strDuring = SYDAFENString.ToString(Request["During"]);
				// Stays 0 when the instance has no row, and is then passed as the version to the
				// child node lookup.
				int firmSortVersionID=0;

				// Only the sample, sort and firm sort IDs are kept under the "EquitRate" key; the
				// instance ID, parent firm code and period are not stored this way.
				SetAssistantData("EquitRate", "SampleID", sampleID);
				SetAssistantData("EquitRate", "SortID", sortID);
				SetAssistantData("EquitRate", "FirmSortID", firmSortID);
				string firmCode = SYDAFENString.ToString( GetSessionStringValue(PageBase.SESSION_FIRMCODE));
				ConsolidateInstanceSystem cis = new ConsolidateInstanceSystem(GetSessionStringValue(PageBase.SESSION_ACCCONNSTR));
				FirmSortSystem firmSortSystem = new FirmSortSystem(GetSessionStringValue(PageBase.SESSION_ACCCONNSTR));
				// The instance data carries two tables: the instance header, and its son rows,
				// which decide below whether proportions are computed at all.
				ConsolidateInstanceData cid = cis.GetConsolidateInstanceByID(sampleID,instanceID);
				DataTable dtInstance = cid.Tables["ConsolidateInstance"];
				DataTable dtInstanceSon = cid.Tables["ConsolidateInstanceSon"];

                string strFatherFirmName = "";

				// Only the first instance row is read; with no rows the text boxes and parent firm
				// label stay as they are, and the parent firm name passed on later is empty.
				if ( dtInstance.Rows.Count > 0 )
				{
					txtSampleName.Text = SYDAFENString.ToString( dtInstance.Rows[0]["SampleName"] );
					txtSortName.Text = SYDAFENString.ToString( dtInstance.Rows[0]["SortName"] );
					txtPeriod.Text = SYDAFENString.ToString( dtInstance.Rows[0]["DuringInPage"] );
                    strFatherFirmName = SYDAFENString.ToString( dtInstance.Rows[0]["FatherFirmName"] );
					firmSortVersionID = SYDAFENString.ToInt(dtInstance.Rows[0]["FirmSortVersionID"]);
					labFatherFirm.Text = strFatherFirmName;
				}
				// int.Parse throws if FirmSortID is missing or not numeric, unlike the SYDAFENString
				// conversions used above.
				FirmSortData dataFirmSort = firmSortSystem.GetSonChildNodes(int.Parse(firmSortID) , firmSortVersionID , fatherFirmCode);
				// These empty defaults are what gets bound when the proportion calculation is
				// skipped, so the grid then shows no rows.
				EquivalentShareProportionData dataPro = new EquivalentShareProportionData();
				DataView dataViewPro=new DataView();
				// Proportions are computed only for an instance with two or more son rows; with
				// zero or one, the empty view from above is bound.
				if (dtInstanceSon.Rows.Count >= 2)
				{
					EliminationArithmatic elimination =new EliminationArithmatic(GetSessionStringValue(PageBase.SESSION_ACCCONNSTR));
					// The period comes straight from the During query value, not from the
					// DuringInPage column shown in the period box.
					dataPro=elimination.ComputingEquivalentShareProportion(sampleID,strDuring,fatherFirmCode,strFatherFirmName,dataFirmSort.Tables["FirmSort"]);
                    dataViewPro = dataPro.Tables["RESTable"].DefaultView;
					// Rows are shown ordered by other firm code, ascending.
					dataViewPro.Sort="OtherFirmCode ASC";
				}
                EquitRateModule.DataSource = dataViewPro;
				EquitRateModule.DataBind();
			}
		}
		#endregion

		#region Web 窗体设计器生成的代码
		/// <summary>
		/// OnInit
		/// </summary>
		/// <param name="e"></param>
		protected override void OnInit(EventArgs e)
		{
			FunctionCode = "ConsolidateSortList";
			InitializeComponent();
			// Columns are added on every request, postbacks included, before the base init runs.
			InitializeTable();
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

		#region 内部函数
		/// <summary>
		/// 初始化列表
		/// </summary>
		private void InitializeTable()
		{
			System.Web.UI.WebControls.TemplateColumn templateColumn;
			string sp=SYDAFENString.ToString(Request["SampleID"]);
			//Column0
			templateColumn = EquitRateModule.AddDataColumn(resMgr.GetString("Sort.OtherFirm")); 
			((DataColumnTemplate)templateColumn.ItemTemplate).BindColumnCaption = "OtherFirmName";
			
			//Column1
			templateColumn = EquitRateModule.AddDataColumn(resMgr.GetString("Sort.EquitRate"));
			// The proportion column is right-aligned and uses the P format, so a stored 0.25 shows
			// as 25 percent with two decimals in the current culture.
			templateColumn.ItemStyle.HorizontalAlign=HorizontalAlign.Right;
			((DataColumnTemplate)templateColumn.ItemTemplate).BindColumnCaption ="ShareProportion";
			((DataColumnTemplate)templateColumn.ItemTemplate).Formater="{0:P}";

			//set the identity column
			EquitRateModule.IdentityColumnCaption = "OtherFirmName";

		}
		#endregion

	}
}

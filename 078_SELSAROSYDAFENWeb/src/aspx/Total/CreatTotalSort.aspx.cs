/*
 * Creates a total sort (a named group of firms) for one sample. On the first request it takes
 * SampleID from the query and shows that sample's name and type. It fills the left list of
 * TreeListSelect1 with the firms in the selectable range, and fills its tree with the firm-sort
 * nodes already applied. On Add it builds one parent row plus one child row per selected firm,
 * saves them through TotalSystem.InsertTotalSort, and shows a page tip or a message box. The
 * hidden txtSampleID carries the sample ID from the first request to the save.
 */
namespace SELSARO.SYDAFEN.Web.aspx.Total 
{
	using System;
	using System.Data;
	using System.Resources;


	using SELSARO.SYDAFEN.Common.Resources;
	using SELSARO.SYDAFEN.Common.Data;
	using SELSARO.SYDAFEN.Common.Util;
	using SELSARO.SYDAFEN.BusinessFacade;
	
	using SELSARO.SYDAFEN.Web.common;
	using SELSARO.SYDAFEN.Web.modules.component;
	using SELSARO.SYDAFEN.Web.modules.control;
	

	/// <summary>
	/// CreatTotalSort 的摘要说明。
	/// </summary>
	public class CreatTotalSort : PageBase
	{
		#region 控件定义
		protected System.Web.UI.HtmlControls.HtmlForm Form1;
		protected System.Web.UI.WebControls.Button btnAdd;
		protected System.Web.UI.WebControls.Label MessageLabel;
		protected System.Web.UI.WebControls.Label Label2;
		protected System.Web.UI.WebControls.Label Label1;
		protected System.Web.UI.WebControls.TextBox txtSampleName;
		protected System.Web.UI.WebControls.Label Label3;
		protected System.Web.UI.WebControls.TextBox txtSampleType;
		protected System.Web.UI.WebControls.Label Label4;
		protected System.Web.UI.WebControls.TextBox txtTotalSortName;
		protected System.Web.UI.WebControls.Label Label5;
		protected SELSARO.SYDAFEN.WebControls.TreeListSelect TreeListSelect1;
		protected System.Web.UI.HtmlControls.HtmlInputHidden txtSampleID;
        protected System.Web.UI.WebControls.ValidationSummary ValidationSummary1;
        protected System.Web.UI.WebControls.TextBox TextBox1;
        protected System.Web.UI.WebControls.TextBox TextBox2;
        protected System.Web.UI.WebControls.TextBox TextBox3;
		#endregion

		#region Event Handles

		/// <summary>
		/// 处理页面的Page_Load事件
		/// </summary>
		/// <param name="sender">对象</param>
		/// <param name="e">事件参数</param>
		protected void Page_Load(object sender, System.EventArgs e)
		{
			if (!IsPostBack)
			{
				// 获取传来的表样ID

				string sampleID = SYDAFENString.ToString(Request["SampleID"]);
				// ConstructTotalSortData reads the sample ID back from this hidden field when Add
				// is clicked.
				txtSampleID.Value = sampleID;
				// The Type parameter goes unchanged to GetSelectFirmRange together with the sample
				// ID and firm code.
				string operate = SYDAFENString.ToString( Request["Type"]  );
				// 获取SampleAttrib信息
				SampleAttribSystem bfSampleAttrib = new SampleAttribSystem (GetSessionStringValue(SESSION_ACCCONNSTR));
				// int.Parse throws if SampleID is empty or not numeric.
				SampleAttribData dsSampleAttrib = bfSampleAttrib.GetSampleAttribByID( int.Parse(sampleID));
				DataTable tableSampleAttrib = dsSampleAttrib.Tables["SampleAttrib"];
				// Expects the lookup to return at least one row; Rows[0] on an empty table throws.
				string sampleName = tableSampleAttrib.Rows[0]["SName"].ToString();
				string sampleType = tableSampleAttrib.Rows[0]["SType"].ToString();
				
				// 表样信息显示
				txtSampleName.Text = sampleName;
				// The stored SType code is turned into display text by
				// TotalFunction.GetSampleType_Chinese.
				txtSampleType.Text = TotalFunction.GetSampleType_Chinese(sampleType);

				string firmCode = GetSessionFirmCode();
				TotalSystem facade = new TotalSystem( GetSessionStringValue(SESSION_ACCCONNSTR));
				FirmData dsFirm = facade.GetSelectFirmRange(operate, sampleID, firmCode);
		
				// 绑定左树列表
				TreeListSelect1.DataLeftListText = "cComAbbName";
				// Each left-list entry shows the firm's short name, cComAbbName, and carries its
				// code, cComCode, as its value.
				TreeListSelect1.DataLeftListValue = "cComCode";
				TreeListSelect1.DataSourceLeftList = dsFirm.Tables["Company"];
				
				// 绑定右树

				// 获取已经被分类的企业
				FirmSortSystem bf = new FirmSortSystem(GetSessionStringValue(SESSION_ACCCONNSTR));
				FirmSortData firmSortData = bf.GetAllApplyedNode();
				
				// The tree comes from the applied firm-sort nodes; DataBind afterwards renders
				// both the list and the tree.
				TreeListSelect1.DataSourceTree=FirmSortSystem.GetFirmSortTreeViewBuilder(firmSortData);
				TreeListSelect1.DataBind();
			}
		}

		#endregion
		#region Web 窗体设计器生成的代码
		/// <summary>
		/// 引发 Init 事件。
		/// </summary>
		/// <param name="e">EventArgs，它包含事件数据。</param>
		protected override void OnInit(EventArgs e)
		{
			//
			// CODEGEN: 该调用是 ASP.NET Web 窗体设计器所必需的。
			//
			InitializeComponent();
			
			base.OnInit(e);
		}
		
		/// <summary>
		/// 设计器支持所需的方法 – 不要使用代码编辑器
		/// 修改此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{    

		}
		#endregion

		protected void btnAdd_Click(object sender, System.EventArgs e)
		{
			// 建立datarow
			
			TotalSortData dsTotalSort = ConstructTotalSortData();
			
			// 保存
			
			TotalSystem facade = new TotalSystem(GetSessionStringValue(SESSION_ACCCONNSTR));
			// InsertTotalSort receives the parent row and its child rows together in one data set.
			bool success = facade.InsertTotalSort(dsTotalSort);
			
			// 保存成功或失败

			if( success )
			{
				// The success tip text means "Saved successfully!"; the failure message box below
				// means "Save failed!".
				SetPageTip(SELSARO.SYDAFEN.Common.Util.SYDAFENString.Trim("保存成功！"));
			}
			else
			{
				Response.Write(CommonFunction.WinMsgBox("保存失败！"));
			}
		
		}

		/// <summary>
		/// 建汇总分类数据
		/// </summary>
		private TotalSortData ConstructTotalSortData()
		{
			DataRow newRow;
			TotalSortData dsTotalSortData = new TotalSortData();
			DataTable tableTotalSort = dsTotalSortData.Tables["HB_TotalSort"];
			DataTable tableTotalSortSon = dsTotalSortData.Tables["HB_TotalSortSon"];
			
			// The parent row takes its name from the text box, its sample ID from the hidden
			// field, and the firm code from session.
			newRow = tableTotalSort.NewRow();
			newRow["TotalName"] = txtTotalSortName.Text;
			newRow["SampleID"] = txtSampleID.Value;
			newRow["OperFirmCode"] = GetSessionFirmCode( );
			// The parent row is added to its table before the loop, and each child copies its ID
			// from it.
			tableTotalSort.Rows.Add(newRow);

			// 构造子表数据
			string[,] datalist = TreeListSelect1.GetSelectedDataArray();
			
			// Each row of the selected array is one firm: column 0 is the code, column 1 the name.
			// Two selected firms give two child rows; none selected gives only the parent row.
			for(int i=0,count=datalist.GetLength(0); i < count; i++)
			{
				DataRow rowSon = tableTotalSortSon.NewRow();
				// Links the child row to its parent through the parent's ID value.
				rowSon["TotalID"] = newRow["ID"];
				rowSon["FirmCode"] = datalist[i,0];
				rowSon["FirmName"] = datalist[i,1];
				tableTotalSortSon.Rows.Add(rowSon);
			}
			
			return dsTotalSortData;
		}

		private string GetSessionFirmCode()
		{
			// Passes the session firm code through SYDAFENString.ToString; both
			// ConstructTotalSortData and Page_Load use it.
			return( SYDAFENString.ToString( GetSessionStringValue(SESSION_FIRMCODE) ) );
		}

	}
}

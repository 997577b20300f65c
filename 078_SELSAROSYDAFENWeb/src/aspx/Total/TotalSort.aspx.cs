/*
 * Lists the total sorts of the current firm for a chosen sample. From the list the user can delete
 * an entry or open the query page. On the first request, the drop-down is filled with the samples
 * the firm can use, preselecting the one named by SampleID. The sort list and the type label are
 * then bound for the selected sample. With no samples at all, the page throws CommonException with
 * error number 1302. Changing the drop-down rebinds the list and the type label. The hidden
 * txtSampleID tracks the current sample. Grid columns and the row-command handler are built in
 * OnInit on every request.
 */
namespace SELSARO.SYDAFEN.Web.aspx.Total 
{
	using System;
	using System.Data;
	using System.Resources;
	using System.Web.UI.WebControls;

	using SELSARO.SYDAFEN.Common.Resources;
	using SELSARO.SYDAFEN.Common.Data;
	using SELSARO.SYDAFEN.Common.Util;
	using SELSARO.SYDAFEN.BusinessFacade;
	using SELSARO.SYDAFEN.SystemFramework.UserException;
	
	using SELSARO.SYDAFEN.Web.common;
	using SELSARO.SYDAFEN.Web.modules.component;
	using SELSARO.SYDAFEN.Web.modules.control;

	/// <summary>
	/// TotalSort 的摘要说明。
	/// </summary>
	public class TotalSort : PageBase
	{
		#region 控件定义
		protected SELSARO.SYDAFEN.Web.modules.component.TableCtlNoNavi Table_TotalSortList;
		protected System.Web.UI.WebControls.Label Label4;
		protected System.Web.UI.HtmlControls.HtmlInputText Text1;
		protected System.Web.UI.HtmlControls.HtmlForm Form1;
		protected SELSARO.SYDAFEN.Web.modules.control.OperateFirmModule operateFirm;
		protected System.Web.UI.WebControls.Label MessageLabel;
		protected System.Web.UI.WebControls.Label Label2;
		protected System.Web.UI.WebControls.Label Label1;
		protected System.Web.UI.WebControls.DropDownList DD_Sample;
		protected System.Web.UI.WebControls.Label Label3;
		protected System.Web.UI.WebControls.Label LabSampleType;
		protected System.Web.UI.HtmlControls.HtmlInputHidden txtType;
		protected System.Web.UI.HtmlControls.HtmlInputHidden txtSampleID;
		#endregion

		private ResourceManager resMgr = SYDAFENResources.SYDAFENRes().SYDAFENResMgr;
		
		#region Event Handles

		/// <summary>
		/// 处理页面的Page_Load事件
		/// </summary>
		/// <param name="sender">对象</param>
		/// <param name="e">事件参数</param>
		protected void Page_Load(object sender, System.EventArgs e)
		{
			// 在此处放置用户代码以初始化页面
			if (!IsPostBack)
			{
				BindSampleDropList();

				// When SampleID matches nothing, no item is marked selected, and a DropDownList
				// with items then reports the first one as selected.
				if(DD_Sample.Items.Count > 0)
				{
					string sampleID = DD_Sample.SelectedItem.Value;
					txtSampleID.Value = sampleID;
					BindSortListTable(sampleID);
					SetSampleType(sampleID);
				}
				else
				{
					// An empty drop-down aborts the page by throwing the exception found for
					// number 1302.
					CommonException ce = new CommonException();
					ce.FindErrorByNumber(1302);
					throw ce;
				}
			}
					
		}

		/// <summary>
		/// Linear search by item value. If sample "7" is the third item, the result is 2; if no
		/// item matches, the result is -1.
		/// </summary>
		private int GetSampleIndexInList(string sampleID)
		{
			int i = 0;
			int count = this.DD_Sample.Items.Count;
			while(i<count)
			{
				if( DD_Sample.Items[i].Value.Equals(sampleID))
					return i;
				i++;
			}
			return -1;
		}

		private void BindSortListTable(string sampleID)
		{
			TotalSortData  dsTotalSortList = new TotalSortData();
			string curFirm = GetSessionFirmCode();
			
			// The empty TotalSortData created above is replaced by the result for this firm and
			// sample.
			dsTotalSortList = (new TotalSystem(GetSessionStringValue(PageBase.SESSION_ACCCONNSTR)))
				.GetTotalSortList(curFirm, sampleID);
			Table_TotalSortList.DataSource = dsTotalSortList; 
			// The grid binds to the HB_TotalSort table, whose ID column is read back when a row is
			// deleted.
			Table_TotalSortList.DataMember = dsTotalSortList.Tables["HB_TotalSort"].TableName; 
			Table_TotalSortList.DataBind(); 
		}

		private void BindSampleDropList()
		{
			string currentFirm = GetSessionFirmCode();

			//获得样表传过来的参数SampleID
			string SampleID = SYDAFENString.ToString(Request["SampleID"]);
			//根据curSampleId 确定表样类型
			SampleAttribSystem sampleAttribBLL = new SampleAttribSystem(GetSessionStringValue(SESSION_ACCCONNSTR));
			SampleAttribData dsSampleAttrib = new SampleAttribData();
			// Only the samples returned by GetCanUsedSampleByFirmID are offered in the drop-down.
			dsSampleAttrib = sampleAttribBLL.GetCanUsedSampleByFirmID(currentFirm);
			
			DataTable tableSampleAttrib = dsSampleAttrib.Tables["SampleAttrib"];
			int tableCount = tableSampleAttrib.Rows.Count;

			// 加入下拉框
			if (tableCount > 0 )
			{
				// HY表样表属性列表
				for( int i = 0; i< tableCount; i++)
				{
					string sampleName = SYDAFENString.ToString(tableSampleAttrib.Rows[i]["SName"]);
					string sampleIndex = SYDAFENString.ToString(tableSampleAttrib.Rows[i]["SampleAttribID"]);
					// Each item shows SName and carries SampleAttribID as its value; the other
					// methods pass that value on as the sample ID.
					System.Web.UI.WebControls.ListItem item = new System.Web.UI.WebControls.ListItem(sampleName, sampleIndex);
					DD_Sample.Items.Add(item);
					// When the item matches the SampleID parameter, it is selected and txtType is
					// set to "S".
					if (sampleIndex.Equals(SampleID) )
					{
						item.Selected = true;
						txtType.Value = "S";
					}
				}
			}

			if( DD_Sample.Items.Count > 0)
			{
				// With no SampleID parameter the first sample is selected. txtType becomes "S"
				// when the items came from the sample table, and "D" otherwise.
				if( SYDAFENString.IsNull(SampleID) )  // 若为空，默认为第一个样表
				{
					DD_Sample.SelectedIndex = 0;
					if( tableCount>0 )		// 为自由表样，默认是用户选择的样表模式
					{
						txtType.Value ="S";
					}
					else
					{
						txtType.Value ="D";
					}
				}
				else
				{
				}
			}
		}

		private string GetSessionFirmCode()
		{
			return( SYDAFENString.ToString( GetSessionStringValue(SESSION_FIRMCODE) ) );
		}

		#endregion

		#region Private Functions
		/// <summary>
		/// 初始化表格元素集合
		/// </summary>
		private void InitializeTable()
		{
			// The handler is attached on every request so that delete clicks on postbacks reach
			// ItemCommand.
			Table_TotalSortList.OnItemCommandHandler += new SELSARO.SYDAFEN.Web.modules.component.TableCtlNoNavi.ItemCommandHandler(this.ItemCommand);

			// 等于空为加载合并的查询按钮
			TemplateColumn tbc1 = Table_TotalSortList.AddHyperLinkColumn("../../aspx/Total/DefineTotalPara.aspx",
				"../../../Image/sydafen/Table/ckhz.gif",resMgr.GetString("Total.QueryTotalResult"));
			((HyperLinkColumnTemplate)tbc1.ItemTemplate).IdentityColumnCaption = "ID";

			// 确认删除
			tbc1 = Table_TotalSortList.AddImageButtonColumn("../../../Image/sydafen/Table/DELETE.gif",resMgr.GetString("Sort.Delete"),          
				"是否确定删除汇总分类", "Delete");
			
			
			// 隐藏列------start-------
			tbc1 = Table_TotalSortList.AddDataColumn("");
			((DataColumnTemplate)tbc1.ItemTemplate).BindColumnCaption = "ID";
			// Hidden ID column; ItemCommand finds it with FindControl("ID") to learn which sort to
			// delete.
			tbc1.Visible = false;
			tbc1 = Table_TotalSortList.AddDataColumn("");
			((DataColumnTemplate)tbc1.ItemTemplate).BindColumnCaption = "SampleID";
			tbc1.Visible = false;
			tbc1 = Table_TotalSortList.AddDataColumn("");
			((DataColumnTemplate)tbc1.ItemTemplate).BindColumnCaption = "SampleType";
			tbc1.Visible = false;
			// 隐藏列-------end------
			
			tbc1 = Table_TotalSortList.AddDataColumn("分类名称");
			((DataColumnTemplate)tbc1.ItemTemplate).BindColumnCaption = "TotalName";
			
			// Marks ID as the column that identifies each row of the grid.
			Table_TotalSortList.IdentityColumnCaption = "ID";
			
		}

		private void ItemCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
		{
			if( e.CommandName == "Delete" )
			{
				// 取得程序索引ID
				System.Web.UI.Control tbc1 = e.Item.FindControl("ID");
				string indexID = SYDAFENString.ToString(((Label) tbc1).Text);
				// Delete also rebinds the grid for the currently selected sample.
				Delete(indexID);
				SetPageTip(resMgr.GetString("Info.DeleteOK"));
			}
		}

		private void Delete( string totalID )
		{
			TotalSystem facade = new TotalSystem(GetSessionStringValue(SESSION_ACCCONNSTR));
			
			// Success rebinds the list for the sample selected in the drop-down; failure writes a
			// script that shows "delete failed".
			if(facade.DeleteTotalSortByID(totalID))
			{
				BindSortListTable(DD_Sample.SelectedItem.Value);
			}
			else
			{
				Response.Write("<script language=\"javascript\">  WinMsgBox('删除失败！');</script>");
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
			this.FunctionCode = "TotalSort";
			InitializeComponent();
			// InitializeTable runs before base.OnInit so the columns and the handler exist before
			// postback events are raised.
			InitializeTable();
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

		protected void DD_Sample_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			string curSampleID = DD_Sample.SelectedItem.Value;
			string curFirm = SYDAFENString.ToString(GetSessionStringValue(SESSION_FIRMCODE) );
			// Keeps the hidden field in step with the newly selected sample before the list and
			// the type label are rebound.
			txtSampleID.Value = curSampleID;
			BindSortListTable(curSampleID);
			SetSampleType(curSampleID);
		}

		private void SetSampleType(string sampleID)
		{
			// 设置样表类型
			// 根据curSampleId 确定表样类型
			SampleAttribSystem bf = new SampleAttribSystem(GetSessionStringValue(SESSION_ACCCONNSTR));
			// int.Parse throws on a non-numeric value, and Rows[0] expects the lookup to return a
			// row.
			SampleAttribData dsSampleAttrib = bf.GetSampleAttribByID( int.Parse(sampleID ) );
			DataTable tableSampleAttrib = dsSampleAttrib.Tables["SampleAttrib"];
			string strType = tableSampleAttrib.Rows[0]["SType"].ToString();
			// Shows the display text that TotalFunction.GetSampleType_Chinese returns for the
			// sample's SType code.
			LabSampleType.Text = TotalFunction.GetSampleType_Chinese(strType);
		}
	}
}

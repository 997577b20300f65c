/*
 * Shows the current firm's samples that are already in use in a grid, and lets the user delete one
 * of them. The grid is reloaded after each delete. OnInit builds the grid columns and hooks up the
 * row-command handler on every request. Page_Load reads the connection string from session on
 * every request, but loads and binds data only on the first request. A row command reads the
 * hidden ID and stamp from the clicked row, deletes the sample when the command is "Delete", and
 * then queries and binds the list again. strCnn is shared by both handlers: ASP.NET runs Load
 * before postback events, so it is already set when ItemCommand uses it.
 */
namespace SELSARO.SYDAFEN.Web.aspx.Sample 
{
	using System;
	using System.Data;
	using System.Resources;
	using System.Web.UI.WebControls;

	using SELSARO.SYDAFEN.Common.Data;
	using SELSARO.SYDAFEN.Common.Resources;
	using SELSARO.SYDAFEN.Common.Util;
	using SELSARO.SYDAFEN.BusinessFacade;
	
	using SELSARO.SYDAFEN.Web.common;
	using SELSARO.SYDAFEN.Web.modules.component;
	using SELSARO.SYDAFEN.Web.modules.control;
	
	/// <summary>
	/// DeleteUsedSample 的摘要说明。
	/// </summary>
	public class DeleteUsedSample : PageBase
	{
		#region 控件定义
		protected SELSARO.SYDAFEN.Web.modules.component.TableCtlNoNavi UsedSampleList;
		protected System.Web.UI.WebControls.Label lblMessage;
		protected System.Web.UI.WebControls.Label Label1;
		#endregion

		private ResourceManager resMgr = SYDAFENResources.SYDAFENRes().SYDAFENResMgr;

		private SampleAttribData sampleAttribData;
		/// <summary>
		/// Assigned in Page_Load on every request, including postbacks, because ItemCommand needs
		/// it to build its service object.
		/// </summary>
		private string strCnn="";

		#region Event Handles
		/// <summary>
		/// 处理页面的Page_Load事件
		/// </summary>
		/// <param name="sender">对象</param>
		/// <param name="e">事件参数</param>
		protected void Page_Load(object sender, System.EventArgs e)
		{
			// 数据库连接串
			strCnn = GetSessionStringValue( SESSION_ACCCONNSTR );

			// 在此处放置用户代码以初始化页面
			if (!IsPostBack)
			{
				SampleAttribSystem sampleAttribService = new SampleAttribSystem( strCnn );
				string firmCode = GetSessionStringValue( SESSION_FIRMCODE );
				sampleAttribData = sampleAttribService.GetUsedSampleByFirmID( firmCode );		
				UsedSampleList.DataSource = sampleAttribData;
				// Selects the "SampleAttrib" table inside the returned data set; the column
				// captions bound in InitializeTable refer to that table's columns.
				UsedSampleList.DataMember = "SampleAttrib";
				UsedSampleList.DataBind();		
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
			// The columns and the handler are added in OnInit on every request, before
			// base.OnInit, so that they exist when postback events are routed to ItemCommand.
			InitializeTable();
			FunctionCode = "DeleteUsedSample";
			base.OnInit(e);
		}
		
		/// <summary>
		/// 设计器支持所需的方法 – 不要使用代码编辑器
		/// 修改此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{    
			this.ID = "PageBase";
		}
		#endregion

		private void InitializeTable()
		{
			// This subscription is how clicks on the delete image button reach ItemCommand.
			UsedSampleList.OnItemCommandHandler += new SELSARO.SYDAFEN.Web.modules.component.TableCtlNoNavi.ItemCommandHandler(this.ItemCommand);
			
			// 样表属性ID隐藏列

			TemplateColumn tbc = UsedSampleList.AddDataColumn( "" );
			// This hidden column holds the row's ID. ItemCommand finds it with
			// FindControl("SampleAttribID"), so the caption and the lookup name must stay the
			// same.
			tbc.Visible=false;
			((DataColumnTemplate) tbc.ItemTemplate ).BindColumnCaption = "SampleAttribID";
			
			// 样表属性戳隐藏列
			tbc = UsedSampleList.AddDataColumn( "" );
			// The stamp is read from this hidden column and passed to DeleteUsedSample together
			// with the ID.
			tbc.Visible=false;
			((DataColumnTemplate) tbc.ItemTemplate ).BindColumnCaption = "SampleAttribStamp";

 
			// The command name "Delete" must match the string that ItemCommand tests. The third
			// argument is the confirmation text: it warns that the sample's data for all years
			// will be deleted and cannot be recovered.
			tbc= UsedSampleList.AddImageButtonColumn("../../../image/sydafen/table/delete.gif",resMgr.GetString("Content.UnapplySampleDelete"),
				"严重警告，此操作会删除所有年度中该样表的相关数据，且无法恢复！" , "Delete");

			// SName

			tbc = UsedSampleList.AddDataColumn( resMgr.GetString("Content.SampleHeaderName") );
			((DataColumnTemplate) tbc.ItemTemplate ).BindColumnCaption = "SName";


			// SType 样表类型
						
			string[] SampleTypeList={"O",resMgr.GetString("Content.SampleTypeOnce"),
														"Y",resMgr.GetString("Content.SampleTypeYear"),
														"H",resMgr.GetString("Content.SampleTypeHalfYear"),
														"S",resMgr.GetString("Content.SampleTypeSeason"),
														"M",resMgr.GetString("Content.SampleTypeMonth"),
														"D",resMgr.GetString("Content.SampleTypeDay")};
			
			// SampleTypeList alternates a stored code with its display text. For example, a row
			// whose SType is "M" shows the SampleTypeMonth resource string.
			tbc = UsedSampleList.AddDataColumn( resMgr.GetString("Content.SampleHeaderType"), SampleTypeList );
			((DataColumnTemplate) tbc.ItemTemplate ).BindColumnCaption = "SType";
	 
	
			// 创建时间

			tbc = UsedSampleList.AddDataColumn( resMgr.GetString("Content.SampleHeaderCreateDate") );
			((DataColumnTemplate) tbc.ItemTemplate ).BindColumnCaption = "CreateTime";
	  			
			// 启用状态

			string[] applyList={"F", resMgr.GetString("Content.SampleStateUnUsed"),
											"T", resMgr.GetString("Content.SampleStateUsed"),
											"U", resMgr.GetString("Content.SampleStateCease") };

			// Same code-then-text layout: "F", "T" and "U" map to the unused, used and ceased
			// captions.
			tbc = UsedSampleList.AddDataColumn( resMgr.GetString("Content.SampleHeaderApplyState"), applyList );
			((DataColumnTemplate) tbc.ItemTemplate ).BindColumnCaption = "Apply";
			
			// Marks SampleAttribID as the column that identifies each row of the grid.
			UsedSampleList.IdentityColumnCaption = "SampleAttribID";

		}
		
		private void ItemCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
		{
			// 获取样表属性ID
			System.Web.UI.Control tbc = e.Item.FindControl("SampleAttribID");
			// The hidden label text is converted to an int by SYDAFENString.GetInt before it is
			// passed to the delete.
			int sampleAttribID = SYDAFENString.GetInt( ((System.Web.UI.WebControls.Label) tbc).Text );

			// 获取样表属性戳
			tbc = e.Item.FindControl("SampleAttribStamp");
			string sampleAttribStamp = ((System.Web.UI.WebControls.Label) tbc).Text;
			
			SampleAttribSystem sampleAttribService = new SampleAttribSystem( strCnn );

			//删除已经启用的样表

			if (e.CommandName == "Delete")
			{
				sampleAttribService.DeleteUsedSample( sampleAttribID, sampleAttribStamp );
			}
			
			// The list is reloaded after every command, not only after "Delete", so the grid shows
			// the data as it is after the change.
			string firmCode = GetSessionStringValue( SESSION_FIRMCODE );
			sampleAttribData = sampleAttribService.GetUsedSampleByFirmID( firmCode );		
			UsedSampleList.DataSource = sampleAttribData;
			UsedSampleList.DataMember = "SampleAttrib";	
			
			UsedSampleList.DataBind();		
		}
	}
}

/*
 * A dialog page that lists the current firm's sample templates; choosing one sends its ID back to
 * the window that opened the dialog. When a TemplateID parameter is given, that template is
 * removed from the list before binding, so a template cannot be saved as itself. An empty
 * TemplateID means a plain save. OnInit builds the grid columns and the "Choose" handler on every
 * request. Page_Load loads and binds the data only on the first request.
 */
namespace SELSARO.SYDAFEN.Web.aspx.SampleTemplate 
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
	/// SelectSampleTemplate 的摘要说明。
	/// </summary>
	public class SelectSampleTemplate : PageBase
	{
		#region 控件定义
		protected SELSARO.SYDAFEN.Web.modules.component.TableCtlNoNavi SampleTemplateTable;
		protected System.Web.UI.HtmlControls.HtmlForm ChooseFirm;
		protected System.Web.UI.WebControls.Label MessageLabel;
		protected System.Web.UI.WebControls.Label lblFirmList;
		protected System.Web.UI.WebControls.Panel Panel1;
		protected System.Web.UI.HtmlControls.HtmlInputHidden txtFirmID;
		protected System.Web.UI.HtmlControls.HtmlInputHidden txtFirmName;
		#endregion

		private SampleTemplateData sampleTemplateData;
		private string strCnn="";
		private ResourceManager resMgr = SYDAFENResources.SYDAFENRes().SYDAFENResMgr;
		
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
				// 当选择表样为空或者null，说明为保存操作。
				string _tempId = SYDAFENString.ToString( Request.Params["TemplateID"] );
				
				SampleTemplateSystem sampleTemplateService = new SampleTemplateSystem( strCnn );
				string firmCode = GetSessionStringValue( SESSION_FIRMCODE );
				// Loads every template of the firm taken from session; the list is filtered below
				// before it is bound.
				sampleTemplateData = sampleTemplateService.GetAllSampleTemplateByFirmCode( firmCode );


				// 在另存为模版时，不应该把自己存为自己，此处进行去除自身，
				// 当返回空或者null时，说明是保存操作。
  				if(!_tempId.Equals("") && !_tempId.Equals(null))
				{
					string oldTemplateId="";
					// Rows are removed directly from the "SampleTemplate" table that the grid is
					// about to bind.
					DataTable tempTable=sampleTemplateData.Tables["SampleTemplate"];

					// 遍历，去除当前表样
					for(int i=0;i<tempTable.Rows.Count;i++)
					{
						oldTemplateId = SYDAFENString.ToString(tempTable.Rows[i]["SampleTemplateID"]);
						// The match is a string comparison: TemplateID=12 removes the row whose
						// SampleTemplateID converts to "12".
						if(_tempId == oldTemplateId)tempTable.Rows.Remove(tempTable.Rows[i]);
					}
				}
				
				// Binding happens after the filtering, so any row removed above never reaches the
				// grid.
				SampleTemplateTable.DataSource = sampleTemplateData;
				SampleTemplateTable.DataMember = "SampleTemplate";
				SampleTemplateTable.DataBind();		
			}
		}

		#endregion
		
		#region Private Functions

		private void InitializeTable()
		{
			SampleTemplateTable.OnItemCommandHandler += new SELSARO.SYDAFEN.Web.modules.component.TableCtlNoNavi.ItemCommandHandler(this.ItemCommand);

			// The command name "Choose" is the only one that ItemCommand acts on.
			SampleTemplateTable.AddImageButtonColumn("../../../Image/sydafen/Table/share.gif",resMgr.GetString("Sort.Choose"),"Choose");

			//表样模板标识隐藏列
			TemplateColumn tbc = SampleTemplateTable.AddDataColumn( "" );
			// This hidden column carries the template ID; ItemCommand finds it by the name
			// "SampleTemplateID".
			tbc.Visible=false;
			((DataColumnTemplate) tbc.ItemTemplate ).BindColumnCaption = "SampleTemplateID";

			tbc = SampleTemplateTable.AddDataColumn( resMgr.GetString("Content.SampleHeaderName") );
			((DataColumnTemplate) tbc.ItemTemplate ).BindColumnCaption = "TName";
			
			// 创建时间
			tbc = SampleTemplateTable.AddDataColumn( resMgr.GetString("Content.SampleHeaderCreateDate") );
			((DataColumnTemplate) tbc.ItemTemplate ).BindColumnCaption = "CreateTime";

									
			SampleTemplateTable.IdentityColumnCaption = "SampleTemplateID";

		}
		
		private void ItemCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
		{
			// Any other command name does nothing.
			if (e.CommandName == "Choose")
			{
				// 获取表样模板ID
				System.Web.UI.Control tbc = e.Item.FindControl("SampleTemplateID");
				string sampleTemplateID = ((System.Web.UI.WebControls.Label) tbc).Text;
				
				// The script sets window.returnValue to the chosen ID and closes the window, which
				// hands the value back to whatever opened this page as a modal dialog.
				Response.Write("<script language='javascript'>"+
					"var MyReturnValue= '" + sampleTemplateID + "';"+
					"window.returnValue = MyReturnValue;"+
					"window.close();</script>");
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
			this.FunctionCode = "SampleTemplate";
			InitializeComponent();
			// Columns are added after InitializeComponent and before base.OnInit, so they exist
			// when postback events are dispatched.
			InitializeTable();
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
	}
}

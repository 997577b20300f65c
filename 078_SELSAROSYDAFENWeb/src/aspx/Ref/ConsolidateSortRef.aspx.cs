/*
 * Runs a page that lists consolidation sorts for one sample and one firm sort and lets the user
 * pick one. OnInit sets FunctionCode, builds the grid's columns and hooks its command handler on
 * every request. On the first request only, Page_Load reads SampleID and FirmSortID from the
 * request and saves them as assistant data. It then fetches and binds the list for the session's
 * firm and fills the two name boxes. A Choose click highlights the clicked row, records its index
 * in txtSelectIndex, and stores that row's ID and name as assistant data under
 * "ConsolidateSortRef".
 */
using System;
using System.Data;
using System.Drawing;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Resources;


using SELSARO.SYDAFEN.BusinessFacade;
using SELSARO.SYDAFEN.Common;
using SELSARO.SYDAFEN.Common.Data;
using SELSARO.SYDAFEN.Common.Resources;
using SELSARO.SYDAFEN.Common.Util;
using SELSARO.SYDAFEN.Web.common;
using SELSARO.SYDAFEN.Web.modules.component;
using SelsaRo.U8.Framework.Login.UI;
using SELSARO.SYDAFEN.SystemFramework.UserException;

namespace SELSARO.SYDAFEN.Web.aspx.Ref
{
	/// <summary>
	/// 录入界面--基类查找带回（选择附表中"基表序时薄"（onebutton.gif））
	/// 调用方法:showmodaldialog
	/// </summary>
	public class ConsolidateSortRef : PageBase 
	{

		#region 中文转换类

		/// <summary>
		/// 资源管理器
		/// </summary>
		private ResourceManager resMgr = SYDAFENResources.SYDAFENRes().SYDAFENResMgr;

		#endregion 中文转换类

		protected System.Web.UI.HtmlControls.HtmlForm ConsolidateSortList;
		protected System.Web.UI.WebControls.Label MessageLabel;
		/// <summary>
		/// Filled on the first request from the first listed row. When the list is empty it is
		/// filled from a separate sample lookup; txtFirmSortName is filled the same way.
		/// </summary>
		protected TextBox txtSampleName;
		/// <summary>
		/// Holds the DataSetIndex of the row chosen last, so the next Choose can clear that row's
		/// highlight. It is empty until the first choice.
		/// </summary>
		protected TextBox txtSelectIndex;
		protected TextBox txtFirmSortName;
		protected System.Web.UI.WebControls.Label Label1;
		/// <summary>
		/// Its columns are defined in InitializeTable during OnInit, and its rows are bound in
		/// Page_Load on the first request.
		/// </summary>
		protected SELSARO.SYDAFEN.Web.modules.component.TableCtlNoNavi TableCtlNoNavi_ConsolidateSort;
		protected System.Web.UI.WebControls.Label Label3;
		protected System.Web.UI.WebControls.CheckBox CheckBox1;
		protected System.Web.UI.WebControls.Label lblConsoSortList;
		protected System.Web.UI.WebControls.Label Label2;
		protected System.Web.UI.WebControls.DropDownList DropDownList_SampleName;
		protected System.Web.UI.WebControls.DropDownList DropDownList_FirmSortName;

		//登陆U8
		/// <summary>
		/// 后台登陆合并报表
		/// </summary>
		private void JudgeLogin()
		{
			clsLogin clslogin = new clsLogin();
			
			bool booLogin = false;
			string server ;
			string loginDate ; 
			string accDSN ; 
			string accID; 
			string U8UserLoginSerial ;

			try
			{
				server = GetSessionStringValue( SESSION_APPSERVER );
				loginDate = GetSessionStringValue(SESSION_LOGINDATE);
				accDSN = GetSessionStringValue(SESSION_DATASOURCE);
				accID = GetSessionStringValue(SESSION_ACCID);
				U8UserLoginSerial = GetSessionStringValue(SESSION_LOGINSERIAL);
				
                if (accDSN.Equals(""))
                {
                    accDSN = accID;
                }
                else
                {
                    accDSN = accDSN + "@" + accID;
                }
                booLogin = clslogin.login("CR", SYDAFENConfiguration.BackgroundLoginUser, SYDAFENConfiguration.BackgroundLoginPassword, server, loginDate, accDSN, U8UserLoginSerial);
            }
			catch(System.Exception e)
			{
				CommonException exException = new CommonException();
				exException.ErrorCause = "后台登陆异常。" + clslogin.ErrDescript;
				exException.ErrorResolve = "请重试";
				exException.ErrorTitle = "后台登陆异常";
				throw exException;	
			}
			if(!booLogin)
			{
				CommonException exException = new CommonException();
				exException.ErrorCause = "后台登陆失败。" + clslogin.ErrDescript;
				exException.ErrorResolve = "请重试";
				exException.ErrorTitle = "后台登陆失败";
				throw exException;	
			}
            clslogin.SubLogin("CR");
			if(!clslogin.ErrDescript.Equals(""))
			{
				CommonException exException = new CommonException();
				exException.ErrorCause = "公司数大于5，请插入加密狗。" + clslogin.ErrDescript;
				exException.ErrorResolve = "请插入加密狗。";
				exException.ErrorTitle = "登陆合并报表失败";
				throw exException;	
			}
			clslogin.ShutDown();
		}
		
		/// <summary>
		///  页面加载
		/// </summary>
		protected void Page_Load(object sender, System.EventArgs e)
		{
			// Postbacks such as a Choose click skip this block, so the list is neither re-queried
			// nor rebound then.
			if(!IsPostBack)
			{                              
				//----合并条件-----
				//公司ID
				string firmCode = SYDAFENString.ToString( GetSessionStringValue(SESSION_FIRMCODE) );
				//程序传得合并条件
				string strFirmSortID = SYDAFENString.ToString( Request["FirmSortID"] );
				// SampleID must be an integer string, because Int32.Parse throws otherwise.
				// FirmSortID is passed on as a string to the list query, but the empty-list branch
				// below also parses it as an integer.
				string strSampleID = SYDAFENString.ToString( Request["SampleID"] );
				// Both incoming IDs are kept under "ConsolidateSortList", the same string that
				// OnInit assigns to FunctionCode.
				SetAssistantData("ConsolidateSortList","SampleID",strSampleID);
				SetAssistantData("ConsolidateSortList","FirmSortID",strFirmSortID);

				ConsolidateSortData consolidateSortData;

				//合并系统
				ConsolidateSortSystem consolidateSortSystem = 
					new ConsolidateSortSystem( GetSessionStringValue(SESSION_ACCCONNSTR) );
				// The list is narrowed by sample, firm sort and the firm code taken from the
				// session.
				consolidateSortData = consolidateSortSystem.GetConsolidateSortListBySampleAndFirmSort( 
					Int32.Parse( strSampleID ), strFirmSortID, firmCode );
				SortLsit_Bind( consolidateSortData );

				//可用的合并表
				if(consolidateSortData.Tables["ConsolidateSort"].Rows.Count > 0)
				{
					// Only the first row supplies both names, whatever the number of rows.
					DataRow dr = consolidateSortData.Tables["ConsolidateSort"].Rows[0];
					txtSampleName.Text = SYDAFENString.ToString( dr["SampleName"] );
					txtFirmSortName.Text = SYDAFENString.ToString( dr["FirmSortName"] );
				}
				else
				{
					//找出样表名称
					SampleAttribSystem sampleAttribSystem = new SampleAttribSystem( GetSessionStringValue(SESSION_ACCCONNSTR) );
					// With no rows, the names come from separate lookups by ID. Each lookup
					// expects its record to exist, since Rows[0] on an empty table throws
					// IndexOutOfRangeException.
					SampleAttribData sampleAttribData = sampleAttribSystem.GetSampleAttribByID( Int32.Parse(strSampleID) );
					DataTable dt = sampleAttribData.Tables["SampleAttrib"];
					txtSampleName.Text = SYDAFENString.ToString( dt.Rows[0][ "SName" ] );

					//找出任务类型名称
					FirmSortSystem firmSortSystem = new FirmSortSystem( GetSessionStringValue(SESSION_ACCCONNSTR) );
					FirmSortData firmSortData = firmSortSystem.GetFirmSortByID( Int32.Parse(strFirmSortID) );
					txtFirmSortName.Text = SYDAFENString.ToString( firmSortData.Tables["FirmSort"].Rows[0]["SortName"] );
				}                
			}
		}

		/// <summary>
		///  公司合并任务查找绑定
		/// </summary>
		/// <param name="strFirmCode"> 公司ID </param>
		/// <param name="strFirmSortIDSelected"> 公司合并任务ID </param>
		/// <param name="strSampleIDSelected"> 样表ID </param>
		private void SortLsit_Bind( string strFirmCode, string strFirmSortIDSelected, string strSampleIDSelected  )
		{
			ConsolidateSortData consolidateSortData = 
				GetConsolidateSortListBySampleAndFirmSort( Int32.Parse(strSampleIDSelected), strFirmSortIDSelected);

			TableCtlNoNavi_ConsolidateSort.DataSource = consolidateSortData;
			TableCtlNoNavi_ConsolidateSort.DataMember = consolidateSortData.Tables["ConsolidateSort"].TableName;
			TableCtlNoNavi_ConsolidateSort.DataBind();
		}

		/// <summary>
		///  公司合并任务查找绑定
		/// </summary>
		/// <param name="sortData"> 公司合并任务列表 </param>
		private void SortLsit_Bind( ConsolidateSortData sortData  )
		{

			// Binds whatever data it is given. The data must contain a table named
			// "ConsolidateSort", because the DataTableCollection indexer returns null for a
			// missing name and reading TableName would then throw.
			TableCtlNoNavi_ConsolidateSort.DataSource = sortData;
			TableCtlNoNavi_ConsolidateSort.DataMember = sortData.Tables["ConsolidateSort"].TableName;
			TableCtlNoNavi_ConsolidateSort.DataBind();
		}

		/// <summary>
		/// 查找公司合并任务
		/// </summary>
		/// <param name="strFirmSortIDSelected"> 公司合并任务ID </param>
		/// <returns> ConsolidateSortData 公司合并任务列表 </returns>
		private ConsolidateSortData GetConsolidateSortListBySampleAndFirmSort( int sampleID, string strFirmSortIDSelected )
		{
			ConsolidateSortData consolidateSortData;
			ConsolidateSortSystem consolidateSortSystem = 
				new ConsolidateSortSystem( GetSessionStringValue(SESSION_ACCCONNSTR) );
			consolidateSortData =  consolidateSortSystem.GetConsolidateSortListBySampleAndFirmSort( sampleID, strFirmSortIDSelected);

			return consolidateSortData;
		}

		/// <summary>
		/// 初始化表格
		/// </summary>
		private void InitializeTable()
		{
			// This runs from OnInit on every request, including postbacks, so Choose clicks raised
			// later in the page lifecycle reach ItemCommand.
			TableCtlNoNavi_ConsolidateSort.OnItemCommandHandler += new SELSARO.SYDAFEN.Web.modules.component.TableCtlNoNavi.ItemCommandHandler( ItemCommand );

			System.Web.UI.WebControls.TemplateColumn col;
			//选择
			col = TableCtlNoNavi_ConsolidateSort.AddImageButtonColumn("../../../Image/sydafen/Table/share.gif","选择","Choose");

			//ID
			col = TableCtlNoNavi_ConsolidateSort.AddDataColumn("");
			((DataColumnTemplate)(col.ItemTemplate)).BindColumnCaption = "ID";
			// The column is hidden from view but still bound to the ID field. ItemCommand reads a
			// control named "ID" from the clicked row.
			col.Visible = false;

			//合并表名称
			col = TableCtlNoNavi_ConsolidateSort.AddDataColumn( resMgr.GetString( "Content.ConsolidateSortName" ) );
			((DataColumnTemplate)(col.ItemTemplate)).BindColumnCaption = "SortName";

			//基表序时簿名称
			col = TableCtlNoNavi_ConsolidateSort.AddDataColumn( resMgr.GetString( "Sort.FatherFirm" ) );
			((DataColumnTemplate)(col.ItemTemplate)).BindColumnCaption = "FirmName";

			//是否已经取过数
			col = TableCtlNoNavi_ConsolidateSort.AddDataColumn( resMgr.GetString( "Content.ConsolidateSortHasReportFirstData" ), new string[]{"True","是","False","否"} );
			((DataColumnTemplate)(col.ItemTemplate)).BindColumnCaption = "HasReportFirstData";
		}

		private void ItemCommand( object source, DataGridCommandEventArgs e )
		{
			// Only the Choose command is handled, and any other command name is ignored.
			if(e.CommandName == "Choose")
			{
				//颜色控制
				string selectIndex = SYDAFENString.ToString( this.txtSelectIndex.Text );
				// The previous highlight is cleared first; an empty box means nothing was chosen
				// yet. Example: choosing row 2 and then row 5 resets Items[2] to Transparent, then
				// colors row 5 and stores 5.
				if ( !SYDAFENString.IsNull( selectIndex ) )
				{
					int indexOfList = SYDAFENString.ToInt( selectIndex );
					((DataGrid)e.Item.Parent.Parent).Items[indexOfList].BackColor = Color.Transparent;
				}

				// Background and text colors mark the chosen row until the next choice resets it.
				e.Item.BackColor = Color.FromArgb(70,102,159);
				e.Item.ForeColor = Color.FromArgb(225,225,225);
				// The index is kept in the text box so it is still there on the next postback's
				// Choose.
				this.txtSelectIndex.Text = SYDAFENString.ToString(e.Item.DataSetIndex);

				// The row is expected to hold Label controls named "ID" and "SortName". The casts
				// below throw if either control is missing or is not a Label.
				Control ctlConsSortID = e.Item.FindControl( "ID" );
				Control ctlConsSortName = e.Item.FindControl( "SortName" );
				string id = ((Label)ctlConsSortID).Text ;
				string name = ((Label)ctlConsSortName).Text ;
				
				//返回赋值
				SetAssistantData( "ConsolidateSortRef", "ConsolidateSortID", id );
				SetAssistantData( "ConsolidateSortRef", "ConsolidateSortName", name );
			}
		}

		#region Web 窗体设计器生成的代码
		/// <summary>
		/// FunctionCode is set, and the grid's columns and handler are added, before base.OnInit
		/// runs on every request.
		/// </summary>
		override protected void OnInit(EventArgs e)
		{
			//
			// CODEGEN: 该调用是 ASP.NET Web 窗体设计器所必需的。
			//
			FunctionCode = "ConsolidateSortList";
			InitializeComponent();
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

		#endregion Web 窗体设计器生成的代码
	}
}

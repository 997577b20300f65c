/*
 * Shows the sample assignments issued by the current user's firm, one row per sample. OnInit
 * builds the table's columns and registers its item-command handler on every request, including
 * postbacks. Page_Load queries and binds data only on the first request. The query reads the firm
 * code and the connection string from session and binds the "SampleOperate" table of the result to
 * the list control. The column definitions name the result's SName, SType, IsMustAudite and
 * SampleID fields, so both methods must agree on those names.
 */
using System;
using System.Drawing;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using SELSARO.SYDAFEN.BusinessFacade;
using SELSARO.SYDAFEN.Common.Data;
using SELSARO.SYDAFEN.Common.Util;
using SELSARO.SYDAFEN.Web.common;
using System.Resources;
using SELSARO.SYDAFEN.Common.Resources;
namespace SELSARO.SYDAFEN.Web.aspx.Report
{
	/// <summary>
	///个人本单位所下发的样表列表
	/// </summary>
	public class SampleList : SELSARO.SYDAFEN.Web.common.PageBase
	{
		
		#region --1|变量定义
		private const string NEWSample="新建";
		private const string CANCEL="取消";
		private const string SAMPLENAME="样表名";
		private const string MUSTAUDIT="上报条件";
		private const string ASSIGNCOUNT="下发次数";
		private const string ASSIGNFIRMCOUNT="下发公司总数";
		private const string ASSIGNFIRM="下发公司";
		private const string BELONGTOFIRM="所属公司";
		private const string CANCEL_AFFIRM="你确认取消此样表的下发吗？";
		private const string CANCELOK="取消操作成功";
		private const string SAMPLECLASS="样表类别";
		private const string YEAR="年报";
		private const string HERFYEAR="半年报";
		private const string SEASON="季报";
		private const string MONTH="月报";
		private const string DAY="日报";
		private const string ISMUSTAUDIT="必须审核才能上报";
		private const string NOMUSTAUDIT="可直接上报";
        private ResourceManager resMgr = SYDAFENResources.SYDAFENRes().SYDAFENResMgr;
		#endregion

		#region  --2|web服务器控件声明
		protected SELSARO.SYDAFEN.Web.modules.component.TableCtlNoNavi UC_FirmSelfSampleList;
		#endregion
				#region 操作单位
		protected SELSARO.SYDAFEN.Web.modules.control.OperateFirmModule operateFirm;
		#endregion
		protected System.Web.UI.WebControls.Label MessageLabel;
		protected System.Web.UI.WebControls.Label Lab1;
		
		#region --3|页面装载
		protected void Page_Load(object sender, System.EventArgs e)
		{
			FunctionCode = "SampleList";
			SampleAssignStatData statData = new SampleAssignStatData();
			// Data is queried and bound only on the initial request; postbacks do not re-run the
			// query.
			if(!IsPostBack)
			{
				GetInitializeData();
            }
        }
		#endregion

		#region 先清空再查找
		private void GetInitializeData()
		{
			SampleAssignData tableData1=new SampleAssignData();
             // Both the firm code used as the filter and the connection string passed to
             // SampleAssignSystem come from session, so an expired session changes what the query
             // receives.
             string strFirmCode = GetSessionStringValue(PageBase.SESSION_FIRMCODE);
            tableData1 = new SELSARO.SYDAFEN.BusinessFacade.SampleAssignSystem(GetSessionStringValue(PageBase.SESSION_ACCCONNSTR)).RetrieveAssignByAssignFirm(strFirmCode);
             
            UC_FirmSelfSampleList.DataSource=tableData1;
             // DataMember picks the "SampleOperate" table out of the returned data; the column
             // bindings set up in InitializeTable refer to fields of that table.
             UC_FirmSelfSampleList.DataMember="SampleOperate";
             
			 UC_FirmSelfSampleList.DataBind();
        }
		#endregion

		#region 初始化Table
		private void InitializeTable()
		{
			// Registered here, during OnInit, so the handler is in place before any postback row
			// command is raised.
			UC_FirmSelfSampleList.OnItemCommandHandler+=new SELSARO.SYDAFEN.Web.modules.component.TableCtlNoNavi.ItemCommandHandler(ItemCommand);
			//添加查看下发单位的超级链接
			System.Web.UI.WebControls.TemplateColumn editFirmColumn=UC_FirmSelfSampleList.AddHyperLinkColumn("../../aspx/Report/UpdateSampleAssign.aspx","../../../Image/sydafen/Table/Edit.gif","编辑下发");
			((SELSARO.SYDAFEN.Web.modules.component.HyperLinkColumnTemplate)editFirmColumn.ItemTemplate).IdentityColumnCaption="SampleID";
			((SELSARO.SYDAFEN.Web.modules.component.HyperLinkColumnTemplate)editFirmColumn.ItemTemplate).AppendArgument="ForwordPage=SampleList";
			//样表名
			System.Web.UI.WebControls.TemplateColumn tableNameColumn=UC_FirmSelfSampleList.AddDataColumn(SAMPLENAME);
			((SELSARO.SYDAFEN.Web.modules.component.DataColumnTemplate)tableNameColumn.ItemTemplate).BindColumnCaption="SName";
			//样表类别
			System.Web.UI.WebControls.TemplateColumn sampleClassColumn=UC_FirmSelfSampleList.AddDataColumn(SAMPLECLASS,new string[]{"Y",YEAR,"H",HERFYEAR,"S",SEASON,"M",MONTH,"D",DAY});
			((SELSARO.SYDAFEN.Web.modules.component.DataColumnTemplate)sampleClassColumn.ItemTemplate).BindColumnCaption="SType";
			//上报条件
			System.Web.UI.WebControls.TemplateColumn sampleMustAuditColumn=UC_FirmSelfSampleList.AddDataColumn(MUSTAUDIT,new string[]{"Y",ISMUSTAUDIT,"N",NOMUSTAUDIT});
			((SELSARO.SYDAFEN.Web.modules.component.DataColumnTemplate)sampleMustAuditColumn.ItemTemplate).BindColumnCaption="IsMustAudite";
			
			System.Web.UI.WebControls.TemplateColumn sampleAssignIDColumn=UC_FirmSelfSampleList.AddDataColumn("");
			((SELSARO.SYDAFEN.Web.modules.component.DataColumnTemplate)sampleAssignIDColumn.ItemTemplate).BindColumnCaption="SampleID";
			sampleAssignIDColumn.Visible=false;

			UC_FirmSelfSampleList.IdentityColumnCaption="SampleID";
		}
		#endregion

		#region 此方法预留,用户ItemCommand Event
		private void ItemCommand(object source,DataGridCommandEventArgs e)
		{}
		#endregion
		
		#region --4|控件启用Event

		#region --5.1|启用控件
		/// <summary>
		/// InitializeTable runs before base.OnInit, so the columns and handler exist on every
		/// request before Page_Load binds data.
		/// </summary>
		protected override void OnInit(EventArgs e)
		{
			FunctionCode = "SampleList";
			InitializeComponent();
			InitializeTable();
			base.OnInit(e);
		}
		private void InitializeComponent()
		{    
			this.ID = "PageBase";      
		}
		#endregion
		#endregion

	}
}

/*
 * Lists the samples of the session's firm that GetCanConsolidationSampleList returns, each with a
 * button that opens its draft definition page. OnInit builds the table's columns before base
 * initialization. Page_Load then fills the table from the SampleAttrib table, but only on the
 * first request.
 */
using System;
using System.Data;
using System.Web;
using System.Resources;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

using SELSARO.SYDAFEN.Common.Data;
using SELSARO.SYDAFEN.BusinessFacade;
using SELSARO.SYDAFEN.Web.common;
using SELSARO.SYDAFEN.Web.modules.component;
using SELSARO.SYDAFEN.Common.Resources;

namespace SELSARO.SYDAFEN.Web.aspx.Sample
{
	/// <summary>
	/// DraftSampleList 的摘要说明。
	/// </summary>
	public class DraftSampleList : PageBase
	{
        protected TableCtlNoNavi DraftSampleTable;
        protected SELSARO.SYDAFEN.Web.modules.control.OperateFirmModule operateFirm;
        protected System.Web.UI.WebControls.Label Label2;
        private ResourceManager resMgr = SYDAFENResources.SYDAFENRes().SYDAFENResMgr;
		private SampleAttribData sampleAttribData;
		private String strConn;
        #region 事件处理
        protected void Page_Load(object sender, System.EventArgs e)
		{
            if (!IsPostBack)
            {
                String firmCode = GetSessionStringValue(SESSION_FIRMCODE);
                this.strConn = GetSessionStringValue(SESSION_ACCCONNSTR);
                SampleEditSystem sampleEditSystem = new SampleEditSystem(strConn);
                // The returned data set is held in a field for this request only and is not
                // reloaded on postback.
                this.sampleAttribData = sampleEditSystem.GetCanConsolidationSampleList(firmCode);
                DraftSampleTable.DataSource = this.sampleAttribData;
                DraftSampleTable.DataMember = "SampleAttrib";
                DraftSampleTable.DataBind();
            }
		}
		
		private void InitializeTable()
		{			
			// A hidden first column carries each row's SampleAttribID.
			TemplateColumn column = DraftSampleTable.AddDataColumn("");
			column.Visible = false;
			((DataColumnTemplate)column.ItemTemplate).BindColumnCaption = "SampleAttribID";
			column = DraftSampleTable.AddImageButtonColumn("../../../image/sydafen/table/Define.gif",resMgr.GetString("Content.DefineSampleDraft"), "DefineDraft");
			ImageButtonColumnTemplate imgColumnTemplate = (ImageButtonColumnTemplate)column.ItemTemplate;
			imgColumnTemplate.EventName = "OnClick";
            // The script keeps a single draft window. Clicking the row whose SampleGuid matches
            // the last one opened only focuses that window; any other row opens the page with that
            // row's %SampleAttribID%, %SName% and %SampleGuid% filled in and remembers its GUID.
            // The try block covers the first click, when SampleID is not yet defined.
            imgColumnTemplate.ScriptBlock="javascript:try{if(SampleID =='%SampleGuid%'){winDefineDraft.focus();return false;}}catch(e){};winDefineDraft=window.open('../../aspx/Sample/DefineSampleDraft.aspx?SampleAttribID=%SampleAttribID%&SampleName=%SName%&SampleGUID=%SampleGuid%','DefineSampleDraft','fullscreen=0,location=no,menubar=no,toolbar=no,resizable=yes');SampleID ='%SampleGuid%'; return false;";
			((DataColumnTemplate)DraftSampleTable.AddDataColumn(resMgr.GetString("Content.SampleHeaderName")).ItemTemplate).BindColumnCaption = "SName";
			// Entries alternate between a type code and its resource caption, covering the codes
			// O, Y, H, S, M and D for the SType column.
			string[] sampleType = new string[]{"O",resMgr.GetString("Content.SampleTypeOnce"),"Y",resMgr.GetString("Content.SampleTypeYear"),
												  "H",resMgr.GetString("Content.SampleTypeHalfYear"),"S",resMgr.GetString("Content.SampleTypeSeason"),
												  "M",resMgr.GetString("Content.SampleTypeMonth"),"D",resMgr.GetString("Content.SampleTypeDay")};
			((DataColumnTemplate)DraftSampleTable.AddDataColumn(resMgr.GetString("Content.SampleHeaderType"),sampleType).ItemTemplate).BindColumnCaption = "SType";
			((DataColumnTemplate)DraftSampleTable.AddDataColumn(resMgr.GetString("Content.SampleHeaderCreateDate")).ItemTemplate).BindColumnCaption = "CreateTime";
            DraftSampleTable.IdentityColumnCaption = "SampleAttribID";
		}

		override protected void OnInit(EventArgs e)
		{
            FunctionCode = "DraftSampleList";
			//
			// CODEGEN: 该调用是 ASP.NET Web 窗体设计器所必需的。
			//
			InitializeComponent();
			// InitializeTable runs in OnInit, so the columns exist on every request before
			// Page_Load binds data on the first one.
			InitializeTable();
			base.OnInit(e);
		}
        #endregion

        #region Web 窗体设计器生成的代码

		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{    
            this.ID="PageBase";
		}
		#endregion
		
	}
}

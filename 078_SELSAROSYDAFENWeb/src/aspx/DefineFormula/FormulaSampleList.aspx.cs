/*
 * Lists the samples that the session firm can use in a table, with per-row actions for defining
 * formulas and editing the sample. The table's columns are added in code in OnInit on every
 * request, before base.OnInit. Rows are bound from the SampleAttrib table only on first load. Each
 * action button runs client script that opens a new window and returns false, so a click does not
 * submit the form.
 */
using System;
using System.Data;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

using SELSARO.SYDAFEN.BusinessFacade;
using SELSARO.SYDAFEN.Common.Data;
using SELSARO.SYDAFEN.Common.Util;
using SELSARO.SYDAFEN.Web.common;
using SELSARO.SYDAFEN.Web.modules.component;

using System.Resources;
using SELSARO.SYDAFEN.Common.Resources;
using SELSARO.SYDAFEN.Common.Enum;

namespace SELSARO.SYDAFEN.Web.aspx.DefineFormula
{
	/// <summary>
	/// FormulaSampleList 的摘要说明。
	/// </summary>
	public class FormulaSampleList : SELSARO.SYDAFEN.Web.common.PageBase
	{
		protected System.Web.UI.HtmlControls.HtmlForm Form1;
		protected SELSARO.SYDAFEN.Web.modules.control.OperateFirmModule operateFirm;
		protected System.Web.UI.WebControls.Label lblDefineFomulaList;
        protected SELSARO.SYDAFEN.Web.modules.component.TableCtlNoNavi SampleList_table;
		ResourceManager resMgr = SYDAFENResources.SYDAFENRes().SYDAFENResMgr;

		/// <summary>
		/// Filled only on first load, as is strConn, so both are null during postbacks.
		/// </summary>
		private SampleAttribData sampleAttribData;
		
		private String strConn;

		protected void Page_Load(object sender, System.EventArgs e)
		{
			if(!IsPostBack)
			{
				String firmCode = GetSessionStringValue(PageBase.SESSION_FIRMCODE);

				strConn=GetSessionStringValue(PageBase.SESSION_ACCCONNSTR);
				//所有企业都应该显示。
				sampleAttribData = new SampleAttribSystem(strConn).GetCanUsedSampleByFirmID(firmCode);
				// DataMember picks the SampleAttrib table out of the returned dataset.
				SampleList_table.DataSource = sampleAttribData;
				SampleList_table.DataMember = "SampleAttrib";
				SampleList_table.DataBind();
			}	
		}

		/// <summary>
		/// 本函数使用DataList的属性摆放自动生成的操作列与数据列
		/// </summary>
		private void InitializeTable()
		{
            
            //用隐藏的列存储SampleAttribID
            TemplateColumn column = SampleList_table.AddDataColumn("");
            // Hidden, so each row carries its SampleAttribID without showing it.
            column.Visible = false;
            ((DataColumnTemplate)column.ItemTemplate).BindColumnCaption = "SampleAttribID";


			//统计设置的操作列
            TemplateColumn templateImageButton = SampleList_table.AddImageButtonColumn("../../../image/sydafen/Table/Define.gif", resMgr.GetString("DefineFormula.Define"),"DefineFormula");
			((ImageButtonColumnTemplate)templateImageButton.ItemTemplate).EventName = "OnClick";
			((ImageButtonColumnTemplate)templateImageButton.ItemTemplate).ScriptBlock = "javascript:window.open('DefineFormula.aspx?SampleID=%SampleAttribID%&SampleGUID=%SampleGuid%','_blank','fullscreen=0,location=no,menubar=no,toolbar=no,resizable=yes');return false;";
             
 			// Both action columns open a page in a new window, with %SampleAttribID% and
 			// %SampleGuid% tokens in the URL; the trailing return false stops the click from
 			// posting back.
 			TemplateColumn imgGenerateItem = SampleList_table.AddImageButtonColumn("../../../image/sydafen/Table/edit.gif", resMgr.GetString("Content.ModifySample"), "ModifySample");
			((ImageButtonColumnTemplate)imgGenerateItem.ItemTemplate).EventName="OnClick";
			((ImageButtonColumnTemplate)imgGenerateItem.ItemTemplate).ScriptBlock = "javascript:window.open('SampleBrowAndModi.aspx?SampleID=%SampleAttribID%&SampleGUID=%SampleGuid%','_blank','fullscreen=0,location=no,menubar=no,toolbar=no,resizable=yes');return false;";


            column = SampleList_table.AddDataColumn(resMgr.GetString("Content.SampleHeaderName"));
            ((DataColumnTemplate)column.ItemTemplate).BindColumnCaption = "SName";

			// Alternating pairs of a stored SType code and its localized caption: index 0 is "O"
			// with the once caption, and index 8 is "M" with the month caption.
			String[] SampleType = {
                    "O", resMgr.GetString("Content.SampleTypeOnce"),
					"Y", resMgr.GetString("Content.SampleTypeYear"),
					"H", resMgr.GetString("Content.SampleTypeHalfYear"),
					"S", resMgr.GetString("Content.SampleTypeSeason"),
					"M", resMgr.GetString("Content.SampleTypeMonth"),
					"D", resMgr.GetString("Content.SampleTypeDay")};

			//统计设置的列表显示
			column = SampleList_table.AddDataColumn(resMgr.GetString("Content.SampleHeaderType"), SampleType);
            ((DataColumnTemplate)column.ItemTemplate).BindColumnCaption = "SType";
            column = SampleList_table.AddDataColumn(resMgr.GetString("Content.SampleHeaderCreateDate"));
            ((DataColumnTemplate)column.ItemTemplate).BindColumnCaption = "CreateTime";

            // The row identity is the same SampleAttribID field that the hidden first column
            // binds.
            SampleList_table.IdentityColumnCaption = "SampleAttribID";

		}

		#region Web 窗体设计器生成的代码
		/// <summary>
		/// InitializeTable runs on first loads and postbacks alike, so the columns exist on every
		/// request before Page_Load's first-load binding.
		/// </summary>
		override protected void OnInit(EventArgs e)
		{
			// CODEGEN: 该调用是 ASP.NET Web 窗体设计器所必需的。
			this.FunctionCode = "DefineFormula";
			InitializeComponent();
			InitializeTable();

			base.OnInit(e);
		}
		
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器
		/// 修改此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{    

		}
		#endregion
	}

}

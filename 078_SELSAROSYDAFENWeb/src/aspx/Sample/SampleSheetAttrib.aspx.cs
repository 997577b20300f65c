/*
 * On first load, shows a sample's sheet attributes. It reads the sample name, sheet name, the list
 * of all sheet names and the sheet symbol from the request. It shows the two names in text boxes
 * and stores the list and the current sheet name through SetAssistantData under SheetAttrib. It
 * then checks the radio button that matches the symbol.
 */
using System;
using System.Web;
using System.Resources;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;
using SELSARO.SYDAFEN.Common.Resources;
using SELSARO.SYDAFEN.Common.Data;
using SELSARO.SYDAFEN.BusinessFacade;
using SELSARO.SYDAFEN.SystemFramework.UserException;

namespace SELSARO.SYDAFEN.Web.aspx.Sample
{
	/// <summary>
	/// SampleSheetAttrib 的摘要说明。
	/// </summary>
	public class SampleSheetAttrib : SELSARO.SYDAFEN.Web.common.PageBase
	{
		protected System.Web.UI.WebControls.Label labDir;
		protected System.Web.UI.WebControls.TextBox txtSampleName;
		protected System.Web.UI.WebControls.Label labSampleName;
		protected System.Web.UI.WebControls.TextBox txtSheetName;
		protected System.Web.UI.WebControls.Label labTitle;
		protected System.Web.UI.WebControls.Label LabelFix;
		protected System.Web.UI.HtmlControls.HtmlInputRadioButton GSymbolRadio;
		protected System.Web.UI.WebControls.Label Label2;
		protected System.Web.UI.HtmlControls.HtmlInputRadioButton HSymbolRadio;
		protected System.Web.UI.WebControls.Label Label1;
		protected System.Web.UI.WebControls.Label LabelChange;
		protected System.Web.UI.HtmlControls.HtmlInputRadioButton JSymbolRadio;
		protected System.Web.UI.HtmlControls.HtmlInputRadioButton FSymbolRadio;
		protected System.Web.UI.WebControls.Label Label3;
		protected System.Web.UI.WebControls.Label Label4;

        private ResourceManager resMgr = SYDAFENResources.SYDAFENRes().SYDAFENResMgr;
		protected void Page_Load(object sender, System.EventArgs e)
		{
			// 在此处放置用户代码以初始化页面
			if (!IsPostBack)
			{
				// The three names are URL-decoded and may come from any collection in
				// Request.Params. SheetSymbol is taken from the query string only and is not
				// decoded.
				string SampleName = Server.UrlDecode(Request.Params["SampleName"]).ToString();
				string SheetName = Server.UrlDecode(Request.Params["SheetName"]).ToString();
				string AllSheetName=Server.UrlDecode(Request.Params["AllSheetName"]).ToString();
                string SheetSymbol = Request.QueryString["SheetSymbol"];

                SetAssistantData("SheetAttrib", "AllSheetName", AllSheetName);
                // The name as loaded is stored as CurSheetOldName before the user can change
                // txtSheetName, so the original stays available after an edit.
                SetAssistantData("SheetAttrib", "CurSheetOldName", SheetName);

				txtSampleName.Text=SampleName;
				txtSheetName.Text=SheetName;
                InitSheetSymbol(SheetName, SheetSymbol);
			}
		}
        private void InitSheetSymbol(string sheetName, string sheetSymbol)
        {
            // "-1" means no symbol is set, so no radio button is checked; values other than G, H,
            // J and F leave them all unchecked as well.
            if ("-1".Equals(sheetSymbol))
                return;

            // Matching is exact and case-sensitive. For example, "g", or a null symbol when the
            // query has no SheetSymbol, matches no case and checks no button.
            switch (sheetSymbol)
            {
                case "G":
                    GSymbolRadio.Checked = true;
                    break;
                case "H":
                    HSymbolRadio.Checked = true;
                    break;
                case "J":
                    JSymbolRadio.Checked = true;
                    break;
                case "F":
                    FSymbolRadio.Checked = true;
                    break;
            }
        }
        #region Web 窗体设计器生成的代码
        /// <summary>
        /// FunctionCode is assigned before base.OnInit runs.
        /// </summary>
        override protected void OnInit(EventArgs e)
		{
			//
			// CODEGEN: 该调用是 ASP.NET Web 窗体设计器所必需的。
			//
			FunctionCode = "SampleAttribList";
			InitializeComponent();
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
	}
}

/*
 * Shows one fetch-parameter record in text boxes, looked up by the FetchParameterID request value,
 * either with the firm name locked ("M") or with every text box except the firm code locked ("D").
 * On the first request only, Page_Load reads Type and FetchParameterID, fills the form through
 * FillFormByFetcParameterID and then sets ReadOnly and the "ReadOnlyTxt" style on the locked
 * fields. In "M" mode it also stores the ID through SetAssistantData under the
 * "ModifyFetchParameter" key. OnInit assigns FunctionCode before InitializeComponent and
 * base.OnInit run.
 */
namespace U8Fetch
{
	using System;
    using System.Web;
    using System.Web.UI;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;
	using System.Resources;

	using SELSARO.SYDAFEN.SystemFramework.UserException;
    using SELSARO.SYDAFEN.Common.Util;
	using SELSARO.SYDAFEN.Common.Data ;
	using SELSARO.SYDAFEN.Common.Resources ;
	using SELSARO.SYDAFEN.BusinessFacade;
	using SELSARO.SYDAFEN.Web.common;

	 /// <summary>
	 ///   ModifyFetchParameter 的摘要说明
	 /// </summary>
	public class ModifyFetchParameter : SELSARO.SYDAFEN.Web.common.PageBase
	{
        protected System.Web.UI.HtmlControls.HtmlForm WebFetchParameter;
        protected System.Web.UI.HtmlControls.HtmlInputButton btnOK;
        protected System.Web.UI.WebControls.Label Label2;
        protected System.Web.UI.WebControls.TextBox txtFirmName;
        protected System.Web.UI.WebControls.TextBox txtAppServerName;
        protected System.Web.UI.WebControls.TextBox txtSourceName;
        protected System.Web.UI.WebControls.TextBox txtAccID;
        protected System.Web.UI.WebControls.TextBox txtAccDate;
        protected System.Web.UI.WebControls.TextBox txtFirmCode;
        protected System.Web.UI.WebControls.Panel Panel1;
     
		protected void Page_Load(object sender, System.EventArgs e)
		{
            // Loading and locking happen only on the first request; on postback the text boxes
            // keep the values posted back and are not reloaded.
            if (!IsPostBack)
            {
                string str_Type = SYDAFENString .ToString( Request["Type"]);
                string str_FetchParameterID = SYDAFENString.ToString(Request["FetchParameterID"]);
                // Any other Type value, including an absent one, leaves the form empty and fully
                // editable.
                switch (str_Type)
                {
                    case "M"://管理
                        FillFormByFetcParameterID(str_FetchParameterID);
                        txtFirmName.ReadOnly = true;
                        txtFirmName.CssClass = "ReadOnlyTxt";
                        // Only the "M" mode records the ID; the "D" mode is view-only and stores
                        // nothing.
                        SetAssistantData("ModifyFetchParameter", "FetchParameterID", str_FetchParameterID);
                        break;

                    case "D"://查看
                        FillFormByFetcParameterID(str_FetchParameterID);
                        txtFirmName.ReadOnly = true;
                        txtSourceName.ReadOnly = true;
                        txtAccID.ReadOnly = true;
                        txtAccDate.ReadOnly = true;
                        txtAppServerName.ReadOnly = true;
                        txtFirmName.CssClass = "ReadOnlyTxt";
                        txtSourceName.CssClass = "ReadOnlyTxt";
                        txtAccID.CssClass = "ReadOnlyTxt";
                        txtAccDate.CssClass = "ReadOnlyTxt";
                        txtAppServerName.CssClass = "ReadOnlyTxt";
                        break;
                }
            }
		}

        /// <summary>
        /// 根据querystring信息将其显示到修改页面相应控件
        /// </summary>
        /// <param name="strFetchParameterID">取数参数编码</param>
        private void FillFormByFetcParameterID(string strFetchParameterID)
        {
            // The business facade is created with the accounting connection string held in
            // session.
            FetchParameterSystem fetchPara = new FetchParameterSystem(GetSessionStringValue(SESSION_ACCCONNSTR));
            FetchParameterData data = new FetchParameterData();

            data = fetchPara.GetFetchParameterByID(strFetchParameterID);

            // Only the first row of the first table is used; an ID with no matching row makes
            // Rows[0] throw, so nothing on the page is filled.
            txtFirmName.Text = data.Tables[0].Rows[0]["FirmName"].ToString();
            txtFirmCode.Text = data.Tables[0].Rows[0]["FirmCode"].ToString();
            txtSourceName.Text = data.Tables[0].Rows[0]["DataSourceName"].ToString();
            txtAccID.Text = data.Tables[0].Rows[0]["AccID"].ToString();
            txtAccDate.Text = data.Tables[0].Rows[0]["AccDate"].ToString();
            txtAppServerName.Text = data.Tables[0].Rows[0]["AppServerName"].ToString();
        }

        protected override void OnInit(EventArgs e)
        {
            //
            // CODEGEN: 该调用是 ASP.NET Web 窗体设计器所必需的。
            //
            FunctionCode = "FetchParameter";
            InitializeComponent();
            base.OnInit(e);
        }

		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{    
            this.ID = "WebFetchParameter";
		}

	}
}

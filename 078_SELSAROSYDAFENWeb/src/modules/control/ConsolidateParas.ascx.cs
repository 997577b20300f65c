/*
 * User control for choosing a consolidation sample and a firm sort from two drop-down lists, with
 * text boxes for category, period and instance values. On the first request it fills both lists
 * from the business layer, using the account connection string and firm code held in session. It
 * preselects entries and fills the text boxes from the CnsldArguments object, which the host must
 * assign before Load. It then publishes the rendered client IDs of its controls to the parent page
 * under the "ConsolidateParas" group, so page script can find them. Client-side onchange handlers
 * are attached on every request.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI.WebControls;
using SELSARO.SYDAFEN.Common;
using SELSARO.SYDAFEN.Common.Data;
using SELSARO.SYDAFEN.Common.Util;
using SELSARO.SYDAFEN.BusinessFacade ;

using SELSARO.SYDAFEN.Web.common;


using System.Data.SqlClient;


namespace SELSARO.SYDAFEN.Web.modules.control
{
    /// <summary>
    /// ConsolidateParas 的摘要说明。
    /// </summary>
    public class ConsolidateParas : ModuleBase
    {
        protected System.Web.UI.WebControls.Label lblSampleName;
        protected System.Web.UI.WebControls.DropDownList DropSampleName;
        protected System.Web.UI.WebControls.Label lblParentFirm;
        protected System.Web.UI.WebControls.DropDownList DropFirmSortName;
        protected System.Web.UI.WebControls.Label lblCategory;
        protected System.Web.UI.WebControls.TextBox txtCategoryName;
        protected System.Web.UI.WebControls.TextBox txtCategoryID;
        protected System.Web.UI.WebControls.Label lblFisPeriod;
        protected System.Web.UI.WebControls.TextBox txtFisPeriod;
        protected System.Web.UI.WebControls.TextBox txtInstanceID;


        /// <summary>
        /// Starts as a default ConsolidateArguments and is created again on every request; only the
        /// first, non-postback load reads it.
        /// </summary>
        ConsolidateArguments arg = new ConsolidateArguments();
        private System.Web.UI.WebControls.Style lblMsgStyleInfo;
        private System.Web.UI.WebControls.Style lblMsgStyleError;
        /// <summary>
        /// The host must set this before Load fires on the first request, or the default arguments
        /// decide the preselection and the text box values.
        /// </summary>
        public ConsolidateArguments CnsldArguments
        {
            get
            {
                return arg;
            }
            set
            {
                arg = value;
            }
        }

        private void Page_Load(object sender, System.EventArgs e)
        {
            
            // With view state on, the lists survive postbacks, so binding again here would append
            // a second copy of every item.
            if (!this.IsPostBack)
            {
                string strUserCode = SYDAFENString.ToString(GetSessionStringValue(ModuleBase.SESSION_USERCODE));
                string strFirmCode = SYDAFENString.ToString(GetSessionStringValue(ModuleBase.SESSION_FIRMCODE));
                this.BindSampleNameList(arg.SampleID.ToString(), strUserCode, strFirmCode);
                this.BindFirmSortList(arg.FirmSortID.ToString(), strUserCode, strFirmCode);
                // A DropDownList that has items reports index 0 even when none was marked, so this
                // holds whenever the firm-sort list got at least one item and fails only for an
                // empty list.
                if (DropFirmSortName.SelectedIndex >= 0)
                {
                    txtCategoryName.Text = arg.CategoryName;
                    txtCategoryID.Text = arg.CategoryID.ToString();
                    txtFisPeriod.Text = arg.ReportPeriod;
                    txtInstanceID.Text = arg.InstanceID.ToString();
                }

                string DropSampleNameClientID = DropSampleName.ClientID;
                string controlClientID = DropSampleName.ClientID;

                string DropFirmSortNameClientID = DropFirmSortName.ClientID;
                string TxtCategoryIDClientID = txtCategoryID.ClientID;
                string TxtCategoryNameClientID = txtCategoryName.ClientID;
                
                string TxtFisPeriodClientID = txtFisPeriod.ClientID;
                string TxtInstanceIDClientID = txtInstanceID.ClientID;
                // Each key stores a control's rendered ClientID for page script. Both the
                // ConsolidateParasIDClientID and DropSampleNameClientID keys carry the sample
                // list's ID.
                ParentPage.SetAssistantData("ConsolidateParas", "ConsolidateParasIDClientID", DropSampleNameClientID);
                ParentPage.SetAssistantData("ConsolidateParas", "DropSampleNameClientID", controlClientID);

                ParentPage.SetAssistantData("ConsolidateParas", "DropFirmSortNameClientID", DropFirmSortNameClientID);
                ParentPage.SetAssistantData("ConsolidateParas", "TxtCategoryIDClientID", TxtCategoryIDClientID);
                ParentPage.SetAssistantData("ConsolidateParas", "TxtCategoryNameClientID", TxtCategoryNameClientID);
                ParentPage.SetAssistantData("ConsolidateParas", "TxtFisPeriodClientID", TxtFisPeriodClientID  );
                ParentPage.SetAssistantData("ConsolidateParas", "TxtInstanceIDClientID", TxtInstanceIDClientID);

                
            }
            // Added on every request, not just the first, so the attributes are present on each
            // render. The script functions they call are not defined in this class.
            this.DropSampleName.Attributes.Add("onchange", "javascript:return DropSampleName_onChange();");
            this.DropFirmSortName.Attributes.Add("onchange", "javascript:return DropFirmSortName_onChange();");
            this.txtCategoryName.Attributes.Add("onchange", "javascript:return TxtCategoryName_onChange();");
        }

        private void BindSampleNameList(string strDefaultSampleID, string strUserCode, string strFirmCode)
        {
            // Every sample returned by GetAllCanConsolidationSample becomes one item, with SName
            // as the text and SampleAttribID as the value.
            SampleAttribSystem clist = new SampleAttribSystem(this.GetSessionStringValue(SESSION_ACCCONNSTR));
            SampleAttribData ds = clist.GetAllCanConsolidationSample();
            DataTable table = ds.Tables["SampleAttrib"];
            int row = table.Rows.Count;
            for (int i = 0; i < row; i++)
            {
                string strSampleId = SYDAFENString.ToString(table.Rows[i]["SampleAttribID"]);
                string strSampleName = SYDAFENString.ToString(table.Rows[i]["SName"]);
                ListItem item = new ListItem(strSampleName, strSampleId);
                DropSampleName.Items.Add(item);
                // Matching is an exact, case-sensitive string comparison against the default ID.
                // For example, a default of "12" with rows "10" and "12" marks the second item.
                if (strSampleId.Equals(strDefaultSampleID))
                {
                    item.Selected = true;
                }
            }
            if (DropSampleName.Items.Count > 0)
            {
                // When SYDAFENString.IsNull judges the default empty, the first item is selected.
                // A non-empty default that matches no row leaves no item explicitly marked.
                if (SYDAFENString.IsNull(strDefaultSampleID))
                {
                    DropSampleName.SelectedIndex = 0;
                }

            }
        }

        private void BindFirmSortList(string strDefaultFirmSortID, string strUserCode, string strFirmCode)
        {
            FirmSortSystem clist = new FirmSortSystem(this.GetSessionStringValue(SESSION_ACCCONNSTR));
            // Only the firm sorts returned for the session firm code are listed, with SortName as
            // text and SortID as value. Preselection follows the same rules as the sample list.
            FirmSortData ds = clist.GetApplyedRootsFirmExistAndHasChild(strFirmCode);
            DataRow series;
            int length = ds.Tables["FirmSort"].Rows.Count;
            for (int i = 0; i < length; i++)
            {
                series = ds.Tables["FirmSort"].Rows[i];
                ListItem item = new ListItem();
                item.Value = SYDAFENString.ToString(series["SortID"]);
                item.Text = SYDAFENString.ToString(series["SortName"]);
                DropFirmSortName.Items.Add(item);
                if (item.Value.Equals(strDefaultFirmSortID))
                {
                    item.Selected = true;
                }
            }
            if (DropFirmSortName.Items.Count > 0)
            {
                if (SYDAFENString.IsNull(strDefaultFirmSortID))
                {
                    DropFirmSortName.SelectedIndex = 0;
                }
            }
        }

        #region Web 窗体设计器生成的代码
        /// <summary>
        /// InitializeComponent is what subscribes Page_Load to Load, so it must run here during
        /// Init, before the Load event fires.
        /// </summary>
        protected override void OnInit(EventArgs e)
        {
            //
            // CODEGEN: 该调用是 ASP.NET Web 窗体设计器所必需的。
            //
            InitializeComponent();
            base.OnInit(e);
        }

        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.Load += new System.EventHandler(this.Page_Load);


        }
        #endregion
    }
}

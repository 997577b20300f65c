/*
 * Shows the parameters of one total sort for editing: its sample, type, name, member firms,
 * periods and sheets. On the first request Page_Load loads the sort by the ID in the request,
 * copies the sample and sort keys into hidden fields, and fills the firm list from the child
 * table. It then calls ShowPeriod and ShowSheetList. These set up the period control for the
 * sample type and bind the sample's sheets into the dual list box.
 */
using System;
using System.Data;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

using SELSARO.SYDAFEN.Common.Data;
using SELSARO.SYDAFEN.BusinessFacade;
using SELSARO.SYDAFEN.Common.Util;
using SELSARO.SYDAFEN.Web.common;
using SELSARO.SYDAFEN.WebControls;


namespace SELSARO.SYDAFEN.Web.aspx.Total
{
    /// <summary>
    /// DefineTotalPara 的摘要说明。
    /// </summary>
    public class DefineTotalPara : PageBase
    {
        protected System.Web.UI.HtmlControls.HtmlForm Form1;
        protected System.Web.UI.WebControls.Label LabTitle;
        protected System.Web.UI.WebControls.Label Label4;
        protected System.Web.UI.WebControls.TextBox txtSampleName;
        protected System.Web.UI.WebControls.Label Label5;
        protected System.Web.UI.WebControls.TextBox txtSampleType;
        protected System.Web.UI.WebControls.Label Label6;
        protected System.Web.UI.WebControls.TextBox txtTotalSortName;
        protected System.Web.UI.WebControls.Label Label3;
        protected System.Web.UI.HtmlControls.HtmlSelect listFirm;
        protected System.Web.UI.WebControls.Label Label1;
        protected System.Web.UI.WebControls.Label LabSheet;
        protected SELSARO.SYDAFEN.WebControls.DualListBox sheetList;
        protected System.Web.UI.WebControls.ValidationSummary ValidationSummary1;
        protected System.Web.UI.WebControls.Label Label2;
        protected System.Web.UI.HtmlControls.HtmlInputHidden txtSampleID_Hidden;
        protected System.Web.UI.HtmlControls.HtmlInputHidden txtTotalSortID_Hidden;
        protected System.Web.UI.HtmlControls.HtmlInputHidden txtQueryType_Hidden;
        protected System.Web.UI.HtmlControls.HtmlInputHidden txtSampleType_Hidden;
        protected System.Web.UI.HtmlControls.HtmlInputHidden txtSampleGuid_Hidden;
        protected System.Web.UI.HtmlControls.HtmlInputHidden txtSampleID;
        protected System.Web.UI.HtmlControls.HtmlInputHidden txtTotalSortID;
        protected System.Web.UI.WebControls.Button txtSave;
        protected System.Web.UI.HtmlControls.HtmlInputHidden txtQueryType;
        protected SELSARO.SYDAFEN.Web.modules.component.PeriodCtrl periodCtrl;

        #region 事件函数

        protected void Page_Load(object sender, System.EventArgs e)
        {

            // Nothing is loaded on postback, and the values travel in the hidden fields instead.
            if (!IsPostBack)
            {
                // The sort ID is taken from the ID query key and is also kept in a hidden field.
                string strTotalSortID = SYDAFENString.ToString(Request["ID"]);

                TotalSystem totalSystem = new TotalSystem(GetSessionStringValue(SESSION_ACCCONNSTR));
                TotalSortData dataSet = totalSystem.GetTotalSortByID(strTotalSortID);

                // An ID with no HB_TotalSort row throws here, because Rows[0] is read without a
                // check.
                DataTable dt = dataSet.Tables["HB_TotalSort"];
                string SampleType = dt.Rows[0]["SampleType"].ToString();
                string SampleID = dt.Rows[0]["SampleID"].ToString();
                string SampleGuid = dt.Rows[0]["SampleGuid"].ToString();
                // The hidden fields carry the sample ID, GUID, sort ID and type code to the
                // browser, so they come back with the form.
                txtSampleID_Hidden.Value = SampleID;
                txtSampleGuid_Hidden.Value = SampleGuid;
                txtTotalSortID_Hidden.Value = strTotalSortID;
                txtSampleType_Hidden.Value = SampleType;

                txtSampleName.Text = dt.Rows[0]["SampleName"].ToString();
                // The stored type code is shown through TotalFunction.GetSampleType_Chinese rather
                // than as the raw code.
                txtSampleType.Text = TotalFunction.GetSampleType_Chinese(SampleType);
                txtTotalSortName.Text = dt.Rows[0]["TotalName"].ToString();

                DataTable dtParameter = dataSet.Tables["HB_TotalSortSon"];
                // The list is cleared first, so it holds only the HB_TotalSortSon rows, each shown
                // by firm name with the firm code as value. An empty child table leaves the list
                // empty.
                listFirm.Items.Clear();
                for (int i = 0; i < dtParameter.Rows.Count; i++)
                {
                    string ComeFirmCode = dtParameter.Rows[i]["FirmCode"].ToString();
                    string ComeFirmName = dtParameter.Rows[i]["FirmName"].ToString();

                    listFirm.Items.Add(new ListItem(ComeFirmName, ComeFirmCode));
                }

                ShowPeriod(SampleType);
                ShowSheetList(SampleID);
            }
        }

        private void ShowPeriod(string sampleType)
        {
            // UCSelfName is set to the control's own field name, periodCtrl.
            periodCtrl.UCSelfName = "periodCtrl";
            periodCtrl.SampleType = sampleType;
        }

        private void ShowSheetList(string sampleID)
        {
            SampleEditSystem systemSample = new SampleEditSystem(GetSessionStringValue(SESSION_ACCCONNSTR));
            // int.Parse throws on a non-numeric or empty sample ID, so a total sort row without a
            // usable SampleID stops the page here.
            SampleEditData dataSet = systemSample.GetSampleSheetAttribDataBySOrder(int.Parse(sampleID));
            DataTable dt = dataSet.Tables["SheetAttrib"];

            // Only the right-box bindings are set, all before DataBind: each SheetAttrib row
            // appears by SName with SheetAttribID as its value.
            sheetList.DataRightBoxText = "SName";
            sheetList.DataRightBoxValue = "SheetAttribID";
            sheetList.DataRightBoxMember = "SheetAttrib";
            sheetList.DataSource = dataSet;
            sheetList.DataBind();
        }
   
        #endregion

        #region Web 窗体设计器生成的代码
        /// <summary>
        /// This OnInit assigns no FunctionCode before base.OnInit.
        /// </summary>
        override protected void OnInit(EventArgs e)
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
        }
        #endregion
   
    }
}

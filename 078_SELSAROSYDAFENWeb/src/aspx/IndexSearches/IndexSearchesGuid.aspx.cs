/*
 * Prepares the first step of an index search. On the first request it fills a drop-down with the
 * samples the session's firm may use, picks one and shows its type. It also stores the search
 * settings passed in the query string for later steps. Page_Load reads the firm code and
 * connection string from the session, loads the SampleAttrib table through SampleAttribSystem, and
 * writes the selected sample name, search type, analysis type and parameter ID with
 * SetAssistantData. The sample types of all rows are joined into a comma list in a text box, and
 * Frm_PreRender attaches a client-side onchange handler to the drop-down on every request.
 */
using System;
using System.Data;
using System.Resources;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

using SELSARO.SYDAFEN.Web.common;
using SELSARO.SYDAFEN.BusinessFacade;
using SELSARO.SYDAFEN.Common.Data;
using SELSARO.SYDAFEN.Common.Enum;
using SELSARO.SYDAFEN.Common.Util;
using SELSARO.SYDAFEN.SystemFramework.UserException;
using SELSARO.SYDAFEN.Common.Resources;

namespace SELSARO.SYDAFEN.Web.aspx.IndexSearches
{
    /// <summary>
    /// IndexSearchesGuid 的摘要说明。
    /// </summary>
    public class IndexSearchesGuid : PageBase
    {
        protected System.Web.UI.WebControls.Button Button1;
        protected System.Web.UI.HtmlControls.HtmlForm SearchesGuidForm;
        protected System.Web.UI.WebControls.Label Label7;
        protected System.Web.UI.WebControls.Label Label5;
        protected System.Web.UI.WebControls.Label Label1;
        protected System.Web.UI.WebControls.DropDownList drpSample;
        protected System.Web.UI.WebControls.TextBox txtSampleType;
        protected System.Web.UI.WebControls.Label Label2;
        protected System.Web.UI.WebControls.Label Label3;
        protected System.Web.UI.WebControls.TextBox txtSearchesTable;
        protected System.Web.UI.WebControls.Label Label4;
        protected System.Web.UI.WebControls.Label Label8;
        protected System.Web.UI.WebControls.Label Label9;
        protected System.Web.UI.WebControls.Label Label10;
        protected System.Web.UI.WebControls.Label Label11;
        protected System.Web.UI.WebControls.Label Label12;
        protected System.Web.UI.WebControls.Label Label13;
        protected System.Web.UI.WebControls.Label Label14;
        protected System.Web.UI.WebControls.Label Label15;
        protected System.Web.UI.WebControls.Label Label16;
        protected System.Web.UI.WebControls.TextBox txtSampleTypeList;

        private string strConn;
        private ResourceManager rm = SYDAFENResources.SYDAFENRes().SYDAFENResMgr;

        protected void Page_Load(object sender, System.EventArgs e)
        {
            // All loading and storing happens only on the first request, and postbacks skip it.
            if (!IsPostBack)
            {
                strConn = GetSessionStringValue(SESSION_ACCCONNSTR);
                string firmCode = GetSessionStringValue(SESSION_FIRMCODE);
                string sampleID = SYDAFENString.ToString(Request["SampleID"]);
                string search_TableName = SYDAFENString.ToString(Request["SearchesTableName"]);
                string indexSearchesType = SYDAFENString.ToString(Request["IndexSearchesType"]);
                string analyType = SYDAFENString.ToString(Request["AnalyType"]);
                string indexSearchesParaID = SYDAFENString.ToString(Request["IndexSearchesParaID"]);

                // The session firm code is required, and an empty value stops the page with a
                // CommonException whose cause comes from the resource Error.ParaIsNull.
                if (firmCode == "" || firmCode.Equals(null))
                {
                    CommonException ue = new CommonException();
                    ue.ErrorCause = rm.GetString("Error.ParaIsNull");
                    throw ue;
                }

                //样表列表
                SampleAttribData dataSet = new SampleAttribData();
                SampleAttribSystem bll = new SampleAttribSystem(strConn);
                dataSet = bll.GetCanUsedSampleByFirmID(firmCode);
                int drowCount = dataSet.Tables["SampleAttrib"].Rows.Count;
                // The number of usable samples is stored under Searches/OwnSampleCount even when
                // it is zero, because this happens before the row check below.
                SetAssistantData("Searches", "OwnSampleCount", drowCount.ToString());
                DataTable dt = dataSet.Tables["SampleAttrib"];

                int rowCount = dt.Rows.Count;
                string SampleType;
                string sampleTypeList = "";
                if (rowCount > 0)
                {
                    for (int i = 0; i < rowCount; i++)
                    {
                        string SName = SYDAFENString.ToString(dt.Rows[i]["SName"]);
                        string SampleAttribID = SYDAFENString.ToString(dt.Rows[i]["SampleAttribID"]);
                        SampleType = SYDAFENString.ToString(dt.Rows[i]["SType"]);
                        // Builds the type list in row order, keeping duplicates: rows of types Y,
                        // M, Y give "Y,M,Y".
                        if (sampleTypeList == "")
                            sampleTypeList = SampleType;
                        else
                            sampleTypeList = sampleTypeList + "," + SampleType;
                        ListItem myItem = new ListItem(SName, SampleAttribID);
                        this.drpSample.Items.Add(myItem);

                        //设置页面初始化样表参数 根据传入的样表ID 显示表类型

                        if (SampleAttribID.Equals(sampleID))
                        {
                            myItem.Selected = true;
                            this.txtSampleType.Text = SampleAttribEnum.GetAttribTypeName(SampleAttribEnum.FindAttribTypeEnum(SampleType));
                        }
                    }
                    //如果传入样表参数为空 则默认显示第一个样表
                    if (rowCount > 0 && SYDAFENString.IsNull(sampleID))
                    {
                        drpSample.Items[0].Selected = true;
                        SampleType = SYDAFENString.ToString(dt.Rows[0]["SType"]);
                        this.txtSampleType.Text = SampleAttribEnum.GetAttribTypeName(SampleAttribEnum.FindAttribTypeEnum(SampleType));

                    }
                    //生成样表类型列表
                    this.txtSampleTypeList.Text = sampleTypeList;
                    // The table name, sample name and search settings are stored only when at
                    // least one sample exists; with no samples, none of them is written.
                    this.txtSearchesTable.Text = search_TableName;

                    //保存默认样表信息
                    SetAssistantData("SampleValue", "Name", SYDAFENString.ToString(drpSample.SelectedItem.Text));

                    //保存默认报表名称和表索引方式
                    SetAssistantData("Searches", "Type", indexSearchesType);
                    SetAssistantData("Searches", "AnalyType", analyType);
                    SetAssistantData("Searches", "IndexSearchesParaID", indexSearchesParaID);
                }
            }
        }

        /// <summary>
        /// FunctionCode "IndexSearches" is assigned before InitializeComponent and base.OnInit, so
        /// it is set by the time PageBase initializes.
        /// </summary>
        override protected void OnInit(EventArgs e)
        {
            FunctionCode = "IndexSearches";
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
            this.PreRender += new EventHandler(Frm_PreRender);
        }

        protected void Frm_PreRender(object sender, EventArgs e)
        {
            // Frm_PreRender runs on every request, postbacks included, so whenever its selection
            // changes the drop-down calls the page's drpSample_OnClick script.
            drpSample.Attributes.Add("onchange", "drpSample_OnClick()");
        }
    }
}

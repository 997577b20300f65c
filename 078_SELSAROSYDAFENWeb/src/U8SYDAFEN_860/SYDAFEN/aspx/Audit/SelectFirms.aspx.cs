/*
 * Lists the subsidiaries under the session's current firm that have already reported for the
 * requested sample and period, and runs an audit over the ones the user picks. On first load the
 * reported firm codes are gathered into a lookup and used to prune the firm tree before it is
 * bound to the two-list selector. The audit button reads the chosen codes back from the selector's
 * right list and passes them, with the query-string sample, period and report type, to the audit
 * call. The other button returns to ExecAudit.aspx.
 */
using System;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Microsoft.Web.UI.WebControls;

using SELSARO.SYDAFEN.Web.common;
using SELSARO.SYDAFEN.Common.Util;
using SELSARO.SYDAFEN.BusinessFacade;
using SELSARO.SYDAFEN.SystemFramework.UserException;
using SELSARO.SYDAFEN.Common.Data;
using System.Collections.Specialized;

namespace U8SYDAFEN_860.SYDAFEN.aspx.Audit
{
    /// <summary>
    /// SelectFirms 的摘要说明。
    /// 选择范围
    /// </summary>
    public class SelectFirms : PageBase
    {
        protected System.Web.UI.HtmlControls.HtmlForm Form1;
        protected SELSARO.SYDAFEN.WebControls.TreeListSelect TreeListSelect1;
        protected System.Web.UI.WebControls.Button btnAudit;
        protected System.Web.UI.WebControls.Button Button1;
        protected System.Web.UI.WebControls.Label Label2;
        protected System.Web.UI.WebControls.Label MessageLabel;

        #region 页面代码

        /// <summary>
        /// 设置初始状态
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void Page_Load(object sender, System.EventArgs e)
        {
            // The tree is built only on the first request; postbacks from either button skip the
            // rebuild.
            if (!this.Page.IsPostBack)
            {
                InitTreeListSelect();
            }
        }
        override protected void OnInit(EventArgs e)
        {
            //
            // CODEGEN: 该调用是 ASP.NET Web 窗体设计器所必需的。
            //
            InitializeComponent();
            base.OnInit(e);
        }
        private void InitializeComponent()
        {

        }

        /// <summary>
        /// 初始化树状选择列表
        /// </summary>
        private void InitTreeListSelect()
        {
            //列出所有单位
            string strSampleID = Request["SampleID"];
            string strDuring = Request["Period"];
            string strCnn = GetSessionStringValue(SESSION_ACCCONNSTR);

            //根据样表ID和期间，取得所有已经上报的子公司，用于审核操作
           
            ReportFirmListData _firmListData = (new ReportStateSystem(strCnn)).GetReportFirmList(strSampleID, strDuring);
            
            FirmSortSystem _firmSortSystem =
                new FirmSortSystem(GetSessionStringValue(SESSION_ACCCONNSTR));

            //获取当前单位编码对应的子公司列表
            FirmData _allNodeData = (FirmData)_firmSortSystem.GetAllNodeByFirmCode(
                GetSessionStringValue(SESSION_FIRMCODE), true);
            int iProNum = _allNodeData.Tables[0].Rows.Count;
            // iPosUp is the number of firms that have reported, and iProNum is the number of nodes
            // under the current firm.
            int iPosUp = _firmListData.Tables[0].Rows.Count;
            StringCollection scColl = new StringCollection();
            
            for (int i=0;i<iPosUp;i++)
            {
                // Codes are lowercased here and in the check below, so "A01" and "a01" count as
                // the same firm.
                scColl.Add(_firmListData.Tables[0].Rows[i]["ReportFirmCode"].ToString().ToLower());
            }
            // The loop walks backwards because RemoveAt shifts the later rows down. Going
            // forwards, removing row 2 would move row 3 into index 2, and that row would never be
            // checked.
            for (int j = iProNum-1; j >= 0;j--)
            {
                if (!scColl.Contains(_allNodeData.Tables[0].Rows[j]["cComCode"].ToString().ToLower()))
                    _allNodeData.Tables[0].Rows.RemoveAt(j);
            }
            
            this.TreeListSelect1.DataLeftListText = "cComAbbName";
            this.TreeListSelect1.DataLeftListValue = "cComCode";
	   
            // Each entry in the left list shows the cComAbbName value and carries the cComCode
            // value.
            this.TreeListSelect1.DataSourceLeftList = _allNodeData.Tables["Company"];
            this.TreeListSelect1.DataBind();
        }

        protected void btnAudit_Click(object sender, System.EventArgs e)
        {
            string strFirms = this.TreeListSelect1.GetRightValues();
            // An empty selection only shows a message box, and no audit runs.
            if (strFirms == null || "".Equals(strFirms))
            {
                Response.Write(CommonFunction.WinMsgBox("请选择审核范围！"));
                return;
            }
            string sampleId = Request["SampleID"];
            string during = Request["Period"];
            string reportType = Request["ReportType"];
            AuditResultSystem _as = 
                new AuditResultSystem(GetSessionStringValue(SESSION_ACCCONNSTR));
            // The comma-joined selection is split into codes, so "001,002" becomes ["001","002"].
            string[] firms = this.TreeListSelect1.GetRightValues().Split(Convert.ToChar(","));

            // A null result from ExecAudit is taken as success. Any other result leaves the page
            // without a message.
            if (null == _as.ExecAudit(sampleId, "", during, reportType, firms, "C", ""))
            {
                SetPageTip(SYDAFENString.Trim("审核已成功，请到审核结果查询页面查看结果！"));
                Response.Write(CommonFunction.WinAlterAndGoTo("审核已成功，请到审核结果查询页面查看结果！","ExecAudit.aspx"));
            }

        }

        protected void Button1_Click(object sender, System.EventArgs e)
        {
            Response.Redirect("ExecAudit.aspx");
        }

        #endregion
    }
}

/*
 * Lists the balance deal rules defined for one sample and consolidation instance of the logged-in
 * firm. On first load it converts the query values to integers, loads the rule data for the
 * session firm code and binds its "BalanceDealRule" table. It also stores the sample, sort and
 * firm sort IDs as assistant data under "BalanceDealRule". The grid columns, including two
 * code-to-text lists for the rule and include flags, are built in init before base init, so they
 * exist on every request.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Resources;
using System.Web.UI.WebControls;
using SELSARO.SYDAFEN.Common.Resources;
using SELSARO.SYDAFEN.Web.modules.component;
using SELSARO.SYDAFEN.Web.common;
using SELSARO.SYDAFEN.Common.Data;
using SELSARO.SYDAFEN.BusinessFacade;
using SELSARO.SYDAFEN.Common.Util;

namespace SELSARO.SYDAFEN.Web.aspx.EliminationVoucher
{
    /// <summary>
    /// 抵消分录定义
    /// </summary>
    public class BalanceDealRuleDetail : SELSARO.SYDAFEN.Web.common.PageBase
    {
        protected SELSARO.SYDAFEN.Web.modules.component.TableCtlNoNavi BalanceDealRuleList;
        protected System.Web.UI.HtmlControls.HtmlForm Form1;
        private System.Resources.ResourceManager resMgr = SYDAFENResources.SYDAFENRes().SYDAFENResMgr;
        protected System.Web.UI.WebControls.Label Label1;
        #region 页面事件

        /// <summary>
        /// 页面Load事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void Page_Load(object sender, System.EventArgs e)
        {
            if (!IsPostBack)
            {
                // Query values that are missing or not numeric go through SYDAFENString.ToInt, and
                // the lookup uses whatever value that call returns.
                int ISampleID = SYDAFENString.ToInt(Request.QueryString["SampleID"]);
                int IinstanceID = SYDAFENString.ToInt(Request.QueryString["ID"]);
                int sortID = SYDAFENString.ToInt(Request.QueryString["SortID"]);
                string strFirmSortID = SYDAFENString.ToString(Request.QueryString["FirmSortID"]);

                // Rules are filtered by the firm code held in session, not by anything in the
                // query string.
                string firmCode = GetSessionStringValue(PageBase.SESSION_FIRMCODE);
                BalanceDealRuleSystem br = new BalanceDealRuleSystem(GetSessionStringValue(PageBase.SESSION_ACCCONNSTR));
                BalanceDealRuleData brd = br.GetBalanceDealRuleDataBySampleAndInstanceID(ISampleID, IinstanceID,firmCode);

                // The data set is bound through its BalanceDealRule table, and the columns built
                // in InitializeTable bind to that table's column names.
                BalanceDealRuleList.DataSource = brd;
                BalanceDealRuleList.DataMember = "BalanceDealRule";
                BalanceDealRuleList.DataBind();
                // The integer IDs are turned back into strings for storage, so a missing or
                // non-numeric SampleID is stored as whatever ToInt returned rather than as the raw
                // query text.
                SetAssistantData("BalanceDealRule", "SampleID", SYDAFENString.ToString(ISampleID));
                SetAssistantData("BalanceDealRule", "SortID", SYDAFENString.ToString(sortID));
                SetAssistantData("BalanceDealRule", "FirmSortID", SYDAFENString.ToString(strFirmSortID));
            }

        }

        /// <summary>
        /// 初始化抵消分录定义界面显示列
        /// </summary>
        private void InitializeTable()
        {
            //构建界面
            System.Web.UI.WebControls.TemplateColumn templateColumn;

            //Column0
            templateColumn = this.BalanceDealRuleList.AddDataColumn("");
            // This hidden column carries RuleID, which is also set as the grid's identity column
            // at the end.
            templateColumn.Visible = false;
            ((DataColumnTemplate)templateColumn.ItemTemplate).BindColumnCaption = "RuleID";

            //Column1
            templateColumn = this.BalanceDealRuleList.AddDataColumn(resMgr.GetString("Content.EliminationRelateName"));//抵消科目名称
            ((DataColumnTemplate)templateColumn.ItemTemplate).BindColumnCaption = "EliminationRelateName";

            //Column2
            templateColumn = this.BalanceDealRuleList.AddDataColumn(resMgr.GetString("Content.PriorityFirm"));//优先处理单位
            ((DataColumnTemplate)templateColumn.ItemTemplate).BindColumnCaption = "PriorityFirmName";

            //Column3
            string[] strBanlanceDeal = { "N", resMgr.GetString("Content.NotDeal"),//不处理
									       "G", resMgr.GetString("Content.Max"),//取大
										   "S", resMgr.GetString("Content.Min"),//取小
										   "D", resMgr.GetString("Content.GetDebtor"), //取借方
										   "L", resMgr.GetString("Content.GetLender"), //取贷方
										   "A", resMgr.GetString("Content.GetAverage")//取均值
									   };
            // The array alternates a stored BalanceRule code with its resource display text, six
            // pairs in all, and is handed to the column together with its caption.
            templateColumn = this.BalanceDealRuleList.AddDataColumn(resMgr.GetString("Content.BanlanceDeal"), strBanlanceDeal);//抵消处理
            ((DataColumnTemplate)templateColumn.ItemTemplate).BindColumnCaption = "BalanceRule";

            //Column4
            string[] strIsInclude = { "Y", resMgr.GetString("Sort.Yes"),//是
									    "T", resMgr.GetString("Sort.No"),//否
									    "F", ""
									};
            // IsInclude uses the same pair layout, with "Y" and "T" mapped to the yes and no
            // resource texts and "F" mapped to an empty string.
            templateColumn = this.BalanceDealRuleList.AddDataColumn(resMgr.GetString("Content.IsInclude"), strIsInclude);//是否包括
            ((DataColumnTemplate)templateColumn.ItemTemplate).BindColumnCaption = "IsInclude";

            //set the identity column
            BalanceDealRuleList.IdentityColumnCaption = "RuleID";
        }

        #endregion

        #region Web 窗体设计器生成的代码
        /// <summary>
        /// OnInit
        /// </summary>
        /// <param name="e"></param>
        protected override void OnInit(EventArgs e)
        {
            //
            // CODEGEN: 该调用是 ASP.NET Web 窗体设计器所必需的。
            //
            InitializeComponent();
            // Columns are built before base init on every request, postbacks included.
            InitializeTable();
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

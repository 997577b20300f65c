/*
 * On first load, builds a ConsolidateArguments object for the signed-in user and passes it to the
 * ConsParas control; on every request the page also sets itself as that control's parent. The
 * arguments come from the user's stored consolidation settings, with the connection string, user
 * and firm fields overwritten from session. If the user has no stored settings, a blank object is
 * passed instead. Helper methods fill read-only text boxes and a firm list from a main and a
 * detail table, turn a period-type code into a localized label, and gray out the text boxes.
 */
using System;
using System.Data;
using System.Drawing;
using System.Text;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using SELSARO.SYDAFEN.Web.common;
using SELSARO.SYDAFEN.Common.Resources;
using SELSARO.SYDAFEN.BusinessFacade;
using SELSARO.SYDAFEN.Common.Util;
using System.Resources;
using SELSARO.SYDAFEN.Common.Data;
using SELSARO.SYDAFEN.SystemFramework.UserException;
using SELSARO.SYDAFEN.Web.modules.component;

namespace SELSARO.SYDAFEN.Web.aspx.Consolidation
{
    /// <summary>
    /// InvestRightQueryWorkPara 的摘要说明。
    /// </summary>
    public class InvestRightQueryWorkPara : PageBase
    {
        protected System.Web.UI.WebControls.TextBox txtSampleName;
        protected System.Web.UI.WebControls.TextBox txtSampleType;
        protected System.Web.UI.WebControls.TextBox txtSortName;
        protected System.Web.UI.WebControls.TextBox txtPeriod;
        protected System.Web.UI.WebControls.TextBox txtFatherFirmName;
        protected System.Web.UI.WebControls.Label Label3;
        protected System.Web.UI.WebControls.ListBox ListBoxFirmRange;
        protected System.Web.UI.WebControls.Label lblSampleName;
        protected System.Web.UI.WebControls.Label Label1;
        protected System.Web.UI.WebControls.Label lblSortName;
        protected System.Web.UI.WebControls.Label lblPeriod;
        protected System.Web.UI.WebControls.Label lblParentFirmName;
        protected SELSARO.SYDAFEN.Web.modules.control.ConsolidateParas ConsParas;
        private ConsolidateSystem cnsSystem;
        protected SELSARO.SYDAFEN.Web.modules.control.OperateFirmModule operateFirm;
        protected System.Web.UI.HtmlControls.HtmlForm Form1;
        protected System.Web.UI.WebControls.Label MessageLabel;
        protected System.Web.UI.WebControls.Label Label2;

        //资源管理工具
        private ResourceManager resMgr = SYDAFENResources.SYDAFENRes().SYDAFENResMgr;

        protected void Page_Load(object sender, System.EventArgs e)
        {
            // Runs before the IsPostBack check, so the control has its parent page on postbacks
            // too, not only on the first request.
            ConsParas.ParentPage = this;

            if (!IsPostBack)
            {
                // Stored unchanged under InvestRightQuery/HasWorkPara at the end of the first-load
                // branch.
                string hasWorkPara = "";
                
                //获取session变量
                string userCode = this.GetSessionStringValue(PageBase.SESSION_USERCODE).ToString();
                cnsSystem = new ConsolidateSystem(GetSessionStringValue(PageBase.SESSION_ACCCONNSTR)); 
                
                ConsolidateArguments cnsArgus = new ConsolidateArguments(); //合并参数类对象
                try
                {
                    cnsSystem = new ConsolidateSystem(GetSessionStringValue(PageBase.SESSION_ACCCONNSTR));
                    cnsArgus = cnsSystem.GetConsolidateArguments(GetSessionStringValue(PageBase.SESSION_USERCODE)); //这样写是考虑到将来的扩展，不用会出现空。
                    // On this path the fields below replace whatever the stored arguments held, so
                    // the control sees the current session's connection, user and firm.
                    cnsArgus.ConnString = GetSessionStringValue(PageBase.SESSION_ACCCONNSTR);
                    cnsArgus.UserCode = GetSessionStringValue(PageBase.SESSION_USERCODE);
                    cnsArgus.UserName = GetSessionStringValue(PageBase.SESSION_USERNAME);
                    cnsArgus.DealFirmCode = GetSessionStringValue(PageBase.SESSION_FIRMCODE);
                    cnsArgus.DealFirmName = GetSessionStringValue(PageBase.SESSION_FIRMNAME);
                }
                catch (NoWorkParamsException)
                {
                    cnsArgus = new ConsolidateArguments(); //这里一定要将参数对象初始化一下，否则后面的赋值过程会出异常。
                }
                // Gets either the session-filled arguments or, after NoWorkParamsException, a
                // blank object that has none of the session fields set.
                ConsParas.CnsldArguments = cnsArgus;
                this.SetAssistantData("InvestRightQuery", "HasWorkPara", hasWorkPara);
            } 
        }

        /// <summary>
        /// Reads only the first row of mainTable, so that table must hold at least one row or
        /// Rows[0] throws. Each sonTable row appends its JoinFirmName to whatever the list box
        /// already holds.
        /// </summary>
        private void FillPage(DataTable mainTable, DataTable sonTable)
        {
            string sampleName = SYDAFENString.ToString(mainTable.Rows[0]["SampleName"]);
            string sampleType = SYDAFENString.ToString(mainTable.Rows[0]["SampleType"]);
            string sortName = SYDAFENString.ToString(mainTable.Rows[0]["SortName"]);
            string period = SYDAFENString.ToString(mainTable.Rows[0]["DuringInPage"]);
            string fatherFirmName = SYDAFENString.ToString(mainTable.Rows[0]["FatherFirmName"]);
            this.txtSampleName.Text = sampleName;
            // The raw code is shown through DealSampleType; for example, "H" becomes the Sort.Half
            // resource text.
            this.txtSampleType.Text = DealSampleType(sampleType);
            this.txtSortName.Text = sortName;
            this.txtPeriod.Text = period;
            this.txtFatherFirmName.Text = fatherFirmName;
            // i is fixed to the row count on entry and j runs from 0 to i-1; an empty sonTable
            // adds nothing.
            for (int i = sonTable.Rows.Count, j = 0; j < i; j++)
            {
                string firmName = SYDAFENString.ToString(sonTable.Rows[j]["JoinFirmName"]);
                this.ListBoxFirmRange.Items.Add(firmName);
            }
        }

        /// <summary>
        /// Compares case-sensitively with Y, H, S and M, so "S" gives Sort.Quarter. Any other
        /// value, including an empty string or a lowercase "y", falls through to Sort.Day, and a
        /// null argument throws on Equals.
        /// </summary>
        private string DealSampleType(string sampleType)
        {
            if (sampleType.Equals("Y"))
                return resMgr.GetString("Sort.Year");
            else if (sampleType.Equals("H"))
                return resMgr.GetString("Sort.Half");
            else if (sampleType.Equals("S"))
                return resMgr.GetString("Sort.Quarter");
            else if (sampleType.Equals("M"))
                return resMgr.GetString("Sort.Month");
            else
                return resMgr.GetString("Sort.Day");
        }

        /// <summary>
        /// Gives the five display text boxes a light gray background and leaves the list box as it
        /// is.
        /// </summary>
        private void SetPageColor()
        {
            this.txtSampleName.BackColor = System.Drawing.Color.LightGray;
            this.txtSampleType.BackColor = System.Drawing.Color.LightGray;
            this.txtSortName.BackColor = System.Drawing.Color.LightGray;
            this.txtPeriod.BackColor = System.Drawing.Color.LightGray;
            this.txtFatherFirmName.BackColor = System.Drawing.Color.LightGray;
        }

        /// <summary>
        /// FunctionCode is assigned before base.OnInit runs, so the base page already has it during
        /// its own initialization.
        /// </summary>
        protected override void OnInit(EventArgs e)
        {
            // 在此处放置用户代码以初始化页面
            this.FunctionCode = "InvestAndRightQuery";
            InitializeComponent();
            base.OnInit(e);
        }

        private void InitializeComponent()
        {
        }
       
}
}

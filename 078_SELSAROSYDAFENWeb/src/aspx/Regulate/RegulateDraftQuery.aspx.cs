/*
 * Prepares a consolidation adjustment draft for the client to display. On the first request MyInit
 * builds ConsolidateArguments from the session user and the query string, stores firm name and
 * periods in assistant data under "DraftCell", and asks ConsolidateSystem for the draft XML. The
 * XML goes into the xmlDraft hidden field, compressed and Base64-encoded when longer than the
 * configured threshold, with compressedLength telling the client which form it received. On an
 * error a message box is written and a startup script closes the window. The GetFirmListString
 * overloads join firm names with '>' separators.
 */
using System;
using System.Data.SqlClient;
using System.Text;
using System.Resources;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using SELSARO.SYDAFEN.Common.Util;
using SELSARO.SYDAFEN.Common.Data;
using SELSARO.SYDAFEN.Common;
using SELSARO.SYDAFEN.Common.Enum;
using SELSARO.SYDAFEN.Common.Resources;
using SELSARO.SYDAFEN.SystemFramework.UserException;
using SELSARO.SYDAFEN.BusinessFacade;

namespace SELSARO.SYDAFEN.Web.aspx.Regulate
{
	/// <summary>
	/// RegulateDraftQuery 的摘要说明。
	/// </summary>
    public class RegulateDraftQuery : SELSARO.SYDAFEN.Web.common.PageBase
    {
        /// <summary>
        /// Label styles built in OnInit.
        /// </summary>
        private System.Web.UI.WebControls.Style lblMsgStyleError;
        private System.Web.UI.WebControls.Style lblMsgStyleInfo;
        protected System.Web.UI.HtmlControls.HtmlForm DraftRpt;
        protected System.Web.UI.WebControls.Button btnNext;
        protected System.Web.UI.WebControls.Label lblMessage;
        protected System.Web.UI.WebControls.Label lblDealFirm;
        protected System.Web.UI.WebControls.Label lblFisPeriod;
        protected System.Web.UI.HtmlControls.HtmlInputHidden xmlDraft;
        protected System.Web.UI.HtmlControls.HtmlInputHidden draftType;
        protected System.Web.UI.HtmlControls.HtmlInputHidden compressedLength;
        protected System.Web.UI.HtmlControls.HtmlInputHidden FirmNameList;
        protected System.Web.UI.WebControls.HiddenField pageCount;

        protected void Page_Load(object sender, System.EventArgs e)
        {
            if (!this.Page.IsPostBack)
            {
                MyInit();
            }
        }

        protected override void OnInit(EventArgs e)
        {
            // Set before base.OnInit runs, so it is already in place during the base page's
            // initialization.
            this.FunctionCode = "RegulateDraftQuery";
            //
            // CODEGEN: 该调用是 ASP.NET Web 窗体设计器所必需的。
            //
            InitializeComponent();
            base.OnInit(e);
            this.lblMsgStyleError = new Style();
            this.lblMsgStyleError.CssClass = "LabelMessageError";
            this.lblMsgStyleInfo = new Style();
            this.lblMsgStyleInfo.CssClass = "LabelMessageInfo";

        }

        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {

        }
        #region 递归函数,得到查询叶子节点企业的字符串;
        /// <summary>
        /// Joins the elements with '&gt;' separators, e.g. {"A","B","C"} gives "A&gt;B&gt;C". The
        /// array needs at least one element, since the last one is read at index Length-1 without a
        /// check.
        /// </summary>
        private System.Text.StringBuilder GetFirmListString(string[] firmList)
        {
            StringBuilder strFirmList = new StringBuilder();
            for (int i = 0; i < firmList.Length - 1; ++i)
            {
                strFirmList.Append(firmList[i] + ">");
            }
            return strFirmList.Append(firmList[firmList.Length - 1]);
        }

        /// <summary>
        /// Joins each array with '&gt;' and then joins the two results with one more '&gt;' only
        /// when both are non-empty: {"A","B"} and {"C"} give "A&gt;B&gt;C", while {} and {"C"} give
        /// just "C". Empty arrays are allowed here because each last element is appended only when
        /// Length is above zero.
        /// </summary>
        private StringBuilder GetFirmListString(string[] sonFirmList, string[] sonBranchfirmList)
        {
            StringBuilder strFirmList = new StringBuilder();
            StringBuilder strSonBranchFirmList = new StringBuilder();

            for (int i = 0; i < sonFirmList.Length - 1; ++i)
            {
                strFirmList.Append(sonFirmList[i] + ">");
            }
            if (sonFirmList.Length > 0)
            {
                strFirmList.Append(sonFirmList[sonFirmList.Length - 1]);
            }

            for (int i = 0; i < sonBranchfirmList.Length - 1; ++i)
            {
                strSonBranchFirmList.Append(sonBranchfirmList[i] + ">");
            }
            if (sonBranchfirmList.Length > 0)
            {
                strSonBranchFirmList.Append(sonBranchfirmList[sonBranchfirmList.Length - 1]);
            }

            if (strSonBranchFirmList.Length > 0)
            {
                if (strFirmList.Length > 0)
                    strFirmList.Append(">");

                strFirmList.Append(strSonBranchFirmList);
            }
            return strFirmList;
        }
        #endregion 递归函数,得到查询查询叶子节点企业的字符串;

        private void MyInit()
        {
            // Set before the try, so the field is filled even when loading fails or returns early.
            pageCount.Value = "ok";
            //读取浏览器Session信息
            try
            {
                string userCode = GetSessionStringValue(SESSION_USERCODE);

                //调整系统
                ConsolidateSystem consSys = new ConsolidateSystem(GetSessionStringValue(SESSION_ACCCONNSTR));
                ConsolidateArguments args = new ConsolidateArguments();
                args.UserCode = GetSessionStringValue(SESSION_USERCODE);
                args.UserName = GetSessionStringValue(SESSION_USERNAME);
                args.DealFirmCode = SYDAFENString.ToString(Request.QueryString["InvestFirmCode"]);
                args.DealFirmName = SYDAFENString.ToString(Request.QueryString["InvestFirmName"]);
                // The sample id is read from the SampeleID query key; the sample type, read next,
                // decides how the period is formatted.
                args.SampleID = SYDAFENString.ToInt(Request.QueryString["SampeleID"]);
                args.During = SYDAFENString.ToString(Request.QueryString["Period"]);

                string sampleType = SYDAFENString.ToString(Request.QueryString["SampleType"]);

                args.SampleType = sampleType;

                //报表分组范围查询中调整函数只能获取工作日期，不能获取会计期间，
                //增加赋值的代码，获取会计期间
                args.FisPeriod = args.During;
                // ReportPeriod is During formatted by GetChinesePeriod for the sample type; it is
                // what the period label and the FisPeriod assistant entry hold.
                args.ReportPeriod = SYDAFENDate.GetChinesePeriod(args.During, args.SampleType);

                //存查询辅助表
                SetAssistantData("DraftCell", "DealFirm", args.DealFirmName);
                SetAssistantData("DraftCell", "FisPeriod", args.ReportPeriod);
                SetAssistantData("DraftCell", "During", args.During);

                // 'Simple'表示正式打印方式
                DraftTypeEnum drafttype = DraftTypeEnum.Simple;

                // Both labels HTML-encode values taken from the query string.
                this.lblDealFirm.Text = "单位  " + Server.HtmlEncode(args.DealFirmName);
                lblFisPeriod.Text = "日期  " + Server.HtmlEncode(args.ReportPeriod);

                string resultData = new ConsolidateSystem(GetSessionStringValue(SESSION_ACCCONNSTR)).
                    GetRegulateDraftXmlData(args).ToString();

                // An empty draft returns here without xmlDraft, compressedLength or draftType
                // being set by this code.
                if (resultData.Equals("")) return;

                Control ctrl = this.Page.FindControl("xmlDraft");
                // Passed by ref to CompressString; whatever length it leaves there is sent in
                // compressedLength.
                int sizeH = int.MinValue;
                ctrl = this.Page.FindControl("FirmNameList");
                ((HtmlInputHidden)ctrl).Value = args.DealFirmName;
                //设置网页中隐藏的控件
                if (resultData.Length > (int)SYDAFENConfiguration.CompressThreshold)
                {
                    //压缩返回数据
                    BinTransSvr.clsBinTransSvrClass tmpcom = new BinTransSvr.clsBinTransSvrClass();
                    Byte[] buffer;

                    // CompressString returns an object that is cast to a byte array; the bytes are
                    // then Base64-encoded because a hidden field carries only text.
                    buffer = (Byte[])tmpcom.CompressString(resultData, ref sizeH);

                    ctrl = this.Page.FindControl("compressedLength");
                    ((HtmlInputHidden)ctrl).Value = sizeH.ToString();

                    //转换成Base64字符串
                    ctrl = this.Page.FindControl("xmlDraft");
                    ((HtmlInputHidden)ctrl).Value = Convert.ToBase64String(buffer);
                }
                else
                {
                    // The value " -1" marks the draft as sent as plain, uncompressed XML.
                    ctrl = this.Page.FindControl("compressedLength");
                    ((HtmlInputHidden)ctrl).Value = " -1";

                    ctrl = this.Page.FindControl("xmlDraft");
                    ((HtmlInputHidden)ctrl).Value = resultData;
                }

                // Set to "Simple" on both branches.
                ctrl = this.Page.FindControl("draftType");
                ((HtmlInputHidden)ctrl).Value = "Simple";
            }
            catch (ConsolidateAttribNotDefined ex)
            {
                // Every catch writes a message box and registers a startup script under the same
                // key, so the window closes once the message has been shown.
                Response.Write(CommonFunction.WinMsgBox(ex.Message));
                Page.RegisterStartupScript("closeWindowKey1", "<script language='javascript'>window.close();</script>");
            }
            catch (NotDoneConsolidation)
            {
                // NotDoneConsolidation gets a fixed message instead of the exception's own text.
                Response.Write(CommonFunction.WinMsgBox("没有生成调整表，请先生成！"));
                Page.RegisterStartupScript("closeWindowKey1", "<script language='javascript'>window.close();</script>");

            }
            catch (Exception ex)
            {
                Response.Write(CommonFunction.WinMsgBox(ex.Message));
                Page.RegisterStartupScript("closeWindowKey1", "<script language='javascript'>window.close();</script>");
            }
        }
    }
}

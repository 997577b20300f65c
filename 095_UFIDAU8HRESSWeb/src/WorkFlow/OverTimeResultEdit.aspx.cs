/*
 * Edits one overtime-result application in the HR workflow, for a personal applicant, a secretary
 * filing for others, or a read-only viewer. Page_Load reads the role from the query string and
 * creates the OverTimeResult business object on each request. The first request binds the
 * drop-down lists and creates or loads the entity; ViewState then carries the entity, time unit,
 * role and applicant ids across postbacks. Toolbar buttons route to save, new, submit or
 * audit-process, and save and submit copy the form into the entity through FillData, whose
 * validation throws its message to the button handler for MsgBox1. A PreRender handler redraws the
 * form from the entity last, after any button work.
 */
using System;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;
using System.Data.OleDb;

using UFIDA.U8.HR.Framework;
using UFIDA.U8.HR.Framework.Biz;
using UFIDA.U8.HR.Framework.Entity;
using UFIDA.U8.HR.Framework.WebControls;
using UFIDA.U8.HR.Framework.WorkFlow;
using UFIDA.U8.HR.WorkFlow.TM;
using UFIDA.U8.HR.WEB.Common;

namespace UFIDA.U8.HR.ESS.Web.WorkFlow
{
	/// <summary>
	/// OverTimeResultEdit 的摘要说明。
	/// </summary>
    public class OverTimeResultEdit : EditPage
    {
        protected System.Web.UI.HtmlControls.HtmlForm Form2;
        protected Infragistics.WebUI.UltraWebToolbar.UltraWebToolbar UltraWebToolbar1;
        protected MsgBox MsgBox1;
        protected System.Web.UI.WebControls.Panel Panel1;
        protected System.Web.UI.WebControls.Label Lbl_Status;
        protected TextBoxEx Txt_Psn;
        protected UFIDA.U8.HR.Framework.WebControls.TextBoxEx Txt_BeginDate;
        protected System.Web.UI.WebControls.TextBox Txt_Time;
        protected System.Web.UI.WebControls.Label Lbl_TmUnit;
        protected System.Web.UI.WebControls.TextBox Txt_BeginTime;
        protected System.Web.UI.WebControls.DropDownList Ddl_KT1;
        protected System.Web.UI.WebControls.TextBox Txt_EndTime;
        protected System.Web.UI.WebControls.DropDownList Ddl_KT2;
        protected System.Web.UI.WebControls.DropDownList Ddl_Type;
        protected System.Web.UI.WebControls.TextBox Txt_Reason;
        protected System.Web.UI.WebControls.TextBox Txt_Remark;
        protected System.Web.UI.WebControls.Label Lbl_Creater;
        protected System.Web.UI.WebControls.Label Lbl_SubmitOn;
        protected System.Web.UI.WebControls.Label Lbl_Auditor;
        protected System.Web.UI.WebControls.Label Lbl_AuditOn;
        protected System.Web.UI.WebControls.Panel Panel2;
        protected Gaper Gaper1;
        protected Gaper Gaper2;
        protected RegularExpressionValidator REV_Time;

        #region ViewState
        /// <summary>
        /// Null until SetContext or the role-3 branch of Page_Load assigns it; because it lives in
        /// ViewState, the object created or loaded on the first request is the one FillData edits
        /// on later postbacks.
        /// </summary>
        HR_TM_OverTimeResult_App Entity
        {
            get
            {
                if (ViewState["Entity"] == null)
                {
                    return null;
                }
                else
                {
                    return (HR_TM_OverTimeResult_App)ViewState["Entity"];
                }
            }
            set
            {
                ViewState["Entity"] = value;
            }
        }
        /// <summary>
        /// Copied from the entity at the end of each SetContext call.
        /// </summary>
        protected string VoucherId
        {
            get
            {
                if (this.ViewState["VoucherId"] == null)
                {
                    return null;
                }
                else
                {
                    return (string)this.ViewState["VoucherId"];
                }
            }
            set
            {
                ViewState["VoucherId"] = value;
            }
        }
        protected string VoucherType
        {
            get
            {
                if (this.ViewState["VoucherType"] == null)
                {
                    return null;
                }
                else
                {
                    return (string)this.ViewState["VoucherType"];
                }
            }
            set
            {
                ViewState["VoucherType"] = value;
            }
        }

        /// <summary>
        /// Missing or empty stored values read as "0", so a request without a role query parameter
        /// acts as a personal applicant.
        /// </summary>
        protected string Role // Role : 0 个人申请，1秘书，2审核
        {
            get
            {
                if (ViewState["role"] == null || (string)this.ViewState["role"] == "")
                {
                    return "0";
                }
                else
                {
                    return (string)this.ViewState["role"];
                }
            }
            set
            {
                ViewState["role"] = value;
            }
        }
        /// <summary>
        /// Empty string rather than null when unset. For role "1" it is refreshed from the posted
        /// txtName_hidden field on each postback and again just before Save or Submit.
        /// </summary>
        protected string PsnIds // 秘书申请时，申请人的ID
        {
            get
            {
                if (ViewState["PsnIds"] == null)
                {
                    return "";
                }
                else
                {
                    return (string)this.ViewState["PsnIds"];
                }
            }
            set
            {
                ViewState["PsnIds"] = value;
            }
        }

        /// <summary>
        /// Loaded only in SetContext; Layout reads iUnit from it and ValidPageInput passes it to
        /// TMTools.CheckWithTimeUnit, so both rely on the ViewState copy surviving postbacks.
        /// </summary>
        hr_tm_TimeUnit oTimeUnit
        {
            get
            {
                if (ViewState["oTimeUnit"] == null)
                {
                    return null;
                }
                else
                {
                    return (hr_tm_TimeUnit)ViewState["oTimeUnit"];
                }
            }
            set
            {
                ViewState["oTimeUnit"] = value;
            }
        }
        #endregion

        /// <summary>
        /// Not persisted: Page_Load builds a new instance with the current UserSession on every
        /// request.
        /// </summary>
        OverTimeResult _OverTimeResult = null;
        public string url = "";
        protected System.Web.UI.WebControls.HiddenField hdd_status;
        protected System.Web.UI.WebControls.HiddenField hdd_history;


        protected void Page_Load(object sender, System.EventArgs e)
        {
            // Normalized application root, used as the prefix for the toolbar's script and image
            // paths.
            url = DataChecker.ToApplicationPath(Request.ApplicationPath);
            UltraWebToolbar1.JavaScriptFileNameCommon = url + "/aspnet_client/infragistics/20053/scripts/ig_shared.js";
            UltraWebToolbar1.JavaScriptFileName = url + "/aspnet_client/infragistics/20053/scripts/ig_webtoolbar2_2.js";
            UltraWebToolbar1.ImageDirectory = url + "/aspnet_client/infragistics/images/";

            // Expires = 0 makes the response stale at once, so the browser refetches the form
            // instead of showing a cached copy.
            Response.Expires = 0;
            // Reset from the query string on every request; appending "" turns a missing parameter
            // into an empty string, which the Role getter then reads as "0".
            Role = Request.QueryString["role"] + ""; // Role : 0 个人申请，1秘书，2审核
            _OverTimeResult = new OverTimeResult();
            _OverTimeResult.UserSession = this.UserSession;

            // View mode: the toolbar is hidden and the entity is reloaded by ID on every request.
            // Role is replaced by the role stored on the entity, so later role checks and layout
            // follow how the record was filed.
            if (Role == "3") // Role : 0 个人申请，1秘书，2审核，3查看
            {
                UltraWebToolbar1.Visible = false;
                Entity = _OverTimeResult.GetEntity(this.ID);
                Role = Entity.Role.Value.ToString();
            }
            if (!IsPostBack)
            {
                // Lists are bound before SetContext and before PreRender's ShowData selects values
                // in them; on postbacks the lists keep their items through view state, so binding
                // happens only once.
                Init(); // 绑定一些必要的控件
                SetContext();
            }
            else
            {
                // A secretary's applicant selection comes from the posted hidden field, not from
                // ViewState.
                if (Role == "1")
                {
                    PsnIds = Request.Form["txtName_hidden"] + "";
                }
            }

            // Event handlers are not persisted, so the PreRender hook is attached on each request;
            // PreRender runs after the toolbar click handler, so ShowData draws the entity as the
            // button left it.
            this.PreRender +=new EventHandler(OverTimeResultEdit_PreRender);
        }

        private void OverTimeResultEdit_PreRender(object sender, EventArgs e)
        {
            // Builds the approval-history URL from the entity's voucher id and type, with
            // voucherCode fixed at 1, then redraws the form; Entity must already be set by this
            // point in every request.
            hdd_history.Value = string.Format("Common/AuditProcess.aspx?voucherId={0}&voucherCode=1&voucherType={1}" , DataChecker.ToStr(Entity.VoucherId.Value)
                ,DataChecker.ToStr(Entity.VoucherType.Value));
            ShowData();
        }

        /// <summary>
        /// 绑定数据
        /// </summary>
        private void Init()
        {
            // Type text comes from column vname and values from ccode; both day-offset lists share
            // TMTools.GetKTList, whose values ValidPageInput parses with Int32.Parse, so they must
            // be integer strings.
            Ddl_Type.DataSource = _OverTimeResult.GetOverTimeResultType();
            Ddl_Type.DataTextField = "vname";
            Ddl_Type.DataValueField = "ccode";
            Ddl_Type.DataBind();

            Ddl_KT1.DataSource = TMTools.GetKTList();
            Ddl_KT1.DataTextField = "text";
            Ddl_KT1.DataValueField = "value";
            Ddl_KT1.DataBind();

            Ddl_KT2.DataSource = TMTools.GetKTList();
            Ddl_KT2.DataTextField = "text";
            Ddl_KT2.DataValueField = "value";
            Ddl_KT2.DataBind();
        }

        /// <summary>
        /// Pushes the entity into the controls. Empty duty and off times show "12:00". A time that
        /// DataChecker.ToTime2 cannot format leaves its box as it was, and the date box likewise
        /// keeps its text when the stored date does not convert.
        /// </summary>
        private void ShowData()
        {
            Txt_Psn.Value = DataChecker.ToStr(Entity.PsnCode.Value);
            Txt_Psn.Text = Entity.PsnCode.Text;
            Txt_Reason.Text = DataChecker.ToStr(Entity.Reason.Value);
            Txt_Remark.Text = DataChecker.ToStr(Entity.Remark.Value);
            if (DataChecker.ToDate(Entity.dJbDate.Value) != "")
            {
                Txt_BeginDate.Text = DataChecker.ToDate(Entity.dJbDate.Value);
            }
            if (DataChecker.ToStr(Entity.dDutyTime.Value) == "")
            {
                Txt_BeginTime.Text = "12:00";
            }
            else
            {
                if (DataChecker.ToTime2(Entity.dDutyTime.Value) != "")
                {
                    Txt_BeginTime.Text = DataChecker.ToTime2(Entity.dDutyTime.Value);
                }
            }
            if (DataChecker.ToStr(Entity.dOffTime.Value) == "")
            {
                Txt_EndTime.Text = "12:00";
            }
            else
            {
                if (DataChecker.ToTime2(Entity.dOffTime.Value) != "")
                {
                    Txt_EndTime.Text = DataChecker.ToTime2(Entity.dOffTime.Value);
                }
            }
            Txt_Time.Text = DataChecker.ToStr(Entity.Hours.Value);
            // An empty stored code selects the first list item, otherwise the stored code is
            // selected by value; both day-offset lists below follow the same rule.
            if (DataChecker.ToStr(Entity.Type.Value) == "")
            {
                Ddl_Type.SelectedIndex = 0;
            }
            else
            {
                Ddl_Type.SelectedValue = DataChecker.ToStr(Entity.Type.Value);
            }
            if (DataChecker.ToStr(Entity.bOverDate.Value) == "")
            {
                Ddl_KT1.SelectedIndex = 0;
            }
            else
            {
                Ddl_KT1.SelectedValue = DataChecker.ToStr(Entity.bOverDate.Value);
            }
            if (DataChecker.ToStr(Entity.bOverDate2.Value) == "")
            {
                Ddl_KT2.SelectedIndex = 0;
            }
            else
            {
                Ddl_KT2.SelectedValue = DataChecker.ToStr(Entity.bOverDate2.Value);
            }
            Lbl_Creater.Text = Entity.Creater.Text;
            Lbl_AuditOn.Text = DataChecker.ToDate(Entity.AuditOn.Value);
            Lbl_Auditor.Text = Entity.Auditor.Text;
            Lbl_SubmitOn.Text = DataChecker.ToDate(Entity.SubmitOn.Value);
            // The status code is turned into display text by WorkFlowService.GetStatus.
            Lbl_Status.Text = WorkFlowService.GetStatus(DataChecker.ToStr(Entity.Status.Value)); // 状态
        }

        /// <summary>
        /// 填充页面的数据
        /// </summary>
        private void FillData()
        {
            // Copies the form into the entity before validating, so a failing check throws with
            // the raw values already on the entity. On success ValidPageInput overwrites the date
            // and times with normalized forms and sets dBeginTime and dEndTime.
            Entity.Reason.Value = Txt_Reason.Text.Trim();
            Entity.Role.Value = Role;
            Entity.Remark.Value = Txt_Remark.Text.Trim();
            // CreateOn is restamped with the current time on every save and submit.
            Entity.CreateOn.Value = DataChecker.ToStr(DateTime.Now);
            Entity.dJbDate.Value = Txt_BeginDate.Text.Trim();
            Entity.dDutyTime.Value = Txt_BeginTime.Text.Trim();
            Entity.dOffTime.Value = Txt_EndTime.Text.Trim();
            Entity.Hours.Value = Txt_Time.Text.Trim();
            Entity.Type.Value = Ddl_Type.SelectedValue;
            Entity.bOverDate.Value = Ddl_KT1.SelectedValue;
            Entity.bOverDate2.Value = Ddl_KT2.SelectedValue;
            string ErrorInfo="";
            if (!ValidPageInput(out ErrorInfo))
            {
                // Thrown as a plain Exception; the toolbar handler catches it and shows ErrorInfo
                // in MsgBox1.
                throw new Exception(ErrorInfo);
            }
            // Fixed values written after validation: zero delay and leave limits, both absence
            // amounts set to the entered hours, and compute type 3.
            Entity.nMaxDelay.Value = 0;
            Entity.nMaxLeave.Value = 0;
            Entity.nAbsent0.Value = DataChecker.ToStr(Txt_Time.Text);
            Entity.nAbsent1.Value = DataChecker.ToStr(Txt_Time.Text);
            Entity.icomputetype.Value = 3;
        }
        /// <summary>
        /// 页面非空校验并非空
        /// </summary>
        /// <returns></returns>
        private bool ValidPageInput(out string ErrorMessage)
        {
            // Checks run in order and the first failure returns its message; several passing
            // checks also write normalized values onto the entity as they go.
            if (Ddl_Type.SelectedValue == "") 
            {
                ErrorMessage = "加班类别不能为空!";
                return false;
            }
            if (Ddl_KT1.SelectedValue == "上班时间跨天不能为空!")
            {
                ErrorMessage = "";
                return false;
            }
            if (Ddl_KT2.SelectedValue == "下班时间跨天不能为空!")
            {
                ErrorMessage = "";
                return false;
            }
            if (DataChecker.ToDate(Txt_BeginDate.Text) == "")
            {
                ErrorMessage = "加班日期为空或不合法!";
                return false;
            }
            Entity.dJbDate.Value = DataChecker.ToDate(Txt_BeginDate.Text);
            if (Txt_Time.Text == "")
            {
                ErrorMessage = "加班时间为空";
                return false;
            }
            if (!DataChecker.IsNum(Txt_Time.Text))
            {
                ErrorMessage = "加班时间不是数值型!";
                return false;
            }
            // Caps the amount at 99.99, in line with the 5-character MaxLength set in Layout:
            // "12.5" passes, "100" fails.
            if (double.Parse(Txt_Time.Text) > 99.99)
            {
                ErrorMessage = "加班时间不能大于99.99";
                return false;
            }
            if (DataChecker.ToTime(Txt_BeginTime.Text) == "")
            {
                ErrorMessage = "上班时间为空或不合法!";
                return false;
            }
            Entity.dDutyTime.Value = DataChecker.ToTime(Txt_BeginTime.Text);
            if (DataChecker.ToTime(Txt_EndTime.Text) == "")
            {
                ErrorMessage = "下班时间为空或不合法!";
                return false;
            }
            Entity.dOffTime.Value = DataChecker.ToTime(Txt_EndTime.Text);
            if (Txt_Reason.Text != "")
            {
                if (!TMTools.IsValidStr(Txt_Reason.Text))
                {
                    ErrorMessage = "加班原因中存在非法字符!";
                    return false;
                }
            }
            if (Txt_Remark.Text != "")
            {
                if (!TMTools.IsValidStr(Txt_Remark.Text))
                {
                    ErrorMessage = "备注中存在非法字符!";
                    return false;
                }
            }
            TMTools tm = new TMTools();
            tm.UserSession = this.UserSession;
            int beginAValue                 = 0;
            int beginBValue                 = 0;
            // GetOverTimeCardExcursion returns an error text or "" and fills the two minute
            // offsets through ref; the assignment inside the condition makes that text the
            // returned message.
            if ((ErrorMessage = tm.GetOverTimeCardExcursion(ref beginAValue, ref beginBValue)) != "")
            {
                return false;
            }
            // Both timestamps start from the same overtime date; the day-offset lists then move
            // them onto later days.
            DateTime beginDate              = Convert.ToDateTime(DataChecker.ToDateTime(DataChecker.ToDate(Txt_BeginDate.Text) + " " + Txt_BeginTime.Text));
            DateTime endDate                = Convert.ToDateTime(DataChecker.ToDateTime(DataChecker.ToDate(Txt_BeginDate.Text) + " " + Txt_EndTime.Text));
            // TimeSpan(days, hours, minutes, seconds) shifts the start by the KT1 days and
            // beginAValue minutes earlier, and the end by the KT2 days and beginBValue minutes
            // later. This widens the card-swipe window. Example: a start of 18:00 with KT1 0 and
            // 30 minutes gives 17:30; an end of 02:00 with KT2 1 and 30 minutes gives 02:30 the
            // next day, a nine-hour window.
            TimeSpan tsBegin                = new TimeSpan(Int32.Parse(Ddl_KT1.SelectedValue), 0, -beginAValue, 0);
            TimeSpan tsEnd                  = new TimeSpan(Int32.Parse(Ddl_KT2.SelectedValue), 0, beginBValue, 0);
            double diff                     = TMTools.DateDiff("h", beginDate.Add(tsBegin), endDate.Add(tsEnd));
            // The widened window must be positive and no longer than 24.
            if (diff > 24)
            {
                ErrorMessage = "加班开始刷卡时间到加班截止刷卡时间之间不能超过24小时!";
                return false;
            }
            if (diff <= 0)
            {
                ErrorMessage = "加班开始刷卡时间必须早于加班截止刷卡时间!";
                return false;
            }
            // The unwidened start and end, moved only by their day offsets, must also be in order.
            // A start of 18:10 and an end of 18:00 on one day with 30-minute offsets give a
            // positive widened window (17:40 to 18:30) but fail here.
            if (TMTools.DateDiff("h", beginDate.AddDays(Int32.Parse(Ddl_KT1.SelectedValue)), endDate.AddDays(Int32.Parse(Ddl_KT2.SelectedValue))) <= 0)
            {
                ErrorMessage = "上班时间必要早于下班时间!";
                return false;
            }
            DateTime beginDateOnly          = Convert.ToDateTime(DataChecker.ToDate(Txt_BeginDate.Text));
            // The overtime date is passed as both ends of the period checked by CheckPeriodSeal.
            if (!tm.CheckPeriodSeal(beginDateOnly, beginDateOnly))
            {
                ErrorMessage = "加班业务时间已经封存,无法完成操作!";
                return false;
            }
            // The hours are checked against the overtime time unit loaded in SetContext;
            // CheckWithTimeUnit supplies its message through out.
            if (!TMTools.CheckWithTimeUnit(oTimeUnit, beginDate, endDate, Double.Parse(Txt_Time.Text), out ErrorMessage))
            {
                return false;
            }
            // Success clears the message and stores the widened window's start and end as
            // formatted times.
            ErrorMessage = "";
            Entity.dBeginTime.Value         = DataChecker.ToTime(beginDate.Add(tsBegin));
            Entity.dEndTime.Value           = DataChecker.ToTime(endDate.Add(tsEnd));
            return true;
        }

        /// <summary>
        /// Sets field limits and the unit label, then fetches the five toolbar buttons by position,
        /// taking 0 to 4 as save, add, submit, audit and process.
        /// </summary>
        protected override void Layout()
        {
            ReferLoader.LoadDate(Txt_BeginDate);
            Txt_Psn.Enabled = false;
            Txt_Time.MaxLength = 5;
            Txt_BeginDate.MaxLength = 10;
            Txt_BeginTime.MaxLength = 5;
            Txt_EndTime.MaxLength = 5;
            // A time unit of 1 labels the amount in days; any other value labels it in hours.
            if (DataChecker.ToInt(oTimeUnit.iUnit.Value) == 1)
            {
                Lbl_TmUnit.Text = "天";
            }
            else
            {
                Lbl_TmUnit.Text = "小时";
            }
            Infragistics.WebUI.UltraWebToolbar.TBarButton BtnSave = UltraWebToolbar1.Items[0];
            Infragistics.WebUI.UltraWebToolbar.TBarButton BtnAdd = UltraWebToolbar1.Items[1];
            Infragistics.WebUI.UltraWebToolbar.TBarButton BtnSubmit = UltraWebToolbar1.Items[2];
            Infragistics.WebUI.UltraWebToolbar.TBarButton BtnAudit = UltraWebToolbar1.Items[3];
            Infragistics.WebUI.UltraWebToolbar.TBarButton BtnProcess = UltraWebToolbar1.Items[4];

            // The audit and process buttons and Panel2 appear only for role "1".
            if (Role == "1")
            {
                Panel2.Visible = true;
                BtnAudit.Visible = true;
                BtnProcess.Visible = true;
            }
            else
            {
                Panel2.Visible = false;
                BtnAudit.Visible = false;
                BtnProcess.Visible = false;
            }
            if (Role == "1")
            {
                BtnAudit.Visible = true;
                BtnProcess.Visible = true;
            }
            else
            {
                BtnAudit.Visible = false;
                BtnProcess.Visible = false;
            }
            // Add mode disables save and enables new and submit, and edit mode enables all three.
            // Submit mode enables save but disables new and submit, and for role "1" also audit
            // and process. Other modes keep the markup defaults.
            if (Mode == "add")
            {
                BtnSave.Enabled = false;
                BtnAdd.Enabled = true;
                BtnSubmit.Enabled = true;
                if (Role == "1")
                {
                    BtnAudit.Enabled = true;
                    BtnProcess.Enabled = true;
                }
            }
            if (Mode == "edit")
            {
                BtnAdd.Enabled = true;
                BtnSubmit.Enabled = true;
                BtnSave.Enabled = true;
            }
            if (Mode == "submit")
            {
                BtnSave.Enabled = true;
                BtnAdd.Enabled = false;
                BtnSubmit.Enabled = false;
                if (Role == "1")
                {
                    BtnAudit.Enabled = false;
                    BtnProcess.Enabled = false;
                }
            }
        }

        /// <summary>
        /// 根据编辑的类型，来设置相关的Entity，Header
        /// </summary>
        private void SetContext()
        {
            // Loads the overtime time unit fresh, then either builds a new voucher or reloads the
            // existing one; it runs on first load, on the new button and after submit.
            _OverTimeResult.UserSession = this.UserSession;
            TMTools tmTools = new TMTools();
            tmTools.UserSession = this.UserSession;
            oTimeUnit = tmTools.GetTmTimeUnit(TMTools.TMTimeEnum.OverTime);
            if (this.Mode == "add")
            {
                // The entity key and the voucher id are two separate new GUIDs.
                Entity = _OverTimeResult.New();
                Entity.KeyValue = System.Guid.NewGuid();
                PsnInfo oPsn = new PsnInfo();
                oPsn.UserSession = this.UserSession;
                // The logged-in user is always the creator; for roles other than "1" the user is
                // also the applicant, with their department.
                hr_hi_person oPerson = oPsn.GetPerson(this.UserSession.User);
                Entity.Creater.Text = oPerson.cPsn_Name.Text;
                Entity.Creater.Value = oPerson.cPsn_Num.Value;
                if (Role != "1")
                {
                    Entity.PsnCode.Value = oPerson.cPsn_Num.Value;
                    Entity.PsnCode.Text = oPerson.cPsn_Name.Text;
                    Entity.DptCode.Value = oPerson.cDept_num.Value;
                    Entity.DptCode.Text = oPerson.cDept_num.Text;
                }
                else
                {
                    // A secretary's new voucher starts with no applicants; they arrive from the
                    // posted hidden field when it is saved or submitted.
                    PsnIds = "";
                }
                Entity.VoucherId.Value = System.Guid.NewGuid().ToString();
                // A fixed voucher code and type with status 0 mark an unsubmitted overtime-result
                // voucher.
                Entity.VoucherCode.Value = "TM004";
                Entity.VoucherType.Value = "HR.OverTimeResult";
                Entity.Status.Value = 0;
                Txt_BeginDate.Text = "";
            }
            else
            {
                Entity = _OverTimeResult.GetEntity(this.ID);
                // A record missing from storage stops the page with a message asking the user to
                // leave and reload.
                if (Entity == null)
                {
                    throw new Exception("该记录不存在或已删除,请退出窗体,刷新后重新进入!");
                }
                if (Role == "1")
                {
                    PsnIds = tmTools.GetAppPersonIds(DataChecker.ToStr(Entity.VoucherId.Value), DataChecker.ToStr(Entity.VoucherType.Value));
                }
                // Any status other than "0" switches Mode to "submit", which Layout uses to
                // disable the new and submit buttons.
                if (Entity.Status.Value.ToString() != "0")
                {
                    this.Mode = "submit";
                }
            }
            VoucherId = DataChecker.ToStr(Entity.VoucherId.Value);
            VoucherType = DataChecker.ToStr(Entity.VoucherType.Value);
        }

        /// <summary>
        /// 保存操作
        /// </summary>
        private void Save()
        {
            // FillData may throw before anything is saved. HasChanged is read before the save
            // call, and hdd_status is set to "changed" only when it was true.
            this.FillData();
            bool changed = Entity.HasChanged;
            if (Role == "1")
            {
                PsnIds = Request.Form["txtName_hidden"] + "";
                // Secretaries save with the applicant id list re-read from the form; other roles
                // save the entity alone.
                _OverTimeResult.Save(Entity,PsnIds);
            }
            else
                _OverTimeResult.Save(Entity);
            // After a save the page is in edit mode.
            this.Mode = "edit";
            this.ShowData();
            if (changed)
            {
                hdd_status.Value = "changed";
            }
        }

        /// <summary>
        /// 提交操作
        /// </summary>
        private void Submit()
        {
            this.FillData();
            // Marked changed before the submit call, so the field already reads "changed" if
            // submission throws.
            hdd_status.Value = "changed";
            if (Role == "1")
            {
                PsnIds = Request.Form["txtName_hidden"] + "";
                _OverTimeResult.Submit(Entity, PsnIds);
            }
            else
                _OverTimeResult.Submit(Entity);
            // Mode "submit" and an ID equal to the voucher id make SetContext reload the stored
            // record rather than create a new one.
            this.Mode = "submit";
            ID = DataChecker.ToStr(Entity.VoucherId.Value);
            this.SetContext();
        }

        /// <summary>
        /// 审批进程显示
        /// </summary>
        private void AuditProcess()
        {
            // Writes an inline script into the response that opens the approval-history page as a
            // modal dialog; the voucher type and code are fixed here rather than read from the
            // entity.
            Response.Write("<script language=javascript>");
            Response.Write(" var url = 'Common/AuditProcess.aspx?voucherId=" + Entity.VoucherId.Value + "&voucherType=HR.OverTimeResult&voucherCode=TM004';");
            Response.Write("window.showModalDialog(url,'','dialogHeight:300px; dialogWidth: 500px; status:no; scroll:no; help:no;'); ");
            Response.Write("</script>");
        }

        /// <summary>
        /// 单点控制相应的消息输出
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="be"></param>
        protected void UltraWebToolbar1_ButtonClicked(object sender, Infragistics.WebUI.UltraWebToolbar.ButtonEvent be)
        {
            // Keys are compared independently, so each click runs at most one branch and an
            // unknown key does nothing.
            try
            {
                try
                {
                    if (be.Button.Key == "save")
                    {
                        this.Save();
                    }

                    if (be.Button.Key == "new")
                    {
                        this.Mode = "add";
                        this.SetContext();
                    }

                    if (be.Button.Key == "submit")
                    {
                        this.Submit();
                    }

                    if (be.Button.Key == "auditProcess")
                    {
                        this.AuditProcess();
                    }
                }
                catch (Exception oe)
                {
                    // A database error numbered 2627 is reported as the voucher being already
                    // saved, and the handler returns without showing the original message.
                    if (oe is UFIDA.U8.HR.Framework.DbAccess.DbAccessException)
                    {
                        UFIDA.U8.HR.Framework.DbAccess.DbAccessException dbe =
                            (UFIDA.U8.HR.Framework.DbAccess.DbAccessException)oe;
                        if (dbe.Number == 2627)
                        {
                            MsgBox1.Message = "该单据已保存。";
                            return;
                        }
                    }
                    string sMessage = "";
                    sMessage = oe.Message;

                    // For a personal applicant, wording that refers to some of several people is
                    // replaced with wording for this one person.
                    if (Role == "0")
                    {
                        sMessage = sMessage.Replace("部分人员", "该人员");
                    }
                    MsgBox1.Message = sMessage;
                }
            }
            finally
            {
            }
        } 
    }
}

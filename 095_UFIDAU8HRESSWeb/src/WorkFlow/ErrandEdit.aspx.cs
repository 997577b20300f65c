/*
 * Edit page for a business-trip application held in an HR_TM_Errand_App entity. Page_Load rebuilds
 * the Errand service and reads the role from the query string; the first request fills the type
 * list and lets SetContext create a new entity for the logged-in person or load one by ID, and
 * later requests reuse the entity and time unit kept in view state. Toolbar clicks dispatch to
 * Save, Submit, New or an audit-history popup, then a PreRender handler copies Entity back into
 * the controls, guided by two time flags that validation sets.
 */
using System;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Infragistics.WebUI.UltraWebNavigator;
using Infragistics.WebUI.UltraWebToolbar;
using UFIDA.U8.HR.Framework;
using UFIDA.U8.HR.WEB.Common;
using UFIDA.U8.HR.Framework.WebControls;
using UFIDA.U8.HR.Framework.Biz;
using UFIDA.U8.HR.Framework.Entity;
using System.Data.SqlClient;
using UFIDA.U8.HR.Framework.WorkFlow;
using UFIDA.U8.HR.WorkFlow.TM;
using UFIDA.U8.HR.Framework.DbAccess;




namespace UFIDA.U8.HR.ESS.Web.WorkFlow
{
	/// <summary>
	/// Errand 的摘要说明。
	/// </summary>
    public class ErrandEdit : EditPage 
	{
        //界面元素声明
        protected System.Web.UI.HtmlControls.HtmlForm Form2;
        protected Infragistics.WebUI.UltraWebToolbar.UltraWebToolbar UltraWebToolbar1;
        protected MsgBox MsgBox1;
        protected System.Web.UI.WebControls.Panel Panel1;
        protected System.Web.UI.WebControls.Label Lbl_Status;
        protected UFIDA.U8.HR.Framework.WebControls.TextBoxEx Txt_Psn;
        protected UFIDA.U8.HR.Framework.WebControls.TextBoxEx Txt_BeginDate;
        protected TextBox Txt_BeginTime;
        protected UFIDA.U8.HR.Framework.WebControls.TextBoxEx Txt_EndDate;
        protected TextBox Txt_EndTime;
        protected DropDownList Ddl_Type;
        protected TextBox Txt_Reason;
        protected TextBox Txt_Remark;
        protected Label Lbl_Creater;
        protected Label Lbl_SubmitOn;
        protected Label Lbl_Auditor;
        protected Label Lbl_AuditOn;
        protected System.Web.UI.WebControls.Panel Panel2;
        protected Gaper Gaper1;
        protected Gaper Gaper2;
        protected HiddenField hdd_status;
        protected HiddenField hdd_history;
        private Errand _Errand = null;
        public string url = "";

        /// <summary>
        /// 当前出差单ID
        /// </summary>
        protected string VoucherId
        {
            get
            {
                // View state keeps the value across postbacks of this page; it stays null until
                // SetContext assigns it.
                if (this.ViewState["VoucherId"] == null)
                    return null;
                else
                    return (string)this.ViewState["VoucherId"];
            }
            set
            {
                this.ViewState["VoucherId"] = value;
            }
        }

        /// <summary>
        /// 当前出差单类型
        /// </summary>
        protected string VoucherType
        {
            get
            {
                if (this.ViewState["VoucherType"] == null)
                    return null;
                else
                    return (string)this.ViewState["VoucherType"];
            }
            set
            {
                this.ViewState["VoucherType"] = value;
            }
        }

        /// <summary>
        /// 填报人维护类型Role。0=员工，1=人事部，3=我下属的。
        /// </summary>
        protected string Role
        {
            get
            {
                // Missing and empty both read as 0. Page_Load stores Request.QueryString["role"] +
                // "" on each request, so a request without role stores an empty string and is
                // treated as 0.
                if (this.ViewState["role"] == null || (string)this.ViewState["role"] == "")
                    return "0";
                else
                    return (string)this.ViewState["role"];
            }
            set
            {
                this.ViewState["role"] = value;
            }
        }

        /// <summary>
        /// 默认参与人
        /// </summary>
        protected string PsnIds
        {
            get
            {
                // Empty until set; in role 1 it is refreshed from the posted txtName_hidden field
                // on postbacks and loaded from stored participants when editing.
                if (this.ViewState["PsnIds"] == null)
                    return "";
                else
                    return (string)this.ViewState["PsnIds"];
            }
            set
            {
                this.ViewState["PsnIds"] = value;
            }
        }


        private HR_TM_Errand_App Entity
        {
            get
            {
                // The whole entity lives in view state, so it must be serializable, and edits made
                // during one postback carry into the next without a reload; role 3 is the
                // exception, reloaded in Page_Load.
                if (this.ViewState["Entity"] == null)
                    return null;
                else
                    return (HR_TM_Errand_App)this.ViewState["Entity"];
            }
            set
            {
                this.ViewState["Entity"] = value;
            }
        }

        private hr_tm_TimeUnit oTimeUnit
        {
            get
            {
                // Set only by SetContext and read by ValidPageInput, so validation depends on
                // SetContext having run on an earlier or the same request.
                if (this.ViewState["oTimeUnit"] == null)
                    return null;
                else
                    return (hr_tm_TimeUnit)this.ViewState["oTimeUnit"];
            }
            set
            {
                this.ViewState["oTimeUnit"] = value;
            }
        }

		protected void Page_Load(object sender, System.EventArgs e)
		{
            url = DataChecker.ToApplicationPath(this.Request.ApplicationPath);
            UltraWebToolbar1.JavaScriptFileNameCommon = url + "/aspnet_client/infragistics/20053/scripts/ig_shared.js";
            UltraWebToolbar1.JavaScriptFileName = url + "/aspnet_client/infragistics/20053/scripts/ig_webtoolbar2_2.js";
            UltraWebToolbar1.ImageDirectory = url + "/aspnet_client/infragistics/images/";

            _Errand = new Errand();
            _Errand.UserSession = this.UserSession;
            // Expires = 0 marks the response as already expired, so the browser requests the form
            // again instead of showing a cached copy.
            Response.Expires = 0;
                        
            // Appending an empty string turns a missing parameter (null) into an empty string
            // before it is stored.
            Role = Request.QueryString["role"] + "";
            // Role 3 hides the toolbar, reloads the entity by ID on every request and then
            // replaces Role with the role recorded on that entity, so the checks for role 1 below
            // follow the record.
            if (Role == "3")
            {
                this.UltraWebToolbar1.Visible = false;
                Entity = _Errand.GetEntity(ID);
                Role = Entity.Role.Value.ToString();
                
            }
            if (!IsPostBack)
            {
                Init();
                SetContext();
            }
            else
            {
                if (Role == "1")
                {
                    // Role 1 re-reads the participant list the browser posts in txtName_hidden.
                    PsnIds = Request.Form["txtName_hidden"] + "";
                }
            }
            // Event subscriptions are not kept between requests, so the handler is attached each
            // time; it fires after the toolbar click, so ShowData shows the entity as Save, Submit
            // or New left it.
            PreRender += new EventHandler(ErrandEdit_PreRender);
        }

        void ErrandEdit_PreRender(object sender, EventArgs e)
        {
            hdd_history.Value = string.Format("Common/AuditProcess.aspx?voucherId={0}&voucherCode=1&voucherType={1}", DataChecker.ToStr(Entity.VoucherId.Value), DataChecker.ToStr(Entity.VoucherType.Value));
            ShowData();
        }

        private void Init()
        {
            Ddl_Type.DataSource = _Errand.GetErrandType();
            Ddl_Type.DataTextField = "vname";
            Ddl_Type.DataValueField = "ccode";
            Ddl_Type.DataBind();
        }

		//显示数据
		private void ShowData()
		{
            Txt_Psn.Text = DataChecker.ToStr(Entity.PsnCode.Text);
            Txt_Psn.Value = DataChecker.ToStr(Entity.PsnCode.Value);
            Txt_Reason.Text = DataChecker.ToStr(Entity.Reason.Value);
            Txt_Remark.Text = DataChecker.ToStr(Entity.Remark.Value);
            // An empty stored begin time only defaults the time box to 12:00 and leaves the date
            // box as posted.
            if (DataChecker.ToStr(Entity.BeginTime.Value) == "")
            {
                Txt_BeginTime.Text = "12:00";
            }
            else
            {
                // Fills the boxes from Entity only when the flag is true, meaning SetContext
                // loaded a record or validation passed in this request; otherwise what the user
                // typed stays, so a failed save does not overwrite the input.
                if (bBeginTimeState)
                {
                    Txt_BeginDate.Text = DataChecker.ToDate(Entity.BeginTime.Value);
                    Txt_BeginTime.Text = DataChecker.ToTime2(Entity.BeginTime.Value);
                }
            }
            ///截至时间
            if (DataChecker.ToStr(Entity.EndTime.Value) == "")
            {
                Txt_EndTime.Text = "12:00";
            }
            else
            {
                if (bEndTimeState)
                {
                    Txt_EndDate.Text = DataChecker.ToDate(Entity.EndTime.Value);
                    Txt_EndTime.Text = DataChecker.ToTime2(Entity.EndTime.Value);
                }
            }
            // An empty type selects the first item; a stored code absent from the bound ccode
            // values makes SelectedValue throw.
            if (DataChecker.ToStr(Entity.Type.Value) == "")
            {
                Ddl_Type.SelectedIndex = 0;
            }
            else
            {
                Ddl_Type.SelectedValue = DataChecker.ToStr(Entity.Type.Value);
            }

            Lbl_Creater.Text = Entity.Creater.Text;
            Lbl_AuditOn.Text = DataChecker.ToDate(Entity.AuditOn.Value);
            Lbl_Auditor.Text = Entity.Auditor.Text;
            Lbl_SubmitOn.Text = DataChecker.ToDate(Entity.SubmitOn.Value);
            Lbl_Status.Text = WorkFlowService.GetStatus(DataChecker.ToStr(Entity.Status.Value));
		}

        private void FillData()
        {
            // Role is written into the record on every fill, so the role in effect when saving is
            // what role 3 later reads back.
            Entity.Role.Value = Role;

            Entity.Remark.Value = this.Txt_Remark.Text.Trim();
            Entity.CreateOn.Value = DataChecker.ToStr(DateTime.Now);
            Entity.Reason.Value = Txt_Reason.Text.Trim();
            // Raw text first, joined with a space; ValidPageInput replaces it with a normalized
            // value when the date and time pass, otherwise the raw text stays in Entity.
            Entity.BeginTime.Value = Txt_BeginDate.Text.Trim() + " " + Txt_BeginTime.Text.Trim();
            Entity.EndTime.Value = Txt_EndDate.Text.Trim() + " " + Txt_EndTime.Text.Trim();
            Entity.Type.Value = Ddl_Type.SelectedValue;
            string err = "";
            // Validation runs after the copy, so failing input still sits in Entity; the exception
            // is caught by the toolbar handler and shown in MsgBox1.
            if (!ValidPageInput(out err))
            {
                throw new Exception(err);
            }
        }

        /// <summary>
        /// Per-request fields that start false on each request; only SetContext's edit branch or
        /// passing date checks turn them true.
        /// </summary>
        bool bBeginTimeState = false;
        bool bEndTimeState = false;

        bool ValidPageInput(out string ErrorMessage)
        {
            // Checks run in a fixed order and stop at the first failure with its message: begin
            // date, begin time, end date, end time, type, reason, remark, date order, period seal,
            // then the time-unit rule.
            if (DataChecker.ToDate(this.Txt_BeginDate.Text) == "")
            {
                ErrorMessage = "开始日期为空或不合法!";
                bBeginTimeState = false;
                return false;
            }
            if (DataChecker.ToTime2(this.Txt_BeginTime.Text) == "")
            {
                ErrorMessage = "开始时间为空或不合法!";
                bBeginTimeState = false;
                return false;
            }
            // The date is normalized by ToDate while the time text is appended as typed, then the
            // pair is normalized by ToDateTime.
            Entity.BeginTime.Value = DataChecker.ToDateTime(DataChecker.ToDate(Txt_BeginDate.Text) + " " + Txt_BeginTime.Text);
            // Set before the end checks, so an invalid end still lets ShowData refill the begin
            // boxes while the end boxes keep the user's text.
            bBeginTimeState = true;
            if (DataChecker.ToDate(Txt_EndDate.Text) == "")
            {
                ErrorMessage = "截止日期为空或不合法!";
                bEndTimeState = false;
                return false;
            }
            if (DataChecker.ToTime2(this.Txt_EndTime.Text) == "")
            {
                ErrorMessage = "截止时间为空或不合法!";
                bEndTimeState = false;
                return false;
            }
            Entity.EndTime.Value = DataChecker.ToDateTime(DataChecker.ToDate(Txt_EndDate.Text) + " " + Txt_EndTime.Text);
            bEndTimeState = true;
            // Days is computed here, before the remaining checks, because CheckWithTimeUnit needs
            // it; DateTime.Parse reads the strings with the current culture.
            Entity.Days.Value = TMTools.GetTMDays("03", DateTime.Parse(DataChecker.ToStr(Entity.BeginTime.Value)), DateTime.Parse(DataChecker.ToStr(Entity.EndTime.Value)));

            if (Ddl_Type.SelectedValue == "")
            {
                ErrorMessage = "出差类别不能为空!";
                return false;
            }
            if (Txt_Reason.Text != "")
            {
                if (!TMTools.IsValidStr(Txt_Reason.Text))
                {
                    ErrorMessage = "出差原因中存在非法字符!";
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

            // On failure CheckDiffDatetime supplies ErrorMessage itself through the out parameter.
            if (!TMTools.CheckDiffDatetime(DateTime.Parse(DataChecker.ToDateTime(DataChecker.ToStr(Entity.BeginTime.Value))), DateTime.Parse(DataChecker.ToDateTime(DataChecker.ToStr(Entity.EndTime.Value))), out ErrorMessage))
            {
                return false;
            }
            TMTools oTMTools = new TMTools();
            oTMTools.UserSession = this.UserSession;
            if (!oTMTools.CheckPeriodSeal(DateTime.Parse(DataChecker.ToDateTime(DataChecker.ToStr(Entity.BeginTime.Value))), DateTime.Parse(DataChecker.ToDateTime(DataChecker.ToStr(Entity.EndTime.Value)))))
            {
                ErrorMessage = "出差业务时间已经封存,无法完成操作!";
                return false;
            }
            // Compares the range and the computed Days against the time unit SetContext stored;
            // Days is parsed back as a double.
            if (!TMTools.CheckWithTimeUnit(oTimeUnit, DateTime.Parse(DataChecker.ToDateTime(DataChecker.ToStr(Entity.BeginTime.Value))), DateTime.Parse(DataChecker.ToDateTime(DataChecker.ToStr(Entity.EndTime.Value))), double.Parse(DataChecker.ToStr(Entity.Days.Value)), out ErrorMessage))
            {
                return false;
            }
            ErrorMessage = "";
            return true;
        }

        protected override void Layout()
        {
            //初始化控件、事件
            ReferLoader.LoadDate(Txt_BeginDate);
            ReferLoader.LoadDate(Txt_EndDate);
            Txt_Psn.Enabled = false;
            //起始日期
            Txt_BeginDate.MaxLength = 10;
            Txt_BeginTime.MaxLength = 5;

            //截止日期
            Txt_EndDate.MaxLength = 10;
            Txt_EndTime.MaxLength = 5;

            // Buttons are taken by position: 0 new, 1 save, 2 submit, 3 pass, 4 NT; reordering the
            // toolbar items in the markup changes which button each variable controls.
            TBarButton btnNew = this.UltraWebToolbar1.Items[0];
            TBarButton btnSave = this.UltraWebToolbar1.Items[1];
            TBarButton btnSubmit = this.UltraWebToolbar1.Items[2];
            TBarButton btnPass = this.UltraWebToolbar1.Items[3];
            TBarButton btnNT = this.UltraWebToolbar1.Items[4];

            if (Role == "1")
            {
                Panel2.Visible = true;
                btnPass.Visible = true;
                btnNT.Visible = true;
            }
            else
            {
                Panel2.Visible = false;
                btnPass.Visible = false;
                btnNT.Visible = false;
            }

            //根据tag处理页面情况
            if (this.Mode == "add")
            {
                btnNew.Enabled = false;
                btnSave.Enabled = true;
                btnSubmit.Enabled = true;

                if (Role == "1")
                {
                    btnPass.Enabled = true;
                    btnNT.Enabled = true;
                }
            }
            if (this.Mode == "edit")
            {
                //数据有改变
                btnSave.Enabled = true;
                btnSubmit.Enabled = true;
                btnNew.Enabled = true;
            }
            if (this.Mode == "submit")
            {
                // Submitted records keep only New enabled; the edit branch of SetContext moves any
                // record with non-zero status into this mode.
                btnNew.Enabled = true;
                btnSave.Enabled = false;
                btnSubmit.Enabled = false;

                if (Role == "1")
                {
                    btnPass.Enabled = false;
                    btnNT.Enabled = false;
                }
            }
        }

        private void SetContext()
        {
            _Errand.UserSession = this.UserSession;
            TMTools oTMTools = new TMTools();
            oTMTools.UserSession = this.UserSession;

            this.oTimeUnit = oTMTools.GetTmTimeUnit(3);
            if (this.Mode == "add")
            {
                // Add: a new entity with a fresh key, whose creator, person and department come
                // from the person record of the logged-in user.
                Entity = _Errand.New();
                Entity.KeyValue = Guid.NewGuid();
                PsnInfo oPsnInfo = new PsnInfo();
                oPsnInfo.UserSession = this.UserSession;
                hr_hi_person oPerson = oPsnInfo.GetPerson(UserSession.User);
                Entity.Creater.Text = oPerson.cPsn_Name.Text;
                Entity.Creater.Value = oPerson.cPsn_Num.Value;

                Entity.PsnCode.Value = oPerson.cPsn_Num.Value;
                Entity.PsnCode.Text = oPerson.cPsn_Name.Text;
                Entity.DptCode.Value = oPerson.cDept_num.Value;
                Entity.DptCode.Text = oPerson.cDept_num.Text;

                // Each new application gets a new voucher id; code TM005 and type HR.Errand are
                // fixed, and status 0 is the only value that leaves the form in its editable mode.
                Entity.VoucherId.Value = Guid.NewGuid().ToString();
                Entity.VoucherCode.Value = "TM005";
                Entity.VoucherType.Value = "HR.Errand";
                Entity.Status.Value = 0;
                // Clears the date boxes; the empty begin and end times then make ShowData reset
                // both time boxes to 12:00.
                this.Txt_BeginDate.Text = "";
                this.Txt_EndDate.Text = "";
                if (Role == "1")
                {
                    this.PsnIds = "";
                }
            }
            else //edit
            {
                // Edit: loads the record by ID; a missing record throws, which on the first
                // request is not caught by this page.
                Entity = _Errand.GetEntity(ID);
                if (Entity == null)
                {
                    throw new Exception("该记录不存在或已删除,请退出窗体,刷新后重新进入!");
                }
                bEndTimeState = true;
                bBeginTimeState = true;

                if (Role == "1")
                {
                    this.PsnIds = oTMTools.GetAppPersonIds(DataChecker.ToStr(Entity.VoucherId.Value), DataChecker.ToStr(Entity.VoucherType.Value));
                }
                // Any status other than 0 switches to submit mode, which Layout reads to disable
                // save and submit.
                if (Entity.Status.Value.ToString() != "0")
                {
                    this.Mode = "submit";
                }
            }
            VoucherId = DataChecker.ToStr(Entity.VoucherId.Value);
            VoucherType = DataChecker.ToStr(Entity.VoucherType.Value);
        }

        private void Save()
        {
            FillData();
            bool bChanged = Entity.HasChanged;

            if (Role == "1")
            {
                PsnIds = Request.Form["txtName_hidden"] + "";
                // Role 1 saves with the participant ids posted in txtName_hidden; other roles save
                // the entity alone.
                _Errand.Save(Entity, PsnIds);
            }
            else
            {
                _Errand.Save(Entity);
            }


            Mode = "edit";
            ShowData();

            if (bChanged)
            {
                // hdd_status is set only when the entity changed, while Submit sets it every time.
                hdd_status.Value = "changed";
            }
        }

        private void Submit()
        {
            FillData();
            // Marked changed before the submit call, so it is set even if the call then throws.
            hdd_status.Value = "changed";
            if (Role == "1")
            {
                PsnIds = Request.Form["txtName_hidden"] + "";
                _Errand.Submit(Entity, PsnIds);
            }
            else
            {
                _Errand.Submit(Entity);
            }
            Mode = "submit";
            // SetContext then takes its edit branch, since Mode is not add, and reloads the record
            // by this ID.
            ID = Entity.VoucherId.Value.ToString();
            SetContext();
        }

        private void AuditProcess()
        {
            // Written straight to the response during event handling, so the script lands ahead of
            // the page's rendered markup.
            Response.Write("<script language=javascript>");
            Response.Write(" var url = 'Common/AuditProcess.aspx?voucherId=" + Entity.VoucherId.Value.ToString() + "&voucherType=HR.Errand&voucherCode=TM005';");
            Response.Write("window.showModalDialog(url,'','dialogHeight:300px; dialogWidth: 500px; status:no; scroll:no; help:no;'); ");
            Response.Write("</script>");
        }

        protected void UltraWebToolbar1_ButtonClicked(object sender, Infragistics.WebUI.UltraWebToolbar.ButtonEvent be)
        {
            try
            {
                if (be.Button.Key == "save")
                {
                    Save();
                }

                if (be.Button.Key == "new")
                {
                    Mode = "add";
                    SetContext();
                }

                if (be.Button.Key == "submit")
                {
                    Submit();
                }
                if (be.Button.Key == "auditProcess")
                {
                    AuditProcess();
                }
            }
            catch (Exception ex)
            {
                // SQL Server error 2627 is a unique key violation, reported as the voucher already
                // being saved; other errors fall through to their message.
                if (ex is DbAccessException)
                {
                    DbAccessException newEx = (DbAccessException)ex;
                    if (newEx.Number == 2627)
                    {
                        MsgBox1.Message = "该单据已保存。";
                        return;
                    }
                }
                string strEx = "";
                strEx = ex.Message;
                // For role 0, the phrase for "some of the persons" in the message is replaced by
                // the phrase for "this person".
                if (Role == "0")
                {
                    strEx = strEx.Replace("部分人员", "该人员");
                }
                MsgBox1.Message = strEx;
            }
        }








        #region Web 窗体设计器生成的代码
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

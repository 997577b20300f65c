/*
 * Edits one overtime-to-rest request. On first load, SetContext either builds a new entity (new
 * GUIDs, a fixed voucher code and type, and the logged-in person as creator) or loads an existing
 * one by the page ID. It caches the entity, time unit, voucher id and type in ViewState for later
 * postbacks. Toolbar clicks go to Save, Submit, New or AuditProcess; Save and Submit first run
 * FillData, which copies the form into the entity and throws the message from ValidPageInput when
 * a check fails. Every request ends in PreRender, which sets the audit-history URL and repaints
 * the form through ShowData, while Layout enables buttons by Role and Mode.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using Infragistics.WebUI.UltraWebToolbar;
using Infragistics.WebUI.UltraWebNavigator;
using UFIDA.U8.HR.Framework;
using UFIDA.U8.HR.Framework.Biz;
using UFIDA.U8.HR.Framework.Entity;
using UFIDA.U8.HR.Framework.EM;
using UFIDA.U8.HR.Framework.WebControls;
using UFIDA.U8.HR.Framework.Report;
using UFIDA.U8.HR.Framework.WorkFlow;
using UFIDA.U8.HR.WEB.Common;
using UFIDA.U8.HR.WorkFlow.TM;

/// <summary>
/// 加班转调休(ESS)
/// </summary>
namespace UFIDA.U8.HR.ESS.Web.WorkFlow
{
    public class OverTimeToRestEdit : UFIDA.U8.HR.WEB.Common.EditPage
    {
        protected System.Web.UI.HtmlControls.HtmlForm Form2;
        protected Infragistics.WebUI.UltraWebToolbar.UltraWebToolbar UltraWebToolbar1;
        protected MsgBox MsgBox1;

        /// <summary>
        /// Recreated in every Page_Load with the current session and not kept in ViewState, so it
        /// carries nothing between postbacks.
        /// </summary>
        private OverTimeToRest _OverTimeToRest = null;
        /// <summary>
        /// Application root path recomputed on each load and used as the prefix for the toolbar
        /// script and image paths.
        /// </summary>
        public string url = "";

        protected new System.Web.UI.WebControls.Panel Panel1;
        protected System.Web.UI.WebControls.Label Lbl_Status;
        protected UFIDA.U8.HR.Framework.WebControls.TextBoxEx Txt_Psn;
        protected UFIDA.U8.HR.Framework.WebControls.TextBoxEx Txt_BeginDate;
        protected System.Web.UI.WebControls.TextBox Txt_BeginTime;
        protected UFIDA.U8.HR.Framework.WebControls.TextBoxEx Txt_EndDate;
        protected System.Web.UI.WebControls.TextBox Txt_EndTime;
        protected System.Web.UI.WebControls.TextBox Txt_Remark;        
        protected System.Web.UI.WebControls.Label Lbl_Creater;
        protected System.Web.UI.WebControls.Label Lbl_SubmitOn;
        protected System.Web.UI.WebControls.Label Lbl_Auditor;
        protected System.Web.UI.WebControls.Label Lbl_AuditOn;
        protected System.Web.UI.WebControls.Panel Panel2;
        protected Gaper Gaper1;
        protected Gaper Gaper2;
        protected System.Web.UI.WebControls.HiddenField hdd_status;
        protected System.Web.UI.WebControls.HiddenField hdd_history;

        //判断时间设置状态完整性
        private bool bBeginTimeState = false;
        /// <summary>
        /// These two plain fields reset to false on every request and become true only when
        /// ValidPageInput accepts that side's date and time, or when SetContext loads an existing
        /// record; while false, ShowData leaves the date and time boxes as the user typed them.
        /// </summary>
        private bool bEndTimeState = false;

        #region 视图状态
        /// <summary>
        /// 单据对象
        /// </summary>
        private UFIDA.U8.HR.Framework.Entity.HR_TM_OverTimeToRest_App Entity
        {
            get
            {
                // Null until SetContext stores an entity; afterwards each postback reads back the
                // object saved in ViewState on the previous response.
                if (this.ViewState["Entity"] == null)
                    return null;
                else
                    return (UFIDA.U8.HR.Framework.Entity.HR_TM_OverTimeToRest_App)this.ViewState["Entity"];
            }
            set
            {
                this.ViewState["Entity"] = value;
            }
        }

        /// <summary>
        /// 单据id
        /// </summary>
        protected string VoucherId
        {
            get
            {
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
        /// 审核类型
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
        /// 角色
        /// </summary>
        protected string Role
        {
            get
            {
                // A missing or empty value reads as "0": a request without a role parameter stores
                // "" in Page_Load, and the getter then returns "0".
                if ((this.ViewState["role"] != null) && (this.ViewState["role"].ToString() != ""))
                    return (string)this.ViewState["role"];
                else
                    return "0";
            }
            set
            {
                this.ViewState["role"] = value;
            }
        }

        /// <summary>
        /// 人员ID,当前加班转调休申请的人员。
        /// </summary>
        protected string PsnIds
        {
            get
            {
                // Returns an empty string rather than null when unset, so it can be passed
                // straight to the multi-person Save and Submit calls.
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

        /// <summary>
        /// Filled by SetContext through GetTmTimeUnit(10) and reused from ViewState by the
        /// time-unit check in ValidPageInput on later postbacks.
        /// </summary>
        private UFIDA.U8.HR.Framework.Entity.hr_tm_TimeUnit oTimeUnit 
        {
            get 
            {
                if(this.ViewState["oTimeUnit"] == null)
                    return null;
                else
                    return (UFIDA.U8.HR.Framework.Entity.hr_tm_TimeUnit)(this.ViewState["oTimeUnit"]);
            }
            set 
            {
                this.ViewState["oTimeUnit"] = value;
            }
        }
        #endregion

        #region 页面初始化，全局加载
        /// <summary>
        /// 页面加载即执行ShowData(),PreRender执行阶段执行打印。
        /// </summary>
        protected void Page_Load(object sender, System.EventArgs e)
        {
            this.url = DataChecker.ToApplicationPath(Request.ApplicationPath);
            this.UltraWebToolbar1.JavaScriptFileNameCommon = url + "/aspnet_client/infragistics/20053/scripts/ig_shared.js";
            this.UltraWebToolbar1.JavaScriptFileName = url + "/aspnet_client/infragistics/20053/scripts/ig_webtoolbar2_2.js";
            this.UltraWebToolbar1.ImageDirectory = url + "/aspnet_client/infragistics/images/";
            // An expiry of zero makes the response stale at once, so the browser fetches the page
            // again instead of reusing a cached copy.
            Response.Expires = 0;
            // Appending "" turns a missing query parameter into an empty string instead of null.
            this.Role = Request.QueryString["role"] + "";
           
            _OverTimeToRest = new OverTimeToRest();
            _OverTimeToRest.UserSession = this.UserSession;

            //查看来远发起方只是看到看显示的查看的列表里的套的那个div层。看到的不是当前列表，是父div层。
            if (this.Role == "3")
            {
                this.UltraWebToolbar1.Visible = false;
                this.Entity = _OverTimeToRest.GetEntity(this.ID);
                this.Role = this.Entity.Role.Value.ToString();
            }            

            //第一次加载
            if (!IsPostBack)
            {
                // Init is empty, so SetContext does all first-load work: creating or loading the
                // entity and caching it.
                this.Init();
                this.SetContext();
            }
            //回发，加载子页面时候  
            else 
            {
                // In role "1", each postback re-reads the person list from the posted
                // txtName_hidden field, so a selection changed in the browser replaces the stored
                // PsnIds.
                if(this.Role == "1")
                {
                    this.PsnIds = Request.Form["txtName_hidden"] + "";
                }               
            }
            // The handler is attached on every load and runs after the toolbar click event, so
            // ShowData shows the entity as Save, Submit or New left it.
            this.PreRender += new EventHandler(OverTimeToRestEdit_PreRender);
        }

        /// <summary>
        /// 运行阶段执行
        /// </summary>
        void OverTimeToRestEdit_PreRender(object sender, EventArgs e)
        {
            // Stores the audit-history page address in a hidden field; voucher id abc and type
            // HR.OverTimeToRest give
            // Common/AuditProcess.aspx?voucherId=abc&voucherCode=1&voucherType=HR.OverTimeToRest.
            this.hdd_history.Value = String.Format(@"Common/AuditProcess.aspx?voucherId={0}&voucherCode=1&voucherType={1}", UFIDA.U8.HR.Framework.DataChecker.ToStr(this.Entity.VoucherId.Value), UFIDA.U8.HR.Framework.DataChecker.ToStr(this.Entity.VoucherType.Value));

            this.ShowData();
        }

        /// <summary>
        /// 页面初始化
        /// </summary>
        private void Init()
        {

        }

        /// <summary>
        /// 界面数据显示
        /// </summary>
        private void ShowData()
        {
            this.Txt_Psn.Value = DataChecker.ToStr(this.Entity.PsnCode.Value);
            this.Txt_Psn.Text = this.Entity.PsnCode.Text;
            this.Txt_Remark.Text = DataChecker.ToStr(this.Entity.Remark.Value);

            //时间的显示
            if (DataChecker.ToStr(this.Entity.BeginTime.Value) == "")
            {
                // With no stored begin time, only the time box is set to 12:00 and the date box
                // keeps its text, which SetContext clears for a new record.
                this.Txt_BeginTime.Text = "12:00";
            }
            else
            {
                // Writes the stored date and time back only after they were accepted or loaded, so
                // rejected input stays visible for correction.
                if (this.bBeginTimeState == true)
                {
                    this.Txt_BeginDate.Text = DataChecker.ToDate(this.Entity.BeginTime.Value);
                    this.Txt_BeginTime.Text = DataChecker.ToTime2(this.Entity.BeginTime.Value);
                }                
            }

            // The end time follows the same rule: 12:00 when nothing is stored, otherwise the
            // stored value only when bEndTimeState is true.
            if (DataChecker.ToStr(this.Entity.EndTime.Value) == "")
            {
                this.Txt_EndTime.Text = "12:00";
            }
            else
            {
                if (this.bEndTimeState == true)
                {
                    this.Txt_EndDate.Text = DataChecker.ToDate(this.Entity.EndTime.Value);
                    this.Txt_EndTime.Text = DataChecker.ToTime2(this.Entity.EndTime.Value);
                }                
            }

            this.Lbl_AuditOn.Text = DataChecker.ToDate(this.Entity.AuditOn.Value);
            this.Lbl_Auditor.Text = this.Entity.Auditor.Text;
            this.Lbl_SubmitOn.Text = DataChecker.ToDate(this.Entity.SubmitOn.Value);
            this.Lbl_Creater.Text = this.Entity.Creater.Text;
            // Status text comes from WorkFlowService for the stored status value, such as 0 for a
            // record SetContext has just created.
            this.Lbl_Status.Text = WorkFlowService.GetStatus(DataChecker.ToStr(this.Entity.Status.Value));
        }

        /// <summary>
        /// 填充对象属性
        /// </summary>
        private void FillData()
        {
            // Copies the form into the entity first; ValidPageInput then overwrites BeginTime and
            // EndTime with parsed values and sets Hours, and any failure is thrown so Save or
            // Submit stops before the business call.
            this.Entity.Role.Value = this.Role;
            this.Entity.Remark.Value = this.Txt_Remark.Text.Trim();
            // The creation time is reset to the current moment on every save and every submit.
            this.Entity.CreateOn.Value = DataChecker.ToStr(DateTime.Now);
            this.Entity.BeginTime.Value = this.Txt_BeginDate.Text.Trim() + " " + this.Txt_BeginTime.Text.Trim();
            this.Entity.EndTime.Value = this.Txt_EndDate.Text.Trim() + " " + this.Txt_EndTime.Text.Trim();
            string msg = "";
            if(!ValidPageInput(out msg))
            {
                throw new Exception(msg);
            }
        }

        /// <summary>
        /// 关于时间设置的页面完整性检查和一些时间业务逻辑。
        /// </summary>
        private bool ValidPageInput(out string ErrorMessage)
        {
            // Checks run in order and stop at the first failure; a valid begin date with an empty
            // begin time fails the second check, leaves bBeginTimeState false and returns that
            // message.
            if (DataChecker.ToDate(this.Txt_BeginDate.Text) == "")
            {
                ErrorMessage = "开始日期为空或不合法!";
                this.bBeginTimeState = false;
                return false;
            }

            if (DataChecker.ToTime2(this.Txt_BeginTime.Text) == "")
            {
                ErrorMessage = "开始时间为空或不合法!";
                this.bBeginTimeState = false;
                return false;
            }

            this.bBeginTimeState = true;
            // Joins the normalised date with the raw time text, so "12:00" and a valid date become
            // one DateTime value.
            this.Entity.BeginTime.Value = DataChecker.ToDateTime(DataChecker.ToDate(this.Txt_BeginDate.Text) + " " + this.Txt_BeginTime.Text);

            if (DataChecker.ToDate(this.Txt_EndDate.Text) == "")
            {
                ErrorMessage = "截止日期为空或不合法!";
                this.bEndTimeState = false;
                return false;
            }

            if (DataChecker.ToTime2(this.Txt_EndTime.Text) == "")
            {
                ErrorMessage = "截止时间为空或不合法!";
                this.bEndTimeState = false;
                return false;
            }

            this.bEndTimeState = true;
            this.Entity.EndTime.Value = DataChecker.ToDateTime(DataChecker.ToDate(this.Txt_EndDate.Text) + " " + this.Txt_EndTime.Text);

            // The remark is optional and is passed to TMTools.IsValidStr only when it is not
            // empty.
            if (this.Txt_Remark.Text != "")
            {
                if (TMTools.IsValidStr(this.Txt_Remark.Text) == false)
                {
                    ErrorMessage = "备注中存在非法字符!";
                    return false;
                }
            }

            //根据时间所跨的自然日，自动写入几天
            this.Entity.Hours.Value = TMTools.GetTMDays("04", System.DateTime.Parse(DataChecker.ToStr(this.Entity.BeginTime.Value)), System.DateTime.Parse(DataChecker.ToStr(this.Entity.EndTime.Value)));
            
            //检查时间逻辑性。
            if (TMTools.CheckDiffDatetime(System.DateTime.Parse(DataChecker.ToStr(this.Entity.BeginTime.Value)), System.DateTime.Parse(DataChecker.ToStr(this.Entity.EndTime.Value)), out ErrorMessage) == false)
                return false;

            //[1]业务时间校验
            UFIDA.U8.HR.WorkFlow.TM.TMTools TM = new UFIDA.U8.HR.WorkFlow.TM.TMTools();
            // Hours was set from GetTMDays before the order check, so it stays on the entity even
            // when a later check fails; this instance needs the session before CheckPeriodSeal,
            // unlike the static helpers called above.
            TM.UserSession = this.UserSession;
            // A false result returns the message that the business period is sealed, with both
            // times already stored on the entity.
            if (TM.CheckPeriodSeal(System.DateTime.Parse(DataChecker.ToStr(this.Entity.BeginTime.Value)), System.DateTime.Parse(DataChecker.ToStr(this.Entity.EndTime.Value))) == false)
            {
                ErrorMessage = "调休业务时间已经封存,无法完成操作!";
                return false;
            }

            //[2]根据时间计量单位进行校验
            if (TMTools.CheckWithTimeUnit(this.oTimeUnit, System.DateTime.Parse(DataChecker.ToStr(this.Entity.BeginTime.Value)), System.DateTime.Parse(DataChecker.ToStr(this.Entity.EndTime.Value)), double.Parse(DataChecker.ToStr(this.Entity.Hours.Value)), out ErrorMessage) == false)
            {
                // CheckWithTimeUnit fills ErrorMessage itself, and Hours is parsed back from its
                // string form to a double for this check.
                return false;
            }
           
            // The out parameter must be assigned on success, so an empty message goes with true.
            ErrorMessage = "";
            return true;
        }
        #endregion 

        /// <summary>
        /// 权宜之测
        /// </summary>
        protected override void Layout()
        {
            UFIDA.U8.HR.WEB.Common.ReferLoader.LoadDate(this.Txt_BeginDate);
            UFIDA.U8.HR.WEB.Common.ReferLoader.LoadDate(this.Txt_EndDate);

            this.Txt_Psn.Enabled = false;
            // Lengths of 10 and 5 fit a ten-character date and a five-character time such as
            // 12:00.
            this.Txt_BeginDate.MaxLength = 10;
            this.Txt_BeginTime.MaxLength = 5;
            this.Txt_EndDate.MaxLength = 10;
            this.Txt_EndTime.MaxLength = 5;


            // Buttons are taken by position, so the toolbar items must stay in the order new,
            // save, submit, approve, deny; reordering them would rewire these names.
            Infragistics.WebUI.UltraWebToolbar.TBarButton Btn_New = UltraWebToolbar1.Items[0];
            Infragistics.WebUI.UltraWebToolbar.TBarButton Btn_Save = UltraWebToolbar1.Items[1];
            Infragistics.WebUI.UltraWebToolbar.TBarButton Btn_Submit = UltraWebToolbar1.Items[2];
            Infragistics.WebUI.UltraWebToolbar.TBarButton Btn_Approve = UltraWebToolbar1.Items[3];
            Infragistics.WebUI.UltraWebToolbar.TBarButton Btn_Deny = UltraWebToolbar1.Items[4];


            //如果代理申请人
            if (this.Role == "1")
            {
                this.Panel2.Visible = true;
                Btn_Approve.Visible = true;
                Btn_Deny.Visible = true;
            }
            else
            {
                this.Panel2.Visible = false;
                Btn_Approve.Visible = false;
                Btn_Deny.Visible = false;
            }

            //新增状态
            if (this.Mode == "add")
            {
                Btn_New.Enabled = false;
                Btn_Save.Enabled = true;
                Btn_Submit.Enabled = true;

                //如果代理申请人
                if (this.Role == "1")
                {
                    Btn_Approve.Enabled = true;
                    Btn_Deny.Enabled = true;
                }
                
            }
            //修改方式
            if (this.Mode == "edit")
            {
                Btn_Save.Enabled = true;
                Btn_Submit.Enabled = true;
                Btn_New.Enabled = true;
            }
            //单据提交状态
            if (this.Mode == "submit")
            {
                Btn_New.Enabled = true;
                Btn_Save.Enabled = false;
                Btn_Submit.Enabled = false;

                //如果代理申请人
                if (this.Role == "1")
                {
                    Btn_Approve.Enabled = false;
                    Btn_Deny.Enabled = false;
                }
            }
        }

        /// <summary>
        /// 设置页面视图状态的上下文对象
        /// </summary>
        private void SetContext()
        {
            _OverTimeToRest.UserSession = this.UserSession;
            TMTools TM = new TMTools();
            TM.UserSession = this.UserSession;
            // The time unit is reloaded each time SetContext runs: on first load, on New and after
            // Submit.
            oTimeUnit = TM.GetTmTimeUnit(10);

            if (this.Mode == "add")
            {
                // The entity key and VoucherId receive two separate new GUIDs.
                this.Entity = this._OverTimeToRest.New();
                this.Entity.KeyValue = System.Guid.NewGuid();
                UFIDA.U8.HR.Framework.Biz.PsnInfo Psn = new UFIDA.U8.HR.Framework.Biz.PsnInfo();
                Psn.UserSession = this.UserSession;
                // The logged-in user's person record supplies the creator; outside role "1" it
                // also becomes the applicant, while role "1" clears PsnIds so a person list can be
                // chosen.
                UFIDA.U8.HR.Framework.Entity.hr_hi_person objEntity = Psn.GetPerson(this.UserSession.User);
                this.Entity.Creater.Text = objEntity.cPsn_Name.Text;
                this.Entity.Creater.Value = objEntity.cPsn_Num.Text;
                if (this.Role != "1")
                {
                    this.Entity.PsnCode.Value = objEntity.cPsn_Num.Value;
                    this.Entity.PsnCode.Text = objEntity.cPsn_Name.Text;
                }
                else
                    this.PsnIds = "";
                this.Entity.VoucherId.Value = System.Guid.NewGuid().ToString();
                this.Entity.VoucherCode.Value = "TM003";
                this.Entity.VoucherType.Value = "HR.OverTimeToRest";
                // Status 0 is the value SetContext treats as not yet submitted, so the record
                // stays editable.
                this.Entity.Status.Value = 0;

                // Clearing both dates starts a new record empty, and ShowData fills the time boxes
                // with 12:00.
                this.Txt_BeginDate.Text = "";
                this.Txt_EndDate.Text = "";
            }
            else
            {
                // Loads the existing record by the page ID, and throws if it is not found.
                this.Entity = this._OverTimeToRest.GetEntity(this.ID);
                if (this.Entity == null)
                {
                    throw new Exception("该记录不存在或已删除,请退出窗体,刷新后重新进入!");
                }

                // Marks both times as valid so ShowData fills the date and time boxes from the
                // stored values.
                this.bBeginTimeState = true;
                this.bEndTimeState = true;

                if (this.Role == "1")
                {
                    // In role "1", the person ids already attached to this voucher are reloaded
                    // from its id and type.
                    this.PsnIds = TM.GetAppPersonIds(DataChecker.ToStr(this.Entity.VoucherId.Value), DataChecker.ToStr(this.Entity.VoucherType.Value));
                }

                // Any status other than "0" forces submit mode, which Layout uses to disable save
                // and submit.
                if (this.Entity.Status.Value.ToString() != "0")
                {
                    this.Mode = "submit";
                }
            }

            // Voucher id and type are cached from the entity whether it was just created or
            // loaded.
            this.VoucherId = DataChecker.ToStr(this.Entity.VoucherId.Value);
            this.VoucherType = DataChecker.ToStr(this.Entity.VoucherType.Value);            
        }

        /// <summary>
        /// Each button key is tested separately; any exception from these actions, including
        /// validation messages thrown by FillData, ends in the catch and is shown in MsgBox1.
        /// </summary>
        protected void UltraWebToolbar1_ButtonClicked(object sender, Infragistics.WebUI.UltraWebToolbar.ButtonEvent be)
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
                if( be.Button.Key == "auditProcess" )
                {
                    this.AuditProcess();
                }
            }
            catch (Exception err)
            {
                //捕获数据库访问异常            
                if (err is UFIDA.U8.HR.Framework.DbAccess.DbAccessException)
                {
                    UFIDA.U8.HR.Framework.DbAccess.DbAccessException ex = (UFIDA.U8.HR.Framework.DbAccess.DbAccessException)err;
                    // Database error number 2627 is reported as the record already being saved and
                    // returns before the general message path.
                    if (ex.Number == 2627)
                    {
                        MsgBox1.Message = "该单据已保存。";
                        return;
                    }
                }
                string szMessage = "";
                szMessage = err.Message;

                // In role "0" messages concern one person, so the phrase for "some persons" is
                // replaced with "this person".
                if (this.Role == "0")
                {
                    szMessage = szMessage.Replace("部分人员", "该人员");
                }

                MsgBox1.Message = szMessage;
            }
            finally
            {
            }
        }

        /// <summary>
        /// 保存，注意层的消失，
        /// </summary>
        private void Save()
        {
            // FillData throws on invalid input, so nothing is saved until every check passes.
            this.FillData();
            // The change flag is read right after FillData and before the save call, and decides
            // whether hdd_status is marked afterwards.
            bool bIsModify = Entity.HasChanged;
            if (this.Role == "1")
            {
                // Role "1" saves the entity together with the person list posted in
                // txtName_hidden.
                this.PsnIds = Request.Form["txtName_hidden"] + "";
                _OverTimeToRest.Save(this.Entity, this.PsnIds);
            }
            else
            {
                _OverTimeToRest.Save(this.Entity);
            }
            // After saving, the page moves to edit mode; ShowData repaints now and again in
            // PreRender.
            this.Mode = "edit";
            this.ShowData();
            if (bIsModify)
                hdd_status.Value = "changed";
        }

        /// <summary>
        /// 提交,注意层的消失
        /// </summary>
        private void Submit()
        {
            this.FillData();
            // Unlike Save, submit marks hdd_status as changed whether or not the entity reports a
            // change.
            hdd_status.Value = "changed";
            if (Role == "1")
            {
                this.PsnIds = Request.Form["txtName_hidden"] + "";
                _OverTimeToRest.Submit(this.Entity, this.PsnIds);
            }
            else
            {
                _OverTimeToRest.Submit(this.Entity);
            }
            this.Mode = "submit";
            // Points the page ID at the voucher id and reruns SetContext, which reloads the stored
            // record; its non-zero status keeps the page in submit mode.
            this.ID = Entity.VoucherId.Value.ToString();
            this.SetContext();
        }

        /// <summary>
        /// 审核进度
        /// </summary>
        private void AuditProcess()
        {
            // Writes a script into the response that opens the audit-progress page for this
            // voucher, with a fixed type and code TM003, in a 300 by 500 pixel modal dialog.
            Response.Write("<script language=javascript>");
            Response.Write(" var url = 'Common/AuditProcess.aspx?voucherId=" + this.Entity.VoucherId.Value.ToString() + "&voucherType=HR.OverTimeToRest&voucherCode=TM003';");
            Response.Write("window.showModalDialog(url,'','dialogHeight:300px; dialogWidth: 500px; status:no; scroll:no; help:no;'); ");
            Response.Write("</script>");
        }
    }
}

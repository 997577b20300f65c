/*
 * Edit page for a leave application. EditPage supplies Mode and ID. Page_Load creates the Vac
 * business object and reads the role. On the first request it fills the leave-type list and then
 * either creates a new voucher or loads an existing one. The Save, New, Submit and AuditProcess
 * toolbar buttons drive the workflow. Save and Submit first run FillData, whose ValidPageInput
 * checks stop at the first error. The entity, voucher keys, role, selected person ids and time
 * unit are kept in ViewState. The PreRender handler sets the history link and copies the entity
 * back into the controls.
 */
using System;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Infragistics.WebUI.Misc;
using Infragistics.WebUI.UltraWebNavigator;
using Infragistics.WebUI.UltraWebListbar;
using Infragistics.WebUI.UltraWebToolbar;
using UFIDA.U8.HR.Framework;
using UFIDA.U8.HR.Framework.EM;
using UFIDA.U8.HR.Framework.DbAccess;
using UFIDA.U8.HR.WorkFlow.TM;
using UFIDA.U8.HR.Framework.Entity;
using UFIDA.U8.HR.WEB.Common;
using UFIDA.U8.HR.Framework.WorkFlow;
using UFIDA.U8.HR.Framework.WebControls;
using UFIDA.U8.HR.Framework.Biz;

namespace UFIDA.U8.HR.ESS.Web.WorkFlow
{
	/// <summary>
	/// 休假申请编辑（ESS）
	/// </summary>
	public class VacEdit : EditPage
    {
        protected System.Web.UI.HtmlControls.HtmlForm Form2;
        /// <summary>
        /// 按钮
        /// </summary>
        protected Infragistics.WebUI.UltraWebToolbar.UltraWebToolbar UltraWebToolbar1;
        //MsgBox控件
        protected MsgBox MsgBox1;
        /// <summary>
        /// Panel1
        /// </summary>
        protected System.Web.UI.WebControls.Panel Panel1;
        /// <summary>
        /// lab状态
        /// </summary>
        protected System.Web.UI.WebControls.Label Lbl_Status;
        /// <summary>
        /// 人员编码
        /// </summary>
        protected TextBoxEx Txt_Psn;
        /// <summary>
        /// 开始日期
        /// </summary>
        protected TextBoxEx Txt_BeginDate;
        /// <summary>
        /// 开始时间
        /// </summary>
        protected System.Web.UI.WebControls.TextBox Txt_BeginTime;
        /// <summary>
        /// 截止日期
        /// </summary>
        protected TextBoxEx Txt_EndDate;
        /// <summary>
        /// 截止时间
        /// </summary>
        protected System.Web.UI.WebControls.TextBox Txt_EndTime;
        /// <summary>
        /// 休假类别
        /// </summary>
        protected System.Web.UI.WebControls.DropDownList Ddl_Type;
        /// <summary>
        /// 备注
        /// </summary>
        protected System.Web.UI.WebControls.TextBox Txt_Remark;
        /// <summary>
        /// lab制单人
        /// </summary>
        protected System.Web.UI.WebControls.Label Lbl_Creater;
        /// <summary>
        /// lab送审时间
        /// </summary>
        protected System.Web.UI.WebControls.Label Lbl_SubmitOn;
        /// <summary>
        /// lab审批人
        /// </summary>
        protected System.Web.UI.WebControls.Label Lbl_Auditor;
        /// <summary>
        /// lab审批时间
        /// </summary>
        protected System.Web.UI.WebControls.Label Lbl_AuditOn;
        /// <summary>
        /// Panel2
        /// </summary>
        protected System.Web.UI.WebControls.Panel Panel2;
        protected Gaper Gaper1;
        protected Gaper Gaper2;
        /// <summary>
        /// hidden状态
        /// </summary>
        protected System.Web.UI.WebControls.HiddenField hdd_status;
        /// <summary>
        /// 审批历史路径
        /// </summary>
        protected System.Web.UI.WebControls.HiddenField hdd_history;
        /// <summary>
        /// 实体属性
        /// </summary>
        private HR_TM_Vac_App Entity
        {
            // The entity lives in ViewState, so Save and Submit on a postback edit the copy loaded
            // by SetContext or by the previous save, not a fresh database read.
            get
            {
                if (this.ViewState["Entity"]==null)
                    return null;
                else
                    return (HR_TM_Vac_App)this.ViewState["Entity"];

            }
            set
            {
                this.ViewState["Entity"] = value;
            }
        }
        /// <summary>
        /// 单据ID属性
        /// </summary>
        protected string VoucherId
        {
            get
            {
                return (ViewState["VoucherId"] == null) ? null : (string)this.ViewState["VoucherId"];
            }
            set
            {
                this.ViewState["VoucherId"] = value;
            }
        }
        /// <summary>
        /// 单据类型
        /// </summary>
        protected string VoucherType
        {
            get
            {
                return (ViewState["VoucherType"] == null) ? null : (string)this.ViewState["VoucherType"];
            }
            set
            {
                this.ViewState["VoucherType"] = value;
            }
        }
        /// <summary>
        /// 操作角色
        /// </summary>
        protected string Role
        {
            // Missing and empty both give "0". Example: a request with no role parameter stores ""
            // (from the + "" in Page_Load), and the getter then returns "0". The code branches on
            // "0", "1" and "3".
            get
            {
                if ((ViewState["role"] == null) || ((string)ViewState["role"] == ""))
                {
                    return "0";
                }
                else
                {
                    return (string)ViewState["role"];
                }
            }
            set
            {
                ViewState["role"] = value;
            }
        }
        /// <summary>
        /// 人员IDs
        /// </summary>
        protected string PsnIds
        {
            get
            {
                // "" when nothing has been stored.
                return (ViewState["PsnIds"] == null) ? "" : (string)this.ViewState["PsnIds"];
            }
            set
            {
                this.ViewState["PsnIds"] = value;
            }
        }
        /// <summary>
        /// 业务时间属性
        /// </summary>
        private hr_tm_TimeUnit oTimeUnit
        {
            // Filled by SetContext from GetTmTimeUnit(2) and used by ValidPageInput's
            // CheckWithTimeUnit. A postback that skips SetContext still has it through ViewState.
            get
            {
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
        /// <summary>
        /// 休假业务对象
        /// </summary>
        private Vac _vac = null;
        /// <summary>
        /// Application root path, used to prefix the toolbar's script and image locations.
        /// </summary>
        public string url = "";
        /// <summary>
        /// 开始时间是否可显示
        /// </summary>
        private bool bBeginTimeState = false;
        /// <summary>
        /// 截止时间是否可显示
        /// </summary>
        private bool bEndTimeState = false;

        protected void Page_Load(object sender, System.EventArgs e)
        {
            #region get the root path
            // Converts Request.ApplicationPath into the prefix for the Infragistics script and
            // image paths set just below.
            url = DataChecker.ToApplicationPath(Request.ApplicationPath);
            UltraWebToolbar1.JavaScriptFileNameCommon = url + "/aspnet_client/infragistics/20053/scripts/ig_shared.js";
            UltraWebToolbar1.JavaScriptFileName = url + "/aspnet_client/infragistics/20053/scripts/ig_webtoolbar2_2.js";
            UltraWebToolbar1.ImageDirectory = url + "/aspnet_client/infragistics/images/";
            #endregion
            // Zero expiry keeps the browser from reusing a cached copy of the form.
            Response.Expires = 0;
            _vac = new Vac();
            _vac.UserSession = UserSession;
            // Appending "" turns a missing role parameter into "" rather than null.
            Role = Request.QueryString["role"] + "";
            // Role "3" runs on every request, before the postback check. It hides the toolbar,
            // loads the entity by ID and replaces the role with the one stored on the entity, so
            // the later branches see that role instead of "3".
            if (Role == "3")
            {
                this.UltraWebToolbar1.Visible = false;
                Entity = _vac.GetEntity(ID);
                Role = Entity.Role.Value.ToString();
            }
            // Only the first request runs Init and SetContext; a postback relies on the dropdown's
            // own state and on the entity in ViewState.
            if (!Page.IsPostBack)
            {
                Init();
                SetContext();
            }
            else
            {
                // On a role "1" postback, the chosen person ids are re-read from the form each
                // time, so PsnIds follows the picker before any button handler runs.
                if (Role == "1")
                {
                    //获取控件中传来的人员ID值
                    PsnIds = Request.Form["txtName_hidden"] + "";
                }
            }
            // PreRender comes after the toolbar events, so ShowData there shows the entity as left
            // by Save, Submit or New.
            this.PreRender += new EventHandler(VacEdit_PreRender);
        }

        /// <summary>
        /// 页面重绘
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void VacEdit_PreRender(object sender, EventArgs e)
        {
            // The history link uses voucherCode=1, while the AuditProcess button opens the same
            // page with voucherCode TM002.
            hdd_history.Value = string.Format("Common/AuditProcess.aspx?voucherId={0}&voucherCode=1&voucherType={1}", DataChecker.ToStr(Entity.VoucherId.Value), DataChecker.ToStr(Entity.VoucherType.Value));
            ShowData();
        }
        /// <summary>
        /// 初始化
        /// </summary>
        private void Init()
        {
            // Each item shows vname and carries ccode, which FillData stores in Entity.Type.
            Ddl_Type.DataSource = _vac.GetVacType();
            Ddl_Type.DataTextField = "vname";
            Ddl_Type.DataValueField = "ccode";
            Ddl_Type.DataBind();
        }

        /// <summary>
        /// 页面显示
        /// </summary>
        private void ShowData()
        {
            EntityView view = base.GetEntityView(Entity.ID);
            Txt_Psn.Value = DataChecker.ToStr(Entity.PsnCode.Value);
            Txt_Psn.Text = DataChecker.ToStr(Entity.PsnCode.Text);

            Txt_Remark.Text = DataChecker.ToStr(Entity.Remark.Value);
            //开始时间
            if (DataChecker.ToStr(Entity.BeginTime.Value) == "")
            {
                this.Txt_BeginTime.Text = "12:00";
            }
            else
            {
                if (bBeginTimeState)
                {
                    Txt_BeginDate.Text = DataChecker.ToDate(Entity.BeginTime.Value);
                    Txt_BeginTime.Text = DataChecker.ToTime2(Entity.BeginTime.Value);
                }
            }
            //结束时间
            if (DataChecker.ToStr(Entity.EndTime.Value) == "")
            {
                this.Txt_EndTime.Text = "12:00";
            }
            else
            {
                if (bEndTimeState)
                {
                    Txt_EndDate.Text = DataChecker.ToDate(Entity.EndTime.Value);
                    Txt_EndTime.Text = DataChecker.ToTime2(Entity.EndTime.Value);
                }
            }
            //休假类别
            if (DataChecker.ToStr(Entity.Type.Value) == "")
            {
                // A voucher without a type selects the first entry in the list.
                Ddl_Type.SelectedIndex = 0;
            }
            else
            {
                Ddl_Type.SelectedValue = DataChecker.ToStr(Entity.Type.Value);
            }
            Lbl_Creater.Text = Entity.Creater.Text;
            Lbl_AuditOn.Text = DataChecker.ToDate(Entity.AuditOn.Value);
            Lbl_Auditor.Text = DataChecker.ToStr(Entity.Auditor.Text);
            Lbl_SubmitOn.Text = DataChecker.ToDate(Entity.SubmitOn.Value);
            // Converts the numeric status into display text through WorkFlowService.
            Lbl_Status.Text = WorkFlowService.GetStatus(DataChecker.ToStr(Entity.Status.Value));
        }
        /// <summary>
        /// 填充数据
        /// </summary>
        private void FillData()
        {
            //操作角色
            Entity.Role.Value = Role;
            //备注
            Entity.Remark.Value = Txt_Remark.Text.Trim();
            // The creation time is overwritten with the current time on every Save and Submit, not
            // only when the voucher is first created.
            Entity.CreateOn.Value = DataChecker.ToDateTime(DateTime.Now);
            //休假类别
            Entity.Type.Value = Ddl_Type.SelectedValue;
            //开始时间合成
            Entity.BeginTime.Value = Txt_BeginDate.Text.Trim() + " " + Txt_BeginTime.Text.Trim();
            //截止时间合成
            Entity.EndTime.Value = Txt_EndDate.Text.Trim() + " " + Txt_EndTime.Text.Trim();
            string ErrorMessage = "";
            // An invalid input throws, so Save and Submit stop before any call to _vac.
            if (!ValidPageInput(out ErrorMessage))
            {
                throw new Exception(ErrorMessage);
            }
        }
        /// <summary>
        /// /*验证输入正确性*/
        /// </summary>
        /// <param name="ErrorMessage"></param>
        /// <returns></returns>
        private bool ValidPageInput(out string ErrorMessage)
        {
            // Checks run in a fixed order: type, start date, start time, end date, end time,
            // remark characters, span, period seal, time unit. The first failure returns with its
            // message.
            if (Ddl_Type.SelectedValue == "")
            {
                ErrorMessage = "休假类别不能为空!";
                return false;
            }
            if (DataChecker.ToDate(Txt_BeginDate.Text) == "")
            {
                ErrorMessage = "开始日期为空或不合法!";
                bBeginTimeState = false;
                return false;
            }
            if (DataChecker.ToTime2(Txt_BeginTime.Text) == "")
            {
                ErrorMessage = "开始时间为空或不合法!";
                bBeginTimeState = false;
                return false;
            }
            bBeginTimeState = true;
            // The start is normalised only after both its date and time parse. A failure on the
            // end therefore leaves the start already normalised.
            Entity.BeginTime.Value = DataChecker.ToDateTime(DataChecker.ToDate(Txt_BeginDate.Text) + " " + Txt_BeginTime.Text);
            if (DataChecker.ToDate(Txt_EndDate.Text) == "")
            {
                ErrorMessage = "截止日期为空或不合法!";
                bEndTimeState = false;
                return false;
            }
            if (DataChecker.ToTime2(Txt_EndTime.Text) == "")
            {
                ErrorMessage = "截止时间为空或不合法!";
                bEndTimeState = false;
                return false;
            }
            bEndTimeState = true;
            Entity.EndTime.Value = DataChecker.ToDateTime(DataChecker.ToDate(Txt_EndDate.Text) + " " + Txt_EndTime.Text);
            // An empty remark skips the character check.
            if (Txt_Remark.Text!="")
            {
                if (!TMTools.IsValidStr(Txt_Remark.Text))
                {
                    ErrorMessage = "备注中存在非法字符!";
                    return false;
                }
            }
            // Hours is computed from the normalised start and end with code "02" before the span
            // checks, and CheckWithTimeUnit reads it back as a double.
            Entity.Hours.Value =TMTools.GetTMDays("02",DateTime.Parse(DataChecker.ToDateTime(Entity.BeginTime.Value)),DateTime.Parse(DataChecker.ToDateTime(Entity.EndTime.Value)));
            // CheckDiffDatetime writes its own error text into ErrorMessage.
            if (!TMTools.CheckDiffDatetime(DateTime.Parse(DataChecker.ToDateTime(Entity.BeginTime.Value)), DateTime.Parse(DataChecker.ToDateTime(Entity.EndTime.Value)),out ErrorMessage))
            {
                return false;
            }
            TMTools _tmtools = new TMTools();
            _tmtools.UserSession = UserSession;
            // The seal check needs a TMTools instance carrying the user session, unlike the static
            // checks around it.
            if (!_tmtools.CheckPeriodSeal(DateTime.Parse(DataChecker.ToDateTime(Entity.BeginTime.Value)), DateTime.Parse(DataChecker.ToDateTime(Entity.EndTime.Value))))
            {
                ErrorMessage = "休假业务时间已经封存,无法完成操作!";
                return false;
            }
            if (!TMTools.CheckWithTimeUnit(oTimeUnit, DateTime.Parse(DataChecker.ToDateTime(Entity.BeginTime.Value)), DateTime.Parse(DataChecker.ToDateTime(Entity.EndTime.Value)), double.Parse(DataChecker.ToStr(Entity.Hours.Value)), out  ErrorMessage))
            {
                return false;
            }
            // On success the message is cleared, so FillData throws nothing.
            ErrorMessage = "";
            return true;
        }

        /// <summary>
        /// layout
        /// </summary>
        protected override void Layout()
        {
            // Overrides the EditPage layout hook. It attaches date pickers to both date boxes.
            ReferLoader.LoadDate(Txt_BeginDate);
            ReferLoader.LoadDate(Txt_EndDate);
            this.Txt_Psn.Enabled = false;
            // The lengths fit a ten-character date and a five-character time such as "12:00".
            this.Txt_BeginDate.MaxLength = 10;
            this.Txt_BeginTime.MaxLength = 5;
            this.Txt_EndDate.MaxLength = 10;
            this.Txt_EndTime.MaxLength = 5;
            // Buttons are taken by position: 0 new, 1 save, 2 submit, 3 application info, 4 audit
            // process. Reordering the toolbar items changes which button each flag controls.
            Infragistics.WebUI.UltraWebToolbar.TBarButton BtnNew = this.UltraWebToolbar1.Items[0];
            Infragistics.WebUI.UltraWebToolbar.TBarButton BtnSave = this.UltraWebToolbar1.Items[1];
            Infragistics.WebUI.UltraWebToolbar.TBarButton BtnSubmit = this.UltraWebToolbar1.Items[2];
            Infragistics.WebUI.UltraWebToolbar.TBarButton BtnAppInfo = this.UltraWebToolbar1.Items[3];
            Infragistics.WebUI.UltraWebToolbar.TBarButton BtnAuditProcess = this.UltraWebToolbar1.Items[4];
            // Panel2 and the two extra buttons are shown only for role "1".
            if (Role == "1")
            {
                this.Panel2.Visible = true;
                BtnAppInfo.Visible = true;
                BtnAuditProcess.Visible = true;
            }
            else
            {
                this.Panel2.Visible = false;
                BtnAppInfo.Visible = false;
                BtnAuditProcess.Visible = false;
            }

            // add disables only New, edit enables New, Save and Submit, and submit leaves only New
            // enabled. The role "1" extra buttons are toggled in add and submit but left as they
            // were in edit.
            if (Mode == "add")
            {
                BtnNew.Enabled = false;
                BtnSave.Enabled = true;
                BtnSubmit.Enabled = true;
                if (Role == "1")
                {
                    BtnAppInfo.Enabled = true;
                    BtnAuditProcess.Enabled = true;
                }
            }
            if (Mode == "edit")
            {
                BtnSave.Enabled = true;
                BtnSubmit.Enabled = true;
                BtnNew.Enabled = true;
            }
            if (Mode == "submit")
            {
                BtnNew.Enabled = true;
                BtnSave.Enabled = false;
                BtnSubmit.Enabled = false;
                if (Role == "1")
                {
                    BtnAppInfo.Enabled = false;
                    BtnAuditProcess.Enabled = false;
                }
            }
        }


        /// <summary>
        /// 页面状态设置
        /// </summary>
        private void SetContext()
        {
            _vac.UserSession = UserSession;
            TMTools _tmtools = new TMTools();
            _tmtools.UserSession = UserSession;
            // The time unit is fetched again on every SetContext call, including New and Submit.
            oTimeUnit = _tmtools.GetTmTimeUnit(2);
            if (Mode == "add")
            {
                // A new voucher gets two separate GUIDs: KeyValue as a Guid and VoucherId as a
                // string. It also gets code TM002, type HR.Vac and status 0, and the current user
                // becomes its creator.
                Entity = _vac.New();
                Entity.KeyValue = System.Guid.NewGuid();
                PsnInfo psninfo = new PsnInfo();
                psninfo.UserSession = UserSession;
                hr_hi_person person = psninfo.GetPerson(UserSession.User);
                Entity.Creater.Text = person.cPsn_Name.Text;
                Entity.Creater.Value = person.cPsn_Num.Value;
                // For role "1" the applicant and department default to the current user. Any other
                // role clears PsnIds instead.
                if (Role == "1")
                {
                    Entity.PsnCode.Value = person.cPsn_Num.Value;
                    Entity.PsnCode.Text = person.cPsn_Name.Text;
                    Entity.DptCode.Value = person.cDept_num.Value;
                    Entity.DptCode.Text = person.cDept_num.Text;
                }
                else
                {
                    PsnIds = "";
                }
                Entity.VoucherId.Value = System.Guid.NewGuid().ToString();
                Entity.VoucherCode.Value = "TM002";
                Entity.VoucherType.Value = "HR.Vac";
                Entity.Status.Value = 0;
                Txt_BeginDate.Text = "";
                Txt_EndDate.Text = "";
            }
            else
            {
                // ID comes from EditPage; a missing record throws, and the caller shows the
                // message.
                Entity = _vac.GetEntity(ID);
                if (Entity == null)
                {
                    throw new Exception("该记录不存在或已删除,请退出窗体,刷新后重新进入!");
                }

                //设置可修改标志位
                bBeginTimeState = true;
                bEndTimeState = true;


                if (Role == "1")
                {
                    //获取修改状态下的人员选择IDs
                    PsnIds = _tmtools.GetAppPersonIds(DataChecker.ToStr(Entity.VoucherId.Value), DataChecker.ToStr(Entity.VoucherType.Value));
                }
                //如果单据状态不等于"0"
                if (Entity.Status.Value.ToString() != "0")
                {
                    base.Mode = "submit";
                }

            }

            // Copies the voucher keys into ViewState after either branch, so they always match the
            // current entity.
            VoucherId = DataChecker.ToStr(Entity.VoucherId.Value);
            VoucherType = DataChecker.ToStr(Entity.VoucherType.Value);
        }

        /// <summary>
        /// 保存
        /// </summary>
        private void Save()
        {
            FillData();
            //有数据改变
            bool hasChanged = Entity.HasChanged;
            if (Role == "1")
            {
                // Role "1" saves with the person list posted in txtName_hidden; other roles save
                // the entity alone.
                PsnIds = Request.Form["txtName_hidden"] + "";
                _vac.Save(Entity, PsnIds);
            }
            else
            {
                _vac.Save(Entity);
            }
            // After a save, even of a new voucher, the page stays in edit mode. ShowData runs here
            // and again in PreRender.
            base.Mode = "edit";
            ShowData();
            //有改变
            if (hasChanged)
            {
                // Only a save with real changes reports "changed"; an unchanged save leaves the
                // field as it was.
                hdd_status.Value = "changed";
            }
        }
        /// <summary>
        /// 送审
        /// </summary>
        private void Submit()
        {
            FillData();
            // Marked before the submit call, so the field says "changed" even if Submit then
            // throws.
            hdd_status.Value = "changed";
            if (Role == "1")
            {
                PsnIds = Request.Form["txtName_hidden"] + "";
                _vac.Submit(Entity, PsnIds);
            }
            else
            {
                _vac.Submit(Entity);
            }
            base.Mode = "submit";
            // Sets ID to the voucher id and calls SetContext. Because Mode is no longer "add",
            // SetContext reloads the voucher from the database, recomputes PsnIds for role "1" and
            // keeps submit mode once the status is non-zero.
            ID = DataChecker.ToStr(Entity.VoucherId.Value);
            SetContext();
        }
        /// <summary>
        /// 审批
        /// </summary>
        private void AuditProcess()
        {
            // Writes an inline script that opens the audit history in a modal dialog for this
            // voucher.
            Response.Write("<script language=javascript>");
            Response.Write(" var url = 'Common/AuditProcess.aspx?voucherId=" + Entity.VoucherId.Value.ToString() + "&voucherType=HR.Vac&voucherCode=TM002';");
            Response.Write("window.showModalDialog(url,'','dialogHeight:300px; dialogWidth: 500px; status:no; scroll:no; help:no;'); ");
            Response.Write("</script>");
        }

        /// <summary>
        /// 按钮单击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="be"></param>
        protected void UltraWebToolbar1_ButtonClicked(object sender, ButtonEvent be)
        {
            try
            {
                // Each key is tested separately; a key that matches none does nothing.
                if (be.Button.Key == "save")
                {
                    Save();
                }
                if (be.Button.Key == "new")
                {
                    // New switches to add mode and SetContext builds a fresh voucher in place of
                    // the current one.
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
                // Error 2627 means the voucher's key already exists. The user sees a short notice
                // instead of the database message, and the handler returns early.
                if (ex is DbAccessException)
                {
                    DbAccessException dbException = (DbAccessException)ex;
                    if (dbException.Number == 2627)    //主键重复
                    {
                        MsgBox1.Message = "该单据已保存。";
                        return;
                    }
                }
                string sMsg = "";
                sMsg = ex.Message;
                // For role "0" the message's wording about "some of the persons" is changed to
                // "this person".
                if (Role == "0")
                {
                    sMsg = sMsg.Replace("部分人员", "该人员");
                }
                MsgBox1.Message = sMsg;
            }
            finally
            {
            }
        }
    }
}

/*
 * Runs the leave-request form: it shows a leave request, checks it and saves or submits it.
 * Page_Load reads the role, creates a Leave business object, and for role "3" hides the toolbar
 * and loads the record in read-only form. The first request fills the leave-type list and, through
 * SetContext, either creates a new request or loads the one for the page ID. The record and its
 * time unit are kept in ViewState across postbacks. Save and Submit copy the form into the entity
 * through FillData, which throws with the first failed check from ValidPageInput. PreRender then
 * redraws the form from the entity after any click.
 */
using System;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Infragistics.WebUI.UltraWebToolbar;
using UFIDA.U8.HR.WEB.Common;
using UFIDA.U8.HR.WorkFlow.TM;
using UFIDA.U8.HR.Framework;
using UFIDA.U8.HR.Framework.Biz;
using UFIDA.U8.HR.Framework.Entity;
using UFIDA.U8.HR.Framework.DbAccess;
using UFIDA.U8.HR.Framework.WorkFlow;
using UFIDA.U8.HR.Framework.WebControls;

namespace UFIDA.U8.HR.ESS.Web.WorkFlow
{
    /// <summary>
    /// 所属模块：考勤管理
    /// 功    能：请假登记单
    /// </summary>
    public class LeaveEdit : UFIDA.U8.HR.WEB.Common.EditPage
    {
        protected System.Web.UI.HtmlControls.HtmlForm Form2;
        protected Infragistics.WebUI.UltraWebToolbar.UltraWebToolbar UltraWebToolbar1;
        protected MsgBox MsgBox1;
        protected System.Web.UI.WebControls.Panel Panel1;
        protected System.Web.UI.WebControls.Label Lbl_Status;
        protected TextBoxEx Txt_Psn;
        protected System.Web.UI.WebControls.DropDownList Ddl_Type;
        protected TextBoxEx Txt_BeginDate;
        protected System.Web.UI.WebControls.TextBox Txt_BeginTime;
        protected TextBoxEx Txt_EndDate;
        protected System.Web.UI.WebControls.TextBox Txt_EndTime;
        protected System.Web.UI.WebControls.TextBox Txt_Reason;
        protected System.Web.UI.WebControls.TextBox Txt_Remark;
        protected System.Web.UI.WebControls.Label Lbl_Creater;
        protected System.Web.UI.WebControls.Label Lbl_SubmitOn;
        protected System.Web.UI.WebControls.Label Lbl_Auditor;
        protected System.Web.UI.WebControls.Label Lbl_AuditOn;
        protected System.Web.UI.WebControls.HiddenField hdd_status;
        protected System.Web.UI.WebControls.HiddenField hdd_history;

        /// <summary>
        /// Created again in each Page_Load, and all record reads and writes go through it.
        /// </summary>
        Leave _Leave = null;//请假登记单

        /// <summary>
        /// 角色类型
        /// </summary>
        private string _role
        {
            get
            {
                if (ViewState["role"] == null)
                    return "0";
                else
                    return (string)ViewState["role"];
            }
            set
            {
                ViewState["role"] = value;
            }
        }

        //执行保存的实体
        private HR_TM_Leave_App Entity
        {
            get
            {
                if (ViewState["Entity"] == null)
                {
                    return null;
                }
                else
                {
                    return (HR_TM_Leave_App)(ViewState["Entity"]);
                }
            }
            set
            {
                ViewState["Entity"] = value;
            }
        }

        //取时间单位
        private hr_tm_TimeUnit oTimeUnit
        {
            get
            {
                if (ViewState["oTimeUnit"] == null)
                {
                    return null;
                }
                else
                {
                    return (hr_tm_TimeUnit)(ViewState["oTimeUnit"]);
                }
            }
            set
            {
                ViewState["oTimeUnit"] = value;
            }
        }

        //记录开始日期时间是否合法
        private bool bBeginTimeState = false;

        //记录截至日期时间是否合法
        private bool bEndTimeState = false;


        protected void Page_Load(object sender, System.EventArgs e)
        {
            string path = DataChecker.ToApplicationPath(Request.ApplicationPath);
            UltraWebToolbar1.JavaScriptFileNameCommon = path + "/aspnet_client/infragistics/20053/scripts/ig_shared.js";
            UltraWebToolbar1.JavaScriptFileName = path + "/aspnet_client/infragistics/20053/scripts/ig_webtoolbar2_2.js";
            UltraWebToolbar1.ImageDirectory = path + "/aspnet_client/infragistics/images/";

            Response.Expires = 0;

            // The concatenation turns a missing role into "" instead of null.
            _role = Request.QueryString["role"] + "";

            _Leave = new Leave();
            _Leave.UserSession = base.UserSession;

            //当登记单由审批人或查看人调用时,设置不可更改
            if (_role == "3")
            {
                UltraWebToolbar1.Visible = false;
                Entity = _Leave.GetEntity(this.ID);
                _role = Entity.Role.Value.ToString();
            }

            // The leave-type items are bound only once. They must exist before ShowData sets
            // SelectedValue from the record.
            if (!IsPostBack)
            {
                Init();
                SetContext();
            }

            // Attached again on each request, because event subscriptions do not carry over.
            this.PreRender += new EventHandler(LeaveEdit_PreRender);
        }

        /// <summary>
        /// PreRender runs after the toolbar handlers, so the form shows Entity as those handlers
        /// left it. Entity must not be null here.
        /// </summary>
        private void LeaveEdit_PreRender(object sender, EventArgs e)
        {
            //隐藏域赋值只能在PreRender中完成，在事件处理程序中，表达式被修改时会提示表达式被修改
            hdd_history.Value = string.Format(@"Common/AuditProcess.aspx?voucherId={0}&voucherCode=1&voucherType={1}",
                        DataChecker.ToStr(Entity.VoucherId.Value), DataChecker.ToStr(Entity.VoucherType.Value));

            ShowData();
        }

        #region 相关方法

        //初始化
        private void Init()
        {
            //假类别数据加载
            Ddl_Type.DataSource = _Leave.GetLeaveType();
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

            // An empty begin time sets only the time box to "12:00" and leaves the date box as it
            // is.
            if (DataChecker.ToStr(Entity.BeginTime.Value) == "")
            {
                //一般走不到这个地方
                Txt_BeginTime.Text = "12:00";
            }
            else
            {
                if (bBeginTimeState)
                {
                    Txt_BeginDate.Text = DataChecker.ToDate(Entity.BeginTime.Value);
                    Txt_BeginTime.Text = DataChecker.ToTime2(Entity.BeginTime.Value);
                }
            }
            if (DataChecker.ToStr(Entity.EndTime.Value) == "")
            {
                //一般走不到这个地方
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

            //请求假类别
            if (DataChecker.ToStr(Entity.Type.Value) == "")
            {
                //一般走不到这个地方
                Ddl_Type.SelectedIndex = 0;
            }
            else
            {
                // The stored type must match one of the ccode values loaded by Init.
                Ddl_Type.SelectedValue = DataChecker.ToStr(Entity.Type.Value);
            }

            Lbl_Creater.Text = DataChecker.ToStr(Entity.Creater.Text);
            Lbl_AuditOn.Text = DataChecker.ToDate(Entity.AuditOn.Value);
            Lbl_Auditor.Text = Entity.Auditor.Text;
            Lbl_SubmitOn.Text = DataChecker.ToDate(Entity.SubmitOn.Value);
            Lbl_Status.Text = WorkFlowService.GetStatus(DataChecker.ToStr(Entity.Status.Value));
        }

        //数据填充
        private void FillData()
        {
            // Stores the raw text first, so "2009-09-20" and "08:00" become "2009-09-20 08:00".
            // ValidPageInput then replaces both times with converted values. When a check fails,
            // the exception is thrown after Entity has already been changed.
            Entity.Role.Value = _role;
            
            Entity.Reason.Value = Txt_Reason.Text.Trim();
            Entity.Remark.Value = Txt_Remark.Text.Trim();
            Entity.CreateOn.Value = DataChecker.ToDateTime(System.DateTime.Now);
            Entity.Type.Value = Ddl_Type.SelectedValue;
            Entity.BeginTime.Value = Txt_BeginDate.Text.Trim() + " " + Txt_BeginTime.Text.Trim();
            Entity.EndTime.Value = Txt_EndDate.Text.Trim() + " " + Txt_EndTime.Text.Trim();
           
            string ErrorMessage = "";
            if (!ValidPageInput(out ErrorMessage))
            {
                throw new Exception(ErrorMessage);
            }
        }
        //数据校验
        private bool ValidPageInput(out string ErrorMessage)
        {
            // Checks run in order and the first failure returns its message. Each passing date and
            // time pair is written back to Entity and its flag set, so the duration checks below
            // read the converted values.
            TMTools clsTool;

            //角色类型为1时，检查人员是否为空
            if (_role == "1")
            {
                // Only role "1" has an editable applicant, so only that role requires it and
                // copies it into Entity.
                if (Txt_Psn.Value.Trim() == "")
                {
                    ErrorMessage = "申请人员不能为空!";
                    return false;
                }

                Entity.PsnCode.Value = Txt_Psn.Value.Trim();
                Entity.PsnCode.Text = Txt_Psn.Text.Trim();
            }
            //假类别为空
            if (Ddl_Type.SelectedValue == "")
            {
                ErrorMessage = "请假类别为空或不合法!";
                return false;
            }
            //起始日期为空


            if (DataChecker.ToDate(Txt_BeginDate.Text) == "")
            {
                ErrorMessage = "开始日期为空或不合法!";
                this.bBeginTimeState = false;
                return false;
            }

            if (DataChecker.ToTime2(Txt_BeginTime.Text) == "")
            {
                ErrorMessage = "开始时间为空或不合法!";
                this.bBeginTimeState = false;
                return false;
            }
            // Joins the converted date with the time as typed. ToTime2 is used only as a check.
            Entity.BeginTime.Value = DataChecker.ToDateTime(DataChecker.ToDate(Txt_BeginDate.Text) + " " + Txt_BeginTime.Text);
            this.bBeginTimeState = true;

            //截至日期为空
            if (DataChecker.ToDate(Txt_EndDate.Text) == "")
            {
                ErrorMessage = "截止日期为空或不合法!";
                this.bEndTimeState = false;
                return false;
            }

            if (DataChecker.ToTime2(Txt_EndTime.Text) == "")
            {
                ErrorMessage = "截止时间为空或不合法!";
                this.bEndTimeState = false;
                return false;
            }
            Entity.EndTime.Value = DataChecker.ToDateTime(DataChecker.ToDate(Txt_EndDate.Text) + " " + Txt_EndTime.Text);
            this.bEndTimeState = true;


            //请假原因非法字符校验
            if (Txt_Reason.Text != "")
            {
                if (!TMTools.IsValidStr(Txt_Reason.Text))
                {
                    ErrorMessage = "请假原因中存在非法字符!";
                    return false;
                }
            }
            //备注非法字符校验
            if (Txt_Remark.Text != "")
            {
                if (!TMTools.IsValidStr(Txt_Remark.Text))
                {
                    ErrorMessage = "备注中存在非法字符!";
                    return false;
                }
            }
            //计算请假时长
            Entity.Hours.Value = TMTools.GetTMDays("01", DateTime.Parse(DataChecker.ToDateTime(Entity.BeginTime.Value)), DateTime.Parse(DataChecker.ToDateTime(Entity.EndTime.Value)));

            //对请假时长进行校验

            //首先检查请假时间在时间单位中的的正确性
            if (!TMTools.CheckDiffDatetime(DateTime.Parse(DataChecker.ToDateTime(Entity.BeginTime.Value)), DateTime.Parse(DataChecker.ToDateTime(Entity.EndTime.Value)), out ErrorMessage))
            {
                return false;
            }

            // The sealed-period check needs the user session, so it runs on an instance instead of
            // a static call.
            clsTool = new TMTools();
            clsTool.UserSession = base.UserSession;
            if (!clsTool.CheckPeriodSeal(DateTime.Parse(DataChecker.ToDateTime(Entity.BeginTime.Value)), DateTime.Parse(DataChecker.ToDateTime(Entity.EndTime.Value))))
            {
                ErrorMessage = "请假业务时间已经封存,无法完成操作!";
                return false;
            }

            //接下来判断开始-结束时间差在每天界定（如,2009-09-20 08:00 - 2009-10-05  17:00）是否符合时间单位界限（假设为半天）
            //判断开始日期到结束日期是否都符合时间单位的界限
            if (!TMTools.CheckWithTimeUnit(oTimeUnit, DateTime.Parse(DataChecker.ToDateTime(Entity.BeginTime.Value)), DateTime.Parse(DataChecker.ToDateTime(Entity.EndTime.Value)), TMTools.DateDiff("d", DateTime.Parse(DataChecker.ToDateTime(Entity.BeginTime.Value)), DateTime.Parse(DataChecker.ToDateTime(Entity.EndTime.Value))), out ErrorMessage))
            {
                return false;
            }

            // Success returns an empty message.
            ErrorMessage = "";
            return true;
        }

        /// <summary>
        /// 格式化页面
        /// </summary>
        protected override void Layout()
        {
            // The limits fit a date such as 2009-09-20 (10 characters) and a time such as 08:00 (5
            // characters).
            Txt_BeginDate.MaxLength = 10;
            Txt_BeginTime.MaxLength = 5;
            Txt_EndDate.MaxLength = 10;
            Txt_EndTime.MaxLength = 5;

            // The buttons are found by position: item 0 is Save, 1 is New and 2 is Submit.
            TBarButton Save = UltraWebToolbar1.Items[0];
            TBarButton New = UltraWebToolbar1.Items[1];
            TBarButton Submit = UltraWebToolbar1.Items[2];

            //角色类型为1时加载申请人参照
            if (_role == "1")
            {
                Txt_Psn.Enabled = true;
                ReferLoader.Load(Txt_Psn, "hr_hi_person", "cPsn_Num", "cPsn_Name");
            }
            else
            {
                Txt_Psn.Enabled = false;
            }
            ReferLoader.LoadDate(Txt_BeginDate);
            ReferLoader.LoadDate(Txt_EndDate);


            // In "add" mode Save is disabled. "edit" enables all three buttons, and "submit"
            // enables only Save. Any other mode leaves the buttons unchanged.
            if (Mode == "add")
            {
                Save.Enabled = false;
                New.Enabled = true;
                Submit.Enabled = true;
            }

            if (Mode == "edit")
            {
                New.Enabled = true;
                Submit.Enabled = true;
                Save.Enabled = true;
            }
            if (Mode == "submit")
            {
                Save.Enabled = true;
                New.Enabled = false;
                Submit.Enabled = false;
            }
        }

        //设置上下文
        private void SetContext()
        {
            //取时间单位，假设只有一个细则
            TMTools clsTool = new TMTools();
            clsTool.UserSession = base.UserSession;

            oTimeUnit = clsTool.GetTmTimeUnit(1);
            _Leave.UserSession = base.UserSession;
            //增加
            if (Mode == "add")
            {
                // KeyValue and VoucherId each get their own new GUID. The creator is always the
                // current user's person record. Except for role "1", the applicant and department
                // are also taken from the current user.
                Entity = _Leave.New();
                Entity.KeyValue = Guid.NewGuid();

                PsnInfo oPsnInfo = new PsnInfo();
                oPsnInfo.UserSession = base.UserSession;
                hr_hi_person oPerson = oPsnInfo.GetPerson(UserSession.User);

                Entity.Creater.Text = oPerson.cPsn_Name.Text;
                Entity.Creater.Value = oPerson.cPsn_Num.Value;
                //角色类型不为1时以当前用户初始化申请人和部门
                if (_role != "1")
                {
                    Entity.PsnCode.Value = oPerson.cPsn_Num.Value;
                    Entity.PsnCode.Text = oPerson.cPsn_Name.Text;
                    Entity.DptCode.Value = oPerson.cDept_num.Value;
                    Entity.DptCode.Text = oPerson.cDept_num.Text;
                }
                Entity.VoucherId.Value = Guid.NewGuid().ToString();
                // This code and type match the ones AuditProcess puts in its dialog URL.
                Entity.VoucherCode.Value = "TM001";
                Entity.VoucherType.Value = "HR.Leave";
                Entity.Status.Value = 0;
                // Clears the date boxes left from a previous record when New is clicked.
                Txt_BeginDate.Text = "";
                Txt_EndDate.Text = "";
            }
            //修改
            else
            {
                // Loaded records set both flags, so ShowData fills the date and time boxes from
                // the stored values.
                Entity = _Leave.GetEntity(ID);
                this.bBeginTimeState = true;　//原始记录不需要检查时间格式
                this.bEndTimeState = true;　　//原始记录不需要检查时间格式

                //如果数据提交则设定为Submit态
                if (Entity != null && Entity.Status.Value.ToString() != "0")
                {
                    Mode = "submit";
                }

                if (Entity == null)
                {
                    throw new Exception("该记录不存在或已删除,请退出窗体,刷新后重新进入!");
                }
            }
        }

        /// <summary>
        /// 保存
        /// </summary>
        private void Save()
        {
            //如果数据校验出现异常,
            FillData();
            // Captured before saving and used to set hdd_status afterwards.
            bool changed = Entity.HasChanged;

            // After saving, the page switches to edit mode and redraws the form.
            _Leave.Save(Entity);

            Mode = "edit";
            ShowData();

            if (changed)
                hdd_status.Value = "changed";
        }

        /// <summary>
        /// 提交
        /// </summary>
        private void Submit()
        {
            //如果数据校验出现异常,
            FillData();

            // Set before _Leave.Submit, so the flag stays "changed" even when submitting throws.
            hdd_status.Value = "changed";
            _Leave.Submit(Entity);

            //更新界面
            Mode = "submit";
            this.ID = DataChecker.ToStr(Entity.VoucherId.Value);
            SetContext();
        }

        //查看审批进程
        private void AuditProcess()
        {
            // Writes an inline script into the response that opens the audit history in a 500×300
            // modal dialog for this voucher.
            Response.Write("<script language=javascript>");
            Response.Write(@" var url = 'Common/AuditProcess.aspx?voucherId=" + Entity.VoucherId.Value.ToString() + @"&voucherType=HR.Leave&voucherCode=TM001';");
            Response.Write(@"window.showModalDialog(url,'','dialogHeight:300px; dialogWidth: 500px; status:no; scroll:no; help:no;'); ");

            Response.Write("</script>");
        }


        #endregion

        #region 事件处理程序

        /// <summary>
        /// Buttons are matched by key: "save", "new", "submit" and "auditProcess". "new" sets add
        /// mode and builds a fresh record through SetContext. Exceptions become a message box.
        /// DbAccessException number 2627 gets the fixed already-saved text. For role "0", the
        /// message text "部分人员" is replaced with "该人员".
        /// </summary>
        protected void UltraWebToolbar1_ButtonClicked(object sender, Infragistics.WebUI.UltraWebToolbar.ButtonEvent be)
        {
            try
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
                catch (Exception e)
                {
                    if (e is DbAccessException)
                    {
                        DbAccessException error = (DbAccessException)e;
                        if (error.Number == 2627)
                        {
                            MsgBox1.Message = "该单据已保存。";
                            return;
                        }
                    }
                    string strTmp = "";
                    strTmp = e.Message;
                    //部门权限时
                    if (this._role == "0")
                    {
                        strTmp = strTmp.Replace("部分人员", "该人员");
                    }
                    MsgBox1.Message = strTmp;
                }
            }
            finally
            {
            }
        }
        #endregion
    }
}

/*
 * Runs the edit page for one HR approval form. On every request Page_Load reads the business type
 * and role from the query string and builds an HMBiz object for them. On the first request it
 * loads the record by the page ID into ViewState, then binds the voucher. The toolbar handler
 * sends Save, New and Submit to their methods, and each reloads and rebinds the entity after
 * writing. PreRender runs after those clicks: it does the employee-number lookup that the client
 * asks for through hdd_getInfo, fills the audit-history link, and releases the save lock that Save
 * takes.
 */
using System;
using System.Data;
using System.Drawing;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Infragistics.WebUI.UltraWebToolbar;
using UFIDA.U8.HR.WEB.Common;

using UFIDA.U8.HR.Framework;
using UFIDA.U8.HR.Framework.EM;
using UFIDA.U8.HR.Framework.Entity;
using UFIDA.U8.HR.Framework.DbAccess;
using UFIDA.U8.HR.Framework.Biz;
using UFIDA.U8.HR.WorkFlow.HM;
using UFIDA.U8.HR.Framework.WorkFlow;
using UFIDA.U8.HR.Framework.WebControls;



namespace UFIDA.U8.HR.ESS.Web.WorkFlow
{
    /// <summary>
    /// 所属模块：人事报批
    /// 功    能：人事报批单页面
    /// </summary>
    public class HMEdit : UFIDA.U8.HR.WEB.Common.EditPage
    {
        protected System.Web.UI.HtmlControls.HtmlForm Form2;
        protected Infragistics.WebUI.UltraWebToolbar.UltraWebToolbar UltraWebToolbar1;
        protected MsgBox MsgBox1;
        protected System.Web.UI.WebControls.Label lbl_title;
        protected System.Web.UI.WebControls.Label Lbl_Status;
        protected System.Web.UI.WebControls.Panel Panel1;
        protected Voucher Voucher1;
        protected System.Web.UI.WebControls.Label Lbl_SubmitBy;
        protected System.Web.UI.WebControls.Label Lbl_SubmitOn;
        protected System.Web.UI.WebControls.Label Lbl_AuditBy;
        protected System.Web.UI.WebControls.Label Lbl_AuditOn;
        protected System.Web.UI.WebControls.HiddenField hdd_status;
        protected System.Web.UI.WebControls.HiddenField hdd_getInfo;
        protected System.Web.UI.WebControls.HiddenField hdd_history;
        protected System.Web.UI.WebControls.Button btn_getInfo;

        ICache cab = MemoryCache.Instance();
        /// <summary>
        /// Rebuilt in every Page_Load from the current role and business type, and all reads and
        /// writes of the record go through it.
        /// </summary>
        HMBiz hm = null;

        private string _BizType;
        /// <summary>
        /// Empty or missing in the query means Page_Load copies it from the loaded entity's
        /// cBusinessID.
        /// </summary>
        private string BizType
        {
            get { return _BizType; }
            set { _BizType = value; }
        }
        /// <summary>
        /// Cached in the shared MemoryCache under "account.bizType", so account "001" with type "5"
        /// uses key "001.5". Only the first request for a key asks HMService, and later requests
        /// read the cached name.
        /// </summary>
        private string BizName
        {
            get
            {
                ICache aCab = MemoryCache.Instance();

                string aKey = base.UserSession.Account + "." + BizType;
                if (!aCab.Contains(aKey))
                {
                    HMService aService = new HMService();
                    aService.UserSession = base.UserSession;
                    aCab.Add(aKey, aService.GetBizName(BizType));
                }
                return DataChecker.ToStr(aCab.GetValue(aKey));
            }
        }
        /// <summary>
        /// Read again from the query string on every access. Role "3" hides the whole toolbar in
        /// PreRender.
        /// </summary>
        private string Role
        {
            get
            {
                return Request.QueryString["role"] ;
            }
        }

        //记录实体
        private hr_hi_busData Entity
        {
            // Kept in ViewState, so the record loaded on the first request is rebuilt on each
            // postback without another query.
            get
            {
                if (ViewState["Entity"] == null)
                {
                    return null;
                }
                else
                {
                    return (hr_hi_busData)(ViewState["Entity"]);
                }
            }
            set
            {
                ViewState["Entity"] = value;
            }
        }

        /// <summary>
        /// 页面装载事件处理程序
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            _BizType = DataChecker.ToStr(Request.QueryString["bizType"]);

            // Hidden by a style instead of Visible = false, so ASP.NET still renders the button
            // into the page.
            this.btn_getInfo.Style.Add("display", "none");

            string path = DataChecker.ToApplicationPath(Request.ApplicationPath);
            UltraWebToolbar1.JavaScriptFileNameCommon = path + "/aspnet_client/infragistics/20053/scripts/ig_shared.js";
            UltraWebToolbar1.JavaScriptFileName = path + "/aspnet_client/infragistics/20053/scripts/ig_webtoolbar2_2.js";
            UltraWebToolbar1.ImageDirectory = path + "/aspnet_client/infragistics/images/";

            // Makes the response expire at once, so the browser does not reuse a cached copy of
            // the form.
            Response.Expires = 0;

            // Must be built before SetContext, which loads the record through it.
            hm = new HMBiz(Role, BizType);
            hm.UserSession = base.UserSession;

            // Postbacks skip the load and use the entity restored from ViewState.
            if (!IsPostBack)
            {
                SetContext();
            }
            // Entity must already be set here. It comes from SetContext on the first request and
            // from ViewState after that.
            if (BizType == "")
            {
                BizType = Entity.cBusinessID.Value.ToString();
                hm.BizType = BizType;
            }

            // Event subscriptions do not outlive a request, so the handler is attached again on
            // each one.
            this.PreRender += new EventHandler(HMEdit_PreRender);

            // Page_Load runs before postback events, so the voucher is bound here from the stored
            // entity, and button handlers that change Entity bind it again.
            ShowData();
        }

        private void HMEdit_PreRender(object sender, EventArgs e)
        {
            TextBoxEx cpsn_num = (TextBoxEx)Voucher1.FindControl("cpsn_num");
            try
            {
                // The client sets "get" to ask for defaults for the chosen employee number. After
                // Validate passes, SetDefautInfo fills Entity, the voucher is bound again, and the
                // flag is cleared. Save and Submit return early while the flag is set, so a lookup
                // request never writes.
                if (hdd_getInfo.Value == "get")
                {
                    hm.Validate(cpsn_num.Value.ToString());
                    hm.SetDefautInfo(Entity, cpsn_num.Value);
                    ShowData();
                    hdd_getInfo.Value = "";
                }
                //隐藏域赋值只能在PreRender中完成，在事件处理程序中，表达式被修改时会提示表达式被修改
                hdd_history.Value = string.Format(@"Common/AuditProcess.aspx?voucherId={0}&voucherCode=1&voucherType={1}",
                            DataChecker.ToStr(Entity.VoucherId.Value), DataChecker.ToStr(Entity.VoucherType.Value));
                //当角色为 3（审批） 时，隐藏toolbar区而不是只针对功能键处理
                if (Role == "3")
                {
                    UltraWebToolbar1.Visible = false;
                }
            }
            catch (Exception ex)
            {
                cpsn_num.Value = "";
                cpsn_num.Text = "";
                MsgBox1.Message = ex.Message;
            }
            finally
            {
                // Runs on every request. It attaches getInfo() to both the visible and the hidden
                // employee inputs. It also releases the "save-" lock that Save takes, so the lock
                // is held only from the click until PreRender.
                cpsn_num = (TextBoxEx)Voucher1.FindControl("cpsn_num");
                cpsn_num.Attributes.Add("onchange", "getInfo();");
                cpsn_num.Hidden.Attributes.Add("onchange", "getInfo();");
                //解锁
                Locker.UnLock("save-" + Entity.VoucherId);
            }
        }


        protected void Prerender(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 显示数据
        /// </summary>
        private void ShowData()
        {
            // Bound as a two-column voucher with 120-pixel labels and boxes. View and Entity must
            // both be set before DataBind.
            lbl_title.Text = BizName;
            Voucher1.LabelWidth = Unit.Pixel(120);
            Voucher1.TextWidth = Unit.Pixel(120);
            Voucher1.BorderColor = System.Drawing.Color.White;
            Voucher1.Col = 2;
            EntityView ev = hm.GetEntityView();

            Voucher1.View = ev;
            Voucher1.Entity = Entity;
            Voucher1.DataBind();

            //加载跟随效果
            ReferLoader.Load(Voucher1);

            //加载底下的制单人和制单日期
            Lbl_SubmitBy.Text = Entity.SubmitBy.Text;
            // Submit and audit dates are shown through DataChecker.ToDate. The names come from the
            // fields' Text parts.
            Lbl_SubmitOn.Text = DataChecker.ToDate(Entity.SubmitOn.Value);
            Lbl_AuditBy.Text = Entity.AuditBy.Text;
            Lbl_AuditOn.Text = DataChecker.ToDate(Entity.AuditOn.Value);
        }

        /// <summary>
        /// 格式化页面
        /// </summary>
        protected override void Layout()
        {
            // The buttons are found by position: item 0 is Save, 1 is New and 2 is Submit.
            // Reordering the toolbar would wire the wrong buttons.
            TBarButton Save = UltraWebToolbar1.Items[0];
            TBarButton New = UltraWebToolbar1.Items[1];
            TBarButton Submit = UltraWebToolbar1.Items[2];

            // A new record disables Save. Status "0" enables all three buttons, and any other
            // status leaves only Save enabled.
            if (Entity.State == EntityState.New)
            {
                Save.Enabled = false;
                New.Enabled = true;
                Submit.Enabled = true;
            }
            else
            {
                Save.Enabled = true;
                if (DataChecker.ToStr(Entity.Status.Value) == "0")
                {
                    New.Enabled = true;
                    Submit.Enabled = true;
                }
                else
                {
                    New.Enabled = false;
                    Submit.Enabled = false;
                }
            }
            Lbl_Status.Text = WorkFlowService.GetStatus(DataChecker.ToStr(Entity.Status.Value));
        }

        //设置上下文
        private void SetContext()
        {
            //修改
            Entity = hm.GetEntity(ID);
            // Page_Load does not catch this exception, so a missing record stops the request.
            if (Entity == null)
            {
                //一般情况下不可能存在
                throw new Exception("该记录不存在或已删除。");
            }

        }

        /// <summary>
        /// CheckJZ runs first. The record is then replaced with the one hm returns for an empty id
        /// and bound again.
        /// </summary>
        private void New()
        {
            base.CheckJZ();

            Entity = hm.GetEntity("");
            ShowData();

        }

        /// <summary>
        /// 保存
        /// </summary>
        private void Save()
        {
            //后台校验
            if (Locker.Lock("save-" + Entity.VoucherId))
            {
                base.CheckJZ();

                if (hdd_getInfo.Value != "")
                {
                    return;
                }

                // Copies the voucher's inputs into Entity. Nothing is written when no field
                // changed. After a write the record is read back so the page shows the stored
                // values.
                Voucher1.FillEntity();
                if (Entity.HasChanged)
                {
                    hm.Save(Entity);

                    //说明数据已修改，故需要重新查询再绑定
                    Entity = hm.GetEntity(Entity.VoucherId.Value.ToString());
                    ShowData();

                    hdd_status.Value = "changed";
                }
            }
        }

        /// <summary>
        /// 提交
        /// </summary>
        private void Submit()
        {
            //check 
            if (hdd_getInfo.Value != "")
            {
                // A pending employee lookup blocks Submit, the same way it blocks Save.
                return;
            }

            base.CheckJZ();

            Voucher1.FillEntity();

            // Set before hm.Submit, so the flag stays "changed" even when submitting throws.
            hdd_status.Value = "changed";

            hm.Submit(Entity);

            //说明数据已修改，故需要重新查询再绑定
            Entity = hm.GetEntity(Entity.VoucherId.Value.ToString());
            ShowData();
        }


        #region 事件处理程序

        /// <summary>
        /// Buttons are matched by key ("save", "new", "submit"). Any exception becomes a message
        /// box, and DbAccessException number 2627 gets the fixed already-saved text instead of its
        /// own message.
        /// </summary>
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
                    New();
                }

                if (be.Button.Key == "submit")
                {
                    Submit();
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
                MsgBox1.Message = e.Message;
            }
            finally
            {
            }
        }

        #endregion
    }
}

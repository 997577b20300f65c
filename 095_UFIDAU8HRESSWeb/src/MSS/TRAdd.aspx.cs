/*
 * A page that adds or edits one training demand entity (hr_tr_demand) through a Voucher form, in a
 * manager or employee variant chosen by Session["TRDemandType"]. Page_Load builds a TrDemand
 * business object on every request and creates or loads the entity only on first load. It then
 * lays out the voucher on every request, and the entity is carried between postbacks in ViewState.
 * The toolbar's "save" copies the form into the entity and saves it, which puts the page in edit
 * mode. "new" starts a fresh entity, and errors from either action show in MsgBox1.
 */
namespace UFIDA.U8.HR.ESS.Web.MSS {
   using System;
   using System.Drawing;
   using System.Web;
   using System.Web.UI.WebControls;
   using System.Web.UI.HtmlControls;
   using Infragistics.WebUI.UltraWebToolbar;
   using UFIDA.U8.HR.WEB.Common;
   using UFIDA.U8.HR.Biz.SS;
   using UFIDA.U8.HR.Framework;
   using UFIDA.U8.HR.Framework.Biz;
   using UFIDA.U8.HR.Framework.Entity;
   using UFIDA.U8.HR.Framework.WebControls;
   using UFIDA.U8.HR.Framework.EM;


   public class TRAdd : UFIDA.U8.HR.WEB.Common.EditPage {
      protected HtmlForm Form1;
      protected Infragistics.WebUI.UltraWebToolbar.UltraWebToolbar UltraWebToolbar1;
      protected Panel Panel1;
      protected Voucher Voucher1;
      protected HiddenField hdd_status;
      protected MsgBox MsgBox1;

      /// <summary>
      /// This is recomputed on every request in Page_Load and defaults to false.
      /// </summary>
      private Boolean IsManager = false;

      /// <summary>
      /// Returns one of two fixed module keys, depending on whether the session value is exactly
      /// "manager". The session value must be set, since ToString on a missing entry throws.
      /// </summary>
      protected override string ModuleId {
         get {
            if (Session["TRDemandType"].ToString() == "manager") {
               return "93D68FF3-EB1F-4ABC-96F7-51D557439007";
            }
            else {
               return "93D68FF3-EB1F-4ABC-96F7-51D557439014";
            }
         }
      }

      /// <summary>
      /// This is null until SetContext runs. Because it lives in ViewState, the entity type must be
      /// serializable.
      /// </summary>
      private hr_tr_demand Entity {
         get {
            if (ViewState["Entity"] == null) {
               return null;
            }
            else {
               return (hr_tr_demand)ViewState["Entity"];
            }
         }
         set {
            ViewState["Entity"] = value;
         }
      }

      /// <summary>
      /// This is rebuilt on every request in Page_Load and not persisted.
      /// </summary>
      private TrDemand demand = null;

      protected void Page_Load(object sender, System.EventArgs e) {
         // 在此处放置用户代码以初始化页面
         Response.Expires = 0;
         if (Session["TRDemandType"].ToString() == "manager") {
            IsManager = true;
         }
         demand = new TrDemand(IsManager);
         demand.UserSession = UserSession;

         // With the voucher's view state off, it holds nothing between requests. ShowData must
         // therefore rebuild its layout and data every time, which is why it runs outside the
         // IsPostBack check.
         Voucher1.EnableViewState = false;
         if (!(IsPostBack)) {
            SetContext();
         }
         ShowData();
      }

      private void Init() {
      }

      private void ShowData() {

         // 布局VOucher
         Voucher1.LabelWidth = Unit.Pixel(120);
         Voucher1.TextWidth = Unit.Pixel(120);
         Voucher1.BorderColor = Color.White;
         Voucher1.Col = 2;

         EntityView view = GetEntityView("hr_tr_demand");

         // Employees get the department, filler, demand type, headcount and demand person fields
         // as read-only; managers can edit them.
         if (!IsManager) {
            view.Items["rdemandcmp"].ReadOnly = true;

            view.Items["rfillinPsn"].ReadOnly = true;
            view.Items["rDemandType"].ReadOnly = true;
            view.Items["rDemandType"].ReadOnly = true;
            view.Items["idemandpsnnum"].ReadOnly = true;
            view.Items["vdemandpsn"].ReadOnly = true;
         }

         // The filler field is hidden for every user, but its value stays on the entity.
         view.Items["rfillinPsn"].IsDisplay = false;

         Voucher1.View = view;
         Voucher1.Entity = Entity;

         Voucher1.DataBind();

         ReferLoader.Load(Voucher1);
      }

      /// <summary>
      /// In add mode the first toolbar button is disabled. Otherwise the second button is disabled
      /// when the type is "1", or when it is "3" and was filled in by another user; in any other
      /// case the first button is enabled. For example, type "3" with filler "A" and current user
      /// "B" disables the second button. Outside add mode, Entity must not be null here.
      /// </summary>
      protected override void Layout() {
         TBarButton btnSave = UltraWebToolbar1.Items[0];
         TBarButton nSave = UltraWebToolbar1.Items[1];
         if (Mode == "add") {
            btnSave.Enabled = false;
         }
         else {
            if (DataChecker.ToStr(Entity.rDemandType.Value) == "1"
                || (DataChecker.ToStr(Entity.rDemandType.Value) == "3"
                    && DataChecker.ToStr(Entity.rfillinPsn.Value) != UserSession.User)) {
               nSave.Enabled = false;
            }
            else {
               btnSave.Enabled = true;
            }
         }
      }

      /// <summary>
      /// In add mode the new demand is prefilled from the current user's person record. This fills
      /// in the department, the filler, the session date and the user's own name as the demand
      /// person. It also sets type "2" for managers or "3" for employees, satisfaction state "1"
      /// and a headcount of 1.
      /// </summary>
      private void SetContext() {
         if (Mode == "add") {
            Entity = demand.NewDemand();
            PsnInfo psnInfo = new PsnInfo();
            psnInfo.UserSession = UserSession;
            hr_hi_person person = psnInfo.GetPerson(UserSession.User);
            Entity.rdemandcmp.Value = person.cDept_num.Value;
            Entity.rdemandcmp.Text = person.cDept_num.Text;
            Entity.rfillinPsn.Value = person.cPsn_Num.Value;
            Entity.rfillinPsn.Text = person.cPsn_Name.Value.ToString();
            Entity.dfillin.Value = UserSession.Date;
            Entity.vdemandpsn.Value = person.cPsn_Name.Value.ToString();
            if (IsManager) {
               Entity.rDemandType.Value = "2";
               Entity.rDemandType.Text = "部门";
            }
            else {
               Entity.rDemandType.Value = "3";
               Entity.rDemandType.Text = "员工";
            }
            Entity.rsatisfystate.Value = "1";
            Entity.rsatisfystate.Text = "未满足";
            Entity.idemandpsnnum.Value = 1;
         }
         else {
            Entity = demand.GetDemand(ID);
            if (Entity == null) {
               // On first load this is raised from Page_Load with no catch around it. From the
               // "new" button, it is caught and shown in MsgBox1.
               throw new Exception("该记录不存在或已删除,请退出窗体,刷新后重新进入!");
            }
         }
      }

      private void Save() {
         CheckJZ();
         // 从页面得到对象
         Voucher1.FillEntity();
         bool bHasChanged;

         // The check runs after FillEntity, so it tests the value just posted. The value is
         // rejected whether it arrives as the code "1" or as the text "公司".
         if (DataChecker.ToStr(Entity.rDemandType.Value) == "1"
             || DataChecker.ToStr(Entity.rDemandType.Value) == "公司") {
            throw new BizException("您没有提交类型为公司的培训需求的权限。");
         }

         // The flag is read before demand.Save is called, and hdd_status becomes "changed" only
         // when it was true.
         bHasChanged = Entity.HasChanged;
         //保存
         demand.Save(Entity);
         // 更改成编辑状态
         Mode = "edit";
         // The voucher is redrawn so it shows the saved entity in edit mode.
         ShowData();
         if (bHasChanged) {
            hdd_status.Value = "changed";
         }
      }

      #region Web 窗体设计器生成的代码

      override protected void OnInit(EventArgs e) {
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
      private void InitializeComponent() {
         this.UltraWebToolbar1.ButtonClicked += new Infragistics.WebUI.UltraWebToolbar.UltraWebToolbar.ButtonClickedEventHandler(this.UltraWebToolbar1_ButtonClicked);

      }

      #endregion

      /// <summary>
      /// Both keys are tested independently. "new" switches to add mode, builds a fresh entity and
      /// reloads the voucher through LoadEntity.
      /// </summary>
      private void UltraWebToolbar1_ButtonClicked(object sender, Infragistics.WebUI.UltraWebToolbar.ButtonEvent be) {
         try {
            if (be.Button.Key == "save") {
               Save();
            }
            if (be.Button.Key == "new") {
               Mode = "add";
               SetContext();
               Voucher1.Entity = Entity;
               Voucher1.LoadEntity();
            }
         }
         catch (Exception ex) {
            MsgBox1.Message = ex.Message;
         }
         finally {
         }
      }
   }
}

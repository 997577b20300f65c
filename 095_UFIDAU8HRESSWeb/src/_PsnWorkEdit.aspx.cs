/*
 * Edits one work-status record for the user, held as an hr_hi_work entity in view state. On the
 * first load, SetContext creates a new entity in add mode or reads the record by ID. Every request
 * then redraws Voucher1 from that entity and loads its references. The save button fills the
 * entity from the voucher, saves it and switches to edit mode; the add button switches to add mode
 * and shows a fresh entity. Errors from loading or from buttons are shown in MsgBox1.
 */
namespace UFIDA.U8.HR.ESS.Web 
{
	using System;
	using System.Data.SqlClient;
	using System.Drawing;
	using System.Web;
	using System.Web.SessionState;
	using System.Web.UI;
	using System.Web.UI.HtmlControls;
	using System.Web.UI.WebControls;
	using Infragistics.WebUI.UltraWebToolbar;
	using UFIDA.U8.HR.WEB.Common;
	using UFIDA.U8.HR.Biz.SS;
	using UFIDA.U8.HR.Framework;
	using UFIDA.U8.HR.Framework.WebControls;
	using UFIDA.U8.HR.Framework.EM;
	using UFIDA.U8.HR.Framework.DbAccess;
	using UFIDA.U8.HR.Framework.Biz;
	using UFIDA.U8.HR.Framework.Entity;

	/// <summary>
	/// _PsnWorkEdit 的摘要说明。
	/// </summary>
	public class _PsnWorkEdit : UFIDA.U8.HR.WEB.Common.EditPage 
	{
        /// <summary>
        /// Null until SetContext assigns it; because it lives in view state, the entity must be
        /// serializable to survive postbacks.
        /// </summary>
        private UFIDA.U8.HR.Framework.Entity.hr_hi_work Entity {
			get {
				if(ViewState["Entity"]==null) {
					return null;
				} else {
					return (UFIDA.U8.HR.Framework.Entity.hr_hi_work)ViewState["Entity"];
				}
			}
			set {
				ViewState["Entity"]=value;
			}
		}
		
		/// <summary>
		/// 我的工作状况业务对象
		/// </summary>
		private PsnWork pWork;
		protected System.Web.UI.HtmlControls.HtmlForm Form1;
		protected MsgBox MsgBox1;
		protected Infragistics.WebUI.UltraWebToolbar.UltraWebToolbar UltraWebToolbar1;
		protected System.Web.UI.WebControls.Panel Panel1;
		protected UFIDA.U8.HR.Framework.WebControls.Voucher Voucher1;
		/// <summary>
		/// 处理网页加载的事件
		/// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
		protected void Page_Load(object sender, System.EventArgs e) {
			//如果返回上一页，不从缓存取
			Response.Expires = 0;

			// Built on every request from U8Login, then given the user session before any load or
			// save.
			pWork = new PsnWork(U8Login);
			pWork.UserSession = UserSession;
			// With no view state, Voucher1 is rebuilt by ShowData on every request, postbacks
			// included.
			Voucher1.EnableViewState = false;
			
			try {
				if(!IsPostBack) {
					// Only the first load picks the entity; later postbacks reuse the one kept in
					// view state.
					SetContext();
				}
				// Runs after SetContext, so on the first load Entity is already set when the
				// voucher binds.
				ShowData();
			}
			catch(Exception ex) {
				MsgBox1.Message = ex.Message;
			}

		}

		/// <summary>
		/// 页面初始化
		/// </summary>
		private void Init() {
		}

		/// <summary>
		/// 显示数据
		/// </summary>
		private void ShowData() {
			// Two columns with 120-pixel labels and 120-pixel text boxes.
			Voucher1.LabelWidth = Unit.Pixel(120);
            Voucher1.TextWidth = Unit.Pixel(120);
			Voucher1.BorderColor = Color.White;
			Voucher1.Col = 2;
			EntityView view=this.GetEntityView("hr_hi_work");
			// blastflag is forced to be displayed whatever the view defines for it.
			view.Items["blastflag"].IsDisplay = true;
			Voucher1.View= view;
            // Null if SetContext never ran; otherwise this is the object that Save later fills and
            // stores.
            Voucher1.Entity = Entity;
			Voucher1.DataBind();
			//加载、设置参照
			ReferLoader.Load(Voucher1);
		}

		/// <summary>
		/// 根据数据状态，设置页面访问权限
		/// </summary>
		protected override void Layout() {
			TBarButton save = UltraWebToolbar1.Items[0];//保存按钮
			TBarButton add =UltraWebToolbar1.Items[1];//增加按钮
			// Save is disabled in add mode and enabled in every other mode.
			if(this.Mode == "add")
			{
				save.Enabled = false;
			}
			else
			{
				save.Enabled = true;
			}
		}

		private void SetContext() {
			// Add mode creates a new entity; any other mode reads the record with this.ID, and a
			// missing record throws, which the caller shows in MsgBox1.
			if (Mode == "add")
			{
				Entity = pWork.NewWork();
			}
			else
			{
				Entity = pWork.GetWork(this.ID);
				if (Entity == null)
				{
					throw new Exception("该条记录已删除");
				}
			}
		}

		private void Save() {
			// CheckJZ runs first, so an exception from it stops the save before the entity is
			// filled.
			this.CheckJZ();
			// Copies the user's input from the voucher before Entity is passed to Save.
			Voucher1.FillEntity();
			pWork.Save(Entity,Mode);
			// Rebinds the voucher after saving.
			ShowData();
		}

        #region Web 窗体设计器生成的代码
        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        protected override void OnInit(EventArgs e)
        {
            //
            // CODEGEN: 该调用是 ASP.NET Web 窗体设计器所必需的。
            //
            InitializeComponent();
            base.OnInit(e);
        }

        /// <summary>
        /// 设计器支持所需的方法
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.UltraWebToolbar1.ButtonClicked += new Infragistics.WebUI.UltraWebToolbar.UltraWebToolbar.ButtonClickedEventHandler(this.UltraWebToolbar1_ButtonClicked);

        }
        #endregion

        /// <summary>
        /// 按钮单击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="be"></param>
        private void UltraWebToolbar1_ButtonClicked(object sender, Infragistics.WebUI.UltraWebToolbar.ButtonEvent be)
        {
            // Button events run after Page_Load, so ShowData has already bound the voucher before
            // either branch runs.
            try 
            {	
            //保存
            if(be.Button.Key == "save")
            {
                Save();
                // After a save the page switches to edit mode, and Layout then re-enables the save
                // button.
                Mode = "edit";
                Layout();
            }
            //增加
            if(be.Button.Key == "add")
                {
                    this.Mode = "add";
                    // In add mode SetContext replaces Entity with a new one, so the voucher is
                    // pointed at it and reloaded over the data bound during Page_Load.
                    SetContext();
                    Voucher1.Entity=Entity;
                    Voucher1.LoadEntity();
            }				
            }
            catch (Exception ex) 
            {
                MsgBox1.Message = ex.Message;
            }
            finally
            {
            }
        }
	}
}

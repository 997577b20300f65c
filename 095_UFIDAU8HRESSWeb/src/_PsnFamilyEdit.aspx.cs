/*
 * Edits one family member record through a Voucher form. The record is kept in ViewState: the
 * first request creates a new one in add mode or loads it by ID otherwise. Because the voucher
 * keeps no view state, every request rebinds it from that record. The toolbar's "save" key fills
 * the record from the form, saves it in the current mode and switches to edit; "add" replaces the
 * record with a fresh one.
 */
using System.Drawing;

namespace UFIDA.U8.HR.ESS.Web
{
	using System;
	using System.Drawing;
	using System.Web;
	using System.Web.UI;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;

	using UFIDA.U8.HR.WEB.Common;
	using UFIDA.U8.HR.Biz.SS;
	using UFIDA.U8.HR.Framework.Entity;
	using UFIDA.U8.HR.Framework.EM;
	using UFIDA.U8.HR.Framework;
    using Infragistics.WebUI.UltraWebToolbar;

	/// <summary>
	///		_PsnFamilyEdit 的摘要说明。
	/// </summary>
	public class _PsnFamilyEdit : EditPage
	{
		protected MsgBox MsgBox1;

		PsnFamily pFamily;
		protected System.Web.UI.HtmlControls.HtmlForm Form1;
		protected Infragistics.WebUI.UltraWebToolbar.UltraWebToolbar UltraWebToolbar1;
		protected System.Web.UI.WebControls.Panel Panel1;
		protected UFIDA.U8.HR.Framework.WebControls.Voucher Voucher1;

		private hr_hi_family Entity
		{
			get
			{
				if (this.ViewState["Entity"] == null)
				{
					return null;
				}
				else
				{
					return (hr_hi_family)this.ViewState["Entity"];
				}
			}
			set
			{
				this.ViewState["Entity"] = value;
			}
		}

		protected void Page_Load(object sender, System.EventArgs e)
		{
			Response.Expires = 0;
			pFamily = new PsnFamily( this.U8Login);
			pFamily.UserSession = this.UserSession;
			// With view state off, the voucher's layout and values must be rebuilt on each
			// request, which is why ShowData also runs on postbacks.
			Voucher1.EnableViewState = false;
			try
			{
				if (!this.IsPostBack)
				{
					this.SetContext(); 
				}
                this.ShowData();
				
			}
			catch (System.Exception ex)
			{
				MsgBox1.Message = ex.Message;
				
			}
		}

		private void Init()
		{
			
		}

		private void ShowData()
		{
			Voucher1.LabelWidth = new Unit(120);
			Voucher1.TextWidth = new Unit(120);
			Voucher1.BorderColor = Color.White;
			Voucher1.Col = 2;
			EntityView view = this.GetEntityView("hr_hi_family");
			view.Items["blastflag"].IsDisplay = true;
			Voucher1.View = view;
			Voucher1.Entity = this.Entity;
			Voucher1.DataBind();
			ReferLoader.Load(Voucher1);
		}

		protected override void Layout()
		{
			TBarButton btnSave = UltraWebToolbar1.Items[0];
			TBarButton btnAdd = UltraWebToolbar1.Items[1];

			// Add mode disables the save button; any other mode enables it.
			if (Mode == "add")
			{
				btnSave.Enabled = false;
			}
			else
			{
				btnSave.Enabled = true;
			}
		}


		//设置上下文环境
		private void SetContext()
		{
			if (Mode == "add")
			{
				Entity =  pFamily.NewFamily();
			}
			else
			{
				Entity = pFamily.GetFamily(ID);
				if (this.Entity == null)
				{
					// An edit request whose ID no longer returns a record stops here, and
					// Page_Load catches the exception and shows its message.
					throw new System.Exception("该条记录已删除");
				}
			}
		}

		private void Save()
		{
			CheckJZ();
            // FillEntity runs before pFamily.Save so that the values entered in the voucher are
            // taken into the entity first. ShowData then rebinds the form after saving.
            Voucher1.FillEntity();

			pFamily.Save(Entity, Mode);
			ShowData();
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
		///		设计器支持所需的方法 - 不要使用代码编辑器修改
		///		此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{    
			this.UltraWebToolbar1.ButtonClicked += new Infragistics.WebUI.UltraWebToolbar.UltraWebToolbar.ButtonClickedEventHandler(this.UltraWebToolbar1_ButtonClicked);
		}
		#endregion

		private void UltraWebToolbar1_ButtonClicked(object sender, Infragistics.WebUI.UltraWebToolbar.ButtonEvent be)
		{
			try
			{
				//保存
				if (be.Button.Key == "save")
				{
					this.Save();
					// After a successful save, switching to edit makes the next save use edit mode
					// for the same record. If Save throws, Mode stays unchanged.
					this.Mode = "edit";
					Layout();
				}

				//增加
				if (be.Button.Key == "add")
				{
					this.Mode = "add";
					SetContext();
					Voucher1.Entity = this.Entity;
					// Page_Load has already bound the old record, so LoadEntity reloads the
					// voucher with the new one.
					this.Voucher1.LoadEntity();
				}
			}
			catch (Exception ex)
			{
				MsgBox1.Message = ex.Message;

			}
		}
	}
}

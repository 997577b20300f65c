/*
 * Shows one education record in a generic Voucher form. On first load, SetContext creates a new
 * record or loads one by page ID into ViewState. Every request rebuilds the form from that entity
 * in ShowData. Save runs CheckJZ, copies the form into the entity, saves it under the current mode
 * and switches to edit; add starts a fresh record, and errors appear in MsgBox1.
 */
using System;
using System.Drawing;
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
using UFIDA.U8.HR.WEB.Common;
using UFIDA.U8.HR.Biz.SS;  

namespace UFIDA.U8.HR.ESS.Web
{
	/// <summary>
	/// 教育情况详细页面
	/// </summary>
	public class _PsnEduEdit : UFIDA.U8.HR.WEB.Common.EditPage
	{	
		protected System.Web.UI.HtmlControls.HtmlForm Form1;
		protected Infragistics.WebUI.UltraWebToolbar.UltraWebToolbar UltraWebToolbar1;
		protected System.Web.UI.WebControls.Panel Panel1;
		protected UFIDA.U8.HR.Framework.WebControls.Voucher Voucher1;
		protected MsgBox MsgBox1;
		/// <summary>
		/// Created on every load with the U8 login and current session.
		/// </summary>
		private PsnEdu pEdu;

		/// <summary>
		/// 视图状态，对象状态
		/// </summary>
		private UFIDA.U8.HR.Framework.Entity.hr_hi_edu Entity
		{
			get
			{
				if ( ViewState["Entity"] == null )
					return null;
				else
					return ( UFIDA.U8.HR.Framework.Entity.hr_hi_edu ) ViewState["Entity"];
			}
			set
			{
				ViewState["Entity"] = value;
			}
		}

		/// <summary>
		/// 页面加载事件
		/// </summary>
		protected void Page_Load( object sender, EventArgs e )
		{
			Response.Expires = 0;
			this.pEdu = new PsnEdu( this.U8Login );
			pEdu.UserSession = this.UserSession;
			// With the Voucher's view state turned off, ShowData must rebind it on every request,
			// postbacks included.
			Voucher1.EnableViewState = false;
			try
			{
				if ( !IsPostBack )
				{
					SetContext();
				}
				ShowData();
			}
			catch( Exception err )
			{
				MsgBox1.Message = err.Message ;
			}
		}

		/// <summary>
		/// 页面初始化  
		/// </summary>
		private void Init()
		{

		}

		/// <summary>
		/// 显示界面
		/// </summary>
		private void ShowData()
		{
			Voucher1.LabelWidth = System.Web.UI.WebControls.Unit.Pixel( 120 );
			Voucher1.TextWidth = System.Web.UI.WebControls.Unit.Pixel( 120 );
			Voucher1.BorderColor = System.Drawing.Color.White;
			Voucher1.Col = 2;
            // Uses the hr_hi_edu view and forces its blastflag item to be displayed.
            Framework.EM.EntityView view = GetEntityView("hr_hi_edu");
            view.Items["blastflag"].IsDisplay = true;
            Voucher1.View = view;
			Voucher1.Entity = Entity;
			Voucher1.DataBind();
			ReferLoader.Load( Voucher1 );
		}

		protected override void Layout()
		{
			UltraWebToolbar toolbar = this.UltraWebToolbar1;
			// Items 0 and 1 are taken as add and save by position; only add changes with the mode.
			TBarButton add = toolbar.Items[0];
			TBarButton save = toolbar.Items[1];

			if ( this.Mode == "add" )
			{
				add.Enabled = false;
			}
			else
			{
				add.Enabled = true;
			}
		}

		/// <summary>
		/// 初始化显示对象
		/// </summary>
		private void SetContext()
		{				
			if ( this.Mode == "add" )
			{
				// A new record comes from NewEdu; otherwise the record is loaded by page ID, and a
				// missing one throws a message that it was deleted.
				Entity = pEdu.NewEdu();
			}
			else
			{
                Entity = pEdu.GetEdu(this.ID);
				if ( Entity == null )
				{
					throw new Exception( "该条记录已删除" );			
				}
			}
		}

		/// <summary>
		/// 保存按钮响应事件
		/// </summary>
		private void Save()
		{
            // CheckJZ runs first, so if it throws, nothing is filled or saved.
            CheckJZ();
			Voucher1.FillEntity();
            pEdu.Save(Entity, this.Mode);
			ShowData();
		}

		#region Web 窗体设计器生成的代码
		override protected void OnInit( EventArgs e )
		{
			// The click handler is wired before base initialisation, so toolbar events are raised
			// to it.
			InitializeComponent();
			base.OnInit( e );
		}
		private void InitializeComponent()
		{
			this.UltraWebToolbar1.ButtonClicked += new Infragistics.WebUI.UltraWebToolbar.UltraWebToolbar.ButtonClickedEventHandler( this.UltraWebToolbar1_ButtonClicked );
		}        
		#endregion

		/// <summary>
		/// 工具栏按钮回调请求
		/// </summary>
		private void UltraWebToolbar1_ButtonClicked( object sender, Infragistics.WebUI.UltraWebToolbar.ButtonEvent be )
		{			
			try
			{
				if ( be.Button.Key == "save" )
				{
					this.Save();
					// Mode becomes edit only after Save returns, so a failed save stays in add
					// mode; Layout then re-enables add.
					this.Mode = "edit";
					Layout();
				}
                if (be.Button.Key == "add")
                {
                    this.Mode = "add";
                    // Page_Load has already bound the old entity, so the new one is pushed into
                    // the form with LoadEntity.
                    SetContext();
                    Voucher1.Entity = Entity;
                    Voucher1.LoadEntity();
                }

			}
			catch ( Exception err )
			{
				MsgBox1.Message = err.Message;
			}
			finally
			{
			}


		}
        }
}

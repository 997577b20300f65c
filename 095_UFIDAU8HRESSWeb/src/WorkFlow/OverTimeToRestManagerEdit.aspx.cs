/*
 * Edit page for an overtime-to-rest application voucher; the working entity is kept in ViewState
 * so it survives postbacks. On the first request SetContext either creates a new draft for the
 * current user or loads the voucher by ID, switching to submit mode once it is no longer a draft.
 * Toolbar clicks save, start a new voucher, submit, or show the approval process; Save first
 * copies control values into the entity with FillData. ShowData runs at PreRender on every
 * request, so the controls are redrawn from the entity after any handler has changed it.
 */
using System;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using UFIDA.U8.HR.Framework;
using UFIDA.U8.HR.Framework.Biz;
using UFIDA.U8.HR.Framework.WebControls;
using UFIDA.U8.HR.Framework.EM;

using UFIDA.U8.HR.Framework.WorkFlow;
using AssistedSolutions.SlickUpload;
using UFIDA.U8.HR.WEB.Common;
using UFIDA.U8.HR.WorkFlow.TM;
using UFIDA.U8.HR.WorkFlow.HM;
using UFIDA.U8.HR.Framework.Entity;


namespace UFIDA.U8.HR.ESS.Web.WorkFlow
{
	public class OverTimeToRestManagerEdit : UFIDA.U8.HR.WEB.Common.EditPage
	{
		protected System.Web.UI.HtmlControls.HtmlForm Form2;
		protected Infragistics.WebUI.UltraWebToolbar.UltraWebToolbar UltraWebToolbar1;
		protected MsgBox MsgBox1;
		protected System.Web.UI.WebControls.RegularExpressionValidator REV_BeginTime;
		protected System.Web.UI.WebControls.RegularExpressionValidator REV_EndTime;
		protected System.Web.UI.WebControls.Label Lbl_Status;
		protected System.Web.UI.WebControls.TextBox Txt_Id;
		protected UFIDA.U8.HR.Framework.WebControls.TextBoxEx Txt_Name;
		protected UFIDA.U8.HR.Framework.WebControls.TextBoxEx Txt_BeginDate;
		protected System.Web.UI.WebControls.TextBox Txt_BeginTime;
		protected UFIDA.U8.HR.Framework.WebControls.TextBoxEx Txt_EndDate;
		protected System.Web.UI.WebControls.TextBox Txt_EndTime;
		protected System.Web.UI.WebControls.TextBox Txt_Time;
		protected System.Web.UI.WebControls.RegularExpressionValidator REV_Time;
		protected System.Web.UI.WebControls.TextBox Txt_Remark;
		protected System.Web.UI.WebControls.Label Lbl_SubmitOn;
		protected System.Web.UI.WebControls.Label Lbl_AuditOn;
		protected System.Web.UI.WebControls.Label Lbl_Auditor;
		protected Gaper Gaper3;
		protected Gaper Gaper5;
		protected System.Web.UI.WebControls.HiddenField hdd_status;

		#region 对象定义
		private OverTimeToRest _OverTimeToRest=null;
		#endregion

		#region 参数
		/// <summary>
		/// 业务实体--实体关联方式
		/// </summary>
		private HR.Framework.Entity.HR_TM_OverTimeToRest_App Entity
		{
			get
			{
				// This is null until SetContext stores an entity, so SetContext must run on the
				// first request before ShowData or FillData use it.
				if (this.ViewState["Entity"]== null)
					return null;
				else
					return (HR.Framework.Entity.HR_TM_OverTimeToRest_App)this.ViewState["Entity"];
			}

			set
			{
				this.ViewState["Entity"]= value;
			}
		}
		/// <summary>
		/// 单据ID
		/// </summary>
		protected string VoucherId
		{
			get 
			{
				if(this.ViewState["VoucherId"] == null) return null;
				else return (string)this.ViewState["VoucherId"];
			}
			set
			{
				this.ViewState["VoucherId"] = value ;
			}
		}
		/// <summary>
		/// 返回实体的单据类型编码
		/// </summary>
		protected string VoucherType
		{
			get 
			{
				if(this.ViewState["VoucherType"] == null) return null;
				else return (string)this.ViewState["VoucherType"];
			}
			set
			{
				this.ViewState["VoucherType"] = value ;
			}
		}
		/// <summary>
		/// PsnIds is filled only when an existing voucher is loaded; it stays null in add mode.
		/// </summary>
		protected string PsnIds
		{
			get
			{
				if(this.ViewState["PsnIds"] == null) return null;
				else return (string)this.ViewState["PsnIds"];
			}
			set
			{
				this.ViewState["PsnIds"] = value ;
			}
		}
		#endregion

		#region Control
		protected void Page_Load(object sender, System.EventArgs e)
		{
			// 在此处放置用户代码以初始化页面
			Ajax.Utility.RegisterTypeForAjax(typeof(OverTimeToRestManagerEdit));
			//清除缓存
			Response.Expires = 0 ;
			
			//定义管理类
			_OverTimeToRest = new OverTimeToRest();
			// A fresh business object is built on every request; only the entity and the ids
			// persist between requests, through ViewState.
			_OverTimeToRest.UserSession = this.UserSession ;
			if(!this.IsPostBack)
			{
				//初始化页面
				Init();
				//设置环境
				SetContext();
			}
			
			//---- 页面事件 ----//
			this.PreRender += new EventHandler(OverTimeToRestEdit_PreRender);
		}

		/// <summary>
		/// Runs on every request after the event handlers, so the controls show the entity as it
		/// stands at the end of the request. Any input that FillData did not copy is overwritten.
		/// </summary>
		private void OverTimeToRestEdit_PreRender(object sender, System.EventArgs e)
		{
			ShowData();
		}
		#endregion

		#region 数据的读、写、显示等方法
		/// <summary>
		/// 初始化页面或环境
		/// </summary>
		private void Init()
		{
		}
		/// <summary>
		/// 将Entity里的数据显示在控件上
		/// </summary>
		private void ShowData()
		{
			this.Txt_Id.Text=DataChecker.ToStr(Entity.PsnCode.Value);
			this.Txt_Name.Text=Entity.PsnCode.Text;
			this.Txt_Remark.Text=DataChecker.ToStr(Entity.Remark.Value);
			
			//控件
			this.Txt_BeginDate.Text = DataChecker.ToDate(Entity.BeginTime.Value);
			this.Txt_BeginDate.RefPath=TMTools.GetRefDatePath(this.Txt_BeginDate.ClientID);
			this.Txt_BeginTime.Text=DataChecker.ToTime(Entity.BeginTime.Value);
			this.Txt_EndDate.Text=DataChecker.ToDate(Entity.EndTime.Value);
			this.Txt_EndDate.RefPath=TMTools.GetRefDatePath(this.Txt_EndDate.ClientID);
			this.Txt_EndTime.Text=DataChecker.ToTime(Entity.EndTime.Value);
			this.Txt_Time.Text=DataChecker.ToStr(Entity.Hours.Value);

			#region 提交和审核信息

				this.Lbl_AuditOn.Text = DataChecker.ToDate(Entity.AuditOn.Value); //审核日期
				this.Lbl_Auditor.Text = Entity.Auditor.Text ; //审核人
				this.Lbl_SubmitOn.Text = DataChecker.ToDate(Entity.SubmitOn.Value); //提交日期
				this.Lbl_Status.Text = WorkFlowService.GetStatus(DataChecker.ToStr(Entity.Status.Value)); //状态
			#endregion

		}		
		/// <summary>
		/// 将数据从控件上写入Entity
		/// </summary>
		private void FillData()
		{
			Entity.Remark.Value=Txt_Remark.Text;
			//------时间处理--------
			Entity.BeginTime.Value=DataChecker.ToDateTime(this.Txt_BeginDate.Text+" "+this.Txt_BeginTime.Text);
			Entity.EndTime.Value=DataChecker.ToDateTime(this.Txt_EndDate.Text+" "+this.Txt_EndTime.Text);
			// Hours are stored as the raw text from the box.
			Entity.Hours.Value=Txt_Time.Text;
		}
		
		protected override void Layout()
		{
			int index = 0;
			// Buttons are taken by position, so the toolbar must list new, save and submit as its
			// first three items, in that order.
			Infragistics.WebUI.UltraWebToolbar.TBarButton btnNew = UltraWebToolbar1.Items[index++];
			Infragistics.WebUI.UltraWebToolbar.TBarButton btnSave = UltraWebToolbar1.Items[index++];
			Infragistics.WebUI.UltraWebToolbar.TBarButton btnSubmit = UltraWebToolbar1.Items[index++];

			if (this.Mode == "add")
			{
				btnNew.Enabled = false;
				btnSave.Enabled = true;
				btnSubmit.Enabled = false;
			}
			
			if (this.Mode == "edit")
			{
				btnSave.Enabled = true;
				btnSubmit.Enabled = true;
				btnNew.Enabled = true;
			}
			
			// Submit mode disables save and submit but leaves the new button as it was; any mode
			// other than these three changes nothing.
			if (this.Mode == "submit")
			{
				btnSave.Enabled = false;
				btnSubmit.Enabled = false;
			}
		}
		#endregion

		#region 业务处理
		/// <summary>
		/// 设置业务环境，如根据参数初始化业务实体
		/// </summary>
		private void SetContext()
		{
			_OverTimeToRest.UserSession = this.UserSession;
			if (Mode == "add")//判断是新增
			{
				//设置新增时的实体，把一些默认的值写进去
				Entity = this._OverTimeToRest.New();

				//显示人名
				PsnInfo info = new PsnInfo();
				info.UserSession = this.UserSession;
				hr_hi_person psnEntity = info.GetPerson(this.UserSession.User) ;
		
				Entity.PsnCode.Value = psnEntity.cPsn_Num.Value;
				Entity.PsnCode.Text = psnEntity.cPsn_Name.Text;
				
				//创建单据的ID、类型
				Entity.VoucherId.Value = System.Guid.NewGuid().ToString();
				Entity.VoucherCode.Value = "TM003";
				Entity.VoucherType.Value = "HR.OverTimeToRest";
				Entity.Status.Value = 0 ;

				//放入变量
				VoucherId = DataChecker.ToStr(Entity.VoucherId.Value);
				VoucherType = DataChecker.ToStr(Entity.VoucherType.Value);
			}
			else
			{
				//获取实体
				Entity = this._OverTimeToRest.GetEntity(ID);

				//判断根据ID获取不到数据时
				if(Entity == null) 
					throw new Exception ("该记录不存在或已删除,请退出窗体,刷新后重新进入!");

                //发送人编码串
                TMTools tools = new TMTools();
		        tools.UserSession = this.UserSession;
		        // PsnIds receives the person ids that TMTools returns for this voucher id and
		        // type.
		        this.PsnIds = tools.GetAppPersonIds(DataChecker.ToStr(Entity.VoucherId.Value),DataChecker.ToStr(Entity.VoucherType.Value));

				//如果不是草稿则为提交模式
				if(Entity.Status.Value.ToString() != "0"  )
				{
					// Any status other than "0", for example 1, switches to submit mode, so Layout
					// disables save and submit when it runs.
					Mode = "submit";
				}
			}
		}
		/// <summary>
		/// 保存实体到数据库
		/// </summary>
		private void Save()
		{
			//将数据从控件中放入Entity中
			FillData();
			//保存时要标识数据实体(entity)是否已经修改
			bool bChanged = Entity.HasChanged ;
			// HasChanged is read before the save call, and its value decides whether hdd_status is
			// set to "changed" for the client.
			_OverTimeToRest.Save(Entity);
			// After a save, even of a new voucher, the page is in edit mode, which enables submit.
			Mode="edit";
			ShowData();

			//把数据提交程序标识为修改状态
			if(bChanged) hdd_status.Value = "changed";

		}

		
		/// <summary>
		/// 提交申请
		/// </summary>
		private void Submit()
		{
			_OverTimeToRest.Submit2(Entity.VoucherId.Value.ToString());
			Mode = "submit";
			// Setting ID and Mode "submit" sends SetContext into its load branch, which reloads
			// the entity so its new status and PsnIds are shown.
			ID = Entity.VoucherId.Value.ToString();
			SetContext();
		}

		private void AuditProcess()
		{
			Response.Write("<script language=javascript>");
			// The script is written straight into the response; it opens a modal dialog for
			// Common/AuditProcess.aspx with this voucher's id and the same fixed type and code
			// that SetContext uses.
			Response.Write(" var url = 'Common/AuditProcess.aspx?voucherId=" + Entity.VoucherId.Value.ToString() + "&voucherType=HR.OverTimeToRest&voucherCode=TM003';");
			Response.Write("window.showModalDialog(url,'','dialogHeight:300px; dialogWidth: 500px; status:no; scroll:no; help:no;'); ");

			Response.Write("</script>");
		}

		#endregion

		//---- 菜单按钮事件 ----//
		protected void UltraWebToolbar1_ButtonClicked(object sender, Infragistics.WebUI.UltraWebToolbar.ButtonEvent be)
		{
			try
			{
				//----- 保存 -----//
				if(be.Button.Key == "save")
					Save();
				//---- 新建 ----//
				if(be.Button.Key == "new")
				{
					// Switching to add mode makes SetContext replace the current entity with a
					// fresh draft.
					Mode = "add";
					SetContext();
				}
				//---- 提交申请 ----//
				if(be.Button.Key == "submit")
				{
					Submit();
				}
				if(be.Button.Key == "auditProcess")
				{
					AuditProcess();
				}
			}
			catch (Exception ex)
			{
				// Any failure in a handler, such as a missing record in SetContext, is shown in
				// MsgBox1 instead of ending the request.
				this.MsgBox1.Message = ex.Message ;
			}
			finally
			{

			}
		}
	}
}

/*
 * Edits a request header (entity hr_rt_request) together with its detail rows (hr_rt_requests).
 * SetContext builds or fetches the entity on the first request only and stores it in view state.
 * Every request then rebinds both voucher controls from it in LoadData, because their own view
 * state is off. The toolbar adds rows, flags selected rows deleted, or validates and saves. A
 * validation warning becomes a client confirm that clicks the hidden save button, reaching
 * save_Click, which saves without validating again. Two Ajax methods return head counts for a
 * department or job.
 */
namespace UFIDA.U8.HR.ESS.Web.MSS
{
	using System;
	using System.Data;
	using System.Drawing;
	using System.Web;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;
	using UFIDA.U8.HR.Biz;
	using UFIDA.U8.HR.WEB.Common;
	using UFIDA.U8.HR.Framework;
	using UFIDA.U8.HR.Framework.WebControls;
	using UFIDA.U8.HR.Framework.Biz;
	using UFIDA.U8.HR.Framework.DbAccess;
	using UFIDA.U8.HR.Framework.Entity;
	using UFIDA.U8.HR.Framework.EM;
	using UFIDA.U8.HR.Biz.SS;
	
	/// <summary>
	/// RTEdit 的摘要说明。
	/// </summary>
	public class RTEdit : UFIDA.U8.HR.WEB.Common.EditPage
	{
		protected MsgBox MsgBox1;
		protected override string ModuleId{get{return "93D68FF3-EB1F-4ABC-96F7-51D557439006";}}
		protected System.Web.UI.HtmlControls.HtmlForm Form1;
		protected Infragistics.WebUI.UltraWebToolbar.UltraWebToolbar UltraWebToolbar1;
		protected UFIDA.U8.HR.Framework.WebControls.Voucher Voucher1;
		protected Gaper Gaper2;
		protected Gaper Gaper1;
		protected UFIDA.U8.HR.Framework.WebControls.VoucherList VoucherList1;
		private string _Result;
		
		/// <summary>
		/// Set only when Save catches an AlertException, and read by ClientValidate during Render.
		/// A new page instance is created for each request, so the field is null unless this
		/// request raised the warning.
		/// </summary>
		private string ValidateResult;
		private string ValidateMessage;
		
		/// <summary>
		/// The request entity is held across postbacks in view state and is null until SetContext
		/// has run. Changes made to the returned object alter the same instance stored in view
		/// state, which is how SetContext's field assignments persist.
		/// </summary>
		private hr_rt_request Entity
		{
			get
			{
				if(ViewState["Entity"]==null)
					return null;
				else
					return (hr_rt_request)ViewState["Entity"];
			}
			set
			{
				ViewState["Entity"] = value;
			}
		}

		#region web窗体设计器生成的代码
		protected override void OnInit(EventArgs e)
		{
			//
			// CODEGEN: 该调用是 ASP.NET Web 窗体设计器所必需的。
			//
			InitializeComponent();
			// The toolbar and PreRender handlers are attached before base.OnInit, alongside the
			// list handler wired in InitializeComponent.
			this.UltraWebToolbar1.ButtonClicked += new Infragistics.WebUI.UltraWebToolbar.UltraWebToolbar.ButtonClickedEventHandler(this.UltraWebToolbar1_ButtonClicked);
			this.PreRender += new EventHandler(RTEdit_PreRender);
			base.OnInit(e);
		}
		
		/// <summary>
		/// Business object for requests. Its UserSession is set in Page_Load, and again in the Ajax
		/// methods before they call it.
		/// </summary>
		RtDemand demand = new RtDemand();
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{    
			VoucherList1.RowDataBound+=new UFIDA.U8.HR.Framework.WebControls.VoucherListRowEventHandler(VoucherList1_RowDataBound);
		}
		#endregion
		protected override void Render(System.Web.UI.HtmlTextWriter writer)
		{
			base.Render (writer);
			// Called after base.Render, once every event handler of the request has had its chance
			// to set ValidateResult.
			ClientValidate();
		}	
		
		protected void Page_Load(object sender, System.EventArgs e)
		{
			Ajax.Utility.RegisterTypeForAjax(typeof(RTEdit));
			demand.UserSession = UserSession;
			// With view state off for both vouchers, their contents are rebuilt from Entity by
			// LoadData on every request, postbacks included.
			Voucher1.EnableViewState = false;
			VoucherList1 .EnableViewState =false;
			if(!this.IsPostBack)
			{
				// Only the first request builds or loads the entity. Postbacks reuse the
				// view-state copy, so Mode and ID matter here only once.
				SetContext();
			}
			LoadData();
		}
		void LoadData()
		{
			// Both controls bind from Entity. If Entity is null, Entity.Requests throws.
			Voucher1.Entity = Entity;
			EntityView view = GetEntityView("hr_rt_request");
			view.Items["cbillNo"].ReadOnly =true;
			view.Items["rdemandType"].ReadOnly =true;
			Voucher1.View = view;
			Voucher1.TextWidth=120;
			Voucher1.BorderColor=Color.White;
			Voucher1.Col = 2;
			Voucher1.DataBind();
			ReferLoader.Load(Voucher1);
			VoucherList1.Mode = EditMode.Edit;
			EntityView listview = GetEntityView("hr_rt_requests"); 
			// These head-count columns cannot be edited in the grid.
			listview.Items["iCtrlNum"].ReadOnly=true;
			listview.Items["iHaveNum"].ReadOnly=true;
			listview.Items["iDepCtrlNum"].ReadOnly=true;
			listview.Items["iDepHaveNum"].ReadOnly=true;
			VoucherList1.View =  listview;
			VoucherList1.Entitys = Entity.Requests;
			VoucherList1.DataBind();
		}
		void SetContext()
		{
			if(Mode=="add")
			{
				Entity=demand.NewDemand();
				PsnInfo pInfo = new PsnInfo();
				pInfo.UserSession=UserSession;
				// In add mode, the requesting department and person are filled in from the current
				// user's person record, and the demand type is fixed to value "2".
				hr_hi_person p=pInfo.GetPerson(UserSession.User);
				Entity.cReqDepCode.Value=p.cDept_num.Value;
				Entity.cReqDepCode.Text=p.cDept_num.Text;
				Entity.cReqPerCode.Value=p.cPsn_Num.Value;
				Entity.cReqPerCode.Text=p.cPsn_Name.Value.ToString();
				Entity.rDemandType.Value="2";
				Entity.rDemandType.Text="部门";
				// dAbateDate defaults to the string Year + "-12-31", the last day of the session
				// year.
				Entity.dAbateDate.Value=UserSession.Year+"-12-31";
			}
			else
			{
				Entity = demand.GetDemand(ID);
				if(Entity ==null)
				{
					// A missing record stops the page with an exception instead of showing an
					// empty form.
					throw new Exception("该记录不存在或已删除,请退出窗体,刷新后重新进入!");
				}

			}
		}
		protected override void Layout()
		{
			// The first toolbar item is disabled while adding and enabled otherwise.
			Infragistics.WebUI.UltraWebToolbar.TBarButton btn =UltraWebToolbar1.Items[0];
			if(Mode=="add")
			{
				btn.Enabled=false;
			}
			else
			{
				btn.Enabled=true;
			}
		}
		private void Add()
		{
			// Posted edits are copied into Entity before the row is added. Without this, LoadData
			// would rebind from the old values and drop what the user typed.
			VoucherList1.FillEntity();
			Voucher1.FillEntity();
			hr_rt_requests item = demand.NewDemandItem();
			// Each new row gets a fresh Guid key and bLastFlag 1. LoadData then rebinds the list
			// so the row appears.
			item.KeyValue = System.Guid.NewGuid();
			item.bLastFlag.Value=1;
			Entity.Requests.Add(item);
			LoadData();
		}
		private void Del()
		{
			Voucher1.FillEntity();
			VoucherList1.FillEntity();
			
			// Selected rows are flagged Deleted, not removed. They stay in Entity.Requests, and
			// that state is what Save later receives.
			foreach(TableDataRow row in VoucherList1.SelectedRows)
			{
				row.Entity.State = EntityState.Deleted;
			}
			LoadData();
		}
		private void Save()
		{
			try
			{
				// CheckJZ runs before any posted values are copied, so an exception from it skips
				// both filling and saving.
				CheckJZ();
				VoucherList1.FillEntity();
				Voucher1.FillEntity();
				// An AlertException from Validate or Save becomes a confirm prompt through
				// ValidateResult. Any other exception is shown in MsgBox1.
				demand.Validate(Entity);
				demand.Save(Entity);
				Mode = "edit";
				LoadData();
			}
			catch(AlertException ex)
			{
				ValidateResult = "alert";
				ValidateMessage = ex.Message;
			}
			catch(Exception ex)
			{
				MsgBox1.Message = ex.Message;
			}
		}
	
		private void VoucherList1_RowDataBound(object sender, VoucherListRowEventArgs e)
		{
			// Controls are found by id plus row index; for example, row 3 gives "cReqDepCode_3".
			// Both the visible box and its hidden value field get the handler, so either change
			// calls dptChange('3') or jobChange('3').
			TextBoxEx cReqDepCode=(TextBoxEx)e.Row.FindControl("cReqDepCode_"+e.Row.Index.ToString());
			TextBoxEx cReqPostCode=(TextBoxEx)e.Row.FindControl("cReqPostCode_"+e.Row.Index.ToString());
			cReqDepCode.Attributes.Add("onchange",string.Format("dptChange('{0}')",e.Row.Index.ToString()));
			cReqDepCode.Hidden.Attributes.Add("onchange",string.Format("dptChange('{0}')",e.Row.Index.ToString()));
			cReqPostCode.Attributes.Add("onchange",string.Format("jobChange('{0}')",e.Row.Index.ToString()));
			cReqPostCode.Hidden.Attributes.Add("onchange",string.Format("jobChange('{0}')",e.Row.Index.ToString()));

		}
		private void RTEdit_PreRender(object sender, EventArgs e)
		{
			// Runs at PreRender, after the click handlers may have rebound VoucherList1 through
			// LoadData, so references are loaded for the final set of rows.
			ReferLoader.Load(VoucherList1);
		}
		
		
		/// <summary>
		/// Maps ValidateResult to a script. "alert" puts ValidateMessage in a confirm whose
		/// acceptance clicks the element named save. A null value runs nothing.
		/// </summary>
		private void ClientValidate()
		{
			if(ValidateResult == "ok")
			{
				WEB.Common.Utility.ExecScript("document.all('save').click()");
			}
			else if(ValidateResult == "err")
			{
				WEB.Common.Utility.ExecScript(string.Format("alert('{0}')",ValidateMessage));
			}
			else if(ValidateResult == "alert")
			{
				string script = string.Format("if(confirm('{0}'))",ValidateMessage);
				script += "{";
				script += "document.all('save').click()";
				script += "}";				
				WEB.Common.Utility.ExecScript(script);
			}
		}

		private void UltraWebToolbar1_ButtonClicked(object sender, Infragistics.WebUI.UltraWebToolbar.ButtonEvent be)
		{
			try
			{
				// Each key is checked separately, and any exception from the actions is shown in
				// MsgBox1 instead of failing the request.
				if(be.Button.Key == "add")
				{
					Add();
				}
				if(be.Button.Key == "del")
				{
					Del();
				}
				if(be.Button.Key == "save")
				{
					Save();
				}
			}
			catch(Exception ex)
			{
				MsgBox1.Message = ex.Message;
			}
			finally
			{
				
			}
		}

		protected System.Web.UI.WebControls.Button save;
		protected void save_Click(object sender, System.EventArgs e)
		{
			try
			{
				// It calls neither FillEntity nor Validate, so it saves Entity exactly as held in
				// view state.
				demand.Save(Entity);
				Mode = "edit";
				LoadData();//更新界面
			}
			catch(Exception ex)
			{
				MsgBox1.Message = ex.Message;
			}
			finally
			{

			}
		}

		/// <summary>
		/// 根据部门id得到部门编码，名称，所需人数，实际人数
		/// </summary>
		/// <param name="dpt"></param>
		/// <returns></returns>
		[Ajax.AjaxMethod(Ajax.HttpSessionStateRequirement.ReadWrite)]
		public DptInfoSimple GetDptInfo(string dpt)
		{
			// Id and Name start as empty strings and the counts as zero.
			DptInfoSimple dptInfo= new DptInfoSimple();
			try
			{
				Refer refer=new Refer();
				refer.UserSession=UserSession;
				// The department is resolved through the reference for cReqDepCode of
				// hr_rt_requests. If ValidateDpt throws, the catch returns the object before any
				// field is set. If a count lookup fails afterwards, Id and Name are already filled
				// in.
				refer.LoadFrom("hr_rt_requests","cReqDepCode",dpt);
				demand.UserSession=UserSession;
				demand.ValidateDpt(refer.Value.ToString());//检测部门正确性，如果正确则getcode否则出错
				DptInfo dptInfoInstance= new DptInfo();
				dptInfoInstance.UserSession=UserSession;
				dptInfo.Id=refer.Value.ToString();//部门编码
				dptInfo.Name=refer.Text;//部门名称
				dptInfo.CtrlNum=dptInfoInstance.GetNumCtrl(refer.Value.ToString());//部门额定人数
				dptInfo.HaveNum=dptInfoInstance.GetNumActual(refer.Value.ToString());//部门实际人数

				return dptInfo;
			}
			catch
			{
				return dptInfo;
			}
		}
		/// <summary>
		/// 根据岗位id得到岗位编码，名称，对应部门id，部门名称，所需人数，实际人数
		/// </summary>
		/// <param name="job"></param>
		/// <returns></returns>
		[Ajax.AjaxMethod(Ajax.HttpSessionStateRequirement.ReadWrite)]
		public JobInfoSimple GetJobInfo(string job)
		{
			JobInfoSimple jobInfo= new JobInfoSimple();
			try
			{
				JobInfo jobInfoInstance=new JobInfo();
				jobInfoInstance.UserSession=UserSession;
				hr_om_job jobEntity=jobInfoInstance.GetJob(job);
				// An unknown job returns empty strings and zero counts.
				if(jobEntity == null) 
				{ 
					return jobInfo;
				}
				jobInfo.Id=jobEntity.cJobcode.Value.ToString();//岗位编码
				jobInfo.Name=jobEntity.vjobname.Value.ToString();//岗位名称
				jobInfo.DptId=jobEntity.cDepCode.Value.ToString();//部门编码
				jobInfo.DptName=jobEntity.cDepCode.Text.ToString();//部门名称
				jobInfo.CtrlNum=jobInfoInstance.GetNumNeed(jobInfo.Id);//岗位所需人数
				jobInfo.HaveNum=jobInfoInstance.GetNumActual(jobInfo.Id);//岗位实际人数

				demand.UserSession=UserSession;
				// The department is validated after the job fields are filled. If it, or any
				// lookup, throws, the catch returns a fresh empty object rather than the partial
				// one.
				demand.ValidateDpt(jobInfo.DptId);

				DptInfo dptInfoInstance= new DptInfo();
				dptInfoInstance.UserSession=UserSession;
				jobInfo.DptCtrlNum=dptInfoInstance.GetNumCtrl(jobInfo.DptId);//部门额定人数
				jobInfo.DptHaveNum=dptInfoInstance.GetNumActual(jobInfo.DptId);//部门实际人数
				return jobInfo;
			}
			catch
			{
				return new JobInfoSimple();
			}
		}
	}

	/// <summary>
	/// 部门编码，名称，额定人数，实际人数
	/// </summary>
	[Serializable]
	public class DptInfoSimple
	{
		/// <summary>
		/// Ajax result for a department. Its empty-string and zero defaults are what the caller
		/// receives when validation rejects the department.
		/// </summary>
		public string Id = "";
		public string Name = "";
		public int CtrlNum;
		public int HaveNum;
	}

	/// <summary>
	/// 岗位编码，名称，所属部门及其人数
	/// </summary>
	[Serializable]
	public class JobInfoSimple
	{
		/// <summary>
		/// Ajax result for a job and its department. When any step of the lookup fails, it is
		/// returned with all defaults.
		/// </summary>
		public string Id = "";
		public string Name = "";
		public string DptId = "";
		public string DptName = "";
		public int CtrlNum;
		public int HaveNum;
		public int DptCtrlNum;
		public int DptHaveNum;
	}
}

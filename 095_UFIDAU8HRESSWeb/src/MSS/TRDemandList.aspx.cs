/*
 * Lists training demand records in a paged grid and deletes selected ones through an Ajax call.
 * The session value TRDemandType chooses the role: "manager" selects one module id and a
 * manager-mode TrDemand, and any other value selects the employee ones. Page_Load prepares the
 * TrDemand on every request, and the paging base class calls LoadData to fetch and bind the
 * current page. Each bound row gets a double-click edit handler and a check box that is enabled
 * according to demand type and filler.
 */
namespace UFIDA.U8.HR.ESS.Web.MSS
{
	using System;
	using System.Web;
	using System.Web.SessionState;
	using System.Web.UI;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;
	using UFIDA.U8.HR.Framework.WebControls;
	using UFIDA.U8.HR.Biz.SS;
	using UFIDA.U8.HR.Framework;
	using UFIDA.U8.HR.Framework.Entity;
	using UFIDA.U8.HR.Framework.Biz;
	using UFIDA.U8.HR.Framework.DbAccess;
	using UFIDA.U8.HR.Framework.EM;

	public class TRDemandList : UFIDA.U8.HR.WEB.Common.ListPage
	{
		protected System.Web.UI.HtmlControls.HtmlForm Form1;
		protected Infragistics.WebUI.UltraWebToolbar.UltraWebToolbar UltraWebToolbar1;
		protected MsgBox MsgBox1;
		protected UFIDA.U8.HR.Framework.WebControls.VoucherList VoucherList1;
		protected Pager Pager1;

		#region 对象定义--组织
		TrDemand demand = null;
		bool IsManager = false ;
		#endregion

		#region 参数
		protected override string ModuleId
		{
			// TRDemandType must be in the session, because ToString on a missing value throws.
			get{return this.Session["TRDemandType"].ToString()=="manager"?"93D68FF3-EB1F-4ABC-96F7-51D557439007":
					"93D68FF3-EB1F-4ABC-96F7-51D557439014";}
		}
		#endregion

		#region 页面事件
		protected void Page_Load(object sender, System.EventArgs e)
		{
			//管理申请还是员工申请？不同身份执行不同操作
			if(this.Session["TRDemandType"].ToString() =="manager" )
			{
				IsManager= true ;
				demand = new TrDemand(true);
			}
			else
				demand = new TrDemand(false);
			demand.UserSession = this.UserSession ;
			Ajax.Utility.RegisterTypeForAjax(typeof(TRDemandList));
			if(!IsPostBack)
			{
				// The count is taken only on the first request; postbacks do not recount.
				Pager1.RecordCount  = demand.GetCount();
			}
			VoucherList1.Filter = "rdemandcmp,vdemandpsn,rdemandtype,idemandpsnnum,rtraintype,rtrainmode,dintendstart";
			VoucherList1.View = GetEntityView("hr_tr_demand");
		}
		#endregion

		#region 数据读写 和基本方法处理
		/// <summary>
		/// 提供给分页基类调用
		/// </summary>
		protected override void LoadData()
		{
			//设置排序字符串
			string SortString = "" ; 
			//若选择表头中的排序
			//用户如果未选择排序,则默认按公司和需求日期升序
			if((VoucherList1.SortString !=null)&&(VoucherList1.SortString !=""))
			{
				SortString = VoucherList1.SortString ; 
			}
			else
			{
				SortString = "rdemandcmp ASC, dintendstart ASC" ; 
			}
			// Only the current page is fetched, using Pager1's page size and page index.
			VoucherList1.Entitys=demand.GetDemandList(SortString,Pager1.PageSize,Pager1.PageIndex,"") ;
			//绑定列表的数据
			VoucherList1.DataBind();
		}

		#endregion
		#region Ajax 方法

		[Ajax.AjaxMethod(Ajax.HttpSessionStateRequirement.Read)]
		public string Delete(string demands)
		{
			try
			{
				// If CheckJZ throws, nothing is deleted and its message goes back to the client.
				this.CheckJZ() ;
				// This is always manager mode, whatever role Page_Load chose.
				demand = new TrDemand(true);
				demand.UserSession = this.UserSession ;
				demand.Delete(demands) ;
				// An empty string tells the client script that the delete succeeded; otherwise the
				// script gets the exception message.
				return "";
			}
			catch(Exception Err)
			{
				return Err.Message ;
			}
		}

		#endregion Ajax 方法
		#region Web 窗体设计器生成的代码
		override protected void OnInit(EventArgs e)
		{
			//
			// CODEGEN: 该调用是 ASP.NET Web 窗体设计器所必需的。
			//
			InitializeComponent();
			base.OnInit(e);
			this.Pager1.PageIndexChanged +=new UFIDA.U8.HR.Framework.WebControls.PageIndexChangedEventHandler(Pager1_PageIndexChanged);
			this.VoucherList1.RowDataBound +=new UFIDA.U8.HR.Framework.WebControls.VoucherListRowEventHandler(VoucherList1_RowDataBound);
			this.VoucherList1.Sort +=new UFIDA.U8.HR.Framework.WebControls.VoucherListSortEventHandler(VoucherList1_Sort);
		}
		
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{    
		
		}
		#endregion

		private void VoucherList1_Sort(object sender, VoucherListSortEventArgs e)
		{
			
		}

		private void VoucherList1_RowDataBound(object sender, VoucherListRowEventArgs e)
		{
			e.Row.Attributes.Add("ondblclick","edit();");

			hr_tr_demand  Entity = (hr_tr_demand ) e.Row.Entity ;
			System.Web.UI.WebControls.CheckBox  chk = (CheckBox)(e.Row).Cells[0].Controls[0] ;
			// The check box is disabled for demand type "1", and for type "3" when someone other
			// than the current user filled it in. For example, a type "3" row filled in by the
			// current user stays selectable, as does any type "2" row. The first cell's first
			// control must be the check box, or the cast throws.
			if(DataChecker.ToStr(Entity.rDemandType.Value) =="1" || (DataChecker.ToStr(Entity.rDemandType.Value) =="3" && DataChecker.ToStr(Entity.rfillinPsn.Value ) != this.UserSession.User ) )
			{
				chk.Enabled = false ;
			}
			else
			{
				chk.Enabled = true ;
			}
		}

		private void Pager1_PageIndexChanged(object sender, EventArgs e)
		{
		}

	}
}

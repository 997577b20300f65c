/*
 * Lists work-history records from entity view "hr_hi_work" through PsnWork, read-only, and offers
 * an Ajax Delete. Users without table rights on hr_hi_work lose the add, edit, delete, save and
 * cancel toolbar items on the first request. Double-click editing depends on the edit item staying
 * enabled. A database session is opened for every request and always closed in finally.
 */
using System;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using UFIDA.U8.HR.WEB.Common;
using UFIDA.U8.HR;
using UFIDA.U8.HR.Framework.WebControls;
using UFIDA.U8.HR.Framework.EM;
using UFIDA.U8.HR.Framework.DbAccess;
using UFIDA.U8.HR.Biz.SS;
using UFIDA.U8.HR.Biz;
using UFIDA.U8.HR.Framework.Entity;

public class _PsnWorkList : UFIDA.U8.HR.WEB.Common.EditPage
{
	protected System.Web.UI.HtmlControls.HtmlForm form1;
	protected Infragistics.WebUI.UltraWebToolbar.UltraWebToolbar UltraWebToolbar1;
	protected UFIDA.U8.HR.Framework.WebControls.VoucherList VoucherList1;

	protected void Page_Load(object sender, System.EventArgs e)
	{
		Ajax.Utility.RegisterTypeForAjax(typeof(_PsnWorkList));
		if(!IsPostBack )
		{
			PsnInfoAuth pInfo = new PsnInfoAuth();
			pInfo.UserSession	= UserSession;
			// Runs only when the page is first requested. The five items at indices 0 to 4 are
			// disabled together.
			if(!pInfo.HasTableAuth("hr_hi_work"))
			{
				//系统管理员不控制权限
				Infragistics.WebUI.UltraWebToolbar.TBarButton add = UltraWebToolbar1.Items[0];
				add.Enabled = false;
				Infragistics.WebUI.UltraWebToolbar.TBarButton edit = UltraWebToolbar1.Items[1];
				edit.Enabled = false;
				Infragistics.WebUI.UltraWebToolbar.TBarButton del = UltraWebToolbar1.Items[2];
				del.Enabled = false;
				Infragistics.WebUI.UltraWebToolbar.TBarButton save = UltraWebToolbar1.Items[3];
				save.Enabled = false;
				Infragistics.WebUI.UltraWebToolbar.TBarButton cancel = UltraWebToolbar1.Items[4];
				cancel.Enabled = false;
			}
		}

		// A new session is opened on every request, postbacks included.
		IDbSession db = DbSession;
		try
		{
			db.Open();
			IEntityManager em = new HREntityManager(db);
			work.UserSession	= UserSession;
			//设置View对象
			VoucherList1.View = GetEntityView("hr_hi_work");

			//设置是否可编辑
			VoucherList1.Mode = EditMode.View;
			
			string sort				= "";
			// When the grid has no sort of its own, records are ordered by person number
			// ascending.
			if(VoucherList1.SortString == "" || VoucherList1.SortString == null)
			{
				sort = "cpsn_num ASC";
			}
			else
			{
				sort = VoucherList1.SortString;
			}
			VoucherList1.Entitys	=	work.GetWorkList(sort,0,0);
			VoucherList1.DataBind();
		}
		catch(Exception ex)
		{
			throw ex;
		}
		finally
		{
			if(db != null)
			{
				db.Close();
			}
		}
	}

	private void VoucherList1_RowDataBound(object sender, UFIDA.U8.HR.Framework.WebControls.VoucherListRowEventArgs e)
	{
		Infragistics.WebUI.UltraWebToolbar.TBarButton edit = UltraWebToolbar1.Items[1];				
		// Because the rights check comes before DataBind, rows bound on the first request see the
		// disabled edit item and get no double-click handler.
		if(edit.Enabled)
		{
			e.Row.Attributes.Add("ondblclick","edit();");
		}

	}
	
	UFIDA.U8.HR.Biz.SS.PsnWork work = new PsnWork();
	[Ajax.AjaxMethod(Ajax.HttpSessionStateRequirement.ReadWrite)]
	public string Delete(string works)
	{
		try
		{
			// The delete is attempted only if CheckJZ does not throw. Success returns an empty
			// string, and any failure returns the exception message instead of raising it.
			CheckJZ();
			work.UserSession	= UserSession;
			work.Delete(works);
			return "";
		}
		catch(Exception ex)
		{
			return ex.Message;
		}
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

	private void InitializeComponent()
	{    

		this.VoucherList1.RowDataBound+=new UFIDA.U8.HR.Framework.WebControls.VoucherListRowEventHandler(this.VoucherList1_RowDataBound);
	}

	#endregion

}

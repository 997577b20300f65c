/*
 * Shows the job history records returned by PsnJobInfo in a read-only list and offers an Ajax
 * Delete method for client script. Every request, postbacks included, opens a database session and
 * sets up VoucherList1 with the hr_hi_jobinfo view in read mode without check boxes. It then loads
 * all records sorted by the list's sort or by cpsn_num, binds them and closes the session.
 */
using System;
using System.Data.SqlClient;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using UFIDA.U8.HR.WEB.Common;
using UFIDA.U8.HR.Framework.WebControls;
using UFIDA.U8.HR.Framework.EM;
using UFIDA.U8.HR.Framework.DbAccess;
using UFIDA.U8.HR.Framework.Biz;
using UFIDA.U8.HR.Framework.Entity;
using UFIDA.U8.HR.Biz.SS;


namespace UFIDA.U8.HR.ESS.Web {
	///<summary>
	/// _PsnJobInfoList 的摘要说明。
	///</summary> 
	public class _PsnJobInfoList : UFIDA.U8.HR.WEB.Common.EditPage {
		#region Web 窗体设计器生成的代码
		protected System.Web.UI.HtmlControls.HtmlForm form1;
		
		protected Infragistics.WebUI.UltraWebToolbar.UltraWebToolbar UltraWebToolbar1;
		/// <summary>
		/// The one list on the page; no pager is declared, so all records are shown at once.
		/// </summary>
		protected UFIDA.U8.HR.Framework.WebControls.VoucherList VoucherList1;
		/// <summary>
		/// 雇员工作经历业务对象
		/// </summary>
		private PsnJobInfo jobinfo = new PsnJobInfo();
		/// <summary> 
		/// 处理网页加载的事件
		/// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
		protected void Page_Load(object sender, System.EventArgs e) {
			// Registers this page type so client script can call Delete.
			Ajax.Utility.RegisterTypeForAjax(typeof(_PsnJobInfoList));
			IDbSession session = DbSession;
			// Opened here and closed only at the end of Page_Load, after DataBind.
			session.Open();
			IEntityManager em = new HREntityManager(session);

			// Set before any query so the business object works for the signed-in user.
			jobinfo.UserSession = UserSession;

			// No check boxes and read mode, so rows cannot be selected or edited in the list.
			VoucherList1.ShowCheckBox = false;
			VoucherList1.View = GetEntityView("hr_hi_jobinfo");
			
			VoucherList1.Mode = EditMode.Read;

			string SortString = "";
			// A null or empty list sort falls back to ascending cpsn_num.
			if (VoucherList1.SortString == "" || VoucherList1.SortString == null)
			{
				SortString = "cpsn_num ASC";
			}
			else
			{
				SortString =VoucherList1.SortString;
			}
			// 0 is passed for both trailing arguments, and the result is bound in one call.
			VoucherList1.Entitys = jobinfo.GetJobInfoList(SortString,0,0);
			VoucherList1.DataBind();
			session.Close();
		}

		/// <summary>
		/// Returns "" on success or the exception message; CheckJZ runs first, and its exception
		/// stops the delete.
		/// </summary>
		[Ajax.AjaxMethod(Ajax.HttpSessionStateRequirement.ReadWrite)]
		public string Delete(string jobinfos) {
			try {
				CheckJZ();
				// Assigned again here rather than relying on the value set in Page_Load.
				jobinfo.UserSession = UserSession;
				// The jobinfos string from the client is passed on unchanged.
				jobinfo.Delete(jobinfos);
				return "";
			}
			catch (Exception e) {
				return e.Message;
			}
		}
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

        }
        #endregion

        private void VoucherList1_Sort(object sender, UFIDA.U8.HR.Framework.WebControls.VoucherListSortEventArgs e)
        {

        }

        private void VoucherList1_RowDataBound(object sender, UFIDA.U8.HR.Framework.WebControls.VoucherListRowEventArgs e)
        {

        }

        private void Pager1_PageIndexChanged(object sender, System.EventArgs e)
        {

        }
	}
}

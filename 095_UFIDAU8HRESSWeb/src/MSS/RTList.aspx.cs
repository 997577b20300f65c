/*
 * A manager-side list of recruitment demands with paging, sorting, row click handlers and an Ajax
 * delete. Page_Load registers the page for Ajax calls and gives the demand object the user's
 * session. On the first request it also sets the pager's record count. LoadData reads one page in
 * the chosen sort order. Delete is called from the browser outside the normal postback and reports
 * failure by returning the exception message.
 */
using System;
using UFIDA.U8.HR.Biz.SS;
using UFIDA.U8.HR.Framework.Biz;
using UFIDA.U8.HR.WEB.Common;
using Ajax;
using UFIDA.U8.HR.Framework.Entity;
using UFIDA.U8.HR.Framework.WebControls;

namespace UFIDA.U8.HR.ESS.Web.MSS
{
    /// <summary>
    /// RTList 的摘要说明。
    /// </summary>
    public class RTList : ListPage
    {
        protected Pager Pager1;
        protected System.Web.UI.HtmlControls.HtmlForm Form1;
        protected Infragistics.WebUI.UltraWebToolbar.UltraWebToolbar UltraWebToolbar1;
        protected MsgBox MsgBox1;
        protected UFIDA.U8.HR.Framework.WebControls.VoucherList VoucherList1;
        protected Gaper Gaper2;

        /// <summary>
        /// 返回当前模块的编号
        /// </summary>
        protected override string ModuleId
        {
            get
            {
                // A fixed module identifier that the base page reads through this override.
                return "93D68FF3-EB1F-4ABC-96F7-51D557439006";
            }
        }

        /// <summary>
        /// 当前操作的业务对象
        /// </summary>
        private RtDemand demand = new RtDemand();

        /// <summary>
        /// 页面加载事件
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        protected void Page_Load(object sender, System.EventArgs e)
        {
            Ajax.Utility.RegisterTypeForAjax(typeof(RTList));
            demand.UserSession = UserSession;
            if (!IsPostBack)
            {
                // The total is counted only on the first request; postbacks keep the count the
                // pager already holds.
                Pager1.RecordCount = demand.GetCount();
            }
            VoucherList1.View = GetEntityView("hr_rt_request");
        }

        /// <summary>
        /// 绑定数据
        /// </summary>
        protected override void LoadData()
        {
            //数据绑定
            string sortString = "";
            // With no sort chosen in the list, rows are ordered by bill number ascending.
            if (VoucherList1.SortString == "" || VoucherList1.SortString == null)
            {
                sortString = "cBillNo ASC";
            }
            else
            {
                sortString = VoucherList1.SortString;
            }
            // Only the rows for the pager's current page size and index are fetched.
            VoucherList1.Entitys = demand.GetDemandList(sortString, Pager1.PageSize, Pager1.PageIndex);
            VoucherList1.DataBind();
        }

        /// <summary>
        /// 删除
        /// </summary>
        [AjaxMethod(HttpSessionStateRequirement.Read)]
        public string Delete(string demands)
        {
            try
            {
                // CheckJZ runs before the delete, so if it throws, nothing is deleted and its
                // message goes back to the caller.
                CheckJZ();
                demand.UserSession = UserSession;
                demand.Delete(demands);
                // An empty string tells the calling script the delete succeeded; any other text is
                // an error message.
                return "";
            }
            catch (Exception e)
            {
                return e.Message;
            }

        }

        /// <summary>
        /// 初始化
        /// </summary>
        protected override void OnInit(EventArgs e)
        {
            // The pager handler is attached before base.OnInit, so it is in place before any
            // postback events fire.
            Pager1.PageIndexChanged += new UFIDA.U8.HR.Framework.WebControls.PageIndexChangedEventHandler(Pager1_PageIndexChanged);
            InitializeComponent();
            this.VoucherList1.RowDataBound += new UFIDA.U8.HR.Framework.WebControls.VoucherListRowEventHandler(VoucherList1_RowDataBound);

            base.OnInit(e);
        }

        private void VoucherList1_RowDataBound(object sender, UFIDA.U8.HR.Framework.WebControls.VoucherListRowEventArgs e)
        {
            e.Row.Attributes.Add("ondblclick", "edit();");

            // Reading and appending keeps whatever onclick the list already set. If none was set,
            // the null concatenates as empty and the attribute becomes just "nav();".
            string strScript = e.Row.Attributes["onclick"];
            strScript = strScript + "nav();";

            e.Row.Attributes.Add("onclick", strScript);

        }

        private void Pager1_PageIndexChanged(object sender, EventArgs e)
        {

        }

        #region Web 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器
        /// 修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {

        }
        #endregion
    }
}

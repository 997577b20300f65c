/*
 * Lists workflow business records for the business type and role given in the query string, using
 * HMBiz for counts, pages and deletes. Page_Load fills hidden fields for client script and shows a
 * title looked up through a per-account cache. It also trims the entity view to its first seven
 * sorted columns and shows status as translated text. LoadData fetches one page, newest submission
 * first by default, and replaces each status code with display text before binding. Rows keep
 * their check box enabled only while their status is "0".
 */
using System;
using System.Collections;
using System.Data;
using Infragistics.WebUI.UltraWebToolbar;
using UFIDA.U8.HR.Biz.SS;
using UFIDA.U8.HR.Framework;
using UFIDA.U8.HR.Framework.EM;
using UFIDA.U8.HR.Framework.Entity;
using UFIDA.U8.HR.Framework.WebControls;
using UFIDA.U8.HR.Framework.WorkFlow;
using UFIDA.U8.HR.WEB.Common;
using UFIDA.U8.HR.WorkFlow.HM;
using UFIDA.U8.HR.Framework.Biz;
using CheckBox = System.Web.UI.WebControls.CheckBox;

namespace UFIDA.U8.HR.ESS.Web.WorkFlow
{
    public class HMList : ListPage
    {
        protected System.Web.UI.HtmlControls.HtmlForm Form2;
        protected Infragistics.WebUI.UltraWebToolbar.UltraWebToolbar UltraWebToolbar1;
        protected MsgBox MsgBox1;
        protected System.Web.UI.WebControls.Label Lbl_Title;
        protected UFIDA.U8.HR.Framework.WebControls.VoucherList VoucherList1;
        protected Pager Pager1;
        protected System.Web.UI.WebControls.HiddenField HiddenField1;
        protected System.Web.UI.WebControls.HiddenField HiddenField2;

        #region 变量
        /// <summary>
        /// Set in Page_Load and used by LoadData. The Ajax Delete builds its own instance instead.
        /// </summary>
        private HMBiz HM = null;

        #endregion

        #region 属性

        /// <summary>
        /// Null when the query lacks bizType, and read fresh from the request on each access.
        /// </summary>
        protected string BizType
        {
            get
            {
                return Request.QueryString["bizType"];
            }
        }

        /// <summary>
        /// The name is cached in the shared MemoryCache under the account plus the business type,
        /// for example "001.Leave". HMService is then asked only when that key is absent.
        /// </summary>
        private string BizName
        {
            get
            {
                ICache cache = MemoryCache.Instance();
                string key = this.UserSession.Account + "." + BizType;
                if (!cache.Contains(key))
                {
                    HMService service = new HMService();
                    service.UserSession = this.UserSession;
                    cache.Add(key, service.GetBizName(BizType));
                }
                return DataChecker.ToStr(cache.GetValue(key));
            }
        }

        /// <summary>
        /// Read straight from the query string, unlike the ViewState-backed role on the sibling
        /// list pages.
        /// </summary>
        private string Role
        {
            get
            {
                return Request.QueryString["role"];
            }
        }

        #endregion

        #region Page_Load
        protected void Page_Load(object sender, EventArgs e)
        {
            string appPath = DataChecker.ToApplicationPath(Request.ApplicationPath);
            UltraWebToolbar1.JavaScriptFileNameCommon = appPath + "/aspnet_client/infragistics/20053/scripts/ig_shared.js";
            UltraWebToolbar1.JavaScriptFileName = appPath + "/aspnet_client/infragistics/20053/scripts/ig_webtoolbar2_2.js";
            UltraWebToolbar1.ImageDirectory = appPath + "/aspnet_client/infragistics/images/";
            Ajax.Utility.RegisterTypeForAjax(typeof(HMList));


            // Gives client script the query to reuse, such as "?bizType=Leave&role=1". Missing
            // values become empty text.
            this.HiddenField1.Value = string.Format("?bizType={0}&role={1}", BizType, Role);
            this.HiddenField2.Value = "HR.Biz." + BizType;
            this.Lbl_Title.Text = this.BizName;

            HM = new HMBiz(this.Role, this.BizType);
            HM.UserSession = this.UserSession;

            Ajax.Utility.RegisterTypeForAjax(typeof(HMList));

            if (!IsPostBack)
            {
                // Counted only on the first request, for the pager.
                Pager1.RecordCount = HM.GetCount();

            }

            #region View
            EntityView view = HM.GetEntityView();
            ArrayList list = view.Items.GetSortedList();
            // Hides every column from index 7 on, so only the first seven in sorted order stay
            // visible.
            for (int i = 7; i < list.Count; i++)
            {
                EntityItemView itemView = (EntityItemView)list[i];
                itemView.IsDisplay = false;
            }
            // Both keys must exist in the view. Status is forced visible even if it sorted past
            // the first seven.
            view.Items["cpsn_num"].DataType = FieldDataType.Char;
            view.Items["status"].IsDisplay = true;
            view.Items["status"].DataType = FieldDataType.Trans;

            VoucherList1.View = view;
            // Attached on each request, because event wiring isn't kept between requests.
            VoucherList1.RowDataBound += new VoucherListRowEventHandler(VoucherList1_RowDataBound);
            #endregion
        }
        #endregion

        #region 装载
        /// <summary>
        /// 装数据（ 分页、排序、过滤）
        /// </summary>
        protected override void LoadData()
        {
            string sortString = "";
            if (this.VoucherList1.SortString == "" || this.VoucherList1.SortString == null)
            {
                // With no sort chosen, the most recently submitted records come first.
                sortString = "SubmitOn DESC";
            }
            else
            {
                sortString = this.VoucherList1.SortString;
            }

            ArrayList list = HM.GetList(sortString, Pager1.PageSize, Pager1.PageIndex, "");
            // Each Status.Text is set from its code through WorkFlowService.GetStatus, so the list
            // shows text rather than the raw code.
            foreach (hr_hi_busData busData in list)
            {
                busData.Status.Text = UFIDA.U8.HR.Framework.WorkFlow.WorkFlowService.GetStatus(busData.Status.Value.ToString());
            }
            VoucherList1.Entitys = list;
            this.VoucherList1.DataBind();
        }

        #endregion

        #region 删除

        [Ajax.AjaxMethod(Ajax.HttpSessionStateRequirement.ReadWrite)]
        public string Delete(string keys)
        {
            try
            {
                CheckJZ();
                // Uses a new parameterless HMBiz, because the field is filled only in Page_Load.
                // The keys come from client script.
                HMBiz biz = new HMBiz();
                biz.UserSession = this.UserSession;
                biz.Delete(keys);
                return "";
            }
            catch (Exception ex)
            {
                return ex.Message;
            }

        }
        #endregion

        #region 事件
        private void VoucherList1_RowDataBound(object sender, VoucherListRowEventArgs e)
        {
            e.Row.Attributes.Add("ondblclick", "edit();");

            hr_hi_busData entity = (hr_hi_busData)e.Row.Entity;
            CheckBox ckbox = (CheckBox)e.Row.Cells[0].Controls[0];
            // Status "0" is the only value that leaves the row selectable for deletion.
            if (DataChecker.ToStr(entity.Status.Value) == "0")
            {
                ckbox.Enabled = true;
            }
            else
            {
                ckbox.Enabled = false;
            }
        }
        #endregion
    }
}

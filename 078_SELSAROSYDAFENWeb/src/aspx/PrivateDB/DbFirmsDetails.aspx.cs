/*
 * Read-only detail view of one private database registration, chosen by the DbRegisterCode query
 * value. On the first load it queries PrivateDbSystem, copies the first row of the first table
 * into the code, computer, instance and database-name boxes, and binds the "DbFirmsDetail" table
 * to the grid. During row binding, the Status value from the first table is turned into localized
 * text and mouse-over script is added. Errors in loading or binding are caught and shown in
 * lblMessage with the error style built in OnInit.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Resources;
using System.Web;
using System.Web.SessionState; 
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using SELSARO.SYDAFEN.BusinessFacade;
using SELSARO.SYDAFEN.Common.Data;
using SELSARO.SYDAFEN.Common.Util;
using SELSARO.SYDAFEN.Common.Resources;
using SELSARO.SYDAFEN.SystemFramework.UserException;
using SELSARO.SYDAFEN.Web.common;

namespace SELSARO.SYDAFEN.Web.aspx.PrivateDB
{
    /// <summary>
    /// DbFirmsDetails 的摘要说明。
    /// </summary>
    public class DbFirmsDetails : SELSARO.SYDAFEN.Web.common.PageBase
    {
        protected System.Web.UI.WebControls.Label lblMessage;
        protected System.Web.UI.WebControls.Label lblDbFirm;
        protected System.Web.UI.WebControls.Label lblDbCode;
        protected System.Web.UI.WebControls.TextBox txtDbCode;
        protected System.Web.UI.WebControls.Label lblComputer;
        protected System.Web.UI.WebControls.TextBox txtComputer;
        protected System.Web.UI.WebControls.Label lblInstance;
        protected System.Web.UI.WebControls.TextBox txtInstance;
        protected System.Web.UI.WebControls.Label lblDbName;
        protected System.Web.UI.WebControls.TextBox txtDbName;
        protected System.Web.UI.WebControls.DataGrid dgrDbFirms;

        private ResourceManager resMgr = SYDAFENResources.SYDAFENRes().SYDAFENResMgr;
        /// <summary>
        /// Both fields live for one request only. pdbSystem is rebuilt in each Page_Load, and
        /// dbData is filled only on the first load, which is also the only time the grid binds.
        /// </summary>
        private PrivateDbSystem pdbSystem = null;
        private DataSet dbData = null;

        private System.Web.UI.WebControls.Style lblMsgStyleError;
        private System.Web.UI.WebControls.Style lblMsgStyleInfo;

        protected void Page_Load(object sender, System.EventArgs e)
        {
            pdbSystem = new PrivateDbSystem(this.GetSessionStringValue(PageBase.SESSION_ACCCONNSTR));
            // Cleared on every request so that message text kept in view state from an earlier
            // request does not reappear.
            lblMessage.Text = string.Empty;
            if (!Page.IsPostBack)
            {
                try
                {
                    dbData = pdbSystem.GetDBFirmsByDBCode(Request["DbRegisterCode"]);
                    // The boxes and the grid stay empty when nothing comes back or the first table
                    // has no rows.
                    if ((dbData != null) && (dbData.Tables[0].Rows.Count > 0))
                    {
                        DataRow row = dbData.Tables[0].Rows[0];
                        if (row != null)
                        {
                            // These direct casts need non-null string columns; a DBNull raises an
                            // InvalidCastException, which the catch below reports. Instance goes
                            // through Convert.ToString, which turns DBNull into an empty string.
                            txtDbCode.Text = (string)row["DbRegisterCode"];
                            txtComputer.Text = (string)row["Computer"];
                            txtInstance.Text = Convert.ToString(row["Instance"]);
                            txtDbName.Text = (string)row["DBName"];
                        }
                        dgrDbFirms.DataSource = dbData;
                        // The grid shows the "DbFirmsDetail" table of the set, while the text
                        // boxes read the first table.
                        dgrDbFirms.DataMember = "DbFirmsDetail";
                        dgrDbFirms.DataBind();
                    }
                }
                catch (Exception ex)
                {
                    lblMessage.ApplyStyle(lblMsgStyleError);
                    lblMessage.Text = ex.Message;
                }
            }
        }

        #region ----- OnInit方法 -----

        protected override void OnInit(System.EventArgs e)
        {
            //
            // CODEGEN: 该调用是 ASP.NET Web 窗体设计器所必需的。
            //
            InitializeComponent();
            base.OnInit(e);
            // The styles are built in OnInit, before Page_Load, which is the first place that
            // applies them.
            this.lblMsgStyleError = new Style();
            this.lblMsgStyleError.CssClass = "LabelMessageError";
            this.lblMsgStyleInfo = new Style();
            this.lblMsgStyleInfo.CssClass = "LabelMessageInfo";
                        
        }

        #region ----- 事件添加 -----

        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            dgrDbFirms.ItemDataBound += new DataGridItemEventHandler(this.dgrDbFirms_ItemDataBound);

        }
        #endregion

        #endregion

        /// <summary>
        /// 返回私有库管理模块。
        /// </summary>
        /// <param name="sender">事件的发生者。</param>
        /// <param name="e">提供对于引发事件的事件参数。</param>
        private void btnReturn_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Passing false leaves the response running, so Redirect does not end the request
                // inside this try block.
                Response.Redirect("PrivateDBList.aspx", false);
            }
            catch (Exception ex)
            {
                lblMessage.ApplyStyle(lblMsgStyleError);
                lblMessage.Text = ex.Message;                
            }
        }

        /// <summary>
        /// 为数据网格分配数据绑定值。
        /// </summary>
        /// <param name="sender">事件的发生者。</param>
        /// <param name="e">提供对于引发事件的事件参数。</param>
        private void dgrDbFirms_ItemDataBound(object sender, DataGridItemEventArgs e)
        {
            try
            {
                // DataItem is null for header and footer items, so only data rows are handled. For
                // those, ItemIndex indexes the first table, whose rows must line up one to one
                // with the grid's rows.
                if (e.Item.DataItem != null)
                {                    
                    // 状态
                    if (dbData.Tables[0].Rows[e.Item.ItemIndex]["Status"].ToString().ToUpper() == "O")
                    {
                        // "O" maps to the in-use text and "F" to the stopped text, compared
                        // without regard to case through ToUpper. Any other status leaves the
                        // third cell's bound text unchanged.
                        e.Item.Cells[2].Text = resMgr.GetString("Content.PrivateDbOnUse");
                    }
                    else if (dbData.Tables[0].Rows[e.Item.ItemIndex]["Status"].ToString().ToUpper() == "F")
                    {
                        e.Item.Cells[2].Text = resMgr.GetString("Content.PrivateDbOnStop");
                    }
                    // 鼠标移上去时改变颜色
                    e.Item.Attributes.Add("OnMouseOver", "javascript:MouseOver(this)");
                    e.Item.Attributes.Add("OnMouseLeave", "javascript:MouseLeave(this)");
                }
            }
            catch (Exception ex)
            {
                lblMessage.ApplyStyle(lblMsgStyleError);
                lblMessage.Text = ex.Message;                
            }
        }          
    }
}

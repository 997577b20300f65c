/*
 * Lets an employee choose a contract type and see their own contracts of that type in a grid, each
 * row linked to a printable card. On the first request the dropdown is filled with the contract
 * types plus a fixed labour-contract entry at the top. The button then relabels the grid columns
 * from the field schema of the chosen table and binds the contract list. While each row is bound,
 * the handler works out a card book number from the contract type and builds the javascript link
 * that opens Card.aspx with that number and the contract code.
 */
using System;
using System.Data;
using UFIDA.U8.HR.Biz.SS;
using UFIDA.U8.HR.Framework.Biz;
using UFIDA.U8.HR.WEB.Common;
using UFIDA.U8.HR.Framework.DbAccess;
using UFIDA.U8.HR.Framework.EM;
using System.Web.UI.WebControls;
using System.Web;

namespace UFIDA.U8.HR.ESS.Web
{
    /// <summary>
    /// HTList 的摘要说明。
    /// </summary>
    public class HTList : BasePage
    {
        /// <summary>
        /// Set only in Button1_Click, from the dropdown's selected value.
        /// </summary>
        private string _HtType;
        protected System.Web.UI.HtmlControls.HtmlForm Form1;
        protected System.Web.UI.WebControls.Panel Panel1;
        protected System.Web.UI.WebControls.DropDownList DropDownList1;
        protected System.Web.UI.WebControls.Button Button1;
        protected System.Web.UI.WebControls.DataGrid DataGrid1;

        /// <summary>
        /// 页面加载事件
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        protected void Page_Load(object sender, System.EventArgs e)
        {
            if (!this.Page.IsPostBack)
            {
                // Runs only on the first request, so postbacks keep the user's dropdown choice
                // instead of rebinding the list.
                Initialize();
            }
        }
        /// <summary>
        /// 初始化
        /// </summary>
        private void Initialize()
        {
            HTFacade htf = new HTFacade();
            htf.UserSession = this.UserSession;

            // Item text comes from vHTTypeName and the value from vHTTypeNum, so each value is a
            // type number and not a table name.
            this.DropDownList1.DataSource = htf.GetHTType();
            this.DropDownList1.DataTextField = "vHTTypeName";
            this.DropDownList1.DataValueField = "vHTTypeNum";
            this.DropDownList1.DataBind();

            // The labour-contract entry uses the table name hr_hi_ctrt as its value, and the row
            // binding code checks for that exact value.
            ListItem li = new ListItem();
            li.Value = "hr_hi_ctrt";
            li.Text = "劳动合同";

            // Inserted at index 0 after DataBind, so it survives the bind and is the default
            // selection.
            this.DropDownList1.Items.Insert(0, li);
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
        /// 设计器支持所需的方法 - 
        /// 不要使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.DataGrid1.ItemDataBound += new System.Web.UI.WebControls.DataGridItemEventHandler(this.DataGrid1_ItemDataBound);
        }
        #endregion

        protected void Button1_Click(object sender, System.EventArgs e)
        {
            _HtType = this.DropDownList1.SelectedValue;
            // An empty selection shows nothing and leaves the grid as it was.
            if (_HtType != "")
            {
                ShowData(_HtType);
            }
        }
        /// <summary>
        /// 按照类型显示合同
        /// </summary>
        /// <param name="htType"></param>
        protected void ShowData(string htType)
        {
            IDbSession session = null;
            try
            {
                // The session is opened only for the schema lookups below; the finally block
                // closes it even if a lookup throws.
                session = DbSession;
                session.Open();

                SchemaReader sr = new SchemaReader(session);

                // htType is used as the table name, and each field's display name becomes a column
                // header. Grid columns 3 to 6 must exist; columns 0 to 2 keep their own headers.
                FieldSchema fs = sr.GetFieldSchema(htType, "vContractCode");
                this.DataGrid1.Columns[3].HeaderText = fs.Name;
                fs = sr.GetFieldSchema(htType, "rHtState");
                this.DataGrid1.Columns[4].HeaderText = fs.Name;
                fs = sr.GetFieldSchema(htType, "rSignState");
                this.DataGrid1.Columns[5].HeaderText = fs.Name;
                fs = sr.GetFieldSchema(htType, "dsigndate");
                this.DataGrid1.Columns[6].HeaderText = fs.Name;


                HTFacade htf = new HTFacade();
                htf.UserSession = this.UserSession;

                // The rows are bound after the headers are set, so the headers already match the
                // chosen type when each row raises ItemDataBound.
                this.DataGrid1.DataSource = htf.GetMyHTList(htType);
                this.DataGrid1.DataBind();
            }
            finally
            {
                if (session != null)
                {
                    session.Close();
                }
            }

        }

        /// <summary>
        /// Encodes a value twice, since the browser decodes a javascript: link once before running it.
        /// </summary>
        private static string EncodeLinkValue(string value)
        {
            // HttpUtility.UrlEncode leaves the apostrophe as it is, so it is replaced by hand.
            // Example: "O'Neil" becomes "O%27Neil" here and "O%2527Neil" after the second pass; a
            // space becomes "+" and then "%2b".
            string once = HttpUtility.UrlEncode(value).Replace("'", "%27");
            return HttpUtility.UrlEncode(once);
        }

        private void DataGrid1_ItemDataBound(object sender, System.Web.UI.WebControls.DataGridItemEventArgs e)
        {
            // Header, footer and separator rows carry no data item and are skipped.
            if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
            {
                string ContractCode = "";
                string Type = "";
                string url = "";

                string sql = "";
                string ctrttype = "";
                string termtype = "";
                string KeyName = "";
                string KeyValue = "";
                string UrlNum = "";

                HyperLink url1 = null;
                DataView view = null;
                // The type is read from the dropdown again, not from _HtType, because _HtType is
                // set only inside the button handler.
                Type = this.DropDownList1.SelectedValue;

                // A separate session is created for each bound row from the user's connection
                // string.
                IDbSession session = DbSessionFactory.CreateDbSession(this.UserSession.ConnectionString, false);
                DataRowView view1 = (DataRowView)e.Item.DataItem;
                ContractCode = view1["vContractCode"].ToString();
                // The labour-contract table stores a contract kind and a term kind, and together
                // they pick the row of HR_Ht_NewCtrtType that holds the book number.
                if (Type.ToLower() == "hr_hi_ctrt")  //劳动合同要区分类型
                {
                    // Single quotes in the code are doubled so the value stays inside the N''
                    // literal.
                    sql = "select * from hr_hi_ctrt where vContractCode=N'" + ContractCode.Replace("'", "''") + "'";
                    view = session.GetDataTable(sql).DefaultView;
                    ctrttype = view[0]["rhtctrttype"].ToString();
                    termtype = view[0]["rtermtype"].ToString();
                    KeyName = "vContractCode";
                    KeyValue = ContractCode;
                    // Example: kind "01" with term "20" reads the row for code '02', and kind "02"
                    // reads '05' whatever the term is. A pair that matches no branch leaves UrlNum
                    // empty.
                    if (ctrttype == "01" && termtype == "10")
                    {
                        sql = "select ictrtBookNum from HR_Ht_NewCtrtType where vctrttypecode='01'";
                        UrlNum = session.GetScalar(sql).ToString();
                    }
                    else
                        if (ctrttype == "01" && termtype == "20")
                        {
                            sql = "select ictrtBookNum from HR_Ht_NewCtrtType where vctrttypecode='02'";
                            UrlNum = session.GetScalar(sql).ToString();
                        }
                        else
                            if (ctrttype == "01" && termtype == "30")
                            {
                                sql = "select ictrtBookNum from HR_Ht_NewCtrtType where vctrttypecode='03'";
                                UrlNum = session.GetScalar(sql).ToString();
                            }
                            else
                                if (ctrttype == "03" && termtype == "10")
                                {
                                    sql = "select ictrtBookNum from HR_Ht_NewCtrtType where vctrttypecode='04'";
                                    UrlNum = session.GetScalar(sql).ToString();
                                }
                                else
                                    if (ctrttype == "02")
                                    {
                                        sql = "select ictrtBookNum from HR_Ht_NewCtrtType where vctrttypecode='05'";
                                        UrlNum = session.GetScalar(sql).ToString();
                                    }
                }
                else
                {
                    // Other contract types keep the book number in their hr_ht_HtType row, found
                    // by the type number chosen in the dropdown.
                    sql = "select ihtbookNum from hr_ht_HtType where vHtTypeNum=N'" + Type.Replace("'", "''") + "'";
                    UrlNum = session.GetScalar(sql).ToString();
                    KeyName = "vContractCode";
                    KeyValue = ContractCode;
                }
                // With no book number the row keeps its template link, so the contract code is not
                // made clickable.
                if (UrlNum != "")
                {
                    // The item template must contain a HyperLink with the id ContractId.
                    url1 = (HyperLink)e.Item.FindControl("ContractId");
                    // The contract code is URL encoded before it goes into the link.
                    url = string.Format("javascript:openWindow('../Report/Card.aspx?id={0}&key={1}&val={2}', 600, 500)", UrlNum, KeyName, EncodeLinkValue(KeyValue));
                    url1.NavigateUrl = url;
                }

            }

        }
    }
}

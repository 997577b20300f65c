/*
 * Wraps a DataGrid as a user control whose columns are added in code. Each AddXxx method wraps one
 * item template in a TemplateColumn and appends it to Table.Columns. The calling page sets
 * DataSource and DataMember, adds columns and then calls DataBind. DataBind binds the grid, then
 * shows a localized no-data message when the bound DataView, DataSet table or DataTable has zero
 * rows. As each item binds, Table_ItemDataBound reads that row's identity controls to build a
 * query string and attaches double-click and hover scripts to the row. Grid ItemCommand events are
 * passed on to handlers registered through OnItemCommandHandler.
 */
namespace SELSARO.SYDAFEN.Web.modules.component {
    using System;
    using System.Data;
    using System.Web;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using System.Web.UI.HtmlControls;
    using System.Collections;
    using System.Resources ;

    /// <summary>
    ///	TableCtlNoNavi 的摘要说明。
    /// </summary>
    public class TableCtlNoNavi : SELSARO.SYDAFEN.Web.common.ModuleBase {
        protected System.Web.UI.WebControls.DataGrid Table;
        protected System.Web.UI.WebControls.Label NoRowWarning;
        /// <summary>
        /// Backing delegate for the OnItemCommandHandler event. It stays null until a handler is
        /// added, and Table_ItemCommand checks for that before invoking it.
        /// </summary>
        private ItemCommandHandler itemCommandHandler = null;
        /// <summary>
        /// Custom accessors combine and remove handlers on the private field, so subscribers get
        /// grid commands only through Table_ItemCommand.
        /// </summary>
        public event ItemCommandHandler OnItemCommandHandler {
            add {
                itemCommandHandler += value;
            }
            remove {
                itemCommandHandler -= value;
            }
        }

        /// <summary>
        /// DataGrid的行定义
        /// </summary>
        private string identityColumnCaption;
        /// <summary>
        /// Used only when IdentityColumnCaption is null. The first caption names the control that
        /// must exist in a row for that row to get scripts, and every caption adds one name=value
        /// pair to the query string.
        /// </summary>
        private string[] identityColumnCaptions;
        /// <summary>
        /// Extra query text appended after an ampersand exactly as given, with no encoding. For
        /// example, "mode=view" turns "?Id=5" into "?Id=5&amp;mode=view".
        /// </summary>
        private string appendArgument;
        protected void Page_Load(object sender, System.EventArgs e) {
        }
        /// <summary>
        /// Control ID looked up with FindControl in each bound item; its text becomes the single
        /// query pair. When set, it takes precedence over IdentityColumnCaptions.
        /// </summary>
        public System.String IdentityColumnCaption {
            get { return identityColumnCaption; }
            set { identityColumnCaption = value; }
        }
        public System.String[] IdentityColumnCaptions {
            get { return identityColumnCaptions; }
            set { identityColumnCaptions = value; }
        }
        public System.String AppendArgument {
            get { return appendArgument; }
            set { appendArgument = value; }
        }

        /// <summary>
        /// Declared without override, so it hides Control.DataBind and only calls made through a
        /// TableCtlNoNavi reference run the row-count check. The grid is bound first, then
        /// NoRowWarning is set to the resource text for zero rows or cleared otherwise.
        /// </summary>
        public void DataBind() {
            //1.检查DataSource和DataMember 2.显示/隐藏"没有记录"
            Table.DataBind();
            // Types are compared exactly, so a subclass such as a typed DataSet falls into the
            // empty last branch and NoRowWarning keeps whatever text it had before.
            if (DataSource.GetType().Equals(typeof(System.Data.DataView))) {
                if (((DataView)DataSource).Count == 0) {
                    NoRowWarning.Text = resMgr.GetString("Info.TableNoData");
                } else {
                    NoRowWarning.Text = "";
                }
            } else if (DataSource.GetType().Equals(typeof(System.Data.DataSet))) {
                // A null or empty DataMember picks the first table; otherwise the table is looked
                // up by name. For example, DataMember "Orders" counts the rows of
                // Tables["Orders"].
                DataTable dataTable = (null == DataMember || DataMember.Length == 0) ? ((DataSet)DataSource).Tables[0] : ((DataSet)DataSource).Tables[DataMember];
                if (dataTable.Rows.Count == 0) {
                    NoRowWarning.Text = resMgr.GetString("Info.TableNoData");
                } else {
                    NoRowWarning.Text = "";
                }
            } else if (DataSource.GetType().Equals(typeof(System.Data.DataTable))) {
                if (((DataTable)DataSource).Rows.Count == 0) {
                    NoRowWarning.Text = resMgr.GetString("Info.TableNoData");
                } else {
                    NoRowWarning.Text = "";
                }
            } else {
            }
        }
        /// <summary>
        /// Forwards to the grid, so the object DataBind inspects is the same one the grid binds.
        /// </summary>
        public object DataSource {
            get { return Table.DataSource; }
            set { Table.DataSource = value; }
        }
        public string DataMember {
            get { return Table.DataMember; }
            set { Table.DataMember = value; }
        }

        public DataGridColumnCollection Columns {
            get { return Table.Columns; }
        }

        /// <summary>
        /// 添加一个文本列。
        /// </summary>
        /// <param name="columnName"></param>
        /// <returns></returns>
        public TemplateColumn AddDataColumn(string columnName) {
            // Columns appear in the order the Add methods are called, because each method appends
            // one new column to Table.Columns.
            TemplateColumn col = new TemplateColumn();
            col.ItemTemplate = new DataColumnTemplate();
            col.HeaderText = columnName;
            Table.Columns.Add(col);
            return col;
        }
        /// <summary>
        /// 按简单转换格式添加文本列
        /// </summary>
        /// <param name="columnName"></param>
        /// <param name="conversion"></param>
        /// <returns></returns>
        public TemplateColumn AddDataColumn(string columnName, string[] conversion) {
            TemplateColumn col = new TemplateColumn();
            col.ItemTemplate = new DataColumnTemplate(conversion);
            col.HeaderText = columnName;
            Table.Columns.Add(col);
            return col;
        }
        /// <summary>
        /// 按复合转换格式添加文本列
        /// </summary>
        /// <param name="columnName"></param>
        /// <param name="conversions"></param>
        /// <returns></returns>
        public TemplateColumn AddData2Column(string columnName, Conversion[] conversions) {
            TemplateColumn col = new TemplateColumn();
            col.ItemTemplate = new DataColumnTemplate2(conversions);
            col.HeaderText = columnName;
            Table.Columns.Add(col);
            return col;
        }
        /// <summary>
        /// 添加一个超链接列。
        /// </summary>
        /// <param name="columnName"></param>
        /// <param name="navigateUrl"></param>
        /// <returns></returns>
        public TemplateColumn AddHyperLinkDataColumn(string columnName, string NavigateUrl) {
            TemplateColumn col = new TemplateColumn();
            col.ItemTemplate = new HyperLinkDataColumnTemplate(NavigateUrl);
            col.HeaderText = columnName;
            Table.Columns.Add(col);
            return col;
        }
        /// <summary>
        /// 按简单转换格式添加超链接列
        /// </summary>
        /// <param name="columnName"></param>
        /// <param name="NavigateUrl"></param>
        /// <param name="conversion"></param>
        /// <returns></returns>
        public TemplateColumn AddHyperLinkDataColumn(string columnName, string NavigateUrl, string[] conversion) {
            TemplateColumn col = new TemplateColumn();
            col.ItemTemplate = new HyperLinkDataColumnTemplate(NavigateUrl, conversion);
            col.HeaderText = columnName;
            Table.Columns.Add(col);
            return col;
        }

        /// <summary>
        /// 按复合转换格式添加超链接列
        /// </summary>
        /// <param name="columnName"></param>
        /// <param name="NavigateUrl"></param>
        /// <param name="conversions"></param>
        /// <returns></returns>
        public TemplateColumn AddHyperLinkData2Column(string columnName, string NavigateUrl, Conversion[] conversions) {
            TemplateColumn col = new TemplateColumn();
            col.ItemTemplate = new HyperLinkDataColumnTemplate2(NavigateUrl, conversions);
            col.HeaderText = columnName;
            Table.Columns.Add(col);
            return col;
        }
        /// <summary>
        /// 添加一个按钮列.按钮的Text属性是"⊙",作用是链接到指定的URL.
        /// </summary>
        /// <param name="NavigateUrl"></param>
        /// <returns></returns>
        public TemplateColumn AddHyperLinkColumn(string NavigateUrl, string ImageUrl, string ToolTip) {
            TemplateColumn col = new TemplateColumn();
            // new Unit(10) is a width of 10 pixels, which keeps icon and button columns narrow.
            col.ItemStyle.Width = new Unit(10);
            col.ItemTemplate = new HyperLinkColumnTemplate(NavigateUrl, ImageUrl, ToolTip);
            Table.Columns.Add(col);
            return col;
        }

        /// <summary>
        /// 添加一个包含修改和删除按钮列
        /// </summary>
        /// <param name="NavigateUrl">修改的URL</param>
        /// <param name="ModifyImageUrl">修改按钮图片的URL</param>
        /// <param name="DeleteImageUrl">删除按钮图片的URL</param>
        /// <param name="CommandName">删除按钮事件名称</param>
        /// <returns></returns>
        public TemplateColumn AddModifyDeleteColumn(string NavigateUrl, string ModidyImageUrl, string DeleteImageUrl, string CommandName) {
            TemplateColumn col = new TemplateColumn();
            // The 50-pixel width with wrapping turned off keeps the modify and delete buttons on
            // one line.
            col.ItemStyle.Width = new Unit(50);
            col.ItemStyle.Wrap = false;
            col.ItemTemplate = new ModifyDeleteColumnTemplate(NavigateUrl, ModidyImageUrl, DeleteImageUrl, CommandName);
            Table.Columns.Add(col);
            return col;
        }

        /// <summary>
        /// 添加一个图片按钮列
        /// </summary>
        /// <param name="ImageUrl">图片URL</param>
        /// <param name="ToolTip">提示文字</param>
        /// <param name="CommandName">事件名称</param>
        /// <returns></returns>
        public TemplateColumn AddImageButtonColumn(string ImageUrl, string ToolTip, string CommandName) {
            TemplateColumn col = new TemplateColumn();
            col.ItemStyle.Width = new Unit(10);
            col.ItemTemplate = new ImageButtonColumnTemplate(ImageUrl, ToolTip, CommandName);
            Table.Columns.Add(col);
            return col;
        }

        /// <summary>
        /// 添加一个图片按钮列
        /// </summary>
        /// <param name="ImageUrl">图片URL</param>
        /// <param name="ToolTip">提示文字</param>
        /// <param name="CommandName">事件名称</param>
        /// <returns></returns>
        public TemplateColumn AddImageButtonColumn(string ImageUrl, string ToolTip, string confirmMsg, string CommandName) {
            // Same as the three-argument overload, except that confirmMsg is also passed to the
            // template.
            TemplateColumn col = new TemplateColumn();
            col.ItemStyle.Width = new Unit(10);
            col.ItemTemplate = new ImageButtonColumnTemplate(ImageUrl, ToolTip, confirmMsg, CommandName);
            Table.Columns.Add(col);
            return col;
        }
        /// <summary>
        /// 添加多态图片按钮列
        /// </summary>
        /// <param name="States"></param>
        /// <param name="CommandName"></param>
        /// <returns></returns>
        public TemplateColumn AddMultiStateColumn(ArrayList States, string CommandName) {
            TemplateColumn col = new TemplateColumn();
            col.ItemStyle.Width = new Unit(10);
            col.ItemTemplate = new MultiStateColumnTemplate(States, CommandName);
            Table.Columns.Add(col);
            return col;
        }
        /// <summary>
        /// 添加多态图片按钮列
        /// </summary>
        /// <param name="States"></param>
        /// <param name="CommandName"></param>
        /// <returns></returns>
        public TemplateColumn AddMultiState2Column(State[] States, string CommandName) {
            TemplateColumn col = new TemplateColumn();
            col.ItemStyle.Width = new Unit(10);
            col.ItemTemplate = new MultiStateColumnTemplate2(States, CommandName);
            Table.Columns.Add(col);
            return col;
        }
        /// <summary>
        /// 添加一个复选框列
        /// </summary>
        /// <param name="columnName"></param>
        /// <returns></returns>
        public TemplateColumn AddCheckBoxColumn() {
            TemplateColumn col = new TemplateColumn();
            col.ItemStyle.Width = new Unit(10);
            col.ItemTemplate = new CheckBoxColumnTemplate();
            Table.Columns.Add(col);
            return col;
        }
        /// <summary>
        /// 添加一个下拉列表框列
        /// </summary>
        /// <param name="columnName"></param>
        /// <returns></returns>
        public TemplateColumn AddDropDownListColumn() {
            TemplateColumn col = new TemplateColumn();
            col.ItemStyle.Width = new Unit(10);
            col.ItemTemplate = new DropDownListColumnTemplate();
            Table.Columns.Add(col);
            return col;
        }

        #region Web 窗体设计器生成的代码
        /// <summary>
        /// InitializeComponent runs before base.OnInit, so the ItemCommand and ItemDataBound
        /// handlers are attached before the grid binds or handles postback events.
        /// </summary>
        override protected void OnInit(EventArgs e) {
            //
            // CODEGEN: 该调用是 ASP.NET Web 窗体设计器所必需的。
            //
            InitializeComponent();
            base.OnInit(e);
        }

        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent() {
            this.Table.ItemCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.Table_ItemCommand);
            this.Table.ItemDataBound += new System.Web.UI.WebControls.DataGridItemEventHandler(this.Table_ItemDataBound);

        }
        #endregion

        /// <summary>
        /// DataGrid的行定义:双击行即可查看行明细
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Table_ItemDataBound(object sender, System.Web.UI.WebControls.DataGridItemEventArgs e) {
            // ItemDataBound fires for header and footer items as well as data rows, so every cell
            // of each kind gets nowrap. Rows whose cells lack the identity control get no scripts,
            // because FindControl returns null for them.
            foreach (TableCell tableCell in e.Item.Cells) {
                tableCell.Attributes.Add("nowrap", "true");
            }
            TableRow row = null;
            string queryString = null;
            Control ctl; int i;
            if (null != identityColumnCaption) {
                ctl = e.Item.FindControl(identityColumnCaption);
                if (null != ctl) {
                    // The found control sits inside a TableCell whose parent is the grid item, so
                    // two Parent steps reach the row that receives the scripts.
                    row = (TableRow)ctl.Parent.Parent;
                    // With caption "Id", label text "5" and appendArgument "x=1", the double-click
                    // script becomes ShowDetails('?Id=5&x=1').
                    queryString = "?" + identityColumnCaption + "=" + EncodeValue(GetText(ctl));
                    if (null != appendArgument) {
                        queryString = queryString + "&" + appendArgument;
                    }
                    // ShowDetails, MouseOver and MouseLeave are called by name in the browser, so
                    // the hosting page has to define them.
                    row.Attributes.Add("OnDblClick", "javascript:ShowDetails('" + queryString + "')");
                    row.Attributes.Add("OnMouseOver", "javascript:MouseOver(this)");
                    row.Attributes.Add("OnMouseLeave", "javascript:MouseLeave(this)");
                    row.Attributes.Add("Style", "CURSOR: hand;");  
                }
            } else if (null != identityColumnCaptions) {
                ctl = e.Item.FindControl(identityColumnCaptions[0]);
                if (null != ctl) {
                    row = (TableRow)ctl.Parent.Parent;
                    queryString = "?" + identityColumnCaptions[0] + "=" + EncodeValue(GetText(ctl));
                    // Captions after the first are looked up in the same item, and each appends
                    // one pair. For example, captions {"Id","Ver"} with texts 5 and 2 give
                    // "?Id=5&Ver=2".
                    for (i = 1; i < identityColumnCaptions.Length; i++) {
                        ctl = e.Item.FindControl(identityColumnCaptions[i]);
                        queryString = queryString + "&" + identityColumnCaptions[i] + "=" + EncodeValue(GetText(ctl));
                    }
                    if (null != appendArgument) {
                        queryString = queryString + "&" + appendArgument;
                    }
                    row.Attributes.Add("OnDblClick", "javascript:ShowDetails('" + queryString + "')");
                    row.Attributes.Add("OnMouseOver", "javascript:MouseOver(this)");
                    row.Attributes.Add("OnMouseLeave", "javascript:MouseLeave(this)");
                    row.Attributes.Add("Style", "CURSOR: hand;");
                }
            }
        }

        /// <summary>
        /// A null value passes through and concatenates as an empty string. Text is HTML-decoded
        /// first because label text may hold entities, then URL-encoded. Apostrophes become %27
        /// because UrlEncode leaves them as they are and the result sits inside a single-quoted
        /// script string. For example, "A&amp;amp;B's" becomes "A%26B%27s".
        /// </summary>
        private string EncodeValue(string value) {
            if (null == value) {
                return value;
            }
            return HttpUtility.UrlEncode(HttpUtility.HtmlDecode(value)).Replace("'", "%27");
        }

        /// <summary>
        /// Matches the exact type name, so only Label and HyperLink controls yield text; any other
        /// control, including a subclass of either, gives null.
        /// </summary>
        private string GetText(Control ctl) {
            string retValue = null;
            if (ctl.GetType().Name == "Label") {
                retValue = ((Label)ctl).Text;
            } else if (ctl.GetType().Name == "HyperLink") {
                retValue = ((HyperLink)ctl).Text;
            }
            return retValue;
        }

        /// <summary>
        /// Passes each grid command on with the grid's own source and arguments; when nothing has
        /// subscribed, the command is ignored.
        /// </summary>
        private void Table_ItemCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e) {
            if (itemCommandHandler != null) {
                itemCommandHandler(source, e);
            }
        }
        /// <summary>
        /// Has the same signature as DataGridCommandEventHandler, so the grid's event arguments
        /// pass through unchanged.
        /// </summary>
        public delegate void ItemCommandHandler(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e);
        /// <summary>
        /// Set when each control instance is created; DataBind reads the Info.TableNoData text from
        /// it.
        /// </summary>
        private System.Resources.ResourceManager resMgr = Common.Resources.SYDAFENResources.SYDAFENRes().SYDAFENResMgr;
    }
}

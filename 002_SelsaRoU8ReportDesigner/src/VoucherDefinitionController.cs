/*
 * Drives a voucher-definition form by wiring the controls of formVoucherDefinition to the Reports
 * view in _models[0] and keeping toolbar, menu, button and status-label states in step with the
 * current row's RowState and DataSource value. Menu items and side buttons are turned into toolbar
 * clicks, so work tied to a button lands in OtherClick or the base toolbar handler. Saving writes
 * the row through ReportModel inside one serializable SqlTransaction; while a VoucherSource is
 * held in vs, the data source, code prefix, view and default query are saved in that transaction
 * too, and templates are pushed to the IEAI service when the system id is "EX".
 * setViewWithEventsReference has to run before setViewDataBindings, since only the former assigns
 * the control fields that the latter binds and subscribes to.
 */
namespace SelsaRo.U8.Report.Designer
{
    #region using

    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using System.Data;
    using System.Drawing;
    using System.Text;
    using System.Collections;
    using SelsaRo.U8.Ex.CustomControls;
    using SelsaRo.U8.Ex.ResourceServer;
    using SelsaRo.U8.Ex.MVCFramework;
    using SelsaRo.U8.Ex.Filter;
    using SelsaRo.U8.Ex.Query;
    using SelsaRo.U8.Ex.Progress;
    using System.Data.SqlClient;
    using SelsaRo.U8.Report.BaseDefinition;
    using SelsaRo.U8.CustomVoucher.RuleInterface;
    #endregion

    /// <summary>
    /// 单据定义控制器
    /// </summary>
    public class VoucherDefinitionController : TreeViewController
    {
        #region 声明控件
        /// <summary>
        /// These control fields are filled only by setViewWithEventsReference from the
        /// formVoucherDefinition instance. Until then they are null, and any handler or binding
        /// step that touches them would throw.
        /// </summary>
        protected internal TextBox txtCode;
        protected internal TextBox txtName;
        protected internal PropertyEditor cmbSource;
        protected internal PropertyEditor cmbQuery;
        protected internal BodyGrid grid;
        protected internal TextBox txtDescription;
        protected internal Button btnAddSource;
        protected internal Button btnHeadColumnSet;
        protected internal Button btnAddQuery;
        protected internal Button btnAddFilter;
        protected internal Button btnAuth;
        protected internal Button btnTemplate;
        protected internal Button btnPrintTemplate;
        protected internal Button btnAddCategory;
        protected internal PropertyEditor cmbCategory;
        protected internal TextBox txtUserID;
        protected internal TextBox txtCreateDate;
        protected internal CheckBox bNeedAudit;
        protected internal PropertyEditor cmbListQuery;

        /// <summary>
        /// Toolbar and menu commands. Each menu command's Click is forwarded to toolBar_ButtonClick
        /// with either an inherited toolbar button or a new button whose text is the key, and
        /// setToolbarState copies the toolbar Enabled flags onto the Edit menu items.
        /// </summary>
        protected internal ToolBarButton tlbDesign;
        protected internal SelsaRo.U8.Report.Menu.MenuCommand FileExit;
        protected internal SelsaRo.U8.Report.Menu.MenuCommand EditAdd;
        protected internal SelsaRo.U8.Report.Menu.MenuCommand EditCopy;
        protected internal SelsaRo.U8.Report.Menu.MenuCommand EditSave;
        protected internal SelsaRo.U8.Report.Menu.MenuCommand EditCancel;
        protected internal SelsaRo.U8.Report.Menu.MenuCommand EditDelete;
        protected internal SelsaRo.U8.Report.Menu.MenuCommand EditRefresh;
        protected internal SelsaRo.U8.Report.Menu.MenuCommand ToolDataSource;
        protected internal SelsaRo.U8.Report.Menu.MenuCommand ToolTemplate;
        protected internal SelsaRo.U8.Report.Menu.MenuCommand ToolPrintTemplate;
        protected internal SelsaRo.U8.Report.Menu.MenuCommand ToolFilter;
        protected internal SelsaRo.U8.Report.Menu.MenuCommand ToolColumn;
        protected internal SelsaRo.U8.Report.Menu.MenuCommand ToolAuth;
        protected internal SelsaRo.U8.Report.Menu.MenuCommand ToolExport;
        protected internal SelsaRo.U8.Report.Menu.MenuCommand ToolImport;
        protected internal SelsaRo.U8.Report.Menu.MenuCommand HelpWin;

        /// <summary>
        /// Maps category name to category id. InitCategory fills it, and cmbCategory_ValueChanged
        /// reads it to turn the chosen name into the CategoryID written to the row; for a repeated
        /// name only the first id is kept.
        /// </summary>
        protected Hashtable htCategory;
        /// <summary>
        /// Data-source editing state for the current voucher, created by Copy or
        /// DataSourceDefinition. SaveDataSource does nothing while it is null, txtName_Leave only
        /// pushes names into it when it is set, and AfterSave and AfterCancel set it back to null.
        /// </summary>
        protected VoucherSource vs;
        /// <summary>
        /// Copied from the data-source dialog's DataSourceHasChanged flag after that dialog reports
        /// a successful save.
        /// </summary>
        private bool m_DataSourceHasChanged;
        /// <summary>
        /// Set by grid_CurrentCellChanged and cleared at the end of grid_Click, so a click toggles
        /// the bDefault checkbox only after a current-cell change has been seen since the previous
        /// click.
        /// </summary>
        private bool bFromCellChanged;
        #endregion

        #region 当前单据模板EA定义接口调用方法

        /// <summary>
        /// CreateEAIServer:创建当前单据的EA定义接口调用方法
        /// </summary>
        /// <param name="assembly">程序集名称</param>
        /// <param name="cls">类名</param>
        /// <returns>返回IEAI定义接口</returns>
        private IEAI CreateEAIServer(string assembly, string cls)
        {
            // Loads the type named assembly + "." + cls from the assembly of the same name and
            // unwraps the handle; ("X", "EAITemplate") gives type X.EAITemplate from assembly X.
            // The as cast yields null if that type does not implement IEAI.
            return System.Activator.CreateInstance(assembly, assembly + "." + cls).Unwrap() as IEAI;
        }

        /// <summary>
        /// EaiSaveTemplateServer:调用EA定义同步模板方法
        /// </summary>
        /// <param name="login">登陆信息</param>
        /// <param name="code">单据编码</param>
        /// <param name="name">单据名称</param>
        /// <param name="sections">数据集合</param>
        /// <param name="columns">列集合</param>
        public void EaiSaveTemplateServer(object login, string code, string name, DataView sections, DataView columns)
        {
            // A new service instance is created for each call. The template is sent with the login
            // object, the voucher code and name, the sub-source rows and the column definitions.
            this.CreateEAIServer("SelsaRo.U8.CustomVoucher.Rule.BillCodeService", "EAITemplate").AddTemplate(login, code, name, sections, columns);
        }

        /// <summary>
        /// EaiDeleteTemplateServer:调用EA定义删除模板方法
        /// </summary>
        /// <param name="login">登陆信息</param>
        /// <param name="code">单据编码</param>
        /// <param name="name">单据名称</param>
        public void EaiDeleteTemplateServer(object login, string code, string name)
        {
            // Removes the template keyed by code and name through a new service instance. Delete
            // calls this before committing its transaction, so if the service throws, the database
            // delete is rolled back as well.
            this.CreateEAIServer("SelsaRo.U8.CustomVoucher.Rule.BillCodeService", "EAITemplate").DeleteTemplate(login, code, name);
        }
        #endregion

        /// <summary>
        /// 构造函数
        /// </summary>
        public VoucherDefinitionController()
        {
            // The category lookup must exist before setViewDataBindings calls InitCategory, which
            // clears and fills it.
            htCategory = new Hashtable();
        }

        /// <summary>
        /// 引用模型类型
        /// </summary>
        protected override void setTypedModelReference()
        {
            // The first model is the voucher list, and RowChanged on its table drives the toolbar
            // mode. Refresh calls this again after replacing _models[0], which subscribes the
            // handler to the new table.
            reports = _models[0] as DataView;
            reports.Table.RowChanged += new DataRowChangeEventHandler(Table_RowChanged);
        }

        /// <summary>
        /// Turns DataTable row events into toolbar modes: an added row gives New, a commit or
        /// rollback gives View, and a Change event gives Edit only while the current row (row, not
        /// e.Row) is still Unchanged.
        /// </summary>
        private void Table_RowChanged(object sender, DataRowChangeEventArgs e)
        {
            if (e.Action == DataRowAction.Add)
            {
                setToolbarState(EditStatus.New);
            }
            else if (e.Action == DataRowAction.Change)
            {
                if (row.RowState == DataRowState.Unchanged)
                {
                    setToolbarState(EditStatus.Edit);
                }
            }
            else if (e.Action == DataRowAction.Commit || e.Action == DataRowAction.Rollback)
            {
                setToolbarState(EditStatus.View);
            }
        }

        /// <summary>
        /// 设置强类型指针
        /// </summary>
        protected override void setTypedViewReference()
        {
            // Only defers to the base. Refresh calls it to set the view references again after the
            // models are swapped.
            base.setTypedViewReference();
        }

        /// <summary>
        /// Each binding is cleared before it is added, so this can run again after Refresh replaces
        /// the reports view without stacking duplicate bindings. The combos bind their Value to
        /// caption or name columns, not to ids; the id columns are written by ValueChanged handlers
        /// or by the reference objects' write-back columns.
        /// </summary>
        private void setDataBindings()
        {
            //绑定单据编号
            txtCode.DataBindings.Clear();
            txtCode.DataBindings.Add("Text", reports, "Code");
            //绑定单据名称
            txtName.DataBindings.Clear();
            txtName.DataBindings.Add("Text", reports, "Name");
            //绑定单据描述
            txtDescription.DataBindings.Clear();
            txtDescription.DataBindings.Add("Text", reports, "Description");
            //绑定数据源
            cmbSource.DataBindings.Clear();
            cmbSource.DataBindings.Add("Value", reports, "DataSourceCaption");
            cmbQuery.DataBindings.Clear();
            cmbQuery.DataBindings.Add("Value", reports, "QueryName");
            cmbCategory.DataBindings.Clear();
            cmbCategory.DataBindings.Add("Value", reports, "CategoryName");
            cmbListQuery.DataBindings.Clear();
            cmbListQuery.DataBindings.Add("Value", reports, "ListQueryName");
            bNeedAudit.DataBindings.Clear();
            bNeedAudit.DataBindings.Add("Checked", reports, "bNeedAudit");
        }
        /// <summary>
        /// 为控件绑定数据源和设置控件样式
        /// </summary>
        protected override void setViewDataBindings()
        {
            // The combos get their property types and the grid gets its table style before
            // setDataBindings attaches the bindings; the event subscriptions follow.
            base.setViewDataBindings();
            //初始化combo
            InitCombo();
            //初始化Grid
            AddGridStyle();
            //设置数据绑定
            setDataBindings();

            //名称变化时,更改VoucherName
            txtName.TextChanged += new EventHandler(txtName_TextChanged);
            //失去焦点替换名称
            txtName.Leave += new EventHandler(txtName_Leave);

            //设置txtUserID和txtCreateDate的绑定
            Binding bUserID = new Binding("Text", reports, "UserID");
            // The Format handler changes only the displayed text: a user id becomes a person name
            // and the date its short form. The row keeps the raw values.
            bUserID.Format += new ConvertEventHandler(TextBox_Format);
            txtUserID.DataBindings.Add(bUserID);

            Binding bDate = new Binding("Text", reports, "CreateDate");
            bDate.Format += new ConvertEventHandler(TextBox_Format);
            txtCreateDate.DataBindings.Clear();
            txtCreateDate.DataBindings.Add(bDate);

            //初始键盘事件
            txtName.KeyPress += new KeyPressEventHandler(txtName_KeyPress);
            txtDescription.KeyPress += new KeyPressEventHandler(txtDescription_KeyPress);
            bNeedAudit.Click += new EventHandler(bNeedAudit_Click);

            //初始化gird的点击触发事件,当前单元格发生变化
            grid.CurrentCellChanged += new EventHandler(grid_CurrentCellChanged);
            //绑定grid双击事件
            grid.DoubleClick += new EventHandler(grid_DoubleClick);
            //避免grid click引起其他事件处理
            grid.Click += new EventHandler(grid_Click);
            // The grid itself allows new rows and deletes, but InitialGrid sets the view's
            // AllowDelete to false, so rows are removed only by grid_DeletingRow, which lifts that
            // flag just around its own Delete call.
            grid.AllowDelete = true;
            grid.AllowNew = true;
            //绑定grid新增事件
            grid.AddingRow += new EventHandler(grid_AddingRow);
            grid.DeletingRow += new EventHandler(grid_DeletingRow);
            grid.Leave += new EventHandler(grid_Leave);
            //绑定combo浮动触发事件
            cmbSource.ValueChanged += new EventHandler(cmbSource_ValueChanged);
            cmbCategory.ValueChanged += new EventHandler(cmbCategory_ValueChanged);
            cmbCategory.BeforeReference += new EventHandler(cmbCategory_BeforeReference);
            cmbListQuery.BeforeReference += new EventHandler(cmbListQuery_BeforeReference);
            this.cmbQuery.BeforeReference += new EventHandler(this.cmbQuery_BeforeReference);
            cmbSource.BeforeReference += new EventHandler(cmbSource_BeforeReference);
            btnAddSource.Click += new EventHandler(btnAddSource_Click);
            btnAddQuery.Click += new EventHandler(btnAddQuery_Click);
            btnAddFilter.Click += new EventHandler(btnAddFilter_Click);
            btnAddCategory.Click += new EventHandler(btnAddCategory_Click);
            btnHeadColumnSet.Click += new EventHandler(btnHeadColumnSet_Click);
            btnAuth.Click += new EventHandler(btnAuth_Click);
            btnTemplate.Click += new EventHandler(btnTemplate_Click);
            btnPrintTemplate.Click += new EventHandler(btnPrintTemplate_Click);
            //设置文本内容只读方式
            txtUserID.ReadOnly = true;
            // User and creation date are display-only; New fills them from the login data.
            txtCreateDate.ReadOnly = true;
            //第二个数据包类别包含类别ID和种类名称
            InitCategory(_models[1] as DataView);

            // The Enter handlers recompute ReadOnly or Enabled each time a control gets focus,
            // based on whether a row is selected, whether a designer child form is open and, for
            // most of them, whether the code is one listed by bOldVoucher.
            grid.Enter += new EventHandler(grid_Enter);
            cmbQuery.Enter += new EventHandler(cmbQuery_Enter);
            txtCode.Enter += new EventHandler(txtCode_Enter);
            txtName.Enter += new EventHandler(txtName_Enter);
            txtDescription.Enter += new EventHandler(txtDescription_Enter);
            cmbSource.Enter += new EventHandler(cmbSource_Enter);
            btnAddSource.Enter += new EventHandler(btnAddSource_Enter);
            btnAddQuery.Enter += new EventHandler(btnAddQuery_Enter);
            btnAddCategory.Enter += new EventHandler(btnAddCategory_Enter);
            bNeedAudit.Enter += new EventHandler(bNeedAudit_Enter);
            cmbListQuery.Enter += new EventHandler(cmbListQuery_Enter);
            cmbCategory.Enter += new EventHandler(cmbCategory_Enter);
            // Menu commands reuse the toolbar path so both entry points share the same handling in
            // the base class and in OtherClick.
            FileExit.Click += new System.EventHandler(this.FileExit_Click);
            EditAdd.Click += new System.EventHandler(this.EditAdd_Click);
            EditCancel.Click += new System.EventHandler(this.EditCancel_Click);
            EditCopy.Click += new System.EventHandler(this.EditCopy_Click);
            EditDelete.Click += new System.EventHandler(this.EditDelete_Click);
            EditRefresh.Click += new System.EventHandler(this.EditRefresh_Click);
            EditSave.Click += new System.EventHandler(this.EditSave_Click);
            ToolAuth.Click += new System.EventHandler(this.ToolAuth_Click);
            ToolColumn.Click += new System.EventHandler(this.ToolColumn_Click);
            ToolDataSource.Click += new System.EventHandler(this.ToolDataSource_Click);
            ToolExport.Click += new System.EventHandler(this.ToolExport_Click);
            ToolFilter.Click += new System.EventHandler(this.ToolFilter_Click);
            ToolImport.Click += new System.EventHandler(this.ToolImport_Click);
            ToolTemplate.Click += new System.EventHandler(this.ToolTemplate_Click);
            ToolPrintTemplate.Click += new System.EventHandler(this.ToolPrintTemplate_Click);
            HelpWin.Click += new System.EventHandler(this.HelpWin_Click);
        }

        private void txtName_Leave(object sender, EventArgs e)
        {
            // The name is pushed into vs only when a data-source editor is active and the row is
            // neither detached nor deleted; the source combo is then set to vs.Name.
            if (vs != null && row.RowState != DataRowState.Detached && row.RowState != DataRowState.Deleted)
            {
                vs.ChangeVoucherName(row["Name"].ToString());
                cmbSource.Value = vs.Name;
            }
        }

        private void txtName_TextChanged(object sender, EventArgs e)
        {
            // Every text change in the name box runs the same name sync as leaving it.
            txtName_Leave(null, null);
        }

        private void bNeedAudit_Click(object sender, EventArgs e)
        {
            // A click on an unchanged row switches the toolbar to Edit, which enables Save and
            // Cancel; rows already in another state keep their current mode.
            if (row.RowState == DataRowState.Unchanged)
            {
                setToolbarState(EditStatus.Edit);
            }
        }

        private void txtDescription_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Same rule as the audit checkbox: the first keystroke on an unchanged row moves the
            // toolbar to Edit.
            if (row.RowState == DataRowState.Unchanged)
            {
                setToolbarState(EditStatus.Edit);
            }
        }

        private void txtName_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Same rule for the name box: typing on an unchanged row enables Save and Cancel.
            if (row.RowState == DataRowState.Unchanged)
            {
                setToolbarState(EditStatus.Edit);
            }
        }

        private void HelpWin_Click(object sender, EventArgs e)
        {
            // Menu items that have an inherited toolbar button pass that button, so the base
            // handler can match it by reference.
            toolBar_ButtonClick(this, new ToolBarButtonClickEventArgs(tlbHelp));
        }

        private void ToolPrintTemplate_Click(object sender, EventArgs e)
        {
            // Items without a toolbar button create a throwaway ToolBarButton whose text is the
            // key OtherClick compares against, so the strings have to match exactly.
            toolBar_ButtonClick(this, new ToolBarButtonClickEventArgs(new ToolBarButton("PrintTemplate")));
        }

        private void ToolTemplate_Click(object sender, EventArgs e)
        {
            toolBar_ButtonClick(this, new ToolBarButtonClickEventArgs(new ToolBarButton("Template")));
        }

        private void ToolImport_Click(object sender, EventArgs e)
        {
            toolBar_ButtonClick(this, new ToolBarButtonClickEventArgs(new ToolBarButton("Import")));
        }

        private void ToolFilter_Click(object sender, EventArgs e)
        {
            toolBar_ButtonClick(this, new ToolBarButtonClickEventArgs(new ToolBarButton("Filter")));
        }

        private void ToolExport_Click(object sender, EventArgs e)
        {
            toolBar_ButtonClick(this, new ToolBarButtonClickEventArgs(new ToolBarButton("Export")));
        }

        private void ToolDataSource_Click(object sender, EventArgs e)
        {
            // The "DataSource" key leads to DataSourceDefinition in OtherClick.
            toolBar_ButtonClick(this, new ToolBarButtonClickEventArgs(new ToolBarButton("DataSource")));
        }

        private void ToolColumn_Click(object sender, EventArgs e)
        {
            // The "Column" key opens the column dictionary for the List sub-source.
            toolBar_ButtonClick(this, new ToolBarButtonClickEventArgs(new ToolBarButton("Column")));
        }

        private void ToolAuth_Click(object sender, EventArgs e)
        {
            // tlbAuth is passed as is; its handling is not part of OtherClick.
            toolBar_ButtonClick(this, new ToolBarButtonClickEventArgs(tlbAuth));
        }

        private void EditSave_Click(object sender, EventArgs e)
        {
            toolBar_ButtonClick(this, new ToolBarButtonClickEventArgs(tlbSave));
        }

        private void EditRefresh_Click(object sender, EventArgs e)
        {
            // tlbRefresh is matched by reference in OtherClick and reloads the list, reselecting
            // the current voucher by name.
            toolBar_ButtonClick(this, new ToolBarButtonClickEventArgs(tlbRefresh));
        }

        private void EditDelete_Click(object sender, EventArgs e)
        {
            toolBar_ButtonClick(this, new ToolBarButtonClickEventArgs(tlbDelete));
        }

        private void EditCopy_Click(object sender, EventArgs e)
        {
            // tlbCopy is matched by reference in OtherClick and leads to Copy.
            toolBar_ButtonClick(this, new ToolBarButtonClickEventArgs(tlbCopy));
        }

        private void EditCancel_Click(object sender, EventArgs e)
        {
            toolBar_ButtonClick(this, new ToolBarButtonClickEventArgs(tlbCancel));
        }

        private void EditAdd_Click(object sender, EventArgs e)
        {
            toolBar_ButtonClick(this, new ToolBarButtonClickEventArgs(tlbNew));
        }

        private void FileExit_Click(object sender, EventArgs e)
        {
            toolBar_ButtonClick(this, new ToolBarButtonClickEventArgs(tlbExit));
        }

        /// <summary>
        /// 控件赋值
        /// </summary>
        protected override void setViewWithEventsReference()
        {
            // The cast expects sourceForm to be a formVoucherDefinition; otherwise frm is null and
            // the first assignment throws a NullReferenceException.
            formVoucherDefinition frm = sourceForm as formVoucherDefinition;
            txtCode = frm.txtCode;
            txtName = frm.txtName;
            txtDescription = frm.txtDescription;
            cmbSource = frm.cmbSource;
            cmbQuery = frm.cmbQuery;
            grid = frm.grid;
            tvFilter = frm.tvFilter;
            toolTip = frm.toolTip;
            toolBar = frm.toolBar;
            tlbNew = frm.tlbNew;
            tlbDelete = frm.tlbDelete;
            tlbSave = frm.tlbSave;
            tlbCancel = frm.tlbCancel;
            tlbDesign = frm.tlbDesign;
            tlbHelp = frm.tlbHelp;
            tlbAuth = frm.tlbAuth;
            tlbRefresh = frm.tlbRefresh;
            tlbCopy = frm.tlbCopy;
            tlbExit = frm.tlbExit;
            btnAddSource = frm.btnAddSource;
            btnAddQuery = frm.btnAddQuery;
            btnAddFilter = frm.btnAddFilter;
            btnAddCategory = frm.btnAddCategory;
            FileExit = frm.FileExit;
            EditAdd = frm.EditAdd;
            EditCopy = frm.EditCopy;
            EditSave = frm.EditSave;
            EditCancel = frm.EditCancel;
            EditDelete = frm.EditDelete;
            EditRefresh = frm.EditRefresh;
            ToolDataSource = frm.ToolDataSource;
            ToolTemplate = frm.ToolTemplate;
            ToolPrintTemplate = frm.ToolPrintTemplate;
            ToolFilter = frm.ToolFilter;
            ToolColumn = frm.ToolColumn;
            ToolAuth = frm.ToolAuth;
            ToolExport = frm.ToolExport;
            ToolImport = frm.ToolImport;
            HelpWin = frm.HelpWin;
            btnHeadColumnSet = frm.btnHeadColumnSet;
            btnAuth = frm.btnAuth;
            btnTemplate = frm.btnTemplate;
            btnPrintTemplate = frm.btnPrintTemplate;
            txtUserID = frm.txtUserID;
            txtCreateDate = frm.txtCreateDate;
            bNeedAudit = frm.bNeedAudit;
            cmbListQuery = frm.cmbListQuery;
            cmbCategory = frm.cmbCategory;
            txtHidden = frm.txtHidden;
            // The base runs last, after every field, including inherited ones such as toolBar,
            // tlbNew and txtHidden, has been assigned.
            base.setViewWithEventsReference();
        }

        /// <summary>
        /// 显示授权设置页
        /// </summary>
        protected override void ShowAuthConfigWindow()
        {
            // The base runs first, then a modal dialog opens for the voucher's code and
            // data-source id with the fixed kind "Voucher". Status labels are recomputed
            // afterwards so the auth label shows the current state.
            base.ShowAuthConfigWindow();
            ReportDataAuthConfig frm = new ReportDataAuthConfig(row["Code"].ToString(), row["DataSource"].ToString(), "Voucher");
            frm.ShowDialog();
            SetPropertyState();
        }

        #region Grid

        /// <summary>
        /// 格式化数值(显示自定义字段)
        /// </summary>
        /// <param name="sender">事件触发者</param>
        /// <param name="e">格式化class</param>
        private void TextBox_Format(object sender, ConvertEventArgs e)
        {
            // The member bound to the control's Text property tells which field is being
            // formatted, compared in lower case. Empty values pass through unchanged; DBNull also
            // gives an empty string from ToString, so a missing user or date shows as blank.
            string strMemberName = ((Binding)sender).Control.DataBindings["Text"].BindingMemberInfo.BindingMember;
            if (e.Value.ToString() == "")
            {
                return;
            }
            else if (strMemberName.ToLower() == "userid")
            {
                // The stored user id is replaced in the display by the person's name from
                // IDataDictionary.
                e.Value = IDataDictionary.GetPersonName(e.Value.ToString());
            }
            else if (strMemberName.ToLower() == "createdate")
            {
                // A stored date and time shows only its date part, in the current culture's short
                // date pattern.
                e.Value = Convert.ToDateTime(e.Value).ToShortDateString();
            }
        }

        /// <summary>
        /// 初始combo
        /// </summary>
        private void InitCombo()
        {
            //初始化数据源combo
            this.cmbSource.PropertyType = typeof(String);
            //设置自动查表
            this.cmbSource.ReferOnly = true;
            // The query and list-query combos take reference objects that their BeforeReference
            // handlers build and configure each time the lookup opens.
            cmbQuery.PropertyType = typeof(RefU8Object);
            cmbQuery.ReferOnly = true;

            // The category combo takes an enumClass object; its list of names comes from
            // StardardValues, which InitCategory sets.
            this.cmbCategory.PropertyType = typeof(enumClass);
            //设置自动查表
            this.cmbCategory.ReferOnly = true;
            cmbListQuery.PropertyType = typeof(RefU8Object);
            cmbListQuery.ReferOnly = true;
        }

        /// <summary>
        /// 初始化类别
        /// </summary>
        /// <param name="dv"></param>
        private void InitCategory(DataView dv)
        {
            // Rebuilds both the lookup table and the comma-separated name list the combo offers.
            // For rows A, B, A the list becomes "A,B,A" while htCategory holds only A and B, and A
            // keeps the first row's id.
            htCategory.Clear();
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < dv.Count; i++)
            {
                sb.Append(dv[i]["CategoryName"].ToString());
                // The separator goes only between items, so there is no trailing comma; an empty
                // view gives an empty string.
                if (i < dv.Count - 1)
                {
                    sb.Append(",");
                }
                if (!htCategory.Contains(dv[i]["CategoryName"].ToString()))
                {
                    htCategory.Add(dv[i]["CategoryName"].ToString(), dv[i]["CategoryID"]);
                }
            }
            cmbCategory.StardardValues = sb.ToString();
        }

        /// <summary>
        /// grid当前项改变时触发
        /// </summary>
        /// <param name="sender">事件的触发者</param>
        /// <param name="e">事件参数</param>
        private void grid_CurrentCellChanged(object sender, EventArgs e)
        {
            // With no current row, an open designer child form or an unbound grid, the grid is
            // made read-only and nothing else happens.
            if (row == null || childForm != null || grid.DataSource == null)
            {
                grid.ReadOnly = true;
                return;
            }
            else
            {
                grid.ReadOnly = false;
            }
            // For codes listed by bOldVoucher the whole grid is disabled; ReadOnly stays false,
            // but Enabled false blocks input.
            if (bOldVoucher(row["Code"].ToString()))
            {
                grid.ReadOnly = false;
                grid.Enabled = false;
            }
            string str = grid.TableStyles[0].GridColumnStyles[grid.CurrentCell.ColumnNumber].MappingName;
            // The current cell can sit on the new-row placeholder past the end of the view. For a
            // view of 3 rows, RowNumber 3 gives 2 < 3 and the method returns.
            if (((DataView)grid.DataSource).Count - 1 < grid.CurrentCell.RowNumber)
            {
                return;
            }
            DataRow dr = ((DataView)grid.DataSource)[grid.CurrentCell.RowNumber].Row;
            // A detached row with no ts is one the grid created but has not yet added. It gets a
            // new Guid, an empty caption if none was typed, ts 0 and both flags false, the same
            // defaults grid_AddingRow uses.
            if (dr.RowState == DataRowState.Detached && dr["ts"] == DBNull.Value)
            {
                dr["Guid"] = Guid.NewGuid();
                if (dr["Caption"] == DBNull.Value)
                {
                    dr["Caption"] = "";
                }
                dr["ts"] = 0;
                dr["bSystem"] = false;
                dr["bDefault"] = false;
            }
            // Arms grid_Click so the next click can toggle a bDefault cell.
            bFromCellChanged = true;
        }

        /// <summary>
        /// 为Grid添加一个样式
        /// </summary>
        protected virtual void AddGridStyle()
        {
            // The style applies only while the bound table is named ReportViews, matching
            // MappingName. It shows the Caption text column and the bDefault checkbox column.
            grid.TableStyles.Clear();
            //单据多视图
            DataGridTableStyle tStyle = new System.Windows.Forms.DataGridTableStyle();
            tStyle.RowHeaderWidth = 20;
            tStyle.MappingName = "ReportViews";
            DataGridTextBoxColumn tbColumn = new System.Windows.Forms.DataGridTextBoxColumn();
            tbColumn.MappingName = "Caption";
            tbColumn.HeaderText = ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.ViewName");
            tbColumn.Width = 400;
            tStyle.GridColumnStyles.Add(tbColumn);
            DataGridBoolColumn bCdefaultloumn = new DataGridBoolColumn();
            bCdefaultloumn.MappingName = "bDefault";
            bCdefaultloumn.HeaderText = ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.DefaultView");
            // AllowNull false makes the checkbox two-state, so clicks flip it between true and
            // false only.
            bCdefaultloumn.AllowNull = false;
            bCdefaultloumn.Width = 100;
            tStyle.GridColumnStyles.Add(bCdefaultloumn);
            grid.TableStyles.Add(tStyle);
            tStyle.BackColor = Color.GhostWhite;
            tStyle.ForeColor = Color.MidnightBlue;
        }

        /// <summary>
        /// 初始化gird中内容
        /// </summary>
        /// <param name="dv"></param>
        protected void InitialGrid(DataView dv)
        {
            // A null view unbinds the grid, which is how BindNullData clears it. New rows are
            // allowed, but deletes are not, so removal goes only through grid_DeletingRow.
            grid.AllowDrop = true;
            if (dv != null)
            {
                dv.AllowNew = true;
                dv.AllowDelete = false;
            }
            grid.DataSource = dv;
        }
        #endregion

        #region base
        /// <summary>
        /// 更新编码和名称
        /// </summary>
        protected virtual void UpdateCodeName()
        {
            // Only the name is validated, and the code is left as is. An empty name or one over
            // 100 characters throws with a resource message: 100 characters passes, 101 fails.
            // SaveWithNoPrompt calls this inside its transaction, so the failure rolls the save
            // back.
            try
            {
                if (txtName.Text.Length == 0)
                {
                    throw new Exception(ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.NameEmpty"));
                }
                if (txtName.Text.Length > 100)
                {
                    throw new Exception(ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.NameTooLong"));
                }
            }
            catch (Exception err)
            {
                throw err;
            }
        }


        /// <summary>
        /// 拷贝
        /// </summary>
        private void Copy()
        {
            try
            {
                // Values are read from the source row before tlbNew starts a new record.
                // bNeedAudit and bShowSysColumn count as false when they are DBNull.
                bool bNeedValue = row["bNeedAudit"] != DBNull.Value && Convert.ToBoolean(row["bNeedAudit"]);
                //拷贝bshowsyscolumn字段
                bool bShowSysColumn = row["bShowSysColumn"] != DBNull.Value && Convert.ToBoolean(row["bShowSysColumn"]);
                string strNameValue = row["Name"].ToString();
                string strDescValue = row["Description"].ToString();

                // The suffix is an underscore plus the localized copy word; for a source named N
                // the copy becomes N_ followed by that word.
                string strConv = "_" + ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.Copy");
                // tvs is built from the source voucher's existing data-source id and caption and
                // loaded; vs gets a new Guid and the text-box name plus suffix. The third
                // constructor argument follows the same pairing as DataSourceDefinition: 1 with an
                // existing id, 0 with a new one.
                VoucherSource tvs = new VoucherSource(new Guid(row["DataSource"].ToString()), row["DataSourceCaption"].ToString(), 1);
                tvs.rGuid = (Guid)row["Guid"];
                tvs.GetDataSource(null, null);
                vs = new VoucherSource(Guid.NewGuid(), txtName.Text.ToString() + strConv, 0);
                // After the new-record flow started by tlbNew, the rest of the method reads and
                // writes row, while the source values were captured above.
                toolBar_ButtonClick(this, new ToolBarButtonClickEventArgs(tlbNew));
                //原单据拷贝时指向原单据
                vs.rGuid = (Guid)row["Guid"];
                vs.GetDataSource(null, null);
                vs.SourceGuid = tvs.rGuid.ToString();
                vs.CopyVoucherSouce(tvs, row["Guid"].ToString());
                //保存关联信息
                row["bNeedAudit"] = bNeedValue;
                row["bShowSysColumn"] = bShowSysColumn;
                row["DataSource"] = vs.Guid;
                row["DataSourceCaption"] = vs.Name;
                // List query and category are reset to Guid.Empty; when the copy is saved,
                // SaveDataSource fills them from CopyVoucherInfo.
                row["ListQueryID"] = Guid.Empty;
                row["CategoryID"] = Guid.Empty;
                row["Name"] = strNameValue + strConv;
                // A blank description stays empty instead of becoming just the suffix.
                row["Description"] = (strDescValue.Trim()) != String.Empty ? strDescValue + strConv : String.Empty;
                cmbSource.Value = vs.Name;
                bmb.Refresh();
                // InnerSave comes from the base. On any failure the catch clicks Cancel to discard
                // the half-built copy and then rethrows.
                InnerSave();
            }
            catch (Exception err)
            {
                toolBar_ButtonClick(this, new ToolBarButtonClickEventArgs(tlbCancel));
                throw err;
            }
        }

        /// <summary>
        /// 新增加一张单据
        /// </summary>
        protected override void New()
        {
            // Sets defaults for a fresh row: type Voucher, a new Guid, ts 0, not system, simple,
            // audit on, no data source (Guid.Empty), and the login's user and current date.
            row["Type"] = "Voucher";
            row["Guid"] = Guid.NewGuid();
            row["ts"] = 0;
            row["bSystem"] = false;
            row["bSimple"] = true;
            row["bNeedAudit"] = true;
            row["DataSource"] = Guid.Empty;
            row["UserID"] = IDataDictionary.UserID;
            row["CreateDate"] = ((U8Login._clsLogin)IDataDictionary.Login).CurDate;
            // Buttons that depend on a data source stay disabled until one is defined, and the
            // status labels then show every item as undefined.
            DisableControls();
            SetPropertyState();
        }

        /// <summary>
        /// 显示树结点的图片
        /// </summary>
        protected override int ImageIndex
        {
            get { return 6; }
        }

        /// <summary>
        /// 单据网格尚有改变
        /// </summary>
        protected override bool OtherChanged
        {
            get
            {
                // Reports pending grid edits so the base treats the voucher as changed. Detached,
                // Added and Modified are combined as flags, so GetChanges returns null only when
                // none of those rows exist.
                DataView dvReportViews = (grid.DataSource as DataView);
                if (dvReportViews.Table.GetChanges(DataRowState.Detached | DataRowState.Added | DataRowState.Modified) != null)
                {
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// 获得系统Id
        /// </summary>
        protected override string GetSystemID()
        {
            return IDataDictionary.SystemID;
        }

        /// <summary>
        /// 用于单据卸载前强制指向之前的一行
        /// </summary>
        private void ProtectedUnload()
        {
            /*存储界面变更但绑定数据源无变更的数据*/
            row["Name"] = txtName.Text;
            row["Description"] = txtDescription.Text;
        }

        /// <summary>
        /// 非提示方式保存报表
        /// </summary>
        /// <returns></returns>
        private bool SaveWithNoPrompt()
        {
            // ProtectedUnload runs first so the name check and ReportModel see the typed name and
            // description even if the bindings have not pushed them yet.
            ProtectedUnload();
            // One serializable transaction covers the report save and, for a copy, the data-source
            // save; commit happens only after both succeed.
            SqlConnection conn = new SqlConnection();
            conn.ConnectionString = IDataDictionary.ConnString;
            if (conn.State != ConnectionState.Open) conn.Open();
            SqlTransaction trans = conn.BeginTransaction(IsolationLevel.Serializable);
            try
            {
                ReportModel report = new ReportModel(IDataDictionary.ConnString, IDataDictionary.SystemID);
                // CategoryName is overwritten with the voucher name before conversion, so what the
                // category combo showed is replaced in the row.
                row["CategoryName"] = row["Name"];
                report.ConvertFromDataRow(row);
                // An Unchanged row gets no op and is not saved; only Added and Modified rows go
                // through the name check and report.Save.
                if (row.RowState == DataRowState.Added)
                {
                    report.op = operation.add;
                }
                else if (row.RowState == DataRowState.Modified)
                {
                    report.op = operation.update;
                }
                if (row.RowState == DataRowState.Added || row.RowState == DataRowState.Modified)
                {
                    UpdateCodeName();
                    report.Save(conn, trans);
                }

                // The code held by the model is copied back even when nothing was saved.
                row["Code"] = report.Code;

                // For a copy the data source is saved in the same transaction with bNew true,
                // which also copies list query, category and templates.
                if (vs != null && vs.IsCopy())
                {//拷贝所引用的数据源信息
                    SaveDataSource(conn, trans, true);
                }
                trans.Commit();
                // AcceptChanges after the commit makes the row Unchanged, which raises RowChanged
                // with Commit and returns the toolbar to View.
                row.AcceptChanges();
                SetPropertyState();
                return true;
            }
            catch (Exception err)
            {
                // After a rollback ts is restored: a new row goes back to 0 and a modified row to
                // its original version, so a retry carries the value last read.
                trans.Rollback();
                if (row.RowState == DataRowState.Added)
                {
                    row["ts"] = 0;
                }
                else if (row.RowState == DataRowState.Modified)
                {
                    row["ts"] = row["ts", DataRowVersion.Original];
                }
                throw err;
            }
            finally
            {
                conn.Close();
            }
        }

        #region 单据保存(新增或更新事件触发)

        /// <summary>
        /// 保存修改
        /// </summary>
        protected override void Save()
        {
            try
            {
                // The return value is ignored because failures arrive as exceptions. The success
                // message depends on whether vs holds a copy at this point.
                SaveWithNoPrompt();
                if (vs != null && vs.IsCopy())
                {
                    UFMessageBox.ShowMessage("SelsaRo.U8.Resource.Designer.Copy.Success", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                {
                    UFMessageBox.ShowMessage("SelsaRo.U8.Resource.Designer.Save.Success", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            catch (Exception err)
            {
                throw err;
            }
        }


        /// <summary>
        /// 保存数据源
        /// </summary>
        protected void SaveDataSource(SqlConnection conn, SqlTransaction tran, bool bNew)
        {
            // Also serves as the handler for formVoucherDataSource.DataSourcePersist, so the
            // dialog saves through the connection and transaction it is given. Nothing happens
            // while vs is null.
            try
            {
                if (vs != null)
                {//保存数据源内容
                    // The row takes the data-source id, caption and system-column flag from vs,
                    // and the report is saved as an update.
                    row["DataSource"] = vs.Guid;
                    row["DataSourceCaption"] = vs.Name;
                    row["bShowSysColumn"] = vs.bShowSysColumn;
                    ReportModel bm = new ReportModel(IDataDictionary.ConnString, IDataDictionary.SystemID);
                    bm.ConvertFromDataRow(row);
                    bm.op = operation.update;
                    bm.Save(conn, tran);
                    // Only a new copy saves vs itself, after linking it to this voucher's Guid and
                    // to the code just saved.
                    if (bNew && vs.IsCopy())
                    {
                        vs.rGuid = (Guid)row["Guid"];
                        vs.VoucherCode = bm.Code;
                        vs.Save(conn, tran);
                    }
                    // The code prefix and the database view are regenerated on every data-source
                    // save.
                    vs.SaveCodePrefix(row["Code"].ToString(), row["Name"].ToString(), conn, tran);
                    vs.CreateView(conn, tran, true);
                    //新增时保存查询方案,其他表头栏目设置等
                    if (bNew)
                    {
                        // The ids are passed by reference and come back filled; an empty string
                        // stores Guid.Empty instead. For a copy they come from CopyVoucherInfo,
                        // otherwise from the default filter generated for the code.
                        string strListQueryID = row["ListQueryID"].ToString();
                        string strCategory = row["CategoryID"].ToString();
                        if (vs.IsCopy())
                        {
                            vs.CopyVoucherInfo(conn, tran, ref strListQueryID, ref strCategory);
                            /* 拷贝模板相关内容 */
                            vs.CopyTemplate(conn, tran, row["DataSource"].ToString(), new Guid(strCategory));
                        }
                        else
                        {
                            vs.GenerateDefaultFilter(row["Code"].ToString(), conn, tran, ref strListQueryID, ref strCategory);
                        }
                        if (strListQueryID != "")
                        {
                            row["ListQueryID"] = strListQueryID;
                        }
                        else
                        {
                            row["ListQueryID"] = Guid.Empty;
                        }
                        if (strCategory != "")
                        {
                            row["CategoryID"] = strCategory;
                        }
                        else
                        {
                            row["CategoryID"] = Guid.Empty;
                        }
                    }
                    // Template sync to the external service runs only when the system id is
                    // exactly "EX". It uses the sub-source rows read inside this transaction and
                    // the columns held by vs.
                    if (IDataDictionary.SystemID == "EX")
                    {
                        //同步模板信息到EA,查询单据对应的数据源信息
                        DataView dvReport = GetEaiDataSections(row["Code"].ToString(), conn, tran);
                        //调用EA定义方法
                        EaiSaveTemplateServer(IDataDictionary.Login, row["Code"].ToString(), row["Name"].ToString(), dvReport, vs.ColumnTable.DefaultView);
                    }
                    // The timestamp is read again after all writes so the row carries the latest
                    // ts.
                    bm.GetTs(conn, tran);
                    row["ts"] = bm.ts;
                }
            }
            catch (Exception err)
            {
                throw err;
            }
        }

        /// <summary>
        /// 获取单据的数据源信息
        /// </summary>
        /// <returns></returns>
        private DataView GetEaiDataSections(string modelCode, SqlConnection conn, SqlTransaction trans)
        {
            try
            {
                SqlCommand comm = new SqlCommand();
                comm.Connection = conn;
                comm.Transaction = trans;
                comm.CommandType = CommandType.Text;
                // Selects every sub-source row of the voucher's data source except the List type;
                // sourceid is compared as nvarchar(50) text with the report's datasource column.
                // The command runs in the caller's transaction, so it sees that save's uncommitted
                // writes.
                comm.CommandText = "select * from vqd_subsource where convert(nvarchar(50),sourceid) in (select datasource from vqd_rpt_report where code = @code)and type <> 'List' ";
                comm.Parameters.Add(new SqlParameter("@code", modelCode));
                DataSet ds = new DataSet();
                SqlDataAdapter apt = new SqlDataAdapter(comm);
                apt.Fill(ds, "EaiSection");
                // The DataSet holds one table, named EaiSection, returned as its default view.
                return ds.Tables[0].DefaultView;
            }
            catch (Exception e)
            {
                throw e;
            }
        }


        #endregion



        /// <summary>
        /// 保存之后的额外操作
        /// </summary>
        /// <param name="bNew">提示操作类型:为true新增，为false更新</param>
        protected override void AfterSave(bool bNew)
        {
            // The base runs first, then the data-source state is dropped so the next operation
            // starts without it.
            base.AfterSave(bNew);
            try
            {
                vs = null; //清除内存

            }
            catch (Exception err)
            {
                vs = null; //清除内存
                throw err;
            }
        }


        /// <summary>
        /// 取消后的额外操作
        /// </summary>
        protected override void AfterCancel()
        {
            // Clearing vs before the base cancel keeps later name edits from being pushed into the
            // abandoned data-source editor by txtName_Leave.
            vs = null;
            base.AfterCancel();
        }

        /// <summary>
        /// 删除当前单据
        /// </summary>
        protected override void Delete()
        {
            // System vouchers are refused before any prompt. Any answer but Yes throws
            // CanceledException to stop the delete.
            if (row["bSystem"] != DBNull.Value && Convert.ToBoolean(row["bSystem"]))
            {
                throw new Exception(ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.SystemVoucher"));
            }
            if (UFMessageBox.ShowMessage("SelsaRo.U8.Ex.Resource.ConfirmDelete", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question) != DialogResult.Yes)
            {
                throw (new CanceledException());
            }
            SqlConnection conn = new SqlConnection(IDataDictionary.ConnString);
            if (conn.State != ConnectionState.Open) conn.Open();
            SqlTransaction trans = conn.BeginTransaction(IsolationLevel.Serializable);
            try
            {
                // For a saved voucher, the Header sub-source table of its data source is checked;
                // if that table holds any row, the voucher counts as in use and the delete fails.
                // Unsaved rows skip this check.
                if (row.RowState != DataRowState.Added)
                {
                    SqlCommand cmdSelect = new SqlCommand();
                    cmdSelect.Connection = conn;
                    cmdSelect.Transaction = trans;
                    cmdSelect.CommandType = CommandType.Text;
                    cmdSelect.CommandText = "select source from VQD_SubSource where Type='Header' and SourceID=@DataSource";
                    SqlParameter paraID = new SqlParameter("@DataSource", row["DataSource"]);
                    cmdSelect.Parameters.Add(paraID);
                    Object source = cmdSelect.ExecuteScalar();
                    if (source != null)
                    {
                        cmdSelect.Parameters.Clear();
                        // The table name comes from the database; closing brackets are doubled so
                        // it stays one bracketed identifier, e.g. a]b becomes [a]]b].
                        cmdSelect.CommandText = "select top 1 Guid from [" + source.ToString().Replace("]", "]]") + "]";
                        Object guid = cmdSelect.ExecuteScalar();
                        if (guid != null)
                        {
                            throw new Exception(ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.VoucherBeUsed"));
                        }
                    }
                }
                // The report delete and the external template delete share one try block; the
                // service call comes before Commit, so if it throws, the database delete is rolled
                // back.
                ReportModel report = new ReportModel(IDataDictionary.ConnString, IDataDictionary.SystemID);
                report.ConvertFromDataRow(row);
                report.Delete(conn, trans);
                //删除EA整个模板
                EaiDeleteTemplateServer(IDataDictionary.Login, row["code"].ToString(), row["name"].ToString());
                trans.Commit();
            }
            catch (Exception err)
            {
                trans.Rollback();
                throw err;
            }
            finally
            {
                conn.Close();
            }
        }

        /// <summary>
        /// 增加grid新条目后的触发
        /// </summary>
        /// <param name="sender">事件的触发者</param>
        /// <param name="e">事件参数</param>
        private void grid_AddingRow(object sender, EventArgs e)
        {
            // Adds a row directly to the table with the same defaults grid_CurrentCellChanged
            // gives detached rows. The new row is Added, so OtherChanged reports it.
            if (row == null || childForm != null || grid.DataSource == null)
            {
                return;
            }
            DataView dv = grid.DataSource as DataView;
            DataRow drNew = dv.Table.NewRow();
            drNew["Guid"] = Guid.NewGuid();
            drNew["Caption"] = "";
            drNew["ts"] = 0;
            drNew["bSystem"] = false;
            drNew["bDefault"] = false;
            dv.Table.Rows.Add(drNew);
        }

        /// <summary>
        /// 其他按钮点击
        /// </summary>
        /// <param name="e">事件参数</param>
        protected override void OtherClick(ToolBarButtonClickEventArgs e)
        {
            // Text keys come from the throwaway buttons built by the menu and button handlers,
            // while tlbCopy and tlbRefresh are matched by reference. Filter opens the query
            // designer, not FilterDefinition, and Column always uses the List sub-source.
            if (e.Button.Text == "Template")
            {
                ShowTemplateDesign();
            }
            else if (e.Button.Text == "PrintTemplate")
            {
                ShowPrintTemplateDesign();
            }
            else if (e.Button.Text == "Import")
            {
                Import();
            }
            else if (e.Button.Text == "Export")
            {
                Export();
            }
            else if (e.Button.Text == "Filter")
            {
                btnAddQuery_Click(null, null);
            }
            else if (e.Button.Text == "DataSource")
            {
                DataSourceDefinition();
            }
            else if (e.Button.Text == "Column")
            {
                ColumnDic("List");
            }
            else if (e.Button == tlbCopy)
            {
                Copy();
            }
            else if (e.Button == tlbRefresh)
            {
                // Refresh reselects the current voucher by name when there is a live row with a
                // name; otherwise it passes an empty name.
                if (row != null && row.RowState != DataRowState.Detached && row.RowState != DataRowState.Deleted && row["Name"].ToString() != String.Empty)
                {
                    Refresh(row["Name"].ToString());
                }
                else
                {
                    Refresh(String.Empty);
                }
            }
        }

        /// <summary>
        /// 导出单据
        /// </summary>
        private void Export()
        {
            // Only a saved, unchanged voucher with a code can be exported. The schema file path
            // swaps .ESD for .Schema, so v.ESD gives v.Schema next to it.
            if (row.RowState == DataRowState.Unchanged && row["Code"].ToString() != String.Empty)
            {
                string strCode = row["Code"].ToString();
                string name = row["Name"].ToString();
                SaveFileDialog sdlgExportFile = new SaveFileDialog();
                sdlgExportFile.DefaultExt = "ESD";
                sdlgExportFile.Filter = "Document definition(*.ESD)|*.ESD";
                sdlgExportFile.FileName = name + ".ESD";
                // The dialog is parented to the source form's owner, and both OK and Yes count as
                // confirmation.
                DialogResult rslt = sdlgExportFile.ShowDialog(sourceForm.Owner);
                if (rslt == DialogResult.OK || rslt == DialogResult.Yes)
                {
                    string file = sdlgExportFile.FileName;
                    VoucherDefineTool tool = new VoucherDefineTool();
                    string SchemaFile = file;
                    SchemaFile = SchemaFile.Replace(".ESD", ".Schema");
                    tool.Export(strCode, name, file, SchemaFile);
                    string strMsg = ResourceHelper.GetString("SelsaRo.U8.EX.Voucher.Designer.Export.Success", new string[] { name });
                    // The success message lists both written paths, each on its own indented line.
                    strMsg = strMsg + Environment.NewLine + "   " + file + Environment.NewLine + "   " + SchemaFile;
                    UFMessageBox.ShowMessage(strMsg, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            else
            {
                throw new ApplicationException(ResourceHelper.GetString("SelsaRo.U8.EX.Voucher.Designer.Export.SaveFirst"));
            }
        }

        /// <summary>
        /// 导入单据
        /// </summary>
        private void Import()
        {
            // The .ESD data file and the matching .Schema file must both exist. The schema is read
            // first so ReadXml loads the data into the defined tables.
            OpenFileDialog ofdOpenFile = new OpenFileDialog();
            ofdOpenFile.DefaultExt = "ESD";
            ofdOpenFile.Filter = "Document definition(*.ESD)|*.ESD";
            DialogResult rslt = ofdOpenFile.ShowDialog(sourceForm.Owner);
            if (rslt == DialogResult.Yes || rslt == DialogResult.OK)
            {
                string strFile = ofdOpenFile.FileName;
                string SchemaFile = strFile.Replace(".ESD", ".Schema");
                if (!System.IO.File.Exists(strFile) || !System.IO.File.Exists(SchemaFile))
                {
                    throw new ApplicationException(ResourceHelper.GetString("SelsaRo.U8.EX.Voucher.Designer.Import.FileCheck"));
                }
                DataSet ds = new DataSet();
                ds.ReadXmlSchema(SchemaFile);
                ds.ReadXml(strFile);
                VoucherDefineTool tool = new VoucherDefineTool();
                // The tool owns the connection and transaction. The data-source save, the external
                // sync and the menu generation all run in it, and any failure rolls everything
                // back before rethrowing.
                tool.BeginTransection();
                try
                {
                    tool.Import(ds);
                    // The data-source id and the voucher Guid come from the imported data through
                    // the tool.
                    VoucherSource tvs = new VoucherSource(new Guid(tool.DataSource), "", 1);
                    tvs.rGuid = tool.Guid;
                    tvs.GetDataSource(tool.conn, tool.tran);
                    tvs.ImportSave(tool.conn, tool.tran);
                    if (IDataDictionary.SystemID == "EX")
                    {
                        //查询单据对应的数据源信息
                        DataView dvReport = GetEaiDataSections(tool.Code, tool.conn, tool.tran);

                        //调用EA定义方法
                        EaiSaveTemplateServer(IDataDictionary.Login, tool.Code, tool.Name, dvReport, tvs.ColumnTable.DefaultView);
                    }
                    tool.GenerateMenu();
                    tool.CommitTransection();
                    // Refresh runs after the commit and reselects the imported voucher by name;
                    // the success message shows only after the whole try block completes.
                    Refresh(tool.Name);
                }
                catch (Exception err)
                {
                    tool.RollbackTransection();
                    throw err;
                }
                UFMessageBox.ShowMessage("SelsaRo.U8.EX.Voucher.Designer.Import.Success", new string[] { tool.Name }, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }

        }

        /// <summary>
        /// 单据增删或调整后的content重组、treeview重计算
        /// </summary>
        /// <param name="name">树形表头数据项的名称</param>
        private void Refresh(string name)
        {
            // Reloads both models in one batch on a new connection: this system's vouchers whose
            // bsystem is 0 or null, ordered by name, then its categories.
            SqlConnection conn = new SqlConnection(IDataDictionary.ConnString);
            if (conn.State != ConnectionState.Open) conn.Open();
            try
            {
                SqlCommand comm = new SqlCommand();
                comm.Connection = conn;
                comm.CommandType = CommandType.Text;
                comm.CommandText = "select * from VQD_V_VoucherDefinition where csystemid = @systemid and isnull(bsystem,0) = 0 order by name;select * from VQD_V_Categorys where csystemid = @systemid";
                comm.Parameters.Add(new SqlParameter("@systemid", IDataDictionary.SystemID));
                DataSet ds = new DataSet();
                SqlDataAdapter apt = new SqlDataAdapter(comm);
                apt.Fill(ds);
                // The first table is renamed Reports before it becomes _models[0].
                ds.Tables[0].TableName = "Reports";
                _models[0] = ds.Tables[0].DefaultView;
                _models[1] = ds.Tables[1].DefaultView;
                this.setTypedViewReference();
                // setTypedModelReference subscribes RowChanged on the new table, setDataBindings
                // rebinds the controls to it, and InitTree receives the name to reselect.
                this.setTypedModelReference();
                setDataBindings();
                InitTree(name);
            }
            catch (Exception err)
            {
                throw err;
            }
            finally
            {
                conn.Close();
            }
        }

        /// <summary>
        /// 获得树控件结点图片对应索引的基数
        /// </summary>
        protected override int getFileIndex()
        {
            return 5004;
        }
        /// <summary>
        /// After a tree selection, controls are enabled according to the data source, the toolbar
        /// goes to View and the status labels are recomputed.
        /// </summary>
        protected override void AfterSelected()
        {
            EnableControls();
            setToolbarState(EditStatus.View);
            SetPropertyState();
        }

        /// <summary>
        /// 数据网格删除项触发
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void grid_DeletingRow(object sender, EventArgs e)
        {
            // Nothing happens without a current row, while a designer child form is open, or when
            // no grid row is current.
            if (row == null || childForm != null || grid.CurrentRowIndex < 0)
            {
                return;
            }
            // Rows still Added exist only in memory and are removed from the view without a
            // prompt; AllowDelete is lifted just around the Delete call.
            if (((DataView)grid.DataSource)[grid.CurrentRowIndex].Row.RowState == DataRowState.Added)
            {
                ((DataView)grid.DataSource).AllowDelete = true;
                ((DataView)grid.DataSource).Delete(grid.CurrentRowIndex);
                ((DataView)grid.DataSource).AllowDelete = false;
            }
            else
            {
                // Saved views flagged bSystem cannot be deleted. Others need confirmation and are
                // deleted from the database in their own transaction, then from the view.
                object objSysView = ((DataView)grid.DataSource)[grid.CurrentRowIndex]["bSystem"];
                if (objSysView != DBNull.Value && Convert.ToBoolean(objSysView))
                {
                    UFMessageBox.ShowMessage("SelsaRo.U8.Ex.Resource.SystemView", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                if (UFMessageBox.ShowMessage("SelsaRo.U8.Ex.Resource.ConfirmDelete", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question) != DialogResult.Yes)
                {
                    return;
                }
                SqlConnection conn = new SqlConnection(IDataDictionary.ConnString);
                if (conn.State != ConnectionState.Open) conn.Open();
                SqlTransaction trans = conn.BeginTransaction(IsolationLevel.Serializable);
                try
                {
                    ReportViewModel report = new ReportViewModel(IDataDictionary.ConnString);
                    // ts is unboxed as decimal, so the column has to hold a decimal value for this
                    // cast to work.
                    report.ts = (decimal)((DataView)grid.DataSource)[grid.CurrentRowIndex]["ts"];
                    report.Guid = (Guid)((DataView)grid.DataSource)[grid.CurrentRowIndex]["Guid"];
                    report.Delete(conn, trans);
                    ((DataView)grid.DataSource).AllowDelete = true;
                    ((DataView)grid.DataSource).Delete(grid.CurrentRowIndex);
                    ((DataView)grid.DataSource).AllowDelete = false;
                    trans.Commit();
                }
                catch (Exception err)
                {
                    trans.Rollback();
                    // Errors here are shown, not rethrown, and the transaction is rolled back.
                    ShowMessage(err.Message);
                }
                finally
                {
                    conn.Close();
                }
            }
        }

        /// <summary>
        /// 数据网格双击事件
        /// </summary>
        /// <param name="sender">事件触发者</param>
        /// <param name="e">事件参数</param>
        private void grid_DoubleClick(object sender, EventArgs e)
        {
            // Double-clicking a view row opens the template designer through the "Template" key.
            toolBar_ButtonClick(this, new ToolBarButtonClickEventArgs(new ToolBarButton("Template")));
        }

        #endregion

        #region 其他按钮处理

        /// <summary>
        /// 显示报表设计器
        /// </summary>
        private void ShowTemplateDesign()
        {
            // A code is required. childForm stays set while the designer is open, which makes the
            // Enter handlers lock the fields. The only difference from ShowPrintTemplateDesign is
            // the first constructor argument, true here and false there.
            if (row["Code"].ToString() != String.Empty)
            {
                childForm = new MainForm(true, row["Code"].ToString(), row["DataSource"].ToString());
                childForm.Closed += new EventHandler(childForm_Closed);
                childForm.ShowDialog();
                // After the modal designer closes, the status labels are recomputed so the
                // template states are current.
                SetPropertyState();
            }
        }

        /// <summary>
        /// 显示打印报表设计器
        /// </summary>
        private void ShowPrintTemplateDesign()
        {
            if (row["Code"].ToString() != String.Empty)
            {
                childForm = new MainForm(false, row["Code"].ToString(), row["DataSource"].ToString());
                childForm.Closed += new EventHandler(childForm_Closed);
                childForm.ShowDialog();
                SetPropertyState();
            }
        }

        /// <summary>
        /// 当前的子窗口关闭后,置childForm为空
        /// </summary>
        /// <param name="sender">事件的触发者</param>
        /// <param name="e">事件参数</param>
        private void childForm_Closed(object sender, EventArgs e)
        {
            // Clearing childForm unlocks the fields, the views grid is rebound from the database,
            // and focus returns to the main form.
            childForm = null;
            //重新绑定视图数据
            BindData();
            sourceForm.Activate();
        }

        #endregion

        #region 数据来源Handler
        /// <summary>
        /// 数据源发生改变时更新数据源标识
        /// </summary>
        /// <param name="sender">事件的触发者</param>
        /// <param name="e">事件参数</param>
        private void cmbSource_ValueChanged(object sender, EventArgs e)
        {
            // Only when the chosen object's Value differs from the stored caption is its Name
            // written to DataSource and are the dependent buttons enabled.
            if (row == null)
            {
                return;
            }
            DataSourceObject obj = cmbSource.Object as DataSourceObject;
            if (obj != null && obj.Value != row["DataSourceCaption"].ToString())
            {
                row["DataSource"] = obj.Name;
                btnAddSource.Enabled = true;
                btnAddQuery.Enabled = true;
                btnAddFilter.Enabled = true;
                btnAddCategory.Enabled = true;
            }
        }

        /// <summary>
        /// cmb引用对话框打开前触发
        /// </summary>
        /// <param name="sender">事件触发者</param>
        /// <param name="e">事件参数</param>
        private void cmbSource_BeforeReference(object sender, EventArgs e)
        {
            //创建对话框时，参照信传给参照窗口
            DataSourceObject voucherSources = cmbSource.Object as DataSourceObject;
            // The reference object is created on first use and filled again each time with the
            // current caption, id and data-source list from IDataDictionary.
            if (voucherSources == null)
            {
                voucherSources = new DataSourceObject();
                cmbSource.Object = voucherSources;
            }
            voucherSources.Value = row["DataSourceCaption"].ToString();
            voucherSources.Name = row["DataSource"].ToString();
            voucherSources.dcVoucher = IDataDictionary.getDataSources();
        }

        /// <summary>
        /// 点击默认视图列时切换默认视图
        /// </summary>
        /// <param name="sender">事件触发者</param>
        /// <param name="e">事件参数</param>
        private void grid_Click(object sender, EventArgs e)
        {
            try
            {
                // Without bound data the click is ignored.
                if (grid.DataSource == null)
                {
                    return;
                }
                // The hit test uses the mouse position in grid coordinates; the toggle happens
                // only on a cell of an existing row, after grid_CurrentCellChanged has armed
                // bFromCellChanged.
                Point pt = grid.PointToClient(Control.MousePosition);
                DataGrid.HitTestInfo hitInfo = grid.HitTest(pt);
                BindingManagerBase bindingManager = (sourceForm as formVoucherDefinition).BindingContext[grid.DataSource];
                if (bFromCellChanged && hitInfo.Row < bindingManager.Count && hitInfo.Type == DataGrid.HitTestType.Cell)
                {
                    string mappingName = grid.TableStyles[0].GridColumnStyles[hitInfo.Column].MappingName;
                    if (mappingName == "bDefault")
                    {
                        // The bDefault cell is flipped by code, and when it becomes true every
                        // other row's bDefault is set false, so at most one view is default.
                        // Example: row 0 is default and row 2 is clicked, so row 2 becomes true
                        // and row 0 false; clicking a true cell clears it and leaves none.
                        grid[hitInfo.Row, hitInfo.Column] = !(bool)grid[hitInfo.Row, hitInfo.Column];
                        if ((bool)grid[hitInfo.Row, hitInfo.Column])
                        {
                            //只允许一个默认视图
                            for (int i = 0; i < bindingManager.Count; i++)
                            {
                                if (i != hitInfo.Row && (bool)grid[i, hitInfo.Column])
                                {
                                    grid[i, hitInfo.Column] = false;
                                }
                            }
                            grid.CurrentCell = new DataGridCell(hitInfo.Row, hitInfo.Column);
                        }
                    }
                }
                bFromCellChanged = false;
            }
            catch { }
        }

        /// <summary>
        /// 绑定单据视图数据
        /// </summary>
        protected override void BindData()
        {
            // Loads the current voucher's views from the database by its Guid each time and binds
            // them to the grid.
            DataView dv = IBaseSerialize.ReportViews((Guid)row["Guid"], IDataDictionary.ConnString).DefaultView;
            InitialGrid(dv);
        }

        /// <summary>
        /// 绑定空数据
        /// </summary>
        protected override void BindNullData()
        {
            InitialGrid(null);
        }

        /// <summary>
        /// 数据源定义
        /// </summary>
        /// <param name="sender">事件的触发者</param>
        /// <param name="e">事件参数</param>
        private void btnAddSource_Click(object sender, EventArgs e)
        {
            // Routed through the toolbar so DataSourceDefinition runs from OtherClick.
            toolBar_ButtonClick(this, new ToolBarButtonClickEventArgs(new ToolBarButton("DataSource")));
        }

        /// <summary>
        /// 打开数据源定义窗口
        /// </summary>
        private void DataSourceDefinition()
        {
            // A new voucher is first saved without a prompt and AfterSave(true) runs, so the
            // data-source editor works on a row that has a code.
            try
            {
                //新增单据先保存基本信息
                if (row.RowState == DataRowState.Added || row.RowState == DataRowState.Detached)
                {
                    if (!SaveWithNoPrompt())
                    {
                        return;
                    }
                    AfterSave(true);
                }
                if (row == null)
                {
                    return;
                }
                // A null, empty or Guid.Empty DataSource means none yet: a new VoucherSource with
                // a fresh Guid is named after the text box. Otherwise the existing source is built
                // from its id and caption.
                if (row["DataSource"] == DBNull.Value || row["DataSource"].ToString() == String.Empty || row["DataSource"].ToString() == Guid.Empty.ToString())
                {
                    vs = new VoucherSource(Guid.NewGuid(), txtName.Text.ToString(), 0);
                }
                else
                {
                    vs = new VoucherSource(new Guid(row["DataSource"].ToString()), row["DataSourceCaption"].ToString(), 1);
                }
                vs.VoucherName = row["Name"].ToString();
                vs.VoucherCode = row["Code"].ToString();
                vs.rGuid = (Guid)row["Guid"];
                vs.bShowSysColumn = row["bShowSysColumn"] != DBNull.Value && Convert.ToBoolean(row["bShowSysColumn"]);
                formVoucherDataSource frm = new formVoucherDataSource();
                // The dialog saves through SaveDataSource, passing its own connection and
                // transaction.
                frm.DataSourcePersist += new DataSourcePersistedEventHandler(SaveDataSource);
                frm.initView(new object[] { vs });
                frm.ShowDialog();
                // Only a confirmed save updates the row, accepts its changes so it is Unchanged,
                // and refreshes the binding manager; closing without saving drops vs and leaves
                // the form as it was.
                if (frm.DataSourceHasSaved)
                {
                    row["DataSource"] = vs.Guid;
                    row["DataSourceCaption"] = vs.Name;
                    row["bShowSysColumn"] = vs.bShowSysColumn;
                    row.AcceptChanges();
                    cmbSource.Value = vs.Name;
                    bmb.Refresh();
                    cmbQuery.Enabled = true;
                    setPropertyState(DatasourceProperties.DataSource, DefineState.Define);
                    m_DataSourceHasChanged = frm.DataSourceHasChanged;
                }
                else
                {
                    vs = null;
                    return;
                }
                SetPropertyState();
                EnableControls();
                //已定义模板时提示模板已同步
                string strDefined = ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.Designer.Status.Defined");
                formVoucherDefinition frmMain = sourceForm as formVoucherDefinition;
                // If either template label already shows the Defined text, the user is told the
                // templates were synchronized; the check compares label text with the localized
                // string.
                if (frmMain.lblTemplateStatus.Text == strDefined || frmMain.lblPrnTemplateStatus.Text == strDefined)
                {
                    UFMessageBox.ShowMessage("SelsaRo.U8.Resource.Designer.Save.SuccessAndSynTemplate", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            catch (Exception err)
            {
                // Errors from the save or the dialog are shown, not rethrown.
                ShowMessage(err.Message);
            }
        }

        private void grid_Enter(object sender, EventArgs e)
        {
            if (row == null || grid.DataSource == null)
            {
                return;
            }
            // Entering the grid runs the cell-change logic to set ReadOnly and to fill defaults on
            // a pending new row.
            grid_CurrentCellChanged(grid, EventArgs.Empty);
        }

        private void grid_Leave(object sender, EventArgs e)
        {
            if (row == null || grid.DataSource == null)
            {
                return;
            }
            // Selecting and unselecting the current row, then EndCurrentEdit, pushes any cell
            // still being edited into the view before focus leaves.
            if (grid.CurrentRowIndex > -1)
            {
                grid.Select(grid.CurrentRowIndex);
                grid.UnSelect(grid.CurrentRowIndex);
            }
            sourceForm.BindingContext[grid.DataSource].EndCurrentEdit();
        }
        #endregion

        #region 类别
        /// <summary>
        /// 类别发生改变时触发
        /// </summary>
        /// <param name="sender">事件触发者</param>
        /// <param name="e">事件参数</param>
        private void cmbCategory_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                // The handler unsubscribes itself while writing the row, so changes made here do
                // not call it again. finally subscribes it again even on an early return, and
                // errors are swallowed.
                cmbCategory.ValueChanged -= new EventHandler(this.cmbCategory_ValueChanged);
                if (row == null)
                {
                    return;
                }
                enumClass op = cmbCategory.Object as enumClass;
                if (op != null && op.Value != row["CategoryName"].ToString())
                {
                    row["CategoryName"] = op.Value;
                    // The id comes from htCategory by the chosen name; the Hashtable indexer
                    // returns null for a name it does not hold.
                    row["CategoryID"] = htCategory[op.Value];
                }
            }
            catch { }
            finally
            {
                cmbCategory.ValueChanged += new EventHandler(this.cmbCategory_ValueChanged);
            }
        }

        /// <summary>
        /// 构造单据类别的值源
        /// </summary>
        /// <param name="sender">事件的触发者</param>
        /// <param name="e">事件参数</param>
        private void cmbCategory_BeforeReference(object sender, EventArgs e)
        {
            // Only makes sure a reference object exists; the list of names is held in
            // StardardValues, set by InitCategory.
            enumClass op = cmbCategory.Object as enumClass;
            if (op == null)
            {
                op = new enumClass();
                cmbCategory.Object = op;
            }
        }
        #endregion

        #region 过滤方案

        /// <summary>
        /// 查询方案打开前触发
        /// </summary>
        /// <param name="sender">事件触发者</param>
        /// <param name="e">事件参数</param>
        protected void cmbQuery_BeforeReference(object sender, EventArgs e)
        {
            // Sets up the lookup on VQD_V_VoucherQueryRef: Guid and Name come back and are written
            // into QueryID and QueryName of the current row. When a data source is set, the list
            // is limited to Header entries for it.
            RefU8Object op = (sender as PropertyEditor).Object as RefU8Object;
            if (op == null)
            {
                op = new RefU8Object();
                // The initial Value is taken from the row only when the object is first created.
                op.Value = row["QueryName"].ToString();
                (sender as PropertyEditor).Object = op;
            }
            op.Login = IDataDictionary.Login;
            op.Row = row;
            op.ReferenceColumn = "QueryName";
            op.ReturnColumn = "Name";
            op.ReferenceSource = "VQD_V_VoucherQueryRef";
            op.ReturnColumns = "Guid,Name";
            op.ShowColumnHeaders = ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.NameSourceList");
            op.ShowColumns = "Name,SourceCaption,ListType";
            op.WriteBackColumns = "QueryID,QueryName";
            if(row["DataSource"].ToString() != "")
                op.Filter = "Type='Header' and Source='" + row["DataSource"].ToString() + "'";
        }

        /// <summary>
        /// 列表方案打开前触发
        /// </summary>
        /// <param name="sender">事件触发者</param>
        /// <param name="e">事件参数</param>
        private void cmbListQuery_BeforeReference(object sender, EventArgs e)
        {
            // Same set-up as the query lookup, but it writes ListQueryID and ListQueryName and
            // limits the list to List entries; the column headers here are a fixed string instead
            // of a resource.
            RefU8Object op = (sender as PropertyEditor).Object as RefU8Object;
            if (op == null)
            {
                op = new RefU8Object();
                op.Value = row["ListQueryName"].ToString();
                (sender as PropertyEditor).Object = op;
            }
            op.Login = IDataDictionary.Login;
            op.Row = row;
            op.ReferenceColumn = "ListQueryName";
            op.ReturnColumn = "Name";
            op.ReferenceSource = "VQD_V_VoucherQueryRef";
            op.ReturnColumns = "Guid,Name";
            op.ShowColumnHeaders = "名称,数据源,列表方式";
            op.ShowColumns = "Name,SourceCaption,ListType";
            op.WriteBackColumns = "ListQueryID,ListQueryName";
            if (row["DataSource"].ToString() != "")
                op.Filter = "Type='List' and Source='" + row["DataSource"].ToString() + "'";
        }

        /// <summary>
        /// An unsaved row or one with no data source shows a message and returns false.
        /// </summary>
        private bool CanDefineFilter()
        {
            if (row.RowState == DataRowState.Added)
            {
                UFMessageBox.ShowMessage("SelsaRo.U8.Resource.VoucherDefine.PleaseCommitBaseDefine", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }
            if (row["DataSource"].ToString() == string.Empty)
            {
                UFMessageBox.ShowMessage("SelsaRo.U8.Resource.VoucherDefine.PleaseCommitDataSource", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Without a defined data source, or without a live row, the answer is false with no
        /// database call; otherwise it opens its own connection and reports whether GetQueryGuid
        /// finds a query.
        /// </summary>
        private bool HasDefineQuery(DefineState dataSourceState)
        {
            if (dataSourceState == DefineState.UnDefine)
            {
                return false;
            }

            if (row == null || row.RowState == DataRowState.Detached || row.RowState == DataRowState.Deleted)
            {
                return false;
            }
            SqlConnection conn = new SqlConnection(IDataDictionary.ConnString);
            conn.Open();
            try
            {
                if (GetQueryGuid(conn) != null)
                {
                    return true;
                }
                return false;
            }
            finally
            {
                conn.Close();
            }
        }
        
        /// <summary>
        /// Picks one query reachable from the data source's sub-sources through their filter
        /// definitions, ordered with system queries first, then sub-source type descending, then
        /// oldest ts. ExecuteScalar returns null when nothing matches.
        /// </summary>
        private object GetQueryGuid(SqlConnection conn)
        {
            SqlTransaction tran = conn.BeginTransaction(IsolationLevel.ReadUncommitted);
            try
            {
                string sql = "select top 1 VQD_V_Query.guid from VQD_V_Query inner join vqd_filterdefinition on vqd_filterdefinition.guid = VQD_V_Query.filterid ";
                sql += " inner join vqd_subsource on vqd_subsource.source = vqd_filterdefinition.source ";
                sql += " where vqd_subsource.sourceid = @sourceid ";
                sql += " order by VQD_V_Query.bsystem desc , vqd_subsource.type desc ,VQD_V_Query.ts asc";
                SqlCommand command = new SqlCommand(sql, conn, tran);
                command.Parameters.Add(new SqlParameter("@sourceid", row["DataSource"].ToString()));
                tran.Commit();
                return command.ExecuteScalar();
            }
            catch (Exception)
            {
                tran.Rollback();
            }
            return null;
        }

        /// <summary>
        /// 针对贴间单据的老方式处理方法
        /// </summary>
        /// <param name="conn">数据库连接对象</param>
        private void GenerateFilterForOldVoucher(SqlConnection conn)
        {
            // Runs the stored procedure with code, data source, name and system id; it returns
            // list-query and category ids through two varchar(100) output parameters.
            SqlTransaction tran = conn.BeginTransaction(IsolationLevel.Serializable);
            try
            {
                SqlCommand comm = new SqlCommand();
                comm.Connection = conn;
                comm.Transaction = tran;
                comm.CommandType = CommandType.StoredProcedure;
                comm.CommandText = "VQD_GenerateDefaultFilter_OldVoucher";
                SqlParameter paraCode = new SqlParameter("@code", row["Code"].ToString());
                comm.Parameters.Add(paraCode);
                paraCode = new SqlParameter("@datasource", row["DataSource"].ToString());
                comm.Parameters.Add(paraCode);
                paraCode = new SqlParameter("@name", row["Name"].ToString());
                comm.Parameters.Add(paraCode);
                paraCode = new SqlParameter("@csystemid", IDataDictionary.SystemID);
                comm.Parameters.Add(paraCode);
                paraCode = new SqlParameter("@listqueryid", SqlDbType.VarChar, 100);
                paraCode.Direction = ParameterDirection.Output;
                comm.Parameters.Add(paraCode);
                paraCode = new SqlParameter("@categoryid", SqlDbType.VarChar, 100);
                paraCode.Direction = ParameterDirection.Output;
                comm.Parameters.Add(paraCode);
                comm.ExecuteNonQuery();
                string strListQueryID = comm.Parameters["@listqueryid"].Value.ToString();
                string strCategory = comm.Parameters["@categoryid"].Value.ToString();
                // Empty outputs store Guid.Empty. The row is accepted and the Filter label set to
                // Defined before the commit.
                if (strListQueryID != "")
                {
                    row["ListQueryID"] = strListQueryID;
                }
                else
                {
                    row["ListQueryID"] = Guid.Empty;
                }
                if (strCategory != "")
                {
                    row["CategoryID"] = strCategory;
                }
                else
                {
                    row["CategoryID"] = Guid.Empty;
                }
                row.AcceptChanges();
                setPropertyState(DatasourceProperties.Filter, DefineState.Define);
                tran.Commit();
            }
            catch(Exception)
            {
                // Errors are swallowed after the rollback, so callers only see whether a query can
                // be found afterwards.
                tran.Rollback();
            }
        }

        /// <summary>
        /// 新增查询方案
        /// </summary>
        /// <param name="sender">事件的触发者</param>
        /// <param name="e">事件参数</param>
        private void btnAddQuery_Click(object sender, EventArgs e)
        {
            //打开查询
            SqlConnection conn = new SqlConnection(IDataDictionary.ConnString);
            // Looks for a query for the data source; if there is none, the stored procedure
            // generates one and the lookup runs again, all on one connection that is closed before
            // the dialog opens.
            conn.Open();
            object guid = null;
            try
            {
                guid = GetQueryGuid(conn);
                if (guid == null)
                {
                    GenerateFilterForOldVoucher(conn);
                    guid = GetQueryGuid(conn);
                }
            }
            finally
            {
                conn.Close();
            }
            // If still no query is found, no dialog opens.
            if (guid != null)
            {
                QueryForm frm = new QueryForm();
                // The query form gets the query Guid, the login and the mode string "design" in a
                // seven-slot array; the other slots are null.
                object[] obj = new object[7] { (Guid)guid, null, null, null, IDataDictionary.Login, null, "design" };
                frm.initView(obj);
                frm.ShowDialog();
            }
        }

        /// <summary>
        /// 过滤方案的定义
        /// </summary>
        /// <param name="sender">事件的触发者</param>
        /// <param name="e">事件参数</param>
        private void btnAddFilter_Click(object sender, EventArgs e)
        {
            // The Filter key in OtherClick opens the query designer through btnAddQuery_Click.
            toolBar_ButtonClick(this, new ToolBarButtonClickEventArgs(new ToolBarButton("Filter")));
        }

        /// <summary>
        /// 过滤方案的定义
        /// </summary>
        private void FilterDefinition()
        {
            if (!CanDefineFilter())
            {
                return;
            }
            // Opens the filter definition for the row's data source through the query server, with
            // an empty string as the third argument.
            IQueryServer srv = new IQueryServer();
            srv.OpenFilterDefinition(IDataDictionary.Login, IDataDictionary.SystemID, string.Empty, row["DataSource"].ToString());
        }

        /// <summary>
        /// 打印网格样式
        /// </summary>
        protected virtual void AddPrintGridStyle()
        {

        }

        /// <summary>
        /// 单据授权
        /// </summary>
        /// <param name="sender">事件的触发者</param>
        /// <param name="e">事件参数</param>
        private void btnAuth_Click(object sender, EventArgs e)
        {
            this.ShowAuthConfigWindow();
        }


        /// <summary>
        /// 模板
        /// </summary>
        /// <param name="sender">事件的触发者</param>
        /// <param name="e">事件参数</param>
        private void btnTemplate_Click(object sender, EventArgs e)
        {
            toolBar_ButtonClick(this, new ToolBarButtonClickEventArgs(new ToolBarButton("Template")));
        }

        /// <summary>
        /// 打印模板
        /// </summary>
        /// <param name="sender">事件的触发者</param>
        /// <param name="e">事件参数</param>
        private void btnPrintTemplate_Click(object sender, EventArgs e)
        {
            toolBar_ButtonClick(this, new ToolBarButtonClickEventArgs(new ToolBarButton("PrintTemplate")));
        }

        /// <summary>
        /// 表头栏目的数据字典
        /// </summary>
        /// <param name="sender">事件的触发者</param>
        /// <param name="e">事件参数</param>
        private void btnHeadColumnSet_Click(object sender, EventArgs e)
        {
            toolBar_ButtonClick(this, new ToolBarButtonClickEventArgs(new ToolBarButton("Column")));
        }

        private void ColumnDic(string type)
        {
            // Looks up the sub-source table of the given type for this code; the dictionary form
            // opens only when both the code and the source are non-empty.
            string strCode = row["Code"].ToString();
            string dataSource = GetDataSource(strCode, type);
            if (strCode != String.Empty && dataSource != string.Empty)
            {
                ListColumnDicForm listForm = new ListColumnDicForm(strCode, dataSource);
                listForm.ShowDialog();
            }
        }

        private string GetDataSource(string code, string type)
        {
            // Returns the source column of the first matching sub-source, or an empty string when
            // no row matches.
            SqlConnection conn = new SqlConnection(IDataDictionary.ConnString);
            if (conn.State != ConnectionState.Open) conn.Open();
            DataSet ds = new DataSet();
            try
            {
                SqlCommand comm = new SqlCommand();
                comm.Connection = conn;
                comm.CommandType = CommandType.Text;
                comm.CommandText = @"select VQD_SubSource.source from VQD_SubSource 
 inner join vqd_rpt_report on  vqd_rpt_report.datasource = VQD_SubSource.sourceid 
 where vqd_rpt_report.code = @code and VQD_SubSource.type = @type";
                comm.Parameters.Add(new SqlParameter("@code", code));
                comm.Parameters.Add(new SqlParameter("@type", type));
                Object value = comm.ExecuteScalar();
                return value == null ? string.Empty : value.ToString();
            }
            catch (Exception err)
            {
                throw err;
            }
            finally
            {
                conn.Close();
            }
        }


        private void btnAddCategory_Click(object sender, EventArgs e)
        {
            // After the IDesignerServer call returns, categories are reloaded so the combo list
            // and htCategory include any additions.
            IDesignerServer.PrintTemplateS(SelsaRo.U8.Ex.Filter.IDataDictionary.Login, SelsaRo.U8.Ex.Filter.IDataDictionary.SystemID);
            RefreshCategoryStandardValues();
        }

        private void RefreshCategoryStandardValues()
        {
            // Loads the current system's categories on a new connection, then rebuilds the combo
            // list after the connection is closed.
            SqlConnection conn = new SqlConnection(IDataDictionary.ConnString);
            if (conn.State != ConnectionState.Open) conn.Open();
            DataSet ds = new DataSet();
            try
            {
                SqlCommand comm = new SqlCommand();
                comm.Connection = conn;
                comm.CommandType = CommandType.Text;
                comm.CommandText = "select * from VQD_V_Categorys where csystemid = @systemid";
                comm.Parameters.Add(new SqlParameter("@systemid", IDataDictionary.SystemID));
                SqlDataAdapter apt = new SqlDataAdapter(comm);
                apt.Fill(ds);
            }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {
                conn.Close();
            }
            InitCategory(ds.Tables[0].DefaultView);
        }

        #endregion

        #region 控制事件的触发

        private void txtCode_Enter(object sender, EventArgs e)
        {
            // The code is editable only on a new row with no child form open; saved codes stay
            // locked.
            if (row == null || childForm != null || row.RowState != DataRowState.Added)
            {
                txtCode.ReadOnly = true;
            }
            else
            {
                txtCode.ReadOnly = false;
            }
        }

        private void txtName_Enter(object sender, EventArgs e)
        {
            // Name and description follow the same rule but stay editable on saved rows.
            if (row == null || childForm != null)
            {
                txtName.ReadOnly = true;
            }
            else
            {
                txtName.ReadOnly = false;
            }
        }

        private void txtDescription_Enter(object sender, EventArgs e)
        {
            if (row == null || childForm != null)
            {
                txtDescription.ReadOnly = true;
            }
            else
            {
                txtDescription.ReadOnly = false;
            }
        }

        private void cmbSource_Enter(object sender, EventArgs e)
        {
            if (row == null || childForm != null)
            {
                cmbSource.ReadOnly = true;
            }
            else
            {
                cmbSource.ReadOnly = false;
                // ReferOnly is set again each time the combo becomes editable.
                cmbSource.ReferOnly = true;
            }
        }

        private void btnAddSource_Enter(object sender, EventArgs e)
        {
            // Codes listed by bOldVoucher also disable the data-source button.
            if (row == null || childForm != null || bOldVoucher(row["Code"].ToString()))
            {
                btnAddSource.Enabled = false;
            }
            else
            {
                btnAddSource.Enabled = true;
            }
        }

        private void btnAddQuery_Enter(object sender, EventArgs e)
        {
            // btnAddFilter ends up disabled in both branches; only btnAddQuery depends on the
            // checks.
            if (row == null || childForm != null || row["DataSource"].ToString() == String.Empty || bOldVoucher(row["Code"].ToString()))
            {
                btnAddQuery.Enabled = false;
                btnAddFilter.Enabled = false;
            }
            else
            {
                btnAddQuery.Enabled = true;
                btnAddFilter.Enabled = false;
            }
        }

        private void btnAddCategory_Enter(object sender, EventArgs e)
        {
            // The category button also needs a data-source caption in the source combo.
            if (row == null || childForm != null || cmbSource.Value.ToString() == "" || bOldVoucher(row["Code"].ToString()))
            {
                btnAddCategory.Enabled = false;
            }
            else
            {
                btnAddCategory.Enabled = true;
            }
        }

        private void bNeedAudit_Enter(object sender, EventArgs e)
        {
            if (row == null || childForm != null || bOldVoucher(row["Code"].ToString()))
            {
                bNeedAudit.Enabled = false;
            }
            else
            {
                bNeedAudit.Enabled = true;
            }
        }

        private void cmbListQuery_Enter(object sender, EventArgs e)
        {
            if (row == null || childForm != null || bOldVoucher(row["Code"].ToString()))
            {
                cmbListQuery.ReadOnly = true;
            }
            else
            {
                cmbListQuery.ReadOnly = false;
                cmbListQuery.ReferOnly = true;
            }
        }

        private void cmbCategory_Enter(object sender, EventArgs e)
        {
            if (row == null || childForm != null || bOldVoucher(row["Code"].ToString()))
            {
                cmbCategory.ReadOnly = true;
            }
            else
            {
                cmbCategory.ReadOnly = false;
                cmbCategory.ReferOnly = true;
            }
        }

        private void cmbQuery_Enter(object sender, EventArgs e)
        {
            if (row == null || childForm != null || bOldVoucher(row["Code"].ToString()))
            {
                cmbQuery.ReadOnly = true;
            }
            else
            {
                cmbQuery.ReadOnly = false;
                cmbQuery.ReferOnly = true;
            }
        }

        #endregion

        #region 标记

        private void setCaptionByState(Control c, DefineState state)
        {
            // Labels show the localized Defined or UnDefined text; DataSourceDefinition compares
            // labels with the Defined text to tell whether templates exist.
            if (state == DefineState.Define)
            {
                c.Text = ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.Designer.Status.Defined");
            }
            else
            {
                c.Text = ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.Designer.Status.UnDefined");
            }
        }

        private void setColorByState(Control c, DefineState state)
        {
            // Defined items are drawn bold and others regular, always black at 8.25 points in the
            // label's current font name.
            c.ForeColor = Color.Black;
            if (state == DefineState.Define)
            {
                Font newFont = new Font(c.Font.Name, 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
                c.Font = newFont;
            }
            else
            {
                Font newFont = new Font(c.Font.Name, 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
                c.Font = newFont;
            }
        }

        private void setPropertyState(DatasourceProperties property, DefineState state)
        {
            // Each property maps to one status label, which gets the text, and one flow label,
            // which gets the font.
            formVoucherDefinition frmMain = (sourceForm as formVoucherDefinition);
            switch (property)
            {
                case DatasourceProperties.DataSource:
                    setCaptionByState(frmMain.lblDataSourceStatus, state);
                    setColorByState(frmMain.lblFlowDataSource, state);
                    break;
                case DatasourceProperties.Column:
                    setCaptionByState(frmMain.lblColumnStatus, state);
                    setColorByState(frmMain.lblFlowColumn, state);
                    break;
                case DatasourceProperties.DataAuth:
                    setCaptionByState(frmMain.lblAuthStatus, state);
                    setColorByState(frmMain.lblFlowAuth, state);
                    break;
                case DatasourceProperties.Filter:
                    setCaptionByState(frmMain.lblFilterStatus, state);
                    setColorByState(frmMain.lblFlowFilter, state);
                    break;
                case DatasourceProperties.PrnTemplate:
                    setCaptionByState(frmMain.lblPrnTemplateStatus, state);
                    setColorByState(frmMain.lblFlowPrint, state);
                    break;
                case DatasourceProperties.Template:
                    setCaptionByState(frmMain.lblTemplateStatus, state);
                    setColorByState(frmMain.lblFlowShow, state);
                    break;
            }
        }

        private void SetPropertyState()
        {
            DefineState state = DefineState.UnDefine;
            DefineState dsState = DefineState.UnDefine;
            // The data source counts as defined unless its text equals the empty Guid.
            if (row != null && row["DataSource"] != null && row["DataSource"].ToString() != Guid.Empty.ToString())
            {
                dsState = DefineState.Define;
            }
            setPropertyState(DatasourceProperties.DataSource, dsState);

            // Unsaved rows show every other item as undefined without touching the database. Saved
            // rows query the template, print template, query and auth states, while Column just
            // follows the data-source state.
            if (row.RowState == DataRowState.Added || row.RowState == DataRowState.Detached)
            {
                setPropertyState(DatasourceProperties.Template, DefineState.UnDefine);
                setPropertyState(DatasourceProperties.PrnTemplate, DefineState.UnDefine);
                setPropertyState(DatasourceProperties.Filter, DefineState.UnDefine);
                setPropertyState(DatasourceProperties.Column, DefineState.UnDefine);
                setPropertyState(DatasourceProperties.DataAuth, DefineState.UnDefine);
            }
            else
            {
                // HasTemplate is called with false for Template and true for PrnTemplate.
                state = IDataDictionary.HasTemplate(row["Code"].ToString(), false) ? DefineState.Define : DefineState.UnDefine;
                setPropertyState(DatasourceProperties.Template, state); ;

                state = IDataDictionary.HasTemplate(row["Code"].ToString(), true) ? DefineState.Define : DefineState.UnDefine;
                setPropertyState(DatasourceProperties.PrnTemplate, state); ;

                setPropertyState(DatasourceProperties.Filter, HasDefineQuery(dsState) ? DefineState.Define : DefineState.UnDefine);
                setPropertyState(DatasourceProperties.Column, dsState);

                state = IDataDictionary.HasAuthDefined(row["Code"].ToString()) ? DefineState.Define : DefineState.UnDefine;
                setPropertyState(DatasourceProperties.DataAuth, state);
            }
        }
        #endregion

        #region 按钮状态

        /// <summary>
        /// 依据上下文变更工具栏按钮状态
        /// </summary>
        /// <param name="changeToStatus">改变后的状态</param>
        private void setToolbarState(EditStatus changeToStatus)
        {
            // Button states change only on an actual mode change; the menu sync and copy rule
            // below run on every call. New and Edit enable only Save and Cancel. View enables New
            // and Exit, plus Delete, Copy and Refresh when leaving New with reports present, or
            // otherwise when HasData is true.
            if (currentStatus != changeToStatus)
            {
                if (changeToStatus == EditStatus.New || changeToStatus == EditStatus.Edit)
                {
                    tlbNew.Enabled = false;
                    tlbDelete.Enabled = false;
                    tlbCancel.Enabled = true;
                    tlbCopy.Enabled = false;
                    tlbExit.Enabled = false;
                    tlbRefresh.Enabled = false;
                    tlbSave.Enabled = true;
                }
                else if (changeToStatus == EditStatus.View)
                {
                    tlbNew.Enabled = true;
                    tlbCancel.Enabled = false;
                    tlbExit.Enabled = true;
                    tlbSave.Enabled = false;
                    tlbDelete.Enabled = false;
                    tlbCopy.Enabled = false;
                    tlbRefresh.Enabled = false;
                    if (currentStatus == EditStatus.New)
                    {
                        if (reports.Count > 0)
                        {
                            tlbDelete.Enabled = true;
                            tlbCopy.Enabled = true;
                            tlbRefresh.Enabled = true;
                        }
                    }
                    else if (HasData)
                    {
                        tlbDelete.Enabled = true;
                        tlbCopy.Enabled = true;
                        tlbRefresh.Enabled = true;
                    }
                }
                currentStatus = changeToStatus;
            }
            // Edit menu items follow the toolbar buttons.
            EditAdd.Enabled = tlbNew.Enabled;
            EditCancel.Enabled = tlbCancel.Enabled;
            EditCopy.Enabled = tlbCopy.Enabled;
            EditDelete.Enabled = tlbDelete.Enabled;
            EditRefresh.Enabled = tlbRefresh.Enabled;
            EditSave.Enabled = tlbSave.Enabled;
            //如果单据还没有选择数据源,禁止复制;如果选择了数据源,允许
            EditCopy.Enabled = true;
            tlbCopy.Enabled = true;
            if (EditCopy.Enabled)
            {
                // Copy is then decided by the current row alone, whatever the mode: it is enabled
                // for a live row whose DataSource is not the empty Guid. A row just created by New
                // holds Guid.Empty, so copy is off.
                if (row != null && row.RowState != DataRowState.Deleted && row.RowState != DataRowState.Detached && row["DataSource"] != null && row["DataSource"].ToString() != Guid.Empty.ToString())
                {
                    EditCopy.Enabled = true;
                    tlbCopy.Enabled = true;

                }
                else
                {
                    EditCopy.Enabled = false;
                    tlbCopy.Enabled = false;
                }
            }
        }

        /// <summary>
        /// 依据环境改变有效性
        /// </summary>
        private void EnableControls()
        {
            // The data-source button and tool are always enabled; every other dependent button and
            // tool needs a DataSource that is neither DBNull nor the empty Guid. Import is not
            // touched.
            bNeedAudit.Enabled = true;
            bool hasSourceName = false;
            if (row != null && row["DataSource"] != DBNull.Value && row["DataSource"].ToString() != Guid.Empty.ToString())
            {
                hasSourceName = true;
            }
            btnAddSource.Enabled = true;
            btnAddCategory.Enabled = hasSourceName;
            btnAddQuery.Enabled = hasSourceName;
            btnAddFilter.Enabled = hasSourceName;
            btnTemplate.Enabled = hasSourceName;
            btnPrintTemplate.Enabled = hasSourceName;
            btnAuth.Enabled = hasSourceName;
            btnHeadColumnSet.Enabled = hasSourceName;
            ToolDataSource.Enabled = true;
            ToolTemplate.Enabled = hasSourceName;
            ToolPrintTemplate.Enabled = hasSourceName;
            ToolFilter.Enabled = hasSourceName;
            ToolColumn.Enabled = hasSourceName;
            ToolExport.Enabled = hasSourceName;
            ToolAuth.Enabled = hasSourceName;
        }

        /// <summary>
        /// 禁用其他控件
        /// </summary>
        private void DisableControls()
        {
            // Mirrors the dependent half of EnableControls; the data-source button and tool,
            // bNeedAudit and import are left as they are.
            btnAddCategory.Enabled = false;
            btnAddQuery.Enabled = false;
            btnAddFilter.Enabled = false;
            btnTemplate.Enabled = false;
            btnPrintTemplate.Enabled = false;
            btnAuth.Enabled = false;
            btnHeadColumnSet.Enabled = false;
            ToolTemplate.Enabled = false;
            ToolPrintTemplate.Enabled = false;
            ToolFilter.Enabled = false;
            ToolColumn.Enabled = false;
            ToolExport.Enabled = false;
            ToolAuth.Enabled = false;
        }
        #endregion

        /// <summary>
        /// U8贴间单据
        /// </summary>
        /// <param name="voucher">单据code</param>
        /// <returns></returns>
        private bool bOldVoucher(string voucher)
        {
            // Exact, case-sensitive match against the ten codes ex22 through ex31. For these codes
            // the Enter handlers lock most fields and buttons, and grid_CurrentCellChanged
            // disables the views grid.
            if (voucher == "ex22" ||
                voucher == "ex23" ||
                voucher == "ex24" ||
                voucher == "ex25" ||
                voucher == "ex26" ||
                voucher == "ex27" ||
                voucher == "ex28" ||
                voucher == "ex29" ||
                voucher == "ex30" ||
                voucher == "ex31"
                )
                return true;

            return false;
        }
    }
}

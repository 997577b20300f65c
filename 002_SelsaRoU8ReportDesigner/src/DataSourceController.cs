/*
 * Drives the form that designs a voucher's data source: the sources (header and body tables),
 * their columns, the root tables they import from, and the source vouchers those roots belong to.
 * It takes a six-table DataSet model and a VoucherSource argument, renames the tables, and binds
 * them to five grids. Moving the current row in gridBase re-filters the column grid and the root
 * grid. Picking a root fills the in-memory RootColumn table, and btnAddTo copies its checked rows
 * into SubColumn. bdumy records unsaved edits and m_bFormShown mutes change tracking while
 * loading. Save validates the tables and writes them through VoucherSource in one serializable SQL
 * transaction.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Data;
using System.Windows.Forms;

using SelsaRo.U8.Ex.MVCFramework;
using SelsaRo.U8.Ex.ResourceServer;
using SelsaRo.U8.Ex.Filter;
using Utilities = SelsaRo.U8.Report.Designer.Utilities;
using SelsaRo.U8.Ex.CustomControls;

namespace SelsaRo.U8.Report.Designer
{
    /// <summary>
    /// DataSourceController 的摘要说明。
    /// </summary>
    public class DataSourceController : Controller
    {
        /// <summary>
        /// These fields point at the form's own controls. setViewWithEventsReference copies them
        /// from sourceForm, and every grid and button handler in this class is attached through
        /// them.
        /// </summary>
        protected internal System.Windows.Forms.ToolTip toolTip;
        protected internal SelsaRo.U8.Ex.CustomControls.BodyGrid gridColumn;
        protected internal SelsaRo.U8.Ex.CustomControls.BodyGrid gridBase;
        protected internal TextBox txtName;
        protected internal SelsaRo.U8.Ex.CustomControls.BodyGrid gridSourceColumn;
        protected internal SelsaRo.U8.Ex.CustomControls.BodyGrid gridSource;
        protected internal SelsaRo.U8.Ex.CustomControls.BodyGrid gridSourceVoucher;
        protected internal Button btnAddTo;
        protected internal ToolBar toolBar;
        protected internal ToolBarButton tlbSave;
        protected internal ToolBarButton tlbCancel;
        protected internal ToolBarButton tlbHelp;
        protected internal ToolBarButton tlbExit;
        protected internal TextBox txtSearch;
        protected internal Button btnSearch;
        protected internal Button btnAdd;
        protected internal Button btnDel;
        protected internal Button btnSelectColumns;
        protected internal Button btnAddColumn;
        protected internal Button btnDelColumn;
        protected internal CheckBox cbShowSysColumns;
        /// <summary>
        /// Set in setTypedViewReference. setTypedModelReference writes to its caption, so the view
        /// reference must be assigned before the model reference.
        /// </summary>
        protected internal formVoucherDataSource sourceForm;


        /// <summary>
        /// Model DataSet. setTypedModelReference names tables 0, 1, 3 and 4 SubSource, SubColumn,
        /// SubRoot and SourceVoucher. Table 2 may carry a timestamp in its first cell, and table 5
        /// lists voucher header and body tables.
        /// </summary>
        protected DataSet dsDataSource;
        /// <summary>
        /// Receives the edited tables through SynVoucherDataSourceObject and performs persistence
        /// in Save. Its ts and Op are restored from oldts and oldop when a save fails.
        /// </summary>
        protected VoucherSource voucherSource;
        /// <summary>
        /// Built by CreateTable and never added to dsDataSource. It holds the columns of the
        /// currently chosen root table, is emptied on every gridBase position change, and is
        /// refilled by Utilities.BindSourceColumn.
        /// </summary>
        protected DataTable rootColumn;
        /// <summary>
        /// bmbColumn and bmbSource are replaced each time BindColumn or BindRoot rebinds their
        /// grid. Code must read them fresh rather than keep older references.
        /// </summary>
        protected BindingManagerBase bmbBase;
        protected BindingManagerBase bmbColumn;
        protected BindingManagerBase bmbSource;

        /// <summary>
        /// The "Source='x'" part of the SubColumn row filter. getColumnFilter appends the
        /// hidden-column clauses to it, and getColumnFilterBySource rebuilds it from the current
        /// gridBase row.
        /// </summary>
        private String soucefilter = String.Empty;

        /// <summary>
        /// Source name of the SubSource row whose Type is 'List'. It is read once in
        /// setViewDataBindings, refreshed from voucherSource after each save, and passed on when a
        /// saved column is deleted.
        /// </summary>
        protected String listname;


        /// <summary>
        /// Table 5 of the model. Its rows carry Name, rootGuid, Source and SourceCaption and feed
        /// both reference trees. SynchorizeSubRoot also reads rootGuid from the same table by
        /// index.
        /// </summary>
        protected DataTable dtVoucherHeaderBodys;

        /// <summary>
        /// Becomes true when a tracked table changes after the form is shown. Save sets it back to
        /// false only when the transaction commits, so callers test it right after Save to learn
        /// whether the save worked.
        /// </summary>
        private bool bdumy;
        /// <summary>
        /// Makes ReloadDataSource run at most once for the lifetime of this controller.
        /// </summary>
        private bool bLoadItem;
        /// <summary>
        /// False until the form's Shown event and again while ReloadDataSource refills SubColumn.
        /// Most change handlers return early while it is false, so programmatic filling is not
        /// mistaken for user edits.
        /// </summary>
        private bool m_bFormShown;
        /// <summary>
        /// Caption/resid lookup for save types. It is loaded on the first DataType or
        /// DataTypeCaption change and reused afterwards.
        /// </summary>
        private DataTable dtSaveTypeCache = null;

        public DataSourceController()
        {

        }

        protected override string GetSystemID()
        {
            // The same system id is also passed to the help call in toolBar_ButtonClick.
            return SelsaRo.U8.Ex.Filter.IDataDictionary.SystemID;
        }
        protected override void setTypedModelReference()
        {
            // Requires sourceForm to be set already, and requires a DataSet with at least six
            // tables plus a VoucherSource as the first view argument.
            this.dsDataSource = this._models[0] as DataSet;
            this.voucherSource = this._viewArgs[0] as VoucherSource;
            // Tables must be renamed before anything addresses them by name. The grid styles map
            // on these names, and Save, BindColumn and the filters look tables up by them.
            this.dsDataSource.Tables[0].TableName = "SubSource";
            this.dsDataSource.Tables[1].TableName = "SubColumn";
            // When table 2 is empty, voucherSource.ts keeps whatever value it already had. The
            // unboxing cast needs the cell to hold a decimal.
            if (this.dsDataSource.Tables[2].Rows.Count > 0)
            {
                this.voucherSource.ts = (decimal)this.dsDataSource.Tables[2].Rows[0][0];
            }
            this.dsDataSource.Tables[3].TableName = "SubRoot";
            this.dsDataSource.Tables[4].TableName = "SourceVoucher";

            this.dtVoucherHeaderBodys = this.dsDataSource.Tables[5];

            // Hands the three editable tables to voucherSource before CreateTable and the bindings
            // run, so its name generators see current rows.
            this.SynVoucherDataSourceObject();

            // Must come before setViewDataBindings, which binds rootColumn's DefaultView to
            // gridSourceColumn.
            this.CreateTable();
            // Appends the voucher name in brackets. For example, caption "Source" and voucher
            // "Order" give "Source[Order]".
            this.sourceForm.Text = this.sourceForm.Text  + "[" + this.voucherSource.VoucherName + "]";
        }

        protected override void setTypedViewReference()
        {
            // Hooks FormClosing for the unsaved-changes prompt and Shown for switching change
            // tracking on.
            this.sourceForm = this._view as formVoucherDataSource;
            this.sourceForm.FormClosing += new FormClosingEventHandler(sourceForm_FormClosing);
            this.sourceForm.Shown += new EventHandler(sourceForm_Shown);

        }

        /// <summary>
        /// 处理主窗体 Shown 事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void sourceForm_Shown(object sender, EventArgs e)
        {
            // From here on, row and column events count as user edits.
            this.m_bFormShown = true;//记录下主窗体已经加载
            // Clears any change flag raised while the bindings were being set up during load.
            this.sourceForm.DataSourceHasChanged = false;
        }


        private void sourceForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // A Yes answer saves, and the form stays open if the save failed (bdumy still true). A
            // No answer closes without saving and clears the form's change flag. The prompt offers
            // only Yes and No.
            if (bdumy)
            {
                DialogResult dr = SelsaRo.U8.Ex.CustomControls.UFMessageBox.ShowMessage(SelsaRo.U8.Ex.ResourceServer.ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.Designer.CancelConfirm"), MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (dr == DialogResult.Yes)
                {
                    this.Save();
                    if (bdumy)
                    {
                        e.Cancel = true;
                    }
                    else
                    {
                        this.sourceForm.DataSourceHasSaved = true; ;
                    }
                }
                else
                {
                    this.sourceForm.DataSourceHasChanged = false;
                }
            }
            // Handlers are detached only when the close goes ahead, so a cancelled close leaves
            // the form fully wired.
            if (!e.Cancel)
            {
                this.DetachEvents();//主窗体关闭前分离相关事件
                this.m_bFormShown = false;//记录下主窗体已经关闭
            }
        }

        private void DetachEvents()
        {
            // Removes the DataTable-level handlers that setViewDataBindings and BindColumn
            // attached. Any exception here, such as gridColumn lacking a DataView, is swallowed so
            // that closing still proceeds.
            try
            {

                // After BindColumn this is SubColumn's DefaultView, so dv.Table is the SubColumn
                // table.
                DataView dv = this.gridColumn.DataSource as DataView;
                dv.Table.ColumnChanged -= this.gridColumn_ColumnChanged;
                dv.Table.RowDeleted -= new DataRowChangeEventHandler(gridColumn_RowDeleted);
                dv.Table.TableNewRow -= new DataTableNewRowEventHandler(gridColumn_TableNewRow);

                dv = this.dsDataSource.Tables["SubSource"].DefaultView;
                dv.Table.ColumnChanging -= Base_ColumnChanging;
                dv.Table.ColumnChanged -= this.base_ColumnChanged;
                dv.Table.TableNewRow -= base_TableNewRow;
                dv.Table.RowDeleted -= base_RowDeleted;
            }
            catch (System.Exception)
            {
            }
        }


        protected override void setViewDataBindings()
        {
            this.txtName.Text = this.voucherSource.Name;

            // The List row is looked up only once. The same DefaultView is re-filtered just below,
            // so this read must happen first.
            if (this.listname == null)
            {
                DataView dvl = this.dsDataSource.Tables["SubSource"].DefaultView;
                dvl.RowFilter = "Type='List'";
                if (dvl.Count > 0)
                    this.listname = dvl[0]["Source"].ToString();
            }

            DataView dv = this.dsDataSource.Tables["SubSource"].DefaultView;
            // Replaces the 'List' filter on the same view object, so gridBase shows every source
            // except the List row, including rows whose Type is null.
            dv.RowFilter = "isnull(Type,'')<>'List'";
            // Built-in deletion is turned off. Rows are removed only by the DeletingRow handlers,
            // which enable AllowDelete around a single Delete and then disable it again.
            dv.AllowDelete = false;
            this.gridBase.DataSource = dv;

            // Table-level handlers: ColumnChanging rejects duplicate names on new rows, and the
            // others set bdumy once the form is shown.
            dv.Table.ColumnChanging += Base_ColumnChanging;
            dv.Table.ColumnChanged += this.base_ColumnChanged;
            dv.Table.TableNewRow += base_TableNewRow;
            dv.Table.RowDeleted += base_RowDeleted;

            dv = this.rootColumn.DefaultView;
            // RootColumn rows come only from BindSourceColumn, so the user can neither add nor
            // delete them.
            dv.AllowNew = false;
            dv.AllowDelete = false;
            this.gridSourceColumn.DataSource = dv;
            dv = this.dsDataSource.Tables["SourceVoucher"].DefaultView;
            dv.AllowDelete = false;
            this.gridSourceVoucher.DataSource = dv;        

            // Taken from the form's BindingContext for the same DataView object, so it is the
            // currency manager the grid itself moves.
            this.bmbBase = this.sourceForm.BindingContext[this.gridBase.DataSource];
            this.bmbBase.PositionChanged += new EventHandler(this.bmbBase_PositionChanged);
            this.gridBase.Leave += new EventHandler(gridBase_Leave);
            this.gridBase.CurrentCellChanged += new EventHandler(gridBase_CurrentCellChanged);
            this.gridBase.Enter += new EventHandler(gridBase_Enter);
            this.gridBase.DeletingRow += new EventHandler(gridBase_DeletingRow);
            this.gridBase.AddingRow += new EventHandler(gridBase_AddingRow);

            this.gridColumn.Leave += new EventHandler(gridColumn_Leave);
            this.gridColumn.Enter += new EventHandler(gridColumn_Enter);
            this.gridColumn.CurrentCellChanged += new EventHandler(this.gridColumn_CurrentCellChanged);
            this.gridColumn.Click += new EventHandler(gridColumn_Click);
            this.gridColumn.DeletingRow += new EventHandler(gridColumn_DeletingRow);
            this.gridColumn.AddingRow += new EventHandler(this.gridColumn_AddingRow);

            this.gridSourceColumn.AllowDelete = false;
            this.gridSourceColumn.AllowNew = false;
            this.gridSourceColumn.Leave += new EventHandler(gridSourceColumn_Leave);
            this.gridSourceColumn.CurrentCellChanged += new EventHandler(gridSourceColumn_CurrentCellChanged);
            this.gridSourceColumn.Click += new EventHandler(gridSourceColumn_Click);
            this.gridSourceColumn.Searching += new EventHandler(gridSourceColumn_Searching);

            this.gridSource.AllowDelete = true;
            this.gridSource.AllowNew = true;
            this.gridSource.Leave += new EventHandler(gridSource_Leave);
            this.gridSource.Enter += new EventHandler(gridSource_Enter);
            this.gridSource.CurrentCellChanged += new EventHandler(gridSource_CurrentCellChanged);
            this.gridSource.DeletingRow += new EventHandler(gridSource_DeletingRow);
            this.gridSource.AddingRow += new EventHandler(gridSource_AddingRow);

            this.gridSourceVoucher.AllowDelete = true;
            this.gridSourceVoucher.AllowNew = true;
            this.gridSourceVoucher.Leave += new EventHandler(gridSourceVoucher_Leave);
            this.gridSourceVoucher.Enter += new EventHandler(gridSourceVoucher_Enter);
            this.gridSourceVoucher.DeletingRow += new EventHandler(gridSourceVoucher_DeletingRow);
            this.gridSourceVoucher.CurrentCellChanged += new EventHandler(gridSourceVoucher_CurrentCellChanged);
            this.gridSourceVoucher.AddingRow += new EventHandler(gridSourceVoucher_AddingRow);

            // Starts on the first source and calls the Enter handler by hand. This adds a row when
            // none exist and binds the column and root grids before the user touches anything.
            this.gridBase.CurrentRowIndex = 0;
            this.gridBase_Enter(this.gridBase, EventArgs.Empty);
            // If this changes the check state, cbShowSysColumns_CheckedChanged runs and reapplies
            // the column filter with the stored setting.
            this.cbShowSysColumns.Checked = this.voucherSource.bShowSysColumn;
        }



        private void base_RowDeleted(object sender, DataRowChangeEventArgs e)
        {
            // Deletions made before Shown, or during a reload, do not count as edits.
            if (!this.m_bFormShown)
            {
                return;
            }
            this.bdumy = true;
        }

        private void base_TableNewRow(object sender, DataTableNewRowEventArgs e)
        {
            // Same rule for new rows: only rows added after the form is shown set bdumy.
            if (!this.m_bFormShown)
            {
                return;
            }
            this.bdumy = true;
        }

        protected override void setViewWithEventsReference()
        {
            // Called before the data bindings. It copies control references, attaches button and
            // search handlers, and installs the grid styles, so their MappingNames already exist
            // when DataSource is assigned.
            this.toolTip = this.sourceForm.toolTip;
            this.gridColumn = this.sourceForm.gridColumn;
            this.gridBase = this.sourceForm.gridBase;
            this.txtName = this.sourceForm.txtName;
            this.gridSourceColumn = this.sourceForm.gridSourceColumn;
            this.gridSource = this.sourceForm.gridSource;
            this.gridSourceVoucher = this.sourceForm.gridSourceVoucher;
            this.btnAddTo = this.sourceForm.btnAddTo;
            this.toolBar = this.sourceForm.toolBar;
            this.tlbSave = this.sourceForm.tlbSave;
            this.tlbCancel = this.sourceForm.tlbCancel;
            this.tlbHelp = this.sourceForm.tlbHelp;
            this.tlbExit = this.sourceForm.tlbExit;
            // Grid-level add and delete are disabled on gridBase and gridColumn. New and removed
            // rows go through the AddingRow and DeletingRow handlers or the Add and Delete
            // buttons.
            this.gridBase.AllowNew = false;
            this.gridBase.AllowDelete = false;

            this.gridColumn.AllowNew = false;
            this.gridColumn.AllowDelete = false;

            this.txtSearch = this.sourceForm.txtSearch;
            this.txtSearch.TextChanged += new EventHandler(txtSearch_TextChanged);
            this.btnSearch = this.sourceForm.btnSearch;
            this.btnSearch.Click += new EventHandler(btnSearch_Click);
            this.btnSelectColumns = this.sourceForm.btnSelectColumns;
            this.btnAdd = this.sourceForm.btnAdd;
            this.btnDel = this.sourceForm.btnDel;
            this.btnAddColumn = this.sourceForm.btnAddColumn;
            this.btnDelColumn = this.sourceForm.btnDelColumn;

            this.cbShowSysColumns = this.sourceForm.cbShowSysColumn;

            this.btnAddColumn.Click += new EventHandler(this.btnAddColumn_Click);
            this.btnDelColumn.Click += new EventHandler(this.btnDelColumn_Click);
            this.btnAdd.Click += new EventHandler(this.btnAdd_Click);

            this.btnDel.Click += new EventHandler(this.btnDel_Click);

            this.btnSelectColumns.Click += new EventHandler(this.btnSelectColumns_Click);
            this.cbShowSysColumns.CheckedChanged += new EventHandler(cbShowSysColumns_CheckedChanged);

            // Each style's MappingName equals a table name (SubSource, SubColumn, SubRoot,
            // SourceVoucher, RootColumn), which is how the DataGrid picks the style for its bound
            // view.
            AddSubSourceGridStyle();
            AddSubColumnGridStyle();
            AddSubRootGridStyle();
            AddSourceVoucherGridStyle();
            AddSubRootColumnGridStyle();
            LocalizeSkin();
            this.toolBar.ButtonClick += new ToolBarButtonClickEventHandler(toolBar_ButtonClick);
            this.btnAddTo.Click += new EventHandler(btnAddTo_Click);

            this.txtName.Focus();
        }
        /// <summary>
        /// 加载设计外观
        /// </summary> 
        private void LocalizeSkin()
        {
            // Applies the shared grid appearance formatting to the source and column grids.
            SelsaRo.U8.Ex.ResourceServer.ControlAppearanceFotmtter.FormatDataGrid(this.gridBase);
            SelsaRo.U8.Ex.ResourceServer.ControlAppearanceFotmtter.FormatDataGrid(this.gridColumn);
        }

        private void btnDelColumn_Click(object sender, System.EventArgs e)
        {
            // Passes null sender and args. The handler reads neither and acts on
            // bmbColumn.Current.
            this.gridColumn_DeletingRow(null, null);
            return;
        }

        private void btnAddColumn_Click(object sender, System.EventArgs e)
        {
            // Same pattern as the delete button: the handler ignores its arguments and adds a row
            // through bmbColumn.
            this.gridColumn_AddingRow(null, null);
            return;
        }

        private void CreateTable()
        {
            // Column names match the RootColumn grid style and the fields AddTo copies from a
            // picked row (Source, ColName, Caption, DataType, ColWidth, Precision1). Columns added
            // without a type are strings.
            this.rootColumn = new DataTable("RootColumn");
            this.rootColumn.Columns.Add("bSelect", typeof(bool));
            this.rootColumn.Columns.Add("bVoucherRefItem", typeof(bool));
            this.rootColumn.Columns.Add("bRefShow", typeof(bool));
            this.rootColumn.Columns.Add("Source");
            this.rootColumn.Columns.Add("ColName");
            this.rootColumn.Columns.Add("Caption");
            this.rootColumn.Columns.Add("DataType");
            this.rootColumn.Columns.Add("ColWidth");
            this.rootColumn.Columns.Add("Precision1");

        }

        private void AddSubSourceGridStyle()
        {

            DataGridTableStyle dgts = new DataGridTableStyle();
            dgts.ReadOnly = false;
            dgts.AlternatingBackColor = System.Drawing.Color.LightGray;
            dgts.RowHeaderWidth = 5;
            dgts.RowHeadersVisible = true;
            // Must equal the renamed table 0 so gridBase uses this style.
            dgts.MappingName = "SubSource";

            DataGridTextBoxColumn dgtc = new DataGridTextBoxColumn();
            dgtc.ReadOnly = true;
            dgtc.MappingName = "TypeCaption";
            dgtc.HeaderText = SelsaRo.U8.Ex.ResourceServer.ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.Type");
            // When a row's TypeCaption is null, the grid shows the Body caption.
            dgtc.NullText = SelsaRo.U8.Ex.ResourceServer.ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.DataSource.VoucherSection.Body");
            dgtc.Width = 40;
            dgts.GridColumnStyles.Add(dgtc);

            dgtc = new DataGridTextBoxColumn();
            dgtc.ReadOnly = false;
            dgtc.MappingName = "Source";
            dgtc.HeaderText = SelsaRo.U8.Ex.ResourceServer.ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.Name");
            dgtc.NullText = "";
            // Width 0 hides Source while keeping it in the style. gridBase_CurrentCellChanged
            // resolves column indexes to MappingNames and tests for "Source".
            dgtc.Width = 0;
            dgts.GridColumnStyles.Add(dgtc);

            dgtc = new DataGridTextBoxColumn();
            dgtc.ReadOnly = false;
            dgtc.MappingName = "SourceCaption";
            dgtc.HeaderText = SelsaRo.U8.Ex.ResourceServer.ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.Caption");
            dgtc.NullText = "";
            dgtc.Width = 100;
            dgts.GridColumnStyles.Add(dgtc);

            DataGridBoolColumn bc = new DataGridBoolColumn();
            bc.ReadOnly = false;
            bc.MappingName = "bshow";
            bc.HeaderText = SelsaRo.U8.Ex.ResourceServer.ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.bShow");
            bc.Width = 100;
            // AllowNull lets bshow show a third, null state.
            bc.AllowNull = true;
            dgts.GridColumnStyles.Add(bc);

            // Navigation to related tables is turned off so the grid stays on SubSource.
            this.gridBase.AllowNavigation = false;
            this.gridBase.TableStyles.Add(dgts);

            dgts.BackColor = System.Drawing.Color.GhostWhite;
            dgts.ForeColor = System.Drawing.Color.MidnightBlue;



        }

        private void AddSubColumnGridStyle()
        {
            DataGridTableStyle dgts = new DataGridTableStyle();
            dgts.ReadOnly = false;
            dgts.AlternatingBackColor = System.Drawing.Color.LightGray;
            dgts.RowHeaderWidth = 12;
            dgts.RowHeadersVisible = true;
            // Zero-width entries below (ColName, DataType, Precision1, AuthObject,
            // ReferenceBizClass) are hidden but stay in the style. The index-to-MappingName
            // lookups in gridColumn_CurrentCellChanged and gridColumn_Click depend on this column
            // order.
            dgts.MappingName = "SubColumn";

            DataGridTextBoxColumn dgtc = new DataGridTextBoxColumn();
            dgtc.ReadOnly = false;
            dgtc.MappingName = "ColName";
            dgtc.HeaderText = SelsaRo.U8.Ex.ResourceServer.ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.Name");
            dgtc.NullText = "";
            dgtc.Width = 0;
            dgts.GridColumnStyles.Add(dgtc);

            dgtc = new DataGridTextBoxColumn();
            dgtc.ReadOnly = false;
            dgtc.MappingName = "Caption";
            dgtc.HeaderText = SelsaRo.U8.Ex.ResourceServer.ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.FieldCaption");
            dgtc.NullText = "";
            dgtc.Width = 90;
            dgts.GridColumnStyles.Add(dgtc);

            DataGridPropertyEditorColumn dgpec = new DataGridPropertyEditorColumn();
            dgpec.ReadOnly = false;
            dgpec.MappingName = "ChnName";
            dgpec.HeaderText = SelsaRo.U8.Ex.ResourceServer.ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.ReferenceDefine");
            dgpec.Width = 90;
            dgpec.PropertyType = typeof(ReferenceDefinitionObject);
            dgpec.Editor.ReferOnly = true;
            // Before the editor opens, ColumnSource_BeforeReference gives it the current SubColumn
            // row.
            dgpec.Editor.BeforeReference += new EventHandler(ColumnSource_BeforeReference);
            dgts.GridColumnStyles.Add(dgpec);

            dgpec = new DataGridPropertyEditorColumn();
            dgpec.ReadOnly = false;
            // DataType holds the save-type key and DataTypeCaption holds its caption.
            // gridColumn_ColumnChanged keeps the two in step whichever one is edited.
            dgpec.MappingName = "DataType";
            dgpec.NullText = "Text";
            dgpec.Width = 0;
            dgpec.PropertyType = typeof(enumClass);
            dgpec.Editor.ReferOnly = true;
            dgpec.StandardValues = VoucherDataType.GetVoucherDataTypeForCombox();
            dgts.GridColumnStyles.Add(dgpec);

            dgpec = new DataGridPropertyEditorColumn();
            dgpec.ReadOnly = false;
            dgpec.MappingName = "DataTypeCaption";
            dgpec.HeaderText = SelsaRo.U8.Ex.ResourceServer.ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.SaveType");
            dgpec.NullText = "Text";
            dgpec.Width = 40;
            dgpec.PropertyType = typeof(enumClass);
            dgpec.Editor.ReferOnly = true;
            dgpec.StandardValues = VoucherDataType.GetVoucherDataTypeForComboxCaption();
            dgts.GridColumnStyles.Add(dgpec);

            dgtc = new DataGridTextBoxColumn();
            dgtc.ReadOnly = false;
            dgtc.MappingName = "ColWidth";
            dgtc.HeaderText = SelsaRo.U8.Ex.ResourceServer.ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.FieldLength");
            dgtc.Width = 45;
            dgtc.NullText = "";
            dgts.GridColumnStyles.Add(dgtc);

            dgtc = new DataGridTextBoxColumn();
            dgtc.ReadOnly = false;
            dgtc.MappingName = "Precision1";
            dgtc.HeaderText = SelsaRo.U8.Ex.ResourceServer.ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.FieldPrecision");
            dgtc.Width = 0;
            dgtc.NullText = "";
            dgts.GridColumnStyles.Add(dgtc);

            DataGridBoolColumn dgbc = new DataGridBoolColumn();
            dgbc.ReadOnly = false;
            dgbc.MappingName = "bNull";
            dgbc.HeaderText = SelsaRo.U8.Ex.ResourceServer.ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.FieldNullConstraint");
            dgbc.Width = 45;
            // With AllowNull false the check boxes toggle between true and false only.
            // gridColumn_Click can flip bNull, bUnique and bCodePrefix directly.
            dgbc.AllowNull = false;
            dgts.GridColumnStyles.Add(dgbc);

            dgbc = new DataGridBoolColumn();
            dgbc.ReadOnly = false;
            dgbc.MappingName = "bUnique";
            dgbc.HeaderText = SelsaRo.U8.Ex.ResourceServer.ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.UniqueConstraint");
            dgbc.Width = 70;
            dgbc.AllowNull = false;
            dgts.GridColumnStyles.Add(dgbc);

            dgtc = new DataGridTextBoxColumn();
            dgtc.ReadOnly = false;
            dgtc.MappingName = "AuthObject";
            dgtc.HeaderText = SelsaRo.U8.Ex.ResourceServer.ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.DataAuthObject");
            dgtc.Width = 0;
            dgtc.NullText = "";
            dgts.GridColumnStyles.Add(dgtc);

            dgbc = new DataGridBoolColumn();
            dgbc.ReadOnly = false;
            dgbc.MappingName = "bCodePrefix";
            dgbc.HeaderText = SelsaRo.U8.Ex.ResourceServer.ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.CodePrefix");
            dgbc.Width = 120;
            dgbc.AllowNull = false;
            dgts.GridColumnStyles.Add(dgbc);

            dgbc = new DataGridBoolColumn();
            dgbc.ReadOnly = false;
            dgbc.MappingName = "bShowInTemplate";
            dgbc.HeaderText = SelsaRo.U8.Ex.ResourceServer.ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.ShowInTemplate");
            dgbc.Width = 60;
            dgbc.AllowNull = false;
            dgts.GridColumnStyles.Add(dgbc);

            dgbc = new DataGridBoolColumn();
            dgbc.ReadOnly = false;
            dgbc.MappingName = "bFilter";
            dgbc.HeaderText = SelsaRo.U8.Ex.ResourceServer.ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.ShowInFilter");
            dgbc.Width = 80;
            dgbc.AllowNull = false;
            dgts.GridColumnStyles.Add(dgbc);

            dgtc = new DataGridTextBoxColumn();
            dgtc.ReadOnly = false;
            dgtc.MappingName = "ComeFromSourceCaption";
            dgtc.HeaderText = SelsaRo.U8.Ex.ResourceServer.ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.SourceTable");
            dgtc.Width = 70;
            dgtc.NullText = "";
            // Origin columns are read-only. They are written only by AddTo, btnAddTo_Click and
            // gridSource_DeletingRow.
            dgtc.ReadOnly = true;
            dgts.GridColumnStyles.Add(dgtc);

            dgtc = new DataGridTextBoxColumn();
            dgtc.ReadOnly = false;
            dgtc.MappingName = "ComeFromColumnCaption";
            dgtc.HeaderText = SelsaRo.U8.Ex.ResourceServer.ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.SourceColumn");
            dgtc.Width = 80;
            dgtc.NullText = "";
            dgtc.ReadOnly = true;
            dgts.GridColumnStyles.Add(dgtc);

            dgtc = new DataGridTextBoxColumn();
            dgtc.ReadOnly = true;
            dgtc.MappingName = "ReferenceBizClass";
            dgtc.HeaderText = "ReferenceBizClass";
            dgtc.Width = 0;
            dgts.GridColumnStyles.Add(dgtc);

            this.gridColumn.TableStyles.Add(dgts);

            dgts.BackColor = System.Drawing.Color.GhostWhite;
            dgts.ForeColor = System.Drawing.Color.MidnightBlue;


        }

        private void AddSourceVoucherGridStyle()
        {
            DataGridTableStyle dgts = new DataGridTableStyle();
            dgts.ReadOnly = false;
            dgts.AlternatingBackColor = System.Drawing.Color.LightGray;
            dgts.RowHeaderWidth = 5;
            dgts.RowHeadersVisible = true;
            dgts.MappingName = "SourceVoucher";


            // Name is chosen from a tree built in SourceVoucher_BeforeReference.
            // SourceVoucher_ValueChanged stores the pick into Name and rootGuid.
            DataGridPropertyEditorColumn dc = new DataGridPropertyEditorColumn();
            dc.ReadOnly = false;
            dc.MappingName = "Name";
            dc.HeaderText = SelsaRo.U8.Ex.ResourceServer.ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.SourceVoucher");
            dc.NullText = "";
            dc.Width = 85;
            dc.PropertyType = typeof(DataSourceObject);
            dc.Editor.ReferOnly = true;
            dc.Editor.BeforeReference += new EventHandler(SourceVoucher_BeforeReference);
            dc.Editor.ValueChanged += new EventHandler(SourceVoucher_ValueChanged);
            dgts.GridColumnStyles.Add(dc);
            this.gridSourceVoucher.AllowNavigation = false;
            this.gridSourceVoucher.TableStyles.Add(dgts);

            dgts.BackColor = System.Drawing.Color.GhostWhite;
            dgts.ForeColor = System.Drawing.Color.MidnightBlue;
        }

        private void AddSubRootGridStyle()
        {
            DataGridTableStyle dgts = new DataGridTableStyle();
            dgts.ReadOnly = false;
            dgts.AlternatingBackColor = System.Drawing.Color.LightGray;
            dgts.RowHeaderWidth = 5;
            dgts.RowHeadersVisible = true;
            dgts.MappingName = "SubRoot";


            // rootCaption is chosen from a voucher/table tree built in Root_BeforeReference.
            // Root_ValueChanged then fills rootName, rootCaption and rootGuid and reloads
            // RootColumn.
            DataGridPropertyEditorColumn dc = new DataGridPropertyEditorColumn();
            dc.ReadOnly = false;
            dc.MappingName = "rootCaption";
            dc.HeaderText = SelsaRo.U8.Ex.ResourceServer.ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.SourceFrom");
            dc.NullText = "";
            dc.Width = 85;
            dc.PropertyType = typeof(DataSourceObject);
            dc.Editor.ReferOnly = true;
            dc.Editor.BeforeReference += new EventHandler(Root_BeforeReference);
            dc.Editor.ValueChanged += new EventHandler(Root_ValueChanged);
            dgts.GridColumnStyles.Add(dc);

            this.gridSource.AllowNavigation = false;
            this.gridSource.TableStyles.Add(dgts);

            dgts.BackColor = System.Drawing.Color.GhostWhite;
            dgts.ForeColor = System.Drawing.Color.MidnightBlue;
        }

        private void AddSubRootColumnGridStyle()
        {
            DataGridTableStyle dgts = new DataGridTableStyle();
            dgts.ReadOnly = false;
            dgts.AlternatingBackColor = System.Drawing.Color.LightGray;
            dgts.RowHeaderWidth = 5;
            // Row headers are hidden. The three check columns are flipped by
            // gridSourceColumn_Click, and only after a current-cell change.
            dgts.RowHeadersVisible = false;
            dgts.MappingName = "RootColumn";

            DataGridBoolColumn tb = new DataGridBoolColumn();
            tb.MappingName = "bSelect";
            tb.HeaderText = SelsaRo.U8.Ex.ResourceServer.ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.Select");
            tb.AllowNull = false;
            tb.Width = 45;
            dgts.GridColumnStyles.Add(tb);

            DataGridTextBoxColumn dc = new DataGridTextBoxColumn();
            dc.MappingName = "Caption";
            dc.HeaderText = SelsaRo.U8.Ex.ResourceServer.ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.DataItem");
            dc.Width = 150;
            dgts.GridColumnStyles.Add(dc);

            tb = new DataGridBoolColumn();
            tb.MappingName = "bVoucherRefItem";
            tb.HeaderText = SelsaRo.U8.Ex.ResourceServer.ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.ReferenceItem");
            tb.AllowNull = false;
            tb.Width = 68;
            dgts.GridColumnStyles.Add(tb);

            tb = new DataGridBoolColumn();
            tb.MappingName = "bRefShow";
            tb.HeaderText = SelsaRo.U8.Ex.ResourceServer.ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.ReferenceShowItem");
            tb.AllowNull = false;
            tb.Width = 68;
            dgts.GridColumnStyles.Add(tb);

            this.gridSourceColumn.TableStyles.Add(dgts);

            dgts.BackColor = System.Drawing.Color.GhostWhite;
            dgts.ForeColor = System.Drawing.Color.MidnightBlue;
        }

        private void toolBar_ButtonClick(object sender, ToolBarButtonClickEventArgs e)
        {
            // Save reports failure only through bdumy, so the form's saved flag is raised only
            // when bdumy came back false.
            if (e.Button == this.tlbSave)
            {
                this.Save();
                if (!this.bdumy)//保存成功
                {
                    this.sourceForm.DataSourceHasSaved = true; //保存已经成功                    
                }
            }
            else if (e.Button == this.tlbCancel)
            {
                this.Cancel();
            }
            else if (e.Button == this.tlbExit)
            {
                // Closing still raises FormClosing, which prompts if there are unsaved edits.
                this.sourceForm.DialogResult = DialogResult.Yes;
                this.sourceForm.Close();
            }
            else if (e.Button == this.tlbHelp)
            {
                SelsaRo.U8.Ex.ResourceServer.Helper.ShowHelp(this.sourceForm, 5007, GetSystemID());
            }
        }

        private void Save()
        {
            // AllowDelete is opened on all three views because the loop below deletes SubRoot
            // rows. Only the failure path sets it back to false.
            DataView dvb = this.dsDataSource.Tables["SubSource"].DefaultView;
            DataView dvc;
            DataView dvs = this.dsDataSource.Tables["SubRoot"].DefaultView;
            dvs.AllowDelete = true;
            dvb.AllowDelete = true;
            dvc = this.dsDataSource.Tables["SubColumn"].DefaultView;
            dvc.AllowDelete = true;
            String strbasefilter = dvc.RowFilter;
            // The SubRoot filter is kept so the failure path can restore it after the loop
            // overwrites it per source.
            String strsourcefilter = dvs.RowFilter;

            try
            {
                // Moving focus away from the active control fires that grid's Leave handler, which
                // ends its pending edit. When txtName is already active, focus goes to
                // gridSourceColumn so that a focus change still happens.
                if (this.sourceForm.ActiveControl != this.txtName)
                {
                    this.sourceForm.ActiveControl = this.txtName;
                }
                else
                {
                    this.sourceForm.ActiveControl = this.gridSourceColumn;
                }
                this.voucherSource.Data = this.dsDataSource;
                this.voucherSource.Name = this.txtName.Text;
                this.voucherSource.ListName = this.listname;
                ArrayList al = new ArrayList();
                int headcount = 0, rootrows = 0;

                dvb = this.dsDataSource.Tables["SubSource"].DefaultView;
                ArrayList alBodyUn = IDataDictionary.BodyUnvisibleColumn;
                ArrayList alHeaderUn = IDataDictionary.HeaderUnvisibleColumn;
                ArrayList alSysProtect = IDataDictionary.DefaultColNames;
                ArrayList alAfterUse = new ArrayList();

                // dvb still carries the filter from setViewDataBindings, so the List row is not
                // visited. HeaderName ends up as the last Header row seen, and headcount is
                // checked after the loop.
                for (int i = 0; i < dvb.Count; i++)
                {
                    if (dvb[i]["Type"].ToString() == "Header")
                    {
                        this.voucherSource.HeaderName = dvb[i]["Source"].ToString();
                        headcount += 1;
                    }
                    if (!al.Contains(dvb[i]["Source"].ToString()))
                    {
                        al.Add(dvb[i]["Source"].ToString());
                    }

                    dvs = this.dsDataSource.Tables["SubRoot"].DefaultView;
                    dvs.RowFilter = "Source='" + dvb[i]["Source"].ToString() + "'";
                    // Runs backwards because deleting a row drops it from the filtered view, which
                    // would shift any later indexes.
                    for (int j = dvs.Count - 1; j >= 0; j--)
                    {
                        // Relation rows with no chosen root table are discarded rather than saved.
                        if (dvs[j]["rootName"].ToString() == "")
                        {
                            dvs[j].Delete();
                            continue;
                        }
                        else
                        {

                            // alAfterUse spans all sources, so a root table may be used once in
                            // the whole data source. For example, if body1 and body2 both take
                            // root A, the second throws.
                            if (alAfterUse.Contains(dvs[j]["rootName"].ToString()))
                            {
                                throw new System.Exception(
                                SelsaRo.U8.Ex.ResourceServer.ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.SourceTable") +
                                    dvs[j]["rootCaption"].ToString() +
                                    SelsaRo.U8.Ex.ResourceServer.ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.BeDoubleSource"));
                            }
                            alAfterUse.Add(dvs[j]["rootName"].ToString());
                            dvc = this.dsDataSource.Tables["SubColumn"].DefaultView;
                            dvc.RowFilter = "Source='" + dvs[j]["Source"].ToString() + "'";
                            for (int n = 0; n < dvc.Count; n++)
                            {
                                String szColName = dvc[n]["ColName"].ToString().ToLower();
                                String szCaption = dvc[n]["Caption"].ToString();
                                String szComeFromColumn = dvc[n]["ComeFromColumn"].ToString();
                                // Only new rows are checked against reserved names. For source
                                // "sub1", names such as "guid", "headerguid", "cvouchercode",
                                // "sub1id" or any hidden column are rejected, and "cordercode" is
                                // accepted only when imported.
                                if (dvc[n].Row.RowState == DataRowState.Added || dvc[n].Row.RowState == DataRowState.Detached)
                                {
                                    if (alBodyUn.Contains(szColName) || alHeaderUn.Contains(szColName)
                                        || (szColName == "cordercode" && szComeFromColumn == String.Empty)
                                        || (szColName == "guid" || szColName == "cvouchercode" || szColName == "headerguid" || szColName == dvc[n]["Source"].ToString().ToLower() + "id"))
                                    {
                                        //是系统保留关键字，前台不需要定义
                                        //guid 对应最前面的guids，故在第一次生成的时候需要单独处理
                                        throw new System.Exception(
                                        SelsaRo.U8.Ex.ResourceServer.ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.SystemKey") + szColName);
                                    }

                                    // A caption from the system default list is allowed only on a
                                    // column imported from a source column.
                                    if (alSysProtect.Contains(szCaption) && szComeFromColumn == String.Empty)//不是参照的不能创建系统列名
                                    {
                                        //是系统保留关键字，前台不需要定义

                                        throw new System.Exception(
                                        SelsaRo.U8.Ex.ResourceServer.ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.SystemColumnCantUse") + szCaption);
                                    }
                                }

                                // The column that links to this root is forced to Text with width
                                // 500. Its origin column becomes the relation's rootKey, and its
                                // ColName becomes the relation's localTitle.
                                if (dvc[n]["bRootKey"] != System.DBNull.Value && Convert.ToBoolean(dvc[n]["bRootKey"])
                                    && dvc[n]["ComeFromSource"].ToString() == dvs[j]["rootName"].ToString())
                                {
                                    dvc[n]["DataType"] = "Text";
                                    dvc[n]["ColWidth"] = 500;
                                    dvs[j]["rootKey"] = dvc[n]["ComeFromColumn"];
                                    dvs[j]["localTitle"] = dvc[n]["ColName"];
                                }
                                // Any column imported from cvouchercode gets the same Text/500
                                // shape.
                                if (dvc[n]["ComeFromColumn"].ToString() == "cvouchercode")
                                {
                                    dvc[n]["DataType"] = "Text";
                                    dvc[n]["ColWidth"] = 500;
                                }
                            }
                        }
                    }
                }

                // A data source may have at most one Header row. The check runs after the loop, so
                // the loop's edits are already applied when it throws.
                if (headcount > 1)
                {
                    throw new System.Exception(
                        SelsaRo.U8.Ex.ResourceServer.ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.ToomoreHeader"));
                }
                this.SynVoucherDataSourceObject();

                // voucherSource.Save, the form's AfterDataSourceSaved and the optional reload
                // share this connection and transaction. Commit happens only after all of them and
                // both AcceptChanges calls succeed.
                System.Data.SqlClient.SqlConnection conn =
                 new System.Data.SqlClient.SqlConnection(SelsaRo.U8.Ex.Filter.IDataDictionary.ConnString);
                conn.Open();

                System.Data.SqlClient.SqlTransaction tran;
                tran = conn.BeginTransaction(IsolationLevel.Serializable);
                try
                {
                    // Op is read before Save because Save may change it. Op 0 is passed to the
                    // form as false and also triggers ReloadDataSource.
                    int nOp = this.voucherSource.Op;
                    this.voucherSource.Save(conn, tran);
                    listname = this.voucherSource.ListName;
                    this.sourceForm.AfterDataSourceSaved(conn, tran, (nOp == 0 ? false : true));

                    if (nOp == 0)
                    {
                        ReloadDataSource(conn, tran);
                    }
                    // The loop above left SubColumn filtered by its last source, so the filter is
                    // rebuilt from the current gridBase row.
                    this.setColumnFilterBySource();

                    // Only SubSource and SubColumn are accepted here. SubRoot keeps its row
                    // states.
                    this.dsDataSource.Tables[0].AcceptChanges();
                    this.dsDataSource.Tables[1].AcceptChanges();
                    tran.Commit();

                    // Success is signalled by bdumy going false. The form's change flag is also
                    // raised so the caller knows the data source was rewritten.
                    this.bdumy = false;
                    this.sourceForm.DataSourceHasChanged = true; ;
                }
                catch (System.Exception ex)
                {
                    // Rolls back and rethrows to the outer catch, which restores the in-memory
                    // state.
                    tran.Rollback();
                    throw ex;
                }
                finally
                {
                    conn.Close();
                }
            }
            catch (System.Exception ex)
            {
                // Validation errors and database errors both land here. Timestamp, Op, filters and
                // AllowDelete are restored, and bdumy stays true so the caller sees the failure.
                this.voucherSource.ts = this.voucherSource.oldts;
                this.voucherSource.Op = this.voucherSource.oldop;
                this.setColumnFilterBySource();
                ///没有保存成功
                this.dsDataSource.Tables["SubRoot"].DefaultView.RowFilter = strsourcefilter;
                dvs.AllowDelete = false;
                dvb.AllowDelete = false;
                dvc.AllowDelete = false;
                SelsaRo.U8.Ex.CustomControls.UFMessageBox.ShowMessage(ex.Message, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }


        private void ReloadDataSource(System.Data.SqlClient.SqlConnection conn, System.Data.SqlClient.SqlTransaction tran)
        {
            // Runs only on the first save with Op 0, because bLoadItem then stays true for this
            // controller.
            if (!bLoadItem)//防止保存后又重复读取数据源的问题
            {
                try
                {
                    // Muting m_bFormShown keeps the handlers that check it from treating the
                    // refill as user edits. gridColumn_TableNewRow ignores the flag, but Save
                    // clears bdumy after the commit anyway.
                    m_bFormShown = false;
                    this.voucherSource.GetDataSource(conn, tran);
                    DataTable dt = this.dsDataSource.Tables["SubColumn"];
                    dt.Clear();
                    // Rows are copied by ItemArray, so voucherSource.ColumnTable must have the
                    // same column layout as SubColumn.
                    foreach (DataRow dr in this.voucherSource.ColumnTable.Rows)
                    {
                        DataRow newdr = dt.NewRow();
                        newdr.ItemArray = dr.ItemArray;
                        dt.Rows.Add(newdr);
                    }
                    dt.DefaultView.RowFilter = getColumnFilterBySource();
                    this.bLoadItem = true;
                }
                finally
                {
                    // Restored in finally so change tracking comes back even if GetDataSource
                    // throws.
                    m_bFormShown = true;
                }
            }
        }
        private void Cancel()
        {

            // Closing raises FormClosing, so unsaved edits are still offered for saving even after
            // Cancel.
            this.sourceForm.DialogResult = DialogResult.Cancel;
            this.sourceForm.Close();
        }

        private int ColIndex(DataGridTableStyle ts, string mapname)
        {
            // Returns the index of the first style whose MappingName matches, or -1 if none does.
            for (int i = 0; i < ts.GridColumnStyles.Count; i++)
            {
                if (ts.GridColumnStyles[i].MappingName == mapname)
                {
                    return i;
                }
            }
            return -1;
        }

        private void base_ColumnChanged(object sender, DataColumnChangeEventArgs e)
        {
            if (!this.m_bFormShown)
            {
                return;
            }
            // TypeCaption edits are mapped back to Type. Writing Type and TypeCaption inside this
            // handler raises it again, and it stops because the Body caption maps to Body.
            this.bdumy = true;
            if (e.Column.ColumnName == "TypeCaption")
            {
                String key = GetKeyByCaption("VoucherSection", e.ProposedValue.ToString());
                // A second Header is refused. If another current row is already Header, the edited
                // row is put back to Body and its Body caption.
                if (key == "Header" && ((this.gridBase.DataSource as DataView).Table.Select("type = 'Header'", "", DataViewRowState.CurrentRows).Length > 0))
                {
                    SelsaRo.U8.Ex.CustomControls.UFMessageBox.ShowMessage(SelsaRo.U8.Ex.ResourceServer.ResourceHelper.GetString(""), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    e.Row["Type"] = "Body";
                    e.Row["TypeCaption"] = GetCaptionByKey("VoucherSection", "Body");
                    return;
                }
                e.Row["Type"] = key;
            }
        }


        /// <summary>
        /// 资源(支持简体中文，繁体中文，英文的本地化设置)
        /// </summary>
        /// <param name="resprefix">表达式资源的开头部分</param>
        /// <param name="value">属性描述</param>
        /// <returns></returns>
        private string GetKeyByCaption(string resprefix, string value)
        {
            // Matches the header caption in English, simplified or traditional Chinese. Every
            // other value, including an empty string, maps to Body. resprefix is not read.
            if (value == "Header" ||
                value == "表头" ||
                value == "表頭")
            {
                return "Header";
            }
            else
            { return "Body"; }
        }

        private string GetCaptionByKey(string resprefix, string key)
        {
            // Any key other than "Header" yields the localized Body caption. resprefix is not
            // read.
            if (key == "Header")
            {
                return SelsaRo.U8.Ex.ResourceServer.ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.DataSource.VoucherSection.Header");
            }
            else
            {
                return SelsaRo.U8.Ex.ResourceServer.ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.DataSource.VoucherSection.Body");
            }
        }

        private bool bSourceDeleted(string sourcecaption)
        {

            // Looks only at Deleted rows, so a caption whose row was deleted in this session may
            // be reused.
            DataView dv = this.gridBase.DataSource as DataView;//view of table data_source
            if (dv.Table.Select("isnull(SourceCaption,'') = '" + sourcecaption + "'", "", DataViewRowState.Deleted).Length > 0)
            {
                return true;
            }
            return false;
        }

        private void Base_ColumnChanging(object sender, DataColumnChangeEventArgs e)
        {
            if (!this.m_bFormShown)
            {
                return;
            }

            // Applies only to new rows. A Source that already names a dictionary table or view is
            // cleared, and so is a SourceCaption already in the dictionary unless a deleted row
            // carried it.
            if (e.Row.RowState == DataRowState.Added || e.Row.RowState == DataRowState.Detached)
            {
                if (e.Column.ColumnName == "Source" && SelsaRo.U8.Ex.Filter.IDataDictionary.getTableViews().getCaptionByName(e.ProposedValue.ToString()) != null)
                {
                    SelsaRo.U8.Ex.CustomControls.UFMessageBox.ShowMessage("SelsaRo.U8.Ex.Resource.VoucherDataSource.DoubleTable", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    e.ProposedValue = DBNull.Value;
                }
                else if (e.Column.ColumnName == "SourceCaption"
                    && (!bSourceDeleted(e.ProposedValue.ToString()))
                    && SelsaRo.U8.Ex.Filter.IDataDictionary.getTableViews().getNameByCaption(e.ProposedValue.ToString()) != null)
                {

                    SelsaRo.U8.Ex.CustomControls.UFMessageBox.ShowMessage("SelsaRo.U8.Ex.Resource.VoucherDataSource.DoubleCaption", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    e.ProposedValue = DBNull.Value;
                }
            }
        }

        private void gridBase_AddingRow(object sender, EventArgs e)
        {
            // AddNew makes the new row current, so the defaults below are written to that pending
            // row.
            bmbBase.AddNew();
            //设置默认的值
            this.InitNewGridBase(this.bmbBase.Current as DataRowView);
        }

        //设置窗体一添加新行时的默认值
        private void InitNewGridBase(DataRowView drv)
        {
            // The first source becomes Header and every later one becomes Body. Select defaults to
            // current rows, so a deleted Header does not count. Dummy table names come from
            // voucherSource, which is synced first so it sees the current tables.
            drv["Guid"] = Guid.NewGuid();
            DataView dv = this.gridBase.DataSource as DataView;//view of table data_source
            DataRow[] drs = dv.Table.Select("Type = 'Header'");
            this.SynVoucherDataSourceObject();

            if (drs.Length > 0)
            {
                drv["Type"] = "Body";
                drv["Source"] = this.voucherSource.NewDummyBodyTableName();
            }
            else
            {
                drv["Type"] = "Header";
                drv["Source"] = this.voucherSource.NewDummyHeaderTableName();
            }
            drv["TypeCaption"] = GetCaptionByKey("VoucherSection", drv["Type"].ToString());
            drv["bshow"] = true;
        }

        private void gridBase_DeletingRow(object sender, EventArgs e)
        {
            try
            {
                // Header rows cannot be deleted. Saved rows need a Yes and are passed to
                // SubSource.DummyDelete by Guid. New rows have their columns and relations removed
                // through the bound managers first.
                DataRowView drv = this.bmbBase.Current as DataRowView;
                if (drv != null)
                {
                    if (drv["Type"].ToString() == "Header")
                    {
                        SelsaRo.U8.Ex.CustomControls.UFMessageBox.ShowMessage("SelsaRo.U8.Ex.Resource.HeaderCannotDelete", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }

                    if (drv.Row.RowState == DataRowState.Modified || drv.Row.RowState == DataRowState.Unchanged)
                    {
                        if (SelsaRo.U8.Ex.CustomControls.UFMessageBox.ShowMessage("SelsaRo.U8.Ex.Resource.ConfirmDelete", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question) != DialogResult.Yes)
                        {
                            return;
                        }

                        SubSource ss = new SubSource();
                        ss.DummyDelete((Guid)drv["Guid"]);
                    }
                    else
                    {
                        ///清除该数据源下的数据
                        (this.gridColumn.DataSource as DataView).AllowDelete = true;
                        // bmbColumn is bound to SubColumn filtered to this source, so repeated
                        // RemoveAt(0) removes every column of the source.
                        while (this.bmbColumn.Count > 0)
                        {
                            this.bmbColumn.RemoveAt(0);
                        }
                        (this.gridColumn.DataSource as DataView).AllowDelete = false;
                        (this.gridSource.DataSource as DataView).AllowDelete = true;
                        while (this.bmbSource.Count > 0)
                        {
                            this.bmbSource.RemoveAt(0);
                        }
                        (this.gridSource.DataSource as DataView).AllowDelete = false;
                    }
                    // A Detached row is still a pending AddNew and is not in the table, so there
                    // is nothing to delete.
                    if (drv.Row.RowState != DataRowState.Detached)
                    {
                        drv.DataView.AllowDelete = true;
                        drv.Delete();
                        drv.DataView.AllowDelete = false;
                    }
                }
                // Keeps at least one row, because the position and cell handlers read
                // bmbBase.Current without checking for null.
                if (this.bmbBase.Count == 0)
                {
                    bmbBase.AddNew();
                }
            }
            catch (Exception ex)
            {
                SelsaRo.U8.Ex.CustomControls.UFMessageBox.ShowMessage(ex.Message, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        private void gridBase_Enter(object sender, EventArgs e)
        {
            // Entering an empty grid creates the first row, which InitNewGridBase makes the
            // Header.
            if (this.bmbBase.Count == 0)
            {
                this.gridBase_AddingRow(null, null);
            }
            this.bmbBase_PositionChanged(this.gridBase, EventArgs.Empty);
            this.gridBase_CurrentCellChanged(this.gridBase, EventArgs.Empty);
        }

        private void gridBase_CurrentCellChanged(object sender, EventArgs e)
        {
            // Resolves the current column index to a MappingName through the first table style.
            // This relies on the style order set in AddSubSourceGridStyle.
            String name = this.gridBase.TableStyles[0].GridColumnStyles[this.gridBase.CurrentCell.ColumnNumber].MappingName;
            // The cursor is on the grid's append line, past the bound rows, so there is no row to
            // inspect.
            if (this.bmbBase.Count - 1 < this.gridBase.CurrentCell.RowNumber)
            {
                return;
            }
            DataRow dr = ((DataRowView)bmbBase.Current).Row;
            // Once a source has columns its Source name is locked. A pending row gets defaults if
            // it lacks Guid or Type. New rows are fully editable, while saved rows lock Source and
            // Type.
            if (this.bmbColumn != null && this.bmbColumn.Count > 0 && name == "Source")
            {
                this.gridBase.ReadOnly = true;
            }
            else
                if (dr.RowState == DataRowState.Detached)
                {
                    if (dr["Guid"] == DBNull.Value || dr["Type"] == DBNull.Value)
                    {
                        this.InitNewGridBase((DataRowView)bmbBase.Current);
                    }
                    this.gridBase.ReadOnly = false;
                }
                else if (dr.RowState == DataRowState.Added)
                {
                    this.gridBase.ReadOnly = false;
                }
                else if (name == "Source" || name == "Type")
                {
                    this.gridBase.ReadOnly = true;
                }
                else
                {
                    this.gridBase.ReadOnly = false;
                }
        }

        private void gridBase_Leave(object sender, EventArgs e)
        {
            if (this.gridBase.CurrentRowIndex > -1)
            {
                // Selecting and then unselecting the current row clears the highlight before the
                // edit is committed.
                this.gridBase.Select(this.gridBase.CurrentRowIndex);
                this.gridBase.UnSelect(this.gridBase.CurrentRowIndex);
            }
            this.bmbBase.EndCurrentEdit();
            // Rebinds the dependent grids in case the committed edit changed Source or Type.
            this.bmbBase_PositionChanged(this.gridBase, EventArgs.Empty);
        }

        private void bmbBase_PositionChanged(object sender, EventArgs e)
        {
            // Position is -1 when the view is empty, and Current would throw.
            if (this.bmbBase.Position < 0)
            {
                return;
            }
            if (this.rootColumn != null)
            {
                this.rootColumn.Rows.Clear();
            }
            DataRow dr = ((DataRowView)bmbBase.Current).Row;
            this.BindColumn(dr["Source"].ToString(), dr["Type"].ToString());
            this.BindRoot(dr["Guid"].ToString());
            // Column and root grids stay read-only until the source row has both a Source and a
            // Type.
            if (dr["Source"].ToString().Trim() == "" || dr["Type"].ToString() == "")
            {
                this.gridColumn.ReadOnly = true;
                this.gridSource.ReadOnly = true;
            }
            else
            {
                this.gridColumn.ReadOnly = false;
                this.gridSource.ReadOnly = false;
            }

        }

        private void BindColumn(String s, String t)
        {
            System.Text.StringBuilder filter = new System.Text.StringBuilder();
            filter.Append("Source='");
            filter.Append(s);
            filter.Append("'");
            // bCodePrefix is hidden for Body sources and 80 pixels wide for any other type.
            if (t == "Body")
            {
                this.gridColumn.TableStyles[0].GridColumnStyles["bCodePrefix"].Width = 0;
            }
            else
            {
                this.gridColumn.TableStyles[0].GridColumnStyles["bCodePrefix"].Width = 80;
            }

            // The DataSource is cleared and set again so the grid picks up the new filter. For
            // s="sub1", soucefilter becomes "Source='sub1'".
            this.gridColumn.DataSource = null;
            DataView dv = this.dsDataSource.Tables["SubColumn"].DefaultView;
            soucefilter = filter.ToString();
            dv.RowFilter = getColumnFilter();
            dv.AllowDelete = false;
            this.gridColumn.DataSource = dv;
            // Replaces bmbColumn with the manager for this view, which other handlers read
            // afterwards.
            this.bmbColumn = this.sourceForm.BindingContext[dv];
            (this.bmbColumn as CurrencyManager).Refresh();
            // These handlers are attached again each time BindColumn runs.
            dv.Table.ColumnChanged += new DataColumnChangeEventHandler(this.gridColumn_ColumnChanged);
            dv.Table.RowDeleted += new DataRowChangeEventHandler(gridColumn_RowDeleted);
            dv.Table.TableNewRow += new DataTableNewRowEventHandler(gridColumn_TableNewRow);
        }

        private void cbShowSysColumns_CheckedChanged(object sender, EventArgs e)
        {
            (this.gridColumn.DataSource as DataView).RowFilter = getColumnFilter();
            // The choice is stored on voucherSource and read back into the check box by
            // setViewDataBindings.
            this.voucherSource.bShowSysColumn = cbShowSysColumns.Checked;
        }


        private String getColumnFilter()
        {
            if (this.cbShowSysColumns.Checked)
            {
                // Builds the SubColumn filter, e.g. "Source='sub1' and isnull(ColName,'') not in "
                // followed by a dictionary list. Checked uses UnvisibleCoumn for ColName and
                // unchecked uses UnvisibleCoumnWithoutProcess. ComeFromColumn is always tested
                // against UnvisibleCoumn.
                return soucefilter + " and  isnull(ColName,'') not in " + IDataDictionary.UnvisibleCoumn
                    + " and isnull(ComeFromColumn,'') not in " + IDataDictionary.UnvisibleCoumn;//还要保护ComeFromColummn,为显示编码而设
            }
            else
            {
                return soucefilter + " and  isnull(ColName,'') not in " + IDataDictionary.UnvisibleCoumnWithoutProcess
                    + " and isnull(ComeFromColumn,'') not in " + IDataDictionary.UnvisibleCoumn;//还要保护ComeFromColummn,为显示编码而设
                //IDataDictionary.UnvisibleCoumnWithoutProcess 为了屏蔽 bucketcode 和 bproject,单据arap才能修改的时候赋值上去。

            }
        }

        private String getColumnFilterBySource()
        {
            // When the current source has no name, the previous soucefilter is kept rather than
            // replaced.
            DataRow dr = ((DataRowView)bmbBase.Current).Row;
            if (dr != null && dr["Source"].ToString() != String.Empty)
            {

                soucefilter = "Source='" + dr["Source"].ToString() + "' ";
            }
            return getColumnFilter();
        }

        private void setColumnFilterBySource()
        {
            this.dsDataSource.Tables["SubColumn"].DefaultView.RowFilter = getColumnFilterBySource();
        }


        private void gridColumn_TableNewRow(object sender, DataTableNewRowEventArgs e)
        {
            // Unlike the base table handlers, this one sets bdumy without checking m_bFormShown.
            this.bdumy = true;
        }

        private void gridColumn_RowDeleted(object sender, DataRowChangeEventArgs e)
        {
            this.bdumy = true;
        }

        private void gridColumn_ColumnChanged(object sender, DataColumnChangeEventArgs e)
        {
            if (!this.m_bFormShown)
            {
                return;
            }

            // Showing a column in the template also sets its filter flag to the same value.
            if (e.Column.ColumnName == "bShowInTemplate")
            {
                if (e.Row["bFilter"] != e.Row["bShowInTemplate"])
                {
                    e.Row["bFilter"] = e.Row["bShowInTemplate"];
                }
            }
            else if (e.Column.ColumnName == "DataType")
            {
                if (this.dtSaveTypeCache == null)
                {
                    this.dtSaveTypeCache = VoucherDataType.GetCaptionLangByLikeResID("SaveType.");
                }
                // The proposed resid is looked up in the cache to find its caption. For example,
                // DataType "Text" sets DataTypeCaption to Text's caption, and that write re-enters
                // this handler under DataTypeCaption.
                DataRow[] drs =this.dtSaveTypeCache.Select("resid = '" + e.ProposedValue.ToString() + "'");
                if (e.Row["DataTypeCaption"].ToString() != drs[0]["caption"].ToString())
                {
                    e.Row["DataTypeCaption"] = drs[0]["caption"];
                }
                // Non-null width and precision are reset to the new type's defaults, and
                // uniqueness is cleared. Null width or precision stays null.
                int l = VoucherDataType.GetDefaultLenByType(e.ProposedValue.ToString());
                int p = VoucherDataType.GetDefaultPricisionByType(e.ProposedValue.ToString());
                if (e.Row["Precision1"] != DBNull.Value && Convert.ToInt32(e.Row["Precision1"]) != p)
                {
                    e.Row["Precision1"] = p;
                }
                if (e.Row["ColWidth"] != DBNull.Value && Convert.ToInt32(e.Row["ColWidth"]) != l)
                {
                    e.Row["ColWidth"] = l;
                }
                e.Row["bUnique"] = false;
            }
            else if (e.Column.ColumnName == "DataTypeCaption")
            {
                // Clearing the caption clears DataType too. That write re-enters this handler
                // under DataType with a null value.
                if (e.ProposedValue.ToString() == String.Empty)
                {
                    if (e.Row["DataType"] != DBNull.Value)
                    {
                        e.Row["DataType"] = System.DBNull.Value;
                    }
                    return;
                }
                if (this.dtSaveTypeCache == null)
                {
                    this.dtSaveTypeCache = VoucherDataType.GetCaptionLangByLikeResID("SaveType.");
                }
                DataRow[] drs = this.dtSaveTypeCache.Select("caption = '" + e.ProposedValue.ToString() + "'");
                // The inequality guards end the mutual updates. The second pass finds the other
                // field already equal and writes nothing.
                if (e.Row["DataType"].ToString() != drs[0]["resid"].ToString())
                {
                    e.Row["DataType"] = drs[0]["resid"];
                }
            }
        }

        /// <summary>
        /// 增加主子表关系
        /// </summary>
        /// <param name="g"></param>
        private void BindRoot(String g)
        {
            // Shows only the relation rows whose SourceID equals the Guid of the current source
            // row.
            DataView dv = this.dsDataSource.Tables["SubRoot"].DefaultView;
            dv.RowFilter = "SourceID='" + g + "'";
            dv.AllowDelete = false;
            this.gridSource.DataSource = dv;
            // Replaces bmbSource with the manager for this view, which other handlers read
            // afterwards.
            this.bmbSource = this.sourceForm.BindingContext[dv];
            (this.bmbSource as CurrencyManager).Refresh();
        }


        private void SourceTable_BeforeReference(object sender, System.EventArgs e)
        {
            // Prepares a table picker with the current source's Source and SourceCaption plus the
            // dictionary's table list.
            DataSourceObject ds = (sender as PropertyEditor).Object as DataSourceObject;
            if (ds == null)
            {
                ds = new DataSourceObject();
                (sender as PropertyEditor).Object = ds;
            }
            ds.bUpStair = true;
            ds.Value = (this.bmbBase.Current as DataRowView)["Source"].ToString();
            ds.Name = (this.bmbBase.Current as DataRowView)["SourceCaption"].ToString();
            ds.dcTable = SelsaRo.U8.Ex.Filter.IDataDictionary.getTables();
        }

        private void SourceTable_ValueChanged(object sender, System.EventArgs e)
        {
            DataSourceObject ds = (sender as PropertyEditor).Object as DataSourceObject;
            // When a different table is picked, the caption is copied and every column listed for
            // the source is moved to the picked table's name.
            if (ds != null && (this.bmbBase.Current as DataRowView)["Source"].ToString() != ds.Value)
            {
                (this.bmbBase.Current as DataRowView)["SourceCaption"] = ds.Name;
                if (this.bmbColumn != null && this.bmbColumn.Count > 0)
                {
                    DataView dv = this.gridColumn.DataSource as DataView;
                    for (int i = 0; i < dv.Count; i++)
                    {
                        dv[i]["Source"] = ds.Value;
                    }
                }
            }
        }

        private void gridColumn_AddingRow(object sender, System.EventArgs e)
        {
            if (!this.m_bFormShown)
            {
                return;
            }
            // Syncs voucherSource first so the defaults written later in
            // gridColumn_CurrentCellChanged see current tables. Nothing happens before the form is
            // shown.
            this.SynVoucherDataSourceObject();
            bmbColumn.AddNew();
        }

        private void gridColumn_DeletingRow(object sender, System.EventArgs e)
        {

            if (!this.m_bFormShown)
            {
                return;
            }
            if (this.bmbColumn.Count == 0)
            {
                return;
            }
            try
            {
                // System columns and root key columns are refused through exceptions, which the
                // outer catch shows. Saved columns need a Yes and are passed to
                // SubSource.DummyDeleteColumn with the source Guid and listname.
                DataRowView drv = this.bmbColumn.Current as DataRowView;

                if (drv != null)
                {
                    try
                    {
                        if (drv["bSystem"] != System.DBNull.Value && Convert.ToBoolean(drv["bSystem"]))
                        {
                            throw new System.Exception(
                                SelsaRo.U8.Ex.ResourceServer.ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.SystemColumn"));
                        }

                        if (drv["bRootKey"] != System.DBNull.Value && Convert.ToBoolean(drv["bRootKey"]))
                        {
                            throw new System.Exception(
                                SelsaRo.U8.Ex.ResourceServer.ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.KeyColumn"));
                        }

                    }
                    catch (System.Exception ex)
                    {
                        throw ex;
                    }
                    if (drv.Row.RowState == DataRowState.Modified || drv.Row.RowState == DataRowState.Unchanged)
                    {
                        if (SelsaRo.U8.Ex.CustomControls.UFMessageBox.ShowMessage("SelsaRo.U8.Ex.Resource.ConfirmDelete", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question)
                            != DialogResult.Yes)
                        {
                            return;
                        }

                        SubSource ss = new SubSource();
                        ss.GUID = (Guid)(bmbBase.Current as DataRowView)["Guid"];
                        ss.DummyDeleteColumn(drv.Row, this.listname);
                    }
                    // Pending AddNew rows are not in the table yet, so only attached rows are
                    // deleted.
                    if (drv.Row.RowState != DataRowState.Detached)
                    {
                        drv.DataView.AllowDelete = true;
                        drv.Delete();
                        drv.DataView.AllowDelete = false;
                    }
                }
            }
            catch (Exception ex)
            {
                SelsaRo.U8.Ex.CustomControls.UFMessageBox.ShowMessage(ex.Message, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        private bool BaseHasTypeSource
        {
            // True only when gridBase has a current row whose Type is non-empty. The column and
            // root grids use it to decide whether editing is allowed.
            get
            {
                if (this.bmbBase.Count == 0)
                {
                    return false;
                }
                DataRow currow = (this.bmbBase.Current as DataRowView).Row;

                if (currow["Type"].ToString() == "")
                {
                    return false;
                }
                return true;
            }
        }

        private Boolean ColumnBeReference()
        {
            // Returns false without querying when the current source or column has no name.
            String sour = ((DataRowView)bmbBase.Current).Row["Source"].ToString();
            String col = ((DataRowView)bmbColumn.Current).Row["ColName"].ToString();
            if (sour == String.Empty || col == String.Empty)
            {
                return false;
            }
            System.Data.SqlClient.SqlConnection conn = new System.Data.SqlClient.SqlConnection(SelsaRo.U8.Ex.Filter.IDataDictionary.ConnString);
            if (conn.State != ConnectionState.Open)
            {
                conn.Open();
            }
            try
            {
                System.Data.SqlClient.SqlCommand command = new System.Data.SqlClient.SqlCommand();
                command.Connection = conn;
                command.CommandType = CommandType.Text;
                // Finds any data item that imports this column, or that references this source and
                // returns the column or lists it in ShowColumns. For example, ShowColumns "a,b"
                // becomes ",a,b,", which contains ",b,".
                command.CommandText = "select  top 1 1 from VQD_DataItem where (ComeFromSource = @source and ComeFromColumn = @column) or  (ReferenceSource=@source"
                    + " and (ReturnColumn=@column or PATINDEX(N'%,'+@column+N',%',N','+isnull(ShowColumns,'')+N',')>0))";
                command.Parameters.AddWithValue("@source", sour);
                command.Parameters.AddWithValue("@column", col);
                DataSet ds = new DataSet();
                System.Data.SqlClient.SqlDataAdapter da = new System.Data.SqlClient.SqlDataAdapter(command);
                da.Fill(ds);
                if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
                {
                    return true;
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                // Query errors are swallowed and reported as not referenced. The connection is
                // closed in every case.
                conn.Close();
            }
            return false;
        }

        private void SynVoucherDataSourceObject()
        {
            // Only assigns table references. voucherSource reads the live tables, so this is
            // called before its name generators or Save run.
            this.voucherSource.SubSourceTable = this.dsDataSource.Tables["SubSource"];
            this.voucherSource.ColumnTable = this.dsDataSource.Tables["SubColumn"];
            this.voucherSource.RootTable = this.dsDataSource.Tables["SubRoot"];
        }

        private void gridColumn_CurrentCellChanged(object sender, System.EventArgs e)
        {
            if (!this.m_bFormShown)
            {
                return;
            }
            // With no typed current source, column editing is blocked altogether.
            if (!this.BaseHasTypeSource)
            {
                gridColumn.ReadOnly = true;
                return;
            }
            String name = this.gridColumn.TableStyles[0].GridColumnStyles[this.gridColumn.CurrentCell.ColumnNumber].MappingName;
            if (this.bmbColumn.Count - 1 < this.gridColumn.CurrentCell.RowNumber)
            {
                return;
            }
            DataRow dr = ((DataRowView)bmbColumn.Current).Row;

            this.SynVoucherDataSourceObject();


            if (dr.RowState == DataRowState.Detached)
            {
                // Commits the pending AddNew row into SubColumn. A null ts marks a row not yet
                // initialized, and setting ts to 0 makes the defaults apply only once per row.
                bmbColumn.EndCurrentEdit();
                if (dr["ts"] == System.DBNull.Value)
                {
                    dr["ColName"] = this.voucherSource.NewFieldName(this.dsDataSource.Tables["SubColumn"]);
                    dr["Source"] = (this.bmbBase.Current as DataRowView)["Source"];
                    dr["DataType"] = "Text";
                    dr["bNull"] = true;
                    dr["bUnique"] = false;
                    dr["Precision1"] = VoucherDataType.GetDefaultPricisionByType("Text");
                    dr["ColWidth"] = VoucherDataType.GetDefaultLenByType("Text");
                    dr["bSystem"] = 0;
                    dr["ts"] = 0;
                    dr["bCodePrefix"] = false;
                    dr["bFilter"] = true;
                    dr["bShowInTemplate"] = true;
                }
                this.gridColumn.ReadOnly = false;
            }
            else if (dr.RowState == DataRowState.Added)
            {
                this.gridColumn.ReadOnly = false;
            }
            else if (name == "ColName" || name == "DataType")
            {
                this.gridColumn.ReadOnly = true;
            }
            else if (name == "bUnique")
            {
                this.gridColumn.ReadOnly = !VoucherDataType.CanModifyUnique(dr["DataType"].ToString());
            }
            else
            {

                Boolean result = ColumnBeReference();
                if (result)
                {

                    if (name == "ColWidth" || name == "Precision1" || name == "bNull")
                    {
                        this.gridColumn.ReadOnly = true;
                    }
                    else
                    {
                        this.gridColumn.ReadOnly = false;
                    }
                }
                else
                {
                    this.gridColumn.ReadOnly = false;
                }
            }

            // These rules override the decision above for every row state. ColWidth and bUnique
            // depend on the data type, and Precision1 is always read-only.
            if (name.Trim() == "ColWidth")
            {
                this.gridColumn.ReadOnly = !VoucherDataType.CanModifyColWidth(dr["DataType"].ToString());
            }
            else if (name.Trim() == "Precision1")
            {
                this.gridColumn.ReadOnly = true;
            }
            else if (name.Trim() == "bUnique")
            {
                this.gridColumn.ReadOnly = !VoucherDataType.CanModifyUnique(dr["DataType"].ToString());
            }
            // The save type of a column imported from a source column stays read-only.
            if (dr["ComeFromColumn"].ToString() != string.Empty && name.Trim() == "DataTypeCaption")
            {
                this.gridColumn.ReadOnly = true;
            }


            // Lets the next click on a check cell flip it, as handled in gridColumn_Click.
            this.bAfterColumnCellChanged = true;
        }

        private void gridColumn_Leave(object sender, System.EventArgs e)
        {
            if (this.gridColumn.CurrentRowIndex > -1)
            {
                this.gridColumn.Select(gridColumn.CurrentRowIndex);
                this.gridColumn.UnSelect(gridColumn.CurrentRowIndex);
            }
            if (this.bmbColumn != null)
            {
                // bmbColumn is null until BindColumn has run once.
                this.bmbColumn.EndCurrentEdit();
            }
        }

        private void gridColumn_Enter(object sender, System.EventArgs e)
        {
            gridColumn_CurrentCellChanged(this.gridColumn, System.EventArgs.Empty);
        }

        private void ColumnSource_BeforeReference(object sender, EventArgs e)
        {
            ReferenceDefinitionObject rdo = (sender as PropertyEditor).Object as ReferenceDefinitionObject;
            if (rdo == null)
            {
                rdo = new ReferenceDefinitionObject();
                (sender as PropertyEditor).Object = rdo;
            }
            rdo.IsShowReferenceBizClass = true;
            // The reference editor works directly on the current SubColumn row.
            rdo.Row = (this.bmbColumn.Current as DataRowView).Row;
        }


        /// <summary>
        /// Raised by gridColumn_CurrentCellChanged and cleared on every click. A click flips a
        /// check cell only if the current cell changed just before it.
        /// </summary>
        private Boolean bAfterColumnCellChanged = false;
        private void gridColumn_Click(object sender, EventArgs e)
        {
            if (this.gridColumn.ReadOnly)
            {
                return;
            }
            System.Drawing.Point point = this.gridColumn.PointToClient(Control.MousePosition);
            DataGrid.HitTestInfo info = this.gridColumn.HitTest(point);
            // Clicks on read-only grids, the append line or non-cell areas only clear the flag.
            if (bAfterColumnCellChanged && info.Row < this.bmbColumn.Count && info.Type == DataGrid.HitTestType.Cell)
            {
                String name = this.gridColumn.TableStyles[0].GridColumnStyles[info.Column].MappingName;
                if (name == "bNull" || name == "bUnique" || name == "bCodePrefix")
                {
                    this.gridColumn[info.Row, info.Column] = !((bool)this.gridColumn[info.Row, info.Column]);
                }
            }
            bAfterColumnCellChanged = false;
        }



        private void gridSource_AddingRow(object sender, System.EventArgs e)
        {
            // Relation rows are added only under a typed source. They are linked to it through
            // SourceID (its Guid) and Source.
            if (!this.BaseHasTypeSource)
            {
                return;
            }
            bmbSource.AddNew();
            DataRowView drv = bmbSource.Current as DataRowView;
            drv["SourceID"] = (bmbBase.Current as DataRowView)["Guid"];
            drv["Source"] = (bmbBase.Current as DataRowView)["Source"];
        }
        private void gridSource_DeletingRow(object sender, System.EventArgs e)
        {
            if (this.bmbSource.Count == 0)
            {
                return;
            }
            // Confirmation is asked before anything is read, even when the current row is empty.
            if (SelsaRo.U8.Ex.CustomControls.UFMessageBox.ShowMessage("SelsaRo.U8.Ex.Resource.ConfirmDelete", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question) != DialogResult.Yes)
            {
                return;
            }
            try
            {
                DataRowView drv = this.bmbSource.Current as DataRowView;
                if (drv != null)
                {
                    DataView dv = this.gridColumn.DataSource as DataView;
                    for (int i = 0; i < dv.Count; i++)
                    {
                        //如果改表体中参照了来源表中列，那清除参照属性
                        DataRowView drv2 = dv[i];
                        // Columns of this source imported from the root being removed lose their
                        // origin and key flags. AcceptChanges on rows that are not new turns the
                        // unlinking into their baseline state.
                        if (drv2["ComeFromSource"].ToString().Trim() == drv["rootName"].ToString().Trim())
                        {
                            drv2["ComeFromSource"] = DBNull.Value;
                            drv2["ComeFromColumn"] = DBNull.Value;
                            drv2["bRootKey"] = false;
                            drv2["bVoucherRefItem"] = false;
                            drv2["VoucherRefShowColumns"] = DBNull.Value;
                            if (drv2.Row.RowState != DataRowState.Added)
                            {
                                drv2.Row.AcceptChanges();
                            }
                        }
                    }
                    (this.bmbColumn as CurrencyManager).Refresh();

                    if (drv.Row.RowState != DataRowState.Detached)
                    {
                        drv.DataView.AllowDelete = true;
                        drv.Delete();
                        drv.DataView.AllowDelete = false;
                    }
                    // The removed root's columns no longer apply, so the picker list is emptied.
                    if (this.rootColumn != null)
                    {
                        this.rootColumn.Rows.Clear();
                    }
                }
            }
            catch (System.Exception ex)
            {
                SelsaRo.U8.Ex.CustomControls.UFMessageBox.ShowMessage(ex.Message, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        private void gridSource_Enter(object sender, System.EventArgs e)
        {
            this.gridSource_CurrentCellChanged(gridSource, System.EventArgs.Empty);
        }

        private void gridSource_Leave(object sender, System.EventArgs e)
        {
            if (this.gridSource.CurrentRowIndex > -1)
            {
                this.gridSource.Select(this.gridSource.CurrentRowIndex);
                this.gridSource.UnSelect(this.gridSource.CurrentRowIndex);
            }
            this.bmbSource.EndCurrentEdit();
        }

        private void gridSource_CurrentCellChanged(object sender, System.EventArgs e)
        {
            if (!this.BaseHasTypeSource)
            {
                gridSource.ReadOnly = true;
                return;
            }
            if (this.bmbSource.Count - 1 < this.gridSource.CurrentCell.RowNumber)
            {
                return;
            }
            DataRow dr = ((DataRowView)bmbSource.Current).Row;
            DataGridPropertyEditorColumn gpc = this.gridSource.TableStyles[0].GridColumnStyles[this.gridSource.CurrentCell.ColumnNumber] as DataGridPropertyEditorColumn;
            // The root picker stays enabled until a root is chosen (rootGuid set). A pending row
            // is also tied to the current source here.
            if (dr.RowState == DataRowState.Detached || dr["rootGuid"].ToString() == "")
            {
                if (dr["SourceID"] == System.DBNull.Value)
                {
                    dr["SourceID"] = (bmbBase.Current as DataRowView)["Guid"];
                    dr["Source"] = (bmbBase.Current as DataRowView)["Source"];
                }
                gpc.bUnableEditor = false;
            }
            else
            {
                gpc.bUnableEditor = true;
            }
            // Reloads RootColumn for the current relation's rootName every time the cell changes.
            this.gridSourceEvent();
        }

        private void Root_BeforeReference(object sender, System.EventArgs e)
        {
            // Opening the picker on an empty root grid creates the relation row it will fill.
            if (bmbSource.Count == 0)
            {
                bmbSource.AddNew();
            }
            DataSourceObject dso = (sender as PropertyEditor).Object as DataSourceObject;
            if (dso == null)
            {
                dso = new DataSourceObject();
                (sender as PropertyEditor).Object = dso;
            }
            TreeNode node = new TreeNode(SelsaRo.U8.Ex.ResourceServer.ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.SourceTable"));
            TreeNode tn = null;
            TreeNode tn1 = null;
            TreeNode nodeIndex = null;
            ArrayList al = new ArrayList();
            DataView dv = this.gridSourceVoucher.DataSource as DataView;
            // Only vouchers already listed in the source-voucher grid are offered.
            for (int i = 0; i < dv.Count; i++)
            {
                al.Add(dv[i]["Name"].ToString());
            }

            dv = this.dtVoucherHeaderBodys.DefaultView;
            // Sorting by Name keeps each voucher's rows together, so pre_source_name can start a
            // new voucher node whenever the name changes.
            dv.Sort = "Name";
            String name = (bmbBase.Current as DataRowView)["Source"].ToString();
            String pre_source_name = null;
            for (int i = 0; i < dv.Count; i++)
            {
                if (al.Contains(dv[i]["Name"].ToString()))
                {
                    if (pre_source_name != dv[i]["Name"].ToString())
                    {
                        pre_source_name = dv[i]["Name"].ToString();
                        tn = new TreeNode(pre_source_name);
                        tn.Tag = dv[i]["rootGuid"];
                        node.Nodes.Add(tn);

                        // The source being edited is never offered as its own root. Tables appear
                        // under their voucher node by SourceCaption and carry the Source name as
                        // Tag.
                        if (dv[i]["Source"].ToString() != name)
                        {
                            tn1 = new TreeNode(dv[i]["SourceCaption"].ToString());
                            tn1.Tag = dv[i]["Source"];
                            tn.Nodes.Add(tn1);
                            // Preselects the table whose caption equals the picker's current
                            // Value.
                            if (tn1.Text == dso.Value)
                            {
                                nodeIndex = tn1;
                            }
                        }
                    }
                    else
                        if (dv[i]["Source"].ToString() != name)
                    {
                        tn1 = new TreeNode(dv[i]["SourceCaption"].ToString());
                        tn1.Tag = dv[i]["Source"];
                        tn.Nodes.Add(tn1);
                        if (tn1.Text == dso.Value)
                        {
                            nodeIndex = tn1;
                        }
                    }
                }
            }

            dso.Nodes = new TreeNode[] { node };
            dso.SelectedNode = nodeIndex;
            // Root_ValueChanged stores the picker's ParentKey as the relation's rootGuid.
            dso.ReturnParentKey = true;
        }


        /// <summary>
        /// 处理根表表名的选择事件
        /// </summary>
        private void gridSourceEvent()
        {
            // Fills RootColumn and gridSourceColumn with the columns of the relation's rootName
            // through the shared utility.
            DataRow drSub = (bmbSource.Current as DataRowView).Row;
            Utilities.BindSourceColumn(drSub["rootName"].ToString(), this.gridSourceColumn, this.gridColumn, this.rootColumn, true);
        }


        private void Root_ValueChanged(object sender, System.EventArgs e)
        {
            DataRow currow = (bmbSource.Current as DataRowView).Row;
            DataSourceObject ds = (sender as PropertyEditor).Object as DataSourceObject;
            // The picker's Name goes to rootName and its Value goes to rootCaption. The change is
            // applied only when the caption differs.
            if (ds != null && currow["rootCaption"].ToString() != ds.Value)
            {
                currow["rootName"] = ds.Name;
                currow["rootCaption"] = ds.Value;
                currow["rootGuid"] = ds.ParentKey;
                if (currow["SourceID"] == System.DBNull.Value)
                {
                    currow["SourceID"] = (bmbBase.Current as DataRowView)["Guid"];
                    currow["Source"] = (bmbBase.Current as DataRowView)["Source"];
                }
                Utilities.BindSourceColumn(currow["rootName"].ToString(), this.gridSourceColumn, this.gridColumn, this.rootColumn, true);
            }
        }

        private void btnAddTo_Click(object sender, System.EventArgs e)
        {

            try
            {
                // Checks the RootColumn list first. When any row is a reference item, at least one
                // row must be a show item, and every reference item must be selected.
                DataView dv = this.gridSourceColumn.DataSource as DataView;
                int shows_count = 0, refer_count = 0;
                Boolean flag_all_true = true;
                System.Text.StringBuilder showstring = new System.Text.StringBuilder();
                for (int i = 0; i < dv.Count; i++)
                {
                    if (dv[i]["bVoucherRefItem"] != System.DBNull.Value && Convert.ToBoolean(dv[i]["bVoucherRefItem"]))
                    {
                        refer_count++;
                    }
                    if (dv[i]["bRefShow"] != System.DBNull.Value && Convert.ToBoolean(dv[i]["bRefShow"]))
                    {
                        shows_count++;
                        // Show columns are gathered as "a,b," and the trailing comma is cut off
                        // before AddTo.
                        showstring.Append(dv[i]["ColName"].ToString());
                        showstring.Append(",");
                    }

                    if (dv[i]["bVoucherRefItem"] != System.DBNull.Value && Convert.ToBoolean(dv[i]["bVoucherRefItem"]))
                    {
                        if (dv[i]["bSelect"] == System.DBNull.Value || !Convert.ToBoolean(dv[i]["bSelect"]))
                        {
                            flag_all_true = false;
                        }
                    }
                }

                if (refer_count > 0 && shows_count == 0)
                {
                    throw new System.Exception(SelsaRo.U8.Ex.ResourceServer.ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.SelectReferShowItem"));
                }
                if (!flag_all_true)
                {
                    throw new System.Exception(SelsaRo.U8.Ex.ResourceServer.ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.SourceRefItemMustSelect"));
                }

                ArrayList alHeader = SelsaRo.U8.Ex.Filter.IDataDictionary.DefaultVoucherHeaderTables;//单库正常单据的头部集合
                ArrayList alBody = SelsaRo.U8.Ex.Filter.IDataDictionary.DefaultVoucherBodyTables;//单库正常单据的表体集合

                DataView gridColumnDv = this.gridColumn.DataSource as DataView;
                String name = (bmbSource.Current as DataRowView)["rootName"].ToString();
                //所有列导入之前，先找出现状数据项中值为Cordercode的行和值为Iorderrowno的行

                Hashtable htInit = new Hashtable();

                bool bExistCordercode = false;
                bool bExistIorderrwno = false;
                bool bKeepcordercode = false;
                bool bKeepiorderrowno = false;
                //先查看现状数据项中是否有cordercode和iorderrowno;
                for (int i = 0; i < gridColumnDv.Count; i++)
                {
                    // Columns of this source already imported from this root are unlinked. htInit
                    // maps their origin column to their ColName so re-importing relinks them
                    // instead of adding duplicates.
                    if (gridColumnDv[i]["ComeFromSource"].ToString() == name)
                    {
                        htInit.Add(gridColumnDv[i]["ComeFromColumn"].ToString().ToLower(), gridColumnDv[i]["ColName"].ToString().Trim().ToLower());
                        gridColumnDv[i]["ComeFromSource"] = DBNull.Value;
                        gridColumnDv[i]["ComeFromColumn"] = DBNull.Value;
                        gridColumnDv[i]["VoucherRefShowColumns"] = DBNull.Value;
                        gridColumnDv[i]["bVoucherRefItem"] = false;
                        if (gridColumnDv[i]["ColName"].ToString() == "cordercode")
                        {
                            bKeepcordercode = true;
                        }
                        if (gridColumnDv[i]["ColName"].ToString() == "iorderrowno")
                        {
                            bKeepiorderrowno = true;
                        }
                    }
                    // Records whether the source already has cordercode or iorderrowno from any
                    // origin. That decides whether another order column may be imported.
                    if (gridColumnDv[i]["ColName"].ToString() == "cordercode")
                    {
                        bExistCordercode = true;
                    }
                    if (gridColumnDv[i]["ColName"].ToString() == "iorderrowno")
                    {
                        bExistIorderrwno = true;
                    }
                }

                for (int i = 0; i < dv.Count; i++)
                {
                    // The root's guid column is always selected, so the link column is created.
                    if (bGuid(dv[i]["ColName"], dv[i]["Source"]))
                    {
                        dv[i]["bSelect"] = true;
                    }
                    bool isOrderCode = bOrderCode(alHeader, alBody, dv[i]["Source"].ToString(), dv[i]["ColName"].ToString());//判断改列是否是cordercode
                    if (isOrderCode)
                    {
                        // An order-code column is skipped when the source already has a cordercode
                        // not taken from this root. Otherwise it is imported under the alias
                        // "cordercode".
                        if (bExistCordercode && !bKeepcordercode)
                        {
                            dv[i]["bSelect"] = false;
                        }
                        else
                        {
                            dv[i]["bSelect"] = true;
                            if (!htInit.Contains(dv[i]["ColName"].ToString().ToLower()))
                            {
                                htInit.Add(dv[i]["ColName"].ToString().ToLower(), "cordercode");
                            }
                        }
                    }
                    // Row numbers follow the same rule: they are skipped when an unrelated
                    // iorderrowno exists and otherwise imported under "iorderrowno".
                    if (bOrderRowNo(alBody, dv[i]["Source"].ToString(), dv[i]["ColName"].ToString()))
                    {
                        if (bExistIorderrwno && !bKeepiorderrowno)
                        {
                            dv[i]["bSelect"] = false;
                        }
                        else
                        {
                            dv[i]["bSelect"] = true;
                            if (!htInit.Contains(dv[i]["ColName"].ToString().ToLower()))
                            {
                                htInit.Add(dv[i]["ColName"].ToString().ToLower(), "iorderrowno");
                            }
                        }
                    }
                }
                String strshow = showstring.ToString();
                if (strshow.Length > 0)
                {
                    strshow = strshow.Substring(0, strshow.Length - 1);
                }
                for (int i = 0; i < dv.Count; i++)
                {
                    if (Convert.ToBoolean(dv[i]["bSelect"]))
                    {
                        String colname = null;
                        if (htInit.Contains(dv[i]["ColName"].ToString().ToLower()))
                        {
                            colname = htInit[dv[i]["ColName"].ToString().ToLower()].ToString();
                        }
                        // colname is null for a plain new column, an alias for order columns, or
                        // the ColName of an existing column to relink.
                        AddTo(dv[i], strshow, colname);
                    }
                }
                // Commits the last row added through bmbColumn.
                this.bmbColumn.EndCurrentEdit();
            }
            catch (System.Exception ex)
            {
                SelsaRo.U8.Ex.CustomControls.UFMessageBox.ShowMessage(ex.Message, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }
        //判断该列是不是cordercode列，单库表头和表体分别处理
        private bool bOrderCode(ArrayList alheader, ArrayList albody, string table, string colname)
        {
            //采购订单Ccode是IOM可以接受的订单列，对应单库中采购订单子表的Cgeneralordercode
            //销售订单Ccode是IOM可以接受的订单列，对应单目中销售订单子表的Cordercode
            //委外订单Ccode是IOM可以接受的订单列，对应单目中委外订单子表的corderid
            //以上三点处理的单据分别回写采购用料清单和销售用料清单的cordercode和iorderrowno
            //以下增补采购入库单的cgeneralordercode的获取
            if (table == "v_ex_order" && colname == "ccode")
            {
                // Treated as an order-code column: ccode of v_ex_order, cgeneralordercode of a
                // default header table, or any cordercode.
                return true;
            }
            else if (alheader.Contains(table) && colname == "cgeneralordercode")
            {
                return true;
            }
            else if (colname == "cordercode")
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Treated as an order row number: irowno of a default body table, or any iorderrowno.
        /// </summary>
        private bool bOrderRowNo(ArrayList albody, string table, string colname)
        {
            if (albody.Contains(table) && colname == "irowno")
            {
                return true;
            }
            else if (colname == "iorderrowno")
            {
                return true;
            }
            return false;
        }
        /// <param name="drv">左边的行视图</param>
        /// <param name="showcols">显示列</param>
        /// <param name="colname">别名/真实列名</param>
        private void AddTo(DataRowView drv, String showcols, String colname)
        {
            // With an alias that already exists as a ColName, or with an ordinary remembered name,
            // the matching column is relinked to this source column and nothing is added.
            // Otherwise a new SubColumn row is created.
            DataRowView drvSrc = null;
            DataView dv = this.gridColumn.DataSource as DataView;
            //预处理有内容不允许复制的情况
            Boolean flag_alias = false;//某一行是否存在ordercode别名

            for (int i = 0; i < dv.Count; i++)
            {
                if (colname == "cordercode" || colname == "iorderrowno")
                {
                    if (dv[i]["ColName"].ToString() == colname)
                    {
                        flag_alias = true;
                        break;
                    }
                }

            }
            //如果是子订单列但没有设置真实与否，那就是复制列进来的，仅仅别名可能不一样
            if (flag_alias || (colname != "cordercode" && colname != "iorderrowno" && colname != null))
            {
                //复制的列存在
                for (int i = 0; i < dv.Count; i++)
                {
                    drvSrc = dv[i];
                    if (drvSrc["ColName"].ToString().ToLower() == colname)
                    {
                        drvSrc["ComeFromSource"] = drv["Source"];
                        drvSrc["ComeFromColumn"] = drv["ColName"];
                        drvSrc["bVoucherRefItem"] = drv["bVoucherRefItem"];
                        drvSrc["VoucherRefShowColumns"] = showcols;
                        return;
                    }
                }
                return;
            }
            this.bmbColumn.AddNew();
            drvSrc = this.bmbColumn.Current as DataRowView;
            this.SynVoucherDataSourceObject();
            // The generated name is replaced two lines later. The generator call still runs on a
            // synced voucherSource.
            drvSrc["ColName"] = this.voucherSource.NewFieldName(this.dsDataSource.Tables["SubColumn"]);
            drvSrc["Source"] = (this.bmbBase.Current as DataRowView)["Source"];
            drvSrc["ComeFromSource"] = drv["Source"];
            drvSrc["VoucherRefShowColumns"] = showcols;
            drvSrc["bVoucherRefItem"] = drv["bVoucherRefItem"];
            drvSrc["ComeFromColumn"] = drv["ColName"];
            // A voucher code column takes its name from the root, e.g. rootName "po" gives
            // "cpocode". Its caption is the root caption plus a fixed suffix.
            drvSrc["ColName"] = drv["ColName"].ToString() == "cvouchercode" ? "c" + (this.bmbSource.Current as DataRowView)["rootName"].ToString() + "code" : drv["ColName"];
            drvSrc["Caption"] = drv["ColName"].ToString() == "cvouchercode" ? (this.bmbSource.Current as DataRowView)["rootCaption"].ToString() + "号" : drv["Caption"];
            drvSrc["DataType"] = drv["DataType"];
            // A null or zero source width becomes 30.
            drvSrc["ColWidth"] = drv["ColWidth"] == DBNull.Value || Convert.ToInt32(drv["ColWidth"]) == 0 ? 30 : drv["ColWidth"];
            drvSrc["Precision1"] = drv["Precision1"];
            drvSrc["bNull"] = true;
            drvSrc["bUnique"] = false;
            drvSrc["AuthObject"] = "";
            drvSrc["bCodePrefix"] = false;//暂时不做前缀处理

            if (colname == "cordercode" || colname == "iorderrowno")//保持源表列对应的真实名称cordercode|iorderrowno
            {
                drvSrc["ColName"] = colname;
                //赋上值后，复制引入的列，将立刻发生变化而影响切换行时的processenterleave逻辑判断，故增补以下代码立即模拟EndEdit
                drvSrc.EndEdit();
                // After AcceptChanges the row is Unchanged. Save's reserved-name checks skip it,
                // and gridColumn_CurrentCellChanged locks its ColName and DataType.
                drvSrc.Row.AcceptChanges();
            }
            // The root's guid becomes the key column, named after the source table. For example,
            // ComeFromSource "orders" gives "ordersGuid".
            if (bGuid(drv["ColName"], drv["Source"]))
            {
                drvSrc["bRootKey"] = true;
                drvSrc["ColName"] = drvSrc["ComeFromSource"].ToString() + "Guid";
                drvSrc["Caption"] = drvSrc["ComeFromSource"].ToString() + "Guid";
                drvSrc.EndEdit();
                drvSrc.Row.AcceptChanges();
            }
            // Set after any AcceptChanges, so the row ends up Added or Modified. Setting
            // bShowInTemplate mirrors into bFilter through gridColumn_ColumnChanged.
            drvSrc["bShowInTemplate"] = true;
            drvSrc["bFilter"] = true;
        }
        /// <summary>
        /// 判断是否为单据的guid
        /// </summary>
        /// <param name="col"></param>
        /// <param name="table"></param>
        /// <returns></returns>
        private bool bGuid(object col, object table)
        {
            ArrayList alb = SelsaRo.U8.Ex.Filter.IDataDictionary.DefaultVoucherBodyTables;
            // A table in the default body list uses "guids" as its row id, and any other table
            // uses "guid". The comparison ignores case.
            if ((alb.Contains(table) && col.ToString().ToLower() == "guids") || (!alb.Contains(table) && col.ToString().ToLower() == "guid"))
            {
                return true;
            }
            return false;
        }
        private void gridSourceColumn_Leave(object sender, EventArgs e)
        {
            // Commits the edit through the manager that BindingContext holds for rootColumn's
            // view.
            this.sourceForm.BindingContext[this.rootColumn.DefaultView].EndCurrentEdit();
        }

        private void gridSourceColumn_CurrentCellChanged(object sender, EventArgs e)
        {
            String name = this.gridSourceColumn.TableStyles[0].GridColumnStyles[this.gridSourceColumn.CurrentCell.ColumnNumber].MappingName;
            if ((this.gridSourceColumn.DataSource as DataView).Count - 1 < this.gridSourceColumn.CurrentCell.RowNumber)
            {
                return;
            }
            // Pending rows and the Caption column are read-only. The flag lets the next click flip
            // a check cell.
            if ((this.gridSourceColumn.DataSource as DataView)[this.gridSourceColumn.CurrentRowIndex].Row.RowState == DataRowState.Detached)
            {
                gridSourceColumn.ReadOnly = true;
            }
            else if (name.Trim() == "Caption")
            {
                gridSourceColumn.ReadOnly = true;
            }
            else
            {
                gridSourceColumn.ReadOnly = false;
            }

            this.bFromSourceColumnChanged = true;
        }

        /// <summary>
        /// Raised by gridSourceColumn_CurrentCellChanged and cleared on every click, the same
        /// scheme as bAfterColumnCellChanged.
        /// </summary>
        private Boolean bFromSourceColumnChanged = false;
        private void gridSourceColumn_Click(object sender, EventArgs e)
        {
            if (this.gridSourceColumn.DataSource == null)
            {
                return;
            }
            System.Drawing.Point point = this.gridSourceColumn.PointToClient(Control.MousePosition);
            DataGrid.HitTestInfo info = this.gridSourceColumn.HitTest(point);
            BindingManagerBase bmb = this.sourceForm.BindingContext[this.gridSourceColumn.DataSource];
            // A flip needs a preceding cell change, a click inside a bound cell, and a current row
            // that is not pending.
            if (bFromSourceColumnChanged && info.Row < bmb.Count
                && info.Type == DataGrid.HitTestType.Cell
                && (bmb.Current as DataRowView).Row.RowState != DataRowState.Detached)
            {
                String name = this.gridSourceColumn.TableStyles[0].GridColumnStyles[info.Column].MappingName;
                if (name == "bSelect" || name == "bVoucherRefItem" || name == "bRefShow")
                {
                    this.gridSourceColumn[info.Row, info.Column] = !((bool)this.gridSourceColumn[info.Row, info.Column]);
                }
            }
            bFromSourceColumnChanged = false;
        }


        private void gridSourceVoucher_AddingRow(object sender, System.EventArgs e)
        {
            DataView dv = this.gridSourceVoucher.DataSource as DataView;
            // Adds through the view directly. The new row starts Detached until its edit ends.
            dv.AddNew();
        }
        private void gridSourceVoucher_DeletingRow(object sender, System.EventArgs e)
        {
            try
            {
                DataView dv = this.gridSourceVoucher.DataSource as DataView;
                if (dv != null && this.gridSourceVoucher.CurrentRowIndex > -1)
                {
                    // A voucher cannot be removed while any non-deleted relation row of any source
                    // uses its rootGuid.
                    if (dv[this.gridSourceVoucher.CurrentRowIndex]["rootGuid"].ToString() != "")
                    {
                        for (int i = 0; i < this.dsDataSource.Tables["SubRoot"].Rows.Count; i++)
                        {
                            if (this.dsDataSource.Tables["SubRoot"].Rows[i].RowState != DataRowState.Deleted
                                && this.dsDataSource.Tables["SubRoot"].Rows[i]["rootGuid"].ToString()
                                == dv[this.gridSourceVoucher.CurrentRowIndex]["rootGuid"].ToString())
                            {
                                throw new System.Exception(
                                    SelsaRo.U8.Ex.ResourceServer.ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.BeReferByRoot"));
                            }
                        }
                    }
                    if (dv[this.gridSourceVoucher.CurrentRowIndex].Row.RowState != DataRowState.Detached)
                    {
                        dv.AllowDelete = true;
                        dv.Delete(this.gridSourceVoucher.CurrentRowIndex);
                        dv.AllowDelete = false;
                    }
                }
            }
            catch (System.Exception ex)
            {
                SelsaRo.U8.Ex.CustomControls.UFMessageBox.ShowMessage(ex.Message, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        private void gridSourceVoucher_Leave(object sender, System.EventArgs e)
        {

            if (this.gridSourceVoucher.CurrentRowIndex > -1)
            {
                this.gridSourceVoucher.Select(this.gridSourceVoucher.CurrentRowIndex);
                this.gridSourceVoucher.UnSelect(this.gridSourceVoucher.CurrentRowIndex);
            }
            this.sourceForm.BindingContext[this.gridSourceVoucher.DataSource].EndCurrentEdit();
        }

        private void gridSourceVoucher_Enter(object sender, System.EventArgs e)
        {
            gridSourceVoucher_CurrentCellChanged(this.gridSourceVoucher, System.EventArgs.Empty);
        }

        private void gridSourceVoucher_CurrentCellChanged(object sender, System.EventArgs e)
        {
            if ((this.gridSourceVoucher.DataSource as DataView).Count - 1 < this.gridSourceVoucher.CurrentCell.RowNumber)
            {
                return;
            }
            DataRow dr = (this.gridSourceVoucher.DataSource as DataView)[this.gridSourceVoucher.CurrentRowIndex].Row;
            DataGridPropertyEditorColumn gpc = this.gridSourceVoucher.TableStyles[0].GridColumnStyles[this.gridSourceVoucher.CurrentCell.ColumnNumber] as DataGridPropertyEditorColumn;
            // The voucher picker stays enabled until the row has a rootGuid, and is locked after
            // that.
            if (dr.RowState == DataRowState.Detached || dr["rootGuid"].ToString() == "")
            {
                gpc.bUnableEditor = false;
            }
            else
            {
                gpc.bUnableEditor = true;
            }
            return;
        }

        private void SourceVoucher_BeforeReference(object sender, System.EventArgs e)
        {
            DataRow sub = (this.gridSourceVoucher.DataSource as DataView)[this.gridSourceVoucher.CurrentRowIndex].Row;

            DataSourceObject ds = (sender as PropertyEditor).Object as DataSourceObject;
            if (ds == null)
            {
                ds = new DataSourceObject();
                (sender as PropertyEditor).Object = ds;
            }

            TreeNode node = new TreeNode(SelsaRo.U8.Ex.ResourceServer.ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.Voucher"));
            TreeNode tn = null;
            TreeNode tnIndex = null;
            ArrayList al = new ArrayList();

            // Offers each voucher Name once, tagged with its rootGuid, and preselects the one
            // equal to the editor's Value.
            for (int i = 0; i < this.dtVoucherHeaderBodys.Rows.Count; i++)
            {
                if (!al.Contains(this.dtVoucherHeaderBodys.Rows[i]["Name"].ToString()))
                {
                    al.Add(this.dtVoucherHeaderBodys.Rows[i]["Name"].ToString());
                    tn = new TreeNode(this.dtVoucherHeaderBodys.Rows[i]["Name"].ToString());
                    tn.Tag = this.dtVoucherHeaderBodys.Rows[i]["rootGuid"];
                    if (this.dtVoucherHeaderBodys.Rows[i]["Name"].ToString() == ds.Value)
                    {
                        tnIndex = tn;
                    }
                    node.Nodes.Add(tn);
                }
            }

            ds.Nodes = new TreeNode[] { node };
            ds.SelectedNode = tnIndex;
        }



        private void SourceVoucher_ValueChanged(object sender, System.EventArgs e)
        {
            DataRow rsource = (this.gridSourceVoucher.DataSource as DataView)[this.gridSourceVoucher.CurrentRowIndex].Row;

            DataSourceObject ds = (sender as PropertyEditor).Object as DataSourceObject;
            // Here the picker's Value holds the voucher Name and its Name holds the rootGuid.
            if (ds != null && rsource["Name"].ToString() != ds.Value)
            {
                rsource["Name"] = ds.Value;
                rsource["rootGuid"] = ds.Name;
            }
        }

        private void btnDel_Click(object sender, System.EventArgs e)
        {
            // Same path as the grid's delete key, so Header protection and confirmation apply.
            this.gridBase_DeletingRow(sender, e);
            return;
        }

        private void btnAdd_Click(object sender, System.EventArgs e)
        {
            this.gridBase_AddingRow(sender, e);
            return;
        }

        private void SynchorizeSubColumn(DataTable dt)
        {
            // First pass: imported columns whose Source, ComeFromSource and ComeFromColumn triple
            // is gone from dt are removed. Rows.Remove detaches them entirely instead of marking
            // them Deleted.
            DataRow[] drs = this.dsDataSource.Tables["SubColumn"].Select("isnull(ComeFromSource,'')<>''", "", DataViewRowState.CurrentRows);
            foreach (DataRow dr in drs)
            {
                if (dt.Select(
                    "Source='" + dr["Source"].ToString() + "' and isnull(ComeFromSource,'') ='" + dr["ComeFromSource"].ToString()
                     + "' and isnull(ComeFromColumn,'') ='" + dr["ComeFromColumn"].ToString() + "'", "", DataViewRowState.CurrentRows).Length <= 0)
                {
                    this.dsDataSource.Tables["SubColumn"].Rows.Remove(dr);
                }
            }

            // Second pass: imported columns in dt with no matching triple here are copied in by
            // ItemArray.
            drs = dt.Select("isnull(ComeFromSource,'')<>''", "", DataViewRowState.CurrentRows);
            foreach (DataRow dr in drs)
            {
                if ((dr["ComeFromColumn"].ToString() != string.Empty) && dsDataSource.Tables["SubColumn"].Select(
                    " Source='" + dr["Source"].ToString() + "' and  isnull(ComeFromSource,'') ='" + dr["ComeFromSource"].ToString() +
                    "' and isnull(ComeFromColumn,'') ='" + dr["ComeFromColumn"].ToString() + "'", "",
                   DataViewRowState.CurrentRows).Length <= 0)
                {
                    DataRow tdr = this.dsDataSource.Tables["SubColumn"].NewRow();

                    tdr.ItemArray = dr.ItemArray;
                    this.dsDataSource.Tables["SubColumn"].Rows.Add(tdr);
                }
            }
            // Third pass: captions are copied across by ColName. Then field names are regenerated
            // for the current Op.
            drs = dt.Select("isnull(ColName,'') <> ''", "", DataViewRowState.CurrentRows);
            foreach (DataRow dr2 in drs)
            {
                DataRow tdr1 = this.dsDataSource.Tables["SubColumn"].Select(" isnull(ColName,'') ='" + dr2["ColName"].ToString() +
                         "'", "", DataViewRowState.CurrentRows)[0];
                if (tdr1 != null && tdr1["Caption"].ToString() != dr2["Caption"].ToString())
                {
                    tdr1["Caption"] = dr2["Caption"].ToString();
                }
            }

            this.SynVoucherDataSourceObject();
            this.voucherSource.GenerateFieldName(this.voucherSource.Op);
        }

        private void SynchorizeSubRoot(DataTable dt)
        {
            // Maps each ComeFromSource in dt to the rootGuid of the first table-5 row with that
            // Source.
            Hashtable ht = new Hashtable();
            DataRow[] drs = dt.Select("isnull(ComeFromSource ,'') <>''", "", DataViewRowState.CurrentRows);
            foreach (DataRow dr in drs)
            {
                if (!ht.Contains(dr["ComeFromSource"].ToString()))
                {
                    DataRow[] temp = this.dsDataSource.Tables[5].Select("Source = '" + dr["ComeFromSource"].ToString() + "'", "", DataViewRowState.CurrentRows);
                    ht.Add(dr["ComeFromSource"].ToString(), temp[0]["rootGuid"].ToString());
                }
            }
            {
                String id = (bmbBase.Current as DataRowView)["Guid"].ToString();
                {
                    String source = (bmbBase.Current as DataRowView)["Source"].ToString();

                    // Relations of the current source whose root no longer supplies any column are
                    // removed.
                    drs = this.dsDataSource.Tables["SubRoot"].Select("Source = '" + source + "'", "", DataViewRowState.CurrentRows);
                    foreach (DataRow dr in drs)
                    {
                        if (!ht.Contains(dr["rootName"].ToString()))
                        {
                            this.dsDataSource.Tables["SubRoot"].Rows.Remove(dr);
                        }
                    }
                    foreach (String key in ht.Keys)
                    {
                        // A relation is added for each new root unless any current SubRoot row,
                        // from any source, already has that rootName.
                        if (this.dsDataSource.Tables["SubRoot"].Select("rootName = '" + key + "'", "", DataViewRowState.CurrentRows).Length <= 0)
                        {
                            DataRow tdr = this.dsDataSource.Tables["SubRoot"].NewRow();
                            tdr["SourceID"] = id;
                            tdr["Source"] = source;
                            tdr["rootName"] = key;
                            tdr["rootGuid"] = ht[key].ToString();
                            this.dsDataSource.Tables["SubRoot"].Rows.Add(tdr);
                        }
                    }
                }
            }
        }

        private void btnSelectColumns_Click(object sender, System.EventArgs e)
        {
            // Snapshot for rollback. Clearing dsDataSource and merging the copy back restores rows
            // and row states on Cancel or on error.
            DataSet dsTemp = this.dsDataSource.Copy();
            try
            {
                DataTable dt = this.dsDataSource.Tables["SubColumn"].Copy();
                foreach (DataRow dr in dt.Rows)
                {
                    if (dr.RowState == DataRowState.Added || dr.RowState == DataRowState.Modified || dr.RowState == DataRowState.Unchanged)
                    {
                        dr["bSelect"] = false;
                    }
                }
                // The dialog works on a copy with bSelect cleared and all rows accepted, filtered
                // like the column grid.
                dt.AcceptChanges();
                dt.DefaultView.RowFilter = (this.gridColumn.DataSource as DataView).RowFilter;
                fromSelectReferColumns form = new fromSelectReferColumns(this.voucherSource.VoucherName,
                    (this.bmbBase.Current as DataRowView)["Source"].ToString(),
                    (this.bmbBase.Current as DataRowView)["SourceCaption"].ToString(),
                    this.dtVoucherHeaderBodys,
                    dt,
                    this.dsDataSource.Tables["SubRoot"]);

                if (form.ShowDialog() == DialogResult.OK)
                {
                    // Columns are synced first, so SynchorizeSubRoot reads the final set of
                    // imported sources.
                    SynchorizeSubColumn(dt);
                    SynchorizeSubRoot(dt);
                }
                else
                {
                    this.dsDataSource.Clear();
                    this.dsDataSource.Merge(dsTemp);
                }
            }
            catch (System.Exception ex)
            {
                this.dsDataSource.Clear();
                this.dsDataSource.Merge(dsTemp);
                SelsaRo.U8.Ex.CustomControls.UFMessageBox.ShowMessage(ex.Message, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// Row where the next search starts. It wraps back to 0 after the last match or when
        /// nothing is found.
        /// </summary>
        private int istart;
        private void txtSearch_TextChanged(object sender, EventArgs e)
        {
            // Typing restarts the search at the top. Search button clicks and grid searches
            // continue from istart.
            this.istart = 0;
            SearchString(this.txtSearch.Text);
            this.txtSearch.Focus();
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            SearchString(this.txtSearch.Text);
        }

        private void gridSourceColumn_Searching(object sender, EventArgs e)
        {
            SearchString(this.txtSearch.Text);
        }

        private void SearchString(String ss)
        {
            DataView dv = this.gridSourceColumn.DataSource as DataView;
            if (dv == null || ss.Trim() == "")
            {
                return;
            }
            int capitionIndex = 0;//显示列字段的列号
            // Finds the Caption column's index so the match can be made the current cell.
            for (int i = 0; i < this.gridSourceColumn.TableStyles[0].GridColumnStyles.Count; i++)//可显示、不含已被参照过的列
            {
                if (this.gridSourceColumn.TableStyles[0].GridColumnStyles[i].MappingName == "Caption")
                {
                    capitionIndex = i;
                    break;
                }
            }

            for (int i = this.istart; i < dv.Count; i++)
            {
                String cap = dv[i]["Caption"].ToString();
                // Case-sensitive substring match. For example, with matches in rows 2 and 5 of 6,
                // repeated searches select 2, then 5, then 2 again.
                if (cap.IndexOf(ss) > -1)
                {
                    this.gridSourceColumn.CurrentCell = new DataGridCell(i, capitionIndex);
                    this.istart = ++i;
                    if (this.istart > dv.Count - 1)
                    {
                        this.istart = 0;
                    }
                    return;
                }
            }
            // If nothing matched from istart to the end, the next search starts over from the top.
            // There is no wrap within the same call.
            this.istart = 0;
            return;
        }
    }

}

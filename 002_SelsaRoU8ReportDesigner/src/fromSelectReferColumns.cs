/*
 * Lets the user pick columns from source tables and add them as rows of a column table the caller
 * passes in, which the form edits in place. Ticking checkBox1 or checkBox2 filters the
 * source-table list by csystemid and refills listView1. Clicking an item passes that table's
 * Source to Utilities.BindSourceColumn together with _rootColumn and builds a default column
 * filter. btnAdd checks the reference flags, ticks key and order-number columns automatically and
 * calls AddTo for each ticked row; btnDel removes rows, and Save prunes lone Guid columns.
 * _bautoselected stops these programmatic ticks from being mirrored into bShowInTemplate, and
 * bdumy marks unsaved edits that FormClosing asks about.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using SelsaRo.U8.Ex.CustomControls;
using SelsaRo.U8.Ex.Filter;
using System.Collections;


namespace SelsaRo.U8.Report.Designer
{


    /// <summary>
    /// The caller supplies the sub-column table and reads the outcome from DialogResult and the
    /// subColumn property; the form adds rows to that table directly instead of working on a copy.
    /// </summary>
    public class fromSelectReferColumns : System.Windows.Forms.Form
    {
        #region  Form参数
        /// <summary>
        /// 参照列选项参数类
        /// </summary>
        public DataTable subColumn
        {
            // Returns the same DataTable passed as SubColumn, so rows added or removed here are
            // already in the caller's table whatever DialogResult is.
            get { return _subColumn; }
        }

        /// <summary>
        /// 子表参照列选项参数类
        /// </summary>
        public DataTable GetSourceRoot()
        {
            return null;
        }
        #endregion

        #region  Form内部变量


        /// <summary>
        /// Set by the TableNewRow and RowDeleted handlers, cleared only in Save, and read in
        /// FormClosing to decide whether to offer saving.
        /// </summary>
        private bool bdumy = false;


        /// <summary>
        /// List of source tables (columns rootName, Source, SourceCaption, csystemid are read); its
        /// DefaultView is bound to gridSource and filtered by bindSourceTables.
        /// </summary>
        private System.Data.DataTable _dvSourceVoucher;
        /// <summary>
        /// Columns of the chosen source table, bound to gridSourceColumn; its bSelect,
        /// bVoucherRefItem and bRefShow flags drive btnAdd_Click.
        /// </summary>
        private System.Data.DataTable _rootColumn;
        /// <summary>
        /// The caller's column table; every read of gridSelectColumn.DataSource's Table reaches
        /// this same table.
        /// </summary>
        private System.Data.DataTable _subColumn;

        private System.Data.DataTable _subRoot;
        /// <summary>
        /// Source value of the table being designed; new rows get it as Source, and both the
        /// selected-column filter and AutoDeleteGuidColumn restrict to it.
        /// </summary>
        private string _currentsource;

        /// <summary>
        /// Source of the last list item clicked; listView1_Click rebinds only when it changes, and
        /// AutoDeleteGuidColumn compares it case-insensitively.
        /// </summary>
        private string CurrentTableName = string.Empty;

        /// <summary>
        /// Parenthesised OR chain of ColName tests built in listView1_Click; empty when the clicked
        /// table returns no template columns.
        /// </summary>
        private string _defaultColumnFilter = string.Empty;
        /// <summary>
        /// True while btnAdd_Click or btnDel_Click writes bSelect, so _rootColumn_ColumnChanged
        /// does not copy those writes into bShowInTemplate; reset in their finally blocks.
        /// </summary>
        private bool _bautoselected = false;

        private string VoucherName = string.Empty;

        protected System.Windows.Forms.BindingManagerBase bmbSource;
        /// <summary>
        /// Copied onto the SubSource object that btnDel_Click creates.
        /// </summary>
        public Guid GUID;
        /// <summary>
        /// Passed to SubSource.DummyDeleteColumn in btnDel_Click.
        /// </summary>
        public string ListName;
        #endregion

        #region  构造函数
        /// <summary>
        /// SubColumn and dvSourceVoucher are dereferenced right away, so neither may be null.
        /// InitializeComponent must run first because every later step uses controls, and
        /// CreateTable must run before _rootColumn.DefaultView is bound.
        /// </summary>
        public fromSelectReferColumns(string vouchername, string SourceCode, string SourceName, DataTable dvSourceVoucher, DataTable SubColumn, DataTable SubRoot)
        {
            InitializeComponent();
            this.VoucherName = vouchername;
            this._currentsource = SourceCode;
            this._dvSourceVoucher = dvSourceVoucher;

            this._subColumn = SubColumn;
            this._subRoot = SubRoot;

            // Any row created or removed in the caller's table marks the form dirty from this
            // point on.
            this._subColumn.RowDeleted += new DataRowChangeEventHandler(_subColumn_RowDeleted);
            this._subColumn.TableNewRow += new DataTableNewRowEventHandler(_subColumn_TableNewRow);
            _subColumn.ColumnChanged += new DataColumnChangeEventHandler(_subColumn_ColumnChanged);
            CreateTable();
            this.gridSource.DataSource = this._dvSourceVoucher.DefaultView;
            // Bound here; BindData and listView1_Click later rebind the same view after changing
            // its RowFilter.
            this.gridSourceColumn.DataSource = this._rootColumn.DefaultView;
            // Styles must be added after binding but work by table name, so the grid picks them up
            // whichever view is bound.
            AddSubSourceColumnColumnGridStyle();
            AddSubColumnGridStyle();

            // Selecting a row in gridSource loads that table's columns into _rootColumn.
            this.gridSource.CurrentCellChanged += new EventHandler(gridSource_CurrentCellChanged);
            this.toolBar.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.toolBar.TextAlign = ToolBarTextAlign.Right;
        
            this.groupBox1.BackColor = SelsaRo.U8.Ex.ResourceServer.SystemColor.FrameLineColor;
            this.groupBox2.BackColor = SelsaRo.U8.Ex.ResourceServer.SystemColor.FrameLineColor;
            this.groupBox3.BackColor = SelsaRo.U8.Ex.ResourceServer.SystemColor.FrameLineColor;
            listView1.BackColor = SelsaRo.U8.Ex.ResourceServer.SystemColor.GridBackColor;
            SelsaRo.U8.Ex.ResourceServer.ControlAppearanceFotmtter.FormatDataGrid(gridSelectColumn);
            SelsaRo.U8.Ex.ResourceServer.ControlAppearanceFotmtter.FormatDataGrid(gridSourceColumn);
            this.tlbCancel.Text = SelsaRo.U8.Ex.ResourceServer.ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.Designer.Cancel");
            this.tlbCancel.ImageIndex = 2;
            this.tlbCancel.ToolTipText = SelsaRo.U8.Ex.ResourceServer.ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.Designer.Cancel");
            this.tlbSave.Text = SelsaRo.U8.Ex.ResourceServer.ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.Designer.Save");
            this.tlbSave.ImageIndex = 1;
            this.tlbSave.ToolTipText = SelsaRo.U8.Ex.ResourceServer.ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.Designer.Save");
            this.tlbExit.Text = SelsaRo.U8.Ex.ResourceServer.ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.Designer.Exit");
            this.tlbExit.ImageIndex = 4;
            this.tlbExit.ToolTipText = SelsaRo.U8.Ex.ResourceServer.ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.Designer.Exit");
            this.tlbHelp.Text = SelsaRo.U8.Ex.ResourceServer.ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.Designer.Help");
            this.tlbHelp.ImageIndex = 3;
            this.tlbHelp.ToolTipText = SelsaRo.U8.Ex.ResourceServer.ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.Designer.Help");
            SelsaRo.U8.Ex.ResourceServer.ControlAppearanceFotmtter.FormatButton(btnSearch);
            this.btnSearch.Text = SelsaRo.U8.Ex.ResourceServer.ResourceHelper.GetString("SelsaRo.U8.Resource.DataSource.Search");
            this.groupBox1.Text = SelsaRo.U8.Ex.ResourceServer.ResourceHelper.GetString("SelsaRo.U8.Resource.DataSource.Tables");
            this.groupBox2.Text = SelsaRo.U8.Ex.ResourceServer.ResourceHelper.GetString("SelsaRo.U8.Resource.DataSource.SourceColumn");
            this.groupBox3.Text = SelsaRo.U8.Ex.ResourceServer.ResourceHelper.GetString("SelsaRo.U8.Resource.DataSource.SelectedColumn");
            this.label1.Text = SelsaRo.U8.Ex.ResourceServer.ResourceHelper.GetString("SelsaRo.U8.Resource.DataSource.Locate");
            this.checkBox1.Text = SelsaRo.U8.Ex.ResourceServer.ResourceHelper.GetString("SelsaRo.U8.Resource.System.Export");
            this.checkBox2.Text = SelsaRo.U8.Ex.ResourceServer.ResourceHelper.GetString("SelsaRo.U8.Resource.System.Import");
            this.checkBox3.Text = SelsaRo.U8.Ex.ResourceServer.ResourceHelper.GetString("SelsaRo.U8.Resource.DataSource.ShowAllItem");
            // Appends the voucher and source names in brackets to the designer's caption, for
            // example "Caption[VoucherName -- SourceName]".
            this.Text = this.Text + "[" + VoucherName + " -- " + SourceName + "]";
            // Also runs BindData, so both column views have their filters before the list is
            // filled below.
            InitListView();
            // Checking a box raises CheckedChanged, which calls bindSourceTables; this is what
            // first fills listView1, showing only EX tables or only IM tables.
            if (IDataDictionary.SystemID == "EX")
            {
                checkBox1.Checked = true;
            }
            else
            {
                checkBox2.Checked = true;
            }
            // Hooked last, so only edits made after construction mirror bSelect into
            // bShowInTemplate.
            _rootColumn.ColumnChanged += new DataColumnChangeEventHandler(_rootColumn_ColumnChanged);
            // F1 on the form opens the keyword index of the help file for the current system,
            // positioned on a fixed keyword.
            helpProvider1.HelpNamespace = SelsaRo.U8.Ex.ResourceServer.Helper.GetHelpURL(IDataDictionary.SystemID);
            helpProvider1.SetHelpNavigator(this, HelpNavigator.KeywordIndex);
            helpProvider1.SetHelpKeyword(this, "单证数据来源参照");
            helpProvider1.SetShowHelp(this, true);
        }

        private void _subColumn_ColumnChanged(object sender, DataColumnChangeEventArgs e)
        {

        }

        /// <summary>
        /// ColumnChanged fires after the value is stored; ProposedValue holds the new bSelect
        /// value. Writing bShowInTemplate raises this event again, but the name check stops it
        /// there. Example: a user ticks bSelect, so bShowInTemplate becomes true in the same row.
        /// </summary>
        void _rootColumn_ColumnChanged(object sender, DataColumnChangeEventArgs e)
        {
            if (this._bautoselected)
                return;
            if (e.Column.ColumnName == "bSelect")
            {
                e.Row["bShowInTemplate"] = e.ProposedValue;
            }
        }

        /// <summary>
        /// TableNewRow fires on NewRow(), so AddTo marks the form dirty even before it adds the
        /// row.
        /// </summary>
        void _subColumn_TableNewRow(object sender, DataTableNewRowEventArgs e)
        {
            bdumy = true;
        }

        void _subColumn_RowDeleted(object sender, DataRowChangeEventArgs e)
        {
            bdumy = true;
        }

        /// <summary>
        /// Sets View to Details, replacing the List view set in InitializeComponent, with one
        /// 300-pixel column for the table caption.
        /// </summary>
        private void InitListView()
        {
            listView1.GridLines = true;
            listView1.FullRowSelect = true;
            listView1.View = View.Details;
            listView1.Scrollable = true;
            listView1.HeaderStyle = ColumnHeaderStyle.Clickable;
            listView1.MultiSelect = false;

            listView1.Columns.Add(SelsaRo.U8.Ex.ResourceServer.ResourceHelper.GetString("SelsaRo.U8.Resource.DataSource.TableName"), 300);
            BindData();
        }


        /// <summary>
        /// Keeps an existing RowFilter on the caller's view; otherwise it shows only rows of the
        /// current Source whose ComeFromColumn is not in IDataDictionary.UnvisibleCoumn. That value
        /// is appended after "not in", so it must be a parenthesised list for the filter to parse.
        /// </summary>
        private void BindData()
        {
            setRootColumnFilter();
            gridSourceColumn.DataSource = _rootColumn.DefaultView;
            if (_subColumn.DefaultView.RowFilter.ToString() != string.Empty)
            {
                _subColumn.DefaultView.RowFilter = _subColumn.DefaultView.RowFilter;
            }
            else
            {
                _subColumn.DefaultView.RowFilter = "Source = '" + this._currentsource + "' and isnull(ComeFromColumn,'') not in " + IDataDictionary.UnvisibleCoumn;
            }
          
            // The grid shows only filtered rows, but code that goes through DataSource's Table
            // works on every row of _subColumn.
            gridSelectColumn.DataSource = _subColumn.DefaultView;
        }

        /// <summary>
        /// The table name "RootColumn" must match the MappingName of the style in
        /// AddSubSourceColumnColumnGridStyle. Columns added without a type are strings, and AddTo
        /// copies DataType, ColWidth, Precision1, DataTypeCaption, Caption and bShowInTemplate from
        /// them.
        /// </summary>
        private void CreateTable()
        {

            _rootColumn = new DataTable("RootColumn");
            _rootColumn.Columns.Add("bSelect", typeof(bool));
            _rootColumn.Columns.Add("bVoucherRefItem", typeof(bool));
            _rootColumn.Columns.Add("bRefShow", typeof(bool));
            _rootColumn.Columns.Add("Source");
            _rootColumn.Columns.Add("ColName");
            _rootColumn.Columns.Add("Caption");
            _rootColumn.Columns.Add("DataType");
            _rootColumn.Columns.Add("DataTypeCaption");
            _rootColumn.Columns.Add("ColWidth");
            _rootColumn.Columns.Add("Precision1");
            _rootColumn.Columns.Add("bShowInTemplate", typeof(bool));
        }


        /// <summary>
        /// Source, ColName, bVoucherRefItem and bShowInTemplate get width 0, so they stay in the
        /// style but are hidden. The visible columns are bSelect, the read-only Caption and the
        /// editable bRefShow.
        /// </summary>
        private void AddSubSourceColumnColumnGridStyle()
        {
            DataGridTableStyle TableStyleSelect = new DataGridTableStyle();
            //与数据源绑定的名字
            //设置只读
            TableStyleSelect.ReadOnly = false;

            //设置交替色，条纹效果
            TableStyleSelect.AlternatingBackColor = Color.LightGray;
            //设置行头的宽度
            TableStyleSelect.RowHeaderWidth = 7;
            TableStyleSelect.RowHeadersVisible = false;



            // DataGrid applies a table style only when MappingName equals the bound table's name.
            TableStyleSelect.MappingName = "RootColumn";


            DataGridBoolColumn textBoolColumn = new DataGridBoolColumn();

            textBoolColumn.MappingName = "bSelect";
            textBoolColumn.HeaderText = SelsaRo.U8.Ex.ResourceServer.ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.Select");
            // With AllowNull false the checkbox toggles only between true and false. Rows that
            // were never clicked can still hold DBNull, which is why btnAdd_Click tests for it.
            textBoolColumn.AllowNull = false;
            textBoolColumn.Width = 45;
            TableStyleSelect.GridColumnStyles.Add(textBoolColumn);

            DataGridTextBoxColumn textColumn = new DataGridTextBoxColumn();
            textColumn.MappingName = "Source";
            textColumn.Width = 0;
            TableStyleSelect.GridColumnStyles.Add(textColumn);

            textColumn = new DataGridTextBoxColumn();
            textColumn.MappingName = "ColName";
            textColumn.Width = 0;
            TableStyleSelect.GridColumnStyles.Add(textColumn);

            textColumn = new DataGridTextBoxColumn();
            textColumn.MappingName = "Caption";
            textColumn.HeaderText = SelsaRo.U8.Ex.ResourceServer.ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.DataItem");
            textColumn.Width = 150;
            textColumn.ReadOnly = true;
            TableStyleSelect.GridColumnStyles.Add(textColumn);

            textBoolColumn = new DataGridBoolColumn();
            textBoolColumn.MappingName = "bVoucherRefItem";
            textBoolColumn.HeaderText =SelsaRo.U8.Ex.ResourceServer.ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.ReferenceItem");
            textBoolColumn.AllowNull = false;
            textBoolColumn.Width = 0;
            TableStyleSelect.GridColumnStyles.Add(textBoolColumn);


            textBoolColumn = new DataGridBoolColumn();
            textBoolColumn.MappingName = "bRefShow";
            textBoolColumn.HeaderText = SelsaRo.U8.Ex.ResourceServer.ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.ReferenceShowItem");
            textBoolColumn.AllowNull = false;
            textBoolColumn.Width = 68;
            TableStyleSelect.GridColumnStyles.Add(textBoolColumn);

            textBoolColumn = new DataGridBoolColumn();
            textBoolColumn.MappingName = "bShowInTemplate";
            textBoolColumn.AllowNull = true;
            textBoolColumn.Width = 0;
            TableStyleSelect.GridColumnStyles.Add(textBoolColumn);

            this.gridSourceColumn.TableStyles.Add(TableStyleSelect);
            TableStyleSelect.BackColor = System.Drawing.Color.GhostWhite;
            TableStyleSelect.ForeColor = System.Drawing.Color.MidnightBlue;
        }

        /// <summary>
        /// In this grid bSelect is tri-state and serves as the delete marker read by btnDel_Click.
        /// Caption is editable, ColName and ComeFromSource are hidden, and the origin captions are
        /// read-only.
        /// </summary>
        private void AddSubColumnGridStyle()
        {
            DataGridTableStyle TableStyleSelect = new DataGridTableStyle();
            //与数据源绑定的名字
            //设置只读
            TableStyleSelect.ReadOnly = false;

            //设置交替色，条纹效果
            TableStyleSelect.AlternatingBackColor = Color.LightGray;
            //设置行头的宽度
            TableStyleSelect.RowHeaderWidth = 14;
            TableStyleSelect.RowHeadersVisible = true;


            // Applies only if the caller's table is named "SubColumn", because the style is
            // matched by table name.
            TableStyleSelect.MappingName = "SubColumn";


            DataGridBoolColumn textBoolColumn = new DataGridBoolColumn();

            textBoolColumn.MappingName = "bSelect";
            textBoolColumn.HeaderText = SelsaRo.U8.Ex.ResourceServer.ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.Select");
            textBoolColumn.AllowNull = true;
            textBoolColumn.Width = 60;
            TableStyleSelect.GridColumnStyles.Add(textBoolColumn);

            DataGridTextBoxColumn textColumn = new DataGridTextBoxColumn();
            textColumn.ReadOnly = false;
            textColumn.MappingName = "ColName";
            textColumn.HeaderText = SelsaRo.U8.Ex.ResourceServer.ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.Name");
            textColumn.NullText = "";
            textColumn.Width = 0;
            TableStyleSelect.GridColumnStyles.Add(textColumn);


            textColumn = new DataGridTextBoxColumn();
            textColumn.ReadOnly = false;
            textColumn.MappingName = "Caption";
            textColumn.HeaderText = SelsaRo.U8.Ex.ResourceServer.ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.FieldCaption");
            textColumn.NullText = "";
            textColumn.Width = 150;

            TableStyleSelect.GridColumnStyles.Add(textColumn);

            textColumn = new DataGridTextBoxColumn();
            textColumn.ReadOnly = false;
            textColumn.MappingName = "ComeFromSourceCaption";
            textColumn.HeaderText =SelsaRo.U8.Ex.ResourceServer.ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.SourceTable");
            textColumn.Width = 150;
            textColumn.NullText = "";
            textColumn.ReadOnly = true;
            TableStyleSelect.GridColumnStyles.Add(textColumn);

            textColumn = new DataGridTextBoxColumn();
            textColumn.ReadOnly = false;
            textColumn.MappingName = "ComeFromSource";
            textColumn.Width = 0;
            textColumn.NullText = "";
            textColumn.ReadOnly = true;
            TableStyleSelect.GridColumnStyles.Add(textColumn);

            textColumn = new DataGridTextBoxColumn();
            textColumn.ReadOnly = false;
            textColumn.MappingName = "ComeFromColumnCaption";
            textColumn.HeaderText = SelsaRo.U8.Ex.ResourceServer.ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.SourceColumn");
            textColumn.Width = 150;
            textColumn.NullText = "";
            textColumn.ReadOnly = true;
            TableStyleSelect.GridColumnStyles.Add(textColumn);

            textColumn = new DataGridTextBoxColumn();
            textColumn.ReadOnly = false;
            textColumn.MappingName = "ComeFromColumn";
            textColumn.Width = 0;
            textColumn.NullText = "";
            textColumn.ReadOnly = true;
            TableStyleSelect.GridColumnStyles.Add(textColumn);



            this.gridSelectColumn.TableStyles.Add(TableStyleSelect);

            TableStyleSelect.BackColor = System.Drawing.Color.GhostWhite;
            TableStyleSelect.ForeColor = System.Drawing.Color.MidnightBlue;
            // Rows can only be added through AddTo and removed through btnDel_Click or
            // AutoDeleteGuidColumn.
            gridSelectColumn.AllowDelete = false;
            gridSelectColumn.AllowNew = false;
        }



        /// <summary>
        /// The grid's row number indexes _dvSourceVoucher.DefaultView; this works because
        /// gridSource is bound to that same filtered view, so the positions match.
        /// </summary>
        private void gridSource_CurrentCellChanged(object sender, EventArgs e)
        {
            DataRowView drv = _dvSourceVoucher.DefaultView[gridSource.CurrentCell.RowNumber];
            Utilities.BindSourceColumn(drv["rootName"].ToString(), gridSourceColumn, gridSelectColumn, _rootColumn, false);
        }

        private void btnAddTo_Click(object sender, EventArgs e)
        {

        }
        #endregion

        #region  数据连接事件
        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            bindSourceTables();
        }

        private void checkBox2_CheckedChanged(object sender, EventArgs e)
        {
            bindSourceTables();
        }

        /// <summary>
        /// Maps the two boxes to a csystemid filter: both unchecked gives "1=2", which matches no
        /// row and empties the list; both checked gives IM or EX; one checked gives that system
        /// only. The list is then rebuilt from the filtered view.
        /// </summary>
        private void bindSourceTables()
        {
            if (!checkBox1.Checked && !checkBox2.Checked)
            {
                 _dvSourceVoucher.DefaultView.RowFilter = "1=2";
            }
            else if (checkBox1.Checked && checkBox2.Checked)
            {
                 _dvSourceVoucher.DefaultView.RowFilter = "csystemid = 'IM' or csystemid = 'EX'";
            }
            else if (checkBox2.Checked)
            {
                 _dvSourceVoucher.DefaultView.RowFilter = "csystemid = 'IM'";
            }
            else if (checkBox1.Checked)
            {
                 _dvSourceVoucher.DefaultView.RowFilter = "csystemid = 'EX'";
            }

            // Suppresses repainting while items are cleared and re-added.
            listView1.BeginUpdate();
            listView1.Items.Clear();
            foreach (DataRowView drv in _dvSourceVoucher.DefaultView)
            {
                // Rows without a SourceCaption are left out of the list.
                if (drv["SourceCaption"].ToString() != string.Empty)
                {
                    ListViewItem li = new ListViewItem();
                    li.SubItems[0].Text = drv["SourceCaption"].ToString();
                    // Sub-item 1 holds the Source as text and the whole DataRow as Tag;
                    // listView1_Click reads the text, and btnAdd_Click and DeleteColumn read
                    // Tag["Source"].
                    ListViewItem.ListViewSubItem subitem = new ListViewItem.ListViewSubItem(li, drv["Source"].ToString());
                    subitem.Tag = drv.Row;
                    li.SubItems.Add(subitem);
                    listView1.Items.Add(li);
                }
            }
            listView1.EndUpdate();
        }

        /// <summary>
        /// Validates the reference flags, builds a map from source columns to target names, ticks
        /// key and order-number columns automatically, then calls AddTo for every ticked row. Any
        /// exception ends the add and is shown as a warning.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {

            if (listView1.FocusedItem == null)
                return;
            try
            {
                // Set before the first bSelect write so that none of the automatic ticks change
                // bShowInTemplate.
                _bautoselected = true;
                DataView rootview = (gridSourceColumn.DataSource as DataView);
                // The loops below run over the whole table, including rows hidden by the current
                // RowFilter.
                DataTable roottable = rootview.Table;

                int iRefItemCount = 0;
                int iRefShowCount = 0;

                bool bAllRefItemSelected = true;
                StringBuilder sbShowCols = new StringBuilder();
                // Example: if one row has bVoucherRefItem true and no row has bRefShow true, the
                // counts are 1 and 0 and the first exception fires; if that row is not ticked in
                // bSelect, the second fires. Nothing is written before these checks.
                for (int i = 0; i < roottable.Rows.Count; i++)
                {
                    if (roottable.Rows[i]["bVoucherRefItem"] != DBNull.Value && Convert.ToBoolean(roottable.Rows[i]["bVoucherRefItem"]))
                        iRefItemCount++;

                    if (roottable.Rows[i]["bRefShow"] != DBNull.Value && Convert.ToBoolean(roottable.Rows[i]["bRefShow"]))
                    {
                        iRefShowCount++;
                        // Collects show-column names with a trailing comma, for example "a,b,",
                        // which is trimmed later.
                        sbShowCols.Append(roottable.Rows[i]["ColName"].ToString());
                        sbShowCols.Append(",");
                    }

                    if (roottable.Rows[i]["bVoucherRefItem"] != DBNull.Value && Convert.ToBoolean(roottable.Rows[i]["bVoucherRefItem"]))
                    {
                        if (roottable.Rows[i]["bSelect"] == DBNull.Value || Convert.ToBoolean(roottable.Rows[i]["bSelect"]) == false)
                        {
                            bAllRefItemSelected = false;
                        }
                    }
                }
                if (iRefItemCount > 0 && iRefShowCount == 0)
                {
                    throw new Exception(SelsaRo.U8.Ex.ResourceServer.ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.SelectReferShowItem"));
                }

                if (bAllRefItemSelected == false)
                {
                    throw new Exception(SelsaRo.U8.Ex.ResourceServer.ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.SourceRefItemMustSelect"));
                }
                ArrayList alvoucherheader = IDataDictionary.DefaultVoucherHeaderTables;
                ArrayList alvoucherbody = IDataDictionary.DefaultVoucherBodyTables;

                // Same table as _subColumn, reached through the bound view.
                DataTable subtable = (gridSelectColumn.DataSource as DataView).Table;
                string currentSelectedTableName = (listView1.FocusedItem.SubItems[1].Tag as DataRow)["Source"].ToString();

                // Maps a lowercased source column name to the lowercased target ColName; AddTo
                // uses the mapping to update an existing row instead of adding one.
                Hashtable htable = new Hashtable();

                bool havecordercode = false;
                bool haveiorderrowno = false;

                bool haveshowcordercode = false;
                bool haveshowiorderrowno = false;

                // Searches the whole sub table, so a cordercode row taken from any source counts
                // here.
                if (subtable.Select("ColName = 'cordercode'", "", DataViewRowState.CurrentRows).Length > 0)
                {
                    havecordercode = true;
                }
                if (subtable.Select("ColName = 'iorderrowno'", "", DataViewRowState.CurrentRows).Length > 0)
                {
                    haveiorderrowno = true;
                }

                // Rows already taken from the focused source; when cordercode or iorderrowno is
                // among them, that name belongs to this source.
                DataRow[] vchrows = subtable.Select("ComeFromSource = '" + currentSelectedTableName + "'", "", DataViewRowState.CurrentRows);
                foreach (System.Data.DataRow dr in vchrows)
                {
                    // Hashtable.Add throws if two rows share a ComeFromColumn for this source,
                    // which aborts the add with a warning.
                    htable.Add(dr["ComeFromColumn"].ToString().ToLower(), dr["ColName"].ToString().ToLower());

                    if (dr["ColName"].ToString() == "cordercode")
                    {
                        haveshowcordercode = true;
                    }
                    if (dr["ColName"].ToString() == "iorderrowno")
                    {
                        haveshowiorderrowno = true;
                    }
                }

                for (int i = 0; i < roottable.Rows.Count; i++)
                {
                    // A column for which Utilities.bGuid holds is ticked whenever no sub-table row
                    // yet comes from that exact Source and ColName.
                    if (Utilities.bGuid(roottable.Rows[i]["ColName"], roottable.Rows[i]["Source"]))
                    {
                        if (subtable.Select("isnull(ComeFromColumn,'') = '" + roottable.Rows[i]["ColName"].ToString()
                            + "' and isnull(ComeFromSource,'')='" + roottable.Rows[i]["Source"].ToString() + "'").Length == 0)
                        {
                            roottable.Rows[i]["bSelect"] = true;
                        }
                    }

                    bool bordercode = Utilities.bOrderCode(alvoucherheader, alvoucherbody, roottable.Rows[i]["Source"].ToString(), roottable.Rows[i]["ColName"].ToString());

                    // If cordercode is already owned by another source, this column is unticked.
                    // Otherwise it is ticked and mapped to "cordercode" unless this source already
                    // mapped it. Example: no cordercode row exists, so the column is ticked and
                    // AddTo gets colname "cordercode".
                    if (bordercode)
                    {
                        if (havecordercode && !haveshowcordercode)
                        {
                            //已经包含了原单号，并且在原单号中不存在
                            roottable.Rows[i]["bSelect"] = false;
                        }
                        else
                        {
                            roottable.Rows[i]["bSelect"] = true;
                            if (htable.Contains(roottable.Rows[i]["ColName"].ToString().ToLower()) == false)
                            {
                                htable.Add(roottable.Rows[i]["ColName"].ToString().ToLower(), "cordercode");
                            }
                        }
                    }

                    // Same rule as the order code, applied to the order row number and the name
                    // iorderrowno.
                    if (Utilities.bOrderRowNo(alvoucherbody, roottable.Rows[i]["Source"].ToString(), roottable.Rows[i]["ColName"].ToString()))
                    {
                        if (haveiorderrowno && !haveshowiorderrowno)
                        {
                            roottable.Rows[i]["bSelect"] = false;
                        }
                        else
                        {
                            roottable.Rows[i]["bSelect"] = true;
                            if (htable.Contains(roottable.Rows[i]["ColName"].ToString().ToLower()) == false)
                            {
                                htable.Add(roottable.Rows[i]["ColName"].ToString().ToLower(), "iorderrowno");
                            }
                        }
                    }
                }

                // Example: "a,b," becomes "a,b"; it stays empty when no bRefShow column exists.
                string showcols = sbShowCols.ToString();
                if (showcols.Length > 0)
                {
                    showcols = showcols.Substring(0, showcols.Length - 1);
                }
                // isnull(bSelect,0) = 1 picks only true values and treats DBNull as unticked.
                DataRow[] drvselrows = roottable.Select("isnull(bSelect,0) = 1", "", DataViewRowState.CurrentRows);

                foreach (System.Data.DataRow drvselrow in drvselrows)
                {
                    // Null means the column has no target yet, so AddTo creates a new row.
                    string colname = null;
                    if (htable.Contains(drvselrow["ColName"].ToString().ToLower()))
                    {
                        colname = htable[drvselrow["ColName"].ToString().ToLower()].ToString();
                    }
                    AddTo(drvselrow, showcols, colname);
                }
            }
            catch (Exception ex)
            {

                UFMessageBox.ShowMessage(ex.Message, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            finally
            {
                this._bautoselected = false;
            }
        }

        /// <summary>
        /// Three outcomes. If colname is cordercode or iorderrowno and a row with that name exists,
        /// or if colname is any other non-null name, rows from the same ComeFromSource and
        /// ComeFromColumn are updated and nothing is added; when no row matches, nothing changes.
        /// Otherwise a new row is built.
        /// </summary>
        private void AddTo(DataRow drv, string showcols, string colname)
        {
            DataRow drow = null;
            DataTable subtable = (gridSelectColumn.DataSource as DataView).Table;
            bool bexist = false;

            if (colname == "cordercode" || colname == "iorderrowno")
            {
                if (subtable.Select("ColName = '" + colname + "'", "", DataViewRowState.CurrentRows).Length > 0)
                {
                    //已经存在
                    bexist = true;
                }
            }

            if (bexist || (colname != "cordercode" && colname != "iorderrowno" && colname != null))
            {
                DataRow[] drows = subtable.Select("ComeFromSource = '" + drv["Source"].ToString() + "' and ComeFromColumn ='" + drv["ColName"].ToString() + "'",
                                "", DataViewRowState.CurrentRows);
                foreach (DataRow existrow in drows)
                {
                    existrow["ComeFromSource"] = drv["Source"];
                    existrow["ComeFromColumn"] = drv["ColName"];
                    existrow["bVoucherRefItem"] = false;
                    // Refreshes the show-column list with the current bRefShow selection and
                    // clears the reference flag.
                    existrow["VoucherRefShowColumns"] = showcols;
                }
                return;
            }


            // Row is created from _subColumn directly; every column written below must exist in
            // the caller's table or the assignment throws.
            drow = _subColumn.NewRow();
            drow["Source"] = this._currentsource;
            drow["ComeFromSource"] = drv["Source"];
            drow["VoucherRefShowColumns"] = showcols;
            drow["bVoucherRefItem"] = false;
            drow["ComeFromColumn"] = drv["ColName"];

            // The voucher code column gets a name built from its source, for example source "abc"
            // gives "cabccode"; other columns keep an empty ColName, which btnDel_Click later
            // checks.
            if (drv["ColName"].ToString() == "cvouchercode")
            {
                drow["ColName"] = "c" + drow["ComeFromSource"].ToString() + "code";
            }
          
            else
            {
                drow["ColName"] = "";
            }

            if (drv["ColName"].ToString() == "cvouchercode")
            {
                // Caption is the list item's text with the character 号 appended.
                drow["Caption"] = listView1.FocusedItem.Text + "号";
            }
            else
            {
                drow["Caption"] = drv["Caption"];
            }
            drow["DataType"] = drv["DataType"];
            // A missing or zero width becomes 30; any other value, such as 80, is copied
            // unchanged.
            drow["ColWidth"] = (drv["ColWidth"] == DBNull.Value || Convert.ToInt32(drv["ColWidth"]) == 0) ? 30 : drv["ColWidth"];
            drow["Precision1"] = drv["Precision1"];
            drow["bNull"] = true;
            drow["bUnique"] = false;
            drow["AuthObject"] = "";
            drow["bCodePrefix"] = false;
            drow["bShowInTemplate"] = drv["bShowInTemplate"];
            drow["bFilter"] = true;
            drow["bSelect"] = false;
            // The order-number names override the name chosen above.
            if (colname == "cordercode" || colname == "iorderrowno")
            {
                drow["ColName"] = colname;
            }
            drow["DataTypeCaption"] = drv["DataTypeCaption"];
            drow["ComeFromSourceCaption"] = listView1.FocusedItem.Text;
            drow["ComeFromColumnCaption"] = drv["Caption"];

            // Key columns are flagged bRootKey and named after their source, for example
            // "abcGuid". btnDel_Click skips them, and AutoDeleteGuidColumn removes one once it is
            // the only row left for its source.
            if (Utilities.bGuid(drv["ColName"], drv["Source"]))
            {
                drow["bRootKey"] = true;
                drow["ColName"] = drow["ComeFromSource"].ToString() + "Guid";
                drow["Caption"] = drow["ComeFromSourceCaption"].ToString() + "Guid";
            }
            _subColumn.Rows.Add(drow);
            // Marks the new row Unchanged, so it does not appear as Added in the caller's table.
            drow.AcceptChanges();
        }

        /// <summary>
        /// The local CurrentTableName shadows the field; the field is updated only after rebinding.
        /// Example: template columns a and b give the filter "(isnull(ColName,'') = 'a' or
        /// isnull(ColName,'') = 'b')".
        /// </summary>
        private void listView1_Click(object sender, EventArgs e)
        {
            string CurrentTableName = listView1.FocusedItem.SubItems[1].Text.ToString();
            if (this.CurrentTableName != CurrentTableName)
            {
                Utilities.BindSourceColumn(CurrentTableName, gridSourceColumn, gridSelectColumn, _rootColumn, false);

                // Only the first column of each returned row is used as a column name.
                DataView columnview = Utilities.GetColumnsShowInTemplate(CurrentTableName);
               
                StringBuilder coldefault = new StringBuilder();
                for (int i = 0; i < columnview.Count; i++)
                {
                    if (i > 0)
                        coldefault.Append(" or ");
                    coldefault.Append("isnull(ColName,'') = '" + columnview[i][0].ToString() + "'");
                }
                _defaultColumnFilter = coldefault.ToString();
                if (_defaultColumnFilter != string.Empty)
                {
                    _defaultColumnFilter = "(" + _defaultColumnFilter + ")";
                }
                setRootColumnFilter();
                this.CurrentTableName = CurrentTableName;
            }
        }

        #endregion

        #region  工具条事件处理
        /// <summary>
        /// With checkBox3 checked, only the UnvisibleCoumn exclusion applies. Otherwise the default
        /// filter is ANDed with the exclusion, or the exclusion stands alone when the default is
        /// empty.
        /// </summary>
        private void setRootColumnFilter()
        {
            if (checkBox3.Checked)
            {
                _rootColumn.DefaultView.RowFilter = " isnull(ColName,'') not in " + SelsaRo.U8.Ex.Filter.IDataDictionary.UnvisibleCoumn;
            }
            else
            {
                _rootColumn.DefaultView.RowFilter = _defaultColumnFilter == string.Empty ? " isnull(ColName,'') not in " + SelsaRo.U8.Ex.Filter.IDataDictionary.UnvisibleCoumn : _defaultColumnFilter + " and  isnull(ColName,'') not in " + SelsaRo.U8.Ex.Filter.IDataDictionary.UnvisibleCoumn;
            }
        }
        /// <summary>
        /// Drops Guid columns left alone for their source before closing. bdumy is cleared before
        /// Close so the FormClosing handler does not ask again.
        /// </summary>
        private void Save()
        {
            AutoDeleteGuidColumn();
            this.ActiveControl = txtSearch;
            this.txtSearch.Focus();
            this.DialogResult = DialogResult.OK;
            bdumy = false;
            Close();
        }

        /// <summary>
        /// Cancel and Exit only close the form; FormClosing may still offer to save if edits were
        /// made.
        /// </summary>
        private void toolBar_ButtonClick(object sender, ToolBarButtonClickEventArgs e)
        {
            if (e.Button == tlbSave)
            {
                Save();
            }
            else if (e.Button == tlbCancel || e.Button == tlbExit)
            {
                this.DialogResult = DialogResult.Cancel;
                Close();
            }
            else if (e.Button == tlbHelp)
            {
                SelsaRo.U8.Ex.ResourceServer.Helper.ShowHelp(this, 5003, IDataDictionary.SystemID);
            }
        }
        #endregion

        /// <summary>
        /// First pass deletes ticked rows that came from a source, skipping bRootKey and bSystem
        /// rows; rows with a ColName are also passed to SubSource.DummyDeleteColumn. Second pass
        /// unticks ticked rows with no source and lists their captions in a message instead of
        /// deleting them.
        /// </summary>
        private void btnDel_Click(object sender, EventArgs e)
        {

            try
            {
                _bautoselected = true;
                // Select returns an array, so removing rows inside the loop does not disturb the
                // iteration.
                DataRow[] gridselectedrows = (gridSelectColumn.DataSource as DataView).Table.Select("bSelect = 1 and isnull(ComeFromSource,'') <> ''",
                        "", DataViewRowState.CurrentRows);
                DataTable rootColumn = (gridSourceColumn.DataSource as DataView).Table;

                foreach (System.Data.DataRow dr in gridselectedrows)
                {
                    if (dr["bRootKey"] != DBNull.Value && Convert.ToBoolean(dr["bRootKey"]))
                        continue;
                    if (dr["bSystem"] != DBNull.Value && Convert.ToBoolean(dr["bSystem"]))
                        continue;

                    if (dr["ColName"].ToString() != string.Empty)
                    {
                        SubSource ss = new SubSource();
                        ss.GUID = this.GUID;
                        ss.DummyDeleteColumn(dr, this.ListName);
                    }
                    DeleteColumn(dr);
                }

                gridselectedrows = (gridSelectColumn.DataSource as DataView).Table.Select("bSelect = 1 and isnull(ComeFromSource,'') = ''",
                    "", DataViewRowState.CurrentRows);

                StringBuilder builder = new StringBuilder();
                foreach (System.Data.DataRow dr in gridselectedrows)
                {
                    dr["bSelect"] = false;

                    // Each caption starts on a new line in the message text.
                    builder.Append(Environment.NewLine + dr["Caption"].ToString());
                }
                if (builder.Length > 0)
                {
                    UFMessageBox.ShowMessage(SelsaRo.U8.Ex.ResourceServer.ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.Designer.CanDelete", builder.ToString()), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
         
                // Removes the current table's Guid column if it is now the only row from that
                // table.
                AutoDeleteGuidColumn(this.CurrentTableName);
            }
            catch (Exception ee)
            {
                UFMessageBox.ShowMessage(ee.Message, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            finally
            {
                _bautoselected = false;
            }




        }

        /// <summary>
        /// If the row came from the focused list table, the matching source column is unticked so
        /// it shows as available again. The row is then removed, which marks the form dirty, and
        /// the table's Guid column is dropped if it is left alone.
        /// </summary>
        private void DeleteColumn(System.Data.DataRow row)
        {
            string source = row["ComeFromSource"].ToString();
            string colname = row["ComeFromColumn"].ToString();

            if (colname != string.Empty && listView1.FocusedItem != null && (listView1.FocusedItem.SubItems[1].Tag as DataRow)["Source"].ToString() == source)
            {
                // The lowercase names resolve to Source and ColName because DataTable expressions
                // fall back to case-insensitive column lookup.
                DataRow[] rootrows = (gridSourceColumn.DataSource as DataView).Table.Select("source = '" + source + "' and colname ='" + colname + "'",
                        "", DataViewRowState.CurrentRows);
                if (rootrows.Length > 0)
                {
                    // Only the first match is unticked; AcceptChanges then commits that edit.
                    rootrows[0]["bSelect"] = false;
                    (gridSourceColumn.DataSource as DataView).Table.AcceptChanges();
                }
            }

            (gridSelectColumn.DataSource as DataView).Table.Rows.Remove(row);
            (gridSelectColumn.DataSource as DataView).Table.AcceptChanges();

            AutoDeleteGuidColumn(source);
        }


        /// <summary>
        /// Collects each distinct non-empty ComeFromSource, using the Hashtable as a set, and
        /// prunes each one.
        /// </summary>
        private void AutoDeleteGuidColumn()
        {

            DataRow[] rows = (gridSelectColumn.DataSource as DataView).Table.Select("isnull(ComeFromSource,'')<>''", "", DataViewRowState.CurrentRows);
            Hashtable hsource = new Hashtable();
            foreach (System.Data.DataRow dr in rows)
            {
                string source = dr["ComeFromSource"].ToString();
                if (!hsource.Contains(source))
                {
                    hsource.Add(source, source);
                }
            }
            foreach (string tablename in hsource.Keys)
            {
                AutoDeleteGuidColumn(tablename);
            }



        }
        /// <summary>
        /// Example: a source with a Guid row and one other column has two rows, so nothing happens;
        /// after the other is deleted only the Guid row remains and it is removed. If that source
        /// is the current table, its source row is unticked too.
        /// </summary>
        private void AutoDeleteGuidColumn(string source)
        {
            DataRow[] rows = _subColumn.Select("Source ='" + this._currentsource + "' and isnull(ComeFromSource,'')='" + source + "'", "", DataViewRowState.CurrentRows);
            if (rows.Length == 1 && Utilities.bGuid(rows[0]["ComeFromColumn"], rows[0]["ComeFromSource"]))
            {
                //应该删除关联guid列
                if (this.CurrentTableName.ToLower() == source.ToLower())
                {
                    DataRow[] rootrows = (gridSourceColumn.DataSource as DataView).Table.Select("source = '" + source + "' and colname ='"
                        + rows[0]["ComeFromColumn"].ToString() + "'", "", DataViewRowState.CurrentRows);

                    rootrows[0]["bSelect"] = false;
                    (gridSourceColumn.DataSource as DataView).Table.AcceptChanges();
                }

                _subColumn.Rows.Remove(rows[0]);
                _subColumn.AcceptChanges();
            }
        }

        /// <summary>
        /// Runs whenever the form closes with unsaved edits; Yes saves. Any other answer closes the
        /// form, but rows already added to the caller's table stay there.
        /// </summary>
        private void fromSelectReferColumns_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (this.bdumy)
            {
                DialogResult dr = UFMessageBox.ShowMessage(SelsaRo.U8.Ex.ResourceServer.ResourceHelper.
                    GetString("SelsaRo.U8.Ex.Resource.Designer.CancelConfirm"), MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                if (dr == DialogResult.Yes)
                    this.Save();
            }
        }

        /// <summary>
        /// Resetting the start index makes every new search text search from the top.
        /// </summary>
        private void txtSearch_TextChanged(object sender, EventArgs e)
        {
            istart = 0;
            SearchString(txtSearch.Text);
            txtSearch.Focus();
        }

        /// <summary>
        /// Row index in gridSourceColumn's view where the next search begins.
        /// </summary>
        int istart = 0;

        private void btnSearch_Click(object sender, EventArgs e)
        {
            SearchString(txtSearch.Text);
        }

        /// <summary>
        /// Search event from the grid continues from where the last match ended.
        /// </summary>
        private void gridSourceColumn_Searching(object sender, EventArgs e)
        {
            SearchString(txtSearch.Text);
        }

        /// <summary>
        /// Blank text is ignored. The cursor is placed in the Caption style's column, or column 0
        /// if none is found. Matching is a case-sensitive substring test.
        /// </summary>
        private void SearchString(string ss)
        {
            DataView view = gridSourceColumn.DataSource as DataView;
            if (view == null)
                return;
            if (ss.Trim() == "")
                return;

            int istrart_i = 0;

            for (int i = 0; i < gridSourceColumn.TableStyles[0].GridColumnStyles.Count; i++)
            {
                if (gridSourceColumn.TableStyles[0].GridColumnStyles[i].MappingName == "Caption")
                {
                    istrart_i = i;
                    break;
                }
            }

            // Example: captions Amount, Account, Name with text "Acc" match at index 1 and set
            // istart to 2; the next call checks only Name, finds nothing and resets to 0.
            for (int i = istart; i < view.Count; i++)
            {
                string scaption = view[i]["Caption"].ToString();
                if (scaption.IndexOf(ss) > -1)
                {
                    gridSourceColumn.CurrentCell = new DataGridCell(i, istrart_i);
                    istart = i + 1;
                    // A match on the last row makes the next search start at the top.
                    if (istart > view.Count - 1)
                    {

                        istart = 0;
                    }
                    return;
                }
            }
            // Nothing matched between istart and the end; rows before istart are not searched in
            // this call.
            istart = 0;
        }

        /// <summary>
        /// Toggles between showing every visible column and only the default template columns.
        /// </summary>
        private void checkBox3_CheckedChanged(object sender, EventArgs e)
        {
            setRootColumnFilter();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components;
        private SplitContainer splitContainer1;
        private ImageList imageList;
        protected internal ToolBar toolBar;
        protected internal ToolBarButton tlbSave;
        protected internal ToolBarButton tlbCancel;
        protected internal ToolBarButton tlbHelp;
        private ToolBarButton tlbExit;
        private SplitContainer splitContainer2;
        private Button btnAdd;
        private Button btnDel;
        private GroupBox groupBox1;
        /// <summary>
        /// Each item holds the table caption as text and, in sub-item 1, the Source text with its
        /// DataRow as Tag.
        /// </summary>
        private ListView listView1;
        private GroupBox groupBox3;
        /// <summary>
        /// Bound to _subColumn's DefaultView by BindData.
        /// </summary>
        protected internal SelsaRo.U8.Ex.CustomControls.BodyGrid gridSelectColumn;
        /// <summary>
        /// Bound to _dvSourceVoucher's DefaultView; changing its current cell reloads _rootColumn.
        /// </summary>
        protected internal  SelsaRo.U8.Ex.CustomControls.BodyGrid gridSource;
        /// <summary>
        /// When checked, bindSourceTables includes tables whose csystemid is IM.
        /// </summary>
        private CheckBox checkBox2;
        /// <summary>
        /// When checked, bindSourceTables includes tables whose csystemid is EX.
        /// </summary>
        private CheckBox checkBox1;
        private GroupBox groupBox2;
        /// <summary>
        /// Bound to _rootColumn's DefaultView; its first table style is searched by SearchString
        /// for the Caption column.
        /// </summary>
        protected internal SelsaRo.U8.Ex.CustomControls.BodyGrid gridSourceColumn;
        protected internal Button btnSearch;
        private Label label1;
        protected internal TextBox txtSearch;
        /// <summary>
        /// When checked, setRootColumnFilter ignores the default template filter.
        /// </summary>
        private CheckBox checkBox3;
        private HelpProvider helpProvider1;

        /// <summary>
        /// 压制设计器生成的代码。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(fromSelectReferColumns));
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.checkBox2 = new System.Windows.Forms.CheckBox();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.listView1 = new System.Windows.Forms.ListView();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.checkBox3 = new System.Windows.Forms.CheckBox();
            this.gridSourceColumn = new SelsaRo.U8.Ex.CustomControls.BodyGrid();
            this.btnSearch = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.txtSearch = new System.Windows.Forms.TextBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.gridSelectColumn = new SelsaRo.U8.Ex.CustomControls.BodyGrid();
            this.gridSource = new SelsaRo.U8.Ex.CustomControls.BodyGrid();
            this.btnAdd = new System.Windows.Forms.Button();
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.btnDel = new System.Windows.Forms.Button();
            this.toolBar = new System.Windows.Forms.ToolBar();
            this.tlbSave = new System.Windows.Forms.ToolBarButton();
            this.tlbCancel = new System.Windows.Forms.ToolBarButton();
            this.tlbHelp = new System.Windows.Forms.ToolBarButton();
            this.tlbExit = new System.Windows.Forms.ToolBarButton();
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridSourceColumn)).BeginInit();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridSelectColumn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridSource)).BeginInit();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            resources.ApplyResources(this.splitContainer1, "splitContainer1");
            this.splitContainer1.BackColor = System.Drawing.Color.White;
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.splitContainer2);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.groupBox3);
            this.splitContainer1.Panel2.Controls.Add(this.btnAdd);
            this.splitContainer1.Panel2.Controls.Add(this.btnDel);
            // 
            // splitContainer2
            // 
            resources.ApplyResources(this.splitContainer2, "splitContainer2");
            this.splitContainer2.Name = "splitContainer2";
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.groupBox1);
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.groupBox2);
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.BackColor = System.Drawing.Color.White;
            this.groupBox1.Controls.Add(this.checkBox2);
            this.groupBox1.Controls.Add(this.checkBox1);
            this.groupBox1.Controls.Add(this.listView1);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // checkBox2
            // 
            resources.ApplyResources(this.checkBox2, "checkBox2");
            this.checkBox2.Name = "checkBox2";
            this.checkBox2.UseVisualStyleBackColor = true;
            this.checkBox2.CheckedChanged += new System.EventHandler(this.checkBox2_CheckedChanged);
            // 
            // checkBox1
            // 
            resources.ApplyResources(this.checkBox1, "checkBox1");
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.UseVisualStyleBackColor = true;
            this.checkBox1.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
            // 
            // listView1
            // 
            resources.ApplyResources(this.listView1, "listView1");
            this.listView1.BackColor = System.Drawing.Color.White;
            this.listView1.FullRowSelect = true;
            this.listView1.GridLines = true;
            this.listView1.Name = "listView1";
            this.listView1.UseCompatibleStateImageBehavior = false;
            this.listView1.View = System.Windows.Forms.View.List;
            this.listView1.Click += new System.EventHandler(this.listView1_Click);
            // 
            // groupBox2
            // 
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.BackColor = System.Drawing.Color.White;
            this.groupBox2.Controls.Add(this.checkBox3);
            this.groupBox2.Controls.Add(this.gridSourceColumn);
            this.groupBox2.Controls.Add(this.btnSearch);
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Controls.Add(this.txtSearch);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // checkBox3
            // 
            resources.ApplyResources(this.checkBox3, "checkBox3");
            this.checkBox3.Name = "checkBox3";
            this.checkBox3.UseVisualStyleBackColor = true;
            this.checkBox3.CheckedChanged += new System.EventHandler(this.checkBox3_CheckedChanged);
            // 
            // gridSourceColumn
            // 
            resources.ApplyResources(this.gridSourceColumn, "gridSourceColumn");
            this.gridSourceColumn.BackColor = System.Drawing.Color.White;
            this.gridSourceColumn.BackgroundColor = System.Drawing.Color.White;
            this.gridSourceColumn.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.gridSourceColumn.CaptionBackColor = System.Drawing.Color.Red;
            this.gridSourceColumn.CaptionVisible = false;
            this.gridSourceColumn.DataMember = "";
            this.gridSourceColumn.GridLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(174)))), ((int)(((byte)(174)))), ((int)(((byte)(174)))));
            this.gridSourceColumn.HeaderBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(198)))), ((int)(((byte)(227)))), ((int)(((byte)(255)))));
            this.gridSourceColumn.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.gridSourceColumn.Name = "gridSourceColumn";
            this.gridSourceColumn.RowHeaderWidth = 5;
            this.gridSourceColumn.Searching += new System.EventHandler(this.gridSourceColumn_Searching);
            // 
            // btnSearch
            // 
            resources.ApplyResources(this.btnSearch, "btnSearch");
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // txtSearch
            // 
            resources.ApplyResources(this.txtSearch, "txtSearch");
            this.txtSearch.Name = "txtSearch";
            this.txtSearch.TextChanged += new System.EventHandler(this.txtSearch_TextChanged);
            // 
            // groupBox3
            // 
            resources.ApplyResources(this.groupBox3, "groupBox3");
            this.groupBox3.BackColor = System.Drawing.Color.White;
            this.groupBox3.Controls.Add(this.gridSelectColumn);
            this.groupBox3.Controls.Add(this.gridSource);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.TabStop = false;
            // 
            // gridSelectColumn
            // 
            resources.ApplyResources(this.gridSelectColumn, "gridSelectColumn");
            this.gridSelectColumn.BackColor = System.Drawing.Color.White;
            this.gridSelectColumn.BackgroundColor = System.Drawing.Color.White;
            this.gridSelectColumn.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.gridSelectColumn.CaptionBackColor = System.Drawing.Color.Red;
            this.gridSelectColumn.CaptionVisible = false;
            this.gridSelectColumn.DataMember = "";
            this.gridSelectColumn.GridLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(174)))), ((int)(((byte)(174)))), ((int)(((byte)(174)))));
            this.gridSelectColumn.HeaderBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(198)))), ((int)(((byte)(227)))), ((int)(((byte)(255)))));
            this.gridSelectColumn.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.gridSelectColumn.Name = "gridSelectColumn";
            this.gridSelectColumn.RowHeaderWidth = 5;
            // 
            // gridSource
            // 
            resources.ApplyResources(this.gridSource, "gridSource");
            this.gridSource.BackColor = System.Drawing.Color.White;
            this.gridSource.BackgroundColor = System.Drawing.SystemColors.Window;
            this.gridSource.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.gridSource.CaptionBackColor = System.Drawing.Color.Red;
            this.gridSource.CaptionVisible = false;
            this.gridSource.DataMember = "";
            this.gridSource.GridLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(174)))), ((int)(((byte)(174)))), ((int)(((byte)(174)))));
            this.gridSource.HeaderBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(198)))), ((int)(((byte)(227)))), ((int)(((byte)(255)))));
            this.gridSource.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.gridSource.Name = "gridSource";
            this.gridSource.RowHeaderWidth = 5;
            // 
            // btnAdd
            // 
            this.btnAdd.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.btnAdd, "btnAdd");
            this.btnAdd.ImageList = this.imageList;
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.UseVisualStyleBackColor = false;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // imageList
            // 
            this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList.Images.SetKeyName(0, "");
            this.imageList.Images.SetKeyName(1, "");
            this.imageList.Images.SetKeyName(2, "");
            this.imageList.Images.SetKeyName(3, "");
            this.imageList.Images.SetKeyName(4, "退出256.ico");
            this.imageList.Images.SetKeyName(5, "上张256.ico");
            this.imageList.Images.SetKeyName(6, "下张256.ico");
            // 
            // btnDel
            // 
            this.btnDel.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.btnDel, "btnDel");
            this.btnDel.ImageList = this.imageList;
            this.btnDel.Name = "btnDel";
            this.btnDel.UseVisualStyleBackColor = false;
            this.btnDel.Click += new System.EventHandler(this.btnDel_Click);
            // 
            // toolBar
            // 
            resources.ApplyResources(this.toolBar, "toolBar");
            this.toolBar.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.toolBar.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
            this.tlbSave,
            this.tlbCancel,
            this.tlbHelp,
            this.tlbExit});
            this.toolBar.ImageList = this.imageList;
            this.toolBar.Name = "toolBar";
            this.toolBar.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.toolBar_ButtonClick);
            // 
            // tlbSave
            // 
            resources.ApplyResources(this.tlbSave, "tlbSave");
            this.tlbSave.Name = "tlbSave";
            this.tlbSave.Tag = "tlbSave";
            // 
            // tlbCancel
            // 
            resources.ApplyResources(this.tlbCancel, "tlbCancel");
            this.tlbCancel.Name = "tlbCancel";
            this.tlbCancel.Tag = "tlbCancel";
            // 
            // tlbHelp
            // 
            resources.ApplyResources(this.tlbHelp, "tlbHelp");
            this.tlbHelp.Name = "tlbHelp";
            // 
            // tlbExit
            // 
            resources.ApplyResources(this.tlbExit, "tlbExit");
            this.tlbExit.Name = "tlbExit";
            // 
            // fromSelectReferColumns
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(198)))), ((int)(((byte)(227)))), ((int)(((byte)(255)))));
            this.Controls.Add(this.toolBar);
            this.Controls.Add(this.splitContainer1);
            this.Name = "fromSelectReferColumns";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.fromSelectReferColumns_FormClosing);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            this.splitContainer2.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridSourceColumn)).EndInit();
            this.groupBox3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridSelectColumn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridSource)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion


    }
}

/*
 * A WinForms user control that edits one SQLQuerySetting: a name, a result table name, three
 * descriptions, either a split SQL script or a stored procedure name, result columns, parameters
 * and filter conditions. A caller assigns Query, which only sets read-only state, then calls
 * ShowQueryInfo to copy the setting into text boxes and into DataTables bound to three grids.
 * UpdateQueryInfo copies everything back, rebuilding the setting's column, parameter and filter
 * lists from the grid tables. Check and Refresh call GetSqlScript, which itself runs
 * UpdateQueryInfo(false), and then run the query once on the UFData connection to test it or to
 * read its result schema. The graph button feeds the Select text through an external query
 * designer, and the fields _sqlInGraph and bflag let UpdateQueryInfo decide whether the script
 * still counts as graph-made.
 */
namespace UFIDA.U8.UAP.IDE.BizDAE.Controls
{
	using System;
	using System.Data;
	using System.Drawing;
	using System.Windows.Forms;
	using System.Data.SqlClient;
	using UFIDA.U8.UAP.Services.BizDAE.Elements;
    using UFQueryDefineLib;

	/// <summary>
	/// The grids are bound to plain DataTables, not to the setting's own lists. Edits reach the
	/// SQLQuerySetting only when UpdateQueryInfo runs, which happens through btnOk, btnCheck or
	/// btnRefresh.
	/// </summary>
	public class SQLQueryCtrl : System.Windows.Forms.UserControl
	{
        private System.Windows.Forms.TextBox txtQueryName;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtDescription;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtResultTableName;
        private System.Windows.Forms.Label label2;
        protected System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tpColumns;
        private System.Windows.Forms.TabPage tpSql;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox cbbSqlType;
        private System.Windows.Forms.TabPage tpParams;
        private System.Windows.Forms.Button btnCheck;
        private System.Windows.Forms.TabPage tpProcedureName;
        private System.Windows.Forms.TabPage tpSelect;
        private System.Windows.Forms.TabPage tpWhere;
        private System.Windows.Forms.TabPage tpOrderBy;
        private System.Windows.Forms.TabPage tpGroupBy;
        private System.Windows.Forms.TabPage tpHaving;
        private System.Windows.Forms.TextBox txtProcedureName;
        private System.Windows.Forms.TabControl tcSetting;
        private System.Windows.Forms.TextBox txtOrderBy;
        private System.Windows.Forms.TextBox txtGroupBy;
        private System.Windows.Forms.TextBox txtHaving;
        private System.Windows.Forms.TextBox txtSelect;
        private System.Windows.Forms.TextBox txtWhere;
        private System.Windows.Forms.TabPage tpFrom_Temp;
        private System.Windows.Forms.TextBox txtFrom_Temp;
		public System.Windows.Forms.Button btnOk;
		public System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnRefresh;
        private System.Windows.Forms.DataGridView dgColumns;
        private System.Windows.Forms.DataGridView dgParams;
        protected Panel panel1;
        protected Panel panel2;
        private System.Windows.Forms.Button btn_RefreshParam;
        private System.Windows.Forms.Button btnGraph;
        protected TabPage tpFilters;
        private DataGridView dgFilters;
        private Label label6;
        private TextBox txtDescriptionUS;
        private Label label4;
        private TextBox txtDescriptionTW;
        private Button button1;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Disposes the designer container only on an explicit dispose, then lets the base class
		/// dispose the child controls.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

        /// <summary>
        /// The setting being edited. It is shared by reference with the caller, and UpdateQueryInfo
        /// writes into it in place.
        /// </summary>
        private SQLQuerySetting _query;
        /// <summary>
        /// The setter does not fill any fields, so ShowQueryInfo must be called after it. It must
        /// also be set before ShowQueryInfo, because the combo box change handler calls
        /// BeCurrentProject(Query).
        /// </summary>
        public SQLQuerySetting Query
        {
            set
            {
                _query = value;
                this.InitCtrlState();
            }
            get { return this._query; }
        }

        /// <summary>
        /// Designer layout: panel1 is docked at the top and holds the name and description fields;
        /// panel2 fills the rest and holds tabControl1 with the SQL, columns, parameters and
        /// filters pages. tcSetting holds one page per script part. Which of those pages are shown
        /// is decided later by cbbSqlType_SelectedIndexChanged.
        /// </summary>
        private void InitializeComponent()
		{
			this.txtQueryName = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.txtDescription = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.txtResultTableName = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.tpColumns = new System.Windows.Forms.TabPage();
			this.dgColumns = new System.Windows.Forms.DataGridView();
			this.btnRefresh = new System.Windows.Forms.Button();
			this.tpSql = new System.Windows.Forms.TabPage();
			this.btnGraph = new System.Windows.Forms.Button();
			this.tcSetting = new System.Windows.Forms.TabControl();
			this.tpProcedureName = new System.Windows.Forms.TabPage();
			this.txtProcedureName = new System.Windows.Forms.TextBox();
			this.tpSelect = new System.Windows.Forms.TabPage();
			this.txtSelect = new System.Windows.Forms.TextBox();
			this.tpWhere = new System.Windows.Forms.TabPage();
			this.txtWhere = new System.Windows.Forms.TextBox();
			this.tpGroupBy = new System.Windows.Forms.TabPage();
			this.txtGroupBy = new System.Windows.Forms.TextBox();
			this.tpFrom_Temp = new System.Windows.Forms.TabPage();
			this.txtFrom_Temp = new System.Windows.Forms.TextBox();
			this.tpOrderBy = new System.Windows.Forms.TabPage();
			this.txtOrderBy = new System.Windows.Forms.TextBox();
			this.tpHaving = new System.Windows.Forms.TabPage();
			this.txtHaving = new System.Windows.Forms.TextBox();
			this.btnCheck = new System.Windows.Forms.Button();
			this.cbbSqlType = new System.Windows.Forms.ComboBox();
			this.label5 = new System.Windows.Forms.Label();
			this.tpParams = new System.Windows.Forms.TabPage();
			this.btn_RefreshParam = new System.Windows.Forms.Button();
			this.dgParams = new System.Windows.Forms.DataGridView();
			this.tpFilters = new System.Windows.Forms.TabPage();
			this.dgFilters = new System.Windows.Forms.DataGridView();
			this.btnOk = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.panel1 = new System.Windows.Forms.Panel();
			this.label6 = new System.Windows.Forms.Label();
			this.txtDescriptionUS = new System.Windows.Forms.TextBox();
			this.label4 = new System.Windows.Forms.Label();
			this.txtDescriptionTW = new System.Windows.Forms.TextBox();
			this.panel2 = new System.Windows.Forms.Panel();
			this.button1 = new System.Windows.Forms.Button();
			this.tabControl1.SuspendLayout();
			this.tpSql.SuspendLayout();
			this.tcSetting.SuspendLayout();
			this.tpProcedureName.SuspendLayout();
			this.tpSelect.SuspendLayout();
			this.tpWhere.SuspendLayout();
			this.tpGroupBy.SuspendLayout();
			this.tpFrom_Temp.SuspendLayout();
			this.tpOrderBy.SuspendLayout();
			this.tpHaving.SuspendLayout();
			this.tpColumns.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgColumns)).BeginInit();
			this.tpParams.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgParams)).BeginInit();
			this.tpFilters.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgFilters)).BeginInit();
			this.panel1.SuspendLayout();
			this.panel2.SuspendLayout();
			this.SuspendLayout();
			// 
			// txtQueryName
			// 
			this.txtQueryName.Location = new System.Drawing.Point(115, 16);
			this.txtQueryName.Name = "txtQueryName";
			this.txtQueryName.Size = new System.Drawing.Size(158, 21);
			this.txtQueryName.TabIndex = 0;
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(6, 18);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(53, 12);
			this.label3.TabIndex = 6;
			this.label3.Text = "查询名称";
			// 
			// txtDescription
			// 
			this.txtDescription.Location = new System.Drawing.Point(115, 44);
			this.txtDescription.Name = "txtDescription";
			this.txtDescription.Size = new System.Drawing.Size(425, 21);
			this.txtDescription.TabIndex = 2;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(6, 46);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(101, 12);
			this.label1.TabIndex = 7;
			this.label1.Text = "描述信息（简体）";
			// 
			// txtResultTableName
			// 
			this.txtResultTableName.Location = new System.Drawing.Point(374, 16);
			this.txtResultTableName.Name = "txtResultTableName";
			this.txtResultTableName.Size = new System.Drawing.Size(166, 21);
			this.txtResultTableName.TabIndex = 1;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(279, 18);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(89, 12);
			this.label2.TabIndex = 12;
			this.label2.Text = "结果数据表名称";
			// 
			// tabControl1
			// 
			this.tabControl1.Controls.Add(this.tpSql);
			this.tabControl1.Controls.Add(this.tpColumns);
			this.tabControl1.Controls.Add(this.tpParams);
			this.tabControl1.Controls.Add(this.tpFilters);
			this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabControl1.Location = new System.Drawing.Point(0, 0);
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.Size = new System.Drawing.Size(656, 288);
			this.tabControl1.TabIndex = 3;
			// 
			// tpColumns
			// 
			this.tpColumns.Controls.Add(this.dgColumns);
			this.tpColumns.Controls.Add(this.btnRefresh);
			this.tpColumns.Location = new System.Drawing.Point(4, 21);
			this.tpColumns.Name = "tpColumns";
			this.tpColumns.Size = new System.Drawing.Size(648, 263);
			this.tpColumns.TabIndex = 0;
			this.tpColumns.Text = "查询结果列";
			this.tpColumns.UseVisualStyleBackColor = true;
			// 
			// dgColumns
			// 
			this.dgColumns.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgColumns.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgColumns.Location = new System.Drawing.Point(2, 29);
			this.dgColumns.Name = "dgColumns";
			this.dgColumns.RowTemplate.Height = 23;
			this.dgColumns.Size = new System.Drawing.Size(643, 234);
			this.dgColumns.TabIndex = 6;
			// 
			// btnRefresh
			// 
			this.btnRefresh.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnRefresh.Location = new System.Drawing.Point(568, 4);
			this.btnRefresh.Name = "btnRefresh";
			this.btnRefresh.Size = new System.Drawing.Size(75, 23);
			this.btnRefresh.TabIndex = 5;
			this.btnRefresh.Text = "刷新";
			this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
			// 
			// tpSql
			// 
			this.tpSql.Controls.Add(this.btnGraph);
			this.tpSql.Controls.Add(this.tcSetting);
			this.tpSql.Controls.Add(this.btnCheck);
			this.tpSql.Controls.Add(this.cbbSqlType);
			this.tpSql.Controls.Add(this.label5);
			this.tpSql.Location = new System.Drawing.Point(4, 21);
			this.tpSql.Name = "tpSql";
			this.tpSql.Size = new System.Drawing.Size(648, 263);
			this.tpSql.TabIndex = 1;
			this.tpSql.Text = "查询脚本设置";
			this.tpSql.UseVisualStyleBackColor = true;
			this.tpSql.Resize += new System.EventHandler(this.tpSql_Resize);
			// 
			// btnGraph
			// 
			this.btnGraph.Location = new System.Drawing.Point(487, 4);
			this.btnGraph.Name = "btnGraph";
			this.btnGraph.Size = new System.Drawing.Size(75, 23);
			this.btnGraph.TabIndex = 3;
			this.btnGraph.Text = "图形化工具";
			this.btnGraph.UseVisualStyleBackColor = true;
			this.btnGraph.Click += new System.EventHandler(this.btnGraph_Click);
			// 
			// tcSetting
			// 
			this.tcSetting.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tcSetting.Appearance = System.Windows.Forms.TabAppearance.FlatButtons;
            this.tcSetting.Controls.Add(this.tpProcedureName);
            this.tcSetting.Controls.Add(this.tpSelect);
            this.tcSetting.Controls.Add(this.tpWhere);
            this.tcSetting.Controls.Add(this.tpGroupBy);
            this.tcSetting.Controls.Add(this.tpFrom_Temp);
            this.tcSetting.Controls.Add(this.tpOrderBy);
            this.tcSetting.Controls.Add(this.tpHaving);
            this.tcSetting.Location = new System.Drawing.Point(0, 30);
			this.tcSetting.Name = "tcSetting";
			this.tcSetting.SelectedIndex = 0;
			this.tcSetting.Size = new System.Drawing.Size(650, 234);
			this.tcSetting.TabIndex = 2;
			// 
			// tpProcedureName
			// 
			this.tpProcedureName.Controls.Add(this.txtProcedureName);
			this.tpProcedureName.Location = new System.Drawing.Point(4, 24);
			this.tpProcedureName.Name = "tpProcedureName";
			this.tpProcedureName.Size = new System.Drawing.Size(642, 206);
			this.tpProcedureName.TabIndex = 0;
			this.tpProcedureName.Text = "存储过程名称";
			// 
			// txtProcedureName
			// 
			this.txtProcedureName.Dock = System.Windows.Forms.DockStyle.Fill;
			this.txtProcedureName.Location = new System.Drawing.Point(0, 0);
			this.txtProcedureName.Multiline = true;
			this.txtProcedureName.Name = "txtProcedureName";
			this.txtProcedureName.Size = new System.Drawing.Size(642, 206);
			this.txtProcedureName.TabIndex = 0;
			// 
			// tpSelect
			// 
			this.tpSelect.Controls.Add(this.txtSelect);
			this.tpSelect.Location = new System.Drawing.Point(4, 24);
			this.tpSelect.Name = "tpSelect";
			this.tpSelect.Size = new System.Drawing.Size(642, 206);
			this.tpSelect.TabIndex = 1;
			this.tpSelect.Text = "Select脚本";
			// 
			// txtSelect
			// 
			this.txtSelect.Dock = System.Windows.Forms.DockStyle.Fill;
			this.txtSelect.Location = new System.Drawing.Point(0, 0);
			this.txtSelect.Multiline = true;
			this.txtSelect.Name = "txtSelect";
			this.txtSelect.Size = new System.Drawing.Size(642, 206);
			this.txtSelect.TabIndex = 4;
			// 
			// tpWhere
			// 
			this.tpWhere.Controls.Add(this.txtWhere);
			this.tpWhere.Location = new System.Drawing.Point(4, 24);
			this.tpWhere.Name = "tpWhere";
			this.tpWhere.Size = new System.Drawing.Size(642, 206);
			this.tpWhere.TabIndex = 3;
			this.tpWhere.Text = "Where脚本";
			// 
			// txtWhere
			// 
			this.txtWhere.Dock = System.Windows.Forms.DockStyle.Fill;
			this.txtWhere.Location = new System.Drawing.Point(0, 0);
			this.txtWhere.Multiline = true;
			this.txtWhere.Name = "txtWhere";
			this.txtWhere.Size = new System.Drawing.Size(642, 206);
			this.txtWhere.TabIndex = 4;
			// 
			// tpGroupBy
			// 
			this.tpGroupBy.Controls.Add(this.txtGroupBy);
			this.tpGroupBy.Location = new System.Drawing.Point(4, 24);
			this.tpGroupBy.Name = "tpGroupBy";
			this.tpGroupBy.Size = new System.Drawing.Size(642, 206);
			this.tpGroupBy.TabIndex = 5;
			this.tpGroupBy.Text = "GroupBy脚本";
			// 
			// txtGroupBy
			// 
			this.txtGroupBy.Dock = System.Windows.Forms.DockStyle.Fill;
			this.txtGroupBy.Location = new System.Drawing.Point(0, 0);
			this.txtGroupBy.Multiline = true;
			this.txtGroupBy.Name = "txtGroupBy";
			this.txtGroupBy.Size = new System.Drawing.Size(642, 206);
			this.txtGroupBy.TabIndex = 4;
			// 
			// tpFrom_Temp
			// 
			this.tpFrom_Temp.Controls.Add(this.txtFrom_Temp);
			this.tpFrom_Temp.Location = new System.Drawing.Point(4, 24);
			this.tpFrom_Temp.Name = "tpFrom_Temp";
			this.tpFrom_Temp.Size = new System.Drawing.Size(642, 206);
			this.tpFrom_Temp.TabIndex = 2;
			this.tpFrom_Temp.Text = "From脚本";
			// 
			// txtFrom_Temp
			// 
			this.txtFrom_Temp.Dock = System.Windows.Forms.DockStyle.Fill;
			this.txtFrom_Temp.Location = new System.Drawing.Point(0, 0);
			this.txtFrom_Temp.Multiline = true;
			this.txtFrom_Temp.Name = "txtFrom_Temp";
			this.txtFrom_Temp.Size = new System.Drawing.Size(642, 206);
			this.txtFrom_Temp.TabIndex = 4;
			// 
			// tpOrderBy
			// 
			this.tpOrderBy.Controls.Add(this.txtOrderBy);
			this.tpOrderBy.Location = new System.Drawing.Point(4, 24);
			this.tpOrderBy.Name = "tpOrderBy";
			this.tpOrderBy.Size = new System.Drawing.Size(642, 206);
			this.tpOrderBy.TabIndex = 4;
			this.tpOrderBy.Text = "OrderBy脚本";
			// 
			// txtOrderBy
			// 
			this.txtOrderBy.Dock = System.Windows.Forms.DockStyle.Fill;
			this.txtOrderBy.Location = new System.Drawing.Point(0, 0);
			this.txtOrderBy.Multiline = true;
			this.txtOrderBy.Name = "txtOrderBy";
			this.txtOrderBy.Size = new System.Drawing.Size(642, 206);
			this.txtOrderBy.TabIndex = 4;
			// 
			// tpHaving
			// 
			this.tpHaving.Controls.Add(this.txtHaving);
			this.tpHaving.Location = new System.Drawing.Point(4, 24);
			this.tpHaving.Name = "tpHaving";
			this.tpHaving.Size = new System.Drawing.Size(642, 206);
			this.tpHaving.TabIndex = 6;
			this.tpHaving.Text = "Having脚本";
			// 
			// txtHaving
			// 
			this.txtHaving.Dock = System.Windows.Forms.DockStyle.Fill;
			this.txtHaving.Location = new System.Drawing.Point(0, 0);
			this.txtHaving.Multiline = true;
			this.txtHaving.Name = "txtHaving";
			this.txtHaving.Size = new System.Drawing.Size(642, 206);
			this.txtHaving.TabIndex = 4;
			// 
			// btnCheck
			// 
			this.btnCheck.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnCheck.Location = new System.Drawing.Point(568, 4);
			this.btnCheck.Name = "btnCheck";
			this.btnCheck.Size = new System.Drawing.Size(75, 23);
			this.btnCheck.TabIndex = 0;
			this.btnCheck.Text = "检验";
			this.btnCheck.Click += new System.EventHandler(this.btnCheck_Click);
			// 
			// cbbSqlType
			// 
			this.cbbSqlType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbbSqlType.Items.AddRange(new object[] {
            "SQL脚本",
            "存储过程"});
			this.cbbSqlType.Location = new System.Drawing.Point(60, 4);
			this.cbbSqlType.Name = "cbbSqlType";
			this.cbbSqlType.Size = new System.Drawing.Size(246, 20);
			this.cbbSqlType.TabIndex = 1;
			this.cbbSqlType.SelectedIndexChanged += new System.EventHandler(this.cbbSqlType_SelectedIndexChanged);
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(6, 4);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(41, 12);
			this.label5.TabIndex = 0;
			this.label5.Text = "类型：";
			// 
			// tpParams
			// 
			this.tpParams.Controls.Add(this.btn_RefreshParam);
			this.tpParams.Controls.Add(this.dgParams);
			this.tpParams.Location = new System.Drawing.Point(4, 21);
			this.tpParams.Name = "tpParams";
			this.tpParams.Size = new System.Drawing.Size(648, 263);
			this.tpParams.TabIndex = 2;
			this.tpParams.Text = "查询参数设置";
			this.tpParams.UseVisualStyleBackColor = true;
			this.tpParams.Resize += new System.EventHandler(this.tpParams_Resize);
			// 
			// btn_RefreshParam
			// 
			this.btn_RefreshParam.Location = new System.Drawing.Point(570, 4);
			this.btn_RefreshParam.Name = "btn_RefreshParam";
			this.btn_RefreshParam.Size = new System.Drawing.Size(75, 23);
			this.btn_RefreshParam.TabIndex = 1;
			this.btn_RefreshParam.Text = "刷新";
			this.btn_RefreshParam.UseVisualStyleBackColor = true;
			this.btn_RefreshParam.Click += new System.EventHandler(this.btn_RefreshParam_Click);
			// 
			// dgParams
			// 
			this.dgParams.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgParams.Location = new System.Drawing.Point(0, 29);
			this.dgParams.Name = "dgParams";
			this.dgParams.RowTemplate.Height = 23;
			this.dgParams.Size = new System.Drawing.Size(648, 257);
			this.dgParams.TabIndex = 0;
			// 
			// tpFilters
			// 
			this.tpFilters.Controls.Add(this.button1);
			this.tpFilters.Controls.Add(this.dgFilters);
			this.tpFilters.Location = new System.Drawing.Point(4, 21);
			this.tpFilters.Name = "tpFilters";
			this.tpFilters.Size = new System.Drawing.Size(648, 263);
			this.tpFilters.TabIndex = 3;
			this.tpFilters.Text = "过滤条件设置";
			this.tpFilters.UseVisualStyleBackColor = true;
			// 
			// dgFilters
			// 
			this.dgFilters.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgFilters.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgFilters.Location = new System.Drawing.Point(0, 29);
			this.dgFilters.Name = "dgFilters";
			this.dgFilters.RowTemplate.Height = 23;
			this.dgFilters.Size = new System.Drawing.Size(648, 234);
			this.dgFilters.TabIndex = 7;
			// 
			// btnOk
			// 
			this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnOk.Location = new System.Drawing.Point(575, 16);
			this.btnOk.Name = "btnOk";
			this.btnOk.Size = new System.Drawing.Size(75, 23);
			this.btnOk.TabIndex = 4;
			this.btnOk.Text = "确定";
			this.btnOk.Visible = false;
			this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnCancel.Location = new System.Drawing.Point(575, 42);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 5;
			this.btnCancel.Text = "取消";
			this.btnCancel.Visible = false;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.label6);
			this.panel1.Controls.Add(this.txtDescriptionUS);
			this.panel1.Controls.Add(this.label4);
			this.panel1.Controls.Add(this.txtDescriptionTW);
			this.panel1.Controls.Add(this.btnCancel);
			this.panel1.Controls.Add(this.txtResultTableName);
			this.panel1.Controls.Add(this.btnOk);
			this.panel1.Controls.Add(this.label2);
			this.panel1.Controls.Add(this.label1);
			this.panel1.Controls.Add(this.txtQueryName);
			this.panel1.Controls.Add(this.txtDescription);
			this.panel1.Controls.Add(this.label3);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(656, 126);
			this.panel1.TabIndex = 1;
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(6, 100);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(107, 12);
			this.label6.TabIndex = 16;
			this.label6.Text = "描述信息(English)";
			// 
			// txtDescriptionUS
			// 
			this.txtDescriptionUS.Location = new System.Drawing.Point(115, 98);
			this.txtDescriptionUS.Name = "txtDescriptionUS";
			this.txtDescriptionUS.Size = new System.Drawing.Size(425, 21);
			this.txtDescriptionUS.TabIndex = 15;
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(6, 73);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(101, 12);
			this.label4.TabIndex = 14;
			this.label4.Text = "描述信息（繁體）";
			// 
			// txtDescriptionTW
			// 
			this.txtDescriptionTW.Location = new System.Drawing.Point(115, 71);
			this.txtDescriptionTW.Name = "txtDescriptionTW";
			this.txtDescriptionTW.Size = new System.Drawing.Size(425, 21);
			this.txtDescriptionTW.TabIndex = 13;
			// 
			// panel2
			// 
			this.panel2.Controls.Add(this.tabControl1);
			this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel2.Location = new System.Drawing.Point(0, 126);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(656, 288);
			this.panel2.TabIndex = 4;
			// 
			// button1
			// 
			this.button1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.button1.Location = new System.Drawing.Point(570, 3);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(75, 23);
			this.button1.TabIndex = 8;
			this.button1.Text = "从参数刷新";
			this.button1.UseVisualStyleBackColor = true;
			this.button1.Click += new System.EventHandler(this.button1_Click);
			// 
			// SQLQueryCtrl
			// 
			this.Controls.Add(this.panel2);
			this.Controls.Add(this.panel1);
			this.Name = "SQLQueryCtrl";
			this.Size = new System.Drawing.Size(656, 414);
			this.tabControl1.ResumeLayout(false);
			this.tpSql.ResumeLayout(false);
			this.tpSql.PerformLayout();
			this.tcSetting.ResumeLayout(false);
			this.tpProcedureName.ResumeLayout(false);
			this.tpProcedureName.PerformLayout();
			this.tpSelect.ResumeLayout(false);
			this.tpSelect.PerformLayout();
			this.tpWhere.ResumeLayout(false);
			this.tpWhere.PerformLayout();
			this.tpGroupBy.ResumeLayout(false);
			this.tpGroupBy.PerformLayout();
			this.tpFrom_Temp.ResumeLayout(false);
			this.tpFrom_Temp.PerformLayout();
			this.tpOrderBy.ResumeLayout(false);
			this.tpOrderBy.PerformLayout();
			this.tpHaving.ResumeLayout(false);
			this.tpHaving.PerformLayout();
			this.tpColumns.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dgColumns)).EndInit();
			this.tpParams.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dgParams)).EndInit();
			this.tpFilters.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dgFilters)).EndInit();
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.panel2.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

        /// <summary>
        /// The trimmed SQL text last returned by the graph designer. The script counts as
        /// graph-made only while txtSelect still equals it and the other parts are empty.
        /// </summary>
        private string _sqlInGraph = "";
        /// <summary>
        /// The grid columns must be created before any DataSource is assigned, so InitGridStyle
        /// runs right after InitializeComponent. ShowQueryInfo binds the data later.
        /// </summary>
        public SQLQueryCtrl()
		{
			InitializeComponent();
			InitGridStyle();
            Form parent = this.FindForm();
            if (parent != null)
            {
                parent.Activated += new EventHandler(parent_Activated);
            }
            // The filters page is removed from the tab strip, but dgFilters is still built, bound
            // and read by UpdateQueryInfo. Filter rows are therefore saved even though the page is
            // not shown.
            if (this.tabControl1.TabPages.Contains(this.tpFilters))
            {
                this.tabControl1.TabPages.Remove(this.tpFilters);
            }
        }

        void parent_Activated(object sender, EventArgs e)
        {
            MessageBox.Show("1");
        }

        /// <summary>
        /// Builds fixed, unbound-by-default columns for the three grids. Each column's
        /// DataPropertyName matches a column name of the DataTables created in ShowQueryInfo and
        /// btn_RefreshParam_Click, and that match is how cells find their values.
        /// </summary>
        private void InitGridStyle()
        {
            DataGridViewTextBoxColumn nameColumn = new DataGridViewTextBoxColumn();
            nameColumn.HeaderText = "名称";
            nameColumn.DataPropertyName = "Name";
            nameColumn.Width = 120;

            // The combo column maps the enum value stored in the DataType table column to the
            // display name from DataTypeUtil's lookup table. A stored value missing from that
            // lookup would raise a grid data error.
            DataGridViewComboBoxColumn dataTypeColumn = new DataGridViewComboBoxColumn();
            dataTypeColumn.DataSource = DataTypeUtil.DataTypeToTable();
            dataTypeColumn.DisplayMember = "Name";
            dataTypeColumn.ValueMember = "DataType";
            dataTypeColumn.HeaderText = "数据类型";
            dataTypeColumn.DataPropertyName = "DataType";
            dataTypeColumn.Width = 75;

            DataGridViewTextBoxColumn descriptionColumn = new DataGridViewTextBoxColumn();
            descriptionColumn.HeaderText = "描述信息（简体）";
            descriptionColumn.DataPropertyName = "DescriptionCN";
            descriptionColumn.Width = 250;

            DataGridViewTextBoxColumn descriptionColumnTW = new DataGridViewTextBoxColumn();
            descriptionColumnTW.HeaderText = "描述信息（繁體）";
            descriptionColumnTW.DataPropertyName = "DescriptionTW";
            descriptionColumnTW.Width = 250;

            DataGridViewTextBoxColumn descriptionColumnUS = new DataGridViewTextBoxColumn();
            descriptionColumnUS.HeaderText = "描述信息（English）";
            descriptionColumnUS.DataPropertyName = "DescriptionUS";
            descriptionColumnUS.Width = 250;

            this.dgColumns.Columns.AddRange(new DataGridViewColumn[]{
                nameColumn,
                dataTypeColumn,
                descriptionColumn,
                descriptionColumnTW,
                descriptionColumnUS
                                                                    });
            // Turning automatic columns off keeps extra table columns from showing up as grid
            // columns, such as FilterName/Content in the refreshed parameter table or Content in
            // the filter table.
            this.dgColumns.AutoGenerateColumns = false;
            this.dgColumns.SelectionMode = DataGridViewSelectionMode.FullRowSelect;


            dgColumns.AutoGenerateColumns = false;

            DataGridViewTextBoxColumn textBoxColumn = new DataGridViewTextBoxColumn();
            DataGridViewComboBoxColumn comboBoxColumn = new DataGridViewComboBoxColumn();
            DataGridViewTextBoxColumn textBoxColumn2 = new DataGridViewTextBoxColumn();
            textBoxColumn.HeaderText = "参数名称";
            textBoxColumn.DataPropertyName = "Name";
            textBoxColumn.Width = 150;

            comboBoxColumn.DataSource = DataTypeUtil.DataTypeToTable();
            comboBoxColumn.DisplayMember = "Name";
            comboBoxColumn.ValueMember = "DataType";
            comboBoxColumn.HeaderText = "参数数据类型";
            comboBoxColumn.DataPropertyName = "DataType";
            comboBoxColumn.Width = 100;

            textBoxColumn2.HeaderText = "默认值";
            textBoxColumn2.DataPropertyName = "DefaultValue";
            textBoxColumn2.Width = 250;

            dgParams.Columns.AddRange(new DataGridViewColumn[]{
                textBoxColumn,
                comboBoxColumn,
                textBoxColumn2
                });
            dgParams.AutoGenerateColumns = false;
            dgParams.SelectionMode = DataGridViewSelectionMode.FullRowSelect;


            dgParams.AutoGenerateColumns = false;

            // The filter grid shows no Content column. That value is still carried in the bound
            // table, which button1_Click fills.
            DataGridViewTextBoxColumn filterNameColumn = new DataGridViewTextBoxColumn();

            DataGridViewTextBoxColumn descriptionCNColumn = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn descriptionTWColumn = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn descriptionUSColumn = new DataGridViewTextBoxColumn();
            filterNameColumn.HeaderText = "过滤条件名称";
            filterNameColumn.DataPropertyName = "FilterName";
            filterNameColumn.Width = 150;

            descriptionCNColumn.HeaderText = "描述（简体）";
            descriptionCNColumn.DataPropertyName = "DescriptionCN";
            descriptionCNColumn.Width = 250;

            descriptionTWColumn.HeaderText = "描述（繁體）";
            descriptionTWColumn.DataPropertyName = "DescriptionTW";
            descriptionTWColumn.Width = 250;

            descriptionUSColumn.HeaderText = "描述(English)";
            descriptionUSColumn.DataPropertyName = "DescriptionUS";
            descriptionUSColumn.Width = 250;

            dgFilters.Columns.AddRange(new DataGridViewColumn[]{
                filterNameColumn,
                descriptionCNColumn,
                descriptionTWColumn,
                descriptionUSColumn
                });

            // As with the other grids, only the four defined columns are shown. The bound table's
            // Content column stays hidden.
            dgFilters.AutoGenerateColumns = false;
            dgFilters.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgFilters.AutoGenerateColumns = false;

        }


        /// <summary>
        /// Called from the Query setter. When the setting does not belong to the current project,
        /// everything is made read-only: text boxes get ReadOnly, and buttons, the type combo and
        /// all three grids are disabled outright.
        /// </summary>
        private void InitCtrlState()
        {
            // Evaluated once per assignment of Query. Later enable changes in
            // cbbSqlType_SelectedIndexChanged recheck it, so they never re-enable controls for a
            // foreign project.
            bool currentProj = BizDAEContext.Current.BeCurrentProject(Query);
            this.txtDescription.ReadOnly = !currentProj;
            this.txtDescriptionTW.ReadOnly = !currentProj;
            this.txtDescriptionUS.ReadOnly = !currentProj;
            this.txtFrom_Temp.ReadOnly = !currentProj;
            this.txtGroupBy.ReadOnly = !currentProj;
            this.txtHaving.ReadOnly = !currentProj;
            this.txtOrderBy.ReadOnly = !currentProj;
            this.txtProcedureName.ReadOnly = !currentProj;
            this.txtQueryName.ReadOnly = !currentProj;
            this.txtResultTableName.ReadOnly = !currentProj;
            this.txtSelect.ReadOnly = !currentProj;
            this.txtWhere.ReadOnly = !currentProj;
            this.cbbSqlType.Enabled = currentProj;
            this.btnOk.Enabled = currentProj;
            this.btnRefresh.Enabled = currentProj;
            this.btnCheck.Enabled = currentProj;
            this.btnGraph.Enabled = currentProj;
            this.btn_RefreshParam.Enabled  = currentProj;
            this.dgColumns.Enabled = currentProj;
            this.dgParams.Enabled = currentProj;
            this.dgFilters.Enabled = currentProj;
        }


        /// <summary>
        /// Runs after the control is placed on a form.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // The parent's CancelButton is replaced only when the form already has one, so Esc
            // then routes to btnCancel_Click. A form without a cancel button is left unchanged.
            if (this.ParentForm != null && this.ParentForm.CancelButton != null)
            {
                this.ParentForm.CancelButton = this.btnCancel;
            }
        }

        /// <summary>
        /// Copies _query into the controls. Requires _query and its QueryResultTable to be
        /// non-null. Each grid gets a fresh DataTable, which also discards any grid edits made
        /// earlier.
        /// </summary>
        public void ShowQueryInfo()
        {
            this.txtQueryName.Text = _query.Name;
            this.txtResultTableName.Text = _query.QueryResultTable.Name;
            this.txtDescription.Text = _query.DescriptionCN;
            this.txtDescriptionTW.Text = _query.DescriptionTW;
            this.txtDescriptionUS.Text = _query.DescriptionUS;

            // Column names match the DataPropertyName values from InitGridStyle. UpdateQueryInfo
            // and UpdateColumns later read the table back by these same names.
            DataTable dt = new DataTable("Columns");
            dt.Columns.Add("Name", typeof(System.String));
            dt.Columns.Add("DataType", typeof(DataTypeEnum));
            dt.Columns.Add("DescriptionCN", typeof(string));
            dt.Columns.Add("DescriptionTW", typeof(string));
            dt.Columns.Add("DescriptionUS", typeof(string));

            // Name is unique and non-null, so adding a second row named "Amount", or leaving Name
            // blank, is rejected by the DataTable while the user edits the grid.
            dt.Columns["Name"].Unique = true;
            dt.Columns["Name"].AllowDBNull = false;

            dt.Columns["DataType"].AllowDBNull = false;
            dt.Columns["DataType"].DefaultValue = DataTypeEnum.String;
            dt.Columns["DescriptionCN"].DefaultValue = "";
            dt.Columns["DescriptionTW"].DefaultValue = "";
            dt.Columns["DescriptionUS"].DefaultValue = "";
            // One row per existing result column, in the setting's order.
            foreach (QueryResultColumn col in _query.QueryResultTable.Columns)
            {
                dt.Rows.Add(new object[] { col.Name, col.DataType, col.DescriptionCN, col.DescriptionTW, col.DescriptionUS });
            }

            this.dgColumns.DataSource = dt.DefaultView;

            {
                // The parameter table uses the same name rules. DefaultValue is stored as text and
                // converted to the parameter's type only in UpdateQueryInfo, CheckQuery and
                // QueryData.
                DataTable dtParams = new DataTable("Parameters");
                dtParams.Columns.Add("Name", typeof(System.String));
                dtParams.Columns.Add("DataType", typeof(DataTypeEnum));
                dtParams.Columns.Add("DefaultValue", typeof(string));

                dtParams.Columns["Name"].Unique = true;
                dtParams.Columns["Name"].AllowDBNull = false;

                dtParams.Columns["DataType"].AllowDBNull = false;
                dtParams.Columns["DataType"].DefaultValue = DataTypeEnum.String;

                dtParams.Columns["DefaultValue"].DefaultValue = "";
                foreach (Parameter para in _query.Parameters)
                {
                    dtParams.Rows.Add(new object[] { para.Name, para.DataType, para.DefaultValue });
                }

                this.dgParams.DataSource = dtParams.DefaultView;


                // The filter table keeps Content, which has no grid column. FilterName is the
                // unique key.
                DataTable tmptable = new DataTable("FilterConditions");
                tmptable.Columns.Add("FilterName", typeof(System.String));
                tmptable.Columns.Add("Content", typeof(string));
                tmptable.Columns.Add("DescriptionCN", typeof(string));
                tmptable.Columns.Add("DescriptionTW", typeof(string));
                tmptable.Columns.Add("DescriptionUS", typeof(string));

                tmptable.Columns["FilterName"].Unique = true;
                tmptable.Columns["FilterName"].AllowDBNull = false;

                tmptable.Columns["DescriptionCN"].DefaultValue = "";
                tmptable.Columns["DescriptionTW"].DefaultValue = "";
                tmptable.Columns["DescriptionUS"].DefaultValue = "";
                foreach (FilterCondition fcondition in _query.FilterConditions)
                {
                    tmptable.Rows.Add(new object[] { fcondition.Name, fcondition.Content, fcondition.DescriptionCN, fcondition.DescriptionTW, fcondition.DescriptionUS });
                }
                this.dgFilters.DataSource = tmptable.DefaultView;

                // No item is selected for a type that is neither a script nor a procedure.
                if (_query.DataSourceType == DataSourceTypeEnum.Script)
                {
                    this.cbbSqlType.SelectedIndex = 0;
                }
                else if (_query.DataSourceType == DataSourceTypeEnum.Procedure)
                {
                    this.cbbSqlType.SelectedIndex = 1;
                }
                else
                {
                    this.cbbSqlType.SelectedIndex = -1;
                }
                // Both the procedure box and the script boxes are filled whatever the type. The
                // selected type, through cbbSqlType_SelectedIndexChanged, decides which tab pages
                // the user sees.
                this.txtProcedureName.Text = _query.Content;
                if (_query.Script != null)
                {
                    // Select and From parts are joined into one box with a space. For example,
                    // "select a, b" and "from T" give "select a, b from T", and UpdateQueryInfo
                    // stores that whole text back as SelectPart.
                    this.txtSelect.Text = string.Format("{0} {1}", _query.Script.SelectPart, _query.Script.FromPart);
                    this.txtWhere.Text = _query.Script.WherePart;
                    this.txtOrderBy.Text = _query.Script.OrderByPart;
                    this.txtGroupBy.Text = _query.Script.GroupByPart;
                    this.txtHaving.Text = _query.Script.HavingPart;
                }
            }
        }

        /// <summary>
        /// Writes the controls back into _query. With beChecked, CheckQuery runs first, so a
        /// validation failure throws before anything in _query is touched. GetSqlScript calls it
        /// with false, so btnCheck and btnRefresh also update the setting.
        /// </summary>
        public void UpdateQueryInfo(bool beChecked)
        {
            if (beChecked)
            {
                // CheckQuery reports only the first problem, as an exception carrying a message.
                CheckQuery();
            }
            // The three lists are emptied and rebuilt from the grids. An exception from a row cast
            // further down leaves them only partly rebuilt.
            this._query.QueryResultTable.Columns.Clear();
            this._query.Parameters.Clear();
            this._query.FilterConditions.Clear();

            this._query.Name = txtQueryName.Text.Trim();
            this._query.Description = txtDescription.Text.Trim();
            this._query.DescriptionCN = txtDescription.Text.Trim();
            this._query.DescriptionTW = txtDescriptionTW.Text.Trim();
            this._query.DescriptionUS = txtDescriptionUS.Text.Trim();

            this._query.QueryResultTable.Name = txtResultTableName.Text;
            this._query.DataSourceType = GetCurrentDataSourceType();

            // bflag is true once the graph designer has been used in this control. SqlToolType is
            // then GraphTool when the Select text is unchanged since the designer and every other
            // part is empty, and Manual otherwise.
            if (this.bflag)
            {
                // For example, the designer returns "select * from T". If the user then types
                // "x>1" into Where, the script becomes Manual.
                if (txtSelect.Text.Trim() == _sqlInGraph &&
                    txtWhere.Text.Trim() == "" &&
                    txtOrderBy.Text.Trim() == "" &&
                    txtGroupBy.Text.Trim() == "" &&
                    txtHaving.Text.Trim() == "")
                {
                    this._query.SqlToolType = SqlStrToolType.GraphTool;
                }
                else
                {
                    this._query.SqlToolType = SqlStrToolType.Manual;
                }
            }
            else
            {
                // Without the designer, the type is forced to Manual only when Select differs from
                // the stored SelectPart or any other part has text. Otherwise the existing
                // SqlToolType is kept.
                if ((this._query.Script == null ? "" : this._query.Script.SelectPart) != txtSelect.Text.Trim() ||
                    txtWhere.Text.Trim() != "" ||
                    txtOrderBy.Text.Trim() != "" ||
                    txtGroupBy.Text.Trim() != "" ||
                    txtHaving.Text.Trim() != ""
                    )
                {
                    this._query.SqlToolType = SqlStrToolType.Manual;
                }
            }
            
            // A Script setting gets a new SQLScript built from the boxes, with no separate From
            // part. Any other type, including ScriptID from an empty combo selection, stores only
            // the procedure name.
            if (_query.DataSourceType == DataSourceTypeEnum.Script)
            {
                this._query.Script = new SQLScript();
                this._query.Script.SelectPart = txtSelect.Text.Trim();
                this._query.Script.WherePart = txtWhere.Text.Trim();
                this._query.Script.OrderByPart = txtOrderBy.Text.Trim();
                this._query.Script.GroupByPart = txtGroupBy.Text.Trim();
                this._query.Script.HavingPart = txtHaving.Text.Trim();
            }
            else
            {
                this._query.ProcedureName = txtProcedureName.Text.Trim();
            }

            // Result columns are rebuilt from the DataView, so the grid's sort and filter state
            // set the order. DataType is non-null by the table rule, so the enum cast holds for
            // committed rows.
            foreach (System.Data.DataRowView row in (dgColumns.DataSource as DataView))
            {
                QueryResultColumn col = new QueryResultColumn((string)row["Name"], (DataTypeEnum)row["DataType"], row["DescriptionCN"].ToString());
                col.Description = row["DescriptionCN"].ToString();
                col.DescriptionCN = row["DescriptionCN"].ToString();
                col.DescriptionTW = row["DescriptionTW"].ToString();
                col.DescriptionUS = row["DescriptionUS"].ToString();
                this._query.QueryResultTable.Columns.Add(col);
            }
            // Parameters are rebuilt with their default value converted to the declared type.
            foreach (System.Data.DataRowView row in (dgParams.DataSource as DataView))
            {
                Parameter para = new Parameter((string)row["Name"], (DataTypeEnum)row["DataType"], null, "");
                // Blank text means an empty string for String parameters, and a null default (as
                // constructed) for other types. For example, an Int parameter with "  " keeps
                // null, while "42" is converted by DataTypeUtil.ConvertTo.
                string defaultValue = row["DefaultValue"] == System.DBNull.Value ? null : (string)row["DefaultValue"];
                if (defaultValue != null)
                {
                    if (defaultValue.Trim() == "" && para.DataType == DataTypeEnum.String)
                    {
                        para.DefaultValue = "";
                    }
                    else if (defaultValue.Trim() != "")
                    {
                        para.DefaultValue = DataTypeUtil.ConvertTo(defaultValue, para.DataType);
                    }
                }
                this._query.Parameters.Add(para);
            }

            // Filter conditions are rebuilt from the hidden filter grid's table. The description
            // columns default to "", which keeps the string casts from meeting DBNull.
            foreach (System.Data.DataRowView row in (dgFilters.DataSource as DataView))
            {
                // The constructor receives FilterName for both its first and second arguments. The
                // table's Content column is not read here.
                FilterCondition con = new FilterCondition((string)row["FilterName"], (string)row["FilterName"], (string)(row["DescriptionCN"]));
                con.Description = (string)(row["DescriptionCN"]);
                con.DescriptionCN = (string)(row["DescriptionCN"]);
                con.DescriptionTW = (string)(row["DescriptionTW"]);
                con.DescriptionUS = (string)(row["DescriptionUS"]);
                this._query.FilterConditions.Add(con);
            }
        }

        /// <summary>
        /// Validation shared by btnOk, btnCheck and btnRefresh. Each failure throws a plain
        /// Exception whose message the callers show to the user.
        /// </summary>
        private void CheckQuery()
        {
            if (txtQueryName.Text.Trim() == "")
            {
                throw new Exception("查询名称不能够为空!");
            }
            if (txtResultTableName.Text.Trim() == "")
            {
                throw new Exception("查询结果表名称不能够为空!");
            }
            DataSourceTypeEnum dsType = GetCurrentDataSourceType();
            if (dsType == DataSourceTypeEnum.Script)
            {
                if (txtSelect.Text.Trim() == "")
                {
                    throw new Exception("Sql脚本中Select部分不能够为空!");
                }
            }
            else
            {
                if (txtProcedureName.Text.Trim() == "")
                {
                    throw new Exception("存储过程名称不能够为空!");
                }
            }
            // Parameter defaults are checked by attempting the same conversion UpdateQueryInfo
            // performs. Any failure, including a bad cast, is reported under the parameter's name.
            DataTypeEnum dt;
            object defaultValue;
            foreach (System.Data.DataRowView row in (dgParams.DataSource as DataView))
            {
                try
                {
                    dt = (DataTypeEnum)row["DataType"];
                    defaultValue = row["DefaultValue"] == System.DBNull.Value ? null : row["DefaultValue"];
                    // Null or blank defaults are skipped, because UpdateQueryInfo and QueryData
                    // treat them as "no default".
                    if (defaultValue == null || defaultValue.ToString().Trim() == "")
                    {
                        continue;
                    }
                    DataTypeUtil.ConvertTo(defaultValue, dt);
                }
                catch
                {
                    throw new Exception(string.Format("参数{0}的默认值不正确!", row["Name"]));
                }
            }
        }

        /// <summary>
        /// Runs the current query once against BizDAEContext's UFData connection and returns the
        /// first result table, or null when the DataSet has no tables. It is used both to test the
        /// SQL and to read result column types.
        /// </summary>
        private System.Data.DataTable QueryData()
        {
            using (SqlConnection conn = new SqlConnection(BizDAEContext.Current.UFDataDBConnStr))
            {
                conn.Open();

                // SET ROWCOUNT applies to the session, so on this open connection the later fill
                // returns at most one row. That row is enough to read the column schema.
                SqlCommand comm = new SqlCommand("SET ROWCOUNT 1 ", conn);
                comm.ExecuteNonQuery();

                // GetSqlScript writes the form into _query before returning the text, so this call
                // updates the setting as a side effect.
                SqlDataAdapter adapter = new SqlDataAdapter(this.GetSqlScript(), conn);

                if (cbbSqlType.SelectedIndex == 0)
                {
                    adapter.SelectCommand.CommandType = CommandType.Text;
                }
                else if (cbbSqlType.SelectedIndex == 1)
                {
                    adapter.SelectCommand.CommandType = CommandType.StoredProcedure;
                }
                else
                {
                    throw new NotSupportedException();
                }
                // A timeout of 0 lets the command wait without limit.
                adapter.SelectCommand.CommandTimeout = 0;

                foreach (System.Data.DataRowView row in (dgParams.DataSource as DataView))
                {
                    try
                    {
                        SqlParameter para = new SqlParameter();
                        para.ParameterName = (string)row["Name"];
                        DataTypeEnum dt = (DataTypeEnum)row["DataType"];
                        // Same default rules as UpdateQueryInfo. A value still null afterwards
                        // falls back to DataTypeUtil.GetDefaultValue, so every parameter is sent
                        // with a value. For example, a Date parameter left blank gets that type's
                        // default.
                        string defaultValue = row["DefaultValue"] == System.DBNull.Value ? null : (string)row["DefaultValue"];
                        if (defaultValue != null)
                        {
                            if (defaultValue.Trim() == "" && dt == DataTypeEnum.String)
                            {
                                para.Value = "";
                            }
                            else if (defaultValue.Trim() != "")
                            {
                                para.Value = DataTypeUtil.ConvertTo(defaultValue, dt);
                            }
                        }
                        // Reached when the default was null, or blank for a non-String type.
                        if (para.Value == null)
                        {
                            para.Value = DataTypeUtil.GetDefaultValue(dt);
                        }

                        adapter.SelectCommand.Parameters.Add(para);
                    }
                    catch
                    {
                        throw new Exception(string.Format("参数{0}默认值设置错误！", (string)row["Name"]));
                    }
                }

                DataSet ds = new DataSet();
                adapter.Fill(ds);
                // Adapter.Fill opened no connection of its own, since the connection was already
                // open. The using block closes it on every path, including when an exception is
                // thrown.
                if (ds != null && ds.Tables != null && ds.Tables.Count > 0)
                {
                    return ds.Tables[0];
                }

                return null;
            }
        }

        /// <summary>
        /// Returns the command text for QueryData: the SQLScript's ToString for scripts, otherwise
        /// the procedure name. It first writes the controls into _query, without validation, so the
        /// text reflects the current edits.
        /// </summary>
        private string GetSqlScript()
        {
            this.UpdateQueryInfo(false);
            if (this._query.DataSourceType == DataSourceTypeEnum.Script)
            {
                return this._query.Script.ToString();
            }
            else
            {
                return this._query.ProcedureName;
            }
        }

        /// <summary>
        /// Replaces the result-column rows with one row per column of the fetched table, in fetch
        /// order. A description is carried over only when exactly one old row has the same name.
        /// </summary>
        private void UpdateColumns(DataTable table)
        {
            DataTable columns = (dgColumns.DataSource as DataView).Table;
            // The old rows are copied before clearing, so their descriptions can still be looked
            // up afterwards.
            DataTable tmpColumns = columns.Copy();
            columns.Clear();
            columns.AcceptChanges();

            object desc;
            string filter;
            DataRow[] rows;
            foreach (DataColumn column in table.Columns)
            {
                desc = "";
                // Single quotes are doubled for the DataTable filter syntax, so a column named
                // O'Id becomes the filter Name = 'O''Id'.
                filter = string.Format("Name = '{0}'", column.ColumnName.Replace("'", "''"));
                rows = tmpColumns.Select(filter);
                if (rows != null && rows.Length == 1)
                {
                    desc = rows[0]["DescriptionCN"];
                }

                // Only Name, DataType and DescriptionCN are given. The TW and US columns take
                // their "" defaults, so those descriptions are not carried over. The type comes
                // from the CLR type name, for example "Int32", parsed by DataTypeUtil.
                columns.Rows.Add(new object[] { column.ColumnName, DataTypeUtil.Parse(column.DataType.Name), desc });
            }
        }

        /// <summary>
        /// Maps combo index 0 to Script and index 1 to Procedure. No selection (-1) yields
        /// ScriptID, the same case ShowQueryInfo maps to -1.
        /// </summary>
        private DataSourceTypeEnum GetCurrentDataSourceType()
        {
            if (this.cbbSqlType.SelectedIndex == 0)
            {
                return DataSourceTypeEnum.Script;
            }
            else if (this.cbbSqlType.SelectedIndex == 1)
            {
                return DataSourceTypeEnum.Procedure;
            }
            return DataSourceTypeEnum.ScriptID;
        }

        /// <summary>
        /// Sets editability for derived controls. Unlike InitCtrlState, it leaves the grids enabled
        /// but read-only with add and delete blocked, and it does not touch btnOk, btnGraph or
        /// btn_RefreshParam.
        /// </summary>
        protected void SetAllControlValid(bool valid)
        {
            this.txtDescription.ReadOnly = !valid;
            this.txtDescriptionTW.ReadOnly = !valid;
            this.txtDescriptionUS.ReadOnly = !valid;
            this.txtFrom_Temp.ReadOnly = !valid;
            this.txtGroupBy.ReadOnly = !valid;
            this.txtHaving.ReadOnly = !valid;
            this.txtOrderBy.ReadOnly = !valid;
            this.txtProcedureName.ReadOnly = !valid;
            this.txtQueryName.ReadOnly = !valid;
            this.txtResultTableName.ReadOnly = !valid;
            this.txtSelect.ReadOnly = !valid;
            this.txtWhere.ReadOnly = !valid;
            this.btnRefresh.Enabled = valid;
            this.btnCheck.Enabled = valid;
            this.cbbSqlType.Enabled = valid;

            // ReadOnly together with the add/delete flags stops edits while still allowing
            // scrolling and selection.
            this.dgColumns.ReadOnly = !valid;
            this.dgColumns.AllowUserToAddRows = valid;
            this.dgColumns.AllowUserToDeleteRows = valid;

            this.dgParams.ReadOnly = !valid;
            this.dgParams.AllowUserToAddRows = valid;
            this.dgParams.AllowUserToDeleteRows = valid;

            this.dgFilters.ReadOnly = !valid;
            this.dgFilters.AllowUserToAddRows = valid;
            this.dgFilters.AllowUserToDeleteRows = valid;
        }

        /// <summary>
        /// Validates, then runs the query once; success shows a confirmation. Any failure, from
        /// validation or from SQL Server, is shown with the full exception text.
        /// </summary>
        private void btnCheck_Click(object sender, System.EventArgs e)
        {
            try
            {
                this.CheckQuery();
                QueryData();
                MessageBox.Show("检验完毕!", "", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString(), "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Runs the query and rebuilds the result-column grid from the returned schema. A null
        /// table leaves the grid unchanged.
        /// </summary>
        private void btnRefresh_Click(object sender, System.EventArgs e)
        {
            try
            {
                this.CheckQuery();
                System.Data.DataTable table = QueryData();
                if (table != null)
                {
                    this.UpdateColumns(table);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString(), "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Rebuilds tcSetting's pages for the selected type. Clearing first keeps pages from being
        /// added twice on repeated changes.
        /// </summary>
        private void cbbSqlType_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            DataSourceTypeEnum tmpType = this.GetCurrentDataSourceType();
            // tpFrom_Temp is never re-added here, so after the first type change the From page
            // stays hidden.
            this.tcSetting.TabPages.Clear();
            if (tmpType == DataSourceTypeEnum.Script)
            {
                // The graph and parameter-refresh buttons are toggled only for current-project
                // settings, which keeps InitCtrlState's disabled state for others.
                if (BizDAEContext.Current.BeCurrentProject(Query))
                {
                    this.btn_RefreshParam.Enabled = false;
                    this.btnGraph.Enabled = true;
                }
                this.tcSetting.TabPages.Add(this.tpSelect);
                this.tcSetting.TabPages.Add(this.tpWhere);
                this.tcSetting.TabPages.Add(this.tpGroupBy);
                this.tcSetting.TabPages.Add(this.tpHaving);
                this.tcSetting.TabPages.Add(this.tpOrderBy);
            }
            else
            {
                if (BizDAEContext.Current.BeCurrentProject(Query))
                {
                    this.btn_RefreshParam.Enabled = true;
                    this.btnGraph.Enabled = false;
                }
                this.tcSetting.TabPages.Add(this.tpProcedureName);
            }
        }

        /// <summary>
        /// On success the parent form closes with OK. On failure the message is shown and the form
        /// stays open for correction.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            try
            {
                // Validation runs inside this call before _query is modified.
                this.UpdateQueryInfo(true);
                this.ParentForm.DialogResult = DialogResult.OK;
                this.ParentForm.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// Closes the parent form with Cancel without writing anything into _query.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.ParentForm.DialogResult = DialogResult.Cancel;
            this.ParentForm.Close();
        }

        /// <summary>
        /// For procedures only, this reads the procedure's parameters from SQL Server and replaces
        /// the parameter grid's table. Existing default values and types in the grid are discarded.
        /// </summary>
        private void btn_RefreshParam_Click(object sender, EventArgs e)
        {
            DataSourceTypeEnum tmpType = this.GetCurrentDataSourceType();
            if (tmpType == DataSourceTypeEnum.Procedure)
            {

                System.Collections.ArrayList para = SQLSvrHelper.GetSPParams(BizDAEContext.Current.UFDataDBConnStr, this.txtProcedureName.Text.Trim());

                DataTable tmptable = new DataTable("Parameters");
                tmptable.Columns.Add("Name", typeof(System.String));
                tmptable.Columns.Add("FilterName", typeof(System.String));
                tmptable.Columns.Add("DataType", typeof(DataTypeEnum));
                tmptable.Columns.Add("DefaultValue", typeof(string));
                tmptable.Columns.Add("Content", typeof(string));
                tmptable.Columns.Add("Description", typeof(string));

                tmptable.Columns["Name"].Unique = true;
                tmptable.Columns["Name"].AllowDBNull = false;
                tmptable.Columns["FilterName"].Unique = true;
                tmptable.Columns["FilterName"].AllowDBNull = false;

                tmptable.Columns["DataType"].AllowDBNull = false;
                tmptable.Columns["DataType"].DefaultValue = DataTypeEnum.String;

                tmptable.Columns["DefaultValue"].DefaultValue = "";
                string filterName;
                foreach(SPParam p in para)
                {
                    // Derives a filter key from the parameter name, for example "@StartDate" gives
                    // "#PARA[StartDate]". It is kept in a hidden column that the grid does not
                    // display.
                    filterName = p.Name.Replace("@", "");
                    filterName = string.Format("#PARA[{0}]", filterName);
                    tmptable.Rows.Add(new object[] { p.Name,filterName,p.Type, "", p.Name, p.Name });
                }
                // The new table still has the Name, DataType and DefaultValue columns that
                // UpdateQueryInfo, CheckQuery and QueryData read. Duplicate names would have
                // thrown a ConstraintException while the rows were added.
                this.dgParams.DataSource = tmptable.DefaultView;
            }
        }

        /// <summary>
        /// Places the refresh button 78 px in from the right edge (75 px wide plus a 3 px gap) and
        /// fits the grid below the 29 px button row. A page too small to fit is left with the old
        /// position or height.
        /// </summary>
        private void tpParams_Resize(object sender, EventArgs e)
        {
            if ((this.tpParams.Width - 78) > 0)
            {
                this.btn_RefreshParam.Left = this.tpParams.Width - 78;
            }
            this.btn_RefreshParam.Top = 4;

            this.dgParams.Top = 29;
            this.dgParams.Width = this.tpParams.Width;
            if (this.tpParams.Height > this.dgParams.Top)
            {
                this.dgParams.Height = this.tpParams.Height - this.dgParams.Top;
            }
        }

        /// <summary>
        /// The designer document is created on first use and then reused, so each later opening
        /// works on the same instance.
        /// </summary>
        UFQueryDefineLib.ClsDocumentClass _SqlQueryDef;
        /// <summary>
        /// Set after the first graph designer run. From then on, UpdateQueryInfo and btnGraph_Click
        /// compare against _sqlInGraph instead of the stored SelectPart.
        /// </summary>
        bool bflag = false;
        /// <summary>
        /// Opens the graph designer, then writes the SQL it returns into txtSelect and records it
        /// as the graph-made text. The text is read whatever way the dialog was closed.
        /// </summary>
        private void btnGraph_Click(object sender, EventArgs e)
        {
            try
            {
                if (_SqlQueryDef == null)
                {
                    _SqlQueryDef = new UFQueryDefineLib.ClsDocumentClass();
                }
                string recName = this._query.Function.BusinessObject.SubNo;

                GraphForm frm=null;
                // The current Select text is handed to the designer only while it still counts as
                // graph-made. Otherwise the designer starts empty.
                if (!bflag)
                {
                    if (_query.SqlToolType == SqlStrToolType.GraphTool && this.txtSelect.Text.Trim() == _query.Script.SelectPart
                        && this.txtWhere.Text.Trim() == ""
                        && this.txtOrderBy.Text.Trim() == ""
                        && this.txtGroupBy.Text.Trim() == ""
                        && this.txtHaving.Text.Trim() == "")
                    {
                        frm = new GraphForm(_SqlQueryDef, recName, this.txtSelect.Text);
                    }
                    else
                    {
                        frm = new GraphForm(_SqlQueryDef, recName, "");
                    }
                       
                }
                else
                {
                    if (txtSelect.Text.Trim() == _sqlInGraph &&
                        txtWhere.Text.Trim() == "" &&
                        txtOrderBy.Text.Trim() == "" &&
                        txtGroupBy.Text.Trim() == "" &&
                        txtHaving.Text.Trim() == "")
                    {
                        frm = new GraphForm(_SqlQueryDef, recName, this.txtSelect.Text);
                    }
                    else
                    {
                        frm = new GraphForm(_SqlQueryDef, recName, "");
                    }
                }
                // This modal call blocks until the designer form closes. Any exception, here or
                // above, is shown as a warning and leaves txtSelect unchanged.
                frm.ShowDialog();
                string sql = "";
                // The SQL comes back through a ref argument and replaces whatever the Select box
                // held.
                _SqlQueryDef.GetSQLString(ref sql);
                this.txtSelect.Text = sql;
                this._sqlInGraph = sql.Trim();
                bflag = true;
                this.tcSetting.SelectTab(this.tpSelect);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Keeps btnGraph 6 px to the left of btnCheck and level with it, since btnCheck is
        /// anchored to the right edge and moves on resize.
        /// </summary>
        private void tpSql_Resize(object sender, EventArgs e)
        {
            if ((btnCheck.Left - btnGraph.Width - 6) > 0)
            {
                btnGraph.Left = btnCheck.Left - btnGraph.Width - 6;
            }
            btnGraph.Top = btnCheck.Top;
        }

        private void button1_Click( object sender, EventArgs e )
        {
            DataTable dt = ( dgFilters.DataSource as DataView ).Table;
            dt.Rows.Clear();

            string ppname, filterName;
            foreach ( System.Data.DataRowView row in ( dgParams.DataSource as DataView ) )
            {
                ppname = row[ "Name" ].ToString();
                // For example, "@Dept" gives FilterName and Content "#PARA[Dept]", and all three
                // descriptions "@Dept". Two parameters differing only by "@" would collide on the
                // unique FilterName and throw.
                if ( string.Compare( ppname, "@TableName", true ) != 0 && string.Compare( ppname, "@FilterString", true ) != 0 )
                {
                    filterName = string.Format( "#PARA[{0}]", ppname.Replace( "@", "" ) );
                    dt.Rows.Add( new object[] { filterName, filterName, ppname, ppname, ppname } );
                }
            }
        }
    }
}

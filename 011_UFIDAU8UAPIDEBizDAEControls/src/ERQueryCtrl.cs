/*
 * Edits one ERQuerySetting through a tabbed WinForms control. ShowQuerySetting copies the
 * setting's entities, relations, result columns, conditions, groups, sorts and row permissions
 * into DataTables of one DataSet bound to the grids. The toolbars and dialogs edit those tables,
 * and UpdateQueryInfo checks them and rebuilds the setting from their rows. Entities is the parent
 * table by alias, so renaming or deleting an entity carries into the dependent tables, and alias
 * edits are also rewritten into formulas, condition text and join settings. Each row carries a
 * project number, and BizDAEContext decides whether the current project may change it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using UFIDA.U8.UAP.Services;
using UFIDA.U8.UAP.Services.BizDAE;
using UFIDA.U8.UAP.Services.BizDAE.Authorizations;
using UFIDA.U8.UAP.Services.BizDAE.Elements;

namespace UFIDA.U8.UAP.IDE.BizDAE.Controls
{
    /// <summary>
    /// 查询元素设置控件
    /// </summary>
    public class ERQueryCtrl : System.Windows.Forms.UserControl
    {
		protected System.Windows.Forms.TabControl tcDetailInfo;
		protected System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Label label2;
		protected System.Windows.Forms.GroupBox groupBox1;
		protected System.Windows.Forms.TabPage tpRelation;
		private System.Windows.Forms.TextBox txtDescription;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.TextBox txtResultTableName;
		private System.Windows.Forms.TextBox txtQueryName;
		protected System.Windows.Forms.TabPage tpSort;
		protected System.Windows.Forms.TabPage tpCondition;
		protected System.Windows.Forms.TabPage tpGroup;
		protected System.Windows.Forms.TabPage tpGroupCondition;
		protected System.Windows.Forms.TabPage tpEntities;
		private System.Windows.Forms.ToolBar tbCol;
		private System.Windows.Forms.ToolBarButton tbbAddCol;
		private System.Windows.Forms.ToolBar tbSorts;
		private System.Windows.Forms.ToolBar tbGroups;
		private System.Windows.Forms.ToolBarButton tbbAddSort;
		private System.Windows.Forms.ToolBarButton tbbTopSort;
		private System.Windows.Forms.ToolBarButton tbbBottomSort;
		private System.Windows.Forms.ToolBarButton tbbUpSort;
		private System.Windows.Forms.ToolBarButton tbbDownSort;
		private System.Windows.Forms.ToolBarButton tbbAddGroup;
		private System.Windows.Forms.ToolBarButton tbbTopGroup;
		private System.Windows.Forms.ToolBarButton tbbUpGroup;
		private System.Windows.Forms.ToolBarButton tbbDownGroup;
		private System.Windows.Forms.ToolBarButton tbbBottomGroup;
		private System.Windows.Forms.ToolBar tbEntities;
		private System.Windows.Forms.ToolBarButton tbbAddEntities;
		private System.Windows.Forms.ToolBar tbRelations;
		private System.Windows.Forms.ToolBarButton tbbAddRelation;
        protected System.Windows.Forms.TabPage tpCol;
        protected System.Windows.Forms.TabPage tpCalcCol;
        private System.Windows.Forms.Label label4;
        private TextBox txtTopNum;
        protected TabPage tpRowAuthInfos;
        private ToolBar tbRowAuthInfo;
        private ToolBarButton tbbAddRowAuthInfo;
        private ToolBarButton tbbDeleteAuthInfo;
        private ToolBarButton tbbUpdate;
        private ToolBarButton tbbDeleteRelation;
        private ToolBarButton tbbDeleteEntity;
        private ToolBarButton tbbDeleteGroup;
        private ToolBarButton tbbDeleteSort;
        private ToolBarButton tbbDeleteColumns1;
        private ToolBarButton tbbToUpper;
        private ToolBarButton tbbToLower;
        /// <summary>
        /// Public and hidden by the designer; when shown, OK rebuilds the setting and closes the
        /// parent form, and Cancel closes it with a Cancel result.
        /// </summary>
        public Button btnOk;
        public Button btnCancel;
        private System.Windows.Forms.ImageList imageList1;
        private ToolBarButton tbbUpdateRelation;
        protected CheckBox cbDistinct;
        private System.Windows.Forms.DataGridView dgCol;
        private System.Windows.Forms.DataGridView dgCalcCol;
        private System.Windows.Forms.ToolBar tbCalcCol;
        private System.Windows.Forms.ToolBarButton tbbAddCalcCol;
        private System.Windows.Forms.ToolBarButton tbbDelCalcCol;
        private System.Windows.Forms.ToolBarButton tbbUpdateCalCol;
        private System.Windows.Forms.ToolBar tbCondition;
        private System.Windows.Forms.ToolBarButton tbbAddCondition;
        private System.Windows.Forms.ToolBarButton tbbUpdateCondition;
        private System.Windows.Forms.ToolBarButton tbbDelCondition;
        private System.Windows.Forms.DataGridView dgCondition;
        private System.Windows.Forms.DataGridView dgGroupCondition;
        private System.Windows.Forms.ToolBar tbGroupCondition;
        private System.Windows.Forms.ToolBarButton tbbAddGroupCondition;
        private System.Windows.Forms.ToolBarButton tbbUpdateGroupCondition;
        private System.Windows.Forms.ToolBarButton tbbDelGroupCondition;
        private System.Windows.Forms.DataGridView dgGroup;
        private System.Windows.Forms.DataGridView dgSort;
        protected System.Windows.Forms.DataGridView dgEntity;
        protected System.Windows.Forms.DataGridView dgRelation;
        private System.Windows.Forms.DataGridView dgRowAuth;
        private System.Windows.Forms.TextBox txtDescriptionUS;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txtDescriptionTW;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Button btnSync;
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// 修改和查看权限
        /// </summary>
        private bool _valid;
        /// <summary>
        /// The setting being edited. ShowQuerySetting reads it into the grids and GetQueryInfo
        /// clears and refills it from them, so it must be set before either runs.
        /// </summary>
        private ERQuerySetting _query;
        /// <summary>
        /// Assigning a setting only refreshes which header fields are editable; the grids keep
        /// their old content until ShowQuerySetting is called.
        /// </summary>
        public ERQuerySetting Query
        {
            set
            {
                _query = value;
                InitCtrlState();
            }
            get { return _query; }
        }
        /// <summary>
        /// Cache of looked-up entities keyed by data source id. A null lookup result is stored too,
        /// so it is not fetched again; the calc-column and condition dialogs, GetAllRowAuthInfo and
        /// btnSync read entities from here.
        /// </summary>
        private Dictionary<string, Entity> _entities;//实体列表

        /// <summary>
        /// 构造函数
        /// </summary>
        public ERQueryCtrl()
        {
            // The designer code must create the grids before the Init...Style methods below add
            // columns and event handlers to them.
            InitializeComponent();

            InitdgColStyle();
            InitdgCalcColStyle();
            // Called once for each condition grid: false sets up dgCondition, true sets up
            // dgGroupCondition.
            InitdgConditionStyle(false);
            InitdgConditionStyle(true);
            InitdgGroupStyle();
            InitdgSortStyle();
            InitdgRowAuthStyle();
            InitdgEntityStyle();
            InitdgRelationtyle();

            // Editing starts allowed and stays so until SetAllControlValid(false) is called.
            _valid = true;

            _entities = new Dictionary<string, Entity>();
            // Empty until an alias edit on the Entities table records the previous value in
            // Entity_ColumnChanging.
            _oldEntityAlias = "";
        }

        /// <summary>
        /// 初始化dgColumns1样式
        /// </summary>
        private void InitdgColStyle()
        {
            // Builds the property-column grid. Each column's DataPropertyName binds it to a field
            // of the Columns table from ColumnsToDataTable; fields with no grid column, such as
            // SourceType, CalcFormula and ProjectNo, stay out of sight because AutoGenerateColumns
            // is turned off.
            DataGridViewTextBoxColumn dgcolUIName = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn dgcolEntityAlias = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn dgcolPropertyName = new DataGridViewTextBoxColumn();
            DataGridViewComboBoxColumn dgcmbDataType = new DataGridViewComboBoxColumn();
            DataGridViewTextBoxColumn dgcolDescriptionCN = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn dgcolDescriptionTW = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn dgcolDescriptionUS = new DataGridViewTextBoxColumn();

            //dgcolUIName
            dgcolUIName.HeaderText = "结果列名称";
            dgcolUIName.Name = "Name";
            dgcolUIName.DataPropertyName = "Name";
            dgcolUIName.Width = 120;
            dgcolUIName.ReadOnly = false;

            //dgcolDataSourceAlias
            dgcolEntityAlias.HeaderText = "实体名称";
            dgcolEntityAlias.Name = "DataSourceAlias";
            dgcolEntityAlias.DataPropertyName = "DataSourceAlias";
            dgcolEntityAlias.Width = 140;
            // Entity alias and property name come from the chosen entity property, so they are
            // shown grey and locked; only result name, data type and descriptions can be typed.
            dgcolEntityAlias.DefaultCellStyle.BackColor = Color.LightGray;
            dgcolEntityAlias.ReadOnly = true;

            //dgcolPropertyName
            dgcolPropertyName.HeaderText = "属性名称";
            dgcolPropertyName.Name = "PropertyName";
            dgcolPropertyName.DataPropertyName = "PropertyName";
            dgcolPropertyName.Width = 120;
            dgcolPropertyName.DefaultCellStyle.BackColor = Color.LightGray;
            dgcolPropertyName.ReadOnly = true;

            //dgcmbDataType
            dgcmbDataType.DataSource = DataTypeUtil.DataTypeToTable();
            dgcmbDataType.Name = "DataType";
            dgcmbDataType.DisplayMember = "Name";
            dgcmbDataType.ValueMember = "DataType";
            dgcmbDataType.ValueType = typeof(int);
            dgcmbDataType.HeaderText = "数据类型";
            dgcmbDataType.DataPropertyName = "DataType";
            dgcmbDataType.Width = 75;
            dgcmbDataType.ReadOnly = false;
            dgcmbDataType.FlatStyle = FlatStyle.Popup;

            //dgcolDescriptionCN
            dgcolDescriptionCN.HeaderText = "描述信息（简体）";
            dgcolDescriptionCN.Name = "DescriptionCN";
            dgcolDescriptionCN.DataPropertyName = "DescriptionCN";
            dgcolDescriptionCN.Width = 150;
            dgcolDescriptionCN.ReadOnly = false;

            //dgcolDescriptionTW
            dgcolDescriptionTW.HeaderText = "描述信息（繁體）";
            dgcolDescriptionTW.Name = "DescriptionTW";
            dgcolDescriptionTW.DataPropertyName = "DescriptionTW";
            dgcolDescriptionTW.Width = 150;
            dgcolDescriptionTW.ReadOnly = false;

            //dgcolDescriptionUS
            dgcolDescriptionUS.HeaderText = "描述信息(English)";
            dgcolDescriptionUS.Name = "DescriptionUS";
            dgcolDescriptionUS.DataPropertyName = "DescriptionUS";
            dgcolDescriptionUS.Width = 150;
            dgcolDescriptionUS.ReadOnly = false;
            
            //dgCol
            dgCol.Columns.AddRange(new DataGridViewColumn[] { dgcolUIName, dgcolEntityAlias, dgcolPropertyName, dgcmbDataType, dgcolDescriptionCN, dgcolDescriptionTW, dgcolDescriptionUS});
            dgCol.AutoGenerateColumns = false;
            dgCol.RowHeadersWidth = 30;
            dgCol.ShowEditingIcon = true;
            // Typing into a selected cell starts editing, which raises CellBeginEdit, where rows
            // owned by another project are refused.
            dgCol.EditMode = DataGridViewEditMode.EditOnKeystroke;
            dgCol.SelectionMode = DataGridViewSelectionMode.FullRowSelect;


            dgCol.CellBeginEdit += new DataGridViewCellCancelEventHandler(this.dgColumns1_CellBeginEdit);
        }

        /// <summary>
        /// 初始化dgCalcCol样式
        /// </summary>
        private void InitdgCalcColStyle()
        {
            // Builds the calculated-column grid over the same Columns table, seen through a second
            // view. The grid starts read-only from the designer, so changes go through the formula
            // dialog opened by double-click or the update button.
            DataGridViewTextBoxColumn dgcolUIName = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn dgcolExpression = new DataGridViewTextBoxColumn();
            DataGridViewComboBoxColumn dgcmbDataType = new DataGridViewComboBoxColumn();
            DataGridViewTextBoxColumn dgcolDescriptionCN = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn dgcolDescriptionTW = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn dgcolDescriptionUS = new DataGridViewTextBoxColumn();

            dgcmbDataType.DataSource = DataTypeUtil.DataTypeToTable();
            dgcmbDataType.DisplayMember = "Name";
            dgcmbDataType.ValueMember = "DataType";
            dgcmbDataType.ValueType = typeof(int);
            
            dgcolUIName.HeaderText = "结果列名称";
            dgcolUIName.DataPropertyName = "Name";
            dgcolUIName.Width = 90;
            dgcolUIName.ReadOnly = false;

            dgcolExpression.HeaderText = "计算公式";
            // The formula text lives in CalcFormula; property columns carry an empty string there
            // so the table's non-null rule holds.
            dgcolExpression.DataPropertyName = "CalcFormula";
            dgcolExpression.Width = 250;
            dgcolExpression.ReadOnly = false;

            dgcmbDataType.HeaderText = "数据类型";
            dgcmbDataType.DataPropertyName = "DataType";
            dgcmbDataType.Width = 75;
            dgcmbDataType.ReadOnly = false;

            dgcolDescriptionCN.HeaderText = "描述信息（简体）";
            dgcolDescriptionCN.DataPropertyName = "DescriptionCN";
            dgcolDescriptionCN.Width = 150;
            dgcolDescriptionCN.ReadOnly = false;

            dgcolDescriptionTW.HeaderText = "描述信息（繁體）";
            dgcolDescriptionTW.DataPropertyName = "DescriptionTW";
            dgcolDescriptionTW.Width = 150;
            dgcolDescriptionTW.ReadOnly = false;

            dgcolDescriptionUS.HeaderText = "描述信息(English)";
            dgcolDescriptionUS.DataPropertyName = "DescriptionUS";
            dgcolDescriptionUS.Width = 150;
            dgcolDescriptionUS.ReadOnly = false;
            
            dgCalcCol.Columns.AddRange(new DataGridViewColumn[] { dgcolUIName, dgcolExpression, dgcmbDataType, dgcolDescriptionCN, dgcolDescriptionTW, dgcolDescriptionUS });
            dgCalcCol.AutoGenerateColumns = false;
            dgCalcCol.RowHeadersWidth = 30;
            dgCalcCol.ShowEditingIcon = true;
            dgCalcCol.EditMode = DataGridViewEditMode.EditOnKeystroke;
            dgCalcCol.SelectionMode = DataGridViewSelectionMode.FullRowSelect;


            // Double-click opens the same update dialog as the update toolbar button.
            this.dgCalcCol.CellDoubleClick += new DataGridViewCellEventHandler(this.dgCalcCol_CellDoubleClick);
        }

        /// <summary>
        /// 初始化dgCondition样式
        /// </summary>
        private void InitdgConditionStyle(bool beGroupCondition)
        {
            // Shared by both condition grids: one Content column over the Conditions or
            // GroupConditions table, with edits made through ConditionForm.
            DataGridViewTextBoxColumn dgcolCondition= new DataGridViewTextBoxColumn();

            dgcolCondition.HeaderText = "查询条件";
            dgcolCondition.DataPropertyName = "Content";
            dgcolCondition.Width = 500;
            dgcolCondition.ReadOnly = false;

            DataGridView dg = beGroupCondition ? dgGroupCondition : dgCondition;
            
            dg.Columns.AddRange(new DataGridViewColumn[] {dgcolCondition });
            dg.AutoGenerateColumns = false;
            dg.RowHeadersWidth = 30;
            dg.ShowEditingIcon = true;
            dg.EditMode = DataGridViewEditMode.EditOnKeystroke;
            dg.SelectionMode = DataGridViewSelectionMode.FullRowSelect;

            // Each grid gets its own double-click handler so UpdateCondition knows which table to
            // change.
            if (beGroupCondition)
            {
                dg.CellDoubleClick += new DataGridViewCellEventHandler(this.dgGroupCondition_CellDoubleClick);
            }
            else
            {
                dg.CellDoubleClick += new DataGridViewCellEventHandler(this.dgCondition_CellDoubleClick);
            }
            
        }

        /// <summary>
        /// 初始化dgGroup样式
        /// </summary>
        private void InitdgGroupStyle()
        {
            // Group rows show entity alias and property only; both are read-only, and rows are
            // added, removed or reordered through the group toolbar.
            DataGridViewTextBoxColumn dgcolEntityAlias= new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn colPropertyName = new DataGridViewTextBoxColumn();

            dgcolEntityAlias.HeaderText = "实体";
            dgcolEntityAlias.DataPropertyName = "DataSourceAlias";
            dgcolEntityAlias.Width = 200;
            dgcolEntityAlias.ReadOnly = true;
            // Header-click sorting is off so the view order stays the table order, which the move
            // buttons index into and which GetQueryInfo saves as the group order.
            dgcolEntityAlias.SortMode = DataGridViewColumnSortMode.NotSortable;

            colPropertyName.HeaderText = "属性";
            colPropertyName.DataPropertyName = "PropertyName";
            colPropertyName.Width = 200;
            colPropertyName.ReadOnly = true;
            colPropertyName.SortMode = DataGridViewColumnSortMode.NotSortable;

            dgGroup.Columns.AddRange(new DataGridViewColumn[] { dgcolEntityAlias, colPropertyName });
            dgGroup.AutoGenerateColumns = false;
            dgGroup.RowHeadersWidth = 30;
            dgGroup.ShowEditingIcon = true;
            dgGroup.EditMode = DataGridViewEditMode.EditOnKeystroke;
            dgGroup.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
        }

        /// <summary>
        /// 初始化dgSort样式
        /// </summary>
        private void InitdgSortStyle()
        {
            // Sort grid: alias and property are fixed once added and only the ascending or
            // descending value can be edited, subject to the project check in
            // dgSort_CellBeginEdit.
            DataGridViewTextBoxColumn dgcolEntityAlias = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn dgcolPropertyName = new DataGridViewTextBoxColumn();
            DataGridViewComboBoxColumn dgcolSortValue = new DataGridViewComboBoxColumn();

            dgcolEntityAlias.HeaderText = "数据源别名";
            dgcolEntityAlias.DataPropertyName = "DataSourceAlias";
            dgcolEntityAlias.Width = 120;
            dgcolEntityAlias.ReadOnly = true;
            dgcolEntityAlias.SortMode = DataGridViewColumnSortMode.NotSortable;

            dgcolPropertyName.HeaderText = "属性名称";
            dgcolPropertyName.DataPropertyName = "PropertyName";
            dgcolPropertyName.Width = 120;
            dgcolPropertyName.ReadOnly = true;
            dgcolPropertyName.SortMode = DataGridViewColumnSortMode.NotSortable;

            // Choices come from GetAllSortValue: Asc and Desc, shown by their enum names.
            dgcolSortValue.DataSource = GetAllSortValue();
            dgcolSortValue.DisplayMember = "Name";
            dgcolSortValue.ValueMember = "SortValue";
            dgcolSortValue.HeaderText = "排序值";
            dgcolSortValue.DataPropertyName = "SortValue";
            dgcolSortValue.Width = 75;
            dgcolSortValue.ReadOnly = false;
            // Sorting by header click is off for the same reason as in the group grid: row
            // position is the sort priority.
            dgcolSortValue.SortMode = DataGridViewColumnSortMode.NotSortable;

            dgSort.Columns.AddRange(new DataGridViewColumn[] { dgcolEntityAlias, dgcolPropertyName, dgcolSortValue });
            dgSort.AutoGenerateColumns = false;
            dgSort.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgSort.RowHeadersWidth = 30;

            dgSort.CellBeginEdit += new DataGridViewCellCancelEventHandler(this.dgSort_CellBeginEdit);
        }

        /// <summary>
        /// 初始化dgRowAuthStyle样式
        /// </summary>
        private void InitdgRowAuthStyle()
        {
            // Row-permission grid over RowAuthInfos. The business object and function ids sit in
            // hidden columns while their looked-up names are shown; the designer makes the grid
            // read-only and edits go through RowAuthInfoForm2.
            DataGridViewTextBoxColumn dgcolEntityAlias = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn dgcolPropertyName = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn dgcolAuthBusObId = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn dgcolAuthBusObName = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn dgcolAuthFunctionId = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn dgcolAuthFunctionName = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn dgcolAuthClassCode = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn dgcolAuthID = new DataGridViewTextBoxColumn();
            // Bound to NullIsAuthed, the flag copied to RowAuthInfo.NullIsAuthed when the setting
            // is rebuilt.
            DataGridViewCheckBoxColumn dgcolNullInAuthed = new DataGridViewCheckBoxColumn();

            dgcolAuthID.HeaderText = "权限ID";
            dgcolAuthID.DataPropertyName = "RowAuthID";
            dgcolAuthID.Width = 100;

            dgcolEntityAlias.HeaderText = "实体";
            dgcolEntityAlias.DataPropertyName = "DataSourceAlias";
            dgcolEntityAlias.Width = 120;

            dgcolPropertyName.HeaderText = "属性";
            dgcolPropertyName.DataPropertyName = "PropertyName";
            dgcolPropertyName.Width = 120;

            dgcolAuthBusObId.DataPropertyName = "AuthBusObId";
            dgcolAuthBusObId.Visible = false;

            dgcolAuthBusObName.HeaderText = "权限业务对象";
            dgcolAuthBusObName.DataPropertyName = "AuthBusObName";
            dgcolAuthBusObName.Width = 120;

            dgcolAuthClassCode.HeaderText = "权限分类编码";
            dgcolAuthClassCode.DataPropertyName = "AuthClassCode";
            dgcolAuthClassCode.Width = 120;

            dgcolAuthFunctionId.DataPropertyName = "AuthFunctionId";
            dgcolAuthFunctionId.Visible = false;

            dgcolAuthFunctionName.HeaderText = "权限功能";
            dgcolAuthFunctionName.DataPropertyName = "AuthFunctionName";
            dgcolAuthFunctionName.Width = 120;

            dgcolNullInAuthed.HeaderText = "允许空值";
            dgcolNullInAuthed.DataPropertyName = "NullIsAuthed";
            dgcolNullInAuthed.Width = 120;

            dgRowAuth.Columns.AddRange(new DataGridViewColumn[] { dgcolAuthID, dgcolEntityAlias, dgcolPropertyName, dgcolAuthBusObId, dgcolAuthBusObName, dgcolAuthFunctionId, dgcolAuthFunctionName, dgcolAuthClassCode, dgcolNullInAuthed });
            dgRowAuth.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgRowAuth.AutoGenerateColumns = false;
            dgRowAuth.RowHeadersWidth = 30;

            // Double-click opens the permission dialog for the clicked row via UpdateRowAuth.
            this.dgRowAuth.CellDoubleClick+=new DataGridViewCellEventHandler(this.dgRowAuth_CellDoubleClick);
        }

        /// <summary>
        /// 初始化dgEntity样式
        /// </summary>
        private void InitdgEntityStyle()
        {
            // Entity grid: only the alias column is editable, and renaming an alias there drives
            // the cascades and text rewrites set up in QueryToDataSet and EntitiesToDataTable.
            DataGridViewTextBoxColumn dgcolEntityAlias = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn dgcolEntityID = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn dgcolEntityName = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn dgcolDecriptionCN = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn dgcolDecriptionTW = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn dgcolDecriptionUS = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn dgcolProjectNo = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn dgcolSubNo = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn dgcolSubName = new DataGridViewTextBoxColumn();

            dgcolEntityAlias.HeaderText = "别名";
            dgcolEntityAlias.DataPropertyName = "DataSourceAlias";
            dgcolEntityAlias.Name = "DataSourceAlias";
            dgcolEntityAlias.Width = 150;

            dgcolEntityName.HeaderText = "实体";
            dgcolEntityName.DataPropertyName = "EntityName";
            dgcolEntityName.ReadOnly = true;
            dgcolEntityName.Width = 150;

            // EntityID is hidden but read by GetEntityAlias and by GetQueryInfo to rebuild the
            // data source references.
            dgcolEntityID.DataPropertyName = "EntityID";
            dgcolEntityID.Name = "EntityID";
            dgcolEntityID.ReadOnly = true;
            dgcolEntityID.Visible = false;

            dgcolDecriptionCN.HeaderText = "描述（简体）";
            dgcolDecriptionCN.DataPropertyName = "DescriptionCN";
            dgcolDecriptionCN.Width = 150;
            dgcolDecriptionCN.ReadOnly = true;

            dgcolDecriptionTW.HeaderText = "描述（繁體）";
            dgcolDecriptionTW.DataPropertyName = "DescriptionTW";
            dgcolDecriptionTW.Width = 150;
            dgcolDecriptionTW.ReadOnly = true;

            dgcolDecriptionUS.HeaderText = "描述(English)";
            dgcolDecriptionUS.DataPropertyName = "DescriptionUS";
            dgcolDecriptionUS.Width = 150;
            dgcolDecriptionUS.ReadOnly = true;

            dgcolProjectNo.HeaderText = "项目编码";
            dgcolProjectNo.DataPropertyName = "ProjectNo";
            dgcolProjectNo.ReadOnly = true;
            dgcolProjectNo.Width = 100;

            dgcolSubNo.HeaderText = "产品编码";
            dgcolSubNo.DataPropertyName = "SubNo";
            dgcolSubNo.ReadOnly = true;
            dgcolSubNo.Visible = false;

            dgcolSubName.HeaderText = "子产品名称";
            dgcolSubName.DataPropertyName = "SubName";
            dgcolSubName.ReadOnly = true;

            dgEntity.Columns.AddRange(new DataGridViewColumn[] { dgcolEntityAlias, dgcolEntityName, dgcolEntityID, dgcolDecriptionCN, dgcolDecriptionTW, dgcolDecriptionUS, dgcolProjectNo, dgcolSubNo, dgcolSubName });
            dgEntity.RowHeadersWidth = 30;
            dgEntity.AutoGenerateColumns = false;
            dgEntity.SelectionMode = DataGridViewSelectionMode.FullRowSelect;


            // Edits of an entity row owned by another project are cancelled in
            // dgEntity_CellBeginEdit.
            dgEntity.CellBeginEdit += new DataGridViewCellCancelEventHandler(this.dgEntity_CellBeginEdit);
        }

        /// <summary>
        /// 初始化dgRelaton样式
        /// </summary>
        private void InitdgRelationtyle()
        {
            // Relation grid: each visible field is read-only and changes go through RelationForm.
            DataGridViewTextBoxColumn dgcolEntityAlias = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn dgcolEntityProperty = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn dgcolRefEntityAlias = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn dgcolRefEntityPropertyName = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn dgcolCustomSetting = new DataGridViewTextBoxColumn();

            dgcolEntityAlias.HeaderText = "实体别名";
            dgcolEntityAlias.DataPropertyName = "DataSourceAlias";
            dgcolEntityAlias.ReadOnly = true;
            dgcolEntityAlias.Width = 120;

            dgcolEntityProperty.HeaderText = "属性";
            dgcolEntityProperty.DataPropertyName = "PropertyName";
            dgcolEntityProperty.ReadOnly = true;
            dgcolEntityProperty.Width = 120;

            dgcolRefEntityAlias.HeaderText = "引用实体别名";
            dgcolRefEntityAlias.DataPropertyName = "ReferenceDataSourceAlias";
            dgcolRefEntityAlias.ReadOnly = true;
            dgcolRefEntityAlias.Width = 120;

            dgcolRefEntityPropertyName.HeaderText = "引用属性名";
            dgcolRefEntityPropertyName.DataPropertyName = "ReferencePropertyName";
            dgcolRefEntityPropertyName.ReadOnly = true;
            dgcolRefEntityPropertyName.Width = 120;

            // Hidden column holding the RelationCustomSetting object itself, which UpdateRelation
            // and GetQueryInfo copy field by field and ERQueryCtrl_RowChanging edits in place.
            dgcolCustomSetting.DataPropertyName = "CustomSetting";
            dgcolCustomSetting.Visible = false;

            dgRelation.Columns.AddRange(new DataGridViewColumn[] { dgcolEntityAlias, dgcolEntityProperty, dgcolRefEntityAlias, dgcolRefEntityPropertyName, dgcolCustomSetting });
            dgRelation.AutoGenerateColumns = false;
            dgRelation.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgRelation.RowHeadersWidth = 30;


            dgRelation.CellDoubleClick += new DataGridViewCellEventHandler(this.dgRelation_CellDoubleClick);
        }

		/// <summary>
		/// 资源清理
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Disposes the designer container, which owns the image list, before the base control
			// disposes its child controls.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
        }

        #region 组件设计器生成的代码
        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ERQueryCtrl));
            this.tcDetailInfo = new System.Windows.Forms.TabControl();
            this.tpCol = new System.Windows.Forms.TabPage();
            this.dgCol = new System.Windows.Forms.DataGridView();
            this.tbCol = new System.Windows.Forms.ToolBar();
            this.tbbAddCol = new System.Windows.Forms.ToolBarButton();
            this.tbbDeleteColumns1 = new System.Windows.Forms.ToolBarButton();
            this.tbbToUpper = new System.Windows.Forms.ToolBarButton();
            this.tbbToLower = new System.Windows.Forms.ToolBarButton();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.tpCalcCol = new System.Windows.Forms.TabPage();
            this.dgCalcCol = new System.Windows.Forms.DataGridView();
            this.tbCalcCol = new System.Windows.Forms.ToolBar();
            this.tbbAddCalcCol = new System.Windows.Forms.ToolBarButton();
            this.tbbUpdateCalCol = new System.Windows.Forms.ToolBarButton();
            this.tbbDelCalcCol = new System.Windows.Forms.ToolBarButton();
            this.tpCondition = new System.Windows.Forms.TabPage();
            this.dgCondition = new System.Windows.Forms.DataGridView();
            this.tbCondition = new System.Windows.Forms.ToolBar();
            this.tbbAddCondition = new System.Windows.Forms.ToolBarButton();
            this.tbbUpdateCondition = new System.Windows.Forms.ToolBarButton();
            this.tbbDelCondition = new System.Windows.Forms.ToolBarButton();
            this.tpGroupCondition = new System.Windows.Forms.TabPage();
            this.dgGroupCondition = new System.Windows.Forms.DataGridView();
            this.tbGroupCondition = new System.Windows.Forms.ToolBar();
            this.tbbAddGroupCondition = new System.Windows.Forms.ToolBarButton();
            this.tbbUpdateGroupCondition = new System.Windows.Forms.ToolBarButton();
            this.tbbDelGroupCondition = new System.Windows.Forms.ToolBarButton();
            this.tpGroup = new System.Windows.Forms.TabPage();
            this.dgGroup = new System.Windows.Forms.DataGridView();
            this.tbGroups = new System.Windows.Forms.ToolBar();
            this.tbbAddGroup = new System.Windows.Forms.ToolBarButton();
            this.tbbDeleteGroup = new System.Windows.Forms.ToolBarButton();
            this.tbbTopGroup = new System.Windows.Forms.ToolBarButton();
            this.tbbUpGroup = new System.Windows.Forms.ToolBarButton();
            this.tbbDownGroup = new System.Windows.Forms.ToolBarButton();
            this.tbbBottomGroup = new System.Windows.Forms.ToolBarButton();
            this.tpSort = new System.Windows.Forms.TabPage();
            this.dgSort = new System.Windows.Forms.DataGridView();
            this.tbSorts = new System.Windows.Forms.ToolBar();
            this.tbbAddSort = new System.Windows.Forms.ToolBarButton();
            this.tbbDeleteSort = new System.Windows.Forms.ToolBarButton();
            this.tbbTopSort = new System.Windows.Forms.ToolBarButton();
            this.tbbUpSort = new System.Windows.Forms.ToolBarButton();
            this.tbbDownSort = new System.Windows.Forms.ToolBarButton();
            this.tbbBottomSort = new System.Windows.Forms.ToolBarButton();
            this.tpRowAuthInfos = new System.Windows.Forms.TabPage();
            this.dgRowAuth = new System.Windows.Forms.DataGridView();
            this.tbRowAuthInfo = new System.Windows.Forms.ToolBar();
            this.tbbAddRowAuthInfo = new System.Windows.Forms.ToolBarButton();
            this.tbbDeleteAuthInfo = new System.Windows.Forms.ToolBarButton();
            this.tbbUpdate = new System.Windows.Forms.ToolBarButton();
            this.tpEntities = new System.Windows.Forms.TabPage();
            this.dgEntity = new System.Windows.Forms.DataGridView();
            this.tbEntities = new System.Windows.Forms.ToolBar();
            this.tbbAddEntities = new System.Windows.Forms.ToolBarButton();
            this.tbbDeleteEntity = new System.Windows.Forms.ToolBarButton();
            this.tpRelation = new System.Windows.Forms.TabPage();
            this.dgRelation = new System.Windows.Forms.DataGridView();
            this.tbRelations = new System.Windows.Forms.ToolBar();
            this.tbbAddRelation = new System.Windows.Forms.ToolBarButton();
            this.tbbDeleteRelation = new System.Windows.Forms.ToolBarButton();
            this.tbbUpdateRelation = new System.Windows.Forms.ToolBarButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.txtDescriptionUS = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txtDescriptionTW = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.cbDistinct = new System.Windows.Forms.CheckBox();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.txtTopNum = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtQueryName = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtDescription = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txtResultTableName = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnSync = new System.Windows.Forms.Button();
            this.tcDetailInfo.SuspendLayout();
            this.tpCol.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgCol)).BeginInit();
            this.tpCalcCol.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgCalcCol)).BeginInit();
            this.tpCondition.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgCondition)).BeginInit();
            this.tpGroupCondition.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgGroupCondition)).BeginInit();
            this.tpGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgGroup)).BeginInit();
            this.tpSort.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgSort)).BeginInit();
            this.tpRowAuthInfos.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgRowAuth)).BeginInit();
            this.tpEntities.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgEntity)).BeginInit();
            this.tpRelation.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgRelation)).BeginInit();
            this.panel1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tcDetailInfo
            // 
            this.tcDetailInfo.Controls.Add(this.tpCol);
            this.tcDetailInfo.Controls.Add(this.tpCalcCol);
            this.tcDetailInfo.Controls.Add(this.tpCondition);
            this.tcDetailInfo.Controls.Add(this.tpGroupCondition);
            this.tcDetailInfo.Controls.Add(this.tpGroup);
            this.tcDetailInfo.Controls.Add(this.tpSort);
            this.tcDetailInfo.Controls.Add(this.tpRowAuthInfos);
            this.tcDetailInfo.Controls.Add(this.tpEntities);
            this.tcDetailInfo.Controls.Add(this.tpRelation);
            this.tcDetailInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tcDetailInfo.ItemSize = new System.Drawing.Size(20, 20);
            this.tcDetailInfo.Location = new System.Drawing.Point(3, 17);
            this.tcDetailInfo.Name = "tcDetailInfo";
            this.tcDetailInfo.Padding = new System.Drawing.Point(5, 3);
            this.tcDetailInfo.SelectedIndex = 0;
            this.tcDetailInfo.ShowToolTips = true;
            this.tcDetailInfo.Size = new System.Drawing.Size(664, 304);
            this.tcDetailInfo.TabIndex = 0;
            // 
            // tpCol
            // 
            this.tpCol.Controls.Add(this.btnSync);
            this.tpCol.Controls.Add(this.dgCol);
            this.tpCol.Controls.Add(this.tbCol);
            this.tpCol.Location = new System.Drawing.Point(4, 24);
            this.tpCol.Name = "tpCol";
            this.tpCol.Size = new System.Drawing.Size(656, 276);
            this.tpCol.TabIndex = 1;
            this.tpCol.Text = "属性列";
            this.tpCol.UseVisualStyleBackColor = true;
            // 
            // dgCol
            // 
            this.dgCol.AllowUserToAddRows = false;
            this.dgCol.AllowUserToDeleteRows = false;
            this.dgCol.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgCol.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgCol.Location = new System.Drawing.Point(0, 30);
            this.dgCol.Name = "dgCol";
            this.dgCol.RowTemplate.Height = 23;
            this.dgCol.Size = new System.Drawing.Size(656, 246);
            this.dgCol.TabIndex = 1;
            // 
            // tbCol
            // 
            this.tbCol.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
            this.tbCol.AutoSize = false;
            this.tbCol.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
            this.tbbAddCol,
            this.tbbDeleteColumns1,
            this.tbbToUpper,
            this.tbbToLower});
            this.tbCol.ButtonSize = new System.Drawing.Size(50, 22);
            this.tbCol.DropDownArrows = true;
            this.tbCol.ImageList = this.imageList1;
            this.tbCol.Location = new System.Drawing.Point(0, 0);
            this.tbCol.Name = "tbCol";
            this.tbCol.ShowToolTips = true;
            this.tbCol.Size = new System.Drawing.Size(656, 24);
            this.tbCol.TabIndex = 0;
            this.tbCol.TextAlign = System.Windows.Forms.ToolBarTextAlign.Right;
            this.tbCol.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.tbColumns1_ButtonClick);
            // 
            // tbbAddCol
            // 
            this.tbbAddCol.ImageIndex = 0;
            this.tbbAddCol.Name = "tbbAddCol";
            this.tbbAddCol.Text = "添加";
            // 
            // tbbDeleteColumns1
            // 
            this.tbbDeleteColumns1.ImageIndex = 1;
            this.tbbDeleteColumns1.Name = "tbbDeleteColumns1";
            this.tbbDeleteColumns1.Text = "删除";
            // 
            // tbbToUpper
            // 
            this.tbbToUpper.ImageIndex = 7;
            this.tbbToUpper.Name = "tbbToUpper";
            this.tbbToUpper.Text = "大写";
            // 
            // tbbToLower
            // 
            this.tbbToLower.ImageIndex = 7;
            this.tbbToLower.Name = "tbbToLower";
            this.tbbToLower.Text = "小写";
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "");
            this.imageList1.Images.SetKeyName(1, "");
            this.imageList1.Images.SetKeyName(2, "");
            this.imageList1.Images.SetKeyName(3, "");
            this.imageList1.Images.SetKeyName(4, "");
            this.imageList1.Images.SetKeyName(5, "");
            this.imageList1.Images.SetKeyName(6, "");
            this.imageList1.Images.SetKeyName(7, "");
            // 
            // tpCalcCol
            // 
            this.tpCalcCol.Controls.Add(this.dgCalcCol);
            this.tpCalcCol.Controls.Add(this.tbCalcCol);
            this.tpCalcCol.Location = new System.Drawing.Point(4, 24);
            this.tpCalcCol.Name = "tpCalcCol";
            this.tpCalcCol.Size = new System.Drawing.Size(656, 276);
            this.tpCalcCol.TabIndex = 2;
            this.tpCalcCol.Text = "计算列";
            this.tpCalcCol.UseVisualStyleBackColor = true;
            // 
            // dgCalcCol
            // 
            this.dgCalcCol.AllowUserToAddRows = false;
            this.dgCalcCol.AllowUserToDeleteRows = false;
            this.dgCalcCol.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgCalcCol.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgCalcCol.Location = new System.Drawing.Point(0, 24);
            this.dgCalcCol.Name = "dgCalcCol";
            this.dgCalcCol.ReadOnly = true;
            this.dgCalcCol.RowTemplate.Height = 23;
            this.dgCalcCol.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgCalcCol.Size = new System.Drawing.Size(656, 252);
            this.dgCalcCol.TabIndex = 0;
            // 
            // tbCalcCol
            // 
            this.tbCalcCol.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
            this.tbCalcCol.AutoSize = false;
            this.tbCalcCol.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
            this.tbbAddCalcCol,
            this.tbbUpdateCalCol,
            this.tbbDelCalcCol});
            this.tbCalcCol.ButtonSize = new System.Drawing.Size(50, 22);
            this.tbCalcCol.DropDownArrows = true;
            this.tbCalcCol.ImageList = this.imageList1;
            this.tbCalcCol.Location = new System.Drawing.Point(0, 0);
            this.tbCalcCol.Name = "tbCalcCol";
            this.tbCalcCol.ShowToolTips = true;
            this.tbCalcCol.Size = new System.Drawing.Size(656, 24);
            this.tbCalcCol.TabIndex = 1;
            this.tbCalcCol.TextAlign = System.Windows.Forms.ToolBarTextAlign.Right;
            this.tbCalcCol.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.tbCalcCol_ButtonClick);
            // 
            // tbbAddCalcCol
            // 
            this.tbbAddCalcCol.ImageIndex = 0;
            this.tbbAddCalcCol.Name = "tbbAddCalcCol";
            this.tbbAddCalcCol.Text = "添加";
            // 
            // tbbUpdateCalCol
            // 
            this.tbbUpdateCalCol.ImageIndex = 2;
            this.tbbUpdateCalCol.Name = "tbbUpdateCalCol";
            this.tbbUpdateCalCol.Text = "更新";
            // 
            // tbbDelCalcCol
            // 
            this.tbbDelCalcCol.ImageIndex = 1;
            this.tbbDelCalcCol.Name = "tbbDelCalcCol";
            this.tbbDelCalcCol.Text = "删除";
            // 
            // tpCondition
            // 
            this.tpCondition.Controls.Add(this.dgCondition);
            this.tpCondition.Controls.Add(this.tbCondition);
            this.tpCondition.Location = new System.Drawing.Point(4, 24);
            this.tpCondition.Name = "tpCondition";
            this.tpCondition.Size = new System.Drawing.Size(656, 276);
            this.tpCondition.TabIndex = 5;
            this.tpCondition.Text = "查询条件";
            this.tpCondition.UseVisualStyleBackColor = true;
            // 
            // dgCondition
            // 
            this.dgCondition.AllowUserToAddRows = false;
            this.dgCondition.AllowUserToDeleteRows = false;
            this.dgCondition.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgCondition.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgCondition.Location = new System.Drawing.Point(0, 24);
            this.dgCondition.Name = "dgCondition";
            this.dgCondition.ReadOnly = true;
            this.dgCondition.RowTemplate.Height = 23;
            this.dgCondition.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgCondition.Size = new System.Drawing.Size(656, 252);
            this.dgCondition.TabIndex = 3;
            // 
            // tbCondition
            // 
            this.tbCondition.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
            this.tbCondition.AutoSize = false;
            this.tbCondition.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
            this.tbbAddCondition,
            this.tbbUpdateCondition,
            this.tbbDelCondition});
            this.tbCondition.ButtonSize = new System.Drawing.Size(50, 22);
            this.tbCondition.DropDownArrows = true;
            this.tbCondition.ImageList = this.imageList1;
            this.tbCondition.Location = new System.Drawing.Point(0, 0);
            this.tbCondition.Name = "tbCondition";
            this.tbCondition.ShowToolTips = true;
            this.tbCondition.Size = new System.Drawing.Size(656, 24);
            this.tbCondition.TabIndex = 2;
            this.tbCondition.TextAlign = System.Windows.Forms.ToolBarTextAlign.Right;
            this.tbCondition.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.tbCondition_ButtonClick);
            // 
            // tbbAddCondition
            // 
            this.tbbAddCondition.ImageIndex = 0;
            this.tbbAddCondition.Name = "tbbAddCondition";
            this.tbbAddCondition.Text = "添加";
            // 
            // tbbUpdateCondition
            // 
            this.tbbUpdateCondition.ImageIndex = 2;
            this.tbbUpdateCondition.Name = "tbbUpdateCondition";
            this.tbbUpdateCondition.Text = "更新";
            // 
            // tbbDelCondition
            // 
            this.tbbDelCondition.ImageIndex = 1;
            this.tbbDelCondition.Name = "tbbDelCondition";
            this.tbbDelCondition.Text = "删除";
            // 
            // tpGroupCondition
            // 
            this.tpGroupCondition.Controls.Add(this.dgGroupCondition);
            this.tpGroupCondition.Controls.Add(this.tbGroupCondition);
            this.tpGroupCondition.Location = new System.Drawing.Point(4, 24);
            this.tpGroupCondition.Name = "tpGroupCondition";
            this.tpGroupCondition.Size = new System.Drawing.Size(656, 276);
            this.tpGroupCondition.TabIndex = 7;
            this.tpGroupCondition.Text = "组内查询条件";
            this.tpGroupCondition.UseVisualStyleBackColor = true;
            // 
            // dgGroupCondition
            // 
            this.dgGroupCondition.AllowUserToAddRows = false;
            this.dgGroupCondition.AllowUserToDeleteRows = false;
            this.dgGroupCondition.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgGroupCondition.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgGroupCondition.Location = new System.Drawing.Point(0, 24);
            this.dgGroupCondition.Name = "dgGroupCondition";
            this.dgGroupCondition.ReadOnly = true;
            this.dgGroupCondition.RowTemplate.Height = 23;
            this.dgGroupCondition.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgGroupCondition.Size = new System.Drawing.Size(656, 252);
            this.dgGroupCondition.TabIndex = 4;
            // 
            // tbGroupCondition
            // 
            this.tbGroupCondition.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
            this.tbGroupCondition.AutoSize = false;
            this.tbGroupCondition.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
            this.tbbAddGroupCondition,
            this.tbbUpdateGroupCondition,
            this.tbbDelGroupCondition});
            this.tbGroupCondition.ButtonSize = new System.Drawing.Size(50, 22);
            this.tbGroupCondition.DropDownArrows = true;
            this.tbGroupCondition.ImageList = this.imageList1;
            this.tbGroupCondition.Location = new System.Drawing.Point(0, 0);
            this.tbGroupCondition.Name = "tbGroupCondition";
            this.tbGroupCondition.ShowToolTips = true;
            this.tbGroupCondition.Size = new System.Drawing.Size(656, 24);
            this.tbGroupCondition.TabIndex = 3;
            this.tbGroupCondition.TextAlign = System.Windows.Forms.ToolBarTextAlign.Right;
            this.tbGroupCondition.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.tbGroupCondition_ButtonClick);
            // 
            // tbbAddGroupCondition
            // 
            this.tbbAddGroupCondition.ImageIndex = 0;
            this.tbbAddGroupCondition.Name = "tbbAddGroupCondition";
            this.tbbAddGroupCondition.Text = "添加";
            // 
            // tbbUpdateGroupCondition
            // 
            this.tbbUpdateGroupCondition.ImageIndex = 2;
            this.tbbUpdateGroupCondition.Name = "tbbUpdateGroupCondition";
            this.tbbUpdateGroupCondition.Text = "更新";
            // 
            // tbbDelGroupCondition
            // 
            this.tbbDelGroupCondition.ImageIndex = 1;
            this.tbbDelGroupCondition.Name = "tbbDelGroupCondition";
            this.tbbDelGroupCondition.Text = "删除";
            // 
            // tpGroup
            // 
            this.tpGroup.Controls.Add(this.dgGroup);
            this.tpGroup.Controls.Add(this.tbGroups);
            this.tpGroup.Location = new System.Drawing.Point(4, 24);
            this.tpGroup.Name = "tpGroup";
            this.tpGroup.Size = new System.Drawing.Size(656, 276);
            this.tpGroup.TabIndex = 6;
            this.tpGroup.Text = "分组";
            this.tpGroup.UseVisualStyleBackColor = true;
            // 
            // dgGroup
            // 
            this.dgGroup.AllowUserToAddRows = false;
            this.dgGroup.AllowUserToDeleteRows = false;
            this.dgGroup.AllowUserToOrderColumns = true;
            this.dgGroup.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgGroup.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgGroup.Location = new System.Drawing.Point(0, 24);
            this.dgGroup.Name = "dgGroup";
            this.dgGroup.RowTemplate.Height = 23;
            this.dgGroup.Size = new System.Drawing.Size(656, 252);
            this.dgGroup.TabIndex = 5;
            // 
            // tbGroups
            // 
            this.tbGroups.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
            this.tbGroups.AutoSize = false;
            this.tbGroups.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
            this.tbbAddGroup,
            this.tbbDeleteGroup,
            this.tbbTopGroup,
            this.tbbUpGroup,
            this.tbbDownGroup,
            this.tbbBottomGroup});
            this.tbGroups.ButtonSize = new System.Drawing.Size(50, 22);
            this.tbGroups.DropDownArrows = true;
            this.tbGroups.ImageList = this.imageList1;
            this.tbGroups.Location = new System.Drawing.Point(0, 0);
            this.tbGroups.Name = "tbGroups";
            this.tbGroups.ShowToolTips = true;
            this.tbGroups.Size = new System.Drawing.Size(656, 24);
            this.tbGroups.TabIndex = 4;
            this.tbGroups.TextAlign = System.Windows.Forms.ToolBarTextAlign.Right;
            this.tbGroups.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.tbGroups_ButtonClick);
            // 
            // tbbAddGroup
            // 
            this.tbbAddGroup.ImageIndex = 0;
            this.tbbAddGroup.Name = "tbbAddGroup";
            this.tbbAddGroup.Text = "添加";
            // 
            // tbbDeleteGroup
            // 
            this.tbbDeleteGroup.ImageIndex = 1;
            this.tbbDeleteGroup.Name = "tbbDeleteGroup";
            this.tbbDeleteGroup.Text = "删除";
            // 
            // tbbTopGroup
            // 
            this.tbbTopGroup.ImageIndex = 5;
            this.tbbTopGroup.Name = "tbbTopGroup";
            this.tbbTopGroup.Text = "顶部";
            // 
            // tbbUpGroup
            // 
            this.tbbUpGroup.ImageIndex = 4;
            this.tbbUpGroup.Name = "tbbUpGroup";
            this.tbbUpGroup.Text = "上移";
            // 
            // tbbDownGroup
            // 
            this.tbbDownGroup.ImageIndex = 3;
            this.tbbDownGroup.Name = "tbbDownGroup";
            this.tbbDownGroup.Text = "下移";
            // 
            // tbbBottomGroup
            // 
            this.tbbBottomGroup.ImageIndex = 6;
            this.tbbBottomGroup.Name = "tbbBottomGroup";
            this.tbbBottomGroup.Text = "底部";
            // 
            // tpSort
            // 
            this.tpSort.Controls.Add(this.dgSort);
            this.tpSort.Controls.Add(this.tbSorts);
            this.tpSort.Location = new System.Drawing.Point(4, 24);
            this.tpSort.Name = "tpSort";
            this.tpSort.Size = new System.Drawing.Size(656, 276);
            this.tpSort.TabIndex = 3;
            this.tpSort.Text = "排序";
            this.tpSort.UseVisualStyleBackColor = true;
            // 
            // dgSort
            // 
            this.dgSort.AllowUserToAddRows = false;
            this.dgSort.AllowUserToDeleteRows = false;
            this.dgSort.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgSort.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgSort.Location = new System.Drawing.Point(0, 24);
            this.dgSort.Name = "dgSort";
            this.dgSort.RowTemplate.Height = 23;
            this.dgSort.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgSort.Size = new System.Drawing.Size(656, 252);
            this.dgSort.TabIndex = 1;
            // 
            // tbSorts
            // 
            this.tbSorts.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
            this.tbSorts.AutoSize = false;
            this.tbSorts.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
            this.tbbAddSort,
            this.tbbDeleteSort,
            this.tbbTopSort,
            this.tbbUpSort,
            this.tbbDownSort,
            this.tbbBottomSort});
            this.tbSorts.ButtonSize = new System.Drawing.Size(50, 22);
            this.tbSorts.DropDownArrows = true;
            this.tbSorts.ImageList = this.imageList1;
            this.tbSorts.Location = new System.Drawing.Point(0, 0);
            this.tbSorts.Name = "tbSorts";
            this.tbSorts.ShowToolTips = true;
            this.tbSorts.Size = new System.Drawing.Size(656, 24);
            this.tbSorts.TabIndex = 0;
            this.tbSorts.TextAlign = System.Windows.Forms.ToolBarTextAlign.Right;
            this.tbSorts.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.tbSorts_ButtonClick);
            // 
            // tbbAddSort
            // 
            this.tbbAddSort.ImageIndex = 0;
            this.tbbAddSort.Name = "tbbAddSort";
            this.tbbAddSort.Text = "添加";
            // 
            // tbbDeleteSort
            // 
            this.tbbDeleteSort.ImageIndex = 1;
            this.tbbDeleteSort.Name = "tbbDeleteSort";
            this.tbbDeleteSort.Text = "删除";
            // 
            // tbbTopSort
            // 
            this.tbbTopSort.ImageIndex = 5;
            this.tbbTopSort.Name = "tbbTopSort";
            this.tbbTopSort.Text = "顶部";
            // 
            // tbbUpSort
            // 
            this.tbbUpSort.ImageIndex = 4;
            this.tbbUpSort.Name = "tbbUpSort";
            this.tbbUpSort.Text = "上移";
            // 
            // tbbDownSort
            // 
            this.tbbDownSort.ImageIndex = 3;
            this.tbbDownSort.Name = "tbbDownSort";
            this.tbbDownSort.Text = "下移";
            // 
            // tbbBottomSort
            // 
            this.tbbBottomSort.ImageIndex = 6;
            this.tbbBottomSort.Name = "tbbBottomSort";
            this.tbbBottomSort.Text = "底部";
            // 
            // tpRowAuthInfos
            // 
            this.tpRowAuthInfos.Controls.Add(this.dgRowAuth);
            this.tpRowAuthInfos.Controls.Add(this.tbRowAuthInfo);
            this.tpRowAuthInfos.Location = new System.Drawing.Point(4, 24);
            this.tpRowAuthInfos.Name = "tpRowAuthInfos";
            this.tpRowAuthInfos.Size = new System.Drawing.Size(656, 276);
            this.tpRowAuthInfos.TabIndex = 8;
            this.tpRowAuthInfos.Text = "行数据权限";
            this.tpRowAuthInfos.UseVisualStyleBackColor = true;
            // 
            // dgRowAuth
            // 
            this.dgRowAuth.AllowUserToAddRows = false;
            this.dgRowAuth.AllowUserToDeleteRows = false;
            this.dgRowAuth.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgRowAuth.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgRowAuth.Location = new System.Drawing.Point(0, 24);
            this.dgRowAuth.Name = "dgRowAuth";
            this.dgRowAuth.ReadOnly = true;
            this.dgRowAuth.RowTemplate.Height = 23;
            this.dgRowAuth.Size = new System.Drawing.Size(656, 252);
            this.dgRowAuth.TabIndex = 5;
            // 
            // tbRowAuthInfo
            // 
            this.tbRowAuthInfo.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
            this.tbRowAuthInfo.AutoSize = false;
            this.tbRowAuthInfo.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
            this.tbbAddRowAuthInfo,
            this.tbbDeleteAuthInfo,
            this.tbbUpdate});
            this.tbRowAuthInfo.ButtonSize = new System.Drawing.Size(50, 22);
            this.tbRowAuthInfo.DropDownArrows = true;
            this.tbRowAuthInfo.ImageList = this.imageList1;
            this.tbRowAuthInfo.Location = new System.Drawing.Point(0, 0);
            this.tbRowAuthInfo.Name = "tbRowAuthInfo";
            this.tbRowAuthInfo.ShowToolTips = true;
            this.tbRowAuthInfo.Size = new System.Drawing.Size(656, 24);
            this.tbRowAuthInfo.TabIndex = 4;
            this.tbRowAuthInfo.TextAlign = System.Windows.Forms.ToolBarTextAlign.Right;
            this.tbRowAuthInfo.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.tbRowAuthInfo_ButtonClick);
            // 
            // tbbAddRowAuthInfo
            // 
            this.tbbAddRowAuthInfo.ImageIndex = 0;
            this.tbbAddRowAuthInfo.Name = "tbbAddRowAuthInfo";
            this.tbbAddRowAuthInfo.Text = "启用";
            // 
            // tbbDeleteAuthInfo
            // 
            this.tbbDeleteAuthInfo.ImageIndex = 1;
            this.tbbDeleteAuthInfo.Name = "tbbDeleteAuthInfo";
            this.tbbDeleteAuthInfo.Text = "删除";
            // 
            // tbbUpdate
            // 
            this.tbbUpdate.ImageIndex = 2;
            this.tbbUpdate.Name = "tbbUpdate";
            this.tbbUpdate.Text = "编辑";
            // 
            // tpEntities
            // 
            this.tpEntities.Controls.Add(this.dgEntity);
            this.tpEntities.Controls.Add(this.tbEntities);
            this.tpEntities.Location = new System.Drawing.Point(4, 24);
            this.tpEntities.Name = "tpEntities";
            this.tpEntities.Size = new System.Drawing.Size(656, 276);
            this.tpEntities.TabIndex = 0;
            this.tpEntities.Text = "关联实体";
            this.tpEntities.UseVisualStyleBackColor = true;
            // 
            // dgEntity
            // 
            this.dgEntity.AllowUserToAddRows = false;
            this.dgEntity.AllowUserToDeleteRows = false;
            this.dgEntity.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgEntity.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgEntity.Location = new System.Drawing.Point(0, 24);
            this.dgEntity.Name = "dgEntity";
            this.dgEntity.RowTemplate.Height = 23;
            this.dgEntity.Size = new System.Drawing.Size(656, 252);
            this.dgEntity.TabIndex = 1;
            // 
            // tbEntities
            // 
            this.tbEntities.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
            this.tbEntities.AutoSize = false;
            this.tbEntities.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
            this.tbbAddEntities,
            this.tbbDeleteEntity});
            this.tbEntities.ButtonSize = new System.Drawing.Size(50, 22);
            this.tbEntities.DropDownArrows = true;
            this.tbEntities.ImageList = this.imageList1;
            this.tbEntities.Location = new System.Drawing.Point(0, 0);
            this.tbEntities.Name = "tbEntities";
            this.tbEntities.ShowToolTips = true;
            this.tbEntities.Size = new System.Drawing.Size(656, 24);
            this.tbEntities.TabIndex = 0;
            this.tbEntities.TextAlign = System.Windows.Forms.ToolBarTextAlign.Right;
            this.tbEntities.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.tbEntities_ButtonClick);
            // 
            // tbbAddEntities
            // 
            this.tbbAddEntities.ImageIndex = 0;
            this.tbbAddEntities.Name = "tbbAddEntities";
            this.tbbAddEntities.Text = "添加";
            // 
            // tbbDeleteEntity
            // 
            this.tbbDeleteEntity.ImageIndex = 1;
            this.tbbDeleteEntity.Name = "tbbDeleteEntity";
            this.tbbDeleteEntity.Text = "删除";
            // 
            // tpRelation
            // 
            this.tpRelation.Controls.Add(this.dgRelation);
            this.tpRelation.Controls.Add(this.tbRelations);
            this.tpRelation.Location = new System.Drawing.Point(4, 24);
            this.tpRelation.Name = "tpRelation";
            this.tpRelation.Size = new System.Drawing.Size(656, 276);
            this.tpRelation.TabIndex = 4;
            this.tpRelation.Text = "实体关系";
            this.tpRelation.UseVisualStyleBackColor = true;
            // 
            // dgRelation
            // 
            this.dgRelation.AllowUserToAddRows = false;
            this.dgRelation.AllowUserToDeleteRows = false;
            this.dgRelation.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgRelation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgRelation.Location = new System.Drawing.Point(0, 24);
            this.dgRelation.Name = "dgRelation";
            this.dgRelation.ReadOnly = true;
            this.dgRelation.RowTemplate.Height = 23;
            this.dgRelation.Size = new System.Drawing.Size(656, 252);
            this.dgRelation.TabIndex = 4;
            // 
            // tbRelations
            // 
            this.tbRelations.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
            this.tbRelations.AutoSize = false;
            this.tbRelations.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
            this.tbbAddRelation,
            this.tbbDeleteRelation,
            this.tbbUpdateRelation});
            this.tbRelations.ButtonSize = new System.Drawing.Size(50, 22);
            this.tbRelations.DropDownArrows = true;
            this.tbRelations.ImageList = this.imageList1;
            this.tbRelations.Location = new System.Drawing.Point(0, 0);
            this.tbRelations.Name = "tbRelations";
            this.tbRelations.ShowToolTips = true;
            this.tbRelations.Size = new System.Drawing.Size(656, 24);
            this.tbRelations.TabIndex = 3;
            this.tbRelations.TextAlign = System.Windows.Forms.ToolBarTextAlign.Right;
            this.tbRelations.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.tbRelations_ButtonClick);
            // 
            // tbbAddRelation
            // 
            this.tbbAddRelation.ImageIndex = 0;
            this.tbbAddRelation.Name = "tbbAddRelation";
            this.tbbAddRelation.Text = "添加";
            // 
            // tbbDeleteRelation
            // 
            this.tbbDeleteRelation.ImageIndex = 1;
            this.tbbDeleteRelation.Name = "tbbDeleteRelation";
            this.tbbDeleteRelation.Text = "删除";
            // 
            // tbbUpdateRelation
            // 
            this.tbbUpdateRelation.ImageIndex = 2;
            this.tbbUpdateRelation.Name = "tbbUpdateRelation";
            this.tbbUpdateRelation.Text = "更新";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.txtDescriptionUS);
            this.panel1.Controls.Add(this.label6);
            this.panel1.Controls.Add(this.txtDescriptionTW);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.cbDistinct);
            this.panel1.Controls.Add(this.btnCancel);
            this.panel1.Controls.Add(this.btnOk);
            this.panel1.Controls.Add(this.txtTopNum);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.txtQueryName);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.txtDescription);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.txtResultTableName);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(670, 143);
            this.panel1.TabIndex = 0;
            // 
            // txtDescriptionUS
            // 
            this.txtDescriptionUS.Location = new System.Drawing.Point(112, 116);
            this.txtDescriptionUS.Name = "txtDescriptionUS";
            this.txtDescriptionUS.Size = new System.Drawing.Size(434, 21);
            this.txtDescriptionUS.TabIndex = 13;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(6, 118);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(107, 12);
            this.label6.TabIndex = 14;
            this.label6.Text = "描述信息(English)";
            // 
            // txtDescriptionTW
            // 
            this.txtDescriptionTW.Location = new System.Drawing.Point(112, 89);
            this.txtDescriptionTW.Name = "txtDescriptionTW";
            this.txtDescriptionTW.Size = new System.Drawing.Size(434, 21);
            this.txtDescriptionTW.TabIndex = 11;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(6, 91);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(101, 12);
            this.label5.TabIndex = 12;
            this.label5.Text = "描述信息（繁體）";
            // 
            // cbDistinct
            // 
            this.cbDistinct.Location = new System.Drawing.Point(392, 38);
            this.cbDistinct.Name = "cbDistinct";
            this.cbDistinct.Size = new System.Drawing.Size(158, 17);
            this.cbDistinct.TabIndex = 10;
            this.cbDistinct.Text = "禁止行数据重复";
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.Location = new System.Drawing.Point(586, 36);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "取消";
            this.btnCancel.Visible = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOk.Location = new System.Drawing.Point(586, 8);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 4;
            this.btnOk.Text = "确定";
            this.btnOk.Visible = false;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // txtTopNum
            // 
            this.txtTopNum.Location = new System.Drawing.Point(458, 8);
            this.txtTopNum.Name = "txtTopNum";
            this.txtTopNum.Size = new System.Drawing.Size(88, 21);
            this.txtTopNum.TabIndex = 1;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(390, 10);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(59, 12);
            this.label4.TabIndex = 9;
            this.label4.Text = "返回行数:";
            // 
            // txtQueryName
            // 
            this.txtQueryName.Location = new System.Drawing.Point(112, 8);
            this.txtQueryName.Name = "txtQueryName";
            this.txtQueryName.Size = new System.Drawing.Size(254, 21);
            this.txtQueryName.TabIndex = 0;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(6, 10);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(53, 12);
            this.label3.TabIndex = 6;
            this.label3.Text = "查询名称";
            // 
            // txtDescription
            // 
            this.txtDescription.Location = new System.Drawing.Point(112, 62);
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.Size = new System.Drawing.Size(434, 21);
            this.txtDescription.TabIndex = 3;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 64);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(101, 12);
            this.label1.TabIndex = 8;
            this.label1.Text = "描述信息（简体）";
            // 
            // txtResultTableName
            // 
            this.txtResultTableName.Location = new System.Drawing.Point(112, 36);
            this.txtResultTableName.Name = "txtResultTableName";
            this.txtResultTableName.Size = new System.Drawing.Size(254, 21);
            this.txtResultTableName.TabIndex = 2;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 38);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(89, 12);
            this.label2.TabIndex = 7;
            this.label2.Text = "结果数据表名称";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.tcDetailInfo);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(0, 143);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(670, 324);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "查询设置";
            // 
            // btnSync
            // 
            this.btnSync.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSync.Location = new System.Drawing.Point(579, 4);
            this.btnSync.Name = "btnSync";
            this.btnSync.Size = new System.Drawing.Size(74, 21);
            this.btnSync.TabIndex = 2;
            this.btnSync.Text = "更新描述";
            this.btnSync.UseVisualStyleBackColor = true;
            this.btnSync.Click += new System.EventHandler(this.btnSync_Click);
            // 
            // ERQueryCtrl
            // 
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.panel1);
            this.Name = "ERQueryCtrl";
            this.Size = new System.Drawing.Size(670, 467);
            this.tcDetailInfo.ResumeLayout(false);
            this.tpCol.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgCol)).EndInit();
            this.tpCalcCol.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgCalcCol)).EndInit();
            this.tpCondition.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgCondition)).EndInit();
            this.tpGroupCondition.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgGroupCondition)).EndInit();
            this.tpGroup.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgGroup)).EndInit();
            this.tpSort.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgSort)).EndInit();
            this.tpRowAuthInfos.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgRowAuth)).EndInit();
            this.tpEntities.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgEntity)).EndInit();
            this.tpRelation.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgRelation)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion


        /// <summary>
        /// Alias an entity row had just before its DataSourceAlias changed; set by
        /// Entity_ColumnChanging and read by Entity_ColumnChanged to build the old-to-new map.
        /// </summary>
        private string _oldEntityAlias;

        /// <summary>
        /// Business object id to display name, loaded once by GetAuthInfos; an id with no entry
        /// shows as empty text.
        /// </summary>
        private Hashtable _htAuthBusObs;
        /// <summary>
        /// Function id to display name, loaded together with _htAuthBusObs.
        /// </summary>
        private Hashtable _htAuthFunctions;


        #region 数据结构转换

        /// <summary>
        /// 初始化界面状态
        /// </summary>
        private void InitCtrlState()
        {
            // Locks the header fields when the setting does not belong to the current project.
            // Unlike SetAllControlValid it leaves _valid, the toolbars and the grids unchanged.
            bool valid = BizDAEContext.Current.BeCurrentProject(_query);
            txtDescription.ReadOnly = !valid;
            txtDescriptionTW.ReadOnly = !valid;
            txtDescriptionUS.ReadOnly = !valid;
            txtQueryName.ReadOnly = !valid;
            txtResultTableName.ReadOnly = !valid;
            txtTopNum.ReadOnly = !valid;
            cbDistinct.Enabled = valid;
        }

        /// <summary>
        /// 获得所有排序值
        /// </summary>
        /// <returns></returns>
        private DataTable GetAllSortValue()
        {
            // Lookup table for the sort combo: Name holds the enum name and SortValue the enum
            // value, one row each for Asc and Desc.
            DataTable dtSortValue = new DataTable("Sorts");
            dtSortValue.Columns.Add("Name", typeof(string));
            dtSortValue.Columns.Add("SortValue", typeof(int));
            dtSortValue.Rows.Add(new object[] { SortValueEnum.Asc.ToString(), SortValueEnum.Asc });
            dtSortValue.Rows.Add(new object[] { SortValueEnum.Desc.ToString(), SortValueEnum.Desc });

            return dtSortValue;
        }

        /// <summary>
        /// 显示查询配置信息
        /// </summary>
        public void ShowQuerySetting()
        {
            // The name lookups are loaded on the first call only; RowAuthInfoToDataTable, reached
            // through QueryToDataSet below, needs them.
            if (_htAuthBusObs == null)
            {
                GetAuthInfos();
            }

            txtDescription.Text = _query.DescriptionCN;
            txtDescriptionTW.Text = _query.DescriptionTW;
            txtDescriptionUS.Text = _query.DescriptionUS;
            txtQueryName.Text = _query.Name;
            cbDistinct.Checked = _query.Distinct;
            txtResultTableName.Text = _query.QueryResultTable.Name;

            // A TopNum of -1 or less shows an empty box, matching GetQueryInfo, which stores -1
            // for a blank box; 0 and above show as numbers.
            if(_query.TopNum > -1)
            {
                txtTopNum.Text = _query.TopNum.ToString();
            }
            else
            {
                txtTopNum.Text = "";
            }
            
            // Each call builds a new DataSet from the setting, so grid edits not yet written back
            // by UpdateQueryInfo are replaced.
            DataSet ds = QueryToDataSet();
            DataView dvCol = new DataView(ds.Tables["Columns"]);
            // Property and calculated columns share the Columns table; two views split it by
            // SourceType, so both grids write into one table and one unique Name rule spans both.
            dvCol.RowFilter = string.Format("SourceType = {0} ", (int)ERColumnSourceTypeEnum.Property);
            dvCol.AllowDelete = true;
            dvCol.AllowNew = false;
            dgCol.DataSource = dvCol;

            DataView dvCalcCol = new DataView(ds.Tables["Columns"]);
            dvCalcCol.RowFilter = string.Format("SourceType = {0} ", (int)ERColumnSourceTypeEnum.CalculateFormula);
            dvCalcCol.AllowDelete = true;
            dvCalcCol.AllowNew = true;
            dgCalcCol.DataSource = dvCalcCol;

            // The other grids bind to each table's DefaultView, which carries the filters and
            // permissions set in QueryToDataSet.
            dgCondition.DataSource = ds.Tables["Conditions"].DefaultView;
            dgSort.DataSource = ds.Tables["Sorts"].DefaultView;
            dgGroup.DataSource = ds.Tables["Groups"].DefaultView;
            dgGroupCondition.DataSource = ds.Tables["GroupConditions"].DefaultView;
            dgEntity.DataSource = ds.Tables["Entities"].DefaultView;
            dgRelation.DataSource = ds.Tables["Relations"].DefaultView;
            dgRowAuth.DataSource = ds.Tables["RowAuthInfos"].DefaultView;

            SetBtnAddRowAuthEnable();
        }

        /// <summary>
        /// 初始化各元素配置信息
        /// </summary>
        protected void SetAllControlValid(bool valid)
        {
            // Turns editing on or off for the control: header fields, the toolbars and grids
            // listed here, and the _valid flag checked by the cell handlers.
            _valid = valid;
            txtDescription.ReadOnly = !valid;
            txtDescriptionTW.ReadOnly = !valid;
            txtDescriptionUS.ReadOnly = !valid;
            txtQueryName.ReadOnly = !valid;
            txtResultTableName.ReadOnly = !valid;
            txtTopNum.ReadOnly = !valid;
            cbDistinct.Enabled = valid;

            // With a toolbar disabled its add, delete, move and update buttons cannot be clicked.
            tbCol.Enabled = valid;
            tbCalcCol.Enabled = valid;
            tbCondition.Enabled = valid;
            tbGroupCondition.Enabled = valid;
            tbGroups.Enabled = valid;
            tbRelations.Enabled = valid;
            tbRowAuthInfo.Enabled = valid;
            tbSorts.Enabled = valid;

            dgCalcCol.ReadOnly = !valid;
            dgCol.ReadOnly = !valid;
            dgCondition.ReadOnly = !valid;
            dgEntity.ReadOnly = !valid;
            dgGroup.ReadOnly = !valid;
            dgGroupCondition.ReadOnly = !valid;
            dgRelation.ReadOnly = !valid;
            dgRowAuth.ReadOnly = !valid;
            dgSort.ReadOnly = !valid;
        }

        /// <summary>
        /// 查询信息对象转换为DataSet
        /// </summary>
        /// <returns></returns>
        private DataSet QueryToDataSet()
        {
            // Builds one DataSet holding eight tables so they can be tied together by entity
            // alias.
            DataSet ds = new DataSet("QuerySetting");
            ds.Tables.Add(ColumnsToDataTable());
            ds.Tables.Add(ConditionsToDataTable(false));
            ds.Tables.Add(SortsToDataTable());
            ds.Tables.Add(GroupsToDataTable());
            ds.Tables.Add(ConditionsToDataTable(true));
            ds.Tables.Add(EntitiesToDataTable());
            ds.Tables.Add(RelationsToDataTable());
            ds.Tables.Add(RowAuthInfoToDataTable());

            //设置关系
            ds.Relations.Add(ds.Tables["Entities"].Columns["DataSourceAlias"], ds.Tables["Sorts"].Columns["DataSourceAlias"]);
            // Each relation here, like the one just above, makes the Entities alias the parent of
            // a child alias column. With the default constraints a child row needs a matching
            // entity alias, renaming an alias carries the new value into child rows, and deleting
            // an entity removes its child rows.
            ds.Relations.Add(ds.Tables["Entities"].Columns["DataSourceAlias"], ds.Tables["Groups"].Columns["DataSourceAlias"]);
            ds.Relations.Add(ds.Tables["Entities"].Columns["DataSourceAlias"], ds.Tables["Columns"].Columns["DataSourceAlias"]);
            ds.Relations.Add(ds.Tables["Entities"].Columns["DataSourceAlias"], ds.Tables["Relations"].Columns["DataSourceAlias"]);
            // Relations are tied to entities twice, once by their own alias and once by the
            // referenced alias, so a rename or delete reaches both ends of a join.
            ds.Relations.Add(ds.Tables["Entities"].Columns["DataSourceAlias"], ds.Tables["Relations"].Columns["ReferenceDataSourceAlias"]);
            //增加行数据权限
            ds.Relations.Add(ds.Tables["Entities"].Columns["DataSourceAlias"], ds.Tables["RowAuthInfos"].Columns["DataSourceAlias"]);
            
            //视图
            ds.Tables["Entities"].DefaultView.RowFilter = string.Format("DataSourceAlias not in ('{0}')", "NullEntity");

            // The filter set just above hides the NullEntity placeholder from the entity grid and
            // from view counts, though it stays in the table as the parent of calculated columns.
            ds.Tables["Entities"].DefaultView.AllowNew = false;
            ds.Tables["Entities"].DefaultView.AllowEdit = true;
            ds.Tables["Entities"].DefaultView.AllowDelete = true;
            // Entity row changes also reach ERQueryCtrl_RowChanging, which rewrites alias
            // references inside join settings.
            ds.Tables["Entities"].RowChanging += new DataRowChangeEventHandler(ERQueryCtrl_RowChanging);

            ds.Tables["Relations"].DefaultView.AllowNew = false;
            ds.Tables["Relations"].DefaultView.AllowEdit = false;
            ds.Tables["Relations"].DefaultView.AllowDelete = true;
            
            ds.Tables["Groups"].DefaultView.AllowDelete = true;
            ds.Tables["Groups"].DefaultView.AllowNew = false;
            ds.Tables["Groups"].DefaultView.AllowEdit = false;
            ds.Tables["Sorts"].DefaultView.AllowDelete = true;
            ds.Tables["Sorts"].DefaultView.AllowEdit = true;
            ds.Tables["Sorts"].DefaultView.AllowNew = false;
            // Only permissions with Valid true are shown; rows with Valid false stay in the table
            // and are still written back by GetQueryInfo.
            ds.Tables["RowAuthInfos"].DefaultView.RowFilter = "Valid='True'";
            
            return ds;
        }

        /// <summary>
        /// 查询信息对象结果列转换为DataTable
        /// </summary>
        /// <returns></returns>
        private DataTable ColumnsToDataTable()
        {
            // One table holds both property and calculated result columns; SourceType tells them
            // apart.
            DataTable dt = new DataTable("Columns");
            dt.Columns.Add("Name", typeof(string));
            dt.Columns.Add("SourceType", typeof(ERColumnSourceTypeEnum));
            dt.Columns.Add("DataSourceAlias", typeof(string));
            dt.Columns.Add("PropertyName", typeof(string));
            dt.Columns.Add("CalcFormula", typeof(string));
            dt.Columns.Add("DataType", typeof(int));
            dt.Columns.Add("DescriptionCN", typeof(string));
            dt.Columns.Add("DescriptionTW", typeof(string));
            dt.Columns.Add("DescriptionUS", typeof(string));
            dt.Columns.Add("ProjectNo", typeof(string));

            // Result names must be present and distinct across both kinds of column, so adding a
            // duplicate name throws a ConstraintException that the toolbar handlers show as a
            // message.
            dt.Columns["Name"].AllowDBNull = false;
            dt.Columns["Name"].Unique = true;
            // Rows added without a SourceType count as calculated columns.
            dt.Columns["SourceType"].DefaultValue = ERColumnSourceTypeEnum.CalculateFormula;
            dt.Columns["CalcFormula"].AllowDBNull = false;
            dt.Columns["DataType"].AllowDBNull = false;
            dt.Columns["DataType"].DefaultValue = 12;
            dt.Columns["DescriptionCN"].DefaultValue = "";
            dt.Columns["DescriptionTW"].DefaultValue = "";
            dt.Columns["DescriptionUS"].DefaultValue = "";
            dt.Columns["ProjectNo"].DefaultValue = "";
            
            foreach (ERQueryResultColumn col in _query.QueryResultTable.Columns)
            {
                // A calculated column has an empty alias, stored as NullEntity so the row matches
                // the placeholder parent in Entities; a null formula becomes an empty string to
                // meet the CalcFormula non-null rule.
                dt.Rows.Add(new object[] { col.Name, col.SourceType, 
                    col.DataSourceAlias == "" ? "NullEntity" : col.DataSourceAlias, col.PropertyName, 
                    col.CalcFormula ==null? "" : col.CalcFormula, (int)col.DataType, col.DescriptionCN, col.DescriptionTW, col.DescriptionUS,
                ((IXmlFormatter)col).SecDevProjectNo});
            }

            return dt;
        }

        /// <summary>
        /// 查询信息对象查询条件转换为DataTable
        /// </summary>
        /// <returns></returns>
        private DataTable ConditionsToDataTable(bool beGroupCondtion)
        {
            // Builds either the Conditions or the GroupConditions table; both have the same three
            // fields, so one grid setup and one dialog serve both.
            DataTable dt = null;
            if(beGroupCondtion)
            {
                dt = new DataTable("GroupConditions");
            }
            else
            {
                dt = new DataTable("Conditions");
            }
            dt.Columns.Add("BeSystemCondition", typeof(bool));
            dt.Columns.Add("Content", typeof(string));
            dt.Columns.Add("ProjectNo", typeof(string));
            
            dt.Columns["Content"].AllowDBNull = false;
            dt.Columns["BeSystemCondition"].AllowDBNull = false;
            dt.Columns["BeSystemCondition"].DefaultValue = false;
            
            ICollection conds = null;
            if(beGroupCondtion)
            {
                conds = _query.GroupConditions;
            }
            else
            {
                conds = _query.Conditions;
            }
            foreach (Condition con in conds)
            {
                // Each row keeps the condition's project number, which the update and delete
                // handlers compare with the current project.
                dt.Rows.Add(new object[] { con.BeSystemCondition, con.Content, ((IXmlFormatter)con).SecDevProjectNo});
            }

            return dt;
        }

        /// <summary>
        /// 查询信息对象排序转换为DataTable
        /// </summary>
        /// <returns></returns>
        private DataTable SortsToDataTable()
        {
            // Sort rows in the setting's order; row position is the sort priority and SortValue
            // defaults to Asc.
            DataTable dt = new DataTable("Sorts");
            dt.Columns.Add("DataSourceAlias", typeof(string));
            dt.Columns.Add("PropertyName", typeof(string));
            dt.Columns.Add("SortValue", typeof(SortValueEnum));
            dt.Columns.Add("ProjectNo", typeof(string));

            dt.Columns["SortValue"].DefaultValue = SortValueEnum.Asc;
            dt.Columns["DataSourceAlias"].AllowDBNull = false;
            dt.Columns["PropertyName"].AllowDBNull = false;
            dt.DefaultView.AllowDelete = true;
            dt.DefaultView.AllowNew = false;

            foreach (SortItem item in _query.Sorts)
            {
                dt.Rows.Add(new object[] { item.DataSourceAlias, item.PropertyName, item.Value, ((IXmlFormatter)item).SecDevProjectNo});
            }

            return dt;
        }

        /// <summary>
        /// 查询信息对象分组转换为DataTable
        /// </summary>
        /// <returns></returns>
        private DataTable GroupsToDataTable()
        {
            // Group rows in the setting's order; their alias and property pairs are what
            // GetQueryInfo checks result and sort columns against.
            DataTable dt = new DataTable("Groups");
            dt.Columns.Add("DataSourceAlias", typeof(string));
            dt.Columns.Add("PropertyName", typeof(string));
            dt.Columns.Add("ProjectNo", typeof(string));
            
            dt.DefaultView.AllowDelete = true;
            dt.DefaultView.AllowNew = false;
            dt.DefaultView.AllowEdit = false;

            foreach (GroupItem item in _query.Groups)
            {
                dt.Rows.Add(new object[] { item.DataSourceAlias, item.PropertyName, ((IXmlFormatter)item).SecDevProjectNo});
            }

            return dt;
        }

        /// <summary>
        /// 查询信息对象关联实体转换为DataTable
        /// </summary>
        /// <returns></returns>
        private DataTable EntitiesToDataTable()
        {
            // Builds the entity table from the data sources of the setting's base setting,
            // fetching each entity through the _entities cache.
            DataTable dt = new DataTable("Entities");
            dt.Columns.Add("DataSourceAlias", typeof(string));
            dt.Columns.Add("EntityName", typeof(string));
            dt.Columns.Add("EntityID", typeof(string));
            dt.Columns.Add("DescriptionCN", typeof(string));
            dt.Columns.Add("DescriptionTW", typeof(string));
            dt.Columns.Add("DescriptionUS", typeof(string));
            dt.Columns.Add("ProjectNo", typeof(string));
            dt.Columns.Add("SubNo", typeof(string));
            dt.Columns.Add("SubName", typeof(string));
            dt.Columns.Add("SecDevProjectNo", typeof(string));
            
            dt.Columns["DataSourceAlias"].AllowDBNull = false;
            // Unique aliases let this table be the parent side of the relations in QueryToDataSet.
            dt.Columns["DataSourceAlias"].Unique = true;
            Entity entity;
            foreach (DataSourceRef dsa in _query.BaseSetting.GetAllDataSource())
            {
                // Fetched once per data source id; the result, even null, stays in _entities for
                // later calls.
                if (!_entities.ContainsKey(dsa.DataSourceId))
                {
                    _entities[dsa.DataSourceId] = BizDAEContext.Current.ConfigProxy.GetEntity(dsa.DataSourceId);
                }
                entity = _entities[dsa.DataSourceId];

                // A data source whose entity is not found gets no row, so GetQueryInfo does not
                // add it back when it rebuilds the data sources.
                if (entity != null)
                {
                    string strSecDevProjectNo = "";
                    // SubHash maps the entity's SubNo to a value that is written into the SubName
                    // field; an unknown SubNo leaves it empty.
                    if (BizDAEContext.Current.SubHash.Contains(entity.SubNo))
                    {
                        strSecDevProjectNo = BizDAEContext.Current.SubHash[entity.SubNo].ToString();
                    }
                    // Values follow column order: ProjectNo comes from the entity, and
                    // SecDevProjectNo takes the data source reference's own project number, which
                    // the entity edit and delete checks use.
                    dt.Rows.Add(new object[] { dsa.Alias, entity.Name, entity.MetaID, entity.DescriptionCN, entity.DescriptionTW, entity.DescriptionUS, entity.ProjectNo,entity.SubNo,
                                               strSecDevProjectNo,((IXmlFormatter)dsa).SecDevProjectNo});
                }
            }

            // Placeholder parent for calculated columns, whose alias is NullEntity; it supplies
            // eight values, so SubName and SecDevProjectNo stay null, and GetQueryInfo skips the
            // row before reading them.
            dt.Rows.Add(new object[] { "NullEntity", "", "","","","","","" });
            
            // Alias edits are caught twice: ColumnChanging stores the old value, then
            // ColumnChanged rewrites formulas and conditions.
            dt.ColumnChanged += new DataColumnChangeEventHandler(this.Entity_ColumnChanged);
            dt.ColumnChanging += new DataColumnChangeEventHandler(this.Entity_ColumnChanging);

            return dt;
        }

        /// <summary>
        /// 查询信息对象实体关系转换为DataTable
        /// </summary>
        /// <returns></returns>
        private DataTable RelationsToDataTable()
        {
            // Relation rows keep both ends of each join and the custom join setting.
            DataTable dt = new DataTable("Relations");
            dt.Columns.Add("DataSourceAlias", typeof(string));
            dt.Columns.Add("PropertyName", typeof(string));
            dt.Columns.Add("ReferenceDataSourceAlias", typeof(string));
            dt.Columns.Add("ReferencePropertyName", typeof(string));
            // CustomSetting holds the object itself, not a copy split into fields.
            dt.Columns.Add("CustomSetting", typeof(RelationCustomSetting));
            dt.Columns.Add("ProjectNo", typeof(string));
            
            dt.DefaultView.AllowNew = false;
            dt.DefaultView.AllowEdit = false;
            dt.DefaultView.AllowDelete = true;

            foreach (DataSourceRelation dsr in _query.BaseSetting.GetAllRelations())
            {
                dt.Rows.Add(new object[] { dsr.DataSourceAlias, dsr.PropertyName, dsr.ReferenceDataSourceAlias, dsr.ReferencePropertyName, dsr.CustomSetting, ((IXmlFormatter)dsr).SecDevProjectNo});
            }

            return dt;
        }

        /// <summary>
        /// 查询信息行数据权限转换为DataTable
        /// </summary>
        /// <returns></returns>
        private DataTable RowAuthInfoToDataTable()
        {
            // Row-permission table: RowAuthID must be present and unique, so two permissions with
            // the same id cannot both be listed.
            DataTable dt = new DataTable("RowAuthInfos");
            dt.Columns.Add("RowAuthID", typeof(string));
            dt.Columns.Add("DataSourceAlias", typeof(string));
            dt.Columns.Add("PropertyName", typeof(string));
            dt.Columns.Add("AuthBusObId", typeof(string));
            dt.Columns.Add("AuthBusObName", typeof(string));
            dt.Columns.Add("AuthClassCode", typeof(string));
            dt.Columns.Add("AuthFunctionId", typeof(string));
            dt.Columns.Add("AuthFunctionName", typeof(string));
            dt.Columns.Add("Valid", typeof(bool));
            dt.Columns.Add("ProjectNo", typeof(string));
            dt.Columns.Add("NullIsAuthed", typeof(bool));

            dt.Columns["RowAuthID"].Unique = true;
            dt.Columns["RowAuthID"].AllowDBNull = false;
            dt.Columns["AuthClassCode"].DefaultValue = "";
            dt.Columns["AuthClassCode"].AllowDBNull = false;
            dt.Columns["NullIsAuthed"].DefaultValue = false;
            string authBusObName, authFunName;
            foreach (RowAuthInfo item in _query.UsedRowAuthInfos)
            {
                // Names are looked up by id in the tables loaded by GetAuthInfos; an id with no
                // entry shows as empty.
                authBusObName = _htAuthBusObs[item.AuthBusObId] as string;
                if (authBusObName == null)
                {
                    authBusObName = "";
                }
                authFunName = _htAuthFunctions[item.AuthFunctionId] as string;
                if (authFunName == null)
                {
                    authFunName = "";
                }
                // A blank id is replaced by alias, property and business object id joined with
                // underscores; alias Ord, property Code and object B1 give Ord_Code_B1. The new id
                // is also written onto the setting's own item.
                if (item.RowAuthID == null || item.RowAuthID.Trim() == "")
                {
                    item.RowAuthID = string.Format("{0}_{1}_{2}", item.EntityAlias, item.PropertyName, item.AuthBusObId);
                }
                dt.Rows.Add(new object[] { item.RowAuthID, item.EntityAlias, item.PropertyName, item.AuthBusObId, authBusObName,
                                           item.AuthClassCode, item.AuthFunctionId, authFunName, item.Valid, ((IXmlFormatter)item).SecDevProjectNo, item.NullIsAuthed});
            }

            return dt;
        }

        /// <summary>
        /// 更新查询信息
        /// </summary>
        public void UpdateQueryInfo()
        {
            // Writes the grids back into _query, first creating an empty setting if none is set.
            // It needs the grid DataViews built by ShowQuerySetting and throws when a check fails.
            if (_query == null)
            {
                _query = new ERQuerySetting();
            }
            GetQueryInfo(_query);
        }
        
        /// <summary>
        /// 获取查询配置信息
        /// </summary>
        /// <param name="query"></param>
        private void GetQueryInfo(ERQuerySetting query)
        {
            //验证分组属性以好排序属性中的属性列属于分组属性列表
            ArrayList groupItems = new ArrayList();
            //获取查询选择的分组列表
            DataTable dtGroup = ((DataView)dgGroup.DataSource).Table;
            //最终会修改被删除的项目
            dtGroup.AcceptChanges();

            // Each group is keyed by alias and property joined with no separator, so Ord and Code
            // give OrdCode. AcceptChanges just above drops rows deleted in the grid, so no deleted
            // row is read here.
            foreach (DataRow dr in dtGroup.Rows)
            {
                groupItems.Add(string.Format("{0}{1}", (string)dr["DataSourceAlias"], (string)dr["PropertyName"]));
            }
            //1.检查一般属性列所属实体的属性是否被选择
            if (groupItems.Count > 0)
            {
                // The checks run only when at least one group exists: then each property result
                // column must be a grouped property. Calculated columns are skipped.
                ERColumnSourceTypeEnum columnSourceType = ERColumnSourceTypeEnum.CalculateFormula;
                string colUIName = "";
                DataTable dtCol = ((DataView)dgCol.DataSource).Table;
                //最终会修改被删除的项目
                dtCol.AcceptChanges();
                foreach (DataRow dr in dtCol.Rows)
                {
                    columnSourceType = (ERColumnSourceTypeEnum)dr["SourceType"];
                    if (columnSourceType == ERColumnSourceTypeEnum.Property)
                    {
                        colUIName = string.Format("{0}{1}", (string)dr["DataSourceAlias"], (string)dr["PropertyName"]);
                        if (!groupItems.Contains(colUIName))
                        {
                            throw new Exception(string.Format("分组属性中没有包含结果列：{0}！\r\n每一个结果列必须包含在分组属性中，或者是未包含列的聚合函数", (string)dr["Name"]));
                        }
                    }
                }

                //2.检查排序属性列所属属性是否被选择
                string sortUIName = "";
                // With groups present, each sort row must also name a grouped property, or the
                // save stops with a message naming alias and property.
                DataTable dtSort = ((DataView)dgSort.DataSource).Table;
                //最终会修改被删除的项目
                dtSort.AcceptChanges();
                foreach (DataRow dr in dtSort.Rows)
                {
                    sortUIName = string.Format("{0}{1}", (string)dr["DataSourceAlias"], (string)dr["PropertyName"]);
                    if (!groupItems.Contains(sortUIName))
                    {
                        throw new Exception(string.Format("分组属性中没有包含排序列：{0}.{1}！\r\n每一个排序列必须包含在分组属性中", (string)dr["DataSourceAlias"], (string)dr["PropertyName"]));
                    }
                }
            }
            
            // The checks above throw before this point, so a failed save leaves the setting's
            // contents as they were, though deletions in the group table, and with groups also in
            // the column and sort tables, are already committed.
            ClearQueryInfo(query);
            
			// Header fields are copied onto the setting; Description and DescriptionCN both take
			// the simplified Chinese box.
			_query.Name = txtQueryName.Text;
			_query.QueryResultTable.Name = txtResultTableName.Text.Trim();
			_query.Description = txtDescription.Text;
            _query.DescriptionCN = txtDescription.Text;
            _query.DescriptionTW = txtDescriptionTW.Text;
            _query.DescriptionUS = txtDescriptionUS.Text;
            _query.Distinct = cbDistinct.Checked;
            
            query.QueryResultTable.Name = txtResultTableName.Text.Trim();
            // Blank means no limit and is stored as -1; text such as 10 becomes 10, while text
            // that is not a whole number in Int32 range stops the save with a format message.
            if(txtTopNum.Text.Trim() != "")
            {
                try
                {
                    query.TopNum = Convert.ToInt32(txtTopNum.Text.Trim());
                }
                catch
                {
                    throw new Exception("返回行数输入格式错误！");
                }
                
            }
            else
            {
                query.TopNum = -1;
            }
            //1.设置实体关系------------------
            DataTable dtEntity = ((DataView)dgEntity.DataSource).Table;
            //最终会修改被删除的项目
            dtEntity.AcceptChanges();
            // Entity rows become data source references again, each with its own SecDevProjectNo;
            // the NullEntity placeholder is skipped.
            foreach (DataRow dr in dtEntity.Rows)
            {
                if ((string)dr["DataSourceAlias"] != "NullEntity")
                {
                    EntityRef er = new EntityRef((string)dr["DataSourceAlias"], (string)dr["EntityID"]);
                    query.BaseSetting.AddDataSource(er,(string)dr["SecDevProjectNo"]);
                }
            }
            DataTable dtRelation = ((DataView)dgRelation.DataSource).Table;
            //最终会修改被删除的项目
            dtRelation.AcceptChanges();
            // Each relation is rebuilt with a fresh CustomSetting whose three fields are copied
            // from the object kept in the row.
            foreach (DataRow dr in dtRelation.Rows)
            {
                DataSourceRelation drr = new DataSourceRelation((string)dr["DataSourceAlias"], (string)dr["PropertyName"], (string)dr["ReferenceDataSourceAlias"], (string)dr["ReferencePropertyName"]);
                RelationCustomSetting rcs = (RelationCustomSetting)dr["CustomSetting"];

                drr.CustomSetting.Enable = rcs.Enable;
                drr.CustomSetting.JoinObjectName = rcs.JoinObjectName;
                drr.CustomSetting.OnExpression = rcs.OnExpression;
                query.BaseSetting.AddRelation(drr, (string)dr["ProjectNo"]);
            }

            //2.查询结果列-----------------
            {
                DataTable dt = ((DataView)dgCol.DataSource).Table;
                //最终会修改被删除的项目
                dt.AcceptChanges();
                // Rows of both kinds come from the one Columns table: a property column keeps
                // alias and property, a calculated column keeps its formula.
                foreach (DataRow dr in dt.Rows)
                {
                    ERColumnSourceTypeEnum sourceType = (ERColumnSourceTypeEnum)dr["SourceType"];
                    ERQueryResultColumn col = null;
                    if (sourceType == ERColumnSourceTypeEnum.Property)
                    {
                        col = new ERQueryResultColumn((string)dr["Name"], (string)dr["DataSourceAlias"], (string)dr["PropertyName"],
                        "", (DataTypeEnum)dr["DataType"],dr["DescriptionCN"].ToString());
                    }
                    else
                    {
                        col = new ERQueryResultColumn((string)dr["Name"], (string)dr["CalcFormula"],
                        "", (DataTypeEnum)dr["DataType"],dr["DescriptionCN"].ToString());
                    }
                    // Double quotes in descriptions become spaces, so Ord "A" is stored as Ord  A
                    // with a space in place of each quote.
                    col.Description = dr["DescriptionCN"].ToString().Replace("\"", " ");
                    col.DescriptionCN = dr["DescriptionCN"].ToString().Replace("\"", " ");
                    col.DescriptionTW = dr["DescriptionTW"].ToString().Replace("\"", " ");
                    col.DescriptionUS = dr["DescriptionUS"].ToString().Replace("\"", " ");
                    query.QueryResultTable.Columns.Add(col, (string)dr["ProjectNo"]);
                }
                //增加过滤条件
                foreach (ERQueryResultColumn item in query.QueryResultTable.Columns)
                {
                    // Each result column also yields a filter condition: a calculated column uses
                    // its formula text, a property column uses #P[alias.property], e.g.
                    // #P[Ord.Code]; that text is passed twice to the constructor, along with the
                    // column's descriptions.
                    string itemUIName = "";

                    if (item.SourceType == ERColumnSourceTypeEnum.CalculateFormula)
                    {
                        itemUIName = item.CalcFormula;
                    }
                    else
                    {
                        itemUIName = string.Format("#P[{0}.{1}]", item.DataSourceAlias, item.PropertyName);
                    }

                    FilterCondition filterCon = new FilterCondition(itemUIName, itemUIName, item.Description);
                    filterCon.Description = item.Description;
                    filterCon.DescriptionCN = item.DescriptionCN;
                    filterCon.DescriptionTW = item.DescriptionTW;
                    filterCon.DescriptionUS = item.DescriptionUS;
                    query.FilterConditions.Add(filterCon);
                }
            }

            //3.查询条件-------------------
            {
                DataTable dt = ((DataView)dgCondition.DataSource).Table;
                //最终会修改被删除的项目
                dt.AcceptChanges();
                // Conditions are added in table order, each with the project number of its row.
                foreach (DataRow dr in dt.Rows)
                {
                    Condition con = new Condition((string)dr["Content"], (bool)dr["BeSystemCondition"]);
                    query.Conditions.Add(con, (string)dr["ProjectNo"]);
                }
            }

            //4.排序-----------------------------
            {
                DataTable dt = ((DataView)dgSort.DataSource).Table;
                //最终会修改被删除的项目
                dt.AcceptChanges();
                // Table order, which the move buttons change, becomes the sort order of the
                // setting.
                foreach (DataRow dr in dt.Rows)
                {
                    query.Sorts.Add(new SortItem((string)dr["DataSourceAlias"], (string)dr["PropertyName"], (SortValueEnum)dr["SortValue"]), (string)dr["ProjectNo"]);
                }
            }

            //5.分组--------------------------------
            {
                DataTable dt = ((DataView)dgGroup.DataSource).Table;
                //最终会修改被删除的项目
                dt.AcceptChanges();
                // Table order, changed by the move buttons, becomes the group order of the
                // setting.
                foreach (DataRow dr in dt.Rows)
                {
                    query.Groups.Add(new GroupItem((string)dr["DataSourceAlias"], (string)dr["PropertyName"]), (string)dr["ProjectNo"]);
                }
            }

            //6.组内过滤-----------------------
            {
                DataTable dt = ((DataView)dgGroupCondition.DataSource).Table;
                //最终会修改被删除的项目
                dt.AcceptChanges();
                // Group conditions are rebuilt the same way as plain conditions, into
                // GroupConditions.
                foreach (DataRow dr in dt.Rows)
                {
                    GroupCondition con = new GroupCondition((string)dr["Content"], (bool)dr["BeSystemCondition"]);
                    query.GroupConditions.Add(con, (string)dr["ProjectNo"]);
                }
            }

            //7.行数据权限---------------
            {
                DataTable dt = ((DataView)dgRowAuth.DataSource).Table;
                //最终会修改被删除的项目
                dt.AcceptChanges();
                // Permission rows are read from the table, not the filtered view, so rows with
                // Valid false are saved too.
                foreach (DataRow dr in dt.Rows)
                {
                    RowAuthInfo ai = new RowAuthInfo((string)dr["RowAuthID"], (string)dr["DataSourceAlias"], (string)dr["PropertyName"],
                        (string)dr["AuthBusObId"], (string)dr["AuthClassCode"], (string)dr["AuthFunctionId"], (bool)dr["Valid"]);
                    ai.NullIsAuthed = (bool)dr["NullIsAuthed"];
                    query.UsedRowAuthInfos.Add(ai, (string)dr["ProjectNo"]);
                }

            }
		}

        /// <summary>
        /// 清理查询配置信息
        /// </summary>
        /// <param name="query"></param>
        private void ClearQueryInfo(ERQuerySetting query)
        {
            // Aliases are collected first and removed afterwards, so removal does not run while
            // the data source list is being read. Each alias also drops its relations; the lists
            // below are then cleared for GetQueryInfo to refill.
            ArrayList alEntityAlias = new ArrayList();
            foreach (DataSourceRef ds in query.BaseSetting.GetAllDataSource())
            {
                alEntityAlias.Add(ds.Alias);
            }

            foreach (string s in alEntityAlias)
            {
                query.BaseSetting.RemoveDataSource(s);
                query.BaseSetting.RemoveRelation(s);
            }
            query.QueryResultTable.Columns.Clear();
            query.FilterConditions.Clear();
            query.Conditions.Clear();
            query.GroupConditions.Clear();
            query.Groups.Clear();
            query.UsedRowAuthInfos.Clear();
            query.Sorts.Clear();
           
        }

        /// <summary>
        /// 获取所有的行数据权限信息
        /// </summary>
        /// <returns></returns>
        private DataTable GetAllRowAuthInfo()
        {
            // Builds the candidate permissions offered by AddRowAuthInfoForm: for each data source
            // of the saved setting, the permissions defined on its entity, with names looked up
            // and Valid set to false.
            DataTable dt = new DataTable("RowAuthInfos");
            dt.Columns.Add("DataSourceAlias", typeof(string));
            dt.Columns.Add("PropertyName", typeof(string));
            dt.Columns.Add("AuthBusObId", typeof(string));
            dt.Columns.Add("AuthBusObName", typeof(string));
            dt.Columns.Add("AuthClassCode", typeof(string));
            dt.Columns.Add("AuthFunctionId", typeof(string));
            dt.Columns.Add("AuthFunctionName", typeof(string));
            dt.Columns.Add("Valid", typeof(bool));

            dt.Columns["AuthClassCode"].DefaultValue = "";
            dt.Columns["AuthClassCode"].AllowDBNull = false;

            DataSourceRef[] dsrs = this._query.BaseSetting.GetAllDataSource();
            Entity entity;
            string authBusObName, authFunName;
            foreach (DataSourceRef dsr in dsrs)
            {
                // Needs the id to be cached in _entities, which EntitiesToDataTable does for the
                // data sources present when ShowQuerySetting ran; null entities are skipped.
                entity = _entities[dsr.DataSourceId];
                if (entity == null)
                {
                    continue;
                }
                foreach (RowAuthInfo ai in entity.RowAuthInfos)
                {
                    authBusObName = _htAuthBusObs[ai.AuthBusObId] as string;
                    if (authBusObName == null)
                    {
                        authBusObName = "";
                    }
                    authFunName = _htAuthFunctions[ai.AuthFunctionId] as string;
                    if (authFunName == null)
                    {
                        authFunName = "";
                    }
                    dt.Rows.Add(new object[] { dsr.Alias, ai.PropertyName, ai.AuthBusObId, authBusObName,
                                               ai.AuthClassCode, ai.AuthFunctionId, authFunName, false});
                }
            }

            return dt;
        }

        /// <summary>
        /// 获取权限业务对象和权功能对象信息
        /// </summary>
        private void GetAuthInfos()
        {
            // Loads both id-to-name tables: functions from AuthFunctionUtil and business objects
            // from the database named by the context's connection string.
            _htAuthFunctions = AuthFunctionUtil.GetAuthFunctionInfos();
            
            AuthBusObjUtil busObUtil = new AuthBusObjUtil(BizDAEContext.Current.UFDataDBConnStr);
            _htAuthBusObs = busObUtil.GetBusObjInfos();
        }
        
        /// <summary>
        /// 将列移动到指定的位置
        /// </summary>
        /// <param name="table"></param>
        /// <param name="row"></param>
        /// <param name="newIndex"></param>
        private void DataRowMoveTo(DataTable table, DataRow row, int newIndex)
        {
            // Moves a row by copying its values into a new row, removing the old one and inserting
            // the copy at newIndex. With rows A, B, C, moving C to index 1 gives A, C, B, and an
            // index equal to the row count after removal appends.
            DataRow drNew = table.NewRow();
            foreach (DataColumn col in table.Columns)
            {
                drNew[col] = row[col];
            }
            table.Rows.Remove(row);
            table.Rows.InsertAt(drNew, newIndex);
            // AcceptChanges marks the copy unchanged, and also commits any other pending edits or
            // deletions in the same table.
            table.AcceptChanges();
        }

        /// <summary>
        /// 获取所有的列名
        /// </summary>
        /// <returns></returns>
        private List<string> GetAllColNames()
        {
            // Reads the whole Columns table, not the property view, so calculated column names are
            // listed too; the calc-column dialog receives them.
            List<string> colNames = new List<string>();

            DataTable dtCol = ((DataView)dgCol.DataSource).Table;
            foreach (DataRow dr in dtCol.Rows)
            {
                colNames.Add((string)dr["Name"]);
            }
            return colNames;
        }

        /// <summary>
        /// 获取所有的实体别名
        /// </summary>
        /// <returns></returns>
        private Dictionary<string, string> GetEntityAlias()
        {
            // Reads the entity view, so the NullEntity row is left out; the map goes from alias to
            // entity id for the formula and condition dialogs.
            Dictionary<string, string> entityAlias = new Dictionary<string, string>();

            DataView dvEntity = (DataView)dgEntity.DataSource;

            foreach (DataRowView drv in dvEntity)
            {
                entityAlias[(string)drv["DataSourceAlias"]] = (string)drv["EntityID"];
            }

            return entityAlias;
        }

        #endregion

        #region 菜单及界面元素事件
        /// <summary>
        /// 更新计算列
        /// </summary>
        private void UpdateCalcColumn()
        {
            //需要更新的行索引
            if (dgCalcCol.SelectedRows.Count == 0)
            {
                MessageBox.Show("请选择需要更新的列！");
                return;
            }

            // Only the first selected row is edited. The dialog works on a new column object, and
            // values go back into the row only when it returns OK.
            DataRowView drv = (DataRowView)dgCalcCol.SelectedRows[0].DataBoundItem;
            string secProjectNo = (string)drv["ProjectNo"];
            // Rows whose project number is not the current project cannot be edited here.
            if (!BizDAEContext.Current.BeCurrentProject(secProjectNo))
            {
                MessageBox.Show(string.Format("列{0}不允许在当前项目中被修改！", (string)drv["Name"]), "错误提示框", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            ERQueryResultColumn col = new ERQueryResultColumn((string)drv["Name"], (string)drv["CalcFormula"],
                        "", (DataTypeEnum)drv["DataType"],(string)drv["DescriptionCN"]);
            col.DescriptionCN = (string)drv["DescriptionCN"];
            col.DescriptionTW = (string)drv["DescriptionTW"];
            col.DescriptionUS = (string)drv["DescriptionUS"];
            CalcColumnForm ccf = new CalcColumnForm(col, GetAllColNames(), GetEntityAlias(), _entities);
            if (ccf.ShowDialog() == DialogResult.OK)
            {
                ERQueryResultColumn newCol = ccf.CalcColumn;
                drv["Name"] = newCol.Name;
                drv["DataType"] = newCol.DataType;
                drv["CalcFormula"] = newCol.CalcFormula;
                drv["DescriptionCN"] = newCol.DescriptionCN;
                drv["DescriptionTW"] = newCol.DescriptionTW;
                drv["DescriptionUS"] = newCol.DescriptionUS;
            }
        }

        /// <summary>
        /// 更新查询条件
        /// </summary>
        private void UpdateCondition(bool beGroupCondition)
        {
            // Same flow for both condition grids: require a selection, check the row's project,
            // then edit the first selected row through ConditionForm.
            DataGridView dg = beGroupCondition ? dgGroupCondition : dgCondition;
            
            //需要修改的条件所在行索引
            if (dg.SelectedRows.Count == 0)
            {
                MessageBox.Show("请选择需要更新的查询条件！");
                return;
            }
            
            DataRowView drv = (DataRowView)dg.SelectedRows[0].DataBoundItem;
            string secProjectNo = (string)drv["ProjectNo"];
            if (!BizDAEContext.Current.BeCurrentProject(secProjectNo))
            {
                MessageBox.Show("查询条件不允许在当前项目中被修改！", "错误提示框", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // The dialog starts with the current text and gets the alias map and entities; OK
            // replaces Content.
            ConditionForm cf = new ConditionForm((string)drv["Content"],
                            GetEntityAlias(), _entities);
            if (cf.ShowDialog() == DialogResult.OK)
            {
                drv["Content"] = cf.Condition;
            }
        }

        /// <summary>
        /// 增加查询条件
        /// </summary>
        private void AddCondition(bool beGroupCondition)
        {
            // On OK a row is added with BeSystemCondition false, the dialog's text and the current
            // project as owner.
            ConditionForm cf = new ConditionForm("",
                            GetEntityAlias(), _entities);
            
            DataGridView dg = beGroupCondition ? dgGroupCondition : dgCondition;
            
            if (cf.ShowDialog() == DialogResult.OK)
            {
                DataTable dt = ((DataView)dg.DataSource).Table;
                dt.Rows.Add(new object[] { false, cf.Condition, BizDAEContext.Current.ProjectID });
            }
        }

        /// <summary>
        /// 删除查询条件
        /// </summary>
        private void DeleteCondition(bool beGroupCondition)
        {
            //要删除的条件的行索引
            DataGridView dg = beGroupCondition ? dgGroupCondition : dgCondition;

            if (dg.SelectedRows.Count == 0)
            {
                MessageBox.Show("请选择需要删除的查询条件！");
                return;
            }
            
            if (MessageBox.Show("确认删除吗？", "确认对话框", MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.OK)
            {
                // Ownership of each selected row is checked first, and one row from another
                // project ends the action before anything is deleted; rows are collected and
                // deleted afterwards so the selection is not changed while it is read.
                List<DataRowView> rows = new List<DataRowView>();
                foreach (DataGridViewRow dgvr in dg.SelectedRows)
                {
                    DataRowView drv = (DataRowView)dgvr.DataBoundItem;
                    string secProjectNo = (string)drv["ProjectNo"];
                    if (!BizDAEContext.Current.BeCurrentProject(secProjectNo))
                    {
                        MessageBox.Show("查询条件不允许在当前项目中被删除！", "错误提示框", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    rows.Add(drv);
                }

                foreach (DataRowView drv in rows)
                {
                    drv.Row.Delete();
                }
            }
        }

        /// <summary>
        /// 更新关联关系
        /// </summary>
        private void UpdateRelation()
        {
            // Uses the first selected row; the toolbar checks for a selection before calling, and
            // the double-click handler checks the clicked cell.
            DataRow dr = ((DataRowView)dgRelation.SelectedRows[0].DataBoundItem).Row;

            DataSourceRelation dru = new DataSourceRelation((string)dr["DataSourceAlias"], (string)dr["PropertyName"], (string)dr["ReferenceDataSourceAlias"], (string)dr["ReferencePropertyName"]);
            ((IXmlFormatter)dru).SecDevProjectNo = (string)dr["ProjectNo"];
            RelationCustomSetting rcs = (RelationCustomSetting)dr["CustomSetting"];
            dru.CustomSetting.Enable = rcs.Enable;
            dru.CustomSetting.JoinObjectName = rcs.JoinObjectName;
            dru.CustomSetting.OnExpression = rcs.OnExpression;
            // RelationForm gets the entity and relation tables with the relation built above, and
            // the row changes only when it returns OK.
            RelationForm rf = new RelationForm(((DataView)dgEntity.DataSource).Table, ((DataView)dgRelation.DataSource).Table, dru);
            if (rf.ShowDialog() == DialogResult.OK)
            {
                dr["DataSourceAlias"] = rf.Relation.DataSourceAlias;
                dr["PropertyName"] = rf.Relation.PropertyName;
                dr["ReferenceDataSourceAlias"] = rf.Relation.ReferenceDataSourceAlias;
                dr["ReferencePropertyName"] = rf.Relation.ReferencePropertyName;
                dr["CustomSetting"] = rf.Relation.CustomSetting;
            }
        }


        /// <summary>
        /// 更新行数据权限
        /// </summary>
        private void UpdateRowAuth()
        {
            // Passes the row itself to RowAuthInfoForm2 after the project check; this method
            // copies nothing back, so any change is made on that row by the dialog.
            DataRow dr = ((DataRowView)dgRowAuth.SelectedRows[0].DataBoundItem).Row;
            string secProjectNo = (string)dr["ProjectNo"];
            if (!BizDAEContext.Current.BeCurrentProject(secProjectNo))
            {
                MessageBox.Show("行数据权限不允许在当前项目中被修改！", "错误提示框", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            RowAuthInfoForm2 rf = new RowAuthInfoForm2(dr);
            rf.ShowDialog();
            rf.Dispose();
            rf = null;
        }

        /// <summary>
        /// 设置隐私权限列表是否可以添加
        /// </summary>
        private void SetBtnAddRowAuthEnable()
        {
        }
        #endregion

        #region 控件事件及处理
        /// <summary>
        /// 当添加控件时
        /// </summary>
        /// <param name="e"></param>
        protected override void OnLoad(EventArgs e)
        {
            // Once the control sits on a form, its hidden cancel button becomes that form's cancel
            // button.
            base.OnLoad(e);
            if (this.ParentForm != null)
            {
                this.ParentForm.CancelButton = this.btnCancel;
            }
        }

        /// <summary>
        /// 设计列开始编辑时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgColumns1_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            // When editing is switched off the check is skipped; SetAllControlValid(false) has
            // made the grid read-only then.
            if (!_valid)
            {
                return;
            }

            DataGridViewRow dvRow = dgCol.Rows[e.RowIndex];
            DataRowView drv = dvRow.DataBoundItem as DataRowView;
            string secProjectNo = (string)drv["ProjectNo"];
            string colUIName = (string)drv["Name"];
            // A row from another project cannot be edited: the edit is cancelled before it starts.
            if (!BizDAEContext.Current.BeCurrentProject(secProjectNo))
            {
                MessageBox.Show(string.Format("列{0}不允许在当前项目中被修改！", colUIName), "错误提示框", MessageBoxButtons.OK, MessageBoxIcon.Error);
                e.Cancel = true;
            }
        }

        /// <summary>
        /// 设置列菜单项响应
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tbColumns1_ButtonClick(object sender, ToolBarButtonClickEventArgs e)
        {
            try
            {
                if (e.Button == tbbAddCol)
                {
                    // The view count leaves out the NullEntity placeholder, so it is zero when no
                    // real entity exists.
                    if (((DataView)dgEntity.DataSource).Count == 0)
                    {
                        MessageBox.Show("请设置实体信息！");
                        return;
                    }

                    // AddColumnsForm is given the entity table and the full Columns table; no
                    // result is read back here.
                    AddColumnsForm acf = new AddColumnsForm(((DataView)dgEntity.DataSource).Table, ((DataView)dgCol.DataSource).Table);
                    acf.ShowDialog();
                    acf.Dispose();
                    acf = null;
                }
                else if (e.Button == tbbDeleteColumns1)
                {
                    if (dgCol.SelectedRows.Count == 0)
                    {
                        MessageBox.Show("请选择需要删除的属性列信息！");
                        return;
                    }

                    if (MessageBox.Show("确认删除吗？", "确认对话框", MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.OK)
                    {
                        // Ownership of each selected row is checked before any is deleted; one
                        // foreign row stops the whole delete.
                        List<DataRowView> rows = new List<DataRowView>();
                        foreach (DataGridViewRow dgvr in dgCol.SelectedRows)
                        {
                            DataRowView drv = (DataRowView)dgvr.DataBoundItem;
                            string secProjectNo = (string)drv["ProjectNo"];
                            string colUIName = (string)drv["Name"];
                            if (!BizDAEContext.Current.BeCurrentProject(secProjectNo))
                            {
                                MessageBox.Show(string.Format("列{0}不允许在当前项目中被删除！", colUIName), "错误提示框", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                return;
                            }
                            rows.Add(drv);
                        }

                        foreach (DataRowView drv in rows)
                        {
                            drv.Row.Delete();
                        }
                    }
                }
                else if (e.Button == tbbToUpper || e.Button == tbbToLower)
                {
                    // Renames each result name in the table, property and calculated alike, so
                    // Code becomes CODE or code.
                    DataTable dt = ((DataView)dgCol.DataSource).Table;
                    foreach (DataRow dr in dt.Rows)
                    {
                        string colName = (string)dr["Name"];
                        if (e.Button == tbbToUpper)
                        {
                            colName = colName.ToUpper();

                        }
                        else
                        {
                            colName = colName.ToLower();
                        }
                        dr["Name"] = colName;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "错误提示框", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 当编辑计算列菜单项时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tbCalcCol_ButtonClick(object sender, ToolBarButtonClickEventArgs e)
        {
            try
            {
                // Add asks the dialog for a new formula column, given the existing names, the
                // alias map and the cached entities.
                if (e.Button == tbbAddCalcCol)
                {
                    //传入名称，表达式，数据类型
                    CalcColumnForm ccf = new CalcColumnForm(GetAllColNames(), GetEntityAlias(), _entities);

                    if (ccf.ShowDialog() == DialogResult.OK)
                    {
                        ERQueryResultColumn col = ccf.CalcColumn;
                        DataTable dtCol = ((DataView)dgCalcCol.DataSource).Table;
                        // Values follow the Columns table order; NullEntity is the calculated
                        // column's alias and the current project becomes its owner. A duplicate
                        // name throws, and the catch below shows it.
                        dtCol.Rows.Add(new object[] { col.Name, col.SourceType, "NullEntity",
                    col.PropertyName, col.CalcFormula,(int)col.DataType,col.DescriptionCN,col.DescriptionTW,col.DescriptionUS, BizDAEContext.Current.ProjectID});
                    }
                }
                else if (e.Button == tbbDelCalcCol)
                {
                    if (dgCalcCol.SelectedRows.Count == 0)
                    {
                        MessageBox.Show("请选择需要删除的列！");
                        return;
                    }
                    if (MessageBox.Show("确认删除吗？", "确认对话框", MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.OK)
                    {
                        List<DataRowView> rows = new List<DataRowView>();
                        foreach (DataGridViewRow dgvr in dgCalcCol.SelectedRows)
                        {
                            DataRowView drv = (DataRowView)dgvr.DataBoundItem;
                            string secProjectNo = (string)drv["ProjectNo"];
                            if (!BizDAEContext.Current.BeCurrentProject(secProjectNo))
                            {
                                MessageBox.Show(string.Format("列{0}不允许在当前项目中被删除！", drv["Name"]), "错误提示框", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                return;
                            }
                            rows.Add(drv);
                        }

                        foreach (DataRowView drv in rows)
                        {
                            drv.Row.Delete();
                        }
                    }
                }
                else if (e.Button == tbbUpdateCalCol)
                {
                    UpdateCalcColumn();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "错误提示框", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 当计算列编辑时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgCalcCol_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (!_valid)
                {
                    return;
                }

                // A header cell has index -1, so only real cells open the dialog.
                if (e.RowIndex == -1 || e.ColumnIndex == -1)
                {
                    return;
                }
                UpdateCalcColumn();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "错误提示框", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 当编辑过滤条件菜单项时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tbCondition_ButtonClick(object sender, ToolBarButtonClickEventArgs e)
        {
            try
            {
                // Plain conditions: false selects dgCondition and the Conditions table.
                if (e.Button == tbbAddCondition)
                {
                    AddCondition(false);
                }
                else if (e.Button == tbbDelCondition)
                {
                    DeleteCondition(false);
                }
                else if (e.Button == tbbUpdateCondition)
                {
                    UpdateCondition(false);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "错误提示框", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 当编辑查询条件时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgCondition_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (!_valid)
                {
                    return;
                }
                // Header cells are ignored, as in the other double-click handlers.
                if (e.RowIndex == -1 || e.ColumnIndex == -1)
                {
                    return;
                }
                UpdateCondition(false);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "错误提示框", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 当编辑组内查询条件菜单项时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tbGroupCondition_ButtonClick(object sender, ToolBarButtonClickEventArgs e)
        {
            try
            {
                if (e.Button == tbbAddGroupCondition)
                {
                    // Group conditions reuse the plain condition methods with true, which selects
                    // dgGroupCondition.
                    AddCondition(true);
                }
                else if (e.Button == tbbDelGroupCondition)
                {
                    DeleteCondition(true);
                }
                else if (e.Button == tbbUpdateGroupCondition)
                {
                    UpdateCondition(true);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "错误提示框", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 当编辑组内查询条件时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgGroupCondition_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (!_valid)
                {
                    return;
                }
                if (e.RowIndex == -1 || e.ColumnIndex == -1)
                {
                    return;
                }
                UpdateCondition(true);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "错误提示框", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 当编辑排序菜单项时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tbSorts_ButtonClick(object sender, ToolBarButtonClickEventArgs e)
        {
            try
            {
                // Each button except Add works on a selected row, so a selection is required
                // first; moves use the first selected row's index.
                if (e.Button != tbbAddSort)
                {
                    if (dgSort.SelectedRows.Count == 0)
                    {
                        MessageBox.Show("请选择排序信息！");
                        return;
                    }
                }
                //需要操作的列所在行索引
                int index = -1;
                if (e.Button != tbbAddSort)
                {

                    index = dgSort.SelectedRows[0].Index;
                }
                DataView dvSort = (DataView)dgSort.DataSource;
                DataTable dt = dvSort.Table;
                if (e.Button == tbbAddSort)
                {
                    if (((DataView)dgEntity.DataSource).Count == 0)
                    {
                        MessageBox.Show("请设置实体信息！");
                        return;
                    }
                    AddSortsForm acf = new AddSortsForm(((DataView)dgEntity.DataSource).Table,
                        ((DataView)dgSort.DataSource).Table);

                    acf.ShowDialog();
                    acf.Dispose();
                    acf = null;
                }
                else if (e.Button == tbbDeleteSort)
                {
                    if (MessageBox.Show("确认删除吗？", "确认对话框", MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.OK)
                    {
                        List<DataRowView> rows = new List<DataRowView>();

                        foreach (DataGridViewRow dgvr in dgSort.SelectedRows)
                        {
                            DataRowView drv = (DataRowView)dgvr.DataBoundItem;
                            string secProjectNo = (string)drv["ProjectNo"];
                            if (!BizDAEContext.Current.BeCurrentProject(secProjectNo))
                            {
                                MessageBox.Show("该排序不允许在当前项目中被删除！", "错误提示框", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                return;
                            }
                            rows.Add(drv);
                        }

                        foreach (DataRowView drv in rows)
                        {
                            drv.Row.Delete();
                        }
                    }
                }
                else if (e.Button == tbbTopSort)
                {
                    // Top inserts at 0 and reselects the moved row there.
                    DataRowMoveTo(dt, dvSort[index].Row, 0);
                    dgSort.ClearSelection();
                    dgSort.Rows[0].Selected = true;
                }
                else if (e.Button == tbbBottomSort)
                {
                    // The target is computed before the row is removed, so with three rows it is
                    // 2, which after removal equals the row count and appends.
                    DataRowMoveTo(dt, dvSort[index].Row, dt.Rows.Count - 1);
                    dgSort.ClearSelection();
                    dgSort.Rows[dgSort.Rows.Count - 1].Selected = true;
                }
                else if (e.Button == tbbUpSort)
                {
                    // Up from the first row does nothing; otherwise the row changes places with
                    // the one above.
                    if (index == 0)
                    {
                        return;
                    }

                    DataRowMoveTo(dt, dvSort[index].Row, index - 1);
                    dgSort.ClearSelection();
                    dgSort.Rows[index - 1].Selected = true;
                }
                else
                {
                    // Any other button is Down; the last row does not move.
                    if (index == dt.Rows.Count - 1)
                    {
                        return;
                    }

                    DataRowMoveTo(dt, dvSort[index].Row, index + 1);
                    dgSort.ClearSelection();
                    dgSort.Rows[index + 1].Selected = true;
                }
                dgSort.Refresh();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "错误提示框", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }


        /// <summary>
        /// 排序列开始编辑时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgSort_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            if (!_valid)
            {
                return;
            }

            // A sort row from another project cannot be edited; its edit is cancelled before it
            // starts.
            DataGridViewRow dvRow = dgSort.Rows[e.RowIndex];
            DataRowView drv = dvRow.DataBoundItem as DataRowView;
            string secProjectNo = (string)drv["ProjectNo"];
            if (!BizDAEContext.Current.BeCurrentProject(secProjectNo))
            {
                MessageBox.Show("该排序不允许在当前项目中被修改！", "错误提示框", MessageBoxButtons.OK, MessageBoxIcon.Error);
                e.Cancel = true;
            }
        }

        /// <summary>
        /// 当编辑分组菜单时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tbGroups_ButtonClick(object sender, ToolBarButtonClickEventArgs e)
        {
            try
            {
                if (e.Button != tbbAddGroup)
                {
                    if (dgGroup.SelectedRows.Count == 0)
                    {
                        MessageBox.Show("请选择分组信息！");
                        return;
                    }
                }
                //需要操作的列所在行索引
                int index = -1;
                if (e.Button != tbbAddGroup)
                {

                    // Group moves follow the same index rules as the sort moves above.
                    index = dgGroup.SelectedRows[0].Index;
                }
                DataView dvGroup = (DataView)dgGroup.DataSource;
                DataTable dt = dvGroup.Table;
                if (e.Button == tbbAddGroup)
                {
                    if (((DataView)dgEntity.DataSource).Count == 0)
                    {
                        MessageBox.Show("请设置实体信息！");
                        return;
                    }
                    AddGroupsForm acf = new AddGroupsForm(((DataView)dgEntity.DataSource).Table,
                        ((DataView)dgGroup.DataSource).Table);

                    acf.ShowDialog();
                    acf.Dispose();
                    acf = null;
                }
                else if (e.Button == tbbDeleteGroup)
                {
                    if (MessageBox.Show("确认删除吗？", "确认对话框", MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.OK)
                    {
                        List<DataRowView> rows = new List<DataRowView>();
                        foreach (DataGridViewRow dgvr in dgGroup.SelectedRows)
                        {
                            DataRowView drv = (DataRowView)dgvr.DataBoundItem;
                            string secProjectNo = (string)drv["ProjectNo"];
                            if (!BizDAEContext.Current.BeCurrentProject(secProjectNo))
                            {
                                MessageBox.Show("该分组信息不允许在当前项目中被删除！", "错误提示框", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                return;
                            }
                            rows.Add(drv);
                        }

                        foreach (DataRowView drv in rows)
                        {
                            drv.Row.Delete();
                        }
                    }
                }
                else if (e.Button == tbbTopGroup)
                {
                    DataRowMoveTo(dt, dvGroup[index].Row, 0);
                    dgGroup.ClearSelection();
                    dgGroup.Rows[0].Selected = true;
                }
                else if (e.Button == tbbBottomGroup)
                {
                    // Same bottom move as for sorts; the row reselected afterwards is found from
                    // the table count.
                    DataRowMoveTo(dt, dvGroup[index].Row, dt.Rows.Count - 1);
                    dgGroup.ClearSelection();
                    dgGroup.Rows[dt.Rows.Count - 1].Selected = true;
                }
                else if (e.Button == tbbUpGroup)
                {
                    if (index == 0)
                    {
                        return;
                    }

                    DataRowMoveTo(dt, dvGroup[index].Row, index - 1);
                    dgGroup.ClearSelection();
                    dgGroup.Rows[index - 1].Selected = true;
                }
                else
                {
                    if (index == dt.Rows.Count - 1)
                    {
                        return;
                    }

                    DataRowMoveTo(dt, dvGroup[index].Row, index + 1);
                    dgGroup.ClearSelection();
                    dgGroup.Rows[index + 1].Selected = true;
                }
                dgGroup.Refresh();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "错误提示框", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 当编辑关联实体菜单项时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tbEntities_ButtonClick(object sender, ToolBarButtonClickEventArgs e)
        {
            try
            {
                // Add opens AddEntityForm with the entity and relation tables; any other button
                // deletes.
                if (e.Button == tbbAddEntities)
                {
                    AddEntityForm af = new AddEntityForm(((DataView)dgEntity.DataSource).Table,((DataView)dgRelation.DataSource).Table);
                    af.ShowDialog();
                    af.Dispose();
                    af = null;
                }
                else
                {
                    if (dgEntity.SelectedRows.Count == 0)
                    {
                        MessageBox.Show("请选择需要删除的关联实体信息！");
                        return;
                    }

                    if (MessageBox.Show("确认删除吗？", "确认对话框", MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.OK)
                    {
                        List<DataRowView> rows = new List<DataRowView>();
                        foreach (DataGridViewRow dgvr in dgEntity.SelectedRows)
                        {
                            DataRowView drv = (DataRowView)dgvr.DataBoundItem;
                            // Entities are checked by SecDevProjectNo, the data source reference's
                            // own project number, not the entity's ProjectNo.
                            string secProjectNo = (string)drv["SecDevProjectNo"];
                            if (!BizDAEContext.Current.BeCurrentProject(secProjectNo))
                            {
                                MessageBox.Show(string.Format("关联实体'{0}'不允许在当前项目中被删除！",drv["DataSourceAlias"]), "错误提示框", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                return;
                            }
                            rows.Add(drv);
                        }

                        foreach (DataRowView drv in rows)
                        {
                            // Deleting an entity row also removes its columns, sorts, groups,
                            // relations and permissions through the relations set up in
                            // QueryToDataSet.
                            drv.Row.Delete();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "错误提示框", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 关联实体开始编辑时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgEntity_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            if (!_valid)
            {
                return;
            }

            // Alias edits on an entity row from another project are cancelled before they start.
            DataGridViewRow dvRow = dgEntity.Rows[e.RowIndex];
            DataRowView drv = dvRow.DataBoundItem as DataRowView;
            string secProjectNo = (string)drv["SecDevProjectNo"];
            if (!BizDAEContext.Current.BeCurrentProject(secProjectNo))
            {
                MessageBox.Show(string.Format("关联实体'{0}'不允许在当前项目中被修改！", drv["DataSourceAlias"]), "错误提示框", MessageBoxButtons.OK, MessageBoxIcon.Error);
                e.Cancel = true;
            }
        }

        /// <summary>
        /// 当编辑关联关系菜单项时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tbRelations_ButtonClick(object sender, ToolBarButtonClickEventArgs e)
        {
            try
            {
                // Delete and Update need a selected relation; Add does not.
                if (e.Button != tbbAddRelation)
                {
                    if (dgRelation.SelectedRows.Count == 0)
                    {
                        MessageBox.Show("请选择需要删除的实体关系信息！");
                        return;
                    }
                }

                if (e.Button == tbbAddRelation)
                {
                    if (((DataView)dgEntity.DataSource).Count == 0)
                    {
                        MessageBox.Show("请设置实体信息！");
                        return;
                    }
                    RelationForm rf = new RelationForm(((DataView)dgEntity.DataSource).Table, ((DataView)dgRelation.DataSource).Table);

                    // On OK a relation row is added with the dialog's values and the current
                    // project as owner.
                    if (rf.ShowDialog() == DialogResult.OK)
                    {
                        ((DataView)dgRelation.DataSource).Table.Rows.Add(new object[] { rf.Relation.DataSourceAlias, rf.Relation.PropertyName, 
                        rf.Relation.ReferenceDataSourceAlias, rf.Relation.ReferencePropertyName,rf.Relation.CustomSetting, BizDAEContext.Current.ProjectID });
                    }
                }
                else if (e.Button == tbbDeleteRelation)
                {
                    if (MessageBox.Show("确认删除吗？", "确认对话框", MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.OK)
                    {
                        List<DataRowView> rows = new List<DataRowView>();

                        foreach (DataGridViewRow dgvr in dgRelation.SelectedRows)
                        {
                            DataRowView drv = (DataRowView)dgvr.DataBoundItem;
                            string secProjectNo = (string)drv["ProjectNo"];
                            if (!BizDAEContext.Current.BeCurrentProject(secProjectNo))
                            {
                                MessageBox.Show("该实体关系不允许在当前项目中被删除！", "错误提示框", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                return;
                            }
                            rows.Add(drv);
                        }

                        foreach (DataRowView drv in rows)
                        {
                            drv.Row.Delete();
                        }
                    }
                }
                else
                {
                    // The remaining button is Update.
                    this.UpdateRelation();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "错误提示框", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 当编辑关联信息时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgRelation_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (!_valid)
                {
                    return;
                }
                if (e.RowIndex == -1 || e.ColumnIndex == -1)
                {
                    return;
                }
                this.UpdateRelation();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "错误提示框", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 当改变实体别名时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Entity_ColumnChanged(object sender, DataColumnChangeEventArgs e)
        {
            // Runs after an entity alias changed. A one-entry map from the old alias, kept by
            // Entity_ColumnChanging, to the new one is applied by RegexUtil.ReplaceOwner to each
            // formula in the calc view and each condition in both condition views.
            if (e.Column.ColumnName == "DataSourceAlias")
            {
                Hashtable ht = new Hashtable();
                ht[_oldEntityAlias] = e.ProposedValue;
                RegexUtil ru = new RegexUtil();
                foreach (DataRowView dr in (DataView)dgCalcCol.DataSource)
                {
                    dr["CalcFormula"] = ru.ReplaceOwner((string)dr["CalcFormula"], ht);
                }
                foreach (DataRowView dr in (DataView)dgCondition.DataSource)
                {
                    dr["Content"] = ru.ReplaceOwner((string)dr["Content"], ht);
                }
                foreach (DataRowView dr in (DataView)dgGroupCondition.DataSource)
                {
                    dr["Content"] = ru.ReplaceOwner((string)dr["Content"], ht);
                }
            }
        }

        /// <summary>
        /// 改变改变时保存原始值
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Entity_ColumnChanging(object sender, DataColumnChangeEventArgs e)
        {
            // Stores the alias before the change; only the DataSourceAlias column is tracked.
            if (e.Column.ColumnName == "DataSourceAlias")
            {
                _oldEntityAlias = (string)e.Row[e.Column];
            }
        }

        #endregion


        /// <summary>
        /// 响应行数据权限菜单点击时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tbRowAuthInfo_ButtonClick(object sender, ToolBarButtonClickEventArgs e)
        {
            // Delete and Edit need a selected row; Add does not.
            if (e.Button != tbbAddRowAuthInfo)
            {
                if (dgRowAuth.SelectedRows.Count == 0)
                {
                    MessageBox.Show("请选择行数据权限信息！");
                    return;
                }
            }
            if (e.Button == tbbAddRowAuthInfo)
            {
                DataTable dt = ((DataView)dgRowAuth.DataSource).Table;
                // AddRowAuthInfoForm gets the candidate list from GetAllRowAuthInfo and the live
                // permission table.
                AddRowAuthInfoForm acf = new AddRowAuthInfoForm(this.GetAllRowAuthInfo(), dt);
                acf.ShowDialog();
                acf.Dispose();
                acf = null;

            }
            else if (e.Button == tbbDeleteAuthInfo)
            {
                if (MessageBox.Show("确认删除吗？", "确认对话框", MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.OK)
                {
                    List<DataRowView> rows = new List<DataRowView>();
                    foreach (DataGridViewRow dgvr in dgRowAuth.SelectedRows)
                    {
                        DataRowView drv = (DataRowView)dgvr.DataBoundItem;
                        string secProjectNo = (string)drv["ProjectNo"];
                        if (!BizDAEContext.Current.BeCurrentProject(secProjectNo))
                        {
                            MessageBox.Show("该行数据权限不允许在当前项目中被删除！", "错误提示框", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                        rows.Add(drv);
                    }

                    foreach (DataRowView drv in rows)
                    {
                        drv.Row.Delete();
                    }
                }
            }
            else
            {
                UpdateRowAuth();
            }
            SetBtnAddRowAuthEnable();

        }

        /// <summary>
        /// 当表行数据权限双击时更新行数据权限
        /// </summary>
        private void dgRowAuth_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (!_valid)
                {
                    return;
                }
                if (e.RowIndex == -1 || e.ColumnIndex == -1)
                {
                    return;
                }
                UpdateRowAuth();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "错误提示框", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Rebuilds the setting from the grids, then refuses to close while the query name or
        /// result table name is empty; the rebuild has already happened by then. Check failures and
        /// format errors are shown as messages.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            try
            {
                UpdateQueryInfo();
                if (_query.Name == "" || _query.QueryResultTable.Name == "")
                {
                    MessageBox.Show("查询名称或者查询结果表名不能够为空！");
                    return;
                }
                
                // Closing with OK tells the hosting form the setting was rebuilt.
                this.ParentForm.DialogResult = DialogResult.OK;
                this.ParentForm.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "错误提示框", MessageBoxButtons.OK, MessageBoxIcon.Error);
            } 
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Closes the parent form with a Cancel result.
            this.ParentForm.DialogResult = DialogResult.Cancel;
            this.ParentForm.Close();
        }

        /// <summary>
        /// Runs before an entity row change is committed and rewrites the join settings of
        /// relations that mention the old alias.
        /// </summary>
        private void ERQueryCtrl_RowChanging(object sender, System.Data.DataRowChangeEventArgs e)
        {
            if (e.Action != DataRowAction.Change)
            {
                return;
            }
            // Column 0 of the Entities table is DataSourceAlias; an unchanged alias, including a
            // change to another field only, stops here.
            string newValue = (string)e.Row[0, DataRowVersion.Proposed];
            string oldValue = (string)e.Row[0, DataRowVersion.Current];
            if (newValue == oldValue)
            {
                return;
            }

            Hashtable ht = new Hashtable();
            ht[oldValue] = newValue;
            RegexUtil ru = new RegexUtil();
            foreach (DataRow dr in ((DataView)this.dgRelation.DataSource).Table.Rows)
            {
                // The setting object in the row is changed in place, so the row needs no new
                // value.
                RelationCustomSetting rcs = (RelationCustomSetting)dr["CustomSetting"];                
                if (rcs.OnExpression != null && rcs.OnExpression.Trim() != "")
                {
                    // The ON expression is rewritten only when the old alias is among the owners
                    // RegexUtil finds in it.
                    ArrayList owners = ru.MatchOwner(rcs.OnExpression);
                    if (owners.Contains(oldValue))
                    {
                        rcs.OnExpression = ru.ReplaceOwner(rcs.OnExpression, ht);
                    }
                }

                // A join object name equal to the old alias, ignoring case and surrounding spaces,
                // such as ' ord ' for Ord, is replaced by the new alias.
                if(rcs.JoinObjectName != null && rcs.JoinObjectName.Trim() != "" &&
                    rcs.JoinObjectName.Trim().ToLower() == oldValue.Trim().ToLower())
                {
                    rcs.JoinObjectName = newValue;
                }
            }
        }

        /// <summary>
        /// Copies non-empty descriptions from each entity property into matching property result
        /// columns of the grid, after confirmation, overwriting the current text.
        /// </summary>
        private void btnSync_Click(object sender, EventArgs e)
        {
            if (!BizDAEContext.Current.BeCurrentProject(_query))
            {
                MessageBox.Show(string.Format("业务对象属性列描述信息不允许在当前项目中被修改！"), "错误提示框", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (MessageBox.Show("从实体同步属性列描述信息可能会覆盖现有描述信息，是否继续？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Information, MessageBoxDefaultButton.Button2) == DialogResult.Cancel)
            {
                return;
            }
            // The wait cursor is put back in finally, even when a lookup throws.
            Cursor = Cursors.WaitCursor;
            try
            {
                DataTable dtCol = ((DataView)dgCol.DataSource).Table;
                // Maps alias to the cached entity for each data source of the saved setting.
                Dictionary<string, Entity> aliasEntity = new Dictionary<string, Entity>();
                foreach (DataSourceRef dsr in this._query.BaseSetting.GetAllDataSource())
                {
                    aliasEntity.Add(dsr.Alias, _entities[dsr.DataSourceId]);
                }
                foreach (DataRow dr in dtCol.Rows)
                {
                    // Columns are matched by name in the saved setting, so grid rows not yet
                    // saved, or renamed since, are skipped.
                    ERQueryResultColumn resultCol = (ERQueryResultColumn)this._query.QueryResultTable.Columns[dr["Name"].ToString()];
                    //如果结果列为非公式列且同实体属性绑定
                    if (resultCol != null && resultCol.SourceType != ERColumnSourceTypeEnum.CalculateFormula)
                    {
                        Entity entity = aliasEntity[resultCol.DataSourceAlias];
                        if (entity != null)
                        {
                            Property property = entity.Properties[resultCol.PropertyName];
                            if (property != null)
                            {
                                // Only non-empty descriptions overwrite; an empty property
                                // description leaves the column's text as it is.
                                if (property.DescriptionCN != null && property.DescriptionCN != "") { dr["DescriptionCN"] = property.DescriptionCN; }
                                if (property.DescriptionTW != null && property.DescriptionTW != "") { dr["DescriptionTW"] = property.DescriptionTW; }
                                if (property.DescriptionUS != null && property.DescriptionUS != "") { dr["DescriptionUS"] = property.DescriptionUS; }
                            }
                        }
                    }
                }
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }
    }
}

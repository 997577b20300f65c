/*
 * Edits one Entity in a form. The header text boxes are bound to the entity's own properties. Six
 * tab grids show DataTables that EntityToDataSet rebuilds from the entity each time ShowEntity
 * runs. Toolbar handlers do one of two things: they open a dialog that changes the entity and then
 * call ShowEntity, or they check that the item's SecDevProjectNo is the current project and remove
 * it directly. Building the tables also prunes table references and relations that no longer
 * resolve. Saving copies the grid descriptions into the entity, validates it, stores it through
 * ConfigProxy.UpdateEntity and closes the parent form; the insert-SQL button turns the same entity
 * into a delete-and-insert script.
 */
using System;
using System.Collections;
using System.Drawing;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using UFIDA.U8.UAP.Services.BizDAE.Elements;
using UFIDA.U8.UAP.Services.BizDAE.Authorizations;


namespace UFIDA.U8.UAP.IDE.BizDAE.Controls
{
	public class EntityCtrl : System.Windows.Forms.UserControl
	{
		#region 控件定义
		/// <summary>
		/// Hosts the six detail tabs, in this order: column, calculated, enum, row authority,
		/// tables and relations. TabIndex values differ from that order.
		/// </summary>
		private System.Windows.Forms.TabControl tcDetailInfo;
		private System.Windows.Forms.TabPage tpColumnProperty;	//'物理表栏目属性
		private System.Windows.Forms.TabPage tpCalcProperty;	//'计算属性
		private System.Windows.Forms.TabPage tpEnumProperty;	//'枚举属性
		
		
		
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox txtProjectNo;
		private System.Windows.Forms.TextBox txtSubNo;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.TextBox txtEntityName;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.GroupBox groupBox1;		

		
		private System.Windows.Forms.TabPage tpTables;
		private System.Windows.Forms.TabPage tpRelation;
		/// <summary>
		/// The tables toolbar handler tells its three actions apart only by comparing e.Button with
		/// these button fields.
		/// </summary>
		private System.Windows.Forms.ToolBarButton tbbAddTable;
		private System.Windows.Forms.ToolBarButton tbbDeleteTable;
		private System.Windows.Forms.DataGrid dgTables;
		private System.Windows.Forms.ToolBarButton tbbEditTable;
		private System.Windows.Forms.ToolBarButton tbbAddRelation;
		private System.Windows.Forms.ToolBarButton tbbDeleteRelation;
		private System.Windows.Forms.DataGrid dgRelations;
		private System.Windows.Forms.DataGridTableStyle dgTableStyle;
		private System.Windows.Forms.DataGridTableStyle dgRelationStyle;
		/// <summary>
		/// The four relation columns, read together as TableName, ColumnName, ReferenceTableName
		/// and ReferenceColumnName, are the key GetRelation and RemoveRelation use to find a
		/// relation.
		/// </summary>
		private System.Windows.Forms.DataGridTextBoxColumn dgcTableName;
		private System.Windows.Forms.DataGridTextBoxColumn dgcColumnName;
		private System.Windows.Forms.DataGridTextBoxColumn dgcReferenceTableName;
		private System.Windows.Forms.DataGridTextBoxColumn dgcReferenceColumnName;
		
		private System.Windows.Forms.DataGridTextBoxColumn dgcAlias;
		private System.Windows.Forms.DataGridTextBoxColumn dgcName;
		/// <summary>
		/// Width 0 hides the table id, but its value stays in grid column 2, where the edit branch
		/// of tbTables_ButtonClick reads it.
		/// </summary>
		private System.Windows.Forms.DataGridTextBoxColumn dgcTableID;

		
		private System.Windows.Forms.TextBox txtDescription;
		private System.Windows.Forms.Label label1;
		
		
		private System.Windows.Forms.DataGridTextBoxColumn dgcProjectNo;
		private System.Windows.Forms.DataGridTextBoxColumn dgcSubNo;
		
		private System.Windows.Forms.ToolBar tbTables;
		private System.Windows.Forms.ToolBar tbRelations;
		private System.Windows.Forms.ToolBar tbColumnProperty;
		private System.Windows.Forms.ToolBar tbCalcProperty;
		
		private System.Windows.Forms.DataGrid dgCalcProperties;
		private System.Windows.Forms.DataGridTableStyle dgsCalcProperty;
		private System.Windows.Forms.DataGridTextBoxColumn dgcName2;
		private System.Windows.Forms.DataGridTextBoxColumn dgcFormula;
		private System.Windows.Forms.DataGridTextBoxColumn dgcDataType2;
		private System.Windows.Forms.DataGridTextBoxColumn dgcDescription2;
		
		
		private System.Windows.Forms.ToolBar tbEnumProperties;
		private System.Windows.Forms.DataGrid dgEnumProperties;
		private System.Windows.Forms.DataGridTableStyle dgsEnumProperties;
		private System.Windows.Forms.DataGridTextBoxColumn dgcName3;
		private System.Windows.Forms.DataGridTextBoxColumn dgcEnumType;
		private System.Windows.Forms.DataGridTextBoxColumn dgcValueSourceTable;
		private System.Windows.Forms.DataGridTextBoxColumn dgcValueSourceColumn;
		private System.Windows.Forms.DataGridTextBoxColumn dgcDataType;
		private System.Windows.Forms.DataGridTextBoxColumn dgcDescription3;
		private System.Windows.Forms.DataGridTextBoxColumn dgcType;
		private System.Windows.Forms.ToolBarButton tbbAddProperty1;
		private System.Windows.Forms.ToolBarButton tbbDeleteProperty1;
		private System.Windows.Forms.ToolBarButton tbbUpdateProperty1;
		private System.Windows.Forms.ToolBarButton tbbAddProperty2;
		private System.Windows.Forms.ToolBarButton tbbDeleteProperty2;
		private System.Windows.Forms.ToolBarButton tbbUpdateProperty2;
		private System.Windows.Forms.ToolBarButton tbbAddProperty3;
		private System.Windows.Forms.ToolBarButton tbbDeleteProperty3;
		private System.Windows.Forms.ToolBarButton tbbUpdateProperty3;
		
		private System.Windows.Forms.TabPage tpRowAuth;
		private System.Windows.Forms.ToolBar tbRowAuthInfo;
		private System.Windows.Forms.ToolBarButton tbbAddRowAuthInfo;
		private System.Windows.Forms.ToolBarButton tbbDeleteAuthInfo;
		private System.Windows.Forms.DataGrid dgRowAuthInfo;
		
		private DataGridTableStyle dgAuthInfoStyle;
		private DataGridTextBoxColumn dgcPropName;
		/// <summary>
		/// A hidden column (width 0). The edit branch of the row authority handler reads it as
		/// column 1 to rebuild the lookup key.
		/// </summary>
		private DataGridTextBoxColumn dgcAuthBusObId;
		private System.Windows.Forms.ToolBarButton tbbUpdate;
		/// <summary>
		/// Valid is shown as a boolean column of width 0. A null value displays as "False".
		/// </summary>
		private System.Windows.Forms.DataGridBoolColumn dgcValid;
        
		private System.Windows.Forms.DataGridTextBoxColumn dgcAuthBusObName;
		/// <summary>
		/// A hidden column. The edit branch of the row authority handler reads it at column index
		/// 4.
		/// </summary>
		private System.Windows.Forms.DataGridTextBoxColumn dgcAuthFunctionId;
		private System.Windows.Forms.DataGridTextBoxColumn dgcAuthFunctionName;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnSave;
		private System.Windows.Forms.ImageList imageList1;
		private System.Windows.Forms.ToolBarButton tbbUpdateRelation;
		/// <summary>
		/// Width 0 keeps the RelationCustomSetting object in each relation row without displaying
		/// it.
		/// </summary>
		private System.Windows.Forms.DataGridTextBoxColumn dgcCustomSetting;
        
        /// <summary>
        /// '实体
		/// </summary>
		private Entity _entity;
        /// <summary>
        /// '物理表基本信息表
		/// </summary>
		private DataTable _tableBaseInfos;
        /// <summary>
        /// Shows the entity's MetaID as plain text; it is not data-bound, so changes typed here are
        /// not written back to the entity.
        /// </summary>
        private System.Windows.Forms.TextBox txtMetaID;
        private System.Windows.Forms.Label label5;
        
        /// <summary>
        /// '从可视化数据库取得行数据权限信息
		/// </summary>
		private Hashtable _htAuthBusObInfos;
        /// <summary>
        /// '从可视化数据库取得函数名称
		/// </summary>
		private  Hashtable _htAuthFunctions;

        private DataGridTextBoxColumn dgcAuthClassCode;
        private System.Windows.Forms.Button btnInsertSql;
        private System.Windows.Forms.TextBox txtDescriptionUS;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox txtDescriptionTW;
        private System.Windows.Forms.Label label6;
        private DataGridTextBoxColumn dgcDescriptionTW2;
        private DataGridTextBoxColumn dgcDescriptionUS2;
        private DataGridTextBoxColumn dgcDescriptionTW3;
        private DataGridTextBoxColumn dgcDescriptionUS3;
        private Panel panel2;
        private Button btnRef;
        /// <summary>
        /// Holds the column key that btnSync_Click passes to the description lookups; btnRef_Click
        /// can fill it from a picker.
        /// </summary>
        private TextBox txtCol;
        private Button btnSync;
        private Label label8;
        /// <summary>
        /// The only DataGridView here; the other grids are DataGrid. Its handler therefore reads
        /// SelectedRows instead of CurrentRowIndex, and its three description columns are editable
        /// while the rest are read-only.
        /// </summary>
        private DataGridView dgColumnProperties;
        private DataGridViewTextBoxColumn dgcName1;
        private DataGridViewTextBoxColumn dgcTable;
        private DataGridViewTextBoxColumn dgcColumn;
        private DataGridViewTextBoxColumn dgcDataType1;
        private DataGridViewTextBoxColumn dgcDescription1;
        private DataGridViewTextBoxColumn dgcDescriptionTW1;
        private DataGridViewTextBoxColumn dgcDescriptionUS1;
        private System.ComponentModel.IContainer components;
		#endregion

		
		#region 构造函数和Dispose方法
		/// <summary>
		/// Disposes the designer's component container, which owns imageList1, then lets the base
		/// class release the child controls.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		
		/// <summary>
		/// Designer layout. Each table style's MappingName must equal a table name created in
		/// EntityToDataSet ("Tables", "Relations", "CalcProperties", "EnumProperties",
		/// "RowAuthInfos"), or the style is not applied. The column style order matches the
		/// DataTable column order, so handlers can read cells by index: Alias is 0 and TableID 2 in
		/// the tables grid; PropertyName is 0, AuthBusObId 1 and AuthFunctionId 4 in the row
		/// authority grid.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EntityCtrl));
            this.tcDetailInfo = new System.Windows.Forms.TabControl();
            this.tpColumnProperty = new System.Windows.Forms.TabPage();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btnRef = new System.Windows.Forms.Button();
            this.txtCol = new System.Windows.Forms.TextBox();
            this.btnSync = new System.Windows.Forms.Button();
            this.label8 = new System.Windows.Forms.Label();
            this.tbColumnProperty = new System.Windows.Forms.ToolBar();
            this.tbbAddProperty1 = new System.Windows.Forms.ToolBarButton();
            this.tbbDeleteProperty1 = new System.Windows.Forms.ToolBarButton();
            this.tbbUpdateProperty1 = new System.Windows.Forms.ToolBarButton();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.tpCalcProperty = new System.Windows.Forms.TabPage();
            this.dgCalcProperties = new System.Windows.Forms.DataGrid();
            this.dgsCalcProperty = new System.Windows.Forms.DataGridTableStyle();
            this.dgcName2 = new System.Windows.Forms.DataGridTextBoxColumn();
            this.dgcFormula = new System.Windows.Forms.DataGridTextBoxColumn();
            this.dgcDataType2 = new System.Windows.Forms.DataGridTextBoxColumn();
            this.dgcDescription2 = new System.Windows.Forms.DataGridTextBoxColumn();
            this.dgcDescriptionTW2 = new System.Windows.Forms.DataGridTextBoxColumn();
            this.dgcDescriptionUS2 = new System.Windows.Forms.DataGridTextBoxColumn();
            this.tbCalcProperty = new System.Windows.Forms.ToolBar();
            this.tbbAddProperty2 = new System.Windows.Forms.ToolBarButton();
            this.tbbDeleteProperty2 = new System.Windows.Forms.ToolBarButton();
            this.tbbUpdateProperty2 = new System.Windows.Forms.ToolBarButton();
            this.tpEnumProperty = new System.Windows.Forms.TabPage();
            this.dgEnumProperties = new System.Windows.Forms.DataGrid();
            this.dgsEnumProperties = new System.Windows.Forms.DataGridTableStyle();
            this.dgcName3 = new System.Windows.Forms.DataGridTextBoxColumn();
            this.dgcEnumType = new System.Windows.Forms.DataGridTextBoxColumn();
            this.dgcValueSourceTable = new System.Windows.Forms.DataGridTextBoxColumn();
            this.dgcValueSourceColumn = new System.Windows.Forms.DataGridTextBoxColumn();
            this.dgcDataType = new System.Windows.Forms.DataGridTextBoxColumn();
            this.dgcDescription3 = new System.Windows.Forms.DataGridTextBoxColumn();
            this.dgcDescriptionTW3 = new System.Windows.Forms.DataGridTextBoxColumn();
            this.dgcDescriptionUS3 = new System.Windows.Forms.DataGridTextBoxColumn();
            this.tbEnumProperties = new System.Windows.Forms.ToolBar();
            this.tbbAddProperty3 = new System.Windows.Forms.ToolBarButton();
            this.tbbDeleteProperty3 = new System.Windows.Forms.ToolBarButton();
            this.tbbUpdateProperty3 = new System.Windows.Forms.ToolBarButton();
            this.tpRowAuth = new System.Windows.Forms.TabPage();
            this.dgRowAuthInfo = new System.Windows.Forms.DataGrid();
            this.dgAuthInfoStyle = new System.Windows.Forms.DataGridTableStyle();
            this.dgcPropName = new System.Windows.Forms.DataGridTextBoxColumn();
            this.dgcAuthBusObId = new System.Windows.Forms.DataGridTextBoxColumn();
            this.dgcAuthBusObName = new System.Windows.Forms.DataGridTextBoxColumn();
            this.dgcAuthClassCode = new System.Windows.Forms.DataGridTextBoxColumn();
            this.dgcAuthFunctionId = new System.Windows.Forms.DataGridTextBoxColumn();
            this.dgcAuthFunctionName = new System.Windows.Forms.DataGridTextBoxColumn();
            this.dgcValid = new System.Windows.Forms.DataGridBoolColumn();
            this.tbRowAuthInfo = new System.Windows.Forms.ToolBar();
            this.tbbAddRowAuthInfo = new System.Windows.Forms.ToolBarButton();
            this.tbbDeleteAuthInfo = new System.Windows.Forms.ToolBarButton();
            this.tbbUpdate = new System.Windows.Forms.ToolBarButton();
            this.tpTables = new System.Windows.Forms.TabPage();
            this.dgTables = new System.Windows.Forms.DataGrid();
            this.dgTableStyle = new System.Windows.Forms.DataGridTableStyle();
            this.dgcAlias = new System.Windows.Forms.DataGridTextBoxColumn();
            this.dgcName = new System.Windows.Forms.DataGridTextBoxColumn();
            this.dgcTableID = new System.Windows.Forms.DataGridTextBoxColumn();
            this.dgcType = new System.Windows.Forms.DataGridTextBoxColumn();
            this.dgcProjectNo = new System.Windows.Forms.DataGridTextBoxColumn();
            this.dgcSubNo = new System.Windows.Forms.DataGridTextBoxColumn();
            this.tbTables = new System.Windows.Forms.ToolBar();
            this.tbbAddTable = new System.Windows.Forms.ToolBarButton();
            this.tbbDeleteTable = new System.Windows.Forms.ToolBarButton();
            this.tbbEditTable = new System.Windows.Forms.ToolBarButton();
            this.tpRelation = new System.Windows.Forms.TabPage();
            this.dgRelations = new System.Windows.Forms.DataGrid();
            this.dgRelationStyle = new System.Windows.Forms.DataGridTableStyle();
            this.dgcTableName = new System.Windows.Forms.DataGridTextBoxColumn();
            this.dgcColumnName = new System.Windows.Forms.DataGridTextBoxColumn();
            this.dgcReferenceTableName = new System.Windows.Forms.DataGridTextBoxColumn();
            this.dgcReferenceColumnName = new System.Windows.Forms.DataGridTextBoxColumn();
            this.dgcCustomSetting = new System.Windows.Forms.DataGridTextBoxColumn();
            this.tbRelations = new System.Windows.Forms.ToolBar();
            this.tbbAddRelation = new System.Windows.Forms.ToolBarButton();
            this.tbbDeleteRelation = new System.Windows.Forms.ToolBarButton();
            this.tbbUpdateRelation = new System.Windows.Forms.ToolBarButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.txtDescriptionUS = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.txtDescriptionTW = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.btnInsertSql = new System.Windows.Forms.Button();
            this.txtMetaID = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.txtDescription = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txtEntityName = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtSubNo = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtProjectNo = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.dgColumnProperties = new System.Windows.Forms.DataGridView();
            this.dgcName1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgcTable = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgcColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgcDataType1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgcDescription1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgcDescriptionTW1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgcDescriptionUS1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tcDetailInfo.SuspendLayout();
            this.tpColumnProperty.SuspendLayout();
            this.panel2.SuspendLayout();
            this.tpCalcProperty.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgCalcProperties)).BeginInit();
            this.tpEnumProperty.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgEnumProperties)).BeginInit();
            this.tpRowAuth.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgRowAuthInfo)).BeginInit();
            this.tpTables.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgTables)).BeginInit();
            this.tpRelation.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgRelations)).BeginInit();
            this.panel1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgColumnProperties)).BeginInit();
            this.SuspendLayout();
            // 
            // tcDetailInfo
            // 
            this.tcDetailInfo.Controls.Add(this.tpColumnProperty);
            this.tcDetailInfo.Controls.Add(this.tpCalcProperty);
            this.tcDetailInfo.Controls.Add(this.tpEnumProperty);
            this.tcDetailInfo.Controls.Add(this.tpRowAuth);
            this.tcDetailInfo.Controls.Add(this.tpTables);
            this.tcDetailInfo.Controls.Add(this.tpRelation);
            this.tcDetailInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tcDetailInfo.Location = new System.Drawing.Point(3, 17);
            this.tcDetailInfo.Name = "tcDetailInfo";
            this.tcDetailInfo.SelectedIndex = 0;
            this.tcDetailInfo.Size = new System.Drawing.Size(672, 289);
            this.tcDetailInfo.TabIndex = 0;
            // 
            // tpColumnProperty
            // 
            this.tpColumnProperty.Controls.Add(this.dgColumnProperties);
            this.tpColumnProperty.Controls.Add(this.panel2);
            this.tpColumnProperty.Controls.Add(this.tbColumnProperty);
            this.tpColumnProperty.Location = new System.Drawing.Point(4, 21);
            this.tpColumnProperty.Name = "tpColumnProperty";
            this.tpColumnProperty.Size = new System.Drawing.Size(664, 264);
            this.tpColumnProperty.TabIndex = 1;
            this.tpColumnProperty.Text = "基础属性";
            // 
            // panel2
            // 
            this.panel2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.panel2.Controls.Add(this.btnRef);
            this.panel2.Controls.Add(this.txtCol);
            this.panel2.Controls.Add(this.btnSync);
            this.panel2.Controls.Add(this.label8);
            this.panel2.Location = new System.Drawing.Point(216, 2);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(448, 27);
            this.panel2.TabIndex = 5;
            // 
            // btnRef
            // 
            this.btnRef.Location = new System.Drawing.Point(342, 6);
            this.btnRef.Name = "btnRef";
            this.btnRef.Size = new System.Drawing.Size(25, 18);
            this.btnRef.TabIndex = 6;
            this.btnRef.Text = "...";
            this.btnRef.UseVisualStyleBackColor = true;
            this.btnRef.Click += new System.EventHandler(this.btnRef_Click);
            // 
            // txtCol
            // 
            this.txtCol.Location = new System.Drawing.Point(120, 4);
            this.txtCol.Name = "txtCol";
            this.txtCol.Size = new System.Drawing.Size(248, 21);
            this.txtCol.TabIndex = 5;
            // 
            // btnSync
            // 
            this.btnSync.Location = new System.Drawing.Point(368, 4);
            this.btnSync.Name = "btnSync";
            this.btnSync.Size = new System.Drawing.Size(77, 21);
            this.btnSync.TabIndex = 4;
            this.btnSync.Text = "同步";
            this.btnSync.UseVisualStyleBackColor = true;
            this.btnSync.Click += new System.EventHandler(this.btnSync_Click);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(3, 9);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(113, 12);
            this.label8.TabIndex = 2;
            this.label8.Text = "属性描述信息从栏目";
            // 
            // tbColumnProperty
            // 
            this.tbColumnProperty.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
            this.tbColumnProperty.AutoSize = false;
            this.tbColumnProperty.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
            this.tbbAddProperty1,
            this.tbbDeleteProperty1,
            this.tbbUpdateProperty1});
            this.tbColumnProperty.ButtonSize = new System.Drawing.Size(100, 22);
            this.tbColumnProperty.DropDownArrows = true;
            this.tbColumnProperty.ImageList = this.imageList1;
            this.tbColumnProperty.Location = new System.Drawing.Point(0, 0);
            this.tbColumnProperty.Name = "tbColumnProperty";
            this.tbColumnProperty.ShowToolTips = true;
            this.tbColumnProperty.Size = new System.Drawing.Size(664, 24);
            this.tbColumnProperty.TabIndex = 1;
            this.tbColumnProperty.TextAlign = System.Windows.Forms.ToolBarTextAlign.Right;
            this.tbColumnProperty.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.tbColumnProperty_ButtonClick);
            // 
            // tbbAddProperty1
            // 
            this.tbbAddProperty1.ImageIndex = 0;
            this.tbbAddProperty1.Name = "tbbAddProperty1";
            this.tbbAddProperty1.Text = "添加";
            // 
            // tbbDeleteProperty1
            // 
            this.tbbDeleteProperty1.ImageIndex = 2;
            this.tbbDeleteProperty1.Name = "tbbDeleteProperty1";
            this.tbbDeleteProperty1.Text = "删除";
            // 
            // tbbUpdateProperty1
            // 
            this.tbbUpdateProperty1.ImageIndex = 1;
            this.tbbUpdateProperty1.Name = "tbbUpdateProperty1";
            this.tbbUpdateProperty1.Text = "编辑";
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "");
            this.imageList1.Images.SetKeyName(1, "");
            this.imageList1.Images.SetKeyName(2, "");
            // 
            // tpCalcProperty
            // 
            this.tpCalcProperty.Controls.Add(this.dgCalcProperties);
            this.tpCalcProperty.Controls.Add(this.tbCalcProperty);
            this.tpCalcProperty.Location = new System.Drawing.Point(4, 21);
            this.tpCalcProperty.Name = "tpCalcProperty";
            this.tpCalcProperty.Size = new System.Drawing.Size(664, 264);
            this.tpCalcProperty.TabIndex = 2;
            this.tpCalcProperty.Text = "计算属性";
            // 
            // dgCalcProperties
            // 
            this.dgCalcProperties.CaptionVisible = false;
            this.dgCalcProperties.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgCalcProperties.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.dgCalcProperties.Location = new System.Drawing.Point(0, 24);
            this.dgCalcProperties.Name = "dgCalcProperties";
            this.dgCalcProperties.ReadOnly = true;
            this.dgCalcProperties.Size = new System.Drawing.Size(664, 240);
            this.dgCalcProperties.TabIndex = 3;
            this.dgCalcProperties.TableStyles.AddRange(new System.Windows.Forms.DataGridTableStyle[] {
            this.dgsCalcProperty});
            // 
            // dgsCalcProperty
            // 
            this.dgsCalcProperty.DataGrid = this.dgCalcProperties;
            this.dgsCalcProperty.GridColumnStyles.AddRange(new System.Windows.Forms.DataGridColumnStyle[] {
            this.dgcName2,
            this.dgcFormula,
            this.dgcDataType2,
            this.dgcDescription2,
            this.dgcDescriptionTW2,
            this.dgcDescriptionUS2});
            this.dgsCalcProperty.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.dgsCalcProperty.MappingName = "CalcProperties";
            // 
            // dgcName2
            // 
            this.dgcName2.Format = "";
            this.dgcName2.FormatInfo = null;
            this.dgcName2.HeaderText = "名称";
            this.dgcName2.MappingName = "Name";
            this.dgcName2.Width = 150;
            // 
            // dgcFormula
            // 
            this.dgcFormula.Format = "";
            this.dgcFormula.FormatInfo = null;
            this.dgcFormula.HeaderText = "计算公式";
            this.dgcFormula.MappingName = "Formula";
            this.dgcFormula.Width = 300;
            // 
            // dgcDataType2
            // 
            this.dgcDataType2.Format = "";
            this.dgcDataType2.FormatInfo = null;
            this.dgcDataType2.HeaderText = "数据类型";
            this.dgcDataType2.MappingName = "DataType";
            this.dgcDataType2.Width = 75;
            // 
            // dgcDescription2
            // 
            this.dgcDescription2.Format = "";
            this.dgcDescription2.FormatInfo = null;
            this.dgcDescription2.HeaderText = "描述信息（简体）";
            this.dgcDescription2.MappingName = "DescriptionCN";
            this.dgcDescription2.Width = 150;
            // 
            // dgcDescriptionTW2
            // 
            this.dgcDescriptionTW2.Format = "";
            this.dgcDescriptionTW2.FormatInfo = null;
            this.dgcDescriptionTW2.HeaderText = "描述信息（繁體）";
            this.dgcDescriptionTW2.MappingName = "DescriptionTW";
            this.dgcDescriptionTW2.Width = 150;
            // 
            // dgcDescriptionUS2
            // 
            this.dgcDescriptionUS2.Format = "";
            this.dgcDescriptionUS2.FormatInfo = null;
            this.dgcDescriptionUS2.HeaderText = "描述信息(English)";
            this.dgcDescriptionUS2.MappingName = "DescriptionUS";
            this.dgcDescriptionUS2.Width = 150;
            // 
            // tbCalcProperty
            // 
            this.tbCalcProperty.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
            this.tbCalcProperty.AutoSize = false;
            this.tbCalcProperty.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
            this.tbbAddProperty2,
            this.tbbDeleteProperty2,
            this.tbbUpdateProperty2});
            this.tbCalcProperty.ButtonSize = new System.Drawing.Size(100, 22);
            this.tbCalcProperty.DropDownArrows = true;
            this.tbCalcProperty.ImageList = this.imageList1;
            this.tbCalcProperty.Location = new System.Drawing.Point(0, 0);
            this.tbCalcProperty.Name = "tbCalcProperty";
            this.tbCalcProperty.ShowToolTips = true;
            this.tbCalcProperty.Size = new System.Drawing.Size(664, 24);
            this.tbCalcProperty.TabIndex = 2;
            this.tbCalcProperty.TextAlign = System.Windows.Forms.ToolBarTextAlign.Right;
            this.tbCalcProperty.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.tbCalcProperty_ButtonClick);
            // 
            // tbbAddProperty2
            // 
            this.tbbAddProperty2.ImageIndex = 0;
            this.tbbAddProperty2.Name = "tbbAddProperty2";
            this.tbbAddProperty2.Text = "添加";
            // 
            // tbbDeleteProperty2
            // 
            this.tbbDeleteProperty2.ImageIndex = 2;
            this.tbbDeleteProperty2.Name = "tbbDeleteProperty2";
            this.tbbDeleteProperty2.Text = "删除";
            // 
            // tbbUpdateProperty2
            // 
            this.tbbUpdateProperty2.ImageIndex = 1;
            this.tbbUpdateProperty2.Name = "tbbUpdateProperty2";
            this.tbbUpdateProperty2.Text = "编辑";
            // 
            // tpEnumProperty
            // 
            this.tpEnumProperty.Controls.Add(this.dgEnumProperties);
            this.tpEnumProperty.Controls.Add(this.tbEnumProperties);
            this.tpEnumProperty.Location = new System.Drawing.Point(4, 21);
            this.tpEnumProperty.Name = "tpEnumProperty";
            this.tpEnumProperty.Size = new System.Drawing.Size(664, 264);
            this.tpEnumProperty.TabIndex = 3;
            this.tpEnumProperty.Text = "枚举属性";
            // 
            // dgEnumProperties
            // 
            this.dgEnumProperties.CaptionVisible = false;
            this.dgEnumProperties.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgEnumProperties.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.dgEnumProperties.Location = new System.Drawing.Point(0, 24);
            this.dgEnumProperties.Name = "dgEnumProperties";
            this.dgEnumProperties.ReadOnly = true;
            this.dgEnumProperties.Size = new System.Drawing.Size(664, 240);
            this.dgEnumProperties.TabIndex = 4;
            this.dgEnumProperties.TableStyles.AddRange(new System.Windows.Forms.DataGridTableStyle[] {
            this.dgsEnumProperties});
            // 
            // dgsEnumProperties
            // 
            this.dgsEnumProperties.DataGrid = this.dgEnumProperties;
            this.dgsEnumProperties.GridColumnStyles.AddRange(new System.Windows.Forms.DataGridColumnStyle[] {
            this.dgcName3,
            this.dgcEnumType,
            this.dgcValueSourceTable,
            this.dgcValueSourceColumn,
            this.dgcDataType,
            this.dgcDescription3,
            this.dgcDescriptionTW3,
            this.dgcDescriptionUS3});
            this.dgsEnumProperties.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.dgsEnumProperties.MappingName = "EnumProperties";
            // 
            // dgcName3
            // 
            this.dgcName3.Format = "";
            this.dgcName3.FormatInfo = null;
            this.dgcName3.HeaderText = "名称";
            this.dgcName3.MappingName = "Name";
            this.dgcName3.Width = 120;
            // 
            // dgcEnumType
            // 
            this.dgcEnumType.Format = "";
            this.dgcEnumType.FormatInfo = null;
            this.dgcEnumType.HeaderText = "枚举类型";
            this.dgcEnumType.MappingName = "EnumID";
            this.dgcEnumType.Width = 75;
            // 
            // dgcValueSourceTable
            // 
            this.dgcValueSourceTable.Format = "";
            this.dgcValueSourceTable.FormatInfo = null;
            this.dgcValueSourceTable.HeaderText = "值来源表";
            this.dgcValueSourceTable.MappingName = "ValueTable";
            this.dgcValueSourceTable.Width = 120;
            // 
            // dgcValueSourceColumn
            // 
            this.dgcValueSourceColumn.Format = "";
            this.dgcValueSourceColumn.FormatInfo = null;
            this.dgcValueSourceColumn.HeaderText = "值来源列";
            this.dgcValueSourceColumn.MappingName = "ValueColumn";
            this.dgcValueSourceColumn.Width = 120;
            // 
            // dgcDataType
            // 
            this.dgcDataType.Format = "";
            this.dgcDataType.FormatInfo = null;
            this.dgcDataType.HeaderText = "数据类型";
            this.dgcDataType.MappingName = "DataType";
            this.dgcDataType.Width = 75;
            // 
            // dgcDescription3
            // 
            this.dgcDescription3.Format = "";
            this.dgcDescription3.FormatInfo = null;
            this.dgcDescription3.HeaderText = "描述信息（简体）";
            this.dgcDescription3.MappingName = "DescriptionCN";
            this.dgcDescription3.Width = 150;
            // 
            // dgcDescriptionTW3
            // 
            this.dgcDescriptionTW3.Format = "";
            this.dgcDescriptionTW3.FormatInfo = null;
            this.dgcDescriptionTW3.HeaderText = "描述信息（繁體）";
            this.dgcDescriptionTW3.MappingName = "DescriptionTW";
            this.dgcDescriptionTW3.Width = 150;
            // 
            // dgcDescriptionUS3
            // 
            this.dgcDescriptionUS3.Format = "";
            this.dgcDescriptionUS3.FormatInfo = null;
            this.dgcDescriptionUS3.HeaderText = "描述信息(English)";
            this.dgcDescriptionUS3.MappingName = "DescriptionUS";
            this.dgcDescriptionUS3.Width = 150;
            // 
            // tbEnumProperties
            // 
            this.tbEnumProperties.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
            this.tbEnumProperties.AutoSize = false;
            this.tbEnumProperties.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
            this.tbbAddProperty3,
            this.tbbDeleteProperty3,
            this.tbbUpdateProperty3});
            this.tbEnumProperties.ButtonSize = new System.Drawing.Size(100, 22);
            this.tbEnumProperties.DropDownArrows = true;
            this.tbEnumProperties.ImageList = this.imageList1;
            this.tbEnumProperties.Location = new System.Drawing.Point(0, 0);
            this.tbEnumProperties.Name = "tbEnumProperties";
            this.tbEnumProperties.ShowToolTips = true;
            this.tbEnumProperties.Size = new System.Drawing.Size(664, 24);
            this.tbEnumProperties.TabIndex = 3;
            this.tbEnumProperties.TextAlign = System.Windows.Forms.ToolBarTextAlign.Right;
            this.tbEnumProperties.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.tbEnumProperties_ButtonClick);
            // 
            // tbbAddProperty3
            // 
            this.tbbAddProperty3.ImageIndex = 0;
            this.tbbAddProperty3.Name = "tbbAddProperty3";
            this.tbbAddProperty3.Text = "添加";
            // 
            // tbbDeleteProperty3
            // 
            this.tbbDeleteProperty3.ImageIndex = 2;
            this.tbbDeleteProperty3.Name = "tbbDeleteProperty3";
            this.tbbDeleteProperty3.Text = "删除";
            // 
            // tbbUpdateProperty3
            // 
            this.tbbUpdateProperty3.ImageIndex = 1;
            this.tbbUpdateProperty3.Name = "tbbUpdateProperty3";
            this.tbbUpdateProperty3.Text = "编辑";
            // 
            // tpRowAuth
            // 
            this.tpRowAuth.Controls.Add(this.dgRowAuthInfo);
            this.tpRowAuth.Controls.Add(this.tbRowAuthInfo);
            this.tpRowAuth.Location = new System.Drawing.Point(4, 21);
            this.tpRowAuth.Name = "tpRowAuth";
            this.tpRowAuth.Size = new System.Drawing.Size(664, 264);
            this.tpRowAuth.TabIndex = 5;
            this.tpRowAuth.Text = "行数据权限设置";
            // 
            // dgRowAuthInfo
            // 
            this.dgRowAuthInfo.CaptionVisible = false;
            this.dgRowAuthInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgRowAuthInfo.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.dgRowAuthInfo.Location = new System.Drawing.Point(0, 24);
            this.dgRowAuthInfo.Name = "dgRowAuthInfo";
            this.dgRowAuthInfo.ReadOnly = true;
            this.dgRowAuthInfo.Size = new System.Drawing.Size(664, 240);
            this.dgRowAuthInfo.TabIndex = 3;
            this.dgRowAuthInfo.TableStyles.AddRange(new System.Windows.Forms.DataGridTableStyle[] {
            this.dgAuthInfoStyle});
            // 
            // dgAuthInfoStyle
            // 
            this.dgAuthInfoStyle.DataGrid = this.dgRowAuthInfo;
            this.dgAuthInfoStyle.GridColumnStyles.AddRange(new System.Windows.Forms.DataGridColumnStyle[] {
            this.dgcPropName,
            this.dgcAuthBusObId,
            this.dgcAuthBusObName,
            this.dgcAuthClassCode,
            this.dgcAuthFunctionId,
            this.dgcAuthFunctionName,
            this.dgcValid});
            this.dgAuthInfoStyle.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.dgAuthInfoStyle.MappingName = "RowAuthInfos";
            this.dgAuthInfoStyle.ReadOnly = true;
            // 
            // dgcPropName
            // 
            this.dgcPropName.Format = "";
            this.dgcPropName.FormatInfo = null;
            this.dgcPropName.HeaderText = "属性名称";
            this.dgcPropName.MappingName = "PropertyName";
            this.dgcPropName.NullText = "";
            this.dgcPropName.ReadOnly = true;
            this.dgcPropName.Width = 120;
            // 
            // dgcAuthBusObId
            // 
            this.dgcAuthBusObId.Format = "";
            this.dgcAuthBusObId.FormatInfo = null;
            this.dgcAuthBusObId.MappingName = "AuthBusObId";
            this.dgcAuthBusObId.NullText = "";
            this.dgcAuthBusObId.ReadOnly = true;
            this.dgcAuthBusObId.Width = 0;
            // 
            // dgcAuthBusObName
            // 
            this.dgcAuthBusObName.Format = "";
            this.dgcAuthBusObName.FormatInfo = null;
            this.dgcAuthBusObName.HeaderText = "权限业务对象";
            this.dgcAuthBusObName.MappingName = "AuthBusObName";
            this.dgcAuthBusObName.Width = 150;
            // 
            // dgcAuthClassCode
            // 
            this.dgcAuthClassCode.Format = "";
            this.dgcAuthClassCode.FormatInfo = null;
            this.dgcAuthClassCode.HeaderText = "权限分类编码";
            this.dgcAuthClassCode.MappingName = "AuthClassCode";
            this.dgcAuthClassCode.Width = 75;
            // 
            // dgcAuthFunctionId
            // 
            this.dgcAuthFunctionId.Format = "";
            this.dgcAuthFunctionId.FormatInfo = null;
            this.dgcAuthFunctionId.MappingName = "AuthFunctionId";
            this.dgcAuthFunctionId.NullText = "";
            this.dgcAuthFunctionId.ReadOnly = true;
            this.dgcAuthFunctionId.Width = 0;
            // 
            // dgcAuthFunctionName
            // 
            this.dgcAuthFunctionName.Format = "";
            this.dgcAuthFunctionName.FormatInfo = null;
            this.dgcAuthFunctionName.HeaderText = "权限功能";
            this.dgcAuthFunctionName.MappingName = "AuthFunctionName";
            this.dgcAuthFunctionName.Width = 150;
            // 
            // dgcValid
            // 
            this.dgcValid.HeaderText = "是否启用";
            this.dgcValid.MappingName = "Valid";
            this.dgcValid.NullValue = "False";
            this.dgcValid.ReadOnly = true;
            this.dgcValid.Width = 0;
            // 
            // tbRowAuthInfo
            // 
            this.tbRowAuthInfo.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
            this.tbRowAuthInfo.AutoSize = false;
            this.tbRowAuthInfo.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
            this.tbbAddRowAuthInfo,
            this.tbbDeleteAuthInfo,
            this.tbbUpdate});
            this.tbRowAuthInfo.ButtonSize = new System.Drawing.Size(100, 22);
            this.tbRowAuthInfo.DropDownArrows = true;
            this.tbRowAuthInfo.ImageList = this.imageList1;
            this.tbRowAuthInfo.Location = new System.Drawing.Point(0, 0);
            this.tbRowAuthInfo.Name = "tbRowAuthInfo";
            this.tbRowAuthInfo.ShowToolTips = true;
            this.tbRowAuthInfo.Size = new System.Drawing.Size(664, 24);
            this.tbRowAuthInfo.TabIndex = 2;
            this.tbRowAuthInfo.TextAlign = System.Windows.Forms.ToolBarTextAlign.Right;
            this.tbRowAuthInfo.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.tbRowAuthInfo_ButtonClick);
            // 
            // tbbAddRowAuthInfo
            // 
            this.tbbAddRowAuthInfo.ImageIndex = 0;
            this.tbbAddRowAuthInfo.Name = "tbbAddRowAuthInfo";
            this.tbbAddRowAuthInfo.Text = "添加";
            // 
            // tbbDeleteAuthInfo
            // 
            this.tbbDeleteAuthInfo.ImageIndex = 2;
            this.tbbDeleteAuthInfo.Name = "tbbDeleteAuthInfo";
            this.tbbDeleteAuthInfo.Text = "删除";
            // 
            // tbbUpdate
            // 
            this.tbbUpdate.ImageIndex = 1;
            this.tbbUpdate.Name = "tbbUpdate";
            this.tbbUpdate.Text = "编辑";
            // 
            // tpTables
            // 
            this.tpTables.Controls.Add(this.dgTables);
            this.tpTables.Controls.Add(this.tbTables);
            this.tpTables.Location = new System.Drawing.Point(4, 21);
            this.tpTables.Name = "tpTables";
            this.tpTables.Size = new System.Drawing.Size(664, 264);
            this.tpTables.TabIndex = 0;
            this.tpTables.Text = "基础设置_物理表";
            // 
            // dgTables
            // 
            this.dgTables.CaptionVisible = false;
            this.dgTables.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgTables.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.dgTables.Location = new System.Drawing.Point(0, 24);
            this.dgTables.Name = "dgTables";
            this.dgTables.ReadOnly = true;
            this.dgTables.Size = new System.Drawing.Size(664, 240);
            this.dgTables.TabIndex = 1;
            this.dgTables.TableStyles.AddRange(new System.Windows.Forms.DataGridTableStyle[] {
            this.dgTableStyle});
            // 
            // dgTableStyle
            // 
            this.dgTableStyle.DataGrid = this.dgTables;
            this.dgTableStyle.GridColumnStyles.AddRange(new System.Windows.Forms.DataGridColumnStyle[] {
            this.dgcAlias,
            this.dgcName,
            this.dgcTableID,
            this.dgcType,
            this.dgcProjectNo,
            this.dgcSubNo});
            this.dgTableStyle.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.dgTableStyle.MappingName = "Tables";
            // 
            // dgcAlias
            // 
            this.dgcAlias.Format = "";
            this.dgcAlias.FormatInfo = null;
            this.dgcAlias.HeaderText = "别名";
            this.dgcAlias.MappingName = "Alias";
            this.dgcAlias.Width = 150;
            // 
            // dgcName
            // 
            this.dgcName.Format = "";
            this.dgcName.FormatInfo = null;
            this.dgcName.HeaderText = "物理表";
            this.dgcName.MappingName = "TableName";
            this.dgcName.Width = 150;
            // 
            // dgcTableID
            // 
            this.dgcTableID.Format = "";
            this.dgcTableID.FormatInfo = null;
            this.dgcTableID.MappingName = "TableID";
            this.dgcTableID.Width = 0;
            // 
            // dgcType
            // 
            this.dgcType.Format = "";
            this.dgcType.FormatInfo = null;
            this.dgcType.HeaderText = "类型";
            this.dgcType.MappingName = "TableType";
            this.dgcType.Width = 75;
            // 
            // dgcProjectNo
            // 
            this.dgcProjectNo.Format = "";
            this.dgcProjectNo.FormatInfo = null;
            this.dgcProjectNo.HeaderText = "项目编码";
            this.dgcProjectNo.MappingName = "ProjectNo";
            this.dgcProjectNo.Width = 75;
            // 
            // dgcSubNo
            // 
            this.dgcSubNo.Format = "";
            this.dgcSubNo.FormatInfo = null;
            this.dgcSubNo.HeaderText = "产品编码";
            this.dgcSubNo.MappingName = "SubNo";
            this.dgcSubNo.Width = 75;
            // 
            // tbTables
            // 
            this.tbTables.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
            this.tbTables.AutoSize = false;
            this.tbTables.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
            this.tbbAddTable,
            this.tbbDeleteTable,
            this.tbbEditTable});
            this.tbTables.ButtonSize = new System.Drawing.Size(100, 22);
            this.tbTables.DropDownArrows = true;
            this.tbTables.ImageList = this.imageList1;
            this.tbTables.Location = new System.Drawing.Point(0, 0);
            this.tbTables.Name = "tbTables";
            this.tbTables.ShowToolTips = true;
            this.tbTables.Size = new System.Drawing.Size(664, 24);
            this.tbTables.TabIndex = 0;
            this.tbTables.TextAlign = System.Windows.Forms.ToolBarTextAlign.Right;
            this.tbTables.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.tbTables_ButtonClick);
            // 
            // tbbAddTable
            // 
            this.tbbAddTable.ImageIndex = 0;
            this.tbbAddTable.Name = "tbbAddTable";
            this.tbbAddTable.Text = "添加";
            // 
            // tbbDeleteTable
            // 
            this.tbbDeleteTable.ImageIndex = 2;
            this.tbbDeleteTable.Name = "tbbDeleteTable";
            this.tbbDeleteTable.Text = "删除";
            // 
            // tbbEditTable
            // 
            this.tbbEditTable.ImageIndex = 1;
            this.tbbEditTable.Name = "tbbEditTable";
            this.tbbEditTable.Text = "编辑";
            // 
            // tpRelation
            // 
            this.tpRelation.Controls.Add(this.dgRelations);
            this.tpRelation.Controls.Add(this.tbRelations);
            this.tpRelation.Location = new System.Drawing.Point(4, 21);
            this.tpRelation.Name = "tpRelation";
            this.tpRelation.Size = new System.Drawing.Size(664, 264);
            this.tpRelation.TabIndex = 4;
            this.tpRelation.Text = "基础设置_物理表关系";
            // 
            // dgRelations
            // 
            this.dgRelations.CaptionVisible = false;
            this.dgRelations.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgRelations.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.dgRelations.Location = new System.Drawing.Point(0, 24);
            this.dgRelations.Name = "dgRelations";
            this.dgRelations.ReadOnly = true;
            this.dgRelations.Size = new System.Drawing.Size(664, 240);
            this.dgRelations.TabIndex = 2;
            this.dgRelations.TableStyles.AddRange(new System.Windows.Forms.DataGridTableStyle[] {
            this.dgRelationStyle});
            // 
            // dgRelationStyle
            // 
            this.dgRelationStyle.DataGrid = this.dgRelations;
            this.dgRelationStyle.GridColumnStyles.AddRange(new System.Windows.Forms.DataGridColumnStyle[] {
            this.dgcTableName,
            this.dgcColumnName,
            this.dgcReferenceTableName,
            this.dgcReferenceColumnName,
            this.dgcCustomSetting});
            this.dgRelationStyle.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.dgRelationStyle.MappingName = "Relations";
            // 
            // dgcTableName
            // 
            this.dgcTableName.Format = "";
            this.dgcTableName.FormatInfo = null;
            this.dgcTableName.HeaderText = "表别名";
            this.dgcTableName.MappingName = "TableName";
            this.dgcTableName.Width = 120;
            // 
            // dgcColumnName
            // 
            this.dgcColumnName.Format = "";
            this.dgcColumnName.FormatInfo = null;
            this.dgcColumnName.HeaderText = "列名";
            this.dgcColumnName.MappingName = "ColumnName";
            this.dgcColumnName.Width = 120;
            // 
            // dgcReferenceTableName
            // 
            this.dgcReferenceTableName.Format = "";
            this.dgcReferenceTableName.FormatInfo = null;
            this.dgcReferenceTableName.HeaderText = "引用表别名";
            this.dgcReferenceTableName.MappingName = "ReferenceTableName";
            this.dgcReferenceTableName.Width = 120;
            // 
            // dgcReferenceColumnName
            // 
            this.dgcReferenceColumnName.Format = "";
            this.dgcReferenceColumnName.FormatInfo = null;
            this.dgcReferenceColumnName.HeaderText = "引用列名";
            this.dgcReferenceColumnName.MappingName = "ReferenceColumnName";
            this.dgcReferenceColumnName.Width = 120;
            // 
            // dgcCustomSetting
            // 
            this.dgcCustomSetting.Format = "";
            this.dgcCustomSetting.FormatInfo = null;
            this.dgcCustomSetting.MappingName = "CustomSetting";
            this.dgcCustomSetting.Width = 0;
            // 
            // tbRelations
            // 
            this.tbRelations.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
            this.tbRelations.AutoSize = false;
            this.tbRelations.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
            this.tbbAddRelation,
            this.tbbDeleteRelation,
            this.tbbUpdateRelation});
            this.tbRelations.ButtonSize = new System.Drawing.Size(100, 22);
            this.tbRelations.DropDownArrows = true;
            this.tbRelations.ImageList = this.imageList1;
            this.tbRelations.Location = new System.Drawing.Point(0, 0);
            this.tbRelations.Name = "tbRelations";
            this.tbRelations.ShowToolTips = true;
            this.tbRelations.Size = new System.Drawing.Size(664, 24);
            this.tbRelations.TabIndex = 1;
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
            this.tbbDeleteRelation.ImageIndex = 2;
            this.tbbDeleteRelation.Name = "tbbDeleteRelation";
            this.tbbDeleteRelation.Text = "删除";
            // 
            // tbbUpdateRelation
            // 
            this.tbbUpdateRelation.ImageIndex = 1;
            this.tbbUpdateRelation.Name = "tbbUpdateRelation";
            this.tbbUpdateRelation.Text = "编辑";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.txtDescriptionUS);
            this.panel1.Controls.Add(this.label7);
            this.panel1.Controls.Add(this.txtDescriptionTW);
            this.panel1.Controls.Add(this.label6);
            this.panel1.Controls.Add(this.btnInsertSql);
            this.panel1.Controls.Add(this.txtMetaID);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.btnCancel);
            this.panel1.Controls.Add(this.btnSave);
            this.panel1.Controls.Add(this.txtDescription);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.txtEntityName);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.txtSubNo);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.txtProjectNo);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(678, 168);
            this.panel1.TabIndex = 0;
            // 
            // txtDescriptionUS
            // 
            this.txtDescriptionUS.Location = new System.Drawing.Point(112, 141);
            this.txtDescriptionUS.Name = "txtDescriptionUS";
            this.txtDescriptionUS.Size = new System.Drawing.Size(372, 21);
            this.txtDescriptionUS.TabIndex = 15;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(6, 143);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(107, 12);
            this.label7.TabIndex = 16;
            this.label7.Text = "描述信息(English)";
            // 
            // txtDescriptionTW
            // 
            this.txtDescriptionTW.Location = new System.Drawing.Point(112, 113);
            this.txtDescriptionTW.Name = "txtDescriptionTW";
            this.txtDescriptionTW.Size = new System.Drawing.Size(372, 21);
            this.txtDescriptionTW.TabIndex = 13;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(6, 115);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(101, 12);
            this.label6.TabIndex = 14;
            this.label6.Text = "描述信息（繁體）";
            // 
            // btnInsertSql
            // 
            this.btnInsertSql.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnInsertSql.Location = new System.Drawing.Point(579, 69);
            this.btnInsertSql.Name = "btnInsertSql";
            this.btnInsertSql.Size = new System.Drawing.Size(87, 23);
            this.btnInsertSql.TabIndex = 12;
            this.btnInsertSql.Text = "插入SQL...";
            this.btnInsertSql.Click += new System.EventHandler(this.btnInsertSql_Click);
            // 
            // txtMetaID
            // 
            this.txtMetaID.Location = new System.Drawing.Point(70, 34);
            this.txtMetaID.Name = "txtMetaID";
            this.txtMetaID.ReadOnly = true;
            this.txtMetaID.Size = new System.Drawing.Size(414, 21);
            this.txtMetaID.TabIndex = 10;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(6, 36);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(41, 12);
            this.label5.TabIndex = 11;
            this.label5.Text = "实体ID";
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.Location = new System.Drawing.Point(579, 34);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(87, 23);
            this.btnCancel.TabIndex = 9;
            this.btnCancel.Text = "取消";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSave.Location = new System.Drawing.Point(579, 8);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(87, 23);
            this.btnSave.TabIndex = 8;
            this.btnSave.Text = "确定";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // txtDescription
            // 
            this.txtDescription.Location = new System.Drawing.Point(112, 86);
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.Size = new System.Drawing.Size(372, 21);
            this.txtDescription.TabIndex = 3;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 88);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(101, 12);
            this.label1.TabIndex = 6;
            this.label1.Text = "描述信息（简体）";
            // 
            // txtEntityName
            // 
            this.txtEntityName.Location = new System.Drawing.Point(70, 60);
            this.txtEntityName.Name = "txtEntityName";
            this.txtEntityName.Size = new System.Drawing.Size(414, 21);
            this.txtEntityName.TabIndex = 2;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(6, 62);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(53, 12);
            this.label4.TabIndex = 5;
            this.label4.Text = "实体名称";
            // 
            // txtSubNo
            // 
            this.txtSubNo.Location = new System.Drawing.Point(314, 8);
            this.txtSubNo.Name = "txtSubNo";
            this.txtSubNo.Size = new System.Drawing.Size(170, 21);
            this.txtSubNo.TabIndex = 1;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(250, 10);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(53, 12);
            this.label3.TabIndex = 7;
            this.label3.Text = "产品编号";
            // 
            // txtProjectNo
            // 
            this.txtProjectNo.Location = new System.Drawing.Point(70, 8);
            this.txtProjectNo.Name = "txtProjectNo";
            this.txtProjectNo.ReadOnly = true;
            this.txtProjectNo.Size = new System.Drawing.Size(156, 21);
            this.txtProjectNo.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 10);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 12);
            this.label2.TabIndex = 4;
            this.label2.Text = "项目编号";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.tcDetailInfo);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(0, 168);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(678, 309);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "详细信息";
            // 
            // dgColumnProperties
            // 
            this.dgColumnProperties.AllowUserToAddRows = false;
            this.dgColumnProperties.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgColumnProperties.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgColumnProperties.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dgcName1,
            this.dgcTable,
            this.dgcColumn,
            this.dgcDataType1,
            this.dgcDescription1,
            this.dgcDescriptionTW1,
            this.dgcDescriptionUS1});
            this.dgColumnProperties.Location = new System.Drawing.Point(-1, 30);
            this.dgColumnProperties.MultiSelect = false;
            this.dgColumnProperties.Name = "dgColumnProperties";
            this.dgColumnProperties.RowTemplate.Height = 23;
            this.dgColumnProperties.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgColumnProperties.Size = new System.Drawing.Size(662, 235);
            this.dgColumnProperties.TabIndex = 2;
            this.dgColumnProperties.KeyUp += new System.Windows.Forms.KeyEventHandler(this.dgColumnProperties_KeyUp);
            // 
            // dgcName1
            // 
            this.dgcName1.DataPropertyName = "Name";
            this.dgcName1.HeaderText = "名称";
            this.dgcName1.Name = "dgcName1";
            this.dgcName1.ReadOnly = true;
            this.dgcName1.Width = 120;
            // 
            // dgcTable
            // 
            this.dgcTable.DataPropertyName = "Table";
            this.dgcTable.HeaderText = "物理表";
            this.dgcTable.Name = "dgcTable";
            this.dgcTable.ReadOnly = true;
            this.dgcTable.Width = 75;
            // 
            // dgcColumn
            // 
            this.dgcColumn.DataPropertyName = "Column";
            this.dgcColumn.HeaderText = "列";
            this.dgcColumn.Name = "dgcColumn";
            this.dgcColumn.ReadOnly = true;
            this.dgcColumn.Width = 120;
            // 
            // dgcDataType1
            // 
            this.dgcDataType1.DataPropertyName = "DataType";
            this.dgcDataType1.HeaderText = "数据类型";
            this.dgcDataType1.Name = "dgcDataType1";
            this.dgcDataType1.ReadOnly = true;
            // 
            // dgcDescription1
            // 
            this.dgcDescription1.DataPropertyName = "DescriptionCN";
            this.dgcDescription1.HeaderText = "描述信息（简体）";
            this.dgcDescription1.Name = "dgcDescription1";
            this.dgcDescription1.Width = 150;
            // 
            // dgcDescriptionTW1
            // 
            this.dgcDescriptionTW1.DataPropertyName = "DescriptionTW";
            this.dgcDescriptionTW1.HeaderText = "描述信息（繁体）";
            this.dgcDescriptionTW1.Name = "dgcDescriptionTW1";
            this.dgcDescriptionTW1.Width = 150;
            // 
            // dgcDescriptionUS1
            // 
            this.dgcDescriptionUS1.DataPropertyName = "DescriptionUS";
            this.dgcDescriptionUS1.HeaderText = "描述信息（英文）";
            this.dgcDescriptionUS1.Name = "dgcDescriptionUS1";
            this.dgcDescriptionUS1.Width = 150;
            // 
            // EntityCtrl
            // 
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.panel1);
            this.Name = "EntityCtrl";
            this.Size = new System.Drawing.Size(678, 477);
            this.tcDetailInfo.ResumeLayout(false);
            this.tpColumnProperty.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.tpCalcProperty.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgCalcProperties)).EndInit();
            this.tpEnumProperty.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgEnumProperties)).EndInit();
            this.tpRowAuth.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgRowAuthInfo)).EndInit();
            this.tpTables.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgTables)).EndInit();
            this.tpRelation.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgRelations)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgColumnProperties)).EndInit();
            this.ResumeLayout(false);

		}

        /// <summary>
        /// Fetches the full table base-info list from the configuration proxy. The other
        /// constructor takes that list from its caller instead.
        /// </summary>
        public EntityCtrl(Entity entity)
		{
			// Controls must exist before ShowEntity binds to them and assigns grid data sources.
			InitializeComponent();

			this._entity = entity;
            // This table backs the MetaId lookups in TablesToDataTable, and it is passed to
            // EntityTableForm for adding and editing tables.
            this._tableBaseInfos = BizDAEContext.Current.ConfigProxy.GetAllTableBaseInfo();

            // Must run before ShowEntity: RowAuthInfoToDataTable indexes both hashtables, and
            // indexing a null field would throw.
            GetAuthInfos();
			ShowEntity();
        }
        /// <summary>
        /// '构造函数
        /// </summary>
        /// <param name="entity"></param>
        /// <param name="tableBaseInfos"></param>
		public EntityCtrl( Entity entity, DataTable tableBaseInfos )
		{
			// Same setup order as the other constructor: controls first, then the lookup
			// hashtables, then the bindings.
			InitializeComponent();

			this._entity = entity;
			this._tableBaseInfos = tableBaseInfos;

			GetAuthInfos();
			ShowEntity();
		}
		#endregion 控件定义

		#region 设置控件的状态

		/// <summary>
		/// Runs when the control first loads. It assumes the control sits on a Form, because
		/// ParentForm is dereferenced without a check.
		/// </summary>
		protected override void OnLoad( EventArgs e )
		{
			base.OnLoad (e);

			// Makes Esc on the hosting form trigger btnCancel_Click.
			this.ParentForm.CancelButton = this.btnCancel;

			// If the entity belongs to another project, every header field becomes read-only. That
			// includes txtProjectNo, which the designer already made read-only; here it becomes
			// editable for the current project.
			bool isCurrentProject = BizDAEContext.Current.BeCurrentProject( this._entity.ProjectNo );
			txtProjectNo.ReadOnly = !isCurrentProject;
			txtSubNo.ReadOnly = !isCurrentProject;
            txtMetaID.ReadOnly = !isCurrentProject;
            
            this.txtEntityName.ReadOnly = !isCurrentProject;
            txtDescription.ReadOnly = !isCurrentProject;
            this.txtDescriptionTW.ReadOnly = !isCurrentProject;
            this.txtDescriptionUS.ReadOnly = !isCurrentProject;
			//'属性设置
			if (! BizDAEContext.Current.BeCurrentProject( this._entity.ProjectNo ) )
			{
				// Blocking the column grid also blocks description edits, so UpdateColumnDesc then
				// writes back the values the entity already had.
				txtCol.Enabled = false;
				this.btnRef.Enabled = false;
				this.dgColumnProperties.ReadOnly = true;
			}
			else
			{
				this.txtCol.Enabled = true;
				this.btnRef.Enabled = true;
				this.dgColumnProperties.ReadOnly = false ;
			}
		}

		//'取行数据权限信息
		private void GetAuthInfos()
		{
			// Both tables map an id to a display name. A missing id ends up as an empty name in
			// RowAuthInfoToDataTable rather than an error.
			this._htAuthFunctions = AuthFunctionUtil.GetAuthFunctionInfos();
			// The business-object names come from the database behind UFDataDBConnStr, which is
			// the same connection passed to RowAuthInfoForm.
			AuthBusObjUtil busObjUtil = new AuthBusObjUtil( BizDAEContext.Current.UFDataDBConnStr );
            this._htAuthBusObInfos = busObjUtil.GetBusObjInfos();
		}

		//'为实体设置数据集来源
		private void ShowEntity()
		{
			//清除原来的数据绑定
			this.txtEntityName.DataBindings.Clear();
			// ShowEntity runs again after every dialog that changes the entity. WinForms throws if
			// a second binding is added for the same control property, so every binding is cleared
			// before it is added again.
			this.txtProjectNo.DataBindings.Clear();
			this.txtSubNo.DataBindings.Clear();
			txtDescription.DataBindings.Clear();
			txtDescriptionTW.DataBindings.Clear();
			txtDescriptionUS.DataBindings.Clear();
			//'绑定到实体属性
			this.txtEntityName.DataBindings.Add("Text", this._entity, "Name");
			// Bound through the default update mode, so typed text reaches the entity when the box
			// is validated, for example when focus moves to the save button.
			this.txtProjectNo.DataBindings.Add("Text", this._entity, "ProjectNo");
			this.txtSubNo.DataBindings.Add("Text", this._entity, "SubNo");
            txtDescription.DataBindings.Add("Text", this._entity, "DescriptionCN");
            txtDescriptionTW.DataBindings.Add("Text", this._entity, "DescriptionTW");
			txtDescriptionUS.DataBindings.Add("Text", this._entity, "DescriptionUS");
			txtMetaID.Text = this._entity.MetaID;
			//'绑定到从实体转换的数据集
			DataSet entityDataSet = EntityToDataSet( this._entity ) ;
			this.dgTables.DataSource = entityDataSet.Tables["Tables"];
			this.dgRelations.DataSource = entityDataSet.Tables["Relations"];
			// The DataGridView binds to the DataTable, so each row's DataBoundItem is a
			// DataRowView; the column-property edit branch relies on that.
			this.dgColumnProperties.DataSource = entityDataSet.Tables["ColumnProperties"];
			this.dgCalcProperties.DataSource = entityDataSet.Tables["CalcProperties"];
			this.dgEnumProperties.DataSource = entityDataSet.Tables["EnumProperties"];
			this.dgRowAuthInfo.DataSource = entityDataSet.Tables["RowAuthInfos"];
		}
		#endregion 设置控件的状态

		#region 把Entity转换成DataSet
		//'把Entity转换成DataSet
		private DataSet EntityToDataSet( Entity entity ) 
		{
			// Calling this changes the entity. The table and relation converters remove entries
			// that no longer resolve.
			DataSet entityDataSet = new DataSet( "Entity" );
			// Tables are converted before relations so that a table reference dropped here also
			// gets its relations dropped in the same pass.
			entityDataSet.Tables.Add( TablesToDataTable( entity ) ) ;
			entityDataSet.Tables.Add( RelationsToDataTable( entity ) );
			entityDataSet.Tables.Add( ColumnPropertyToDataTable( entity ) );
			entityDataSet.Tables.Add( CaclPropertyToDataTable( entity ) );
			entityDataSet.Tables.Add( EnumPropertyToDataTable( entity ) ) ;
			entityDataSet.Tables.Add( this.RowAuthInfoToDataTable( entity ) );
			return entityDataSet;
		}

		//'把物理表配置集转换成DataTable
		private DataTable TablesToDataTable( Entity entity ) 
		{
            // Columns are in the same order as the grid's column styles; the handlers read cells
            // by index and depend on that.
            DataTable tablesDataTable = new DataTable("Tables");

			tablesDataTable.Columns.Add("Alias", typeof(string));
            tablesDataTable.Columns.Add("TableName", typeof(string));
            tablesDataTable.Columns.Add("TableId", typeof(string));
            // Typed as the enum, so the edit branch can cast cell 3 straight back to
            // TableTypeEnum.
            tablesDataTable.Columns.Add( "TableType", typeof( TableTypeEnum ) ) ;
			tablesDataTable.Columns.Add("ProjectNo", typeof(string));
            tablesDataTable.Columns.Add("SubNo", typeof(string));

            // With no tables the empty table is still returned, so the grid binds to zero rows
            // rather than to null.
            PhysicsTableRef[] physicsTablesConfigs = entity.BaseSetting.GetAllTable();
			//'主子表列表没有取到则返回
            if (physicsTablesConfigs == null || physicsTablesConfigs.Length == 0) return tablesDataTable;

			//'遍历各个主子表
            foreach( PhysicsTableRef tableRef in physicsTablesConfigs )
			{
				// For a reference whose TableID is T1, the filter is MetaId = 'T1'. Only the first
				// matching row is used.
				string filter = string.Format("MetaId = '{0}'", tableRef.TableID) ;
				// Select runs against the list given at construction, so tables added to the
				// configuration after that point are not found.
				DataRow[] rows = _tableBaseInfos.Select(filter);
                if (rows == null || rows.Length == 0)
                {
                    // The unmatched reference is removed from the entity itself, not only hidden
                    // from the grid, so a later save stores the removal.
                    entity.BaseSetting.RemoveTable(tableRef);
                }
                else
                {
                    // Alias, id and type come from the entity reference; the physical name,
                    // project and product numbers come from the matched base-info row.
                    tablesDataTable.Rows.Add(tableRef.Alias, rows[0]["Name"], tableRef.TableID, tableRef.Type, rows[0]["ProjectNo"], rows[0]["SubNo"]);
                }
			}

			return tablesDataTable;
		}

		//'把表关系转换成DataTabl
		private DataTable RelationsToDataTable( Entity entity ) 
		{
			// Column names mirror the PhysicsTableRelation fields that the delete and edit
			// handlers read back by name.
			DataTable relationsDataTable = new DataTable("Relations");
			//'增加表关系的列
			relationsDataTable.Columns.Add("TableName", typeof(string));
			relationsDataTable.Columns.Add("ColumnName", typeof(string));
			relationsDataTable.Columns.Add("ReferenceTableName", typeof(string));
			relationsDataTable.Columns.Add("ReferenceColumnName", typeof(string));
			// Holds the RelationCustomSetting object itself. The grid hides it (width 0), but it
			// travels with the row.
			relationsDataTable.Columns.Add( "CustomSetting", typeof( RelationCustomSetting ) ) ;

			//'获取全部的表关系
			PhysicsTableRelation[] relations = entity.BaseSetting.GetAllRelations();
			// Both ends of a relation are resolved by alias. If either alias is gone, for example
			// after the table was deleted, the relation is removed from the entity.
			foreach ( PhysicsTableRelation relation in relations )
			{
                //检查关系中的表是否存在
                if (entity.BaseSetting.GetTableByAlias(relation.TableName) == null ||
                    entity.BaseSetting.GetTableByAlias(relation.ReferenceTableName) == null)
                {
                    // Removal takes the relation object here; the delete handler instead removes
                    // by the four names.
                    entity.BaseSetting.RemoveRelation(relation);
                }
                else
                {
                    // Only relations whose two aliases both resolve reach the grid.
                    relationsDataTable.Rows.Add(relation.TableName, relation.ColumnName,
                        relation.ReferenceTableName, relation.ReferenceColumnName,
                        relation.CustomSetting);
                }
			}
			return relationsDataTable;
		}

		//'把物理属性转化不DataTable
		private DataTable ColumnPropertyToDataTable( Entity entity ) 
		{
			// Bound to the DataGridView through DataPropertyName. "Name" is the key the handlers
			// and UpdateColumnDesc use to find the property again.
			DataTable columnPropertiesDataTable = new DataTable("ColumnProperties");
			//'添加物理栏目属性的列
			columnPropertiesDataTable.Columns.Add("Name", typeof(string));
			columnPropertiesDataTable.Columns.Add("Table", typeof(string));
			columnPropertiesDataTable.Columns.Add("Column", typeof(string));
			// Stored as the enum type. The calculated and enum tables store DataType as a string
			// instead.
			columnPropertiesDataTable.Columns.Add( "DataType", typeof( DataTypeEnum ) );
            columnPropertiesDataTable.Columns.Add("DescriptionCN", typeof(string));
            columnPropertiesDataTable.Columns.Add("DescriptionTW", typeof(string));
            columnPropertiesDataTable.Columns.Add("DescriptionUS", typeof(string));

			//'添加各个物理栏目属性
			foreach( Property property in entity.Properties )
			{
				// The as-cast filters the mixed property list, so each property lands only in the
				// grid for its own kind.
				ColumnProperty columnProperty = property as ColumnProperty;
				if( columnProperty != null )
				{
                   // The three description columns are the only cells the user edits in place;
                   // UpdateColumnDesc copies them back.
                   columnPropertiesDataTable.Rows.Add(columnProperty.Name, columnProperty.TableName,
                        columnProperty.ColumnName, columnProperty.DataType, columnProperty.DescriptionCN,
                        columnProperty.DescriptionTW, columnProperty.DescriptionUS);
				}
			}

			return columnPropertiesDataTable;
		}

		//'把计算属性转化不DataTable
		private DataTable CaclPropertyToDataTable( Entity entity ) 
		{
			// Column names must match the dgsCalcProperty mappings (Name, Formula, DataType and
			// the three descriptions).
			DataTable calcPropertiesDataTable = new DataTable("CalcProperties");

			//'添加计算属性的列
            calcPropertiesDataTable.Columns.Add("Name", typeof(string));
            calcPropertiesDataTable.Columns.Add("Formula", typeof(string));
            // DataType is a string column here, so whatever Rows.Add receives is stored in string
            // form.
            calcPropertiesDataTable.Columns.Add("DataType", typeof(string));
            calcPropertiesDataTable.Columns.Add("DescriptionCN", typeof(string));
            calcPropertiesDataTable.Columns.Add("DescriptionTW", typeof(string));
            calcPropertiesDataTable.Columns.Add("DescriptionUS", typeof(string));

			//'添加各个计算属性
			foreach( Property property in entity.Properties )
			{
				// Only CalcProperty instances are taken from the shared property collection.
				CalcProperty calcProperty = property as CalcProperty;
				if( calcProperty != null )
				{
                    // CalcFormula fills the column mapped as "Formula".
                    calcPropertiesDataTable.Rows.Add(calcProperty.Name, calcProperty.CalcFormula,
                        calcProperty.DataType, calcProperty.DescriptionCN, calcProperty.DescriptionTW,
                        calcProperty.DescriptionUS);
				}
			}

			return calcPropertiesDataTable;
		}

		//'把枚举属性转化不DataTable
		private DataTable EnumPropertyToDataTable( Entity entity ) 
		{
			// Column names follow the dgsEnumProperties mappings; EnumID, ValueTable and
			// ValueColumn come from the EnumProperty fields of similar names.
			DataTable enumPropertyDataTable	= new DataTable("EnumProperties");

			//'添加枚举属性的列
            enumPropertyDataTable.Columns.Add("Name", typeof(string));
            enumPropertyDataTable.Columns.Add("EnumID", typeof(string));
            enumPropertyDataTable.Columns.Add("ValueTable", typeof(string));
            enumPropertyDataTable.Columns.Add("ValueColumn", typeof(string));
            enumPropertyDataTable.Columns.Add("DataType", typeof(string));
            enumPropertyDataTable.Columns.Add("DescriptionCN", typeof(string));
            enumPropertyDataTable.Columns.Add("DescriptionTW", typeof(string));
            enumPropertyDataTable.Columns.Add("DescriptionUS", typeof(string));

			//'添加各个枚举属性
			foreach( Property property in entity.Properties )
			{
				// Only EnumProperty instances are taken; the edit handler later casts the
				// looked-up property back to EnumProperty.
				EnumProperty enumProperty = property as EnumProperty;
				if( enumProperty != null )
				{
                    enumPropertyDataTable.Rows.Add(enumProperty.Name, enumProperty.EnumID, enumProperty.EnumValueTable,
                        enumProperty.EnumValueColumn, enumProperty.DataType, enumProperty.DescriptionCN,
                        enumProperty.DescriptionTW, enumProperty.DescriptionUS);
				}
			}
			return enumPropertyDataTable;
		}

		//'把行数据权限信息转化不DataTable
		private DataTable RowAuthInfoToDataTable( Entity entity ) 
		{
			// Shows ids next to their display names. The id columns stay in the grid but are
			// hidden, so the edit handler can rebuild the lookup key.
			DataTable  authInfoDataTable = new DataTable("RowAuthInfos");
			//'添加行数据权限的列
			authInfoDataTable.Columns.Add( "PropertyName", typeof(string) );
			authInfoDataTable.Columns.Add( "AuthBusObId", typeof(string) );
			authInfoDataTable.Columns.Add( "AuthBusObName", typeof(string) );
            authInfoDataTable.Columns.Add("AuthClassCode", typeof(string));
			authInfoDataTable.Columns.Add( "AuthFunctionId", typeof(string) );
			authInfoDataTable.Columns.Add( "AuthFunctionName", typeof(string) );
			authInfoDataTable.Columns.Add( "Valid", typeof(bool));
            // The two lines work together: when Rows.Add receives null for AuthClassCode, the
            // DataTable substitutes the default "", and the not-null rule never sees null.
            authInfoDataTable.Columns["AuthClassCode"].AllowDBNull = false;
            authInfoDataTable.Columns["AuthClassCode"].DefaultValue = "";
			//'添加各个行数据权限信息
			foreach(RowAuthInfo rowAuthInfo in entity.RowAuthInfos)
			{
				// A Hashtable indexer throws on a null key, so a null id is looked up under the
				// literal key "NULL". An id missing from the table yields null, and the next line
				// shows it as "".
				string busObjName = ( this._htAuthBusObInfos[ rowAuthInfo.AuthBusObId == null ? "NULL":rowAuthInfo.AuthBusObId ] as string );
				if ( busObjName == null ) busObjName = "";
				// Function names resolve the same way against the function table: null maps to
				// "NULL", and a missing entry shows as "".
				string funcName = (this._htAuthFunctions[rowAuthInfo.AuthFunctionId == null ? "NULL" : rowAuthInfo.AuthFunctionId] as string);
				if ( funcName == null ) funcName = "";
                authInfoDataTable.Rows.Add(rowAuthInfo.PropertyName, rowAuthInfo.AuthBusObId, busObjName, rowAuthInfo.AuthClassCode,
                    rowAuthInfo.AuthFunctionId, funcName, rowAuthInfo.Valid);
			}
			return authInfoDataTable ;
		}
		#endregion 把Entity转换成DataSet

		#region 控件的处理方法
		/// <summary>
		/// '当点击了物理表工具条
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void tbTables_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{
			// Every failure in this handler, including the dialogs, is shown as the exception's
			// full text rather than being thrown on.
			try
			{
				// CurrentRowIndex is -1 when the grid has no current row. Only the add button may
				// proceed without one.
				if( e.Button != this.tbbAddTable && dgTables.CurrentRowIndex < 0 ) 
				{
					MessageBox.Show("请选择需要删除或者修改的物理表引用信息！");
					return ;
				}

				//'增加物理表
				if( e.Button == this.tbbAddTable ) 
				{
					// The form gets the entity and the base-info list; the grids are rebuilt only
					// when it returns OK.
					EntityTableForm frm = new EntityTableForm( this._entity, this._tableBaseInfos );
                    if (frm.ShowDialog() == DialogResult.OK)
                    {
                        this.ShowEntity();
                    }
				}
				//'删除物理表
				else if( e.Button == this.tbbDeleteTable ) 
				{
					// Button2, Cancel, is the default, so pressing Enter does not delete.
					if(MessageBox.Show("确认删除吗？" , "确认对话框", MessageBoxButtons.OKCancel ,MessageBoxIcon.Question ,MessageBoxDefaultButton.Button2) == DialogResult.OK)
					{
						//'根据被选中行的行号获得实体表引用对象
						string tableName = (string)dgTables[dgTables.CurrentRowIndex,0];
						// Column 0 is Alias, and references are found by alias. No match ends the
						// handler silently.
						PhysicsTableRef tableRef = this._entity.BaseSetting.GetTableByAlias ( tableName );
						if (tableRef == null) return ;
						//'检查表引用是否允许被当前项目删除
						if( ! BizDAEContext.Current.BeCurrentProject( ( (IXmlFormatter)tableRef).SecDevProjectNo ) ) 
						{
							// A reference created under another project (its SecDevProjectNo is
							// not current) cannot be deleted here.
							MessageBox.Show( string.Format( "物理表引用'{0}'不允许在当前项目中被删除！" , tableName ), "错误提示框",  MessageBoxButtons.OK, MessageBoxIcon.Error ) ;
							return;
						}
						// Removes by alias. Relations that used this alias are then dropped by
						// RelationsToDataTable during the ShowEntity that follows.
						this._entity.BaseSetting.RemoveTable( tableName );
						this.ShowEntity();
					}
				}
				//'修改物理表
				else
				{
					//'根据被选中行的行号获得实体表引用对象
					string tableId = (string)dgTables[dgTables.CurrentRowIndex,2];
					// Alias from column 0 and id from the hidden column 2, read at the same grid
					// position.
					string tableName = (string)dgTables[dgTables.CurrentRowIndex,0];

					PhysicsTableRef tableRef = this._entity.BaseSetting.GetTableByAlias ( tableName );
					if (tableRef == null) return ;
                  
					//'检查表引用是否允许被当前项目修改
					if( ! BizDAEContext.Current.BeCurrentProject( ( (IXmlFormatter)tableRef).SecDevProjectNo ) ) 
					{
						MessageBox.Show( string.Format( "物理表引用'{0}'不允许在当前项目中被修改！" , tableName ), "错误提示框",  MessageBoxButtons.OK, MessageBoxIcon.Error ) ;
						return;
					}

					// Column 3 is typed TableTypeEnum in TablesToDataTable, so this unboxing cast
					// matches the stored value.
					TableTypeEnum tableType = (TableTypeEnum)dgTables[dgTables.CurrentRowIndex,3];
                    
					// The edit form receives the current alias, id and type; the grid refresh
					// happens only on OK.
					EntityTableForm frm = new EntityTableForm(_entity,this._tableBaseInfos,tableName, tableId,tableType );
                    if (frm.ShowDialog() == DialogResult.OK)
                    {
                        ShowEntity();
                    }
				}
			}
			catch( Exception ex)
			{
				MessageBox.Show( ex.ToString() );
			}
		}
		/// <summary>
		/// '当点击了行数据权限工具条
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void tbRowAuthInfo_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{
			// This check runs before the try, and only the add button may run without a current
			// row.
			if( e.Button != this.tbbAddRowAuthInfo && dgRowAuthInfo.CurrentRowIndex < 0 ) 
			{
				MessageBox.Show("请选择列数据权限信息！","信息");
				return ;
			}
			try
			{
				//'删除列数据权限
				if( e.Button == this.tbbDeleteAuthInfo ) 
				{
					if( MessageBox.Show("确认删除吗？" , "确认对话框", MessageBoxButtons.OKCancel ,MessageBoxIcon.Question ,MessageBoxDefaultButton.Button2) == DialogResult.OK)
					{
						//'行数据权限DataSet
						DataTable authInfosDataTable = (DataTable)this.dgRowAuthInfo.DataSource;
						// CurrentRowIndex is a position in the grid's view, so it is mapped through
						// the table's default view, which follows any sort applied in the grid.
						DataRow drAuthInfo = authInfosDataTable.DefaultView[ this.dgRowAuthInfo.CurrentRowIndex ].Row;
						// These three values form the key of the RowAuthInfos indexer, which
						// identifies one authority entry.
						string propertyName =  (string)drAuthInfo[ "PropertyName" ];
						string busObjId = (string)drAuthInfo[ "AuthBusObId" ];
						string authFuncId = (string)drAuthInfo[ "AuthFunctionId" ];
						// The entry is found by property, business object and function ids
						// together.
						RowAuthInfo rowAuthInfo = this._entity.RowAuthInfos[propertyName, busObjId, authFuncId ] ;

						//'检查行数据权限是否允许被当前项目删除
						if( ! BizDAEContext.Current.BeCurrentProject( ( (IXmlFormatter)rowAuthInfo).SecDevProjectNo ) ) 
						{
							MessageBox.Show( string.Format( "行数据权限不允许在当前项目中被删除！" ), "错误提示框",  MessageBoxButtons.OK, MessageBoxIcon.Error ) ;
							return;
						}

						// The entity entry and the grid row are removed separately, without
						// calling ShowEntity. Delete marks the row deleted, which drops it from
						// the default view the grid shows.
						this._entity.RowAuthInfos.Remove( rowAuthInfo );
						drAuthInfo.Delete();
					}
				}	
				//'增加列数据权限
				else if( e.Button == tbbAddRowAuthInfo ) 
				{
					//'获取物理栏目属性值
					DataTable columnPropertiesDataTable = (DataTable)this.dgColumnProperties.DataSource;
					// Authority entries are attached to column properties, so the add form needs
					// at least one row in this table to choose from.
					if( columnPropertiesDataTable.Rows.Count == 0 )
					{
						MessageBox.Show( "实体物理列属性为空，无法操作！");
						return ;
					}
					//'调用增加列数据权限
                    RowAuthInfoForm frm = new RowAuthInfoForm(this._entity, columnPropertiesDataTable, BizDAEContext.Current.UFDataDBConnStr);
                    // On OK the whole DataSet is rebuilt, so the new entry appears with names
                    // looked up from the hashtables.
                    if (frm.ShowDialog() == DialogResult.OK)
                    {
                        this.ShowEntity();
                    } 
				}
				//'修改列数据权限
				else
				{
					//'获取物理栏目属性值
					DataTable columnPropertiesDataTable = (DataTable)this.dgColumnProperties.DataSource;

					// Cells 1 and 4 are hidden columns but can still be read by index; together
					// with cell 0 they give the key used on the next line.
					string propertyName = (string)dgRowAuthInfo[ dgRowAuthInfo.CurrentRowIndex,0 ];
					string authBusObId = (string)dgRowAuthInfo[ dgRowAuthInfo.CurrentRowIndex,1 ];
					string authFunctionId =(string)dgRowAuthInfo[ dgRowAuthInfo.CurrentRowIndex, 4 ];
					// The indexer key is the same triple the delete branch builds from the data
					// row.
					RowAuthInfo rowAuthInfo = this._entity.RowAuthInfos[ propertyName, authBusObId, authFunctionId ] ;

					//'检查表引用是否允许被当前项目修改
					if( ! BizDAEContext.Current.BeCurrentProject( ( (IXmlFormatter)rowAuthInfo).SecDevProjectNo ) ) 
					{
						MessageBox.Show( string.Format( "行数据权限不允许在当前项目中被修改！" ), "错误提示框",  MessageBoxButtons.OK, MessageBoxIcon.Error ) ;
						return;
					}

					//'调用修改列数据权限
                    RowAuthInfoForm frm = new RowAuthInfoForm(this._entity, columnPropertiesDataTable, BizDAEContext.Current.UFDataDBConnStr, rowAuthInfo);
                    // The form receives the existing entry to edit; nothing is added again on OK,
                    // only the grids are rebuilt.
                    if (frm.ShowDialog() == DialogResult.OK)
                    {
                        this.ShowEntity();
                    } 
				}
			}
			catch( Exception ex )
			{
				MessageBox.Show( ex.ToString() );
			}
		}
        /// <summary>
        /// '当点击了物理表关联条
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tbRelations_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{
			// CurrentRowIndex is -1 without a current row; only the add button may continue.
			if( e.Button != this.tbbAddRelation && dgRelations.CurrentRowIndex < 0 ) 
			{
				MessageBox.Show( "请选择物理表关系！" );
				return ;
			}
			try
			{
				//'删除物理表关联
				if( e.Button == this.tbbDeleteRelation ) 
				{
					if( MessageBox.Show("确认删除吗？" , "确认对话框", MessageBoxButtons.OKCancel ,MessageBoxIcon.Question ,MessageBoxDefaultButton.Button2) == DialogResult.OK)
					{
						//'根据被选中行的行号获得实体表关联对象
						DataTable relationsDataTable = (DataTable)this.dgRelations.DataSource;
						// The grid position is mapped through DefaultView because the grid may be
						// sorted.
						DataRow drRelation = relationsDataTable.DefaultView[dgRelations.CurrentRowIndex].Row;
						string tableName = (string)drRelation["TableName"];
						string columnName = (string)drRelation["ColumnName"];
						string referenceTableName = (string) drRelation["ReferenceTableName"];
						string referenceColumnName =(string) drRelation["ReferenceColumnName"];

						// The four names together identify one relation in the entity's base
						// setting.
						PhysicsTableRelation relation = _entity.BaseSetting.GetRelation(tableName,columnName, referenceTableName, referenceColumnName);

						//'检查表关联是否允许被当前项目删除
						if( ! BizDAEContext.Current.BeCurrentProject( ( (IXmlFormatter)relation).SecDevProjectNo ) ) 
						{
							MessageBox.Show( string.Format( "物理表关系不允许在当前项目中被删除！" ), "错误提示框",  MessageBoxButtons.OK, MessageBoxIcon.Error ) ;
							return;
						}

						// Removal goes through the same four-name key, and the grid row is then
						// deleted directly instead of rebuilding the grids.
						_entity.BaseSetting.RemoveRelation( tableName, columnName, referenceTableName, referenceColumnName ) ;
						drRelation.Delete();
					}
				}	
				//'增加物理表关联
				else if( e.Button == this.tbbAddRelation ) 
				{	
					//'判断在分库分表或者单库分表的情况下，主子表是否为空
					if ( _entity.BaseSetting.GetAllTable().Length == 0 )
					{
						// A relation joins two tables of the entity, so an entity without tables
						// cannot take one.
						MessageBox.Show("实体物理表为空，无法操作！");
						return ;
					}
					
					// The table grid's DataTable is passed so the form can offer the existing
					// aliases.
					DataTable tableRefDT = (DataTable)this.dgTables.DataSource ;
					
					// A blank relation is filled in by the form and joins the entity only on OK,
					// stamped with the current ProjectID.
					PhysicsTableRelation physicsTableRelation = new PhysicsTableRelation(); 
					TableRelationForm relationForm = new TableRelationForm( BizDAEContext.Current.ConfigProxy, _entity, physicsTableRelation,tableRefDT) ;
					if( relationForm.ShowDialog() == DialogResult.OK)		
					{
						_entity.BaseSetting.AddRelation( physicsTableRelation,BizDAEContext.Current.ProjectID) ;
						this.ShowEntity();
					}         
				}
					//'修改物理表关联
				else
				{
					DataTable relationsDataTable = (DataTable)this.dgRelations.DataSource;
					DataRow drRelation = relationsDataTable.DefaultView[dgRelations.CurrentRowIndex].Row;
					string tableName = (string)drRelation["TableName"];
					string columnName = (string)drRelation["ColumnName"];
					string referenceTableName = (string) drRelation["ReferenceTableName"];
					string referenceColumnName =(string) drRelation["ReferenceColumnName"];
					DataTable tableRefDT = (DataTable)this.dgTables.DataSource ;

					// On edit, the existing relation object is handed to the form; after OK only
					// the grids are rebuilt and nothing is re-added.
					PhysicsTableRelation physicsTableRelation = _entity.BaseSetting.GetRelation(tableName,columnName, referenceTableName, referenceColumnName);

					//'检查表关联是否允许被当前项目修改
					if( ! BizDAEContext.Current.BeCurrentProject( ( (IXmlFormatter)physicsTableRelation).SecDevProjectNo ) ) 
					{
						MessageBox.Show( string.Format( "物理表关系不允许在当前项目中被修改！" ), "错误提示框",  MessageBoxButtons.OK, MessageBoxIcon.Error ) ;
						return;
					}

					TableRelationForm relationForm = new TableRelationForm( BizDAEContext.Current.ConfigProxy, _entity, physicsTableRelation,tableRefDT) ;
                    if (relationForm.ShowDialog() == DialogResult.OK)
                    {
                    	this.ShowEntity();
                    }         
				}	
			}
			catch( Exception ex )
			{
				MessageBox.Show( ex.ToString() );
			}
		}
		/// <summary>
		/// '当点击了栏目属性工具条
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void tbColumnProperty_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{
			try
			{
				// The DataGridView has MultiSelect off and FullRowSelect on, so SelectedRows holds
				// one row at most. With none selected, only add may run.
				if( e.Button != this.tbbAddProperty1 && dgColumnProperties.SelectedRows.Count == 0 ) 
				{
					MessageBox.Show("请选择需要删除或者修改的属性！");
					return ;
				}
				//'增加栏目属性
				if( e.Button == this.tbbAddProperty1 ) 
				{
					// Column properties map onto physical tables, so adding one needs at least one
					// table.
					if(this._entity.BaseSetting.GetAllTable().Length == 0)
					{
						MessageBox.Show("实体物理表为空，无法操作！");
						return ;
					}
					// The add form receives the whole entity; on OK the grids are rebuilt from it.
					AddColumnrPropertyForm frm = new AddColumnrPropertyForm( BizDAEContext.Current.ConfigProxy, _entity );
                    if (frm.ShowDialog() == DialogResult.OK)
                    {
                        this.ShowEntity();
                    }
				}
					//'删除栏目属性
				else if( e.Button == this.tbbDeleteProperty1 ) 
				{
					if( MessageBox.Show("确认删除吗？" , "确认对话框", MessageBoxButtons.OKCancel ,MessageBoxIcon.Question ,MessageBoxDefaultButton.Button2) == DialogResult.OK)
					{
						//'根据被选中行的行号获得实体栏目属性对象
						string name = (string)dgColumnProperties.SelectedRows[0].Cells[0].Value ;
						// Cell 0 is Name, the key the property collection is indexed by.
						Property property = _entity.Properties [ name ] ;
						//'检查栏目属性是否允许被当前项目删除
						if( ! BizDAEContext.Current.BeCurrentProject( ( (IXmlFormatter)property).SecDevProjectNo ) ) 
						{
							MessageBox.Show( string.Format( "基础属性不允许在当前项目中被删除！" ), "错误提示框",  MessageBoxButtons.OK, MessageBoxIcon.Error ) ;
							return;
						}

						// Removing from the entity and rebuilding also drops any unsaved
						// description edits in the column grid.
						_entity.Properties.Remove( property ) ;
						this.ShowEntity( ) ;
					}
				}
				//'修改栏目属性
				else
				{
					//'根据被选中行的行号获得实体栏目属性对象
                    DataRowView drProperty = (DataRowView)dgColumnProperties.SelectedRows[0].DataBoundItem;
                    // DataBoundItem is a DataRowView because the grid is bound to a DataTable, so
                    // the name is read by column name rather than by cell index.
                    Property property = _entity.Properties[(string)drProperty["Name"]];
					//'检查栏目属性是否允许被当前项目修改
					if( ! BizDAEContext.Current.BeCurrentProject( ( (IXmlFormatter)property).SecDevProjectNo ) ) 
					{
						MessageBox.Show( string.Format( "基础属性不允许在当前项目中被修改！" ), "错误提示框",  MessageBoxButtons.OK, MessageBoxIcon.Error ) ;
						return;
					}
					// The edit form is given the property name, not the object, and looks the
					// property up in the entity itself.
					ColumnPropertyForm frm = new ColumnPropertyForm( BizDAEContext.Current.ConfigProxy, _entity,(string)drProperty[ "Name" ] );
                    if (frm.ShowDialog() == DialogResult.OK)
                    {
                        this.ShowEntity();
                    } 			
            }
			}
			catch( Exception ex )
			{
				MessageBox.Show( ex.ToString() );
			}
		}
		/// <summary>
		/// '当点击了计算属性工具条
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void tbCalcProperty_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{
			try
			{
				// DataGrid convention: CurrentRowIndex is -1 when no row is current.
				if( e.Button != this.tbbAddProperty2 && dgCalcProperties.CurrentRowIndex < 0 ) 
				{
					MessageBox.Show("请选择需要删除或者修改的属性！");
					return ;
				}
				//'增加计算属性
				if( e.Button == this.tbbAddProperty2 ) 
				{
					// Unlike the column and enum tabs, this path does not require the entity to
					// have physical tables.
					CalcPropertyForm frm = new CalcPropertyForm( BizDAEContext.Current.ConfigProxy, _entity );
                    if (frm.ShowDialog() == DialogResult.OK)
                    {
                        this.ShowEntity();
                    }
				}
				//'删除计算属性
				else if( e.Button == this.tbbDeleteProperty2 ) 
				{
					if( MessageBox.Show("确认删除吗？" , "确认对话框", MessageBoxButtons.OKCancel ,MessageBoxIcon.Question ,MessageBoxDefaultButton.Button2) == DialogResult.OK)
					{
						//'根据被选中行的行号获得实体计算属性对象
						string name = (string)dgCalcProperties[ dgCalcProperties.CurrentRowIndex, 0 ];
						// Cell 0 is Name in the calculated-property grid.
						Property property = _entity.Properties [ name ] ;
						//'检查计算属性是否允许被当前项目删除
						if( ! BizDAEContext.Current.BeCurrentProject( ( (IXmlFormatter)property).SecDevProjectNo ) ) 
						{
							MessageBox.Show( string.Format( "计算属性不允许在当前项目中被删除！" ), "错误提示框",  MessageBoxButtons.OK, MessageBoxIcon.Error ) ;
							return;
						}
						// The property is removed from the entity's collection; the rebuild
						// removes its grid row.
						_entity.Properties.Remove( property ) ;
						this.ShowEntity( ) ;
					}
				}
				//'修改计算属性
				else
				{
                    // CurrentRowIndex is mapped through the table's default view, which follows
                    // any sort applied in the grid.
                    DataRow drProperty = ((DataTable)dgCalcProperties.DataSource).DefaultView[dgCalcProperties.CurrentRowIndex].Row;
					// The row is taken from the default view so that a sorted grid still yields
					// the row the user is on.
					Property property =  _entity.Properties [ (string)drProperty["Name"] ] ;
					//'检查计算属性是否允许被当前项目修改
					if( ! BizDAEContext.Current.BeCurrentProject( ( (IXmlFormatter)property).SecDevProjectNo ) ) 
					{
						MessageBox.Show( string.Format( "计算属性不允许在当前项目中被修改！" ), "错误提示框",  MessageBoxButtons.OK, MessageBoxIcon.Error ) ;
						return;
					}
					// The form receives the entity and the property name; grids are rebuilt only
					// on OK.
					CalcPropertyForm frm = new CalcPropertyForm( BizDAEContext.Current.ConfigProxy, _entity,(string)drProperty["Name"] );
                    if (frm.ShowDialog() == DialogResult.OK)
                    {
                        this.ShowEntity();
                    } 			
				}
			}
			catch( Exception ex )
			{
				MessageBox.Show( ex.ToString() );
			}	
		}
		/// <summary>
		/// '当点击了枚举属性工具条
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void tbEnumProperties_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{
			try
			{
				// Same current-row check as the other DataGrid tabs.
				if( e.Button != this.tbbAddProperty3 && dgEnumProperties.CurrentRowIndex < 0 ) 
				{
					MessageBox.Show("请选择需要删除或者修改的属性！");
					return ;
				}
					//'增加枚举属性
				if( e.Button == this.tbbAddProperty3 ) 
				{
					// Enum properties, like column properties, need at least one physical table.
					if(_entity.BaseSetting.GetAllTable().Length == 0)
					{
						MessageBox.Show("实体物理表为空，无法操作！");
						return ;
					}
					// The grids are refreshed only when the add form returns OK.
					EnumPropertyForm frm = new EnumPropertyForm( BizDAEContext.Current.ConfigProxy, _entity );
                    if (frm.ShowDialog() == DialogResult.OK)
                    {
                        this.ShowEntity();
                    }
				}
					//'删除枚举属性
				else if( e.Button == this.tbbDeleteProperty3 ) 
				{
					if( MessageBox.Show("确认删除吗？" , "确认对话框", MessageBoxButtons.OKCancel ,MessageBoxIcon.Question ,MessageBoxDefaultButton.Button2) == DialogResult.OK)
					{
						//'根据被选中行的行号获得实体枚举属性对象
						string name = (string)dgEnumProperties[ dgEnumProperties.CurrentRowIndex, 0 ];
						// Cell 0 is Name in the enum grid.
						Property property =  _entity.Properties [ name ] ;
						//'检查枚举属性是否允许被当前项目删除
						if( ! BizDAEContext.Current.BeCurrentProject( ( (IXmlFormatter)property).SecDevProjectNo ) ) 
						{
							MessageBox.Show( string.Format( "枚举属性不允许在当前项目中被删除！" ), "错误提示框",  MessageBoxButtons.OK, MessageBoxIcon.Error ) ;
							return;
						}
						// Removal and refresh follow the same pattern as the other property kinds.
						_entity.Properties.Remove( property ) ;
						this.ShowEntity( ) ;
					}
				}
					//'修改枚举属性
				else
				{
					// Mapped through DefaultView to survive sorting, as in the calculated-property
					// tab.
					DataRow drProperty = ((DataTable)dgEnumProperties.DataSource).DefaultView[dgEnumProperties.CurrentRowIndex].Row;
					Property property =  _entity.Properties [ (string)drProperty["Name"] ] ;
					//'检查枚举属性是否允许被当前项目修改
					if( ! BizDAEContext.Current.BeCurrentProject( ( (IXmlFormatter)property).SecDevProjectNo ) ) 
					{
						MessageBox.Show( string.Format( "枚举属性不允许在当前项目中被修改！" ), "错误提示框",  MessageBoxButtons.OK, MessageBoxIcon.Error ) ;
						return;
					}
					// The cast holds as long as the name belongs to an EnumProperty, which
					// EnumPropertyToDataTable guarantees for rows in this grid.
					EnumPropertyForm frm = new EnumPropertyForm( BizDAEContext.Current.ConfigProxy, _entity, (EnumProperty)_entity.Properties[(string)drProperty["Name"]] );
                    if (frm.ShowDialog() == DialogResult.OK)
                    {
                        this.ShowEntity();
                    }          		 
				}
			}
			catch( Exception ex )
			{
				MessageBox.Show( ex.ToString() );
			}
		}
		//'实体属性的保存处理
		private void btnSave_Click(object sender, System.EventArgs e)
		{
			try
			{
				// The checks read the entity, not the text boxes, and stop at the first failure:
				// project number, product number, name, at least one property, then a main table.
				if( _entity.ProjectNo == null || _entity.ProjectNo.Trim() == "" )
				{
					MessageBox.Show( "项目编号不能够为空！" );
					return ;
				}
				if( _entity.SubNo == null || _entity.SubNo.Trim() == "" )
				{
					MessageBox.Show( "产品编号不能够为空！" );
					return ;
				}
				if( _entity.Name == null || _entity.Name.Trim() == "" )
				{
					MessageBox.Show( "实体名称不能够为空！" );
					return ;
				}
				// Checked on the entity, so a freshly pruned or emptied property list blocks the
				// save.
				if( _entity.Properties.Count == 0 )
				{
					MessageBox.Show( "实体属性不能够为空！" );
					return ;
				}
				// GetMainTable must find a main table; an entity with only non-main tables is
				// rejected.
				if( _entity.BaseSetting.GetMainTable() == null )
				{
					MessageBox.Show( "主物理表不能够为空！" );
					return ;
				}
                // Copies the grid's description edits into the entity before it is stored; without
                // this step those edits would not be saved.
                UpdateColumnDesc();
                // 实体描述Description保存简体中文
                _entity.Description = _entity.DescriptionCN;
				//'保存实体
                BizDAEContext.Current.ConfigProxy.UpdateEntity( _entity );
				// Setting DialogResult and then closing lets whoever showed the parent form see
				// OK.
				this.ParentForm.DialogResult = DialogResult.OK;
				this.ParentForm.Close() ;
			}
			catch( Exception ex )
			{
				MessageBox.Show( ex.ToString() );
			}
        }
        /// <summary>
        /// Writes the three description cells of each column-grid row back into the matching
        /// ColumnProperty, using the hidden Name value as the key.
        /// </summary>
        private void UpdateColumnDesc()
        {
            // 描述信息：简体/繁体/英文
            DataTable dt = (DataTable)dgColumnProperties.DataSource;
            // AcceptChanges ends any cell edit still in progress on the rows, so the values read
            // below include the cell being typed in.
            dt.AcceptChanges();
            // Rows whose name no longer matches a property are skipped by the null check below.
            foreach (DataRow dr in dt.Rows)
            {
                // The cast passes a null through unchanged, so an unknown name reaches the null
                // check instead of throwing here.
                ColumnProperty p = (ColumnProperty)_entity.Properties[dr["Name"].ToString()];
                if (p != null)
                {
                    // Double quotes become spaces: a cell holding Qty "net" is stored as Qty  net
                    // with a trailing space. Description and DescriptionCN both take the
                    // simplified-Chinese text.
                    p.Description = dr["DescriptionCN"].ToString().Replace("\"", " ");
                    p.DescriptionCN = dr["DescriptionCN"].ToString().Replace("\"", " ");
                    p.DescriptionTW = dr["DescriptionTW"].ToString().Replace("\"", " ");
                    p.DescriptionUS = dr["DescriptionUS"].ToString().Replace("\"", " ");
                }
            }
        }
		//'实体属性的取消编辑处理
		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			//'返回消息
			this.ParentForm.DialogResult = DialogResult.Cancel ;
			// Closes the parent form with Cancel. Changes already made to the entity object are
			// not rolled back.
			this.ParentForm.Close();
		}
        //'生成并且显示实体插入SQL脚本
        private void btnInsertSql_Click(object sender, System.EventArgs e)
        {
            // Brings grid description edits into the entity first, so the serialized XML below
            // includes them.
            UpdateColumnDesc();
            // Description is taken from the simplified-Chinese text, as it is on saving.
            _entity.Description = _entity.DescriptionCN;
            // The whole entity, properties included, becomes the MetaInfo value of the insert.
            string xmlInfo = this._entity.Serialize();
            string sql = "";
            // Each single quote is doubled for SQL string literals; an id such as a'b becomes
            // 'a''b'.
            sql = sql + string.Format("/*******删除旧数据*********/\r\nDELETE FROM BD_Entities WHERE MetaID='{0}' \r\n\r\n", this._entity.MetaID.Replace("'", "''"));
            // Columns are filled in order: MetaID, Name, ProjectNo, SubNo, the serialized XML, and
            // Description, each with quotes doubled.
            sql = sql + string.Format("/*******插入新数据*********/\r\nINSERT INTO BD_Entities(MetaID,Name,ProjectNo,SubNo,MetaInfo,Description) \r\nVALUES('{0}','{1}','{2}','{3}','{4}','{5}')",
                this._entity.MetaID.Replace("'", "''"),
                this._entity.Name.Replace("'", "''"),
                this._entity.ProjectNo.Replace("'", "''"),
                this._entity.SubNo.Replace("'", "''"),
                xmlInfo.Replace("'", "''"),
                this._entity.Description.Replace("'", "''"));

            // The script is only displayed; nothing here runs it against a database.
            LookInsertSqlForm frm = new LookInsertSqlForm();
            frm.Sql = sql;
            frm.ShowSqlScript();
            frm.ShowDialog();
        }
        #endregion

        /// <summary>
        /// 选取栏目
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnRef_Click(object sender, EventArgs e)
        {
            // The wait cursor covers the database call that loads the column keys from the meta
            // database.
            this.Cursor = Cursors.WaitCursor;
            DataTable tb = SQLSvrHelper.GetColumnObjectKey(BizDAEContext.Current.UFMetaDBConnStr);
            this.Cursor = Cursors.Default;
            // The picker starts from the current text and overwrites txtCol only when it returns
            // OK.
            FormColumnDic frm = new FormColumnDic(tb);
            frm.ColKeyStr = txtCol.Text.Trim();
            if (frm.ShowDialog() == DialogResult.OK)
            {
                txtCol.Text = frm.ColKeyStr;
            }
        }

        /// <summary>
        /// 同步
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSync_Click(object sender, EventArgs e)
        {
            // Description sync is refused for entities owned by another project, the same rule
            // OnLoad uses to lock the grid.
            if (!BizDAEContext.Current.BeCurrentProject(this._entity.ProjectNo))
            {
                //'检查实体属性描述信息是否允许被当前项目修改
                MessageBox.Show(string.Format("实体属性描述信息不允许在当前项目中被修改！"), "错误提示框", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // A blank column key would give every lookup nothing to match, so the method stops
            // first.
            if (txtCol.Text.Trim() == "")
            {
                MessageBox.Show("请输入或者选择栏目！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // Button2, Cancel, is the default, because non-blank results replace existing
            // descriptions.
            if (MessageBox.Show(string.Format("同步可能会覆盖现有描述信息，是否继续用栏目{0}同步？", txtCol.Text.Trim()), "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Information, MessageBoxDefaultButton.Button2) == DialogResult.Cancel)
            {
                return;
            }
            this.Cursor = Cursors.WaitCursor;
            try
            {
                // Sync writes into the grid's DataTable only; the entity changes later, when
                // UpdateColumnDesc runs on save or insert.
                DataTable tb = (DataTable)dgColumnProperties.DataSource;
                string des;
                // For each row, three lookups by property name and the key in txtCol, one each for
                // zh-CN, zh-TW and en-US. A non-blank result replaces the cell; a blank one leaves
                // the old text.
                foreach (DataRow dr in tb.Rows)
                {
                    des = SQLSvrHelper.GetColDescription(BizDAEContext.Current.UFMetaDBConnStr, BizDAEContext.Current.UFDataDBConnStr,
                        txtCol.Text.Trim(), dr["Name"].ToString(), "zh-CN");
                    if (des.Trim().Length > 0)
                    {
                        dr["DescriptionCN"] = des;
                    }
                    des = SQLSvrHelper.GetColDescription(BizDAEContext.Current.UFMetaDBConnStr, BizDAEContext.Current.UFDataDBConnStr,
                        txtCol.Text.Trim(), dr["Name"].ToString(), "zh-TW");
                    if (des.Trim().Length > 0)
                    {
                        dr["DescriptionTW"] = des;
                    }
                    des = SQLSvrHelper.GetColDescription(BizDAEContext.Current.UFMetaDBConnStr, BizDAEContext.Current.UFDataDBConnStr,
                        txtCol.Text.Trim(), dr["Name"].ToString(), "en-US");
                    if (des.Trim().Length > 0)
                    {
                        dr["DescriptionUS"] = des;
                    }
                }
            }
            catch
            {
                // The exception is rethrown unchanged; the catch exists only alongside the finally
                // that follows.
                throw;
            }
            finally
            {
                // Restores the normal cursor whether or not a lookup failed.
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Every key release in the column grid is marked handled. Setting SuppressKeyPress also
        /// sets Handled to true.
        /// </summary>
        private void dgColumnProperties_KeyUp(object sender, KeyEventArgs e)
        {
            e.SuppressKeyPress = true;
        }



    }
}

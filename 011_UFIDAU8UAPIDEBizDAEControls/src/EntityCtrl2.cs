/*
 * Edits one business entity in a WinForms control: the lower tab strip shows the entity's header
 * fields through data binding, plus four grids for column, calculated and enum properties and
 * row-level authorization entries, while the upper area hosts an EntityPanel. Callers set
 * AppDBConnStr, Entity and Proxy, then call ShowEntityInfo. That call runs Initialize once,
 * creates the shared EntityConfigeUtil and rebuilds one DataTable per grid; a hidden Tag column in
 * each table holds the model object behind each row. Grid edits reach the model through
 * ColumnChanged, RowChanged and RowDeleting handlers, and entity events reach the grids, with
 * _inDeleting stopping one side from repeating a deletion the other side started.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

using UFIDA.U8.UAP.Services.BizDAE.Elements;
using UFIDA.U8.UAP.Services.BizDAE.ConfigureServices;
using UFIDA.U8.UAP.Services.BizDAE.Authorizations;

namespace UFIDA.U8.UAP.IDE.BizDAE.Controls
{
    /// <summary>
    /// The designer builds the layout: the tab control is docked at the bottom, a splitter sits
    /// above it and plVisible fills the rest. Each DataGridTableStyle's MappingName matches the
    /// name of the DataTable built for its grid, so the styles only apply to the tables made by the
    /// Show methods.
    /// </summary>
    public class EntityCtrl2 : UserControl
    {
        /// <summary>
        /// Set at the end of Initialize so that the column-style rebuild and the EntityPanel
        /// creation happen only once for the lifetime of the control.
        /// </summary>
        private bool _initialized = false;
        /// <summary>
        /// Re-entrancy flag shared by the RowDeleting handlers, the toolbar delete paths and
        /// Entity_PropertyRemoved. While it is true, a grid row removal does not remove the model
        /// object again, and a model removal does not remove grid rows again.
        /// </summary>
        private bool _inDeleting = false;
        private TabPage tpBaseInfo;
        private TabPage tpRowAuthInfo;
        private Splitter splitter1;
        private Panel plVisible;
        private DataGrid dgRowAuthInfo;
        private TextBox txtMetaID;
        private System.Windows.Forms.Label label5;
        private TextBox txtDescription;
        private System.Windows.Forms.Label label1;
        private TextBox txtEntityName;
        private System.Windows.Forms.Label label4;
        private TextBox txtSubNo;
        private System.Windows.Forms.Label label3;
        private TextBox txtProjectNo;
        private System.Windows.Forms.Label label2;
        private TabControl tcEntity;
        private TabPage tbColumnProperty;
        private TabPage tpCalcProperty;
        private TabPage tpEnumProperty;
        private DataGrid dgCalcProperty;
        private DataGrid dgEnumProperty;
        private DataGrid dgBaseProperty;
        private DataGridTableStyle dgsColumnProperty;
        private DataGridTextBoxColumn dgcName1;
        private DataGridTextBoxColumn dgcDataType1;
        private DataGridTextBoxColumn dgcTable;
        private DataGridTextBoxColumn dgcColumn;
        private DataGridTextBoxColumn dgcDescription1;
        private DataGridTableStyle dgsCalcProperty;
        private DataGridTextBoxColumn dgcName2;
        private DataGridTextBoxColumn dgcDataType2;
        private DataGridTextBoxColumn dgcFormula;
        private DataGridTextBoxColumn dgcDescription2;
        private ToolBar tbEnumProperty;
        private ToolBarButton tbbAddProperty3;
        private ToolBarButton tbbDeleteProperty3;
        private ToolBarButton tbbUpdateProperty3;
        private ToolBar tbRowAuthInfo;
        private ToolBarButton tbbAddRowAuthInfo;
        private ToolBarButton tbbDeleteAuthInfo;
        private ToolBarButton tbbUpdate;
        private System.Windows.Forms.ImageList imageList1;

        /// <summary>
        /// Stays null until Initialize runs; ShowEntityInfo hands it the shared util and then asks
        /// it to render.
        /// </summary>
        public EntityPanel plEntity = null;
        private DataGridTableStyle dgsEnumProperty;
        private DataGridTextBoxColumn dgcName3;
        private DataGridTextBoxColumn dgcDataType;
        private DataGridTextBoxColumn dgcValueTable;
        private DataGridTextBoxColumn dgcValueColumn;
        private DataGridTextBoxColumn dgcDescription;
        private DataGridTextBoxColumn dgcEnumID;
        private DataGridTableStyle dgsRowAuthInfo;
        private DataGridTextBoxColumn dgcPropertyName;
        private DataGridTextBoxColumn dgcAuthBusOb;
        private DataGridTextBoxColumn dgcAuthFunction;
        private DataGridTextBoxColumn dgcAuthClassCode;
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Read by InitdgRowAuthInfo on the first Initialize and by the row authorization dialogs,
        /// so it has to be set before ShowEntityInfo is first called.
        /// </summary>
        private string _appDBConnStr = null;
        /// <summary>
        /// Created lazily in ShowEntityInfo from the Proxy, connection string and entity current at
        /// that moment, and kept afterwards; ShowRowAuthInfos reads its entity rather than the
        /// Entity property.
        /// </summary>
        private EntityConfigeUtil _util = null;
        private Entity _entity = null;
        private ConfigureServiceProxy _proxy = null;

        /// <summary>
        /// components holds imageList1, which the designer created with the container, so disposing
        /// the container releases the toolbar images.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码
        /// <summary> 
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EntityCtrl2));
            this.tcEntity = new System.Windows.Forms.TabControl();
            this.tpBaseInfo = new System.Windows.Forms.TabPage();
            this.txtMetaID = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtDescription = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txtEntityName = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtSubNo = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtProjectNo = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.tbColumnProperty = new System.Windows.Forms.TabPage();
            this.dgBaseProperty = new System.Windows.Forms.DataGrid();
            this.dgsColumnProperty = new System.Windows.Forms.DataGridTableStyle();
            this.dgcName1 = new System.Windows.Forms.DataGridTextBoxColumn();
            this.dgcDataType1 = new System.Windows.Forms.DataGridTextBoxColumn();
            this.dgcTable = new System.Windows.Forms.DataGridTextBoxColumn();
            this.dgcColumn = new System.Windows.Forms.DataGridTextBoxColumn();
            this.dgcDescription1 = new System.Windows.Forms.DataGridTextBoxColumn();
            this.tpCalcProperty = new System.Windows.Forms.TabPage();
            this.dgCalcProperty = new System.Windows.Forms.DataGrid();
            this.dgsCalcProperty = new System.Windows.Forms.DataGridTableStyle();
            this.dgcName2 = new System.Windows.Forms.DataGridTextBoxColumn();
            this.dgcDataType2 = new System.Windows.Forms.DataGridTextBoxColumn();
            this.dgcFormula = new System.Windows.Forms.DataGridTextBoxColumn();
            this.dgcDescription2 = new System.Windows.Forms.DataGridTextBoxColumn();
            this.tpEnumProperty = new System.Windows.Forms.TabPage();
            this.dgEnumProperty = new System.Windows.Forms.DataGrid();
            this.dgsEnumProperty = new System.Windows.Forms.DataGridTableStyle();
            this.dgcName3 = new System.Windows.Forms.DataGridTextBoxColumn();
            this.dgcDataType = new System.Windows.Forms.DataGridTextBoxColumn();
            this.dgcEnumID = new System.Windows.Forms.DataGridTextBoxColumn();
            this.dgcValueTable = new System.Windows.Forms.DataGridTextBoxColumn();
            this.dgcValueColumn = new System.Windows.Forms.DataGridTextBoxColumn();
            this.dgcDescription = new System.Windows.Forms.DataGridTextBoxColumn();
            this.tbEnumProperty = new System.Windows.Forms.ToolBar();
            this.tbbAddProperty3 = new System.Windows.Forms.ToolBarButton();
            this.tbbDeleteProperty3 = new System.Windows.Forms.ToolBarButton();
            this.tbbUpdateProperty3 = new System.Windows.Forms.ToolBarButton();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.tpRowAuthInfo = new System.Windows.Forms.TabPage();
            this.dgRowAuthInfo = new System.Windows.Forms.DataGrid();
            this.dgsRowAuthInfo = new System.Windows.Forms.DataGridTableStyle();
            this.dgcPropertyName = new System.Windows.Forms.DataGridTextBoxColumn();
            this.dgcAuthBusOb = new System.Windows.Forms.DataGridTextBoxColumn();
            this.dgcAuthFunction = new System.Windows.Forms.DataGridTextBoxColumn();
            this.dgcAuthClassCode = new System.Windows.Forms.DataGridTextBoxColumn();
            this.tbRowAuthInfo = new System.Windows.Forms.ToolBar();
            this.tbbAddRowAuthInfo = new System.Windows.Forms.ToolBarButton();
            this.tbbDeleteAuthInfo = new System.Windows.Forms.ToolBarButton();
            this.tbbUpdate = new System.Windows.Forms.ToolBarButton();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.plVisible = new System.Windows.Forms.Panel();
            this.tcEntity.SuspendLayout();
            this.tpBaseInfo.SuspendLayout();
            this.tbColumnProperty.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgBaseProperty)).BeginInit();
            this.tpCalcProperty.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgCalcProperty)).BeginInit();
            this.tpEnumProperty.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgEnumProperty)).BeginInit();
            this.tpRowAuthInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgRowAuthInfo)).BeginInit();
            this.SuspendLayout();
            // 
            // tcEntity
            // 
            this.tcEntity.Appearance = System.Windows.Forms.TabAppearance.FlatButtons;
            this.tcEntity.Controls.Add(this.tpBaseInfo);
            this.tcEntity.Controls.Add(this.tbColumnProperty);
            this.tcEntity.Controls.Add(this.tpCalcProperty);
            this.tcEntity.Controls.Add(this.tpEnumProperty);
            this.tcEntity.Controls.Add(this.tpRowAuthInfo);
            this.tcEntity.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.tcEntity.Location = new System.Drawing.Point(0, 382);
            this.tcEntity.Multiline = true;
            this.tcEntity.Name = "tcEntity";
            this.tcEntity.SelectedIndex = 0;
            this.tcEntity.Size = new System.Drawing.Size(586, 178);
            this.tcEntity.TabIndex = 0;
            // 
            // tpBaseInfo
            // 
            this.tpBaseInfo.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.tpBaseInfo.Controls.Add(this.txtMetaID);
            this.tpBaseInfo.Controls.Add(this.label5);
            this.tpBaseInfo.Controls.Add(this.txtDescription);
            this.tpBaseInfo.Controls.Add(this.label1);
            this.tpBaseInfo.Controls.Add(this.txtEntityName);
            this.tpBaseInfo.Controls.Add(this.label4);
            this.tpBaseInfo.Controls.Add(this.txtSubNo);
            this.tpBaseInfo.Controls.Add(this.label3);
            this.tpBaseInfo.Controls.Add(this.txtProjectNo);
            this.tpBaseInfo.Controls.Add(this.label2);
            this.tpBaseInfo.Location = new System.Drawing.Point(4, 24);
            this.tpBaseInfo.Name = "tpBaseInfo";
            this.tpBaseInfo.Size = new System.Drawing.Size(578, 150);
            this.tpBaseInfo.TabIndex = 1;
            this.tpBaseInfo.Text = "实体基础信息";
            // 
            // txtMetaID
            // 
            this.txtMetaID.Location = new System.Drawing.Point(72, 34);
            this.txtMetaID.Name = "txtMetaID";
            this.txtMetaID.ReadOnly = true;
            this.txtMetaID.Size = new System.Drawing.Size(414, 21);
            this.txtMetaID.TabIndex = 20;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(8, 36);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(41, 12);
            this.label5.TabIndex = 21;
            this.label5.Text = "实体ID";
            // 
            // txtDescription
            // 
            this.txtDescription.Location = new System.Drawing.Point(72, 86);
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.Size = new System.Drawing.Size(414, 21);
            this.txtDescription.TabIndex = 15;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(8, 88);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 18;
            this.label1.Text = "描述信息";
            // 
            // txtEntityName
            // 
            this.txtEntityName.Location = new System.Drawing.Point(72, 60);
            this.txtEntityName.Name = "txtEntityName";
            this.txtEntityName.Size = new System.Drawing.Size(414, 21);
            this.txtEntityName.TabIndex = 14;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(8, 62);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(53, 12);
            this.label4.TabIndex = 17;
            this.label4.Text = "实体名称";
            // 
            // txtSubNo
            // 
            this.txtSubNo.Location = new System.Drawing.Point(316, 8);
            this.txtSubNo.Name = "txtSubNo";
            this.txtSubNo.Size = new System.Drawing.Size(170, 21);
            this.txtSubNo.TabIndex = 13;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(252, 10);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(53, 12);
            this.label3.TabIndex = 19;
            this.label3.Text = "产品编号";
            // 
            // txtProjectNo
            // 
            this.txtProjectNo.Location = new System.Drawing.Point(72, 8);
            this.txtProjectNo.Name = "txtProjectNo";
            this.txtProjectNo.Size = new System.Drawing.Size(156, 21);
            this.txtProjectNo.TabIndex = 12;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(8, 10);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 12);
            this.label2.TabIndex = 16;
            this.label2.Text = "项目编号";
            // 
            // tbColumnProperty
            // 
            this.tbColumnProperty.Controls.Add(this.dgBaseProperty);
            this.tbColumnProperty.Location = new System.Drawing.Point(4, 24);
            this.tbColumnProperty.Name = "tbColumnProperty";
            this.tbColumnProperty.Size = new System.Drawing.Size(578, 150);
            this.tbColumnProperty.TabIndex = 0;
            this.tbColumnProperty.Text = "基础属性";
            // 
            // dgBaseProperty
            // 
            this.dgBaseProperty.CaptionVisible = false;
            this.dgBaseProperty.DataMember = "";
            this.dgBaseProperty.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgBaseProperty.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.dgBaseProperty.Location = new System.Drawing.Point(0, 0);
            this.dgBaseProperty.Name = "dgBaseProperty";
            this.dgBaseProperty.ParentRowsVisible = false;
            this.dgBaseProperty.Size = new System.Drawing.Size(578, 150);
            this.dgBaseProperty.TabIndex = 0;
            this.dgBaseProperty.TableStyles.AddRange(new System.Windows.Forms.DataGridTableStyle[] {
            this.dgsColumnProperty});
            // 
            // dgsColumnProperty
            // 
            this.dgsColumnProperty.DataGrid = this.dgBaseProperty;
            this.dgsColumnProperty.GridColumnStyles.AddRange(new System.Windows.Forms.DataGridColumnStyle[] {
            this.dgcName1,
            this.dgcDataType1,
            this.dgcTable,
            this.dgcColumn,
            this.dgcDescription1});
            this.dgsColumnProperty.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.dgsColumnProperty.MappingName = "ColumnProperty";
            // 
            // dgcName1
            // 
            this.dgcName1.Format = "";
            this.dgcName1.FormatInfo = null;
            this.dgcName1.HeaderText = "名称";
            this.dgcName1.MappingName = "Name";
            this.dgcName1.Width = 120;
            // 
            // dgcDataType1
            // 
            this.dgcDataType1.Format = "";
            this.dgcDataType1.FormatInfo = null;
            this.dgcDataType1.HeaderText = "数据类型";
            this.dgcDataType1.MappingName = "DataType";
            this.dgcDataType1.ReadOnly = true;
            this.dgcDataType1.Width = 80;
            // 
            // dgcTable
            // 
            this.dgcTable.Format = "";
            this.dgcTable.FormatInfo = null;
            this.dgcTable.HeaderText = "物理表";
            this.dgcTable.MappingName = "TableAlias";
            this.dgcTable.ReadOnly = true;
            this.dgcTable.Width = 120;
            // 
            // dgcColumn
            // 
            this.dgcColumn.Format = "";
            this.dgcColumn.FormatInfo = null;
            this.dgcColumn.HeaderText = "列";
            this.dgcColumn.MappingName = "Column";
            this.dgcColumn.ReadOnly = true;
            this.dgcColumn.Width = 120;
            // 
            // dgcDescription1
            // 
            this.dgcDescription1.Format = "";
            this.dgcDescription1.FormatInfo = null;
            this.dgcDescription1.HeaderText = "描述信息";
            this.dgcDescription1.MappingName = "Description";
            this.dgcDescription1.Width = 200;
            // 
            // tpCalcProperty
            // 
            this.tpCalcProperty.Controls.Add(this.dgCalcProperty);
            this.tpCalcProperty.Location = new System.Drawing.Point(4, 24);
            this.tpCalcProperty.Name = "tpCalcProperty";
            this.tpCalcProperty.Size = new System.Drawing.Size(578, 150);
            this.tpCalcProperty.TabIndex = 3;
            this.tpCalcProperty.Text = "计算属性";
            // 
            // dgCalcProperty
            // 
            this.dgCalcProperty.CaptionVisible = false;
            this.dgCalcProperty.DataMember = "";
            this.dgCalcProperty.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgCalcProperty.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.dgCalcProperty.Location = new System.Drawing.Point(0, 0);
            this.dgCalcProperty.Name = "dgCalcProperty";
            this.dgCalcProperty.ParentRowsVisible = false;
            this.dgCalcProperty.Size = new System.Drawing.Size(578, 150);
            this.dgCalcProperty.TabIndex = 1;
            this.dgCalcProperty.TableStyles.AddRange(new System.Windows.Forms.DataGridTableStyle[] {
            this.dgsCalcProperty});
            // 
            // dgsCalcProperty
            // 
            this.dgsCalcProperty.DataGrid = this.dgCalcProperty;
            this.dgsCalcProperty.GridColumnStyles.AddRange(new System.Windows.Forms.DataGridColumnStyle[] {
            this.dgcName2,
            this.dgcDataType2,
            this.dgcFormula,
            this.dgcDescription2});
            this.dgsCalcProperty.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.dgsCalcProperty.MappingName = "CalcProperty";
            // 
            // dgcName2
            // 
            this.dgcName2.Format = "";
            this.dgcName2.FormatInfo = null;
            this.dgcName2.HeaderText = "名称";
            this.dgcName2.MappingName = "Name";
            this.dgcName2.Width = 120;
            // 
            // dgcDataType2
            // 
            this.dgcDataType2.Format = "";
            this.dgcDataType2.FormatInfo = null;
            this.dgcDataType2.HeaderText = "数据类型";
            this.dgcDataType2.MappingName = "DataType";
            this.dgcDataType2.Width = 80;
            // 
            // dgcFormula
            // 
            this.dgcFormula.Format = "";
            this.dgcFormula.FormatInfo = null;
            this.dgcFormula.HeaderText = "计算公式";
            this.dgcFormula.MappingName = "Formula";
            this.dgcFormula.Width = 300;
            // 
            // dgcDescription2
            // 
            this.dgcDescription2.Format = "";
            this.dgcDescription2.FormatInfo = null;
            this.dgcDescription2.HeaderText = "描述信息";
            this.dgcDescription2.MappingName = "Description";
            this.dgcDescription2.Width = 120;
            // 
            // tpEnumProperty
            // 
            this.tpEnumProperty.Controls.Add(this.dgEnumProperty);
            this.tpEnumProperty.Controls.Add(this.tbEnumProperty);
            this.tpEnumProperty.Location = new System.Drawing.Point(4, 24);
            this.tpEnumProperty.Name = "tpEnumProperty";
            this.tpEnumProperty.Size = new System.Drawing.Size(578, 150);
            this.tpEnumProperty.TabIndex = 4;
            this.tpEnumProperty.Text = "枚举属性";
            // 
            // dgEnumProperty
            // 
            this.dgEnumProperty.CaptionVisible = false;
            this.dgEnumProperty.DataMember = "";
            this.dgEnumProperty.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgEnumProperty.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.dgEnumProperty.Location = new System.Drawing.Point(0, 24);
            this.dgEnumProperty.Name = "dgEnumProperty";
            this.dgEnumProperty.ParentRowsVisible = false;
            this.dgEnumProperty.Size = new System.Drawing.Size(578, 126);
            this.dgEnumProperty.TabIndex = 1;
            this.dgEnumProperty.TableStyles.AddRange(new System.Windows.Forms.DataGridTableStyle[] {
            this.dgsEnumProperty});
            // 
            // dgsEnumProperty
            // 
            this.dgsEnumProperty.DataGrid = this.dgEnumProperty;
            this.dgsEnumProperty.GridColumnStyles.AddRange(new System.Windows.Forms.DataGridColumnStyle[] {
            this.dgcName3,
            this.dgcDataType,
            this.dgcEnumID,
            this.dgcValueTable,
            this.dgcValueColumn,
            this.dgcDescription});
            this.dgsEnumProperty.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.dgsEnumProperty.MappingName = "EnumProperty";
            // 
            // dgcName3
            // 
            this.dgcName3.Format = "";
            this.dgcName3.FormatInfo = null;
            this.dgcName3.HeaderText = "名称";
            this.dgcName3.MappingName = "Name";
            this.dgcName3.Width = 150;
            // 
            // dgcDataType
            // 
            this.dgcDataType.Format = "";
            this.dgcDataType.FormatInfo = null;
            this.dgcDataType.HeaderText = "数据类型";
            this.dgcDataType.MappingName = "DataType";
            this.dgcDataType.Width = 75;
            // 
            // dgcEnumID
            // 
            this.dgcEnumID.Format = "";
            this.dgcEnumID.FormatInfo = null;
            this.dgcEnumID.HeaderText = "枚举类型ID";
            this.dgcEnumID.MappingName = "EnumID";
            this.dgcEnumID.ReadOnly = true;
            this.dgcEnumID.Width = 150;
            // 
            // dgcValueTable
            // 
            this.dgcValueTable.Format = "";
            this.dgcValueTable.FormatInfo = null;
            this.dgcValueTable.HeaderText = "枚举值物理表";
            this.dgcValueTable.MappingName = "ValueTable";
            this.dgcValueTable.ReadOnly = true;
            this.dgcValueTable.Width = 75;
            // 
            // dgcValueColumn
            // 
            this.dgcValueColumn.Format = "";
            this.dgcValueColumn.FormatInfo = null;
            this.dgcValueColumn.HeaderText = "枚举值列";
            this.dgcValueColumn.MappingName = "ValueColumn";
            this.dgcValueColumn.ReadOnly = true;
            this.dgcValueColumn.Width = 75;
            // 
            // dgcDescription
            // 
            this.dgcDescription.Format = "";
            this.dgcDescription.FormatInfo = null;
            this.dgcDescription.HeaderText = "描述信息";
            this.dgcDescription.MappingName = "Description";
            this.dgcDescription.Width = 200;
            // 
            // tbEnumProperty
            // 
            this.tbEnumProperty.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
            this.tbEnumProperty.AutoSize = false;
            this.tbEnumProperty.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
            this.tbbAddProperty3,
            this.tbbDeleteProperty3,
            this.tbbUpdateProperty3});
            this.tbEnumProperty.ButtonSize = new System.Drawing.Size(100, 22);
            this.tbEnumProperty.DropDownArrows = true;
            this.tbEnumProperty.ImageList = this.imageList1;
            this.tbEnumProperty.Location = new System.Drawing.Point(0, 0);
            this.tbEnumProperty.Name = "tbEnumProperty";
            this.tbEnumProperty.ShowToolTips = true;
            this.tbEnumProperty.Size = new System.Drawing.Size(578, 24);
            this.tbEnumProperty.TabIndex = 4;
            this.tbEnumProperty.TextAlign = System.Windows.Forms.ToolBarTextAlign.Right;
            this.tbEnumProperty.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.tbEnumProperty_ButtonClick);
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
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "");
            this.imageList1.Images.SetKeyName(1, "");
            this.imageList1.Images.SetKeyName(2, "");
            // 
            // tpRowAuthInfo
            // 
            this.tpRowAuthInfo.Controls.Add(this.dgRowAuthInfo);
            this.tpRowAuthInfo.Controls.Add(this.tbRowAuthInfo);
            this.tpRowAuthInfo.Location = new System.Drawing.Point(4, 24);
            this.tpRowAuthInfo.Name = "tpRowAuthInfo";
            this.tpRowAuthInfo.Size = new System.Drawing.Size(578, 150);
            this.tpRowAuthInfo.TabIndex = 2;
            this.tpRowAuthInfo.Text = "行数据权限设置";
            // 
            // dgRowAuthInfo
            // 
            this.dgRowAuthInfo.CaptionVisible = false;
            this.dgRowAuthInfo.DataMember = "";
            this.dgRowAuthInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgRowAuthInfo.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.dgRowAuthInfo.Location = new System.Drawing.Point(0, 24);
            this.dgRowAuthInfo.Name = "dgRowAuthInfo";
            this.dgRowAuthInfo.ParentRowsVisible = false;
            this.dgRowAuthInfo.Size = new System.Drawing.Size(578, 126);
            this.dgRowAuthInfo.TabIndex = 1;
            this.dgRowAuthInfo.TableStyles.AddRange(new System.Windows.Forms.DataGridTableStyle[] {
            this.dgsRowAuthInfo});
            // 
            // dgsRowAuthInfo
            // 
            this.dgsRowAuthInfo.DataGrid = this.dgRowAuthInfo;
            this.dgsRowAuthInfo.GridColumnStyles.AddRange(new System.Windows.Forms.DataGridColumnStyle[] {
            this.dgcPropertyName,
            this.dgcAuthBusOb,
            this.dgcAuthFunction,
            this.dgcAuthClassCode});
            this.dgsRowAuthInfo.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.dgsRowAuthInfo.MappingName = "RowAuthInfo";
            // 
            // dgcPropertyName
            // 
            this.dgcPropertyName.Format = "";
            this.dgcPropertyName.FormatInfo = null;
            this.dgcPropertyName.HeaderText = "属性";
            this.dgcPropertyName.MappingName = "PropertyName";
            this.dgcPropertyName.ReadOnly = true;
            this.dgcPropertyName.Width = 150;
            // 
            // dgcAuthBusOb
            // 
            this.dgcAuthBusOb.Format = "";
            this.dgcAuthBusOb.FormatInfo = null;
            this.dgcAuthBusOb.HeaderText = "权限业务对象";
            this.dgcAuthBusOb.MappingName = "AuthBusOb";
            this.dgcAuthBusOb.Width = 250;
            // 
            // dgcAuthFunction
            // 
            this.dgcAuthFunction.Format = "";
            this.dgcAuthFunction.FormatInfo = null;
            this.dgcAuthFunction.HeaderText = "权限功能";
            this.dgcAuthFunction.MappingName = "AuthFunction";
            this.dgcAuthFunction.Width = 80;
            // 
            // dgcAuthClassCode
            // 
            this.dgcAuthClassCode.Format = "";
            this.dgcAuthClassCode.FormatInfo = null;
            this.dgcAuthClassCode.HeaderText = "权限分类编码";
            this.dgcAuthClassCode.MappingName = "AuthClassCode";
            this.dgcAuthClassCode.Width = 150;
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
            this.tbRowAuthInfo.Size = new System.Drawing.Size(578, 24);
            this.tbRowAuthInfo.TabIndex = 3;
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
            // splitter1
            // 
            this.splitter1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.splitter1.Location = new System.Drawing.Point(0, 379);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(586, 3);
            this.splitter1.TabIndex = 1;
            this.splitter1.TabStop = false;
            // 
            // plVisible
            // 
            this.plVisible.Dock = System.Windows.Forms.DockStyle.Fill;
            this.plVisible.Location = new System.Drawing.Point(0, 0);
            this.plVisible.Name = "plVisible";
            this.plVisible.Size = new System.Drawing.Size(586, 379);
            this.plVisible.TabIndex = 2;
            // 
            // EntityCtrl2
            // 
            this.Controls.Add(this.plVisible);
            this.Controls.Add(this.splitter1);
            this.Controls.Add(this.tcEntity);
            this.Name = "EntityCtrl2";
            this.Size = new System.Drawing.Size(586, 560);
            this.tcEntity.ResumeLayout(false);
            this.tpBaseInfo.ResumeLayout(false);
            this.tpBaseInfo.PerformLayout();
            this.tbColumnProperty.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgBaseProperty)).EndInit();
            this.tpCalcProperty.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgCalcProperty)).EndInit();
            this.tpEnumProperty.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgEnumProperty)).EndInit();
            this.tpRowAuthInfo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgRowAuthInfo)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        #region property
        /// <summary>
        /// Connection string passed to AuthBusObjUtil and RowAuthInfoForm; changing it after the
        /// first Initialize does not rebuild the authorization business object column.
        /// </summary>
        public string AppDBConnStr
        {
            get { return _appDBConnStr; }
            set { _appDBConnStr = value; }
        }

        /// <summary>
        /// The entity being edited, and the same field the toolbar handlers use as _entity.
        /// ShowEntityInfo binds to it and subscribes to its events, so it must be non-null before
        /// that call.
        /// </summary>
        public Entity Entity
        {
            get { return _entity; }
            set { _entity = value; }
        }

        /// <summary>
        /// Service proxy handed to EntityConfigeUtil and to EnumPropertyForm.
        /// </summary>
        public ConfigureServiceProxy Proxy
        {
            get { return _proxy; }
            set { _proxy = value; }
        }

        /// <summary>
        /// Null until the first ShowEntityInfo call, which creates it.
        /// </summary>
        internal EntityConfigeUtil Util
        {
            get { return _util; }
        }
        #endregion 

        #region init
        /// <summary>
        /// Only the designer layout is built here; the combo box columns and the EntityPanel are
        /// added later by Initialize.
        /// </summary>
        public EntityCtrl2()
        {
            //
            // Windows 窗体设计器支持所必需的
            //
            InitializeComponent();
        }

        /// <summary>
        /// Replaces the designer's plain text columns with combo box columns in all four grids,
        /// then adds a docked EntityPanel into plVisible. A second call returns at once, so column
        /// styles are never rebuilt twice.
        /// </summary>
        public void Initialize()
        {
            if (_initialized)
                return;

            InitdgColumnProperty();
            InitdgCalcProperty();
            InitdgEnumProperty();
            InitdgRowAuthInfo();

            plEntity = new EntityPanel();
            plEntity.Name = "plEntity";
            plEntity.Dock = System.Windows.Forms.DockStyle.Fill;
            this.plVisible.Controls.Add(plEntity);

            _initialized = true;
        }

        /// <summary>
        /// GridColumnStylesCollection can only append, so putting a combo box column at position 1
        /// means taking the styles out, inserting into an ArrayList and adding them back. With the
        /// designer's five styles, the DataType text style at index 1 is removed, leaving four;
        /// these are copied and cleared, the combo box built from DataTypeUtil.DataTypeToTable() is
        /// inserted at index 1, and the five styles in order Name, DataType, TableAlias, Column,
        /// Description are added back.
        /// </summary>
        private void InitdgColumnProperty()
        {
            DataGridColumnStyle dgccs = dgBaseProperty.TableStyles[0].GridColumnStyles[1];
            if (dgccs != null) dgBaseProperty.TableStyles[0].GridColumnStyles.Remove(dgccs);
            ArrayList dgccss = new ArrayList(dgBaseProperty.TableStyles[0].GridColumnStyles);
            dgBaseProperty.TableStyles[0].GridColumnStyles.Clear();
            // Unlike the designer column it replaces, this column has ReadOnly set to false, so
            // the data type becomes editable in the grid.
            DataGridComboBoxColumn dgcbc = new DataGridComboBoxColumn(DataTypeUtil.DataTypeToTable(), "Name", "DataType");
            dgcbc.HeaderText = "数据类型";
            dgcbc.MappingName = "DataType";
            dgcbc.ReadOnly = false;
            dgcbc.Width = 80;
            dgccss.Insert(1, dgcbc);
            DataGridColumnStyle[] dgccs2 = new DataGridColumnStyle[dgccss.Count];
            dgccss.CopyTo(dgccs2);
            dgBaseProperty.TableStyles[0].GridColumnStyles.AddRange(dgccs2);
        }

        /// <summary>
        /// Same rebuild as InitdgColumnProperty on the calculated property grid: its four designer
        /// styles become Name, data type combo box, Formula, Description.
        /// </summary>
        private void InitdgCalcProperty()
        {
            DataGridColumnStyle dgccs = dgCalcProperty.TableStyles[0].GridColumnStyles[1];
            if (dgccs != null) dgCalcProperty.TableStyles[0].GridColumnStyles.Remove(dgccs);
            ArrayList dgccss = new ArrayList(dgCalcProperty.TableStyles[0].GridColumnStyles);
            dgCalcProperty.TableStyles[0].GridColumnStyles.Clear();

            DataGridComboBoxColumn dgcbc = new DataGridComboBoxColumn(DataTypeUtil.DataTypeToTable(), "Name", "DataType");
            dgcbc.HeaderText = "数据类型";
            dgcbc.MappingName = "DataType";
            dgcbc.ReadOnly = false;
            dgcbc.Width = 80;
            dgccss.Insert(1, dgcbc);
            DataGridColumnStyle[] dgccs2 = new DataGridColumnStyle[dgccss.Count];
            dgccss.CopyTo(dgccs2);
            dgCalcProperty.TableStyles[0].GridColumnStyles.AddRange(dgccs2);
        }

        /// <summary>
        /// Same rebuild on the enum property grid: index 1 is the DataType style, so the six styles
        /// become Name, data type combo box, EnumID, ValueTable, ValueColumn, Description.
        /// EnumProperty_ColumnChanged resets any type other than Int32, so the combo box only looks
        /// editable.
        /// </summary>
        private void InitdgEnumProperty()
        {
            DataGridColumnStyle dgccs = dgEnumProperty.TableStyles[0].GridColumnStyles[1];
            if (dgccs != null) dgEnumProperty.TableStyles[0].GridColumnStyles.Remove(dgccs);

            ArrayList dgccss = new ArrayList(dgEnumProperty.TableStyles[0].GridColumnStyles);
            dgEnumProperty.TableStyles[0].GridColumnStyles.Clear();

            DataGridComboBoxColumn dgcbc = new DataGridComboBoxColumn(DataTypeUtil.DataTypeToTable(), "Name", "DataType");
            dgcbc.HeaderText = "数据类型";
            dgcbc.MappingName = "DataType";
            dgcbc.ReadOnly = false;
            dgcbc.Width = 80;
            dgccss.Insert(1, dgcbc);
            DataGridColumnStyle[] dgccs2 = new DataGridColumnStyle[dgccss.Count];
            dgccss.CopyTo(dgccs2);
            dgEnumProperty.TableStyles[0].GridColumnStyles.AddRange(dgccs2);
        }

        /// <summary>
        /// Two styles are replaced here. The designer order is PropertyName, AuthBusOb,
        /// AuthFunction, AuthClassCode; removing index 1 twice drops AuthBusOb and then
        /// AuthFunction, leaving PropertyName and AuthClassCode. The business object combo box goes
        /// in at index 1 and the function combo box at index 2, restoring the four-column order.
        /// </summary>
        private void InitdgRowAuthInfo()
        {
            #region
            DataGridColumnStyle dgccs = dgRowAuthInfo.TableStyles[0].GridColumnStyles[1];
            dgRowAuthInfo.TableStyles[0].GridColumnStyles.Remove(dgccs);
            dgccs = dgRowAuthInfo.TableStyles[0].GridColumnStyles[1];
            dgRowAuthInfo.TableStyles[0].GridColumnStyles.Remove(dgccs);
            ArrayList dgccss = new ArrayList(dgRowAuthInfo.TableStyles[0].GridColumnStyles);
            dgRowAuthInfo.TableStyles[0].GridColumnStyles.Clear();

            // The list of business objects is loaded from the database once, through the
            // connection string in effect at the first Initialize.
            AuthBusObjUtil authBusObUtil = new AuthBusObjUtil(_appDBConnStr);
            DataGridComboBoxColumn dgcbc = new DataGridComboBoxColumn(authBusObUtil.GetBusObjDetailInfos(), "cBusObName", "cBusObId");
            dgcbc.HeaderText = "权限对象";
            dgcbc.MappingName = "AuthBusOb";
            dgcbc.ReadOnly = false;
            dgcbc.Width = 150;
            dgccss.Insert(1, dgcbc);

            // The function choices come from a Hashtable and are turned into a two-column table
            // whose ID column is what the AuthFunction grid column stores.
            DataTable AuthFunctionTable = HashtableToDataTable(AuthFunctionUtil.GetAuthFunctionInfos(), "ID", "Name");
            dgcbc = new DataGridComboBoxColumn(AuthFunctionTable, "Name", "ID");
            dgcbc.HeaderText = "权限功能";
            dgcbc.MappingName = "AuthFunction";
            dgcbc.ReadOnly = false;
            dgcbc.Width = 150;
            dgccss.Insert(2, dgcbc);

            DataGridColumnStyle[] dgccs2 = new DataGridColumnStyle[dgccss.Count];
            dgccss.CopyTo(dgccs2);
            dgRowAuthInfo.TableStyles[0].GridColumnStyles.AddRange(dgccs2);
            #endregion
        }
        #endregion

        #region show entity info
        /// <summary>
        /// The order matters. Initialize must run first so the combo box columns and plEntity
        /// exist, and the util must exist before plEntity and ShowRowAuthInfos use it. Each call
        /// rebuilds every grid from the current entity.
        /// </summary>
        public void ShowEntityInfo()
        {
            this.Initialize();

            if (_util == null)
            {
                _util = new EntityConfigeUtil(this.Proxy, this.AppDBConnStr, Entity);
            }

            //界面初始化之前，先去除所有事件
            Entity.PropertyInserted -= new EventHandler(Entity_PropertyInserted);
            // Removing a handler that is not attached does nothing, so this detach and the
            // re-attach in finally keep exactly one subscription of each handler even when
            // ShowEntityInfo runs many times.
            Entity.PropertyRemoved -= new EventHandler(Entity_PropertyRemoved);
            Entity.TableRemove -= new System.ComponentModel.CollectionChangeEventHandler(Entity_TableRemove);

            // The grids and the panel are rebuilt while the entity handlers are detached. The
            // finally block re-attaches them even if a step throws, so a failed refresh does not
            // leave the control deaf to entity changes.
            try
            {
                // Two-way bindings push edits in the header text boxes straight into the entity's
                // Description, Name, MetaID, ProjectNo and SubNo properties.
                txtDescription.DataBindings.Add("Text", Entity, "Description");
                txtEntityName.DataBindings.Add("Text", Entity, "Name");
                txtMetaID.DataBindings.Add("Text", Entity, "MetaID");
                txtProjectNo.DataBindings.Add("Text", Entity, "ProjectNo");
                txtSubNo.DataBindings.Add("Text", Entity, "SubNo");
                ShowColumnProperties();
                ShowCalcProperties();
                ShowEnumProperties();
                ShowRowAuthInfos();
                plEntity.Util = _util;
                plEntity.ShowEntityInfo();

            }
            finally
            {
                Entity.PropertyInserted += new EventHandler(Entity_PropertyInserted);
                Entity.PropertyRemoved += new EventHandler(Entity_PropertyRemoved);
                Entity.TableRemove += new System.ComponentModel.CollectionChangeEventHandler(Entity_TableRemove);
            }
        }

        /// <summary>
        /// Builds a fresh table named ColumnProperty from every ColumnProperty in the entity, each
        /// row carrying the model object in Tag. Constraints and handlers are added only after the
        /// rows are filled, so the initial fill writes nothing back to the model. Existing names
        /// must already be distinct and descriptions non-null, because setting Unique and
        /// AllowDBNull afterwards checks the rows already present.
        /// </summary>
        private void ShowColumnProperties()
        {
            DataTable dt = new DataTable("ColumnProperty");
            dt.Columns.Add("Name", System.Type.GetType("System.String"));
            dt.Columns.Add("DataType", DataTypeEnum.String.GetType());
            dt.Columns.Add("TableAlias", System.Type.GetType("System.String"));
            dt.Columns.Add("Column", System.Type.GetType("System.String"));
            dt.Columns.Add("Description", System.Type.GetType("System.String"));
            dt.Columns.Add("Tag", System.Type.GetType("System.Object"));
            Property p = Entity.Properties["hello"];
            foreach (Property ept in Entity.Properties)
            {
                ColumnProperty cp = ept as ColumnProperty;
                if (cp == null)
                    continue;
                dt.Rows.Add(new object[] { cp.Name, cp.DataType, cp.TableName, cp.ColumnName, cp.Description, cp });
            }
            dt.Columns["Name"].AllowDBNull = false;
            dt.Columns["Name"].Unique = true;
            dt.Columns["TableAlias"].ReadOnly = true;
            dt.Columns["Column"].ReadOnly = true;
            dt.Columns["DataType"].AllowDBNull = false;
            dt.Columns["DataType"].DefaultValue = DataTypeEnum.String;
            dt.Columns["Description"].AllowDBNull = false;
            dt.Columns["Description"].DefaultValue = "";
            // Rows can be deleted in the grid, which goes through ColumnProperty_RowDeleting, but
            // not added there; new column properties only arrive through Entity_PropertyInserted.
            dt.DefaultView.AllowDelete = true;
            dt.DefaultView.AllowNew = false;
            dt.ColumnChanged += new DataColumnChangeEventHandler(ColumnProperty_ColumnChanged);
            dt.RowDeleting += new DataRowChangeEventHandler(ColumnProperty_RowDeleting);
            // Binding the DefaultView keeps the AllowNew and AllowDelete settings in force for the
            // grid.
            dgBaseProperty.DataSource = dt.DefaultView;
        }

        /// <summary>
        /// Unlike the column and enum grids, this view keeps the DataView default of allowing new
        /// rows, so users add calculated properties directly in the grid. CalcProperty_RowChanged
        /// turns each committed new row into a CalcProperty.
        /// </summary>
        private void ShowCalcProperties()
        {
            DataTable dt = new DataTable("CalcProperty");
            dt.Columns.Add("Name", System.Type.GetType("System.String"));
            dt.Columns.Add("DataType", DataTypeEnum.String.GetType());
            dt.Columns.Add("Formula", System.Type.GetType("System.String"));
            dt.Columns.Add("Description", System.Type.GetType("System.String"));
            dt.Columns.Add("Tag", System.Type.GetType("System.Object"));
            foreach (Property ept in Entity.Properties)
            {
                CalcProperty cep = ept as CalcProperty;
                if (cep == null)
                    continue;
                dt.Rows.Add(new object[] { cep.Name, cep.DataType, cep.CalcFormula, cep.Description, cep });
            }
            dt.Columns["Name"].AllowDBNull = false;
            dt.Columns["Name"].Unique = true;
            // Formula and Name reject nulls, so a new row cannot be committed until both are
            // filled; DataType and Description get defaults, which lets the casts in
            // CalcProperty_RowChanged succeed.
            dt.Columns["Formula"].AllowDBNull = false;
            dt.Columns["Formula"].AllowDBNull = false;

            dt.Columns["DataType"].DefaultValue = DataTypeEnum.String;
            dt.Columns["Description"].AllowDBNull = false;
            dt.Columns["Description"].DefaultValue = "";
            dt.ColumnChanged += new DataColumnChangeEventHandler(CalcProperty_ColumnChanged);
            dt.RowDeleting += new DataRowChangeEventHandler(CalcProperty_RowDeleting);
            dt.RowChanged += new DataRowChangeEventHandler(CalcProperty_RowChanged);
            dgCalcProperty.DataSource = dt.DefaultView;
        }

        /// <summary>
        /// Enum properties are listed like column properties, but the grid cannot add rows and
        /// EnumID, ValueTable and ValueColumn are read-only. Adding and editing go through the
        /// toolbar and EnumPropertyForm, which is followed by a full rebuild of this table.
        /// </summary>
        private void ShowEnumProperties()
        {
            DataTable dt = new DataTable("EnumProperty");
            dt.Columns.Add("Name", System.Type.GetType("System.String"));
            dt.Columns.Add("EnumID", System.Type.GetType("System.String"));
            dt.Columns.Add("ValueTable", System.Type.GetType("System.String"));
            dt.Columns.Add("ValueColumn", System.Type.GetType("System.String"));
            dt.Columns.Add("DataType", DataTypeEnum.String.GetType());
            dt.Columns.Add("Description", System.Type.GetType("System.String"));
            dt.Columns.Add("Tag", System.Type.GetType("System.Object"));
            foreach (Property ept in Entity.Properties)
            {
                EnumProperty ep = ept as EnumProperty;
                if (ep == null)
                    continue;
                dt.Rows.Add(new object[] { ep.Name, ep.EnumID, ep.EnumValueTable, ep.EnumValueColumn, ep.DataType, ep.Description, ep });
            }
            dt.Columns["Name"].AllowDBNull = false;
            dt.Columns["Name"].Unique = true;
            dt.Columns["EnumID"].ReadOnly = true;
            dt.Columns["EnumID"].AllowDBNull = false;
            dt.Columns["ValueTable"].ReadOnly = true;
            dt.Columns["ValueColumn"].ReadOnly = true;
            dt.Columns["DataType"].AllowDBNull = false;
            // New enum rows default to Int32, the only type EnumProperty_ColumnChanged accepts.
            dt.Columns["DataType"].DefaultValue = DataTypeEnum.Int32;
            dt.Columns["Description"].AllowDBNull = false;
            dt.Columns["Description"].DefaultValue = "";
            dt.DefaultView.AllowDelete = true;
            dt.DefaultView.AllowNew = false;
            dt.ColumnChanged += new DataColumnChangeEventHandler(EnumProperty_ColumnChanged);
            dt.RowDeleting += new DataRowChangeEventHandler(EnumProperty_RowDeleting);
            dgEnumProperty.DataSource = dt.DefaultView;
        }

        /// <summary>
        /// Rows come from the RowAuthInfos of the entity held by Util, so this must run after the
        /// util is created. It runs again after a column property is removed, because authorization
        /// rows refer to properties by name.
        /// </summary>
        private void ShowRowAuthInfos()
        {
            DataTable dt = new DataTable("RowAuthInfo");
            dt.Columns.Add("PropertyName", System.Type.GetType("System.String"));
            dt.Columns.Add("AuthBusOb", System.Type.GetType("System.String"));
            dt.Columns.Add("AuthFunction", System.Type.GetType("System.String"));
            dt.Columns.Add("AuthClassCode", System.Type.GetType("System.String"));
            dt.Columns.Add("Tag", System.Type.GetType("System.Object"));

            foreach (RowAuthInfo authRow in Util.Entity.RowAuthInfos)
            {
                dt.Rows.Add(new object[] { authRow.PropertyName, authRow.AuthBusObId, authRow.AuthFunctionId, authRow.AuthClassCode, authRow });
            }
            dt.Columns["PropertyName"].ReadOnly = true;
            dt.Columns["AuthBusOb"].AllowDBNull = false;
            dt.Columns["AuthFunction"].AllowDBNull = false;
            // AuthFunction defaults to "R" and AuthClassCode to an empty string, and neither
            // column accepts null.
            dt.Columns["AuthFunction"].DefaultValue = "R";
            dt.Columns["AuthClassCode"].AllowDBNull = false;
            dt.Columns["AuthClassCode"].DefaultValue = "";
            // AllowDelete is left at its default of true, so a grid delete reaches
            // RowAuthInfo_RowDeleting. New rows come only from RowAuthInfoForm.
            dt.DefaultView.AllowNew = false;
            dt.ColumnChanged += new DataColumnChangeEventHandler(RowAuthInfo_ColumnChanged);
            dt.RowDeleting += new DataRowChangeEventHandler(RowAuthInfo_RowDeleting);
            dgRowAuthInfo.DataSource = dt.DefaultView;
        }

        /// <summary>
        /// Copies each key and value of the Hashtable into a row of a new table with two string
        /// columns named by the arguments. Row order follows the Hashtable's enumeration, and an
        /// empty Hashtable gives an empty table.
        /// </summary>
        private DataTable HashtableToDataTable(Hashtable ht, string keyName, string valueName)
        {
            DataTable dt = new DataTable();
            dt.Columns.Add(keyName);
            dt.Columns.Add(valueName);
            foreach (object obj in ht.Keys)
            {
                dt.Rows.Add(new object[] { obj, ht[obj] });
            }

            return dt;
        }
        #endregion

        #region Entity PropertyInserted and PropertyRemoved 

        /// <summary>
        /// Subscribed and unsubscribed with the other entity events, but it does nothing when a
        /// table is removed.
        /// </summary>
        private void Entity_TableRemove(object sender, System.ComponentModel.CollectionChangeEventArgs e)
        {
        }

        /// <summary>
        /// Runs when a property leaves the entity. Column property removals always reload the
        /// authorization grid, even when the deletion began in a grid, because authorization rows
        /// name properties. The row removal below is skipped when _inDeleting shows the grid
        /// started the deletion; otherwise the flag is raised first so the RowDeleting handler
        /// fired by Rows.Remove does not call Entity.Properties.Remove a second time.
        /// </summary>
        private void Entity_PropertyRemoved(object sender, EventArgs e)
        {
            ContainerChangeArgs args = e as ContainerChangeArgs;
            if (args.Item is ColumnProperty)
            {
                this.ShowRowAuthInfos();
            }
            if (_inDeleting) return;

            _inDeleting = true;
            try
            {
                if (args.Item is ColumnProperty)
                {
                    ColumnProperty cp = (ColumnProperty)args.Item;
                    DataTable dt = ((DataView)dgBaseProperty.DataSource).Table;
                    // Rows are found by name; for example, removing a property named Code selects
                    // rows matching Name='Code', and the Unique constraint allows at most one.
                    string rowFilter = string.Format("Name='{0}'", cp.Name);
                    DataRow[] drs = dt.Select(rowFilter);
                    foreach (DataRow dr in drs) dt.Rows.Remove(dr);
                }
                else if (args.Item is EnumProperty)
                {
                    EnumProperty ep = (EnumProperty)args.Item;
                    DataTable dt = ((DataView)dgEnumProperty.DataSource).Table;
                    string rowFilter = string.Format("Name='{0}'", ep.Name);
                    DataRow[] drs = dt.Select(rowFilter);
                    foreach (DataRow dr in drs) dt.Rows.Remove(dr);
                }
            }
            finally
            {
                _inDeleting = false;
            }
        }

        /// <summary>
        /// Mirrors a newly inserted ColumnProperty into the column grid. Other property kinds are
        /// ignored here, because the enum and calculated grids are rebuilt or filled through their
        /// own paths. The name check stops a second row for a property already present, which the
        /// Unique constraint would reject anyway.
        /// </summary>
        private void Entity_PropertyInserted(object sender, EventArgs e)
        {
            try
            {
                ContainerChangeArgs args = e as ContainerChangeArgs;
                if (args == null)
                    return;
                ColumnProperty cp = args.Item as ColumnProperty;
                if (cp == null)
                    return;
                DataTable dt = ((DataView)dgBaseProperty.DataSource).Table;
                string rowFilter = string.Format("Name='{0}'", cp.Name);
                if (dt.Select(rowFilter).Length > 0)
                    return;
                dt.Rows.Add(new object[] { cp.Name, cp.DataType, cp.TableName, cp.ColumnName, cp.Description, cp });
            }
            catch (Exception ee)
            {
                MessageBox.Show(ee.ToString());
            }
        }
        #endregion

        #region ColumnProperty event processing
        /// <summary>
        /// Writes a grid edit back to the ColumnProperty in the row's Tag. A name is first passed
        /// through GetValidPropertyName; if that changes it, the adjusted name is written back into
        /// the cell, which raises ColumnChanged again for the corrected value. Errors are shown in
        /// a message box instead of stopping the edit.
        /// </summary>
        private void ColumnProperty_ColumnChanged(object sender, DataColumnChangeEventArgs e)
        {
            try
            {
                DataRow dr = e.Row;
                ColumnProperty cp = (ColumnProperty)dr["Tag"];//获取到列属性
                if (cp == null)
                    return;
                if (e.Column.ColumnName == "Name")
                {
                    if (cp.Name == e.ProposedValue)
                        return;
                    //处理propretyName,如果包含!或者起始为数字，则加__pm作为属性名称
                    string newName = _util.GetValidPropertyName((string)e.ProposedValue);
                    cp.Name = newName;
                    if (newName != e.ProposedValue)
                    {
                        dr["Name"] = cp.Name;
                    }
                }
                else if (e.Column.ColumnName == "DataType")
                {
                    // The combo box column supplies the enum value, which is cast straight to
                    // DataTypeEnum.
                    cp.DataType = (DataTypeEnum)e.ProposedValue;
                }
                else if (e.Column.ColumnName == "Description")
                {
                    cp.Description = (string)e.ProposedValue;
                }
            }
            catch (Exception ee)
            {
                MessageBox.Show(ee.ToString());
            }
        }

        /// <summary>
        /// Handles a delete made in the grid by removing the Tag object from the entity. The flag
        /// is raised first, so if the removal raises PropertyRemoved, Entity_PropertyRemoved skips
        /// removing the row again. An early return when the flag is already set covers rows removed
        /// by Entity_PropertyRemoved itself.
        /// </summary>
        private void ColumnProperty_RowDeleting(object sender, DataRowChangeEventArgs e)
        {
            if (_inDeleting) return;

            try
            {
                _inDeleting = true;
                ColumnProperty cp = (ColumnProperty)e.Row["Tag"];

                Entity.Properties.Remove(cp);
            }
            catch (Exception ee)
            {
                MessageBox.Show(ee.ToString());
            }
            finally
            {
                _inDeleting = false;
            }
        }
        #endregion

        #region CalcProperty event processing

        /// <summary>
        /// Same write-back as the column handler, with an extra Formula branch feeding CalcFormula.
        /// Rows not yet committed have no Tag, so edits made before CalcProperty_RowChanged creates
        /// the model object are ignored here.
        /// </summary>
        private void CalcProperty_ColumnChanged(object sender, DataColumnChangeEventArgs e)
        {
            try
            {
                DataRow dr = e.Row;
                CalcProperty cp = dr["Tag"] as CalcProperty;
                if (cp == null)
                    return;
                if (e.Column.ColumnName == "Name")
                {
                    if (cp.Name == e.ProposedValue)
                        return;
                    //处理propretyName,如果包含!或者起始为数字，则加__pm作为属性名称
                    string newName = _util.GetValidPropertyName((string)e.ProposedValue);
                    cp.Name = newName;
                    if (newName != e.ProposedValue)
                    {
                        dr["Name"] = cp.Name;
                    }
                }
                else if (e.Column.ColumnName == "DataType")
                {
                    cp.DataType = (DataTypeEnum)e.ProposedValue;
                }
                else if (e.Column.ColumnName == "Formula")
                {
                    cp.CalcFormula = (string)e.ProposedValue;
                }
                else if (e.Column.ColumnName == "Description")
                {
                    cp.Description = (string)e.ProposedValue;
                }
            }
            catch (Exception ee)
            {
                MessageBox.Show(ee.ToString());
            }
        }

        /// <summary>
        /// Rows without a CalcProperty in Tag are skipped, so deleting an uncommitted new row
        /// changes nothing in the entity.
        /// </summary>
        private void CalcProperty_RowDeleting(object sender, DataRowChangeEventArgs e)
        {
            if (_inDeleting) return;
            try
            {
                _inDeleting = true;
                CalcProperty cp = e.Row["Tag"] as CalcProperty;
                if (cp != null)
                    Entity.Properties.Remove(cp);
            }
            catch (Exception ee)
            {
                MessageBox.Show(ee.ToString());
            }
            finally
            {
                _inDeleting = false;
            }
        }

        /// <summary>
        /// Runs when a new grid row is committed. The name is normalized and written back while Tag
        /// is still empty, so CalcProperty_ColumnChanged returns early for that write. The model
        /// object is then created from the row values, added to the entity and stored in Tag last.
        /// Later changes to the row raise RowChanged with Change rather than Add, so only one
        /// CalcProperty is created per new row.
        /// </summary>
        private void CalcProperty_RowChanged(object sender, DataRowChangeEventArgs e)
        {
            if (e.Action == DataRowAction.Add)
            {
                //处理propretyName,如果包含!或者起始为数字，则加__pm作为属性名称
                string newName = _util.GetValidPropertyName((string)e.Row["Name"]);
                if (e.Row["Name"] != (object)newName)
                {
                    e.Row["Name"] = newName;
                }
                CalcProperty cp = new CalcProperty(newName, (UFIDA.U8.UAP.Services.BizDAE.Elements.DataTypeEnum)e.Row["DataType"],
                    (string)e.Row["Formula"], (string)e.Row["Description"]);
                Entity.Properties.Add(cp);
                e.Row["Tag"] = cp;
            }
        }
        #endregion

        #region EnumProperty event processing
        /// <summary>
        /// Name and Description edits reach the EnumProperty in Tag. The data type is pinned to
        /// Int32: choosing, say, String sets the model to Int32 and writes Int32 back to the cell.
        /// That write raises this handler again with Int32, which sets the model once more and
        /// writes nothing, so the loop ends after one extra pass.
        /// </summary>
        private void EnumProperty_ColumnChanged(object sender, DataColumnChangeEventArgs e)
        {
            try
            {
                DataRow dr = e.Row;
                EnumProperty ep = dr["Tag"] as EnumProperty;
                if (ep == null)
                    return;
                if (e.Column.ColumnName == "Name")
                {
                    if (ep.Name == e.ProposedValue)
                        return;
                    //处理propretyName,如果包含!或者起始为数字，则加__pm作为属性名称
                    string newName = _util.GetValidPropertyName((string)e.ProposedValue);
                    ep.Name = newName;
                    if (newName != e.ProposedValue)
                    {
                        dr["Name"] = ep.Name;
                    }
                }
                else if (e.Column.ColumnName == "DataType")
                {
                    //类型不能改变
                    ep.DataType = DataTypeEnum.Int32;
                    if ((DataTypeEnum)e.ProposedValue != DataTypeEnum.Int32)
                    {
                        e.Row["DataType"] = DataTypeEnum.Int32;
                    }
                }
                else if (e.Column.ColumnName == "Description")
                {
                    ep.Description = (string)e.ProposedValue;
                }
            }
            catch (Exception ee)
            {
                MessageBox.Show(ee.ToString());
            }
        }

        /// <summary>
        /// Same guarded removal as for calculated properties: the flag stops Entity_PropertyRemoved
        /// from deleting grid rows while this deletion is still running.
        /// </summary>
        private void EnumProperty_RowDeleting(object sender, DataRowChangeEventArgs e)
        {
            if (_inDeleting) return;

            try
            {

                _inDeleting = true;
                EnumProperty ep = e.Row["Tag"] as EnumProperty;

                if (ep != null)
                    Entity.Properties.Remove(ep);
            }
            catch (Exception ee)
            {
                MessageBox.Show(ee.ToString());
            }
            finally
            {
                _inDeleting = false;
            }
        }

        /// <summary>
        /// Delete and edit need a selected row, as CurrentRowIndex is negative when none is
        /// selected; add does not. After each dialog or delete the enum table is rebuilt from the
        /// entity, not patched row by row.
        /// </summary>
        private void tbEnumProperty_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
        {
            try
            {
                if (e.Button != this.tbbAddProperty3 && dgEnumProperty.CurrentRowIndex < 0)
                {
                    MessageBox.Show("请选择需要删除或者修改的属性！");
                    return;
                }

                if (e.Button == this.tbbAddProperty3)
                {
                    // An enum property cannot be added while the entity's base setting lists no
                    // tables.
                    if (_entity.BaseSetting.GetAllTable().Length == 0)
                    {
                        MessageBox.Show("实体物理表为空，无法操作！");
                        return;
                    }
                    EnumPropertyForm f = new EnumPropertyForm(_proxy, _entity);
                    if (f.ShowDialog() == DialogResult.OK)
                    {
                        ShowEnumProperties();
                    }
                }
                else if (e.Button == this.tbbDeleteProperty3)
                {
                    // Cancel is the default button, so pressing Enter does not delete.
                    if (MessageBox.Show("确认删除吗？", "确认对话框", MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.OK)
                    {
                        DataRow dr = ((DataView)dgEnumProperty.DataSource)[dgEnumProperty.CurrentRowIndex].Row;
                        EnumProperty ep = dr["Tag"] as EnumProperty;
                        // The flag is raised around the model removal so that
                        // Entity_PropertyRemoved leaves the grid alone; ShowEnumProperties then
                        // rebuilds the grid without the property.
                        _inDeleting = true;
                        try
                        {
                            _entity.Properties.Remove(ep);
                        }
                        finally
                        {
                            _inDeleting = false;
                        }
                        ShowEnumProperties();
                    }
                }
                else
                {
                    // Any button other than add and delete is treated as edit, which opens the
                    // dialog on the selected row's EnumProperty.
                    DataRow dr = ((DataView)dgEnumProperty.DataSource)[dgEnumProperty.CurrentRowIndex].Row;
                    EnumProperty enumProp = dr["Tag"] as EnumProperty;
                    EnumPropertyForm f = new EnumPropertyForm(_proxy, _entity, enumProp);
                    if (f.ShowDialog() == DialogResult.OK)
                    {
                        ShowEnumProperties();
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }
        #endregion

        #region ColumnAuthInfo event processing
        /// <summary>
        /// Removes the RowAuthInfo in the deleted row's Tag from the entity's list. When the
        /// toolbar deletes a row, it raises the flag first, so this handler returns early and the
        /// toolbar removes the model object itself.
        /// </summary>
        private void RowAuthInfo_RowDeleting(object sender, DataRowChangeEventArgs e)
        {
            if (_inDeleting) return;

            try
            {

                _inDeleting = true;
                RowAuthInfo rowAuthInfo = e.Row["Tag"] as RowAuthInfo;

                if (rowAuthInfo != null)
                    Entity.RowAuthInfos.Remove(rowAuthInfo);
            }
            catch (Exception ee)
            {
                MessageBox.Show(ee.ToString());
            }
            finally
            {
                _inDeleting = false;
            }
        }

        /// <summary>
        /// Copies business object, function and class code edits to the RowAuthInfo in Tag;
        /// PropertyName is read-only and has no branch. The combo box columns store IDs, so
        /// AuthBusObId and AuthFunctionId receive the value side of the lists.
        /// </summary>
        private void RowAuthInfo_ColumnChanged(object sender, DataColumnChangeEventArgs e)
        {
            try
            {
                DataRow dr = e.Row;
                RowAuthInfo rowAuthInfo = dr["Tag"] as RowAuthInfo;
                if (rowAuthInfo == null)
                    return;
                if (e.Column.ColumnName == "AuthBusOb")
                {
                    rowAuthInfo.AuthBusObId = (string)e.ProposedValue;
                }
                else if (e.Column.ColumnName == "AuthFunction")
                {
                    rowAuthInfo.AuthFunctionId = (string)e.ProposedValue;
                }
                else if (e.Column.ColumnName == "AuthClassCode")
                {
                    rowAuthInfo.AuthClassCode = (string)e.ProposedValue;
                }
            }
            catch (Exception ee)
            {
                MessageBox.Show(ee.ToString());
            }
        }

        /// <summary>
        /// The selection check sits outside the try block and applies to delete and edit. Add opens
        /// RowAuthInfoForm with the current column property table, and an OK result rebuilds the
        /// authorization grid from the entity.
        /// </summary>
        private void tbRowAuthInfo_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
        {
            if (e.Button != this.tbbAddRowAuthInfo && dgRowAuthInfo.CurrentRowIndex < 0)
            {
                MessageBox.Show("请选择列数据权限信息！", "信息");
                return;
            }
            try
            {
                if (e.Button == this.tbbDeleteAuthInfo)
                {
                    if (MessageBox.Show("确认删除吗？", "确认对话框", MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.OK)
                    {
                        DataTable dt = ((DataView)dgRowAuthInfo.DataSource).Table;
                        DataRow dr = ((DataView)dgRowAuthInfo.DataSource)[dgRowAuthInfo.CurrentRowIndex].Row;
                        RowAuthInfo rowAuthInfo = (RowAuthInfo)dr["Tag"];
                        // With the flag raised, removing the row skips RowAuthInfo_RowDeleting's
                        // model removal, and the RowAuthInfo is then removed here from the util's
                        // entity, the same list the grid was built from.
                        _inDeleting = true;
                        try
                        {
                            dt.Rows.Remove(dr);
                            Util.Entity.RowAuthInfos.Remove(rowAuthInfo);
                        }
                        finally
                        {
                            _inDeleting = false;
                        }
                    }
                }
                else if (e.Button == this.tbbAddRowAuthInfo)
                {
                    // Authorization rows refer to column properties, so adding one needs at least
                    // one row in the column property grid; that table is handed to the dialog as
                    // the list to choose from.
                    DataTable dt = ((DataView)dgBaseProperty.DataSource).Table;
                    if (dt.Rows.Count == 0)
                    {
                        MessageBox.Show("实体物理列属性为空，无法操作！");
                        return;
                    }
                    RowAuthInfoForm rafForm = new RowAuthInfoForm(_entity, dt, _appDBConnStr);
                    if (rafForm.ShowDialog() == DialogResult.OK)
                    {
                        ShowRowAuthInfos();
                    }
                }
                else
                {
                    DataTable dt = ((DataView)dgBaseProperty.DataSource).Table;
                    // The RowAuthInfo in the selected row's Tag is passed to the dialog for
                    // editing, and on OK the grid is rebuilt to show the changes.
                    RowAuthInfo rowAuthInfo = (RowAuthInfo)((DataView)dgRowAuthInfo.DataSource)[dgRowAuthInfo.CurrentRowIndex].Row["Tag"];
                    RowAuthInfoForm rafForm = new RowAuthInfoForm(_entity, dt, _appDBConnStr, rowAuthInfo);
                    if (rafForm.ShowDialog() == DialogResult.OK)
                    {
                        ShowRowAuthInfos();
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        #endregion

    }
}

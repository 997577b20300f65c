/*
 * A WinForms test bench for business-object queries: the user picks an object and one of its
 * functions, then fills in a connection string, typed parameters, SQL clause fragments,
 * row-authority entries, paging and a result type. Query gathers all of this into one
 * QueryRequest, runs it through the context's DBProxy and binds the returned DataTables to the
 * results grid. The constructor must run its init steps in order, because filling the object list
 * triggers the function-list handler, and that handler reads the business-object cache. Business
 * objects are fetched once per MetaID and then kept in a Hashtable for the life of the control.
 */
using System;
using System.Data;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

using UFIDA.U8.UAP.Services.BizDAE;
using UFIDA.U8.UAP.Services.BizDAE.Elements;
using UFIDA.U8.UAP.Services.BizDAE.DBServices;
using UFIDA.U8.UAP.Services.BizDAE.DBServices.QueryServices;

namespace UFIDA.U8.UAP.IDE.BizDAE.Controls
{
	/// <summary>
	/// BOTestCtrl 的摘要说明。
	/// </summary>
	public class BOTestCtrl : System.Windows.Forms.UserControl
	{
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.ComboBox cmbBos;
		private System.Windows.Forms.ComboBox cmbFunctions;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TabPage tpParameters;
		private System.Windows.Forms.TabPage tpResults;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.TabControl tabControl2;
		private System.Windows.Forms.TextBox txtSelect;
		private System.Windows.Forms.TextBox txtWhere;
		private System.Windows.Forms.TextBox txtOrderBy;
		private System.Windows.Forms.TextBox txtGroup;
		private System.Windows.Forms.TextBox txtHaving;
		private System.Windows.Forms.DataGrid dgParams;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.TextBox txtAppDBStr;
		private System.Windows.Forms.DataGrid dgResults;
		private System.Windows.Forms.TabControl tcSets;
		private System.Windows.Forms.LinkLabel llServerLog;
		private System.Windows.Forms.LinkLabel llBOInfo;
		private System.Windows.Forms.Panel plSets;
		private System.Windows.Forms.CheckBox cbPagination;
		private System.Windows.Forms.TabPage tpOther;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.TextBox txtPageSize;
		private System.Windows.Forms.TextBox txtCurrentPage;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.CheckBox cbRowCount;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.RadioButton rdDataTable;
		private System.Windows.Forms.RadioButton rdRecordset;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.CheckBox cbEnableAuth;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.TextBox txtUserID;
		private System.Windows.Forms.TextBox txtAuthFunc;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.DataGrid dgRowAuthInfo;
		private System.Windows.Forms.DataGridTableStyle dgsRowAuthInfo;
		private System.Windows.Forms.DataGridTextBoxColumn dgcRowAuthID;
		private System.Windows.Forms.DataGridTextBoxColumn dgcAuthFuncID;
		private System.Windows.Forms.DataGridTextBoxColumn dgcAuthClassCode;
		private System.Windows.Forms.DataGridBoolColumn dgcValid;
		private System.Windows.Forms.TabPage tpSql;
		private System.Windows.Forms.TabPage tpSelect;
		private System.Windows.Forms.TabPage tpWhere;
		private System.Windows.Forms.TabPage tpOrderBy;
		private System.Windows.Forms.TabPage tpGroup;
		private System.Windows.Forms.TabPage tpHaving;
		private System.Windows.Forms.TabPage tpRowAuthInfo;
		private System.Windows.Forms.RadioButton rbRSXml;
		private System.Windows.Forms.CheckBox cbQueryAtClient;
		/// <summary> 
		/// 必需的设计器变量。
		/// </summary>
		
		private System.ComponentModel.Container components = null;
		private DataTable _dtParams;
		/// <summary>
		/// Cache of loaded business objects keyed by MetaID; a null result is stored too, so it is
		/// not fetched again.
		/// </summary>
		private Hashtable _htBOs;

		/// <summary> 
		/// 清理所有正在使用的资源。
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

		#region 组件设计器生成的代码
		/// <summary> 
		/// 设计器支持所需的方法 - 不要使用代码编辑器 
		/// 修改此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			this.label1 = new System.Windows.Forms.Label();
			this.cmbBos = new System.Windows.Forms.ComboBox();
			this.cmbFunctions = new System.Windows.Forms.ComboBox();
			this.label2 = new System.Windows.Forms.Label();
			this.tcSets = new System.Windows.Forms.TabControl();
			this.tpParameters = new System.Windows.Forms.TabPage();
			this.dgParams = new System.Windows.Forms.DataGrid();
			this.tpSql = new System.Windows.Forms.TabPage();
			this.tabControl2 = new System.Windows.Forms.TabControl();
			this.tpSelect = new System.Windows.Forms.TabPage();
			this.txtSelect = new System.Windows.Forms.TextBox();
			this.tpWhere = new System.Windows.Forms.TabPage();
			this.txtWhere = new System.Windows.Forms.TextBox();
			this.tpOrderBy = new System.Windows.Forms.TabPage();
			this.txtOrderBy = new System.Windows.Forms.TextBox();
			this.tpGroup = new System.Windows.Forms.TabPage();
			this.txtGroup = new System.Windows.Forms.TextBox();
			this.tpHaving = new System.Windows.Forms.TabPage();
			this.txtHaving = new System.Windows.Forms.TextBox();
			this.tpRowAuthInfo = new System.Windows.Forms.TabPage();
			this.dgRowAuthInfo = new System.Windows.Forms.DataGrid();
			this.dgsRowAuthInfo = new System.Windows.Forms.DataGridTableStyle();
			this.dgcRowAuthID = new System.Windows.Forms.DataGridTextBoxColumn();
			this.dgcAuthFuncID = new System.Windows.Forms.DataGridTextBoxColumn();
			this.dgcAuthClassCode = new System.Windows.Forms.DataGridTextBoxColumn();
			this.dgcValid = new System.Windows.Forms.DataGridBoolColumn();
			this.tpOther = new System.Windows.Forms.TabPage();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.txtAuthFunc = new System.Windows.Forms.TextBox();
			this.label8 = new System.Windows.Forms.Label();
			this.txtUserID = new System.Windows.Forms.TextBox();
			this.label6 = new System.Windows.Forms.Label();
			this.cbEnableAuth = new System.Windows.Forms.CheckBox();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.rbRSXml = new System.Windows.Forms.RadioButton();
			this.rdRecordset = new System.Windows.Forms.RadioButton();
			this.rdDataTable = new System.Windows.Forms.RadioButton();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.txtCurrentPage = new System.Windows.Forms.TextBox();
			this.label5 = new System.Windows.Forms.Label();
			this.txtPageSize = new System.Windows.Forms.TextBox();
			this.label4 = new System.Windows.Forms.Label();
			this.cbRowCount = new System.Windows.Forms.CheckBox();
			this.cbPagination = new System.Windows.Forms.CheckBox();
			this.tpResults = new System.Windows.Forms.TabPage();
			this.llBOInfo = new System.Windows.Forms.LinkLabel();
			this.llServerLog = new System.Windows.Forms.LinkLabel();
			this.dgResults = new System.Windows.Forms.DataGrid();
			this.label7 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.txtAppDBStr = new System.Windows.Forms.TextBox();
			this.plSets = new System.Windows.Forms.Panel();
			this.cbQueryAtClient = new System.Windows.Forms.CheckBox();
			this.tcSets.SuspendLayout();
			this.tpParameters.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgParams)).BeginInit();
			this.tpSql.SuspendLayout();
			this.tabControl2.SuspendLayout();
			this.tpSelect.SuspendLayout();
			this.tpWhere.SuspendLayout();
			this.tpOrderBy.SuspendLayout();
			this.tpGroup.SuspendLayout();
			this.tpHaving.SuspendLayout();
			this.tpRowAuthInfo.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgRowAuthInfo)).BeginInit();
			this.tpOther.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.tpResults.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgResults)).BeginInit();
			this.plSets.SuspendLayout();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(6, 6);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(53, 12);
			this.label1.TabIndex = 3;
			this.label1.Text = "业务对象";
			// 
			// cmbBos
			// 
			this.cmbBos.Location = new System.Drawing.Point(78, 4);
			this.cmbBos.Name = "cmbBos";
			this.cmbBos.Size = new System.Drawing.Size(186, 20);
			this.cmbBos.TabIndex = 0;
			// 
			// cmbFunctions
			// 
			this.cmbFunctions.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbFunctions.Location = new System.Drawing.Point(346, 4);
			this.cmbFunctions.Name = "cmbFunctions";
			this.cmbFunctions.Size = new System.Drawing.Size(216, 20);
			this.cmbFunctions.TabIndex = 1;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(308, 6);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(29, 12);
			this.label2.TabIndex = 5;
			this.label2.Text = "功能";
			// 
			// tcSets
			// 
			this.tcSets.Controls.Add(this.tpParameters);
			this.tcSets.Controls.Add(this.tpSql);
			this.tcSets.Controls.Add(this.tpRowAuthInfo);
			this.tcSets.Controls.Add(this.tpOther);
			this.tcSets.Controls.Add(this.tpResults);
			this.tcSets.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tcSets.Location = new System.Drawing.Point(0, 0);
			this.tcSets.Name = "tcSets";
			this.tcSets.SelectedIndex = 0;
			this.tcSets.Size = new System.Drawing.Size(584, 352);
			this.tcSets.TabIndex = 0;
			// 
			// tpParameters
			// 
			this.tpParameters.Controls.Add(this.dgParams);
			this.tpParameters.Location = new System.Drawing.Point(4, 21);
			this.tpParameters.Name = "tpParameters";
			this.tpParameters.Size = new System.Drawing.Size(576, 327);
			this.tpParameters.TabIndex = 0;
			this.tpParameters.Text = "查询参数设置";
			// 
			// dgParams
			// 
			this.dgParams.CaptionVisible = false;
			this.dgParams.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dgParams.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.dgParams.Location = new System.Drawing.Point(0, 0);
			this.dgParams.Name = "dgParams";
			this.dgParams.Size = new System.Drawing.Size(576, 327);
			this.dgParams.TabIndex = 0;
			// 
			// tpSql
			// 
			this.tpSql.Controls.Add(this.tabControl2);
			this.tpSql.Location = new System.Drawing.Point(4, 21);
			this.tpSql.Name = "tpSql";
			this.tpSql.Size = new System.Drawing.Size(576, 327);
			this.tpSql.TabIndex = 1;
			this.tpSql.Text = "查询脚本设置";
			// 
			// tabControl2
			// 
			this.tabControl2.Appearance = System.Windows.Forms.TabAppearance.FlatButtons;
			this.tabControl2.Controls.Add(this.tpSelect);
			this.tabControl2.Controls.Add(this.tpWhere);
			this.tabControl2.Controls.Add(this.tpOrderBy);
			this.tabControl2.Controls.Add(this.tpGroup);
			this.tabControl2.Controls.Add(this.tpHaving);
			this.tabControl2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabControl2.Location = new System.Drawing.Point(0, 0);
			this.tabControl2.Name = "tabControl2";
			this.tabControl2.SelectedIndex = 0;
			this.tabControl2.Size = new System.Drawing.Size(576, 327);
			this.tabControl2.TabIndex = 0;
			// 
			// tpSelect
			// 
			this.tpSelect.Controls.Add(this.txtSelect);
			this.tpSelect.Location = new System.Drawing.Point(4, 24);
			this.tpSelect.Name = "tpSelect";
			this.tpSelect.Size = new System.Drawing.Size(568, 299);
			this.tpSelect.TabIndex = 0;
			this.tpSelect.Text = "Select部分";
			// 
			// txtSelect
			// 
			this.txtSelect.Dock = System.Windows.Forms.DockStyle.Fill;
			this.txtSelect.Location = new System.Drawing.Point(0, 0);
			this.txtSelect.Multiline = true;
			this.txtSelect.Name = "txtSelect";
			this.txtSelect.Size = new System.Drawing.Size(568, 299);
			this.txtSelect.TabIndex = 0;
			// 
			// tpWhere
			// 
			this.tpWhere.Controls.Add(this.txtWhere);
			this.tpWhere.Location = new System.Drawing.Point(4, 24);
			this.tpWhere.Name = "tpWhere";
			this.tpWhere.Size = new System.Drawing.Size(568, 299);
			this.tpWhere.TabIndex = 1;
			this.tpWhere.Text = "Where部分";
			// 
			// txtWhere
			// 
			this.txtWhere.Dock = System.Windows.Forms.DockStyle.Fill;
			this.txtWhere.Location = new System.Drawing.Point(0, 0);
			this.txtWhere.Multiline = true;
			this.txtWhere.Name = "txtWhere";
			this.txtWhere.Size = new System.Drawing.Size(568, 299);
			this.txtWhere.TabIndex = 1;
			// 
			// tpOrderBy
			// 
			this.tpOrderBy.Controls.Add(this.txtOrderBy);
			this.tpOrderBy.Location = new System.Drawing.Point(4, 24);
			this.tpOrderBy.Name = "tpOrderBy";
			this.tpOrderBy.Size = new System.Drawing.Size(568, 299);
			this.tpOrderBy.TabIndex = 2;
			this.tpOrderBy.Text = "OrderBy部分";
			// 
			// txtOrderBy
			// 
			this.txtOrderBy.Dock = System.Windows.Forms.DockStyle.Fill;
			this.txtOrderBy.Location = new System.Drawing.Point(0, 0);
			this.txtOrderBy.Multiline = true;
			this.txtOrderBy.Name = "txtOrderBy";
			this.txtOrderBy.Size = new System.Drawing.Size(568, 299);
			this.txtOrderBy.TabIndex = 1;
			// 
			// tpGroup
			// 
			this.tpGroup.Controls.Add(this.txtGroup);
			this.tpGroup.Location = new System.Drawing.Point(4, 24);
			this.tpGroup.Name = "tpGroup";
			this.tpGroup.Size = new System.Drawing.Size(568, 299);
			this.tpGroup.TabIndex = 3;
			this.tpGroup.Text = "Group部分";
			// 
			// txtGroup
			// 
			this.txtGroup.Dock = System.Windows.Forms.DockStyle.Fill;
			this.txtGroup.Location = new System.Drawing.Point(0, 0);
			this.txtGroup.Multiline = true;
			this.txtGroup.Name = "txtGroup";
			this.txtGroup.Size = new System.Drawing.Size(568, 299);
			this.txtGroup.TabIndex = 1;
			// 
			// tpHaving
			// 
			this.tpHaving.Controls.Add(this.txtHaving);
			this.tpHaving.Location = new System.Drawing.Point(4, 24);
			this.tpHaving.Name = "tpHaving";
			this.tpHaving.Size = new System.Drawing.Size(568, 299);
			this.tpHaving.TabIndex = 4;
			this.tpHaving.Text = "Having部分";
			// 
			// txtHaving
			// 
			this.txtHaving.Dock = System.Windows.Forms.DockStyle.Fill;
			this.txtHaving.Location = new System.Drawing.Point(0, 0);
			this.txtHaving.Multiline = true;
			this.txtHaving.Name = "txtHaving";
			this.txtHaving.Size = new System.Drawing.Size(568, 299);
			this.txtHaving.TabIndex = 1;
			// 
			// tpRowAuthInfo
			// 
			this.tpRowAuthInfo.Controls.Add(this.dgRowAuthInfo);
			this.tpRowAuthInfo.Location = new System.Drawing.Point(4, 21);
			this.tpRowAuthInfo.Name = "tpRowAuthInfo";
			this.tpRowAuthInfo.Size = new System.Drawing.Size(576, 327);
			this.tpRowAuthInfo.TabIndex = 6;
			this.tpRowAuthInfo.Text = "行数据权限设置";
			// 
			// dgRowAuthInfo
			// 
			this.dgRowAuthInfo.CaptionVisible = false;
			this.dgRowAuthInfo.DataMember = "";
			this.dgRowAuthInfo.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dgRowAuthInfo.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.dgRowAuthInfo.Location = new System.Drawing.Point(0, 0);
			this.dgRowAuthInfo.Name = "dgRowAuthInfo";
			this.dgRowAuthInfo.Size = new System.Drawing.Size(576, 327);
			this.dgRowAuthInfo.TabIndex = 0;
			this.dgRowAuthInfo.TableStyles.AddRange(new System.Windows.Forms.DataGridTableStyle[] {
																									   this.dgsRowAuthInfo});
			// 
			// dgsRowAuthInfo
			// 
			this.dgsRowAuthInfo.DataGrid = this.dgRowAuthInfo;
			this.dgsRowAuthInfo.GridColumnStyles.AddRange(new System.Windows.Forms.DataGridColumnStyle[] {
																											 this.dgcRowAuthID,
																											 this.dgcAuthFuncID,
																											 this.dgcAuthClassCode,
																											 this.dgcValid});
			this.dgsRowAuthInfo.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.dgsRowAuthInfo.MappingName = "RowAuthInfo";
			// 
			// dgcRowAuthID
			// 
			this.dgcRowAuthID.Format = "";
			this.dgcRowAuthID.FormatInfo = null;
			this.dgcRowAuthID.HeaderText = "权限ID";
			this.dgcRowAuthID.MappingName = "RowAuthID";
			this.dgcRowAuthID.Width = 75;
			// 
			// dgcAuthFuncID
			// 
			this.dgcAuthFuncID.Format = "";
			this.dgcAuthFuncID.FormatInfo = null;
			this.dgcAuthFuncID.HeaderText = "权限功能ID";
			this.dgcAuthFuncID.MappingName = "AuthFuncID";
			this.dgcAuthFuncID.Width = 120;
			// 
			// dgcAuthClassCode
			// 
			this.dgcAuthClassCode.Format = "";
			this.dgcAuthClassCode.FormatInfo = null;
			this.dgcAuthClassCode.HeaderText = "权限分类编码";
			this.dgcAuthClassCode.MappingName = "AuthClassCode";
			this.dgcAuthClassCode.Width = 120;
			// 
			// dgcValid
			// 
			this.dgcValid.HeaderText = "是否启用";
			this.dgcValid.MappingName = "Valid";
			this.dgcValid.NullValue = "False";
			this.dgcValid.Width = 60;
			// 
			// tpOther
			// 
			this.tpOther.Controls.Add(this.cbQueryAtClient);
			this.tpOther.Controls.Add(this.groupBox3);
			this.tpOther.Controls.Add(this.groupBox2);
			this.tpOther.Controls.Add(this.groupBox1);
			this.tpOther.Location = new System.Drawing.Point(4, 21);
			this.tpOther.Name = "tpOther";
			this.tpOther.Size = new System.Drawing.Size(576, 327);
			this.tpOther.TabIndex = 5;
			this.tpOther.Text = "其它设置";
			// 
			// groupBox3
			// 
			this.groupBox3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.groupBox3.Controls.Add(this.txtAuthFunc);
			this.groupBox3.Controls.Add(this.label8);
			this.groupBox3.Controls.Add(this.txtUserID);
			this.groupBox3.Controls.Add(this.label6);
			this.groupBox3.Controls.Add(this.cbEnableAuth);
			this.groupBox3.Location = new System.Drawing.Point(6, 204);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(564, 64);
			this.groupBox3.TabIndex = 3;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "统一行数据权限设置";
			// 
			// txtAuthFunc
			// 
			this.txtAuthFunc.Location = new System.Drawing.Point(426, 28);
			this.txtAuthFunc.Name = "txtAuthFunc";
			this.txtAuthFunc.Size = new System.Drawing.Size(110, 21);
			this.txtAuthFunc.TabIndex = 7;
			this.txtAuthFunc.Text = "R";
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Location = new System.Drawing.Point(356, 30);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(65, 12);
			this.label8.TabIndex = 6;
			this.label8.Text = "权限功能ID";
			// 
			// txtUserID
			// 
			this.txtUserID.Location = new System.Drawing.Point(214, 28);
			this.txtUserID.Name = "txtUserID";
			this.txtUserID.Size = new System.Drawing.Size(110, 21);
			this.txtUserID.TabIndex = 5;
			this.txtUserID.Text = "demo";
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(170, 30);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(41, 12);
			this.label6.TabIndex = 1;
			this.label6.Text = "用户ID";
			// 
			// cbEnableAuth
			// 
			this.cbEnableAuth.Location = new System.Drawing.Point(16, 26);
			this.cbEnableAuth.Name = "cbEnableAuth";
			this.cbEnableAuth.Size = new System.Drawing.Size(136, 24);
			this.cbEnableAuth.TabIndex = 0;
			this.cbEnableAuth.Text = "启用行数据权限控制";
			// 
			// groupBox2
			// 
			this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.groupBox2.Controls.Add(this.rbRSXml);
			this.groupBox2.Controls.Add(this.rdRecordset);
			this.groupBox2.Controls.Add(this.rdDataTable);
			this.groupBox2.Location = new System.Drawing.Point(6, 130);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(564, 64);
			this.groupBox2.TabIndex = 2;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "返回结果集类型设置";
			// 
			// rbRSXml
			// 
			this.rbRSXml.Location = new System.Drawing.Point(278, 26);
			this.rbRSXml.Name = "rbRSXml";
			this.rbRSXml.Size = new System.Drawing.Size(104, 24);
			this.rbRSXml.TabIndex = 2;
			this.rbRSXml.Text = "Recordset Xml";
			// 
			// rdRecordset
			// 
			this.rdRecordset.Location = new System.Drawing.Point(156, 26);
			this.rdRecordset.Name = "rdRecordset";
			this.rdRecordset.Size = new System.Drawing.Size(104, 24);
			this.rdRecordset.TabIndex = 1;
			this.rdRecordset.Text = "Recordset";
			// 
			// rdDataTable
			// 
			this.rdDataTable.Checked = true;
			this.rdDataTable.Location = new System.Drawing.Point(16, 26);
			this.rdDataTable.Name = "rdDataTable";
			this.rdDataTable.Size = new System.Drawing.Size(104, 24);
			this.rdDataTable.TabIndex = 0;
			this.rdDataTable.TabStop = true;
			this.rdDataTable.Text = "DataTable";
			// 
			// groupBox1
			// 
			this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.groupBox1.Controls.Add(this.txtCurrentPage);
			this.groupBox1.Controls.Add(this.label5);
			this.groupBox1.Controls.Add(this.txtPageSize);
			this.groupBox1.Controls.Add(this.label4);
			this.groupBox1.Controls.Add(this.cbRowCount);
			this.groupBox1.Controls.Add(this.cbPagination);
			this.groupBox1.Location = new System.Drawing.Point(6, 4);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(564, 122);
			this.groupBox1.TabIndex = 1;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "分页具体设置";
			// 
			// txtCurrentPage
			// 
			this.txtCurrentPage.Location = new System.Drawing.Point(104, 92);
			this.txtCurrentPage.Name = "txtCurrentPage";
			this.txtCurrentPage.Size = new System.Drawing.Size(234, 21);
			this.txtCurrentPage.TabIndex = 4;
			this.txtCurrentPage.Text = "1";
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(18, 94);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(77, 12);
			this.label5.TabIndex = 3;
			this.label5.Text = "获取页位置：";
			// 
			// txtPageSize
			// 
			this.txtPageSize.Location = new System.Drawing.Point(104, 60);
			this.txtPageSize.Name = "txtPageSize";
			this.txtPageSize.Size = new System.Drawing.Size(234, 21);
			this.txtPageSize.TabIndex = 2;
			this.txtPageSize.Text = "150";
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(18, 62);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(65, 12);
			this.label4.TabIndex = 1;
			this.label4.Text = "页数据量：";
			// 
			// cbRowCount
			// 
			this.cbRowCount.Location = new System.Drawing.Point(144, 30);
			this.cbRowCount.Name = "cbRowCount";
			this.cbRowCount.Size = new System.Drawing.Size(104, 24);
			this.cbRowCount.TabIndex = 0;
			this.cbRowCount.Text = "返回总行数";
			// 
			// cbPagination
			// 
			this.cbPagination.Checked = true;
			this.cbPagination.CheckState = System.Windows.Forms.CheckState.Checked;
			this.cbPagination.Location = new System.Drawing.Point(18, 30);
			this.cbPagination.Name = "cbPagination";
			this.cbPagination.Size = new System.Drawing.Size(104, 20);
			this.cbPagination.TabIndex = 0;
			this.cbPagination.Text = "启用分页";
			this.cbPagination.CheckedChanged += new System.EventHandler(this.cbPagination_CheckedChanged);
			// 
			// tpResults
			// 
			this.tpResults.Controls.Add(this.llBOInfo);
			this.tpResults.Controls.Add(this.llServerLog);
			this.tpResults.Controls.Add(this.dgResults);
			this.tpResults.Location = new System.Drawing.Point(4, 21);
			this.tpResults.Name = "tpResults";
			this.tpResults.Size = new System.Drawing.Size(576, 327);
			this.tpResults.TabIndex = 2;
			this.tpResults.Text = "查询结果";
			// 
			// llBOInfo
			// 
			this.llBOInfo.AutoSize = true;
			this.llBOInfo.Location = new System.Drawing.Point(62, 6);
			this.llBOInfo.Name = "llBOInfo";
			this.llBOInfo.Size = new System.Drawing.Size(101, 12);
			this.llBOInfo.TabIndex = 1;
			this.llBOInfo.TabStop = true;
			this.llBOInfo.Text = "业务对象配置信息";
			this.llBOInfo.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llBOInfo_LinkClicked);
			// 
			// llServerLog
			// 
			this.llServerLog.AutoSize = true;
			this.llServerLog.Location = new System.Drawing.Point(4, 6);
			this.llServerLog.Name = "llServerLog";
			this.llServerLog.Size = new System.Drawing.Size(53, 12);
			this.llServerLog.TabIndex = 0;
			this.llServerLog.TabStop = true;
			this.llServerLog.Text = "日志信息";
			this.llServerLog.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llServerLog_LinkClicked);
			// 
			// dgResults
			// 
			this.dgResults.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.dgResults.CaptionVisible = false;
			this.dgResults.DataMember = "";
			this.dgResults.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.dgResults.Location = new System.Drawing.Point(-4, 24);
			this.dgResults.Name = "dgResults";
			this.dgResults.Size = new System.Drawing.Size(580, 304);
			this.dgResults.TabIndex = 2;
			// 
			// label7
			// 
			this.label7.Location = new System.Drawing.Point(0, 0);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(100, 23);
			this.label7.TabIndex = 0;
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(6, 30);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(101, 12);
			this.label3.TabIndex = 4;
			this.label3.Text = "数据库连接字符串";
			// 
			// txtAppDBStr
			// 
			this.txtAppDBStr.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.txtAppDBStr.Location = new System.Drawing.Point(118, 28);
			this.txtAppDBStr.Name = "txtAppDBStr";
			this.txtAppDBStr.Size = new System.Drawing.Size(444, 21);
			this.txtAppDBStr.TabIndex = 2;
			this.txtAppDBStr.Text = "Data Source = dbhost.example ; Initial Catalog = UFData_001_2005 ; User id = sa ; Password =" +
				"";
			// 
			// plSets
			// 
			this.plSets.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.plSets.Controls.Add(this.tcSets);
			this.plSets.Location = new System.Drawing.Point(0, 52);
			this.plSets.Name = "plSets";
			this.plSets.Size = new System.Drawing.Size(584, 352);
			this.plSets.TabIndex = 7;
			// 
			// cbQueryAtClient
			// 
			this.cbQueryAtClient.AutoSize = true;
			this.cbQueryAtClient.Location = new System.Drawing.Point(6, 287);
			this.cbQueryAtClient.Name = "cbQueryAtClient";
			this.cbQueryAtClient.Size = new System.Drawing.Size(84, 16);
			this.cbQueryAtClient.TabIndex = 4;
			this.cbQueryAtClient.Text = "客户端查询";
			this.cbQueryAtClient.UseVisualStyleBackColor = true;
			// 
			// BOTestCtrl
			// 
			this.Controls.Add(this.plSets);
			this.Controls.Add(this.txtAppDBStr);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.cmbFunctions);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.cmbBos);
			this.Controls.Add(this.label1);
			this.Name = "BOTestCtrl";
			this.Size = new System.Drawing.Size(584, 404);
			this.tcSets.ResumeLayout(false);
			this.tpParameters.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dgParams)).EndInit();
			this.tpSql.ResumeLayout(false);
			this.tabControl2.ResumeLayout(false);
			this.tpSelect.ResumeLayout(false);
			this.tpSelect.PerformLayout();
			this.tpWhere.ResumeLayout(false);
			this.tpWhere.PerformLayout();
			this.tpOrderBy.ResumeLayout(false);
			this.tpOrderBy.PerformLayout();
			this.tpGroup.ResumeLayout(false);
			this.tpGroup.PerformLayout();
			this.tpHaving.ResumeLayout(false);
			this.tpHaving.PerformLayout();
			this.tpRowAuthInfo.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dgRowAuthInfo)).EndInit();
			this.tpOther.ResumeLayout(false);
			this.tpOther.PerformLayout();
			this.groupBox3.ResumeLayout(false);
			this.groupBox3.PerformLayout();
			this.groupBox2.ResumeLayout(false);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.tpResults.ResumeLayout(false);
			this.tpResults.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgResults)).EndInit();
			this.plSets.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		public BOTestCtrl()
		{
			// The init methods below use the designer-created controls, so this call must come
			// first.
			InitializeComponent();
			InitGridStyle();
			// Replaces the connection text set by the designer with the context's UFData
			// connection string.
			txtAppDBStr.Text = BizDAEContext.Current.UFDataDBConnStr;
			// Must exist before InitBOs, whose direct call to the selection handler reads and
			// fills this cache.
			_htBOs = new Hashtable();
			InitParams();
			InitRowAuthInfo();
			InitBOs();
		}

		/// <summary>
		/// Builds the parameter grid's three columns: name text, a combo box over the type list,
		/// and value text.
		/// </summary>
		private void InitGridStyle()
		{
			DataGridTableStyle ts = new DataGridTableStyle();
			DataGridTextBoxColumn cs = new DataGridTextBoxColumn();
			// The combo column is built on the list from GetAllDataType, using its Name and
			// DataType columns.
			DataGridComboBoxColumn cmbcsFuncs = new DataGridComboBoxColumn(GetAllDataType(), "Name", "DataType");
			DataGridTextBoxColumn cs1 = new DataGridTextBoxColumn();

            this.dgParams.TableStyles.Add(ts);
			ts.DataGrid = dgParams;
			ts.GridColumnStyles.AddRange(new System.Windows.Forms.DataGridColumnStyle[] {cs,cmbcsFuncs,cs1});
			ts.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			// Matches the table name "Params" created in InitParams, so this style applies to the
			// bound parameter table.
			ts.MappingName = "Params";
			cs.Format = "";
			cs.FormatInfo = null;
			cs.HeaderText = "参数名称";
			cs.MappingName = "Name";
			cs.Width = 150;
			cmbcsFuncs.HeaderText = "数据类型";
			cmbcsFuncs.MappingName = "DataType";
			cmbcsFuncs.Width = 75;
			cs1.Format = "";
			cs1.FormatInfo = null;
			cs1.HeaderText = "参数值";
			cs1.MappingName = "Value";
			cs1.Width = 300;
		}

		/// <summary>
		/// One row per supported DataTypeEnum member, pairing its name text with the enum value;
		/// this is the list the type combo column offers.
		/// </summary>
		private DataTable GetAllDataType()
		{
			DataTable dt = new DataTable("DataTypes");
			dt.Columns.Add("Name",typeof(string));
			dt.Columns.Add("DataType",typeof(DataTypeEnum));

			dt.Rows.Add(new object[]{DataTypeEnum.String.ToString(),DataTypeEnum.String});
			dt.Rows.Add(new object[]{DataTypeEnum.Boolean.ToString(),DataTypeEnum.Boolean});
			dt.Rows.Add(new object[]{DataTypeEnum.DateTime.ToString(),DataTypeEnum.DateTime});
			dt.Rows.Add(new object[]{DataTypeEnum.Decimal.ToString(),DataTypeEnum.Decimal});
			dt.Rows.Add(new object[]{DataTypeEnum.Double.ToString(),DataTypeEnum.Double});
			dt.Rows.Add(new object[]{DataTypeEnum.Single.ToString(),DataTypeEnum.Single});
			dt.Rows.Add(new object[]{DataTypeEnum.Int16.ToString(),DataTypeEnum.Int16});
			dt.Rows.Add(new object[]{DataTypeEnum.Int32.ToString(),DataTypeEnum.Int32});
			dt.Rows.Add(new object[]{DataTypeEnum.Int64.ToString(),DataTypeEnum.Int64});
			dt.Rows.Add(new object[]{DataTypeEnum.Object.ToString(),DataTypeEnum.Object});

			return dt;
		}

		/// <summary>
		/// Values are kept as strings here and are converted to the chosen DataType only when Query
		/// runs.
		/// </summary>
		private void InitParams()
		{
			_dtParams = new DataTable("Params");
			DataColumn dcName = new DataColumn("Name",typeof(string));
			dcName.AllowDBNull = false;
			// Unique and non-null, so the table itself rejects a second parameter with the same
			// name.
			dcName.Unique = true;
			_dtParams.Columns.Add(dcName);
			dcName = new DataColumn("DataType",typeof(DataTypeEnum));
			// A new row typed into the grid starts as String with an empty value, so neither
			// column is ever null.
			dcName.DefaultValue = DataTypeEnum.String;
			dcName.AllowDBNull = false;
			_dtParams.Columns.Add(dcName);
			dcName = new DataColumn("Value",typeof(string));
			dcName.DefaultValue = "";
			dcName.AllowDBNull = false;
			_dtParams.Columns.Add(dcName);
			// Bound through DefaultView, whose table (Params) the grid's table style maps.
			dgParams.DataSource = _dtParams.DefaultView;
		}

		private void InitRowAuthInfo()
		{
			// The table name matches the designer style's MappingName "RowAuthInfo", which is how
			// the four styled columns get applied.
			DataTable dt = new DataTable("RowAuthInfo");
			dt.Columns.Add("RowAuthID",typeof(string));
			dt.Columns.Add("AuthFuncID",typeof(string));
			dt.Columns.Add("AuthClassCode",typeof(string));
			dt.Columns.Add("Valid",typeof(bool));
			dt.Columns["RowAuthID"].AllowDBNull = false;
			dt.Columns["RowAuthID"].Unique = true;
			dt.Columns["AuthFuncID"].AllowDBNull = false;
			// New rows default to function "R", an empty class code and enabled, so only RowAuthID
			// has to be typed in.
			dt.Columns["AuthFuncID"].DefaultValue = "R";
			dt.Columns["AuthClassCode"].AllowDBNull = false;
			dt.Columns["AuthClassCode"].DefaultValue = "";
			dt.Columns["Valid"].AllowDBNull = false;
			dt.Columns["Valid"].DefaultValue = true;
			
			dgRowAuthInfo.DataSource = dt;
		}

		private void InitBOs()
		{
			// The returned table must carry Name and MetaID columns, which serve as the display
			// and value members below.
			DataTable dt = BizDAEContext.Current.ConfigProxy.GetAllBOBaseInfo();
			dt.DefaultView.Sort = "Name asc";
			cmbBos.DataSource = dt.DefaultView;
			cmbBos.DisplayMember = "Name";
			cmbBos.ValueMember = "MetaID";
			cmbBos.SelectedIndexChanged += new EventHandler(cmbBos_SelectedIndexChanged);
			// Setting SelectedIndex to 0 does not raise the event when the index is already 0
			// after binding, so the handler is also called directly to fill the function list. An
			// empty object list leaves both lists empty.
			if(dt.DefaultView.Count > 0)
			{
				cmbBos.SelectedIndex = 0;
				cmbBos_SelectedIndexChanged(null,null);
			}
		}

        /// <summary>
        /// 进行实际查询
        /// </summary>
		public void Query()
		{
			dgResults.DataSource = null;
			// Stops before building a request when no object is selected or the connection string
			// is blank.
			if(cmbBos.SelectedValue == null || cmbBos.Text == "" || txtAppDBStr.Text.Trim() == "")
			{
				MessageBox.Show("信息不完整!");
				return;
			}
			// DataTable is the fallback when neither Recordset option is checked.
			DataCollectionTypeEnum rsType = DataCollectionTypeEnum.DataTable;
			if(rdRecordset.Checked)
			{
				rsType = DataCollectionTypeEnum.RecordSet;
			}
			else if(rbRSXml.Checked)
			{
				rsType = DataCollectionTypeEnum.RecordSetXml;
			}
			// Carries the selected MetaID, the function name as displayed, the application
			// connection string and the config connection string.
			QueryRequest req = new QueryRequest((string)cmbBos.SelectedValue,cmbFunctions.Text,txtAppDBStr.Text.Trim(),BizDAEContext.Current.ConfigProxy.DBConnString,rsType);
			req.UserId = "Demo";
			req.Action = QueryActionEnum.Query;

			string paramName;
			object paramValue;
			// A name is never null here because the column disallows nulls; an empty name aborts
			// the whole query.
			foreach (DataRow dr in _dtParams.Rows)
			{
				paramName = (string)dr["Name"];
				if(paramName == "")
				{
					MessageBox.Show("参数名称不能为空!");
					return;
				}
				DataTypeEnum paramType = (DataTypeEnum)dr["DataType"];
				paramValue = null;
				// Any conversion failure, for example "abc" with type Int32, shows which parameter
				// is wrong and sends nothing.
				try{paramValue = DataTypeUtil.ConvertTo(dr["Value"],paramType);}
				catch{MessageBox.Show(string.Format("参数：'{0}' 的值设置错误！",paramName));return;}
				req.Parameters[paramName] = paramValue;
			}

			// Only non-blank clause boxes are copied; blank ones leave the setting's parts
			// untouched.
			DynamicQuerySetting oneQuerySetting = new DynamicQuerySetting();
			if(txtSelect.Text.Trim() != "")
			{
				oneQuerySetting.SelectPart = txtSelect.Text.Trim();
			}
			if(txtWhere.Text.Trim() != "")
			{
				oneQuerySetting.WherePart = txtWhere.Text.Trim();
			}
			if(txtOrderBy.Text.Trim() != "")
			{
				oneQuerySetting.OrderByPart = txtOrderBy.Text.Trim();
			}
			if(txtGroup.Text.Trim() != "")
			{
				oneQuerySetting.GroupByPart = txtGroup.Text.Trim();
			}
			if(txtHaving.Text.Trim() != "")
			{
				oneQuerySetting.HavingPart = txtHaving.Text.Trim();
			}
			if(cbPagination.Checked)
			{
				oneQuerySetting.NeedPagination = true;
				oneQuerySetting.ReturnPageCount = cbRowCount.Checked;
				// Int32.Parse throws on text such as "" or "15x"; the catch reports it and the
				// query is not run.
				try
				{
					oneQuerySetting.PageSize = Int32.Parse(txtPageSize.Text);
					oneQuerySetting.CurrentPageIndex = Int32.Parse(txtCurrentPage.Text);
				}
				catch
				{
					MessageBox.Show("分页设置数据错误！");
					return;
				}
			}
			else
			{
				oneQuerySetting.NeedPagination = false;
			}
			// A single dynamic query setting is sent per request.
			req.DynamicQuerySettings.Add(oneQuerySetting);
			req.UserId = txtUserID.Text;
			string rowAuthID;
			DataTable dtRowAuthInfo = (DataTable) dgRowAuthInfo.DataSource;
			// The grid source is the RowAuthInfo table set in InitRowAuthInfo, so the cast holds
			// while nothing rebinds the grid.
			foreach (DataRow dr in dtRowAuthInfo.Rows)
			{
				rowAuthID = (string) dr["RowAuthID"];
                if (rowAuthID.Trim() == "")
                {
                    MessageBox.Show("权限ID不能够为空字符串!");
                    return;
                }

				// The three empty strings fill constructor arguments that this screen does not
				// collect.
				RowAuthInfo rai = new RowAuthInfo(rowAuthID,"","","",(string)dr["AuthClassCode"],
					(string) dr["AuthFuncID"],(bool)dr["Valid"]);
				req.RowAuthInfos.Add(rai);
			}
			// The unified settings apply only when the grid has no rows; otherwise BeControlAuth
			// and AuthFunctionID are not set here.
			if(req.RowAuthInfos.Count == 0)
			{
				if(cbEnableAuth.Checked)
				{
					req.BeControlAuth = true;
                    req.AuthFunctionID = txtAuthFunc.Text;
				}
				else
				{
					req.BeControlAuth = false;
				}
			}
			// The proxy's log writer is cleared before each run.
			BizDAEContext.Current.DBProxy.LogWriter.Clear();
			BizDAEContext.Current.DBProxy.QueryAtServer = false;
			// Exceptions thrown while executing are not caught in this method, so they reach its
			// caller.
			QueryResponse resp = (QueryResponse)BizDAEContext.Current.DBProxy.Execute(req);
			DataSet ds = new DataSet();
			// Only DataTable values are shown; other return values, such as Recordset results, are
			// skipped.
			foreach (object ob in resp.ReturnInfos.Values)
			{
				DataTable dt = ob as DataTable;
				if(dt != null)
				{
					if(dt.DataSet != null)
					{
						// A DataTable can belong to only one DataSet, so it is detached from its
						// current one before being added here; a repeated table name would still
						// make Add throw.
						dt.DataSet.Tables.Remove(dt);
					}
					ds.Tables.Add(dt);
				}
			}
			dgResults.DataSource = ds;
            // With one table the grid shows its rows at once; with several, it lists the tables to
            // navigate.
            if (ds.Tables.Count == 1)
            {
                dgResults.DataMember = ds.Tables[0].TableName;
            }
            tcSets.SelectedTab = tpResults;
            MessageBox.Show("ok");

		}

        /// <summary>
        /// 查看日志
        /// </summary>
        public void ShowLogInfo()
        {
            // Opens the proxy's log text in a modal window centred on the parent.
            string logInfo = BizDAEContext.Current.DBProxy.GetLogInfo();
            LookLogForm form = new LookLogForm(logInfo);
            form.StartPosition = FormStartPosition.CenterParent;
            form.ShowDialog();
        }

		/// <summary>
		/// 选择的对象发生改变后，重新更新取功能
		/// </summary>
        private void cmbBos_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Cleared first so functions of the previous object never stay in the list.
                cmbFunctions.Items.Clear();
                string boID = (string)cmbBos.SelectedValue;
                // A null selected value makes the Hashtable throw, and that error ends in the
                // message box below.
                if (!_htBOs.Contains(boID))
                {
                    _htBOs[boID] = BizDAEContext.Current.ConfigProxy.GetBusinessObject(boID);
                }

                BusinessObject bo = _htBOs[boID] as BusinessObject;
                if (bo != null)
                {
                    foreach (Function func in bo.Functions)
                    {
                        cmbFunctions.Items.Add(func.Name);
                    }

                    // An object with no functions throws here, and the catch reports it.
                    cmbFunctions.SelectedIndex = 0;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

		/// <summary>
		/// Wraps ShowLogInfo so that any failure is shown as a message rather than escaping the
		/// event.
		/// </summary>
		private void llServerLog_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
            try
            {
                this.ShowLogInfo();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
		}

		private void llBOInfo_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
            try
            {
                // Does nothing when no object is selected.
                if (cmbBos.SelectedValue != null)
                {
                    BOForm form = new BOForm((string)cmbBos.SelectedValue);
                    form.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
		}

		/// <summary>
		/// Paging inputs stay editable only while paging is on; the designer sets Checked before
		/// wiring this handler, so the first call comes from a user toggle.
		/// </summary>
		private void cbPagination_CheckedChanged(object sender, System.EventArgs e)
		{
			cbRowCount.Enabled = cbPagination.Checked;
			txtCurrentPage.Enabled = cbPagination.Checked;
			txtPageSize.Enabled = cbPagination.Checked;
		}
    }
}

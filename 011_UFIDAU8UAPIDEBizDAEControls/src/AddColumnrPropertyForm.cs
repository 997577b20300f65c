/*
 * Lets the user pick columns from the physical tables listed in the entity's BaseSetting and add
 * them to the entity's Properties as ColumnProperty objects. The constructor fills the combo box
 * with table aliases. Choosing an alias loads that table's columns through the proxy into a
 * DataTable, caches it in _htTables under the alias, and binds it to the grid. There the user
 * ticks Selected and may edit the property name, data type and descriptions. On OK, pending grid
 * edits are committed, and the selected rows of every cached table become properties, skipping
 * names that are already taken.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Data;
using System.ComponentModel;
using System.Windows.Forms;

using UFIDA.U8.UAP.Services.BizDAE.ConfigureServices;
using UFIDA.U8.UAP.Services.BizDAE.Elements;

namespace UFIDA.U8.UAP.IDE.BizDAE.Controls
{
	/// <summary>
	/// AddColumnrPropertyForm :用于从物理表中导入字段(DataColumn => Property)。
	/// </summary>
	public class AddColumnrPropertyForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Button btnOk;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnAll;
		private System.Windows.Forms.DataGrid dgColumns;
		private System.Windows.Forms.ComboBox cbbTables;
		private System.Windows.Forms.Button btnNotAll;
		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// entity的Properties中只导入和BaseSetting的PhyicsTable的column没有冲突的 
		/// </summary>
		private Entity _entity = null;
		/// <summary>
		/// 配置服务代理
		/// </summary>
		private ConfigureServiceProxy _proxy = null;
		/// <summary>
		/// 表别名 => 列的DataTable
		/// </summary>
		private Hashtable _htTables = null;
		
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

		#region Windows 窗体设计器生成的代码
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			this.label1 = new System.Windows.Forms.Label();
			this.cbbTables = new System.Windows.Forms.ComboBox();
			this.dgColumns = new System.Windows.Forms.DataGrid();
			this.label2 = new System.Windows.Forms.Label();
			this.btnOk = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnAll = new System.Windows.Forms.Button();
			this.btnNotAll = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.dgColumns)).BeginInit();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(4, 12);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(42, 17);
			this.label1.TabIndex = 0;
			this.label1.Text = "物理表";
			// 
			// cbbTables
			// 
			this.cbbTables.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbbTables.Location = new System.Drawing.Point(56, 10);
			this.cbbTables.Name = "cbbTables";
			this.cbbTables.Size = new System.Drawing.Size(292, 20);
			this.cbbTables.TabIndex = 1;
			this.cbbTables.SelectedIndexChanged += new System.EventHandler(this.cbbTables_SelectedIndexChanged);
			// 
			// dgColumns
			// 
			this.dgColumns.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right);
			this.dgColumns.CaptionVisible = false;
			this.dgColumns.DataMember = "";
			this.dgColumns.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.dgColumns.Location = new System.Drawing.Point(2, 36);
			this.dgColumns.Name = "dgColumns";
			this.dgColumns.Size = new System.Drawing.Size(508, 262);
			this.dgColumns.TabIndex = 2;
			// 
			// label2
			// 
			this.label2.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right;
			this.label2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label2.Location = new System.Drawing.Point(0, 302);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(514, 2);
			this.label2.TabIndex = 3;
			// 
			// btnOk
			// 
			this.btnOk.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			this.btnOk.Location = new System.Drawing.Point(358, 308);
			this.btnOk.Name = "btnOk";
			this.btnOk.TabIndex = 4;
			this.btnOk.Text = "确定";
			this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(434, 308);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.TabIndex = 5;
			this.btnCancel.Text = "取消";
			// 
			// btnAll
			// 
			this.btnAll.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			this.btnAll.Location = new System.Drawing.Point(272, 308);
			this.btnAll.Name = "btnAll";
			this.btnAll.TabIndex = 6;
			this.btnAll.Text = "全选";
			this.btnAll.Click += new System.EventHandler(this.btnAll_Click);
			// 
			// btnNotAll
			// 
			this.btnNotAll.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			this.btnNotAll.Location = new System.Drawing.Point(196, 308);
			this.btnNotAll.Name = "btnNotAll";
			this.btnNotAll.TabIndex = 7;
			this.btnNotAll.Text = "全不选";
			this.btnNotAll.Click += new System.EventHandler(this.btnNotAll_Click);
			// 
			// AddColumnrPropertyForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(512, 331);
			this.Controls.Add(this.btnNotAll);
			this.Controls.Add(this.btnAll);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOk);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.dgColumns);
			this.Controls.Add(this.cbbTables);
			this.Controls.Add(this.label1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "AddColumnrPropertyForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "添加属性";
			((System.ComponentModel.ISupportInitialize)(this.dgColumns)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// 构造函数
		/// </summary>
		/// <param name="proxy"></param>
		/// <param name="entity"></param>
		public AddColumnrPropertyForm(ConfigureServiceProxy proxy, Entity entity)
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			_entity = entity;
			_proxy = proxy;
			_htTables = new Hashtable();
			InitializeComponent();
			// Runs after InitializeComponent because it attaches a table style to dgColumns, which
			// InitializeComponent creates.
			InitGridStyles();

			// 取Bizentity对象的物理表列表
			foreach(PhysicsTableRef r in this._entity.BaseSetting.GetAllTable())
			{
				// Only aliases are listed and none is selected, so the grid stays empty until the
				// user picks one.
				this.cbbTables.Items.Add(r.Alias);
			}
		}

		/// <summary>
		/// 设定表格Style
		/// </summary>
		private void InitGridStyles()
		{
			DataGridTableStyle dataGridTableStyle = new System.Windows.Forms.DataGridTableStyle ();
			DataGridBoolColumn colSelected = new System.Windows.Forms.DataGridBoolColumn();
			DataGridTextBoxColumn colColumnName = new System.Windows.Forms.DataGridTextBoxColumn ();
			// The data type drop-down is built from the table returned by GetAllDataType, naming
			// its ColumnName and DataType columns.
			DataGridComboBoxColumn  colDataType = new DataGridComboBoxColumn(GetAllDataType(), "ColumnName", "DataType");
			DataGridTextBoxColumn  colDescriptionCN = new System.Windows.Forms.DataGridTextBoxColumn ();
			DataGridTextBoxColumn  colDescriptionTW = new System.Windows.Forms.DataGridTextBoxColumn ();
			DataGridTextBoxColumn  colDescriptionUS = new System.Windows.Forms.DataGridTextBoxColumn ();
			DataGridTextBoxColumn  colPropertyName = new System.Windows.Forms.DataGridTextBoxColumn ();

			// DGTable
			dataGridTableStyle.DataGrid = dgColumns;

			// DGColumnCollection
			dataGridTableStyle.GridColumnStyles.AddRange(new System.Windows.Forms.DataGridColumnStyle[] {
																											colSelected,
																											colPropertyName,
																											colColumnName,
																											colDataType,
																											colDescriptionCN,
																											colDescriptionTW,
																											colDescriptionUS});
			
			// DGTable
			dataGridTableStyle.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			// A style applies only to a bound source whose table name matches this mapping.
			// GetTableColumns names every DataTable "Columns", so each loaded table uses these
			// styles.
			dataGridTableStyle.MappingName = "Columns";
			dataGridTableStyle.ReadOnly = false;
			
			this.dgColumns.TableStyles.Add(dataGridTableStyle );

			// 设定各列
			// colSelected
			colSelected.FalseValue = false;
			// Every MappingName below must match a column name created in GetTableColumns, or that
			// grid column will not bind.
			colSelected.MappingName = "Selected";
			colSelected.NullValue = false;
			colSelected.TrueValue = true;
			colSelected.Width = 30;
			colSelected.ReadOnly = false;
			
			colPropertyName.Format = "";
			colPropertyName.FormatInfo = null;
			colPropertyName.HeaderText = "属性名称";
			colPropertyName.MappingName = "PropertyName";
			colPropertyName.Width = 120;
			colPropertyName.ReadOnly = false;

			colColumnName.Format = "";
			colColumnName.FormatInfo = null;
			colColumnName.HeaderText = "列名称";
			colColumnName.MappingName = "ColumnName";
			colColumnName.Width = 120;
			// The column name is read-only here and also in the DataTable, so each row stays tied
			// to its physical column.
			colColumnName.ReadOnly = true;
			
			colDataType.HeaderText = "数据类型";
			colDataType.MappingName = "DataType";
			colDataType.Width = 75;
			colDataType.ReadOnly = false;
			
			colDescriptionCN.Format = "";
			colDescriptionCN.FormatInfo = null;
			colDescriptionCN.HeaderText = "描述信息（简体）";
			colDescriptionCN.MappingName = "DescriptionCN";
			colDescriptionCN.Width = 200;
			colDescriptionCN.ReadOnly = false;
			
			colDescriptionTW.Format = "";
			colDescriptionTW.FormatInfo = null;
			colDescriptionTW.HeaderText = "描述信息（繁體）";
			colDescriptionTW.MappingName = "DescriptionTW";
			colDescriptionTW.Width = 200;
			colDescriptionTW.ReadOnly = false;
			
			colDescriptionUS.Format = "";
			colDescriptionUS.FormatInfo = null;
			colDescriptionUS.HeaderText = "描述信息（English）";
			colDescriptionUS.MappingName = "DescriptionUS";
			colDescriptionUS.Width = 200;
			colDescriptionUS.ReadOnly = false;
		}

		/// <summary>
		/// 取得所有数据类型
		/// </summary>
		/// <returns></returns>
		private DataTable GetAllDataType()
		{
			// Ten rows, each pairing an enum member's name string with the member value.
			DataTable dt = new DataTable("DataTypes");
			dt.Columns.Add("ColumnName", typeof(string));
			dt.Columns.Add("DataType", typeof(DataTypeEnum));
			dt.Rows.Add(new object[]{DataTypeEnum.String.ToString(), DataTypeEnum.String});
			dt.Rows.Add(new object[]{DataTypeEnum.Int32.ToString(),DataTypeEnum.Int32});
			dt.Rows.Add(new object[]{DataTypeEnum.Int64.ToString(),   DataTypeEnum.Int64});
			dt.Rows.Add(new object[]{DataTypeEnum.Double.ToString(), DataTypeEnum.Double});
			dt.Rows.Add(new object[]{DataTypeEnum.Decimal.ToString(),DataTypeEnum.Decimal});
			dt.Rows.Add(new object[]{DataTypeEnum.Single.ToString(),  DataTypeEnum.Single});
			dt.Rows.Add(new object[]{DataTypeEnum.Boolean.ToString(),DataTypeEnum.Boolean});
			dt.Rows.Add(new object[]{DataTypeEnum.Byte.ToString(),DataTypeEnum.Byte});
			dt.Rows.Add(new object[]{DataTypeEnum.DateTime.ToString(),DataTypeEnum.DateTime});
			dt.Rows.Add(new object[]{DataTypeEnum.Array.ToString(),  DataTypeEnum.Array});
			return dt;
		}

		/// <summary>
		/// 根据Table的别名读取Table的Columns，动态构造成DataTable。
		/// 列有Selected、PropertyName、ColumnName、DataType、DescriptionCN、DescriptionTW、DescriptionUS
		/// </summary>
		/// <param name="alias"></param>
		/// <returns></returns>
		private DataTable GetTableColumns(string alias)
		{
			// 1. 先读Table,读数据库，较慢
			string tableID = _entity.BaseSetting.GetTableByAlias(alias).TableID;
			// The table is read through the proxy. A null result means the stored table ID no
			// longer resolves, and the exception thrown below is shown by the combo handler.
			PhysicsTable table = _proxy.GetTable(tableID);
			if( table == null )
			{
				throw new Exception("当前物理表可能已经被删除!");
			}

			// 2. 构造DataTable
			DataTable result = new DataTable("Columns");

			result.Columns.Add("Selected", typeof(bool));
			result.Columns.Add("PropertyName", typeof(string));
			result.Columns.Add("ColumnName", typeof(string));
			result.Columns.Add("DataType", typeof(DataTypeEnum));
			result.Columns.Add("DescriptionCN", typeof(string));
			result.Columns.Add("DescriptionTW", typeof(string));
			result.Columns.Add("DescriptionUS", typeof(string));

			result.Columns["Selected"].DefaultValue = false;
			result.Columns["Selected"].AllowDBNull = false;
			result.Columns["PropertyName"].AllowDBNull = false;
			// PropertyName is required and unique within one table, so an edit that repeats a name
			// already used in the same table is rejected. Duplicates across tables are handled
			// later, in CheckColumnIsOk.
			result.Columns["PropertyName"].Unique = true;
			result.Columns["ColumnName"].ReadOnly = true;
			result.Columns["DescriptionCN"].DefaultValue = "";
			result.Columns["DescriptionTW"].DefaultValue = "";
			result.Columns["DescriptionUS"].DefaultValue = "";

			// The grid binds to DefaultView, so these settings stop rows from being added or
			// deleted there. The row set stays equal to the physical table's columns.
			result.DefaultView.AllowNew = false;
			result.DefaultView.AllowDelete = false;

			foreach(PhysicsTableColumn col in table.Columns)
			{
				// Each row starts unselected, with the property name equal to the column name. The
				// column's type and its three descriptions are copied in, with col.Description
				// going to DescriptionCN.
				result.Rows.Add(new object[]{false, col.Name, col.Name, col.DataType, col.Description,col.DescriptionTW,col.DescriptionUS});
			}

			return result;
		}

		/// <summary>
		/// 不能生成属性的情况:
		///   a. 实体中的属性已经有此属性名
		///   b. 在上次导入的属性中有此属性名
		/// </summary>
		/// <returns></returns>
		private ArrayList CheckColumnIsOk()
		{
			// Seeded with the entity's existing property names and then grown with each accepted
			// name. A name is therefore used only once: by an existing property, or else by the
			// first selected row met while walking the cached tables in the Hashtable's
			// enumeration order.
			ArrayList htProperties = new ArrayList();
			ArrayList result = new ArrayList();

			foreach(Property p in this._entity.Properties)
			{
				htProperties.Add(p.Name);
			}

			foreach(string alias in this._htTables.Keys)
			{
				DataTable dt = (DataTable)_htTables[alias];
				DataView dv = new DataView(dt);
				// Only ticked rows are read. Tables the user never opened are not in _htTables, so
				// they contribute nothing.
				dv.RowFilter = string.Format("Selected=true");
				foreach(DataRowView r in dv)
				{
					string name = (string)r["PropertyName"];
					// Rows with a taken name are skipped without notice. For example, if the
					// entity already has a property named cCode and two tables each select cCode,
					// neither row produces a property.
					if( ! htProperties.Contains(name))
					{
						htProperties.Add( name );
						// The simplified-Chinese text is passed to the constructor and is also
						// assigned to Description and DescriptionCN. The traditional and English
						// texts are assigned afterwards.
						ColumnProperty cp = new ColumnProperty(
							name, 
							alias, 
							(string)r["ColumnName"], 
							(DataTypeEnum)r["DataType"], 
							(string)r["DescriptionCN"]
							);
						cp.Description = (string)r["DescriptionCN"];
						cp.DescriptionCN = (string)r["DescriptionCN"];
						cp.DescriptionTW = (string)r["DescriptionTW"];
						cp.DescriptionUS = (string)r["DescriptionUS"];
						result.Add(cp);
					}
				}
			}

			return result;
		}

		/// <summary>
		/// 物理表发生改变
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void cbbTables_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			try
			{
				// Unbinding first leaves the grid empty, rather than showing the previous table,
				// if loading throws.
				this.dgColumns.DataSource = null;

				string alias = this.cbbTables.Text;
				// With the DropDownList style, Text is the selected alias.
				if( alias == null || alias.Trim() == "" ) return;

				// Each alias is loaded from the service only once. Later selections reuse the
				// cached DataTable, so ticks and edits survive switching between tables, and all
				// of them are gathered on OK.
				if( ! _htTables.Contains(alias))
				{
					_htTables[alias] = GetTableColumns(alias);
				}

				DataTable dt = (DataTable)this._htTables[alias];
				this.dgColumns.DataSource = dt.DefaultView;
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.ToString());
			}
		}

		private void btnAll_Click(object sender, System.EventArgs e)
		{
			// Acts only on the table currently shown; rows of other cached tables keep their
			// state. Refresh redraws the changed check boxes.
			DataView dv = this.dgColumns.DataSource as DataView;
			if( dv == null ) return;
			foreach(DataRowView r in dv)
			{
				r["Selected"] = true;
			}
			this.dgColumns.Refresh();
		}

		private void btnNotAll_Click(object sender, System.EventArgs e)
		{
			DataView dv = this.dgColumns.DataSource as DataView;
			if( dv == null ) return;
			foreach(DataRowView r in dv)
			{
				r["Selected"] = false;
			}
			this.dgColumns.Refresh();
		}

		private void btnOk_Click(object sender, System.EventArgs e)
		{
			try
			{
				// Ends the edit in progress on the current row, such as a check box just clicked
				// or a name just typed, so that the change reaches the DataTable before
				// CheckColumnIsOk reads it. Column style 0 is the Selected column.
				CurrencyManager cm = (CurrencyManager)this.BindingContext[this.dgColumns.DataSource];
				DataGridColumnStyle colStyle =  this.dgColumns.TableStyles[0].GridColumnStyles[0]; 
				this.dgColumns.EndEdit(colStyle, cm.Position, false);
				cm.EndCurrentEdit();

				// New properties are collected first and added to the entity afterwards. Each one
				// is stamped with the current project ID.
				ArrayList properties = CheckColumnIsOk();
				foreach(ColumnProperty cp in properties)
				{
					((IXmlFormatter)cp).SecDevProjectNo = BizDAEContext.Current.ProjectID;
					this._entity.Properties.Add(cp);
				}

				// The dialog closes with OK only when every step succeeded. If an exception
				// occurs, it is shown and the dialog stays open.
				this.DialogResult = DialogResult.OK;
				this.Close();
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.ToString());
			}
		}
	}
}

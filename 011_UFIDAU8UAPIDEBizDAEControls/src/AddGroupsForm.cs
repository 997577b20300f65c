/*
 * Lets the user pick properties of entities and append them as group rows to a table the caller
 * supplies. The entity combo is bound to the entity table. Choosing an entity loads its definition
 * once, builds a property table for it with a Selected flag, and fills the physical-table combo.
 * The table choice and the text filter become a RowFilter on that property table's default view,
 * which the grid shows. On OK every cached property table is scanned, each checked row becomes a
 * new groups row, and the dialog returns OK.
 */
namespace UFIDA.U8.UAP.IDE.BizDAE.Controls
{
	using System;
	using System.Drawing;
	using System.Collections;
	using System.ComponentModel;
	using System.Text;
	using System.Windows.Forms;
	using System.Data;
	using UFIDA.U8.UAP.Services.BizDAE;
	using UFIDA.U8.UAP.Services.BizDAE.Elements;

	/// <summary>
	/// 添加分组窗体。
	/// </summary>
	public class AddGroupsForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button btnNotAll;
		private System.Windows.Forms.Button btnAll;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnOk;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.ComboBox cbbEntities;
		private System.Windows.Forms.TextBox txtFilter;
		private System.Windows.Forms.ComboBox cbbTables;
		private System.Windows.Forms.Label lable2;
		private System.Windows.Forms.Button btnFilter;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.DataGridView dgGroups;

		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.Container components = null;

		private DataTable _dtEntities = null;
		private DataTable _dtGroups = null;
		/// <summary>
		/// Property tables keyed by entity alias; each keeps its checkboxes while the user switches
		/// entities, and OK reads all of them.
		/// </summary>
		private Hashtable _htEntityProperties;
		/// <summary>
		/// Entity definitions keyed by entity ID, read back by the entity-change handler to list
		/// physical tables.
		/// </summary>
		private Hashtable _htEntity;

		#region "构建方法，管理析构"
		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose(bool disposing )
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AddGroupsForm));
			this.btnNotAll = new System.Windows.Forms.Button();
			this.btnAll = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnOk = new System.Windows.Forms.Button();
			this.cbbEntities = new System.Windows.Forms.ComboBox();
			this.label1 = new System.Windows.Forms.Label();
			this.cbbTables = new System.Windows.Forms.ComboBox();
			this.lable2 = new System.Windows.Forms.Label();
			this.txtFilter = new System.Windows.Forms.TextBox();
			this.btnFilter = new System.Windows.Forms.Button();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.label2 = new System.Windows.Forms.Label();
			this.dgGroups = new System.Windows.Forms.DataGridView();
			this.groupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgGroups)).BeginInit();
			this.SuspendLayout();
			// 
			// btnNotAll
			// 
			this.btnNotAll.Anchor = ((AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Right));
			this.btnNotAll.Location = new System.Drawing.Point(508, 251);
			this.btnNotAll.Name = "btnNotAll";
			this.btnNotAll.Size = new System.Drawing.Size(75, 23);
			this.btnNotAll.TabIndex = 15;
			this.btnNotAll.Text = "全不选";
			this.btnNotAll.Click += new System.EventHandler(this.btnNotAll_Click);
			// 
			// btnAll
			// 
			this.btnAll.Anchor = ((AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Right));
			this.btnAll.Location = new System.Drawing.Point(508, 277);
			this.btnAll.Name = "btnAll";
			this.btnAll.Size = new System.Drawing.Size(75, 23);
			this.btnAll.TabIndex = 14;
			this.btnAll.Text = "全选";
			this.btnAll.Click += new System.EventHandler(this.btnAll_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = ((AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Right));
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(508, 332);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 13;
			this.btnCancel.Text = "取消";
			// 
			// btnOk
			// 
			this.btnOk.Anchor = ((AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Right));
			this.btnOk.Location = new System.Drawing.Point(508, 306);
			this.btnOk.Name = "btnOk";
			this.btnOk.Size = new System.Drawing.Size(75, 23);
			this.btnOk.TabIndex = 12;
			this.btnOk.Text = "确定";
			this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
			// 
			// cbbEntities
			// 
			this.cbbEntities.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbbEntities.Location = new System.Drawing.Point(53, 20);
			this.cbbEntities.Name = "cbbEntities";
			this.cbbEntities.Size = new System.Drawing.Size(163, 20);
			this.cbbEntities.TabIndex = 9;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(14, 22);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(29, 12);
			this.label1.TabIndex = 8;
			this.label1.Text = "实体";
			// 
			// cbbTables
			// 
			this.cbbTables.Anchor = ((AnchorStyles)(AnchorStyles.Top | AnchorStyles.Right));
			this.cbbTables.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbbTables.Location = new System.Drawing.Point(345, 22);
			this.cbbTables.Name = "cbbTables";
			this.cbbTables.Size = new System.Drawing.Size(147, 20);
			this.cbbTables.TabIndex = 17;
			this.cbbTables.SelectedIndexChanged += new System.EventHandler(this.cbbTables_SelectedIndexChanged);
			// 
			// lable2
			// 
			this.lable2.Anchor = ((AnchorStyles)(AnchorStyles.Top | AnchorStyles.Right));
			this.lable2.AutoSize = true;
			this.lable2.Location = new System.Drawing.Point(301, 24);
			this.lable2.Name = "lable2";
			this.lable2.Size = new System.Drawing.Size(41, 12);
			this.lable2.TabIndex = 16;
			this.lable2.Text = "物理表";
			// 
			// txtFilter
			// 
			this.txtFilter.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
				| AnchorStyles.Right)));
			this.txtFilter.Location = new System.Drawing.Point(53, 48);
			this.txtFilter.Name = "txtFilter";
			this.txtFilter.Size = new System.Drawing.Size(407, 21);
			this.txtFilter.TabIndex = 18;
			// 
			// btnFilter
			// 
			this.btnFilter.Anchor = ((AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Right));
			this.btnFilter.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnFilter.Image = ((System.Drawing.Image)(resources.GetObject("btnFilter.Image")));
			this.btnFilter.Location = new System.Drawing.Point(465, 48);
			this.btnFilter.Name = "btnFilter";
			this.btnFilter.Size = new System.Drawing.Size(26, 21);
			this.btnFilter.TabIndex = 21;
			this.btnFilter.Click += new System.EventHandler(this.btnFilter_Click);
			// 
			// groupBox1
			// 
			this.groupBox1.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
				| AnchorStyles.Right)));
			this.groupBox1.Controls.Add(this.label2);
			this.groupBox1.Controls.Add(this.cbbEntities);
			this.groupBox1.Controls.Add(this.btnFilter);
			this.groupBox1.Controls.Add(this.label1);
			this.groupBox1.Controls.Add(this.txtFilter);
			this.groupBox1.Controls.Add(this.cbbTables);
			this.groupBox1.Controls.Add(this.lable2);
			this.groupBox1.Location = new System.Drawing.Point(4, 12);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(498, 78);
			this.groupBox1.TabIndex = 22;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "过滤设置";
			// 
			// label2
			// 
			this.label2.Anchor = ((AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Left));
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(14, 52);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(29, 12);
			this.label2.TabIndex = 22;
			this.label2.Text = "属性";
			// 
			// dgGroups
			// 
			this.dgGroups.AllowUserToAddRows = false;
			this.dgGroups.AllowUserToDeleteRows = false;
			this.dgGroups.AllowUserToOrderColumns = true;
			this.dgGroups.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) 
				| AnchorStyles.Left) 
				| AnchorStyles.Right)));
			this.dgGroups.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgGroups.Location = new System.Drawing.Point(4, 96);
			this.dgGroups.Name = "dgGroups";
			this.dgGroups.RowTemplate.Height = 23;
			this.dgGroups.Size = new System.Drawing.Size(498, 259);
			this.dgGroups.TabIndex = 23;
			// 
			// AddGroupsForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(586, 358);
			this.Controls.Add(this.dgGroups);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.btnNotAll);
			this.Controls.Add(this.btnAll);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOk);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
			this.Name = "AddGroupsForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "添加分组";
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgGroups)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
		#endregion

		public AddGroupsForm(DataTable dtEntities,
			DataTable dtGroups)
		{
			InitializeComponent();

			InitGridStyle();

			_dtGroups = dtGroups;
			_dtEntities = dtEntities;
			_htEntityProperties = new Hashtable();
			_htEntity = new Hashtable();
			ShowEntities();
		}

		private void ShowEntities()
		{
			cbbEntities.DataSource = _dtEntities;
			cbbEntities.DisplayMember = "DataSourceAlias";
			cbbEntities.ValueMember = "EntityID";
			// The handler is run once by hand to show the first entity, and is subscribed only
			// after the binding is set up.
			cbbEntities_SelectedIndexChanged(null,null);
			cbbEntities.SelectedIndexChanged+=new EventHandler(cbbEntities_SelectedIndexChanged);
		}

		private void InitGridStyle()
		{
			DataGridViewCheckBoxColumn	SelectedColumn = new DataGridViewCheckBoxColumn();
			DataGridViewTextBoxColumn	DataSourceAliasColumn = new DataGridViewTextBoxColumn();
			DataGridViewTextBoxColumn	PropertyNameColumn = new DataGridViewTextBoxColumn();

			dgGroups.Columns.AddRange(new DataGridViewColumn[] { 
				SelectedColumn, 	DataSourceAliasColumn, PropertyNameColumn });
      				
			// With auto generation off only these three columns show; the TableName column used
			// for filtering stays hidden.
			dgGroups.AutoGenerateColumns = false;
			dgGroups.SelectionMode = DataGridViewSelectionMode.CellSelect;
			
			dgGroups.RowHeadersVisible = false;
				
			SelectedColumn.HeaderText = ""; 
			SelectedColumn.DataPropertyName = "Selected";
			SelectedColumn.Width = 30;
			SelectedColumn.ThreeState = false;
      			
			DataSourceAliasColumn.HeaderText = "实体别名";
			DataSourceAliasColumn.DataPropertyName = "DataSourceAlias";
			DataSourceAliasColumn.Width = 200;
			DataSourceAliasColumn.ReadOnly = true;

			PropertyNameColumn.HeaderText = "属性名称";
			PropertyNameColumn.DataPropertyName = "PropertyName";
			PropertyNameColumn.Width = 200;
		}

		private void GetEntityInfos(String entityId, 
			String entityAlias)
		{
			Entity entity=null;
			// Either way the entity is fetched from the config proxy; it is stored in the cache
			// only when its ID is absent.
			if(_htEntity.Contains(entityId))
			{
				entity = BizDAEContext.Current.ConfigProxy.GetEntity(entityId);
			}
			else
			{
				entity = BizDAEContext.Current.ConfigProxy.GetEntity(entityId);
				 _htEntity[entityId] = entity;		
			}
			DataTable	 dtProperties=new DataTable("Groups");
		
			dtProperties.Columns.Add("Selected", typeof(Boolean));
			dtProperties.Columns.Add("DataSourceAlias", typeof(String));
			dtProperties.Columns.Add("PropertyName", typeof(String));
			dtProperties.Columns.Add("TableName", typeof(String));
			dtProperties.Columns["Selected"].AllowDBNull = false;
			dtProperties.Columns["Selected"].DefaultValue = false;
			dtProperties.Columns["TableName"].DefaultValue = "";
			dtProperties.DefaultView.AllowDelete = false;
			dtProperties.DefaultView.AllowNew = false;

			String tableName;
			foreach(Property  property in entity.Properties)
			{
				// Properties that are not ColumnProperty keep an empty table name, which the "其它"
				// choice in ShowData matches.
				tableName = "";
				ColumnProperty cp=property as ColumnProperty;
				if(cp!=null)
				{
					tableName = cp.TableName;
				}
				dtProperties.Rows.Add(new object[]{false,entityAlias,property.Name,tableName});
			}
			
			_htEntityProperties[entityAlias]=dtProperties;
		}

		private static string EscapeFilterValue(string value)
		{
			// Doubles single quotes so the value stays inside a quoted RowFilter literal, e.g. O'B
			// becomes O''B.
			return value.Replace("'", "''");
		}

		private static string EscapeLikeValue(string value)
		{
			StringBuilder sb = new StringBuilder();
			foreach(char c in value)
			{
				// Wildcard and bracket characters are wrapped in brackets so LIKE matches them
				// literally; for example a*b becomes a[*]b.
				if(c == '*' || c == '%' || c == '[' || c == ']')
				{
					sb.Append('[').Append(c).Append(']');
				}
				else if(c == '\'')
				{
					sb.Append("''");
				}
				else
				{
					sb.Append(c);
				}
			}
			return sb.ToString();
		}

		private void ShowData()
		{
			String entityAlias = cbbEntities.Text;
			String selTable = cbbTables.Text;

			DataTable dtProperties = (DataTable)_htEntityProperties[entityAlias];

			// Example: table "T1" with filter text "ab" gives TableName = 'T1' and PropertyName
			// like '*ab*', a contains match; "全部" keeps 1=1, so no table restriction.
			String strWhere = "1=1";
			if(selTable!="全部")
			{
				if(selTable=="其它")
				{
					strWhere = "TableName = ''";
				}
				else
				{
					strWhere = string.Format("TableName = '{0}'", EscapeFilterValue(selTable));
				}
			}

			if(txtFilter.Text.Trim()!="")
			{
				strWhere += string.Format(" and PropertyName like '*{0}*'",EscapeLikeValue(txtFilter.Text.Trim()));
			}
			// The filter is set on the table's shared default view, so it also limits which rows
			// the select-all and clear-all buttons touch.
			dtProperties.DefaultView.RowFilter= strWhere;
      
			dgGroups.DataSource = dtProperties.DefaultView;
		}

		private void cbbEntities_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			try
			{
				dgGroups.DataSource = null;
				cbbTables.Items.Clear();
				String entityAlias = cbbEntities.Text;
				String entityId = (String)cbbEntities.SelectedValue;
				// Null when no entity is selected, such as with an empty entity table; the grid
				// and table combo then stay empty.
				if(entityId == null)
				{
					return;
				}
				if(!_htEntityProperties.Contains(entityAlias))
				{
					GetEntityInfos(entityId,entityAlias);
				}
				Entity entity =(Entity) _htEntity[entityId];
				foreach(PhysicsTableRef ptr in entity.BaseSetting.GetAllTable())
				{
					cbbTables.Items.Add(ptr.Alias);
				}
				// "全部" goes before the physical table aliases and "其它" after them; choosing index
				// 0 starts with no table restriction.
				cbbTables.Items.Insert(0,"全部");
				cbbTables.Items.Add("其它");
				cbbTables.SelectedIndex = 0;

				ShowData();
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.ToString());
			}
		}

		private void btnAll_Click(object sender, System.EventArgs e)
		{
			try
			{
				if(dgGroups.DataSource==null)
				{
					return;
				}
				DataView dv=(DataView)dgGroups.DataSource;

				// Only rows passing the current filter are checked; rows hidden by the filter keep
				// their state.
				foreach(DataRowView drv in dv)
				{
					drv["Selected"] = true;
				}
				dgGroups.Refresh();
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.ToString());
			}
		}

		private void btnNotAll_Click(object sender, System.EventArgs e)
		{
			
			try
			{
				if(dgGroups.DataSource==null)
				{
					return;
				}
				DataView dv=(DataView)dgGroups.DataSource;

				foreach(DataRowView drv in dv)
				{
					// As in select-all, only rows visible through the current filter are cleared.
					drv["Selected"] = false;
				}
				dgGroups.Refresh();
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.ToString());
			}			
		}

		private void btnOk_Click(object sender, System.EventArgs e)
		{
			try
			{
				// Commits a pending checkbox edit in the grid so the last click is counted.
				dgGroups.EndEdit();
				// Accepting existing changes first means RejectChanges in the catch drops only the
				// rows added here.
				_dtGroups.AcceptChanges();
				foreach(String key in _htEntityProperties.Keys)
				{
					DataTable dtProperties = _htEntityProperties[key] as DataTable;
					if(dtProperties!=null)
					{	
						dtProperties.AcceptChanges();
						// Scans all rows, not just the filtered view, so checked rows hidden by
						// the current filter are still added.
						DataRow[] drProperties = dtProperties.Select("Selected = true");
						foreach(DataRow dr in drProperties)
						{
							// Row values are alias, property name and project ID in that order, so
							// the groups table's first three columns must accept them.
							_dtGroups.Rows.Add(new object[]{key,
															   dr["PropertyName"],
															   BizDAEContext.Current.ProjectID});
						}
					}
				}
				this.Close();
				cbbEntities.DataSource = null;
				this.DialogResult = DialogResult.OK;
			}
			catch(Exception ex)
			{
				_dtGroups.RejectChanges();
				MessageBox.Show(ex.ToString());
			}
		}

		private void cbbTables_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			try
			{
				ShowData();
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.ToString());
			}
		}

		private void btnFilter_Click(object sender, System.EventArgs e)
		{
			try
			{
				ShowData();
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.ToString());
			}
			
		}
	}
}

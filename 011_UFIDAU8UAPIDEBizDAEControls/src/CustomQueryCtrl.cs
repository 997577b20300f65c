/*
 * Edits a CustomQuerySetting in a WinForms user control: text boxes for the query name, result
 * table name and three descriptions, a tab for the data source component type and type info, and
 * grids for result columns and filter conditions. Assigning Query sets which controls are
 * editable. ShowQueryInfo copies the query into the controls, building one DataTable per grid and
 * binding its default view. UpdateQueryInfo writes those controls and views back into the same
 * query object. The OK and Cancel buttons close the parent form with a dialog result, but the
 * designer leaves both hidden.
 */
using System;
using System.Collections.Generic;
using UFIDA.U8.UAP.Services.BizDAE;
using UFIDA.U8.UAP.Services.BizDAE.Elements;
using System.Windows.Forms;
using System.Data;
using System.ComponentModel;

namespace UFIDA.U8.UAP.IDE.BizDAE.Controls
{
	public partial class CustomQueryCtrl : UserControl
	{
		/// <summary>
		/// The grid columns are added before the filter tab is removed, so dgFilters stays
		/// configured and is still bound and read back even though its page is not shown.
		/// </summary>
		public CustomQueryCtrl()
		{
			InitializeComponent();
			_valid=true;
			InitGridStyle();
			if(tabControl1.TabPages.Contains(tpFilters))
				tabControl1.TabPages.Remove(tpFilters);
		}

		/// <summary>
		/// Columns are built by hand, and each DataPropertyName matches a DataTable column name
		/// created in ShowQueryInfo. Only those names link a grid cell to a field.
		/// </summary>
		private void InitGridStyle()
		{
			//---------------初始化dgColumns---------------------
			DataGridViewTextBoxColumn textBoxColumn1=new DataGridViewTextBoxColumn();
			DataGridViewComboBoxColumn comboBoxColumn1=new DataGridViewComboBoxColumn();
			DataGridViewTextBoxColumn textBoxColumn2=new DataGridViewTextBoxColumn();
			DataGridViewTextBoxColumn textBoxColumn3=new DataGridViewTextBoxColumn();
			DataGridViewTextBoxColumn textBoxColumn4=new DataGridViewTextBoxColumn();
			
			textBoxColumn1.HeaderText="名称";
			textBoxColumn1.DataPropertyName="Name";
			textBoxColumn1.Width=120;			
			
			// The combo cell stores the DataType value and shows Name from
			// DataTypeUtil.DataTypeToTable. A bound value missing from that table makes the grid
			// raise a DataError.
			comboBoxColumn1.DataSource=DataTypeUtil.DataTypeToTable();
			comboBoxColumn1.ValueMember="DataType";
			comboBoxColumn1.DisplayMember="Name";
			comboBoxColumn1.HeaderText="数据类型";
			comboBoxColumn1.DataPropertyName="DataType";
			comboBoxColumn1.Width=75;

			textBoxColumn2.HeaderText="描述信息（简体）";
			textBoxColumn2.DataPropertyName="DescriptionCN";
			textBoxColumn2.Width=250;

			textBoxColumn3.HeaderText="描述信息（繁體）";
			textBoxColumn3.DataPropertyName="DescriptionTW";
			textBoxColumn3.Width=250;

			textBoxColumn4.HeaderText="描述信息(English)";
			textBoxColumn4.DataPropertyName="DescriptionUS";
			textBoxColumn4.Width=250;

			dgColumns.Columns.AddRange(textBoxColumn1,comboBoxColumn1,textBoxColumn2,textBoxColumn3,textBoxColumn4);


			dgColumns.SelectionMode=DataGridViewSelectionMode.CellSelect;
			// With AutoGenerateColumns off, binding the DataView later shows only these hand-made
			// columns and adds no duplicates.
			dgColumns.AutoGenerateColumns=false;
			dgColumns.RowHeadersWidth=30;
			//---------------过滤条件------------------------------
			DataGridViewTextBoxColumn textBoxColumn5=new DataGridViewTextBoxColumn();
			DataGridViewTextBoxColumn textBoxColumn6=new DataGridViewTextBoxColumn();
			DataGridViewTextBoxColumn textBoxColumn7=new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn textBoxColumn8 = new DataGridViewTextBoxColumn();
			
			textBoxColumn5.HeaderText="过滤条件名称";
			textBoxColumn5.DataPropertyName="Name";
			textBoxColumn5.Width=120;			

			textBoxColumn6.HeaderText="描述（简体）";
			textBoxColumn6.DataPropertyName="DescriptionCN";
			textBoxColumn6.Width=250;

			textBoxColumn7.HeaderText="描述（繁體）";
			textBoxColumn7.DataPropertyName="DescriptionTW";
			textBoxColumn7.Width=250;

			textBoxColumn8.HeaderText="描述(English)";
			textBoxColumn8.DataPropertyName="DescriptionUS";
			textBoxColumn8.Width=250;

			dgFilters.Columns.AddRange(textBoxColumn5,textBoxColumn6,textBoxColumn7,textBoxColumn8);


			dgFilters.SelectionMode=DataGridViewSelectionMode.CellSelect;
			dgFilters.AutoGenerateColumns=false;
			dgFilters.RowHeadersWidth=30;
		}

		//------------------成员变量--------------------
		private bool _valid;

        private CustomQuerySetting _query;
        public CustomQuerySetting Query
		{
			get{return _query;}
			// Setting the query recomputes editability at once but fills no controls;
			// ShowQueryInfo does that.
			set
			{
				_query=value;
				InitCtrlState();
			}
		}
		//--------------初始化------------------
		private void InitCtrlState()
		{
			// When the query is not in the current project, OK is disabled and the main fields and
			// grids are locked. The Traditional and English description boxes are not touched
			// here.
			bool isCurr=BizDAEContext.Current.BeCurrentProject(Query);
			btnOk.Enabled=isCurr;
			txtDescription.ReadOnly=!isCurr;
			txtQueryName.ReadOnly=!isCurr;
			txtResultTableName.ReadOnly=!isCurr;
			txtTypeInfo.ReadOnly = !isCurr;
			cbbDllType.Enabled = isCurr;
			dgColumns.Enabled=isCurr;
			dgFilters.Enabled=isCurr;
		}
		//--------------事件------------------------
		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			// btnCancel becomes the form's cancel button, so Escape runs btnCancel_Click, but only
			// when the form already had a cancel button assigned.
			if(ParentForm !=null && ParentForm.CancelButton!=null )
			{
				this.ParentForm.CancelButton=btnCancel;
			}
		}
		//---------------更新界面-------------------
		public void ShowQueryInfo()
		{
			this.txtQueryName.Text=Query.Name;
            this.txtResultTableName.Text = Query.QueryResultTable.Name;
			this.txtDescription.Text=Query.DescriptionCN;
            this.txtDescriptionTW.Text = Query.DescriptionTW;
            this.txtDescriptionUS.Text = Query.DescriptionUS;
			DataTable table=new DataTable("Columns");
			table.Columns.AddRange(new DataColumn[]
			{
				new DataColumn("Name",typeof(string)),
				new DataColumn("DataType",typeof(DataTypeEnum)),
				new DataColumn("DescriptionCN",typeof(string)),
				new DataColumn("DescriptionTW",typeof(string)),
				new DataColumn("DescriptionUS",typeof(string))
			});

			// Name must be unique and non-null, so typing a duplicate name into the grid raises a
			// constraint error when the row is committed. DataType defaults to String. For
			// example, a new row with only a name gets type String and empty descriptions.
			table.Columns["Name"].Unique=true;
			table.Columns["Name"].AllowDBNull=false;
			table.Columns["DataType"].AllowDBNull=false;
			table.Columns["DataType"].DefaultValue=DataTypeEnum.String;
			table.Columns["DescriptionCN"].DefaultValue="";
			table.Columns["DescriptionTW"].DefaultValue="";
			table.Columns["DescriptionUS"].DefaultValue="";
			foreach(QueryResultColumn col in Query.QueryResultTable.Columns)
			{
				// Adding a query column whose name is already in the table throws here, so the
				// query's columns must have distinct names.
				table.Rows.Add(new object[]
				{
					col.Name,
					col.DataType,
					col.DescriptionCN,
					col.DescriptionTW,
					col.DescriptionUS
				});
			}
			// The grid is bound to DefaultView rather than the table, which is why UpdateQueryInfo
			// can cast DataSource back to DataView.
			this.dgColumns.DataSource=table.DefaultView;
			#region 自定义过滤条件显示
			{
				// Content is loaded into this table, but no grid column shows it and
				// UpdateQueryInfo does not read it.
				DataTable tbl=new DataTable("FilterConditions");
				tbl.Columns.AddRange(new DataColumn[]
			{
				new DataColumn("Name",typeof(string)),
				new DataColumn("Content",typeof(string)),
				new DataColumn("DescriptionCN",typeof(string)),
				new DataColumn("DescriptionTW",typeof(string)),
				new DataColumn("DescriptionUS",typeof(string))
			});

				tbl.Columns["Name"].Unique=true;
				tbl.Columns["Name"].AllowDBNull=false;
				tbl.Columns["DescriptionCN"].DefaultValue="";
				tbl.Columns["DescriptionTW"].DefaultValue="";
				tbl.Columns["DescriptionUS"].DefaultValue="";

				foreach(FilterCondition col in Query.FilterConditions)
				{
					tbl.Rows.Add(new object[]
				{
					col.Name,
					col.Content,
					col.DescriptionCN,
                    col.DescriptionTW,
					col.DescriptionUS
				});
				}
				this.dgFilters.DataSource=tbl.DefaultView;
				#endregion

                //---------------------------------------------------------------
                //数据服务类型信息
                this.cbbDllType.Text = _query.DllType;
                this.txtTypeInfo.Text = _query.TypeInfo;
            }

		}

        /// <summary>
        /// With beChecked true, CheckQuery runs first and throws before anything in Query changes.
        /// With false, blank fields are written as they are. Description and DescriptionCN both get
        /// the simplified text, and the result table name is stored untrimmed.
        /// </summary>
        public void UpdateQueryInfo(bool beChecked)
		{
			if(beChecked)
				CheckQuery();

			// The columns and filters are emptied and rebuilt from the grids, so ShowQueryInfo must
			// have bound both grids first; otherwise the DataView casts below fail after the clear.
			// The parameters have no grid here and are kept as they are.
			this.Query.QueryResultTable.Columns.Clear();
			this.Query.FilterConditions.Clear();
			Query.Name=this.txtQueryName.Text.Trim();
			Query.Description=this.txtDescription.Text.Trim();
			Query.DescriptionCN=this.txtDescription.Text.Trim();
            Query.DescriptionTW = this.txtDescriptionTW.Text.Trim();
            Query.DescriptionUS = this.txtDescriptionUS.Text.Trim();
            Query.QueryResultTable.Name = this.txtResultTableName.Text;

            Query.DllType = cbbDllType.Text;
            Query.TypeInfo = txtTypeInfo.Text;

            
			// Iterating the DataView rather than the grid rows skips the grid's uncommitted
			// new-row placeholder. A description cell the user clears holds a database null, so
			// the descriptions are read as text rather than cast.
			foreach(DataRowView rowView in (DataView)this.dgColumns.DataSource)
			{
				// Name and DataType are cast directly, because both columns disallow null and
				// every committed row therefore holds them.
				QueryResultColumn col=new QueryResultColumn((string)rowView["Name"],
					(DataTypeEnum)rowView["DataType"],
					rowView["DescriptionCN"].ToString());
				col.Description=rowView["DescriptionCN"].ToString();
				col.DescriptionCN=rowView["DescriptionCN"].ToString();
				col.DescriptionTW=rowView["DescriptionTW"].ToString();
				col.DescriptionUS=rowView["DescriptionUS"].ToString();
                this.Query.QueryResultTable.Columns.Add(col);
			}
			#region 自定义过滤条件保存
			// Here the descriptions are cast rather than converted, so each cell must hold a
			// string; a DBNull cell throws InvalidCastException.
			foreach(DataRowView rowView in (DataView)this.dgFilters.DataSource)
			{
				FilterCondition col=new FilterCondition(
					(string)rowView["Name"],
					(string)rowView["Name"],
					(string)rowView["DescriptionCN"]);
				col.Description=(string)rowView["DescriptionCN"];
				col.DescriptionCN=(string)rowView["DescriptionCN"];
                col.DescriptionTW = (string)rowView["DescriptionTW"];
                col.DescriptionUS = (string)rowView["DescriptionUS"];
                this.Query.FilterConditions.Add(col);
			}
			#endregion

		}
		/// <summary>
		/// Text that is only whitespace counts as empty. The checks run in order, and only the
		/// first failure is reported, as a plain Exception whose message btnOk_Click displays.
		/// </summary>
		private void CheckQuery()
		{
			if(txtQueryName.Text.Trim()=="")
				throw new Exception("查询名称不能够为空!");
			if(txtResultTableName.Text.Trim()=="")
				throw new Exception("查询结果表名称不能够为空!");
            if (cbbDllType.Text.Trim() == "")
                throw new Exception("数据源服务组件类型不能够为空!");
            if (txtTypeInfo.Text.Trim() == "")
                throw new Exception("数据源服务类类型信息不能够为空!");

		}
		/// <summary>
		/// Compared with InitCtrlState, this also covers the Traditional and English description
		/// boxes and the grids' add and delete rights, but leaves btnOk alone.
		/// </summary>
		protected void SetAllControlValid(bool valid)
		{
			_valid=valid;
			txtDescription.ReadOnly=!valid;
            txtDescriptionTW.ReadOnly = !valid;
            txtDescriptionUS.ReadOnly = !valid;
			txtQueryName.ReadOnly=!valid;
			txtResultTableName.ReadOnly=!valid;
            txtTypeInfo.ReadOnly = !valid;
            cbbDllType.Enabled = valid;
			this.dgColumns.AllowUserToAddRows=valid;
			this.dgColumns.AllowUserToDeleteRows=valid;
			this.dgColumns.ReadOnly=!valid;
			this.dgFilters.AllowUserToAddRows=valid;
			this.dgFilters.AllowUserToDeleteRows=valid;
			this.dgFilters.ReadOnly=!valid;
		}

		/// <summary>
		/// Any exception keeps the dialog open and shows its full text. One thrown from the row
		/// loops arrives after Columns and FilterConditions were cleared, leaving the query with
		/// only the rows read so far.
		/// </summary>
		private void btnOk_Click(object sender, EventArgs e)
		{
			try
			{
				UpdateQueryInfo(true);
				// DialogResult is set before Close so that a caller using ShowDialog receives OK.
				this.ParentForm.DialogResult=DialogResult.OK;
				this.ParentForm.Close();
			}
			catch(System.Exception ex)
			{
				MessageBox.Show(ex.ToString());
			}
		}

		private void btnCancel_Click(object sender, EventArgs e)
		{
			this.ParentForm.DialogResult=DialogResult.Cancel;
			this.ParentForm.Close();
		}
	}
}

/*
 * Dialog for picking metadata entities to add to a caller's entity table, and optionally their
 * relations to a caller's relation table. The constructor fetches all entities through
 * BizDAEContext.Current.ConfigProxy, adds SubName, Selected and a unique Alias to each row, binds
 * the grid to the table's DefaultView and fills the sub-product combo. The combo, the filter box
 * and the filter button each overwrite that view's RowFilter. OK commits grid edits and appends
 * each checked row to _entities, along with relations to entities already there. If any step
 * throws, both caller tables are rolled back.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;

namespace UFIDA.U8.UAP.IDE.BizDAE.Controls
{
	public class AddEntityForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button btnOk;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnFilter;
		private System.Windows.Forms.TextBox txtFilter;
		private System.Windows.Forms.Label label1;
		/// <summary>
		/// Starts checked and hidden; while checked, OK also adds the relations of each new entity.
		/// </summary>
		protected System.Windows.Forms.CheckBox cbAuto;

		/// <summary>
		/// Both tables come from the caller and are appended to in place, so the additions land in
		/// the caller's own tables after OK.
		/// </summary>
		private System.Data.DataTable _entities;
		private System.Data.DataTable _relations;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.DataGridView dgEntities;
        private ComboBox cmbSub;
        private Label label2;
		private System.ComponentModel.Container components;

		/// <summary>
		/// Clean up any resources being used.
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


		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AddEntityForm));
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnFilter = new System.Windows.Forms.Button();
            this.txtFilter = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cbAuto = new System.Windows.Forms.CheckBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.cmbSub = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.dgEntities = new System.Windows.Forms.DataGridView();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgEntities)).BeginInit();
            this.SuspendLayout();
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOk.Location = new System.Drawing.Point(565, 339);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 4;
            this.btnOk.Text = "确定";
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(565, 366);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "取消";
            // 
            // btnFilter
            // 
            this.btnFilter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnFilter.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnFilter.Image = ((System.Drawing.Image)(resources.GetObject("btnFilter.Image")));
            this.btnFilter.Location = new System.Drawing.Point(449, 44);
            this.btnFilter.Name = "btnFilter";
            this.btnFilter.Size = new System.Drawing.Size(22, 19);
            this.btnFilter.TabIndex = 2;
            this.btnFilter.Click += new System.EventHandler(this.btnFilter_Click);
            // 
            // txtFilter
            // 
            this.txtFilter.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtFilter.Location = new System.Drawing.Point(76, 44);
            this.txtFilter.Name = "txtFilter";
            this.txtFilter.Size = new System.Drawing.Size(367, 21);
            this.txtFilter.TabIndex = 1;
            this.txtFilter.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtFilter_KeyPress);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(17, 48);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 22;
            this.label1.Text = "实体列表";
            // 
            // cbAuto
            // 
            this.cbAuto.Checked = true;
            this.cbAuto.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbAuto.Location = new System.Drawing.Point(414, 14);
            this.cbAuto.Name = "cbAuto";
            this.cbAuto.Size = new System.Drawing.Size(104, 24);
            this.cbAuto.TabIndex = 25;
            this.cbAuto.Text = "自动带出关系";
            this.cbAuto.Visible = false;
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.cmbSub);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.btnFilter);
            this.groupBox1.Controls.Add(this.cbAuto);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.txtFilter);
            this.groupBox1.Location = new System.Drawing.Point(2, 10);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(559, 71);
            this.groupBox1.TabIndex = 26;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "添加实体设置";
            // 
            // cmbSub
            // 
            this.cmbSub.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSub.FormattingEnabled = true;
            this.cmbSub.Location = new System.Drawing.Point(76, 18);
            this.cmbSub.Name = "cmbSub";
            this.cmbSub.Size = new System.Drawing.Size(284, 20);
            this.cmbSub.TabIndex = 0;
            this.cmbSub.SelectedIndexChanged += new System.EventHandler(this.cmbSub_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(17, 21);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(41, 12);
            this.label2.TabIndex = 26;
            this.label2.Text = "子产品";
            // 
            // dgEntities
            // 
            this.dgEntities.AllowUserToAddRows = false;
            this.dgEntities.AllowUserToDeleteRows = false;
            this.dgEntities.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgEntities.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgEntities.Location = new System.Drawing.Point(2, 103);
            this.dgEntities.Name = "dgEntities";
            this.dgEntities.RowTemplate.Height = 23;
            this.dgEntities.Size = new System.Drawing.Size(559, 287);
            this.dgEntities.TabIndex = 3;
            // 
            // AddEntityForm
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(643, 394);
            this.Controls.Add(this.dgEntities);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Name = "AddEntityForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "添加实体";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgEntities)).EndInit();
            this.ResumeLayout(false);

		}

		public AddEntityForm(System.Data.DataTable entities,System.Data.DataTable relations)
		{
            
			InitializeComponent();
			_entities = entities;
			_relations = relations;
			// Columns are added with AutoGenerateColumns off before the DataSource is set, so the
			// grid shows only these bound columns.
			InitdgEntitiesStyle();
            System.Data.DataTable entityTable = GetAllEntities();
			this.dgEntities.DataSource = entityTable.DefaultView;
 
            ArrayList aySub = new ArrayList();
            // Collects distinct upper-cased SubNo values in ascending order; e.g. rows with SubNo
            // sa, SA, AP give AP, SA.
            foreach (DataRow row in entityTable.Select("","SubNo ASC"))
            {
                if (!aySub.Contains(row["SubNo"].ToString().ToUpper()))
                {
                    aySub.Add(row["SubNo"].ToString().ToUpper());
                }
            }
            // The leading blank item stands for all sub-products.
            cmbSub.Items.Add("");
            foreach (string s in aySub)
            {
                string description = "";
                if (BizDAEContext.Current.SubHash.Contains(s))
                    description = BizDAEContext.Current.SubHash[s].ToString();
                else if (string.Compare(s, "MM", true) == 0)
                    description = "生产制造";
                // Item text is the SubNo, a space, then its name from SubHash or a fixed name for
                // MM; cmbSub_SelectedIndexChanged splits on the space to get the SubNo back.
                cmbSub.Items.Add(string.Format("{0} {1}", s, description));
            }
            // Selecting index 0 fires cmbSub_SelectedIndexChanged, which clears the row filter.
            cmbSub.SelectedIndex = 0;
		}

		private void InitdgEntitiesStyle()
		{
			DataGridViewCheckBoxColumn colCheck =new DataGridViewCheckBoxColumn();
			DataGridViewTextBoxColumn colAlias =new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn colName =new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn colProjectNo =new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn colSubNo =new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn colSubName = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn colDescription = new DataGridViewTextBoxColumn();


			// Binds to the Selected flag added in GetAllEntities; GetAddedEntities picks rows by
			// it.
			colCheck.DataPropertyName = "Selected";
			colCheck.Width=30;

			colAlias.HeaderText="别名";
			// Alias stays editable so the user can rename before adding; GetAllEntities makes the
			// column unique, so an edit that duplicates another alias is rejected by the table's
			// constraint.
			colAlias.DataPropertyName="Alias";
			colAlias.Width=120;

			colName.HeaderText="实体名称";
			colName.DataPropertyName="Name";
			colName.ReadOnly =true;
			colName.Width=120;

            colDescription.HeaderText = "实体描述";
            colDescription.DataPropertyName = "Description";
            colDescription.ReadOnly = true;
            colDescription.Width = 120;

            colProjectNo.HeaderText = "项目编码";
            colProjectNo.DataPropertyName = "ProjectNo";
            colProjectNo.ReadOnly = true;
            colProjectNo.Width = 120;

            // Bound but hidden; SubNo stays available to the row filters.
            colSubNo.DataPropertyName = "SubNo";
            colSubNo.ReadOnly = true;

            colSubNo.Visible = false;

            colSubName.HeaderText = "子产品名称";
            colSubName.DataPropertyName = "SubName";
            colSubName.ReadOnly = true;
            colSubName.Width = 120;

			dgEntities.Columns.AddRange(new DataGridViewColumn[] { colCheck,colAlias,colName,  colDescription,colProjectNo, colSubNo, colSubName });
			dgEntities.SelectionMode = DataGridViewSelectionMode.CellSelect;
			dgEntities.AutoGenerateColumns = false;
			dgEntities.RowHeadersVisible = false; 
		}

		private void btnOk_Click(object sender, System.EventArgs e)
		{
			try
			{
				// EndEdit pushes a pending cell edit, such as a just-clicked checkbox, into the
				// table before rows are read.
				dgEntities.EndEdit();
				// Accepting first sets a baseline, so RejectChanges in the catch removes only the
				// rows GetAddedEntities appended.
				_entities.AcceptChanges();
				_relations.AcceptChanges();

                GetAddedEntities();

				DialogResult =DialogResult.OK;
				this.Close();
			}
			catch (Exception ex)
			{
				_entities.RejectChanges();
				_relations.RejectChanges();
				MessageBox.Show(ex.ToString());
			}
		}

		private void btnFilter_Click(object sender, System.EventArgs e)
		{
			ShowData();
		}

		private void ShowData()
		{
			// The grid's source is the entity table's DefaultView, set in the constructor.
			DataView view =this.dgEntities.DataSource as DataView;
			if (view!=null)
			{
				// Clearing first means an empty filter box shows every row; it also drops any
				// sub-product filter set from cmbSub.
				view.RowFilter="";
				if (this.txtFilter.Text.Trim()!="")
				{
					// Single quotes are doubled to fit inside the quoted literals, e.g. O'Rder
					// becomes Name like '*O''Rder*'; the * on both sides matches the text anywhere
					// in any of the five columns.
					view.RowFilter =string.Format("Name like '*{0}*' or Alias like '*{0}*' or [Description] like '*{0}*' or SubName like '*{0}*' or SubNo like '*{0}*'",txtFilter.Text.Trim().Replace("'", "''"));
				}
			}
		}

        private void GetAddedEntities()
        {
            // Reads the whole table rather than the filtered view, so checked rows hidden by a
            // filter are added too.
            DataTable dt = ((DataView)(dgEntities.DataSource)).Table; 
            dt.AcceptChanges();
            DataRow[] seletedRows = dt.Select("Selected=true");
            if (seletedRows == null || seletedRows.Length == 0)
                return;

            foreach (DataRow row in seletedRows)
            {
                string dataSourceAlias = (string)row["Alias"];
                string entityID =(string) row["MetaID"];

                //check dataSource alias
                DataView aliasView = new DataView(_entities);
                // An alias already used in _entities aborts the whole OK; btnOk_Click catches the
                // exception and rolls back rows added earlier in this loop.
                aliasView.RowFilter = string.Format("DataSourceAlias='{0}'", dataSourceAlias);
                if (aliasView.Count > 0)
                    throw new Exception(string.Format("实体别名:'{0}'已经存在！", dataSourceAlias));

                // The full entity metadata supplies the three descriptions that the grid row
                // lacks.
                UFIDA.U8.UAP.Services.BizDAE.Elements.Entity entity = BizDAEContext.Current.ConfigProxy.GetEntity(entityID);

                // Values are positional, so _entities must have its columns in this order: alias,
                // name, entity id, three descriptions, ProjectNo, SubNo, SubName, project id.
                _entities.Rows.Add(
                    new object[] { 
                            dataSourceAlias,
                            row["Name"],
                            entityID, 
                            entity.DescriptionCN,
                            entity.DescriptionTW,
                            entity.DescriptionUS,
                            row["ProjectNo"],
                            row["SubNo"],
                            row["SubName"],
                            BizDAEContext.Current.ProjectID
                       });
                if (cbAuto.Checked)
                {
                    //add related relation
                    try
                    {
                        // Any exception while fetching or adding relations is caught and ignored,
                        // so the entity row already added stays and the loop moves on.
                        UFIDA.U8.UAP.Services.BizDAE.Elements.EntityRelation[] relations = BizDAEContext.Current.ConfigProxy.GetEntityRelationByEntityID(entityID);
                        // continue skips to the next selected entity; its entity row is already in
                        // _entities.
                        if (relations == null || relations.Length == 0)
                            continue;
                        foreach (UFIDA.U8.UAP.Services.BizDAE.Elements.EntityRelation relation in relations)
                        {
                            //get all matched entities
                            UFIDA.U8.UAP.Services.BizDAE.Elements.DataSourceRelation[] dataSourcerelations = GetDataSourceRelations(relation, dataSourceAlias, entityID);
                            if (dataSourcerelations == null || dataSourcerelations.Length == 0)
                                continue;
                            foreach (UFIDA.U8.UAP.Services.BizDAE.Elements.DataSourceRelation relation1 in dataSourcerelations)
                            {
                                // Positional as well: source alias, property, reference alias,
                                // reference property, custom setting, project id.
                                _relations.Rows.Add(new
                                    object[] { 
                                        relation1.DataSourceAlias, 
                                        relation1.PropertyName,
                                        relation1.ReferenceDataSourceAlias, 
                                        relation1.ReferencePropertyName, 
                                        relation1.CustomSetting,
                                        BizDAEContext.Current.ProjectID});
                            }
                        }
                    }
                    catch { }
                }


            }
        }
        /// <summary>
        /// Turns one entity-level relation into alias-level relations against every row in
        /// _entities on the other side, keeping direction: the new entity's alias is the source if
        /// it is the relation's EntityID side, else the reference. Example: relation E1.P→E2.Q,
        /// adding E1 as a while _entities holds E2 as b and c, gives a.P→b.Q and a.P→c.Q. Returns
        /// null when no partner is present.
        /// </summary>
        private UFIDA.U8.UAP.Services.BizDAE.Elements.DataSourceRelation[] GetDataSourceRelations(UFIDA.U8.UAP.Services.BizDAE.Elements.EntityRelation relation,
                                                                        string entityAlias,string entityId)
        {
            // For a relation from an entity to itself, both ids match and the partner is the
            // entity itself.
            string mateEntityId = relation.EntityID == entityId ? relation.RefEntityID : relation.EntityID;
            string filter = string.Format("EntityID='{0}'", mateEntityId);
             DataRow[] rows = _entities.Select(filter);
             if (rows == null || rows.Length == 0)
                 return null;
            
             UFIDA.U8.UAP.Services.BizDAE.Elements.DataSourceRelation[] results = new UFIDA.U8.UAP.Services.BizDAE.Elements.DataSourceRelation[rows.Length];
             int i = 0;
             foreach (DataRow row in rows)
             {
                 string dataSourceAlias = (string)row["DataSourceAlias"];
                 UFIDA.U8.UAP.Services.BizDAE.Elements.DataSourceRelation relation1 = 
                     new UFIDA.U8.UAP.Services.BizDAE.Elements.DataSourceRelation(
                         entityId == relation.EntityID ? entityAlias : dataSourceAlias, 
                         relation.PropertyName,
                         entityId == relation.EntityID ? dataSourceAlias:entityAlias,
                         relation.RefPropertyName);
                 results[i++] = relation1;
             }
             return results;
        }

		/// <summary>
		/// Loads base info for all entities and gives each row a SubName, a Selected flag of false
		/// and an Alias.
		/// </summary>
		private System.Data.DataTable GetAllEntities()
		{
            System.Data.DataTable dataTable = BizDAEContext.Current.ConfigProxy.GetAllEntityBaseInfo();
            dataTable.Columns.Add("SubName",typeof(string));
			dataTable.Columns.Add("Selected",typeof(bool));
			dataTable.Columns.Add("Alias",typeof(string));
			dataTable.DefaultView.AllowDelete=false;
			dataTable.DefaultView.AllowNew=false;
			Hashtable hash =new Hashtable();
			foreach(DataRow row in dataTable.Rows)
			{
				string name =(string) row["Name"];
				//test whether has 2 more same entity
				int count =GetCountByAlias(name,dataTable);
				if ( count== 0)
					row["Alias"]=name;
				else
				{
					count=0;
					if (hash.Contains(name))
					{
						count = (int)hash[name] + 1;
					}
					row["Alias"]=string.Format("{0}_{1}",name,count);
					hash[name] = count;
				}
				row["Selected"]=false;

                // SubName comes from SubHash by upper-cased SubNo, else a fixed name for MM, else
                // empty.
                if (BizDAEContext.Current.SubHash.Contains(row["SubNo"].ToString().ToUpper()))
                    row["SubName"] = BizDAEContext.Current.SubHash[row["SubNo"].ToString().ToUpper()];
                else if (row["SubNo"].ToString().Trim().ToUpper() == "MM")
                    row["SubName"] = "生产制造";
                else
                    row["SubName"] = "";

			}
			// These are set only after the loop, because AllowDBNull=false cannot be set while any
			// Alias is still null.
			dataTable.Columns["Alias"].AllowDBNull=false;
			dataTable.Columns["Alias"].Unique=true;

			return dataTable;
		}
		/// <summary>
		/// Counts rows whose Alias equals the given value; GetAllEntities calls it while aliases
		/// are still being assigned.
		/// </summary>
		private int GetCountByAlias(string alias,System.Data.DataTable table)
		{
			DataRow[] rows =table.Select(string.Format("Alias = '{0}'",alias));
			if (rows==null)
				return 0;
			return rows.Length;
		}

		private void cmbSub_SelectedIndexChanged(object sender, System.EventArgs e)
		{
            // A non-blank item shows only its sub-product, taking the SubNo as the text before the
            // first space; either branch replaces the text filter from ShowData.
            if (cmbSub.SelectedItem.ToString().Trim()!="")
            {
                string[] subNos = cmbSub.SelectedItem.ToString().Split(' ');
                DataView view = dgEntities.DataSource as DataView;
                if (view != null)
                {
                    view.RowFilter = string.Format("SubNo = '{0}'", subNos[0]);
                }
            }
            else
            {
                DataView view = dgEntities.DataSource as DataView;
                if (view != null)
                {
                    view.RowFilter = "";
                }
            }
		}

        private void txtFilter_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter applies the text filter, the same as the filter button.
            if (e.KeyChar == '\r')
                ShowData();
        }

	}
}

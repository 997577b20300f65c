/*
 * Lets the user choose which entities an ER query includes, using a left list of available
 * entities and a right list of included ones, with move-one and move-all buttons, name filters and
 * column sorting. All entities are fetched once into _dtEntity, which gains a boolean Selected
 * column. SetEntityInfo rebuilds that column from the data sources in the context's
 * ERQuerySetting, and ShowData refills both lists from it. The move buttons change the list views,
 * the Selected flags and the query's data sources together. The page refreshes when it becomes the
 * current wizard page, and Next is cancelled while no data source is included.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

namespace UFIDA.U8.UAP.IDE.ReportDataGuide
{
	/// <summary>
	/// SelEntityCtrl 的摘要说明。
	/// </summary>
	public class SelEntityCtrl : System.Windows.Forms.UserControl
	{
		private System.Windows.Forms.Button btnDelete;
		private System.Windows.Forms.Button btnDeleteAll;
		private System.Windows.Forms.Label lblLeft;
		private System.Windows.Forms.Label lblRight;
		private System.Windows.Forms.Label lblFilterLeft;
		private System.Windows.Forms.Label lblFilterRight;
		private System.Windows.Forms.ListView lvLeft;
		private System.Windows.Forms.ListView lvRight;
		private System.Windows.Forms.TextBox txtFilterLeft;
		private System.Windows.Forms.TextBox txtFilterRight;
		private System.Windows.Forms.Button btnFilterLeft;
		private System.Windows.Forms.Button btnFilterRight;
		private System.Windows.Forms.Button btnAdd;
		private System.Windows.Forms.Button btnAddAll;
		private System.Windows.Forms.ColumnHeader chIdLeft;
		private System.Windows.Forms.ColumnHeader chNameLeft;
		private System.Windows.Forms.ColumnHeader chIdRight;
		private System.Windows.Forms.ColumnHeader chNameRight;
		private System.Windows.Forms.ColumnHeader chDescriptionLeft;
		private System.Windows.Forms.ColumnHeader chDescriptinRight;
		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.Container components = null;

		public SelEntityCtrl()
		{
			// 该调用是 Windows.Forms 窗体设计器所必需的。
			InitializeComponent();
		}
		/// <summary>
		/// Cached entity table with MetaId, Name and Description columns, plus the Selected column
		/// added here. It is loaded on the first SetEntityInfo call and kept for the control's
		/// lifetime.
		/// </summary>
		private System.Data.DataTable _dtEntity;

		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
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
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(UFIDA.U8.UAP.IDE.ReportDataGuide.SelEntityCtrl));
            this.lblLeft = new System.Windows.Forms.Label();
            this.lvLeft = new System.Windows.Forms.ListView();
            this.chIdLeft = new System.Windows.Forms.ColumnHeader();
            this.chNameLeft = new System.Windows.Forms.ColumnHeader();
            this.chDescriptionLeft = new System.Windows.Forms.ColumnHeader();
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnDeleteAll = new System.Windows.Forms.Button();
            this.btnAddAll = new System.Windows.Forms.Button();
            this.lvRight = new System.Windows.Forms.ListView();
            this.chIdRight = new System.Windows.Forms.ColumnHeader();
            this.chNameRight = new System.Windows.Forms.ColumnHeader();
            this.chDescriptinRight = new System.Windows.Forms.ColumnHeader();
            this.lblRight = new System.Windows.Forms.Label();
            this.lblFilterLeft = new System.Windows.Forms.Label();
            this.txtFilterLeft = new System.Windows.Forms.TextBox();
            this.btnFilterLeft = new System.Windows.Forms.Button();
            this.btnFilterRight = new System.Windows.Forms.Button();
            this.txtFilterRight = new System.Windows.Forms.TextBox();
            this.lblFilterRight = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblLeft
            // 
            this.lblLeft.AutoSize = true;
            this.lblLeft.Location = new System.Drawing.Point(8, 10);
            this.lblLeft.Name = "lblLeft";
            this.lblLeft.Size = new System.Drawing.Size(66, 17);
            this.lblLeft.TabIndex = 0;
            this.lblLeft.Text = "可用实体：";
            // 
            // lvLeft
            // 
            this.lvLeft.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chIdLeft,
            this.chNameLeft,
            this.chDescriptionLeft});
            this.lvLeft.FullRowSelect = true;
            this.lvLeft.Location = new System.Drawing.Point(8, 34);
            this.lvLeft.Name = "lvLeft";
            this.lvLeft.Size = new System.Drawing.Size(194, 236);
            this.lvLeft.TabIndex = 1;
            this.lvLeft.View = System.Windows.Forms.View.Details;
            this.lvLeft.DoubleClick += new System.EventHandler(this.lvLeft_DoubleClick);
            this.lvLeft.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.lvLeft_ColumnClick);
            // 
            // chIdLeft
            // 
            this.chIdLeft.Text = "实体Id";
            this.chIdLeft.Width = 0;
            // 
            // chNameLeft
            // 
            this.chNameLeft.Text = "实体";
            this.chNameLeft.Width = 150;
            // 
            // chDescriptionLeft
            // 
            this.chDescriptionLeft.Text = "描述信息";
            this.chDescriptionLeft.Width = 150;
            // 
            // btnAdd
            // 
            this.btnAdd.Location = new System.Drawing.Point(214, 84);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(30, 23);
            this.btnAdd.TabIndex = 2;
            this.btnAdd.Text = ">";
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Location = new System.Drawing.Point(214, 118);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(30, 23);
            this.btnDelete.TabIndex = 3;
            this.btnDelete.Text = "<";
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnDeleteAll
            // 
            this.btnDeleteAll.Location = new System.Drawing.Point(214, 212);
            this.btnDeleteAll.Name = "btnDeleteAll";
            this.btnDeleteAll.Size = new System.Drawing.Size(30, 23);
            this.btnDeleteAll.TabIndex = 5;
            this.btnDeleteAll.Text = "<<";
            this.btnDeleteAll.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnDeleteAll.Click += new System.EventHandler(this.btnDeleteAll_Click);
            // 
            // btnAddAll
            // 
            this.btnAddAll.Location = new System.Drawing.Point(214, 178);
            this.btnAddAll.Name = "btnAddAll";
            this.btnAddAll.Size = new System.Drawing.Size(30, 23);
            this.btnAddAll.TabIndex = 4;
            this.btnAddAll.Text = ">>";
            this.btnAddAll.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAddAll.Click += new System.EventHandler(this.btnAddAll_Click);
            // 
            // lvRight
            // 
            this.lvRight.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chIdRight,
            this.chNameRight,
            this.chDescriptinRight});
            this.lvRight.FullRowSelect = true;
            this.lvRight.Location = new System.Drawing.Point(254, 34);
            this.lvRight.Name = "lvRight";
            this.lvRight.Size = new System.Drawing.Size(194, 236);
            this.lvRight.TabIndex = 7;
            this.lvRight.View = System.Windows.Forms.View.Details;
            this.lvRight.DoubleClick += new System.EventHandler(this.lvRight_DoubleClick);
            this.lvRight.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.lvRight_ColumnClick);
            // 
            // chIdRight
            // 
            this.chIdRight.Width = 0;
            // 
            // chNameRight
            // 
            this.chNameRight.Text = "实体";
            this.chNameRight.Width = 150;
            // 
            // chDescriptinRight
            // 
            this.chDescriptinRight.Text = "描述信息";
            this.chDescriptinRight.Width = 150;
            // 
            // lblRight
            // 
            this.lblRight.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblRight.AutoSize = true;
            this.lblRight.Location = new System.Drawing.Point(255, 10);
            this.lblRight.Name = "lblRight";
            this.lblRight.Size = new System.Drawing.Size(66, 17);
            this.lblRight.TabIndex = 6;
            this.lblRight.Text = "包含实体：";
            // 
            // lblFilterLeft
            // 
            this.lblFilterLeft.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblFilterLeft.AutoSize = true;
            this.lblFilterLeft.Location = new System.Drawing.Point(8, 285);
            this.lblFilterLeft.Name = "lblFilterLeft";
            this.lblFilterLeft.Size = new System.Drawing.Size(54, 17);
            this.lblFilterLeft.TabIndex = 8;
            this.lblFilterLeft.Text = "筛选器：";
            // 
            // txtFilterLeft
            // 
            this.txtFilterLeft.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.txtFilterLeft.Location = new System.Drawing.Point(62, 283);
            this.txtFilterLeft.Name = "txtFilterLeft";
            this.txtFilterLeft.Size = new System.Drawing.Size(108, 21);
            this.txtFilterLeft.TabIndex = 9;
            this.txtFilterLeft.Text = "";
            // 
            // btnFilterLeft
            // 
            this.btnFilterLeft.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnFilterLeft.Image = ((System.Drawing.Image)(resources.GetObject("btnFilterLeft.Image")));
            this.btnFilterLeft.Location = new System.Drawing.Point(177, 282);
            this.btnFilterLeft.Name = "btnFilterLeft";
            this.btnFilterLeft.Size = new System.Drawing.Size(26, 23);
            this.btnFilterLeft.TabIndex = 10;
            this.btnFilterLeft.Click += new System.EventHandler(this.btnFilterLeft_Click);
            // 
            // btnFilterRight
            // 
            this.btnFilterRight.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnFilterRight.Image = ((System.Drawing.Image)(resources.GetObject("btnFilterRight.Image")));
            this.btnFilterRight.Location = new System.Drawing.Point(423, 282);
            this.btnFilterRight.Name = "btnFilterRight";
            this.btnFilterRight.Size = new System.Drawing.Size(26, 23);
            this.btnFilterRight.TabIndex = 13;
            this.btnFilterRight.Click += new System.EventHandler(this.btnFilterRight_Click);
            // 
            // txtFilterRight
            // 
            this.txtFilterRight.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.txtFilterRight.Location = new System.Drawing.Point(309, 283);
            this.txtFilterRight.Name = "txtFilterRight";
            this.txtFilterRight.Size = new System.Drawing.Size(110, 21);
            this.txtFilterRight.TabIndex = 12;
            this.txtFilterRight.Text = "";
            // 
            // lblFilterRight
            // 
            this.lblFilterRight.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblFilterRight.AutoSize = true;
            this.lblFilterRight.Location = new System.Drawing.Point(255, 285);
            this.lblFilterRight.Name = "lblFilterRight";
            this.lblFilterRight.Size = new System.Drawing.Size(54, 17);
            this.lblFilterRight.TabIndex = 11;
            this.lblFilterRight.Text = "筛选器：";
            // 
            // SelEntityCtrl
            // 
            this.Controls.Add(this.btnFilterRight);
            this.Controls.Add(this.txtFilterRight);
            this.Controls.Add(this.lblFilterRight);
            this.Controls.Add(this.btnFilterLeft);
            this.Controls.Add(this.txtFilterLeft);
            this.Controls.Add(this.lblFilterLeft);
            this.Controls.Add(this.lvRight);
            this.Controls.Add(this.lblRight);
            this.Controls.Add(this.btnDeleteAll);
            this.Controls.Add(this.btnAddAll);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.lvLeft);
            this.Controls.Add(this.lblLeft);
            this.Name = "SelEntityCtrl";
            this.Size = new System.Drawing.Size(458, 314);
            this.ResumeLayout(false);

        }
		#endregion

		/// <summary>
		/// Every resize recomputes the positions of the lists, filter boxes and buttons.
		/// </summary>
		protected override void OnSizeChanged(EventArgs e)
		{
			base.OnSizeChanged (e);
			SetCtrlLayout();
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad (e);
			if (this.Parent == null || this.Parent.Parent == null || this.Parent.Parent.Parent== null)
				return;
			RDGWizardControl rdgw = this.Parent.Parent.Parent as RDGWizardControl;
			rdgw.SelectionChanged +=new EventHandler(rdgw_SelectionChanged);
			rdgw.NextClick +=new System.ComponentModel.CancelEventHandler(rdgw_NextClick);
		}

		/// <summary>
		/// Prepares text for a DataTable LIKE pattern. The wildcard and bracket characters are
		/// wrapped in brackets so they match literally, and a single quote is doubled so it cannot
		/// end the quoted literal. Example: a*b'c becomes a[*]b''c.
		/// </summary>
		private static string EscapeLikeValue(string value)
		{
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			foreach (char ch in value)
			{
				if (ch == '*' || ch == '%' || ch == '[' || ch == ']')
					sb.Append('[').Append(ch).Append(']');
				else if (ch == '\'')
					sb.Append("''");
				else
					sb.Append(ch);
			}
			return sb.ToString();
		}

		private void ShowData ()
		{
			lvLeft.Items.Clear();
			lvRight.Items.Clear();
			// The Selected flags are refreshed from the query setting before either list is
			// filtered.
			SetEntityInfo();

			// Filter text gives a contains match. Example: typing ord gives Selected = false and
			// Name like '*ord*'.
			string filterExp = "Selected = false";
			if (txtFilterLeft.Text.Trim() != "")
				filterExp +=  string.Format(" and Name like '*{0}*'",EscapeLikeValue(txtFilterLeft.Text.Trim()));
			DataRow[] rows = _dtEntity.Select(filterExp);
			if (rows != null)
			{
				foreach (DataRow row in rows)
				{
					string id = row["MetaId"] as string;
					string name = row["Name"] as string;
					// A null Description shows as an empty cell.
					string desc = row["Description"] == DBNull.Value ? "" : (string)row["Description"];
					lvLeft.Items.Add(new ListViewItem(new string[]{id,name,desc}));
				}
			}

			// The right list uses the same scheme with the flag set to true.
			filterExp = "Selected = true";
			if (txtFilterRight.Text.Trim() != "")
				filterExp += string.Format(" and Name like '*{0}*'",EscapeLikeValue(txtFilterRight.Text.Trim()));
			rows = _dtEntity.Select(filterExp);
			if (rows != null)
			{
				foreach (DataRow row in rows)
				{
					string id = row["MetaId"] as string;
					string name = row["Name"] as string;
					string desc = row["Description"] == DBNull.Value ? "" : (string)row["Description"];
					lvRight.Items.Add(new ListViewItem(new string[]{id,name,desc}));
				}
			}
		}
		private void SetEntityInfo()
		{
			RDGContext context = GetRDGConetxt();
			if (_dtEntity == null)
			{
				_dtEntity = BizDAE.BizDAEContext.Current.ConfigProxy.GetAllEntityBaseInfo();
			}
			// The Selected column is added once. Its default of false covers rows added later.
			if (!_dtEntity.Columns.Contains("Selected"))
			{
				_dtEntity.Columns.Add("Selected",typeof(bool));
				_dtEntity.Columns["Selected"].DefaultValue = false;
			}
			//恢复被选中的视图
			foreach (DataRow row in _dtEntity.Rows)
				row["Selected"]= false;
			// The expression starts with 1=0 so that it matches nothing when there is no data
			// source. Each source then appends an or clause. Example: entities A and B give 1=0 or
			// MetaId = 'A' or MetaId = 'B'.
			string filterExp = "1=0";
			UFIDA.U8.UAP.Services.BizDAE.Elements.ERQuerySetting querySetting = context.GetQuerySetting() as UFIDA.U8.UAP.Services.BizDAE.Elements.ERQuerySetting;
			foreach (UFIDA.U8.UAP.Services.BizDAE.Elements.DataSourceRef ds in	querySetting.BaseSetting.GetAllDataSource() )
			{
				UFIDA.U8.UAP.Services.BizDAE.Elements.EntityRef entity = ds as UFIDA.U8.UAP.Services.BizDAE.Elements.EntityRef;
				filterExp += string.Format(" or MetaId = '{0}'",entity.EntityID);
			}
			DataRow[] rows = _dtEntity.Select(filterExp);
			if (rows != null)
			{
				foreach (DataRow row in rows)
				{
					row["Selected"] = true;
				}
			}
		}
		private void SetCtrlLayout()
		{
			// The middle value is the gap that holds the buttons. The value 151 is the button
			// column's span at design time, from btnAdd's top at 84 to btnDeleteAll's bottom at
			// 212 plus 23.
			int left = 8;
			int middle = 50;
			int btnHeight = 151;
			int lblFilterMr = 6;
			
			//两边的宽度和高度
			int widthTwoSide = (this.Width - 2 * left - middle) / 2 ;
			int heightsPan = this.Height - 2 * lvLeft.Top - 10;
			lvLeft.Width = widthTwoSide;
			lvLeft.Height = heightsPan;
			lblLeft.Left = lvLeft.Left;
			// The right list keeps the same margin from the right edge: 458 - 8 - 196 = 254.
			lvRight.Left = this.Width - left - widthTwoSide;
			lvRight.Width = widthTwoSide;
			lvRight.Height = heightsPan;
			lvRight.Left = lvRight.Left;

			// The text box fills the space in the list's width left after the label, the button
			// and a 6 pixel gap.
			txtFilterLeft.Width = lvLeft.Width - lblFilterLeft.Width - btnFilterLeft.Width - lblFilterMr;
			txtFilterLeft.Top = lblFilterLeft.Top - 2;
			btnFilterLeft.Left = lvLeft.Right - btnFilterLeft.Width;
			btnFilterLeft.Top = lblFilterLeft.Top - 3;

			lblFilterRight.Left = lvRight.Left;
			lblFilterRight.Top = lblFilterLeft.Top;
			txtFilterRight.Left = lvRight.Left + lblFilterRight.Width;
			txtFilterRight.Width = txtFilterLeft.Width;
			txtFilterRight.Top = lblFilterLeft.Top - 2;
			btnFilterRight.Left = lvRight.Right - btnFilterRight.Width;
			btnFilterRight.Top = lblFilterLeft.Top - 3;

			//调整控件显示位置
			int left_btn = lvLeft.Right + (middle - btnAdd.Width)/2;
			int top_btn = lvLeft.Top + (lvLeft.Height - btnHeight)/2;
			// The offset must be taken before btnAdd.Top is changed. The other buttons shift by
			// that same amount so their spacing stays intact.
			int topOffset = top_btn - btnAdd.Top;
			
			btnAdd.Left = left_btn;
			btnAdd.Top = top_btn;

			btnDelete.Left = left_btn;
			btnDelete.Top += topOffset;

			btnAddAll.Left = left_btn;
			btnAddAll.Top += topOffset;

			btnDeleteAll.Left = left_btn;
			btnDeleteAll.Top += topOffset;

			System.Console.WriteLine(btnAddAll.Width.ToString());
			System.Console.WriteLine(btnDeleteAll.Width.ToString());
			System.Console.WriteLine(btnAdd.Width.ToString());
			System.Console.WriteLine(btnDelete.Width.ToString());
		}

		private RDGContext GetRDGConetxt()
		{
			if (this.Parent == null || this.Parent.Parent == null || this.Parent.Parent.Parent== null)
				return null;
			RDGWizardControl rdgw = this.Parent.Parent.Parent as RDGWizardControl;
			return rdgw.Context;
		}
		/// <summary>
		/// Each selected available entity is moved to the right list, flagged as Selected, and
		/// added to the query as an entity reference. Its displayed name serves as the alias and
		/// its MetaId as the id.
		/// </summary>
		private void btnAdd_Click(object sender, System.EventArgs e)
		{
			ListView.SelectedListViewItemCollection items = lvLeft.SelectedItems;
			foreach (ListViewItem item in items)
			{
				string id = item.SubItems[0].Text;
				string name = item.SubItems[1].Text;
				string desc = item.SubItems[2].Text;
				lvLeft.Items.Remove(item);
				lvRight.Items.Add(new ListViewItem(new string[]{id,name,desc}));
				//设置可用的view 
				string filterExp = string.Format("MetaID = '{0}'",id);
				DataRow[] rows = _dtEntity.Select(filterExp);
				rows[0]["Selected"] = true;
				RDGContext context = GetRDGConetxt();
				UFIDA.U8.UAP.Services.BizDAE.Elements.ERQuerySetting querySetting = context.GetQuerySetting() as UFIDA.U8.UAP.Services.BizDAE.Elements.ERQuerySetting;
				querySetting.BaseSetting.AddEntityRef(name, id);
			}
		}

		/// <summary>
		/// The double-click reuses the add handler. That handler ignores its sender and event
		/// arguments.
		/// </summary>
		private void lvLeft_DoubleClick(object sender, System.EventArgs e)
		{
			btnAdd_Click(null,null);
		}

		private void btnDelete_Click(object sender, System.EventArgs e)
		{
			ListView.SelectedListViewItemCollection items = lvRight.SelectedItems;
			foreach (ListViewItem item in items)
			{
				string id = item.SubItems[0].Text;
				string name = item.SubItems[1].Text;
				string desc = item.SubItems[2].Text;
				lvRight.Items.Remove(item);
				lvLeft.Items.Add(new ListViewItem(new string[]{id,name,desc}));
				//设置可用的view 
				string filterExp = string.Format("MetaID = '{0}'",id);
				DataRow[] rows = _dtEntity.Select(filterExp);
				rows[0]["Selected"] = false;
				RDGContext context = GetRDGConetxt();
				UFIDA.U8.UAP.Services.BizDAE.Elements.ERQuerySetting querySetting = context.GetQuerySetting() as UFIDA.U8.UAP.Services.BizDAE.Elements.ERQuerySetting;
				// The data source is found by alias using the displayed name, which is the name
				// that was passed to AddEntityRef when the entity was added.
				UFIDA.U8.UAP.Services.BizDAE.Elements.DataSourceRef ds = querySetting.BaseSetting.GetDataSourceByAlias(name);
				querySetting.BaseSetting.RemoveDataSource(ds);
			}
		}

		private void lvRight_DoubleClick(object sender, System.EventArgs e)
		{
			btnDelete_Click(null,null);
		}

		private void btnAddAll_Click(object sender, System.EventArgs e)
		{
			try
			{
				RDGContext context = GetRDGConetxt();
				UFIDA.U8.UAP.Services.BizDAE.Elements.ERQuerySetting querySetting = context.GetQuerySetting() as UFIDA.U8.UAP.Services.BizDAE.Elements.ERQuerySetting;
				foreach (ListViewItem item in lvLeft.Items)
				{
					string id = item.SubItems[0].Text;
					string name = item.SubItems[1].Text;
					string desc = item.SubItems[2].Text;
					// An item is skipped when a data source with the same alias already exists, so
					// no duplicate alias is added.
					if (!querySetting.BaseSetting.ContainsDataSource(name))					{
						lvRight.Items.Add(new ListViewItem(new string[]{id,name,desc}));
						//设置可用的view 
						querySetting.BaseSetting.AddEntityRef(name, id);
					}		
				}

				lvLeft.Items.Clear();
				// Every unselected row is flagged here, including rows hidden by the left filter.
				// The next ShowData recomputes all flags from the query setting through
				// SetEntityInfo.
				string filterExp = "Selected = false";
				DataRow[] rows = _dtEntity.Select(filterExp);
				if (rows != null)
				{
					foreach (DataRow row in rows)
					{
						row["Selected"] = true;
					}
				}			
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message);
				return;
			}
		}

		/// <summary>
		/// Each included entity goes back to the left list, and its data source is removed from the
		/// query by alias.
		/// </summary>
		private void btnDeleteAll_Click(object sender, System.EventArgs e)
		{
			foreach (ListViewItem item in lvRight.Items)
			{
				string id = item.SubItems[0].Text;
				string name = item.SubItems[1].Text;
				string desc = item.SubItems[2].Text;
				lvLeft.Items.Add(new ListViewItem(new string[]{id,name,desc}));
				//设置可用的view 
				RDGContext context = GetRDGConetxt();
				UFIDA.U8.UAP.Services.BizDAE.Elements.ERQuerySetting querySetting = context.GetQuerySetting() as UFIDA.U8.UAP.Services.BizDAE.Elements.ERQuerySetting;
				UFIDA.U8.UAP.Services.BizDAE.Elements.DataSourceRef ds = querySetting.BaseSetting.GetDataSourceByAlias(name);
				querySetting.BaseSetting.RemoveDataSource(ds);
			}
			lvRight.Items.Clear();
			//恢复被选中的视图
			string filterExp = "Selected = false";
			DataRow[] rows = _dtEntity.Select(filterExp);
			if (rows != null)
			{
				foreach (DataRow row in rows)
				{
					row["Selected"] = false;
				}
			}			
		}

		/// <summary>
		/// The lists are rebuilt each time this page becomes the current wizard page.
		/// </summary>
		private void rdgw_SelectionChanged(object sender, System.EventArgs e)
		{
			if (this.Parent == null || this.Parent.Parent == null || this.Parent.Parent.Parent== null)
				return;
			RDGWizardControl rdgw = this.Parent.Parent.Parent as RDGWizardControl;
			if (rdgw.WizardPages[rdgw.SelectedIndex] == this.Parent)
			{
				ShowData();
			}
		}

		private void rdgw_NextClick(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if (this.Parent == null || this.Parent.Parent == null || this.Parent.Parent.Parent== null)
				return;
			RDGWizardControl rdgw = this.Parent.Parent.Parent as RDGWizardControl;
			if (rdgw.WizardPages[rdgw.SelectedIndex] != this.Parent)
				return;
			//检查是否选择至少一个view
			RDGContext context = GetRDGConetxt();
			UFIDA.U8.UAP.Services.BizDAE.Elements.ERQuerySetting querySetting = context.GetQuerySetting() as UFIDA.U8.UAP.Services.BizDAE.Elements.ERQuerySetting;
			// With no data source, a message is shown and Cancel keeps the wizard on this page.
			if (querySetting.BaseSetting.GetAllDataSource().Length == 0)
			{
				MessageBox.Show("包含的实体不能够为空!");
				e.Cancel = true;
			}
		}

		/// <summary>
		/// A new comparer is made for the clicked column index on each click. The direction toggles
		/// on every click whatever the column, so switching to a new column can start in descending
		/// order.
		/// </summary>
		private void lvLeft_ColumnClick(object sender, System.Windows.Forms.ColumnClickEventArgs e)
		{
			// Set the ListViewItemSorter property to a new ListViewItemComparer  
			// object. Setting this property immediately sorts the   
			// ListView using the ListViewItemComparer object.
			lvLeft.ListViewItemSorter = new UFIDA.U8.UAP.IDE.BizDAE.ListViewItemComparer(e.Column);
			// toggle the sort.
			if (lvLeft.Sorting == SortOrder.Ascending)
				lvLeft.Sorting = SortOrder.Descending;
			else
			{
				lvLeft.Sorting = SortOrder.Ascending;
			}
			lvLeft.Sort( );

		}

		private void lvRight_ColumnClick(object sender, System.Windows.Forms.ColumnClickEventArgs e)
		{
			// Set the ListViewItemSorter property to a new ListViewItemComparer  
			// object. Setting this property immediately sorts the   
			// ListView using the ListViewItemComparer object.
			lvRight.ListViewItemSorter = new UFIDA.U8.UAP.IDE.BizDAE.ListViewItemComparer(e.Column);
			// toggle the sort.
			if (lvRight.Sorting == SortOrder.Ascending)
				lvRight.Sorting = SortOrder.Descending;
			else
			{
				lvRight.Sorting = SortOrder.Ascending;
			}
			lvRight.Sort( );
		}

		/// <summary>
		/// Either filter button rebuilds both lists, applying both filter boxes and re-reading the
		/// query setting.
		/// </summary>
		private void btnFilterLeft_Click(object sender, System.EventArgs e)
		{
			ShowData();
		}

		private void btnFilterRight_Click(object sender, System.EventArgs e)
		{
			ShowData();
		}
	}
}

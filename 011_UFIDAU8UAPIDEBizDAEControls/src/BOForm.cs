/*
 * Edits one business object in a dialog. One constructor builds a new object in the current
 * project; the other loads an existing one by ID and throws if it is not found. Both then call
 * InitCtrls, which hosts an explorer tree and a view built from that tree, and binds the text
 * boxes and the entity list to the object's properties. OK checks the required fields, saves
 * through the config proxy and closes with DialogResult.OK. The same file defines ProductTreeNode,
 * whose context menu depends on the type of its parent node.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using UFIDA.U8.UAP.Services.BizDAE.Elements;

namespace UFIDA.U8.UAP.IDE.BizDAE.Controls
{
	/// <summary>
	///业务对象对话框
	/// </summary>
	public class BOForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Button btnOk;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Panel treePanel;
		private System.Windows.Forms.Splitter splitter1;
		private System.Windows.Forms.Panel viewPanel;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.TextBox txtProjectNo;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.TextBox txtSubNo;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.TextBox txtBOID;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.TextBox txtDescription;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.ComboBox cbbEntity;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox txtName;
        private Button button1;
        private TextBox txtDescriptionTW;
        private Label label1;
        private TextBox txtDescriptionUS;
        private Label label8;
		/// <summary> 
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.Container components = null;
        
		/// <summary>
		/// The one object that every bound control reads and writes. GetUpdatedBO hands back this
		/// same instance, so it can hold edits even when the dialog is cancelled.
		/// </summary>
		private BusinessObject _bo;
		private BOExploreeView exploreView;
		/// <summary>
		/// Created before exploreView, because the view is built from this tree.
		/// </summary>
		private BOExploreeTree exploreTree;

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

		#region Windows 窗体设计器生成的代码
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.viewPanel = new System.Windows.Forms.Panel();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.treePanel = new System.Windows.Forms.Panel();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.label7 = new System.Windows.Forms.Label();
            this.txtProjectNo = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtSubNo = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txtBOID = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtDescription = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.cbbEntity = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtName = new System.Windows.Forms.TextBox();
            this.button1 = new System.Windows.Forms.Button();
            this.txtDescriptionTW = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txtDescriptionUS = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.viewPanel);
            this.groupBox1.Controls.Add(this.splitter1);
            this.groupBox1.Controls.Add(this.treePanel);
            this.groupBox1.Location = new System.Drawing.Point(-2, 159);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(808, 355);
            this.groupBox1.TabIndex = 6;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "业务对象信息";
            // 
            // viewPanel
            // 
            this.viewPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.viewPanel.Location = new System.Drawing.Point(186, 17);
            this.viewPanel.Name = "viewPanel";
            this.viewPanel.Size = new System.Drawing.Size(619, 335);
            this.viewPanel.TabIndex = 1;
            // 
            // splitter1
            // 
            this.splitter1.Location = new System.Drawing.Point(183, 17);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(3, 335);
            this.splitter1.TabIndex = 4;
            this.splitter1.TabStop = false;
            // 
            // treePanel
            // 
            this.treePanel.Dock = System.Windows.Forms.DockStyle.Left;
            this.treePanel.Location = new System.Drawing.Point(3, 17);
            this.treePanel.Name = "treePanel";
            this.treePanel.Size = new System.Drawing.Size(180, 335);
            this.treePanel.TabIndex = 0;
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOk.Location = new System.Drawing.Point(710, 6);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(85, 23);
            this.btnOk.TabIndex = 7;
            this.btnOk.Text = "确定";
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(710, 32);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(85, 23);
            this.btnCancel.TabIndex = 8;
            this.btnCancel.Text = "取消";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(2, 54);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(77, 12);
            this.label7.TabIndex = 11;
            this.label7.Text = "业务对象名称";
            // 
            // txtProjectNo
            // 
            this.txtProjectNo.Location = new System.Drawing.Point(107, 2);
            this.txtProjectNo.Name = "txtProjectNo";
            this.txtProjectNo.ReadOnly = true;
            this.txtProjectNo.Size = new System.Drawing.Size(227, 21);
            this.txtProjectNo.TabIndex = 0;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(2, 4);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(53, 12);
            this.label5.TabIndex = 9;
            this.label5.Text = "项目编号";
            // 
            // txtSubNo
            // 
            this.txtSubNo.Location = new System.Drawing.Point(436, 2);
            this.txtSubNo.Name = "txtSubNo";
            this.txtSubNo.Size = new System.Drawing.Size(240, 21);
            this.txtSubNo.TabIndex = 1;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(356, 4);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(65, 12);
            this.label6.TabIndex = 13;
            this.label6.Text = "子产品编号";
            // 
            // txtBOID
            // 
            this.txtBOID.Location = new System.Drawing.Point(107, 26);
            this.txtBOID.Name = "txtBOID";
            this.txtBOID.ReadOnly = true;
            this.txtBOID.Size = new System.Drawing.Size(227, 21);
            this.txtBOID.TabIndex = 2;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(2, 28);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(65, 12);
            this.label4.TabIndex = 10;
            this.label4.Text = "业务对象ID";
            // 
            // txtDescription
            // 
            this.txtDescription.Location = new System.Drawing.Point(107, 78);
            this.txtDescription.Multiline = true;
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.Size = new System.Drawing.Size(569, 21);
            this.txtDescription.TabIndex = 5;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(2, 80);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(101, 12);
            this.label3.TabIndex = 12;
            this.label3.Text = "描述信息（简体）";
            // 
            // cbbEntity
            // 
            this.cbbEntity.Location = new System.Drawing.Point(436, 26);
            this.cbbEntity.Name = "cbbEntity";
            this.cbbEntity.Size = new System.Drawing.Size(240, 20);
            this.cbbEntity.TabIndex = 3;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(356, 28);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 12);
            this.label2.TabIndex = 14;
            this.label2.Text = "关键实体";
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(107, 52);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(569, 21);
            this.txtName.TabIndex = 4;
            this.txtName.TextChanged += new System.EventHandler(this.txtName_TextChanged);
            // 
            // button1
            // 
            this.button1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button1.Location = new System.Drawing.Point(710, 61);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(85, 23);
            this.button1.TabIndex = 15;
            this.button1.Text = "插入SQL...";
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // txtDescriptionTW
            // 
            this.txtDescriptionTW.Location = new System.Drawing.Point(107, 105);
            this.txtDescriptionTW.Multiline = true;
            this.txtDescriptionTW.Name = "txtDescriptionTW";
            this.txtDescriptionTW.Size = new System.Drawing.Size(569, 21);
            this.txtDescriptionTW.TabIndex = 16;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(2, 107);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(101, 12);
            this.label1.TabIndex = 17;
            this.label1.Text = "描述信息（繁體）";
            // 
            // txtDescriptionUS
            // 
            this.txtDescriptionUS.Location = new System.Drawing.Point(107, 132);
            this.txtDescriptionUS.Multiline = true;
            this.txtDescriptionUS.Name = "txtDescriptionUS";
            this.txtDescriptionUS.Size = new System.Drawing.Size(569, 21);
            this.txtDescriptionUS.TabIndex = 18;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(2, 134);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(107, 12);
            this.label8.TabIndex = 19;
            this.label8.Text = "描述信息(English)";
            // 
            // BOForm
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(804, 514);
            this.Controls.Add(this.txtDescriptionUS);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.txtDescriptionTW);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.txtProjectNo);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.txtSubNo);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.txtBOID);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txtDescription);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.cbbEntity);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Name = "BOForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "业务对象窗体";
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion

		/// <summary>
		/// 新建
		/// </summary>
		/// <param name="newBOID"></param>
		/// <param name="subNo"></param>
		public BOForm(string newBOID, string subNo)
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();
            // The project ID comes from the current context, not from the caller.
            _bo = new BusinessObject(newBOID, BizDAEContext.Current.ProjectID, subNo, "BO", "", "新建业务对象");

			this.Text = "新建业务对象:" + _bo.MetaID;

			this.InitCtrls();
		}

		/// <summary>
		/// 修改
		/// </summary>
		/// <param name="boID"></param>
		public BOForm(string boID)
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();

			// A null result for an unknown ID makes the constructor throw, so no form exists for a
			// deleted object.
			_bo = BizDAEContext.Current.ConfigProxy.GetBusinessObject(boID);            

			if(_bo == null)
			{
				throw new Exception(string.Format("业务对象:'{0}'不存在，可能已经被删除！", boID));
			}

			this.Text = "修改业务对象:" + _bo.MetaID ;

			this.InitCtrls();
		}

		/// <summary>
		/// Must run after InitializeComponent, because it adds controls to treePanel and viewPanel
		/// and binds the designer-created boxes.
		/// </summary>
		private void InitCtrls()
		{
			exploreTree = new BOExploreeTree(_bo);
			exploreTree.Name = "exploreTree";
			exploreTree.Dock = System.Windows.Forms.DockStyle.Fill;
			this.treePanel.Controls.Add(exploreTree);

			exploreView = new BOExploreeView(exploreTree);
			exploreView.Name = "exploreView";
			exploreView.Dock = System.Windows.Forms.DockStyle.Fill;
			this.viewPanel.Controls.Add(exploreView);

			// Each binding writes typed text back into the matching _bo property, and btnOk_Click
			// later validates and saves those properties.
			this.txtBOID.DataBindings.Add("Text", _bo, "MetaID");
			this.txtName.DataBindings.Add("Text", _bo, "Name");
			this.txtProjectNo.DataBindings.Add("Text", _bo, "ProjectNo");
			this.txtSubNo.DataBindings.Add("Text", _bo, "SubNo");
			this.txtDescription.DataBindings.Add("Text", _bo, "DescriptionCN");
			this.txtDescriptionTW.DataBindings.Add("Text", _bo, "DescriptionTW");
			this.txtDescriptionUS.DataBindings.Add("Text", _bo, "DescriptionUS");

			// The entity table is sorted by Name through its default view. The list shows Name and
			// stores MetaID, so SelectedValue maps onto _bo.EntityID.
			System.Data.DataTable dT = BizDAEContext.Current.ConfigProxy.GetAllEntityBaseInfo();
            dT.DefaultView.Sort = "Name";
            this.cbbEntity.DataSource = dT.DefaultView;
			this.cbbEntity.ValueMember = "MetaID";
            this.cbbEntity.DisplayMember = "Name";
			// If binding SelectedValue throws, the exception is swallowed and the combo box stays
			// unbound while the rest of the form works.
			try
			{
				this.cbbEntity.DataBindings.Add("SelectedValue", _bo, "EntityID");
			}
			catch{}

			// Editing is allowed only when the object belongs to the current project. Otherwise
			// the text boxes turn read-only and the combo box is disabled. The ID and project
			// number boxes are read-only in every case.
			bool o = BizDAEContext.Current.BeCurrentProject(_bo);
			txtName.ReadOnly = !o;
			txtSubNo.ReadOnly = !o;
			txtDescription.ReadOnly = !o;
            txtDescriptionTW.ReadOnly = !o;
            txtDescriptionUS.ReadOnly = !o;
			cbbEntity.Enabled = o;
		}

		/// <summary>
		/// 得到更新的业务对象数据
		/// </summary>
		/// <returns></returns>
		public BusinessObject GetUpdatedBO()
		{
			return _bo;
		}

		private void btnOk_Click(object sender, System.EventArgs e)
		{
			try
			{
                // Name is compared untrimmed, while the project and sub-product numbers are
                // trimmed first. So a sub-product number of only spaces is rejected.
                if (_bo.Name == "" || _bo.ProjectNo.Trim() == "" || _bo.SubNo.Trim() == "")
                {
                    MessageBox.Show("业务对象名称、项目编码、子产品编码不能够为空！");
                    return;
                }

                // The saved Description is the simplified-Chinese text. The traditional and
                // English texts stay in their own properties.
                _bo.Description = _bo.DescriptionCN;

				BizDAEContext.Current.ConfigProxy.UpdateBusinessObject(_bo);

				// DialogResult OK is set only after UpdateBusinessObject returns. On any exception
				// the dialog stays open and shows the full exception text.
				this.DialogResult = System.Windows.Forms.DialogResult.OK;
				this.Close();
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.ToString());
			}
		}

		/// <summary>
		/// Keeps the tree's top node caption in step with the name while it is typed. Errors are
		/// ignored.
		/// </summary>
		private void txtName_TextChanged(object sender, System.EventArgs e)
		{
			try
			{
				TreeNode topNode = exploreTree.TopNode;
				if(topNode != null)
				{
					topNode.Text = txtName.Text;
				}
			}
			catch{}
		}

		private void button1_Click(object sender, System.EventArgs e)
		{
			// Description is taken from the simplified-Chinese text, as it is on saving.
			this._bo.Description = this._bo.DescriptionCN;

			// The serialized object becomes the MetaInfo column. Every value has its single quotes
			// doubled, so a'b is written as 'a''b'.
			string metaInfo = this._bo.Serialize();
			string sql = "";

			// The script deletes any row with this MetaID before the insert, so running it twice
			// still leaves one row.
			sql += string.Format(@"/*******删除旧数据*********/
DELETE FROM BD_BusinessObjects WHERE MetaID='{0}' 

", this._bo.MetaID.Replace("'", "''"));

			sql += string.Format(@"/*******插入新数据*********/
INSERT INTO BD_BusinessObjects(MetaID,Name,ProjectNo,SubNo,MetaInfo,Description) 
VALUES('{0}','{1}','{2}','{3}','{4}','{5}')", this._bo.MetaID.Replace("'", "''"), this._bo.Name.Replace("'", "''"),
				this._bo.ProjectNo.Replace("'", "''"), this._bo.SubNo.Replace("'", "''"), metaInfo.Replace("'", "''"), this._bo.Description.Replace("'", "''"));


			// The script goes to LookInsertSqlForm in a modal dialog; this method itself runs
			// nothing against the database.
			LookInsertSqlForm lookSql = new LookInsertSqlForm();
			lookSql.Sql = sql;
			lookSql.ShowSqlScript();
			lookSql.ShowDialog();
		}
	}

	/// <summary>
	/// 产品节点
	/// </summary>
	public class ProductTreeNode : ExploreTreeNode
	{
		private string _subProductNo;

		public string SubProductNo
		{
			get
			{
				return _subProductNo;
			}
		}

		/// <summary>
		/// The base gets an empty text, which is then replaced. For example, sub-product "001"
		/// shows as 产品"001".
		/// </summary>
		public ProductTreeNode(string subProductNo) : base("")
		{
			this._subProductNo = subProductNo;

			this.ImageIndex = 5;
			this.SelectedImageIndex =5;

			this.Text = string.Format("产品\"{0}\"", SubProductNo);
		}

		/// <summary>
		/// Builds a new menu on each call, with one entry chosen by the parent node. Under a table
		/// top node it adds tables, under an entity top node it adds entities, and anywhere else it
		/// adds business objects.
		/// </summary>
		public override System.Windows.Forms.ContextMenu GetContextMenu()
		{
			ContextMenu cm = new ContextMenu();
			if(this.Parent is TableExploreTopNode)
			{
				MenuItem addTableItem = new MenuItem("添加物理表...");
				addTableItem.Click += new EventHandler(this.AddTableItem_Click);
				cm.MenuItems.Add(addTableItem);
			}
			else if(this.Parent is EntityExploreTopNode)
			{
				MenuItem addEntityItem = new MenuItem("添加实体...");
				addEntityItem.Click += new EventHandler(this.AddEntityItem_Click);
				cm.MenuItems.Add(addEntityItem);
			}
			else
			{
				MenuItem addBOItem = new MenuItem("添加业务对象...");
				addBOItem.Click += new EventHandler(this.AddBOItem_Click);
				cm.MenuItems.Add(addBOItem);
			}

			return cm;
		}

		private void AddTableItem_Click(object sender, System.EventArgs e)
		{
			// Each handler treats the owning tree as a BizDAEExploreTree and passes this node's
			// sub-product number to its explore view.
			BizDAEExploreTree explorTree = this.TreeView as BizDAEExploreTree;
			explorTree.ExploreView.AddTable(this.SubProductNo);
		}

		private void AddEntityItem_Click(object sender, System.EventArgs e)
		{
			BizDAEExploreTree explorTree = this.TreeView as BizDAEExploreTree;
			explorTree.ExploreView.AddEntity(this.SubProductNo);
		}

		private void AddBOItem_Click(object sender, System.EventArgs e)
		{
			BizDAEExploreTree explorTree = this.TreeView as BizDAEExploreTree;
			explorTree.ExploreView.AddBO(this.SubProductNo);
		}
	}
}

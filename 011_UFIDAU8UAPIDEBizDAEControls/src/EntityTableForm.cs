/*
 * A dialog that adds a physical-table reference to an entity, or edits the alias and type of an
 * existing one. The constructor used picks the mode: the two-argument form adds, the five-argument
 * form updates and keeps the starting alias. OnLoad fills the table and type lists and preselects
 * the passed values. The OK handler checks the input and then writes to the entity's BaseSetting.
 * It creates and registers a new PhysicsTableRef when adding, and changes the found ref in place
 * when updating.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using UFIDA.U8.UAP.Services.BizDAE.Elements;
using System.Data;

namespace UFIDA.U8.UAP.IDE.BizDAE.Controls
{
	/// <summary>
	/// EntityTableForm 的摘要说明。
	/// </summary>
	public class EntityTableForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox txtAlias;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.ComboBox cbbTables;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Button btnOk;
		private System.Windows.Forms.Button btnCancel;
		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Starts as MainTable, so in add mode the type list preselects MainTable unless the user
		/// changes it.
		/// </summary>
		private TableTypeEnum _tableType = TableTypeEnum.MainTable;
		private System.Windows.Forms.ComboBox cbbType;
		private System.Windows.Forms.Label label3;
		
		
		private bool _beUpdate;	//是否为更新
		
		private Entity _entity;	
		private DataTable _tableBaseInfos;  //所有可用的表基本信息

		/// <summary>
		/// The alias the ref is stored under before editing; the update path looks the ref up by
		/// this value because the user may have changed _alias.
		/// </summary>
		string _oldAlias;
		string _alias;
		string _tableId;
		string _tableName;


		public EntityTableForm(Entity entity,DataTable tableBaseInfos) 
		{			
			InitializeComponent();

			this._entity = entity;
			this._tableBaseInfos = tableBaseInfos;
			this._beUpdate = false;
		}

        /// <summary>
        /// Update mode: the table cannot be changed later (OnLoad disables its list), so tableId is
        /// only used to preselect the row.
        /// </summary>
        public EntityTableForm(Entity entity, DataTable tableBaseInfos, string alias,
           string tableId, TableTypeEnum tableType)
		{
			InitializeComponent();

			this._entity = entity;
			this._tableBaseInfos = tableBaseInfos;


			this._beUpdate = true;
			this._alias = alias;
			this._oldAlias = alias;
            this._tableId = tableId;
            this._tableType = tableType;
		}

        /// <summary> 
        /// 清理所有正在使用的资源。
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
        /// 设计器支持所需的方法 - 不要使用代码编辑器 
        /// 修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.txtAlias = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cbbTables = new System.Windows.Forms.ComboBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.cbbType = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(26, 32);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(79, 17);
            this.label1.TabIndex = 0;
            this.label1.Text = "物理表别名：";
            // 
            // txtAlias
            // 
            this.txtAlias.Location = new System.Drawing.Point(112, 32);
            this.txtAlias.Name = "txtAlias";
            this.txtAlias.Size = new System.Drawing.Size(184, 21);
            this.txtAlias.TabIndex = 1;
            this.txtAlias.Text = "";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(26, 70);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(48, 17);
            this.label2.TabIndex = 2;
            this.label2.Text = "物理表:";
            // 
            // cbbTables
            // 
            this.cbbTables.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbTables.Location = new System.Drawing.Point(112, 68);
            this.cbbTables.Name = "cbbTables";
            this.cbbTables.Size = new System.Drawing.Size(184, 20);
            this.cbbTables.TabIndex = 3;
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
                | System.Windows.Forms.AnchorStyles.Left) 
                | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.cbbType);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.cbbTables);
            this.groupBox1.Controls.Add(this.txtAlias);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Location = new System.Drawing.Point(0, 6);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(346, 150);
            this.groupBox1.TabIndex = 6;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "物理表设置";
            // 
            // cbbType
            // 
            this.cbbType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbType.Location = new System.Drawing.Point(112, 102);
            this.cbbType.Name = "cbbType";
            this.cbbType.Size = new System.Drawing.Size(184, 20);
            this.cbbType.TabIndex = 5;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(26, 104);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(35, 17);
            this.label3.TabIndex = 4;
            this.label3.Text = "类型:";
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOk.Location = new System.Drawing.Point(178, 160);
            this.btnOk.Name = "btnOk";
            this.btnOk.TabIndex = 7;
            this.btnOk.Text = "确定";
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(264, 160);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.TabIndex = 8;
            this.btnCancel.Text = "取消";
            // 
            // EntityTableForm
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(348, 186);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "EntityTableForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "实体表操作";
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion

        #region 重写父类方法
        protected override void OnLoad(EventArgs e)
        {
            if (this._beUpdate)
            {
                this.Text = "修改实体物理表引用";
            }
            else
            {
                this.Text = "添加实体物理表引用";
            }

            // The sort is set on the caller's DataTable view, so it stays on that table after the
            // dialog closes.
            this._tableBaseInfos.DefaultView.Sort = "Name asc";
            this.cbbTables.DataSource = this._tableBaseInfos.DefaultView;
            this.cbbTables.DisplayMember = "Name";
            // SelectedValue is taken from the MetaID column, which btnOk_Click later casts to
            // string.
            this.cbbTables.ValueMember = "MetaID";

            cbbType.Items.Add(TableTypeEnum.FactTable);
            cbbType.Items.Add(TableTypeEnum.MainTable);
            cbbType.Items.Add(TableTypeEnum.DimensionalityTable);

            this.txtAlias.Text = this._alias;
            // The table list is preselected only when an id was passed; in add mode it keeps the
            // list's default selection.
            if ((_tableId != null) && (_tableId.Trim() != ""))
            {
                this.cbbTables.SelectedValue = this._tableId;
            }

            this.cbbType.SelectedItem = this._tableType;

            if (this._beUpdate)
            {
                this.cbbTables.Enabled = false;
            }
        }
        #endregion

        #region 事件

        private void btnOk_Click(object sender, EventArgs e)
        {
            try 
            {

                    // Only an empty or all-whitespace alias is refused; a valid alias is stored as
                    // typed, with its spaces kept.
                    if (this.txtAlias.Text.Trim() == "")
                    {
                        MessageBox.Show("物理表引用别名不能够为空!","信息提示框",
                            MessageBoxButtons.OK,MessageBoxIcon.Stop);
                        return;
                    }

                    if (cbbTables.SelectedValue == null)
                    {
                        MessageBox.Show("物理表不能够为空!","信息提示框",
                            MessageBoxButtons.OK,MessageBoxIcon.Stop);
                        return;
                    }

                    // The cast expects MetaID values to be strings; any exception here is caught
                    // below and shown, and the dialog stays open.
                    this._tableId = (string)cbbTables.SelectedValue;
                    this._tableName = cbbTables.Text;
                    this._alias = txtAlias.Text;

                    this._tableType = (TableTypeEnum)cbbType.SelectedItem;
                    //绑定数据

                    if (this._beUpdate)
                    {
                        // If no ref has the old alias, the null dereference that follows is caught
                        // and shown. Only Alias and Type change; the table id stays as it was.
                        PhysicsTableRef tableRef = this._entity.BaseSetting.GetTableByAlias(_oldAlias);
                        tableRef.Alias = this._alias;
                        tableRef.Type = this._tableType;
                    }
                    else
                    {
                        //添加!
                        PhysicsTableRef tableRef = new PhysicsTableRef(
                                this._alias,
                                this._tableId,
                                this._tableName, this._tableType);
                        //ProjectID 直接从菜单命令上下文取
                        this._entity.BaseSetting.AddTable(tableRef, BizDAEContext.Current.ProjectID);
                    }

            
                    // Closing with OK is reached only after the entity was changed; on an
                    // exception neither line runs.
                    this.DialogResult = DialogResult.OK;
                    this.Close();


            }
            catch(Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        #endregion




	}
}

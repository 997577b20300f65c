/*
 * Shows the wizard's first step, where the user either creates a new report data source, giving a
 * query type, name and description, or opens an existing one. Each visibility change makes
 * ShowData copy the shared wizard context into the controls. On Next, rdCancelHandler checks a new
 * name, then UpdateData writes the choices back and builds the new business object on first use.
 * The context is found three parents up at the wizard control.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using UFIDA.U8.UAP.Services.BizDAE;
using UFIDA.U8.UAP.Services.BizDAE.Elements;

namespace UFIDA.U8.UAP.IDE.ReportDataGuide
{
	/// <summary>
	/// 欢迎控制项
	/// </summary>
	public class WelcomeCtrl : System.Windows.Forms.UserControl
	{
		private System.Windows.Forms.Label label1;
        private System.Windows.Forms.RadioButton cbUpdate;
    	/// <summary>
    	/// gbNew holds rdER, rdSQL and rdCustom, so those three form their own exclusive group,
    	/// apart from cbNew and cbUpdate, which sit directly on this control.
    	/// </summary>
    	private System.Windows.Forms.GroupBox gbNew;
		private System.Windows.Forms.RadioButton rdSQL;
		private System.Windows.Forms.RadioButton rdER;
		private System.Windows.Forms.RadioButton cbNew;
		private System.Windows.Forms.RadioButton rdCustom;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox tbName;
        private System.Windows.Forms.TextBox tbDescription;
        /// <summary> 
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.Container components = null;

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
            this.cbUpdate = new System.Windows.Forms.RadioButton();
            this.rdCustom = new System.Windows.Forms.RadioButton();
            this.rdER = new System.Windows.Forms.RadioButton();
            this.rdSQL = new System.Windows.Forms.RadioButton();
            this.cbNew = new System.Windows.Forms.RadioButton();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.tbName = new System.Windows.Forms.TextBox();
            this.tbDescription = new System.Windows.Forms.TextBox();
            this.gbNew = new System.Windows.Forms.GroupBox();
            this.gbNew.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.Location = new System.Drawing.Point(6, 10);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(660, 76);
            this.label1.TabIndex = 1;
            this.label1.Text = "欢迎使用报表数据向导！";
            // 
            // cbUpdate
            // 
            this.cbUpdate.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.cbUpdate.Location = new System.Drawing.Point(10, 288);
            this.cbUpdate.Name = "cbUpdate";
            this.cbUpdate.Size = new System.Drawing.Size(288, 79);
            this.cbUpdate.TabIndex = 9;
            this.cbUpdate.Text = "查看或者修改现有数据源";
            this.cbUpdate.CheckedChanged += new System.EventHandler(this.cbUpdate_CheckedChanged);
            // 
            // rdCustom
            // 
            this.rdCustom.Location = new System.Drawing.Point(271, 17);
            this.rdCustom.Name = "rdCustom";
            this.rdCustom.Size = new System.Drawing.Size(104, 24);
            this.rdCustom.TabIndex = 2;
            this.rdCustom.Text = "自定义查询";
            // 
            // rdER
            // 
            this.rdER.Location = new System.Drawing.Point(9, 17);
            this.rdER.Name = "rdER";
            this.rdER.Size = new System.Drawing.Size(104, 24);
            this.rdER.TabIndex = 0;
            this.rdER.Text = "实体关系查询";
            // 
            // rdSQL
            // 
            this.rdSQL.Location = new System.Drawing.Point(141, 17);
            this.rdSQL.Name = "rdSQL";
            this.rdSQL.Size = new System.Drawing.Size(104, 24);
            this.rdSQL.TabIndex = 1;
            this.rdSQL.Text = "SQL脚本查询";
            // 
            // cbNew
            // 
            this.cbNew.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.cbNew.Location = new System.Drawing.Point(10, 111);
            this.cbNew.Name = "cbNew";
            this.cbNew.Size = new System.Drawing.Size(220, 79);
            this.cbNew.TabIndex = 7;
            this.cbNew.Text = "新建报表数据源";
            this.cbNew.CheckedChanged += new System.EventHandler(this.cbNew_CheckedChanged);
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(23, 197);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(65, 12);
            this.label2.TabIndex = 10;
            this.label2.Text = "数据源类型";
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(23, 242);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(65, 12);
            this.label3.TabIndex = 11;
            this.label3.Text = "数据源名称";
            // 
            // label4
            // 
            this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(23, 287);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(65, 12);
            this.label4.TabIndex = 12;
            this.label4.Text = "数据源描述";
            // 
            // tbName
            // 
            this.tbName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tbName.Location = new System.Drawing.Point(104, 239);
            this.tbName.Name = "tbName";
            this.tbName.Size = new System.Drawing.Size(485, 21);
            this.tbName.TabIndex = 13;
            // 
            // tbDescription
            // 
            this.tbDescription.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tbDescription.Location = new System.Drawing.Point(104, 281);
            this.tbDescription.Name = "tbDescription";
            this.tbDescription.Size = new System.Drawing.Size(485, 21);
            this.tbDescription.TabIndex = 14;
            // 
            // gbNew
            // 
            this.gbNew.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.gbNew.Controls.Add(this.rdSQL);
            this.gbNew.Controls.Add(this.rdCustom);
            this.gbNew.Controls.Add(this.rdER);
            this.gbNew.Location = new System.Drawing.Point(104, 174);
            this.gbNew.Name = "gbNew";
            this.gbNew.Size = new System.Drawing.Size(485, 53);
            this.gbNew.TabIndex = 15;
            this.gbNew.TabStop = false;
            // 
            // WelcomeCtrl
            // 
            this.Controls.Add(this.gbNew);
            this.Controls.Add(this.tbDescription);
            this.Controls.Add(this.tbName);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cbUpdate);
            this.Controls.Add(this.cbNew);
            this.Controls.Add(this.label1);
            this.Name = "WelcomeCtrl";
            this.Size = new System.Drawing.Size(674, 394);
            this.gbNew.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
		#endregion

		public WelcomeCtrl()
		{
            InitializeComponent();
		}

        /// <summary>
        /// Only Next is hooked, so choices reach the context only when moving forward.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            if (this.Parent == null || this.Parent.Parent == null
                || this.Parent.Parent.Parent == null)
                return;
            RDGWizardControl rdg = this.Parent.Parent.Parent as RDGWizardControl;
            rdg.NextClick += new CancelEventHandler(rdCancelHandler); 
        }

        /// <summary>
        /// Fires on both showing and hiding, so the controls are reloaded from the context each
        /// time; before the control is parented, ShowData returns early.
        /// </summary>
        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);

            ShowData();
        }

        private void ShowData()
        {
            RDGContext context = this.GetRDGContext();
            if (context == null)
                return;

            // New is ticked only when not updating and new business objects are not forbidden.
            // Assigning Checked raises the CheckedChanged handlers below whenever the value
            // changes, so each assignment can also flip the other button.
            this.cbNew.Checked = 
                !context.BeUpdate && !context._forbidNewBO;//单据导入时屏蔽新增
            this.cbNew.Enabled = !context._forbidNewBO;
            // At most one of the three matches QueryType; if none does, all three stay unticked.
            this.rdER.Checked = context.QueryType == QueryTypeEnum.ERQuery;
            this.rdSQL.Checked = context.QueryType == QueryTypeEnum.SQLQuery;
            this.rdCustom.Checked = context.QueryType == QueryTypeEnum.CustomQuery;
            this.gbNew.Enabled = this.cbNew.Checked;
            this.tbName.Enabled = this.cbNew.Checked;
            this.tbDescription.Enabled = this.cbNew.Checked;
            this.cbUpdate.Checked = context.BeUpdate;
            this.cbUpdate.Enabled = !context._forbidNewBO;//单据导入时屏蔽新增
            //新增
            if (this.cbNew.Checked && context.NewBO != null)
            {
                tbName.Text = context.NewBO.Name;
                tbDescription.Text = context.NewBO.Description;
            }
        }

        private void UpdateData()
        {
            RDGContext context = this.GetRDGContext();

            context.BeUpdate = cbUpdate.Checked;

            // If no type radio is ticked, QueryType keeps its previous value.
            if (this.rdER.Checked)
                context.QueryType = QueryTypeEnum.ERQuery;
            if (this.rdSQL.Checked)
                context.QueryType = QueryTypeEnum.SQLQuery;
            if (this.rdCustom.Checked)
                context.QueryType = QueryTypeEnum.CustomQuery;

            if (!context.BeUpdate)
                this.InitNewBO();
        }

        private RDGContext GetRDGContext()
        {
            if (this.Parent == null || this.Parent.Parent == null
                || this.Parent.Parent.Parent == null)
                return null;
            RDGWizardControl rdg = this.Parent.Parent.Parent as RDGWizardControl;

            return rdg.Context;
        }

        /// <summary>
        /// Builds the business object once, with a fresh Guid ID, the context's project and product
        /// numbers, trimmed name and description, and one query function holding an ER, an SQL and
        /// a custom query setting, each with result table DataTable1. Later calls only refresh name
        /// and description, so the same object and its settings are kept across visits.
        /// </summary>
        private void InitNewBO()
        {
            RDGContext context = this.GetRDGContext();

            if (context.NewBO == null)
            {
                BusinessObject bo = new BusinessObject(Guid.NewGuid().ToString(),
                    context.ProjectNo, context.ProductNo, this.tbName.Text.Trim(), "", this.tbDescription.Text.Trim());
                QueryFunction qFun = new QueryFunction(context.NewFuncName, "查询功能");
                bo.Functions.Add(qFun);

                ERQuerySetting erqry = new ERQuerySetting("ERQuery1", "实体关系查询");
                erqry.QueryResultTable.Name = "DataTable1";
                qFun.QuerySettings.Add(erqry);
                SQLQuerySetting sqlqry = new SQLQuerySetting("SQLQuery1",
                    new SQLScript(), "直接输入SQL脚本进行数据查询处理!");
                sqlqry.QueryResultTable.Name = "DataTable1";
                qFun.QuerySettings.Add(sqlqry);
                CustomQuerySetting customqry = new CustomQuerySetting(
                    "CustomQuery1", "Com", "", "设置自定义数据查询服务信息!");
                customqry.QueryResultTable.Name = "DataTable1";
                qFun.QuerySettings.Add(customqry);


                context.NewBO = bo;
            }
            else
            {
                context.NewBO.Name = this.tbName.Text.Trim();
                context.NewBO.Description = this.tbDescription.Text.Trim();
            }
        }

        /// <summary>
        /// Runs only while this page is current. For a new source, a blank trimmed name or one the
        /// config proxy already contains shows a message and cancels the move; otherwise the
        /// choices are saved.
        /// </summary>
        private void rdCancelHandler(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if (this.Parent == null || this.Parent.Parent == null
				|| this.Parent.Parent.Parent == null)
				return;
			RDGWizardControl rdg = this.Parent.Parent.Parent as RDGWizardControl;
			if (rdg.WizardPages[rdg.SelectedIndex] != this.Parent)//不进行处理
				return;

			if (this.cbNew.Checked)
			{
				//检查数据源新名称
				if (this.tbName.Text.Trim() == "")
				{
					MessageBox.Show("数据源名称不能为空！", "", 
                        MessageBoxButtons.OK, MessageBoxIcon.Information);
					e.Cancel = true;
					return;
				}
				RDGContext context = this.GetRDGContext();
				if (UFIDA.U8.UAP.IDE.BizDAE.BizDAEContext.Current.ConfigProxy.ContainsBusinessObject(tbName.Text.Trim(), ""))
				{
					MessageBox.Show("数据源名称已经存在！", "", 
                        MessageBoxButtons.OK, MessageBoxIcon.Information);
					e.Cancel = true;
					return;
				}
			}
			    
			this.UpdateData();
		}
		#region 选择更新或者新建
        /// <summary>
        /// Keeps the two buttons opposite and enables the type, name and description inputs only
        /// for a new source. Setting cbUpdate raises its handler, which gives cbNew the value it
        /// already has, so no further event follows.
        /// </summary>
        private void cbNew_CheckedChanged(object sender, System.EventArgs e)
        {
            this.cbUpdate.Checked = !this.cbNew.Checked;
            this.gbNew.Enabled = this.cbNew.Checked;
            this.tbName.Enabled = this.cbNew.Checked;
            this.tbDescription.Enabled = this.cbNew.Checked;
        }

        /// <summary>
        /// Mirror of cbNew_CheckedChanged, driven from the update button.
        /// </summary>
        private void cbUpdate_CheckedChanged(object sender, System.EventArgs e)
        {
            this.cbNew.Checked = !this.cbUpdate.Checked;
            this.gbNew.Enabled = this.cbNew.Checked;
            this.tbName.Enabled = this.cbNew.Checked;
            this.tbDescription.Enabled = this.cbNew.Checked;
        }
		#endregion

	}
}

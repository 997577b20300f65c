namespace UFIDA.U8.UAP.IDE.BizDAE.Controls
{
	partial class CustomQueryCtrl
	{
		private System.Windows.Forms.TextBox txtQueryName;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.TextBox txtDescription;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox txtResultTableName;
		private System.Windows.Forms.Label label2;
		public System.Windows.Forms.Button btnOk;
		public System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.TabPage tpSql;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.TabPage tpColumns;
		protected System.Windows.Forms.TabControl tabControl1;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.TextBox txtTypeInfo;
		private System.Windows.Forms.ComboBox cbbDllType;
		private System.Windows.Forms.DataGridView dgColumns;
		protected System.Windows.Forms.Panel panel1;
		protected System.Windows.Forms.Panel panel2;
		protected System.Windows.Forms.TabPage tpFilters;
		private System.Windows.Forms.DataGridView dgFilters;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.TextBox txtDescriptionUS;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.TextBox txtDescriptionTW;
		private System.ComponentModel.Container components = null;

		protected override void Dispose(bool disposing)
		{
			if(disposing && components!=null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.txtQueryName=new System.Windows.Forms.TextBox();
			this.label3=new System.Windows.Forms.Label();
			this.txtDescription=new System.Windows.Forms.TextBox();
			this.label1=new System.Windows.Forms.Label();
			this.txtResultTableName=new System.Windows.Forms.TextBox();
			this.label2=new System.Windows.Forms.Label();
			this.btnOk=new System.Windows.Forms.Button();
			this.btnCancel=new System.Windows.Forms.Button();
			this.tpSql=new System.Windows.Forms.TabPage();
			this.cbbDllType=new System.Windows.Forms.ComboBox();
			this.label4=new System.Windows.Forms.Label();
			this.txtTypeInfo=new System.Windows.Forms.TextBox();
			this.label5=new System.Windows.Forms.Label();
			this.tpColumns=new System.Windows.Forms.TabPage();
			this.dgColumns=new System.Windows.Forms.DataGridView();
			this.tabControl1=new System.Windows.Forms.TabControl();
			this.tpFilters=new System.Windows.Forms.TabPage();
			this.dgFilters=new System.Windows.Forms.DataGridView();
			this.panel1=new System.Windows.Forms.Panel();
			this.panel2=new System.Windows.Forms.Panel();
			this.label6=new System.Windows.Forms.Label();
			this.txtDescriptionTW=new System.Windows.Forms.TextBox();
			this.label7=new System.Windows.Forms.Label();
			this.txtDescriptionUS=new System.Windows.Forms.TextBox();
			this.tpSql.SuspendLayout();
			this.tpColumns.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgColumns)).BeginInit();
			this.tabControl1.SuspendLayout();
			this.tpFilters.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgFilters)).BeginInit();
			this.panel1.SuspendLayout();
			this.panel2.SuspendLayout();
			this.SuspendLayout();
			// 
			// txtQueryName
			// 
			this.txtQueryName.Location=new System.Drawing.Point(112,9);
			this.txtQueryName.Name="txtQueryName";
			this.txtQueryName.Size=new System.Drawing.Size(164,21);
			this.txtQueryName.TabIndex=0;
			// 
			// label3
			// 
			this.label3.AutoSize=true;
			this.label3.Location=new System.Drawing.Point(2,12);
			this.label3.Name="label3";
			this.label3.Size=new System.Drawing.Size(53,12);
			this.label3.TabIndex=6;
			this.label3.Text="查询名称";
			// 
			// txtDescription
			// 
			this.txtDescription.Location=new System.Drawing.Point(112,38);
			this.txtDescription.Name="txtDescription";
			this.txtDescription.Size=new System.Drawing.Size(424,21);
			this.txtDescription.TabIndex=2;
			// 
			// label1
			// 
			this.label1.AutoSize=true;
			this.label1.Location=new System.Drawing.Point(2,40);
			this.label1.Name="label1";
			this.label1.Size=new System.Drawing.Size(101,12);
			this.label1.TabIndex=7;
			this.label1.Text="描述信息（简体）";
			// 
			// txtResultTableName
			// 
			this.txtResultTableName.Location=new System.Drawing.Point(377,10);
			this.txtResultTableName.Name="txtResultTableName";
			this.txtResultTableName.Size=new System.Drawing.Size(159,21);
			this.txtResultTableName.TabIndex=1;
			// 
			// label2
			// 
			this.label2.AutoSize=true;
			this.label2.Location=new System.Drawing.Point(282,13);
			this.label2.Name="label2";
			this.label2.Size=new System.Drawing.Size(89,12);
			this.label2.TabIndex=12;
			this.label2.Text="结果数据表名称";
			// 
			// btnOk
			// 
			this.btnOk.Anchor=((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top|System.Windows.Forms.AnchorStyles.Right)));
			this.btnOk.Location=new System.Drawing.Point(551,10);
			this.btnOk.Name="btnOk";
			this.btnOk.Size=new System.Drawing.Size(75,23);
			this.btnOk.TabIndex=4;
			this.btnOk.Text="确定";
			this.btnOk.Visible=false;
			this.btnOk.Click+=new System.EventHandler(this.btnOk_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor=((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top|System.Windows.Forms.AnchorStyles.Right)));
			this.btnCancel.Location=new System.Drawing.Point(551,36);
			this.btnCancel.Name="btnCancel";
			this.btnCancel.Size=new System.Drawing.Size(75,23);
			this.btnCancel.TabIndex=5;
			this.btnCancel.Text="取消";
			this.btnCancel.Visible=false;
			this.btnCancel.Click+=new System.EventHandler(this.btnCancel_Click);
			// 
			// tpSql
			// 
			this.tpSql.Controls.Add(this.cbbDllType);
			this.tpSql.Controls.Add(this.label4);
			this.tpSql.Controls.Add(this.txtTypeInfo);
			this.tpSql.Controls.Add(this.label5);
			this.tpSql.Location=new System.Drawing.Point(4,21);
			this.tpSql.Name="tpSql";
			this.tpSql.Size=new System.Drawing.Size(626,238);
			this.tpSql.TabIndex=1;
			this.tpSql.Text="自定义类型设置";
			this.tpSql.UseVisualStyleBackColor=true;
			// 
			// cbbDllType
			// 
			this.cbbDllType.Items.AddRange(new object[] {
				"DotNet",
				"Com"});
			this.cbbDllType.Location=new System.Drawing.Point(148,10);
			this.cbbDllType.Name="cbbDllType";
			this.cbbDllType.Size=new System.Drawing.Size(160,20);
			this.cbbDllType.TabIndex=4;
			// 
			// label4
			// 
			this.label4.AutoSize=true;
			this.label4.Location=new System.Drawing.Point(6,38);
			this.label4.Name="label4";
			this.label4.Size=new System.Drawing.Size(125,12);
			this.label4.TabIndex=3;
			this.label4.Text="数据源服务类型信息：";
			// 
			// txtTypeInfo
			// 
			this.txtTypeInfo.Anchor=((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top|System.Windows.Forms.AnchorStyles.Bottom)
				|System.Windows.Forms.AnchorStyles.Left)
				|System.Windows.Forms.AnchorStyles.Right)));
			this.txtTypeInfo.Location=new System.Drawing.Point(4,60);
			this.txtTypeInfo.Multiline=true;
			this.txtTypeInfo.Name="txtTypeInfo";
			this.txtTypeInfo.Size=new System.Drawing.Size(618,175);
			this.txtTypeInfo.TabIndex=2;
			// 
			// label5
			// 
			this.label5.AutoSize=true;
			this.label5.Location=new System.Drawing.Point(6,10);
			this.label5.Name="label5";
			this.label5.Size=new System.Drawing.Size(125,12);
			this.label5.TabIndex=0;
			this.label5.Text="数据源服务组件类型：";
			// 
			// tpColumns
			// 
			this.tpColumns.Controls.Add(this.dgColumns);
			this.tpColumns.Location=new System.Drawing.Point(4,21);
			this.tpColumns.Name="tpColumns";
			this.tpColumns.Size=new System.Drawing.Size(626,238);
			this.tpColumns.TabIndex=0;
			this.tpColumns.Text="查询结果列";
			this.tpColumns.UseVisualStyleBackColor=true;
			// 
			// dgColumns
			// 
			this.dgColumns.ColumnHeadersHeightSizeMode=System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgColumns.Dock=System.Windows.Forms.DockStyle.Fill;
			this.dgColumns.Location=new System.Drawing.Point(0,0);
			this.dgColumns.Name="dgColumns";
			this.dgColumns.RowTemplate.Height=23;
			this.dgColumns.Size=new System.Drawing.Size(626,238);
			this.dgColumns.TabIndex=0;
			// 
			// tabControl1
			// 
			this.tabControl1.Controls.Add(this.tpSql);
			this.tabControl1.Controls.Add(this.tpColumns);
			this.tabControl1.Controls.Add(this.tpFilters);
			this.tabControl1.Dock=System.Windows.Forms.DockStyle.Fill;
			this.tabControl1.ItemSize=new System.Drawing.Size(84,17);
			this.tabControl1.Location=new System.Drawing.Point(0,0);
			this.tabControl1.Name="tabControl1";
			this.tabControl1.SelectedIndex=0;
			this.tabControl1.Size=new System.Drawing.Size(634,263);
			this.tabControl1.TabIndex=3;
			// 
			// tpFilters
			// 
			this.tpFilters.Controls.Add(this.dgFilters);
			this.tpFilters.Location=new System.Drawing.Point(4,21);
			this.tpFilters.Name="tpFilters";
			this.tpFilters.Size=new System.Drawing.Size(626,238);
			this.tpFilters.TabIndex=2;
			this.tpFilters.Text="过滤条件设置";
			this.tpFilters.UseVisualStyleBackColor=true;
			// 
			// dgFilters
			// 
			this.dgFilters.ColumnHeadersHeightSizeMode=System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgFilters.Dock=System.Windows.Forms.DockStyle.Fill;
			this.dgFilters.Location=new System.Drawing.Point(0,0);
			this.dgFilters.Name="dgFilters";
			this.dgFilters.RowTemplate.Height=23;
			this.dgFilters.Size=new System.Drawing.Size(626,238);
			this.dgFilters.TabIndex=1;
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.label7);
			this.panel1.Controls.Add(this.txtDescriptionUS);
			this.panel1.Controls.Add(this.label6);
			this.panel1.Controls.Add(this.txtDescriptionTW);
			this.panel1.Controls.Add(this.txtQueryName);
			this.panel1.Controls.Add(this.btnCancel);
			this.panel1.Controls.Add(this.label2);
			this.panel1.Controls.Add(this.btnOk);
			this.panel1.Controls.Add(this.txtResultTableName);
			this.panel1.Controls.Add(this.label1);
			this.panel1.Controls.Add(this.txtDescription);
			this.panel1.Controls.Add(this.label3);
			this.panel1.Dock=System.Windows.Forms.DockStyle.Top;
			this.panel1.Location=new System.Drawing.Point(0,0);
			this.panel1.Name="panel1";
			this.panel1.Size=new System.Drawing.Size(634,121);
			this.panel1.TabIndex=13;
			// 
			// panel2
			// 
			this.panel2.Controls.Add(this.tabControl1);
			this.panel2.Dock=System.Windows.Forms.DockStyle.Fill;
			this.panel2.Location=new System.Drawing.Point(0,121);
			this.panel2.Name="panel2";
			this.panel2.Size=new System.Drawing.Size(634,263);
			this.panel2.TabIndex=14;
			// 
			// label6
			// 
			this.label6.AutoSize=true;
			this.label6.Location=new System.Drawing.Point(2,67);
			this.label6.Name="label6";
			this.label6.Size=new System.Drawing.Size(101,12);
			this.label6.TabIndex=14;
			this.label6.Text="描述信息（繁體）";
			// 
			// txtDescriptionTW
			// 
			this.txtDescriptionTW.Location=new System.Drawing.Point(112,65);
			this.txtDescriptionTW.Name="txtDescriptionTW";
			this.txtDescriptionTW.Size=new System.Drawing.Size(424,21);
			this.txtDescriptionTW.TabIndex=13;
			// 
			// label7
			// 
			this.label7.AutoSize=true;
			this.label7.Location=new System.Drawing.Point(2,94);
			this.label7.Name="label7";
			this.label7.Size=new System.Drawing.Size(107,12);
			this.label7.TabIndex=16;
			this.label7.Text="描述信息(English)";
			// 
			// txtDescriptionUS
			// 
			this.txtDescriptionUS.Location=new System.Drawing.Point(112,92);
			this.txtDescriptionUS.Name="txtDescriptionUS";
			this.txtDescriptionUS.Size=new System.Drawing.Size(424,21);
			this.txtDescriptionUS.TabIndex=15;
			// 
			// CustomQueryCtrl
			// 
			this.Controls.Add(this.panel2);
			this.Controls.Add(this.panel1);
			this.Name="CustomQueryCtrl";
			this.Size=new System.Drawing.Size(634,384);
			this.tpSql.ResumeLayout(false);
			this.tpSql.PerformLayout();
			this.tpColumns.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dgColumns)).EndInit();
			this.tabControl1.ResumeLayout(false);
			this.tpFilters.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dgFilters)).EndInit();
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.panel2.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}

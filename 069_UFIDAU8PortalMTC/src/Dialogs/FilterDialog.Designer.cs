namespace UFIDA.U8.Portal.MTC.Dialogs
{
    partial class FilterDialog
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FilterDialog));
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.dtpEnder = new SelsaRo.U8.Framework.DateTimePicker.DateTimePicker();
            this.dtpStarter = new SelsaRo.U8.Framework.DateTimePicker.DateTimePicker();
            this.cbState = new System.Windows.Forms.CheckBox();
            this.cbbStateLink = new System.Windows.Forms.ComboBox();
            this.cbbStateVal = new System.Windows.Forms.ComboBox();
            this.cbbStateOpr = new System.Windows.Forms.ComboBox();
            this.btnSource = new System.Windows.Forms.Button();
            this.txtSource = new System.Windows.Forms.TextBox();
            this.cbSource = new System.Windows.Forms.CheckBox();
            this.cbbSourceLink = new System.Windows.Forms.ComboBox();
            this.cbbSourceOpr = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtTitle = new System.Windows.Forms.TextBox();
            this.btnSender = new System.Windows.Forms.Button();
            this.txtSenders = new System.Windows.Forms.TextBox();
            this.btnMsgType = new System.Windows.Forms.Button();
            this.txtMsgTypes = new System.Windows.Forms.TextBox();
            this.cbTitle = new System.Windows.Forms.CheckBox();
            this.cbSendTime = new System.Windows.Forms.CheckBox();
            this.cbSender = new System.Windows.Forms.CheckBox();
            this.cbMsgType = new System.Windows.Forms.CheckBox();
            this.cbUrgent = new System.Windows.Forms.CheckBox();
            this.cbbTitleOpr = new System.Windows.Forms.ComboBox();
            this.cbbSendTimeLink = new System.Windows.Forms.ComboBox();
            this.cbbSenderLink = new System.Windows.Forms.ComboBox();
            this.cbbSenderOpr = new System.Windows.Forms.ComboBox();
            this.cbbMsgTypeLink = new System.Windows.Forms.ComboBox();
            this.cbbMsgTypeOpr = new System.Windows.Forms.ComboBox();
            this.cbbUrgentLink = new System.Windows.Forms.ComboBox();
            this.cbbUrgentVal = new System.Windows.Forms.ComboBox();
            this.cbbUrgentOpr = new System.Windows.Forms.ComboBox();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnOk
            // 
            resources.ApplyResources(this.btnOk, "btnOk");
            this.btnOk.Name = "btnOk";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Controls.Add(this.dtpEnder);
            this.groupBox1.Controls.Add(this.dtpStarter);
            this.groupBox1.Controls.Add(this.cbState);
            this.groupBox1.Controls.Add(this.cbbStateLink);
            this.groupBox1.Controls.Add(this.cbbStateVal);
            this.groupBox1.Controls.Add(this.cbbStateOpr);
            this.groupBox1.Controls.Add(this.btnSource);
            this.groupBox1.Controls.Add(this.txtSource);
            this.groupBox1.Controls.Add(this.cbSource);
            this.groupBox1.Controls.Add(this.cbbSourceLink);
            this.groupBox1.Controls.Add(this.cbbSourceOpr);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.txtTitle);
            this.groupBox1.Controls.Add(this.btnSender);
            this.groupBox1.Controls.Add(this.txtSenders);
            this.groupBox1.Controls.Add(this.btnMsgType);
            this.groupBox1.Controls.Add(this.txtMsgTypes);
            this.groupBox1.Controls.Add(this.cbTitle);
            this.groupBox1.Controls.Add(this.cbSendTime);
            this.groupBox1.Controls.Add(this.cbSender);
            this.groupBox1.Controls.Add(this.cbMsgType);
            this.groupBox1.Controls.Add(this.cbUrgent);
            this.groupBox1.Controls.Add(this.cbbTitleOpr);
            this.groupBox1.Controls.Add(this.cbbSendTimeLink);
            this.groupBox1.Controls.Add(this.cbbSenderLink);
            this.groupBox1.Controls.Add(this.cbbSenderOpr);
            this.groupBox1.Controls.Add(this.cbbMsgTypeLink);
            this.groupBox1.Controls.Add(this.cbbMsgTypeOpr);
            this.groupBox1.Controls.Add(this.cbbUrgentLink);
            this.groupBox1.Controls.Add(this.cbbUrgentVal);
            this.groupBox1.Controls.Add(this.cbbUrgentOpr);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // dtpEnder
            // 
            resources.ApplyResources(this.dtpEnder, "dtpEnder");
            this.dtpEnder.BackColor = System.Drawing.Color.White;
            this.dtpEnder.CalendarFont = null;
            this.dtpEnder.CalendarForeColor = System.Drawing.SystemColors.ControlText;
            this.dtpEnder.CalendarMonthBackground = System.Drawing.SystemColors.Window;
            this.dtpEnder.CalendarTitleBackColor = System.Drawing.SystemColors.ActiveCaption;
            this.dtpEnder.CalendarTitleForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.dtpEnder.CalendarTrailingForeColor = System.Drawing.SystemColors.GrayText;
            this.dtpEnder.CustomFormat = "yyyy-MM-dd";
            this.dtpEnder.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpEnder.Name = "dtpEnder";
            // 
            // dtpStarter
            // 
            resources.ApplyResources(this.dtpStarter, "dtpStarter");
            this.dtpStarter.BackColor = System.Drawing.Color.White;
            this.dtpStarter.CalendarFont = null;
            this.dtpStarter.CalendarForeColor = System.Drawing.SystemColors.ControlText;
            this.dtpStarter.CalendarMonthBackground = System.Drawing.SystemColors.Window;
            this.dtpStarter.CalendarTitleBackColor = System.Drawing.SystemColors.ActiveCaption;
            this.dtpStarter.CalendarTitleForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.dtpStarter.CalendarTrailingForeColor = System.Drawing.SystemColors.GrayText;
            this.dtpStarter.CustomFormat = "yyyy-MM-dd";
            this.dtpStarter.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpStarter.Name = "dtpStarter";
            // 
            // cbState
            // 
            resources.ApplyResources(this.cbState, "cbState");
            this.cbState.Checked = true;
            this.cbState.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbState.Name = "cbState";
            this.cbState.UseVisualStyleBackColor = true;
            // 
            // cbbStateLink
            // 
            resources.ApplyResources(this.cbbStateLink, "cbbStateLink");
            this.cbbStateLink.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbStateLink.FormattingEnabled = true;
            this.cbbStateLink.Items.AddRange(new object[] {
            resources.GetString("cbbStateLink.Items"),
            resources.GetString("cbbStateLink.Items1")});
            this.cbbStateLink.Name = "cbbStateLink";
            // 
            // cbbStateVal
            // 
            resources.ApplyResources(this.cbbStateVal, "cbbStateVal");
            this.cbbStateVal.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbStateVal.FormattingEnabled = true;
            this.cbbStateVal.Items.AddRange(new object[] {
            resources.GetString("cbbStateVal.Items"),
            resources.GetString("cbbStateVal.Items1")});
            this.cbbStateVal.Name = "cbbStateVal";
            // 
            // cbbStateOpr
            // 
            resources.ApplyResources(this.cbbStateOpr, "cbbStateOpr");
            this.cbbStateOpr.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbStateOpr.FormattingEnabled = true;
            this.cbbStateOpr.Name = "cbbStateOpr";
            // 
            // btnSource
            // 
            resources.ApplyResources(this.btnSource, "btnSource");
            this.btnSource.Name = "btnSource";
            this.btnSource.UseVisualStyleBackColor = true;
            this.btnSource.Click += new System.EventHandler(this.btnSource_Click);
            // 
            // txtSource
            // 
            resources.ApplyResources(this.txtSource, "txtSource");
            this.txtSource.Name = "txtSource";
            this.txtSource.ReadOnly = true;
            // 
            // cbSource
            // 
            resources.ApplyResources(this.cbSource, "cbSource");
            this.cbSource.Checked = true;
            this.cbSource.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbSource.Name = "cbSource";
            this.cbSource.UseVisualStyleBackColor = true;
            // 
            // cbbSourceLink
            // 
            resources.ApplyResources(this.cbbSourceLink, "cbbSourceLink");
            this.cbbSourceLink.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbSourceLink.FormattingEnabled = true;
            this.cbbSourceLink.Items.AddRange(new object[] {
            resources.GetString("cbbSourceLink.Items"),
            resources.GetString("cbbSourceLink.Items1")});
            this.cbbSourceLink.Name = "cbbSourceLink";
            // 
            // cbbSourceOpr
            // 
            resources.ApplyResources(this.cbbSourceOpr, "cbbSourceOpr");
            this.cbbSourceOpr.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbSourceOpr.FormattingEnabled = true;
            this.cbbSourceOpr.Items.AddRange(new object[] {
            resources.GetString("cbbSourceOpr.Items"),
            resources.GetString("cbbSourceOpr.Items1")});
            this.cbbSourceOpr.Name = "cbbSourceOpr";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // txtTitle
            // 
            resources.ApplyResources(this.txtTitle, "txtTitle");
            this.txtTitle.Name = "txtTitle";
            this.txtTitle.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtTitle_KeyDown);
            // 
            // btnSender
            // 
            resources.ApplyResources(this.btnSender, "btnSender");
            this.btnSender.Name = "btnSender";
            this.btnSender.UseVisualStyleBackColor = true;
            this.btnSender.Click += new System.EventHandler(this.btnSender_Click);
            // 
            // txtSenders
            // 
            resources.ApplyResources(this.txtSenders, "txtSenders");
            this.txtSenders.Name = "txtSenders";
            this.txtSenders.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSenders_KeyDown);
            // 
            // btnMsgType
            // 
            resources.ApplyResources(this.btnMsgType, "btnMsgType");
            this.btnMsgType.Name = "btnMsgType";
            this.btnMsgType.UseVisualStyleBackColor = true;
            this.btnMsgType.Click += new System.EventHandler(this.btnMsgType_Click);
            // 
            // txtMsgTypes
            // 
            resources.ApplyResources(this.txtMsgTypes, "txtMsgTypes");
            this.txtMsgTypes.Name = "txtMsgTypes";
            this.txtMsgTypes.ReadOnly = true;
            // 
            // cbTitle
            // 
            resources.ApplyResources(this.cbTitle, "cbTitle");
            this.cbTitle.Checked = true;
            this.cbTitle.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbTitle.Name = "cbTitle";
            this.cbTitle.UseVisualStyleBackColor = true;
            // 
            // cbSendTime
            // 
            resources.ApplyResources(this.cbSendTime, "cbSendTime");
            this.cbSendTime.Checked = true;
            this.cbSendTime.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbSendTime.Name = "cbSendTime";
            this.cbSendTime.UseVisualStyleBackColor = true;
            // 
            // cbSender
            // 
            resources.ApplyResources(this.cbSender, "cbSender");
            this.cbSender.Checked = true;
            this.cbSender.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbSender.Name = "cbSender";
            this.cbSender.UseVisualStyleBackColor = true;
            // 
            // cbMsgType
            // 
            resources.ApplyResources(this.cbMsgType, "cbMsgType");
            this.cbMsgType.Checked = true;
            this.cbMsgType.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbMsgType.Name = "cbMsgType";
            this.cbMsgType.UseVisualStyleBackColor = true;
            // 
            // cbUrgent
            // 
            resources.ApplyResources(this.cbUrgent, "cbUrgent");
            this.cbUrgent.Checked = true;
            this.cbUrgent.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbUrgent.Name = "cbUrgent";
            this.cbUrgent.UseVisualStyleBackColor = true;
            // 
            // cbbTitleOpr
            // 
            resources.ApplyResources(this.cbbTitleOpr, "cbbTitleOpr");
            this.cbbTitleOpr.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbTitleOpr.FormattingEnabled = true;
            this.cbbTitleOpr.Items.AddRange(new object[] {
            resources.GetString("cbbTitleOpr.Items"),
            resources.GetString("cbbTitleOpr.Items1")});
            this.cbbTitleOpr.Name = "cbbTitleOpr";
            // 
            // cbbSendTimeLink
            // 
            resources.ApplyResources(this.cbbSendTimeLink, "cbbSendTimeLink");
            this.cbbSendTimeLink.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbSendTimeLink.FormattingEnabled = true;
            this.cbbSendTimeLink.Items.AddRange(new object[] {
            resources.GetString("cbbSendTimeLink.Items"),
            resources.GetString("cbbSendTimeLink.Items1")});
            this.cbbSendTimeLink.Name = "cbbSendTimeLink";
            // 
            // cbbSenderLink
            // 
            resources.ApplyResources(this.cbbSenderLink, "cbbSenderLink");
            this.cbbSenderLink.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbSenderLink.FormattingEnabled = true;
            this.cbbSenderLink.Items.AddRange(new object[] {
            resources.GetString("cbbSenderLink.Items"),
            resources.GetString("cbbSenderLink.Items1")});
            this.cbbSenderLink.Name = "cbbSenderLink";
            // 
            // cbbSenderOpr
            // 
            resources.ApplyResources(this.cbbSenderOpr, "cbbSenderOpr");
            this.cbbSenderOpr.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbSenderOpr.FormattingEnabled = true;
            this.cbbSenderOpr.Items.AddRange(new object[] {
            resources.GetString("cbbSenderOpr.Items"),
            resources.GetString("cbbSenderOpr.Items1")});
            this.cbbSenderOpr.Name = "cbbSenderOpr";
            // 
            // cbbMsgTypeLink
            // 
            resources.ApplyResources(this.cbbMsgTypeLink, "cbbMsgTypeLink");
            this.cbbMsgTypeLink.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbMsgTypeLink.FormattingEnabled = true;
            this.cbbMsgTypeLink.Items.AddRange(new object[] {
            resources.GetString("cbbMsgTypeLink.Items"),
            resources.GetString("cbbMsgTypeLink.Items1")});
            this.cbbMsgTypeLink.Name = "cbbMsgTypeLink";
            // 
            // cbbMsgTypeOpr
            // 
            resources.ApplyResources(this.cbbMsgTypeOpr, "cbbMsgTypeOpr");
            this.cbbMsgTypeOpr.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbMsgTypeOpr.FormattingEnabled = true;
            this.cbbMsgTypeOpr.Items.AddRange(new object[] {
            resources.GetString("cbbMsgTypeOpr.Items"),
            resources.GetString("cbbMsgTypeOpr.Items1")});
            this.cbbMsgTypeOpr.Name = "cbbMsgTypeOpr";
            // 
            // cbbUrgentLink
            // 
            resources.ApplyResources(this.cbbUrgentLink, "cbbUrgentLink");
            this.cbbUrgentLink.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbUrgentLink.FormattingEnabled = true;
            this.cbbUrgentLink.Items.AddRange(new object[] {
            resources.GetString("cbbUrgentLink.Items"),
            resources.GetString("cbbUrgentLink.Items1")});
            this.cbbUrgentLink.Name = "cbbUrgentLink";
            // 
            // cbbUrgentVal
            // 
            resources.ApplyResources(this.cbbUrgentVal, "cbbUrgentVal");
            this.cbbUrgentVal.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbUrgentVal.FormattingEnabled = true;
            this.cbbUrgentVal.Items.AddRange(new object[] {
            resources.GetString("cbbUrgentVal.Items"),
            resources.GetString("cbbUrgentVal.Items1"),
            resources.GetString("cbbUrgentVal.Items2")});
            this.cbbUrgentVal.Name = "cbbUrgentVal";
            // 
            // cbbUrgentOpr
            // 
            resources.ApplyResources(this.cbbUrgentOpr, "cbbUrgentOpr");
            this.cbbUrgentOpr.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbUrgentOpr.FormattingEnabled = true;
            this.cbbUrgentOpr.Items.AddRange(new object[] {
            resources.GetString("cbbUrgentOpr.Items"),
            resources.GetString("cbbUrgentOpr.Items1"),
            resources.GetString("cbbUrgentOpr.Items2")});
            this.cbbUrgentOpr.Name = "cbbUrgentOpr";
            // 
            // FilterDialog
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "FilterDialog";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.CheckBox cbState;
        private System.Windows.Forms.ComboBox cbbStateLink;
        private System.Windows.Forms.ComboBox cbbStateVal;
        private System.Windows.Forms.ComboBox cbbStateOpr;
        private System.Windows.Forms.Button btnSource;
        private System.Windows.Forms.TextBox txtSource;
        private System.Windows.Forms.CheckBox cbSource;
        private System.Windows.Forms.ComboBox cbbSourceLink;
        private System.Windows.Forms.ComboBox cbbSourceOpr;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtTitle;
        private System.Windows.Forms.Button btnSender;
        private System.Windows.Forms.TextBox txtSenders;
        private System.Windows.Forms.Button btnMsgType;
        private System.Windows.Forms.TextBox txtMsgTypes;
        private System.Windows.Forms.CheckBox cbTitle;
        private System.Windows.Forms.CheckBox cbSendTime;
        private System.Windows.Forms.CheckBox cbSender;
        private System.Windows.Forms.CheckBox cbMsgType;
        private System.Windows.Forms.CheckBox cbUrgent;
        private System.Windows.Forms.ComboBox cbbTitleOpr;
        private System.Windows.Forms.ComboBox cbbSendTimeLink;
        private System.Windows.Forms.ComboBox cbbSenderLink;
        private System.Windows.Forms.ComboBox cbbSenderOpr;
        private System.Windows.Forms.ComboBox cbbMsgTypeLink;
        private System.Windows.Forms.ComboBox cbbMsgTypeOpr;
        private System.Windows.Forms.ComboBox cbbUrgentLink;
        private System.Windows.Forms.ComboBox cbbUrgentVal;
        private System.Windows.Forms.ComboBox cbbUrgentOpr;
        private SelsaRo.U8.Framework.DateTimePicker.DateTimePicker dtpEnder;
        private SelsaRo.U8.Framework.DateTimePicker.DateTimePicker dtpStarter;
    }
}

namespace DBEnginSys {
    using System;
    using System.Drawing;
    using System.Collections;
    using System.ComponentModel;
    using System.Windows.Forms;
    using System.Data.SqlClient;
    using UtilityLibrary.Combos;
    using System.Resources;
	
    /// <summary>
    /// Summary description for ConfigForm.
    /// </summary>
    public class ConfigForm : System.Windows.Forms.Form {
		private System.Windows.Forms.CheckBox chkUpgradeLocal;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.LinkLabel btUpdateNow;
		private System.Windows.Forms.Panel panelDB;
		private System.Windows.Forms.TextBox txtServer;
		private System.Windows.Forms.Panel pnAuth;
		private System.Windows.Forms.TextBox txtUserPwd;
		private System.Windows.Forms.Label lblPassword;
		private System.Windows.Forms.TextBox txtUserName;
		private System.Windows.Forms.Label lblUserName;
		private System.Windows.Forms.Label lblAccount;
		private System.Windows.Forms.CheckBox chkWindows;
		private System.Windows.Forms.Label lblServer;
		private System.Windows.Forms.Button btnTest;
        private CheckCombo cmbData;

        /// <summary>
        /// Windows登录标识
        /// </summary>
        private bool bWindowsAuth = false;

        private string serverName = "";
        private string userName = "";
        private string password = "";
        private ArrayList selectDB = new ArrayList();
        private Container components = null;
        /// <summary>
        /// U8版本
        /// </summary>
        private string _u8Version = "";
        /// <summary>
        /// U8安装路径
        /// </summary>
        private string _u8Path = "";
        public ConfigForm() {
			InitializeComponent();
		}

        #region button事件
        /// <summary>
        /// 保存
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOK_Click(object sender, System.EventArgs e) {
            if (!CheckForSave()) return;
            if (SaveData()) {
                DialogResult = DialogResult.OK;
                Close();
            }
        }
        /// <summary>
        /// 在保存时检查当前需要保存的服务器是否存在
        /// </summary>
        /// <returns></returns>
        private bool CheckForSave()
        {
            if (!CheckData()) return false;
            if (!testConnectstring()) return false;
            if (!IsLocal())
            {
                MessageBox.Show("只能升级本地服务器，无法远程升级 [" + this.txtServer.Text + "]" , this.Text);
                return false;
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// 判断输入的数据库IP地址是否为本机IP
        /// </summary>
        /// <returns></returns>
        private bool IsLocal()
        {
            try
            {
                string ip = DBAccess.GetServerHostName(GetConnectString()).Trim().ToLower();
                if (ip.IndexOf("\\") > 0)
                {
                    ip = ip.Substring(0, ip.IndexOf("\\"));
                }

                if (ip != System.Net.Dns.GetHostName().ToLower().Trim())
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return false;
            }
        }
        /// <summary>
        /// 当帐套框事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbData_Click(object sender, System.EventArgs e) {
            //检查数据
            if(!CheckData()){
                cmbData.TreeDropDown.Nodes.Clear();
                cmbData.Value = "";
                return;
            }

            //true的话，数据有变更
            if (InfoChanged())
            {
                cmbData.TreeDropDown.Nodes.Clear();
                cmbData.Value = "";
                ShowDBList();
            }
        }
        private void cmbData_DropDownShown(object sender, System.EventArgs e) {
        }
        /// <summary>
        /// 给选择的账套赋值
        /// </summary>
        private void SetDataValue() {
            string selectDB = "";
            foreach (TreeNode n in cmbData.TreeDropDown.Nodes) 
            {
                if (n.Checked) 
                {
                    selectDB += n.Text + ",";
                }
            }
            if (selectDB.Length > 0) selectDB = selectDB.Substring(0, selectDB.Length - 1);
            cmbData.Value = selectDB;
        }
        #endregion

        #region 数据处理
        /// <summary>
        /// 显示帐套信息
        /// </summary>
        private void ShowDBList() {
            try {
                //已存在的帐套数
                if (cmbData.TreeDropDown.Nodes.Count == 0) {
                    //填充帐套信息
                    if (!FillDBList()) return;

                    ArrayList spda = (ArrayList) selectDB.Clone();
                    //选中最初配置的
                    foreach (TreeNode n in cmbData.TreeDropDown.Nodes) {
                        if (spda.Contains(n.Text.Trim())) {
                            n.Checked = true;
                            spda.Remove(n.Text.Trim());
                        }
                    }

                    if (spda.Count != 0) {
                        string noexists = "";
                        foreach (string s in spda) noexists += s + "  ";
                        MessageBox.Show("您最初配置的账套账套" + noexists + "已经不存在，请重新配置保存！", "升级设置", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    else {
                        //填充账套信息
                        string selectDB = "";
                        foreach (string s in this.selectDB) selectDB += s + ",";
                        if (selectDB != "") {
                            selectDB = selectDB.Substring(0, selectDB.Length - 1);
                        }

                        cmbData.Value = selectDB;
                    }

                    //保存版本信息
                    serverName = this.txtServer.Text.Trim();
                    userName = this.txtUserName.Text.Trim();
                    password = this.txtUserPwd.Text;
                    bWindowsAuth = this.chkWindows.Checked;
                }
            }
            catch (Exception exc) {
                MessageBox.Show(exc.Message);
            }
        }
        /// <summary>
        /// 填充账套框的信息
        /// </summary>
        /// <returns></returns>
        private bool FillDBList() {
            //获取数据源连接字符串
            string strConn = GetConnectString(); ;
            DBAccess myda = new DBAccess();
            try {
                //遍历账套信息
                foreach (string s in myda.GetUFDataList(strConn)) {
                    cmbData.TreeDropDown.Nodes.Add((s.Trim()).ToUpper());
                }

                //无账套
                if (cmbData.TreeDropDown.Nodes.Count <= 0) {
                    MessageBox.Show(Common.GetResource("NoLedger"));
                    return false;
                }
                else return true;
            }
            catch (Exception exc) {
                MessageBox.Show(exc.Message);
                return false;
            }
        }

        private bool SaveData()
        {
            //检查数据
            if (!CheckData())
            {
                cmbData.TreeDropDown.Nodes.Clear();
                cmbData.Value = "";
                return false;
            }
            //无帐套，测试连接字符串
            if (cmbData.Value.Trim().Length == 0 && !testConnectstring()) return false;
            try
            {
                SpusConfig.CreateConfigFiles();
                System.Xml.XmlDocument myDoc = new System.Xml.XmlDocument();
                myDoc.XmlResolver = null;
                //修改配置
                try
                {
                    myDoc.Load(System.Environment.GetFolderPath(System.Environment.SpecialFolder.CommonApplicationData) + "\\UFIDASPUS\\csc\\SpusConfig.xml");
                    System.Xml.XmlElement myEle = (System.Xml.XmlElement)myDoc.DocumentElement.SelectSingleNode("/configuration/csc/updatesetting");
                    System.Xml.XmlElement myEle2 = (System.Xml.XmlElement)myDoc.DocumentElement.SelectSingleNode("/configuration/csc/updatesetting/dbauthinfo");
                    //修改data
                    myEle.SetAttribute("updatedatabase", "y");
                    //修改dbauthinfo
                    myEle2.SetAttribute("dbserver", txtServer.Text.Trim());
                    myEle2.SetAttribute("database", cmbData.Value.Trim().Replace(",", "|"));
                    myEle2.SetAttribute("authmethod", chkWindows.Checked ? "1" : "0");
                    myEle2.SetAttribute("username", txtUserName.Text.Trim());
                    myEle2.SetAttribute("userpwd", txtUserPwd.Text);

                    myDoc.Save(System.Environment.GetFolderPath(System.Environment.SpecialFolder.CommonApplicationData) + "\\UFIDASPUS\\csc\\SpusConfig.xml");

                    //继续修改版本号与U8路径
                    SaveSetupInfo();
                }
                catch (Exception e1)
                {
                    throw new Exception("读取SpusConfig.xml文件出现错误！异常信息：" + e1.Message);
                }
                return true;
            }
            catch (Exception exc) {
                MessageBox.Show(exc.Message, "升级设置", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
        }

        /// <summary>
        /// 读取升级设置(最后一次已升级配置)
        /// </summary>
        private void LoadSpusConfig() {
            try {
                SpusConfig mysc = new SpusConfig();
                selectDB = mysc.UFDataList;
                chkUpgradeLocal.Checked = mysc.AutoUpgrade;
                txtServer.Text = mysc.ServerName;
                chkWindows.Checked = mysc.WindowsAuth ;
                txtUserName.Text = mysc.UserName;
                txtUserPwd.Text = mysc.Password;

                if (selectDB.Count != 0) 
                    ShowDBList();
            }
            catch {
            }
        }
        /// <summary>
        /// 判断连接对象信息是否改变
        /// </summary>
        /// <returns></returns>
        private bool InfoChanged() {
            if (txtServer.Text.Trim() != serverName ||bWindowsAuth != chkWindows.Checked) {
                return true;
            }
            if (txtUserName.Text.Trim() != userName || txtUserPwd.Text != password) {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Windows验证
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkWindows_CheckedChanged(object sender, System.EventArgs e) {
            pnAuth.Visible = !chkWindows.Checked;
        }
        /// <summary>
        /// 检查数据库连接选项
        /// </summary>
        /// <returns></returns>
        private bool CheckData() {
            if (txtServer.Text.Trim().Length == 0) {
                MessageBox.Show(Common.GetResource("NeedChooseDBServer"), "升级设置", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            if (!chkWindows.Checked && txtUserName.Text.Trim().Length == 0) { 
                MessageBox.Show(Common.GetResource("NeedUserName"), "升级设置", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }

            return true;
        }
        /// <summary>
        /// 获取数据源连接对象
        /// </summary>
        /// <returns></returns>
        private string GetConnectString() {
            SqlConnectionStringBuilder builder = new SqlConnectionStringBuilder();
            builder.DataSource = txtServer.Text.Trim();
            if (chkWindows.Checked) {
                builder.IntegratedSecurity = true;
            }
            else {
                builder.UserID = txtUserName.Text.Trim();
                builder.Password = txtUserPwd.Text;
            }
            builder.InitialCatalog = "master";
            return builder.ConnectionString;
        }
        #endregion

        #region 自动生成的代码
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            ResourceManager resources = new ResourceManager(typeof(ConfigForm));
            this.chkUpgradeLocal = new System.Windows.Forms.CheckBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btUpdateNow = new System.Windows.Forms.LinkLabel();
            this.panelDB = new System.Windows.Forms.Panel();
            this.cmbData = new UtilityLibrary.Combos.CheckCombo();
            this.txtServer = new System.Windows.Forms.TextBox();
            this.pnAuth = new System.Windows.Forms.Panel();
            this.txtUserPwd = new System.Windows.Forms.TextBox();
            this.lblPassword = new System.Windows.Forms.Label();
            this.txtUserName = new System.Windows.Forms.TextBox();
            this.lblUserName = new System.Windows.Forms.Label();
            this.lblAccount = new System.Windows.Forms.Label();
            this.chkWindows = new System.Windows.Forms.CheckBox();
            this.lblServer = new System.Windows.Forms.Label();
            this.btnTest = new System.Windows.Forms.Button();
            this.panelDB.SuspendLayout();
            this.pnAuth.SuspendLayout();
            this.SuspendLayout();
            // 
            // chkUpgradeLocal
            // 
            this.chkUpgradeLocal.AccessibleDescription = resources.GetString("chkUpgradeLocal.AccessibleDescription");
            this.chkUpgradeLocal.AccessibleName = resources.GetString("chkUpgradeLocal.AccessibleName");
            this.chkUpgradeLocal.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("chkUpgradeLocal.Anchor")));
            this.chkUpgradeLocal.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("chkUpgradeLocal.Appearance")));
            this.chkUpgradeLocal.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("chkUpgradeLocal.BackgroundImage")));
            this.chkUpgradeLocal.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkUpgradeLocal.CheckAlign")));
            this.chkUpgradeLocal.Checked = true;
            this.chkUpgradeLocal.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkUpgradeLocal.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("chkUpgradeLocal.Dock")));
            this.chkUpgradeLocal.Enabled = ((bool)(resources.GetObject("chkUpgradeLocal.Enabled")));
            this.chkUpgradeLocal.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("chkUpgradeLocal.FlatStyle")));
            this.chkUpgradeLocal.Font = ((System.Drawing.Font)(resources.GetObject("chkUpgradeLocal.Font")));
            this.chkUpgradeLocal.Image = ((System.Drawing.Image)(resources.GetObject("chkUpgradeLocal.Image")));
            this.chkUpgradeLocal.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkUpgradeLocal.ImageAlign")));
            this.chkUpgradeLocal.ImageIndex = ((int)(resources.GetObject("chkUpgradeLocal.ImageIndex")));
            this.chkUpgradeLocal.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("chkUpgradeLocal.ImeMode")));
            this.chkUpgradeLocal.Location = ((System.Drawing.Point)(resources.GetObject("chkUpgradeLocal.Location")));
            this.chkUpgradeLocal.Name = "chkUpgradeLocal";
            this.chkUpgradeLocal.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("chkUpgradeLocal.RightToLeft")));
            this.chkUpgradeLocal.Size = ((System.Drawing.Size)(resources.GetObject("chkUpgradeLocal.Size")));
            this.chkUpgradeLocal.TabIndex = ((int)(resources.GetObject("chkUpgradeLocal.TabIndex")));
            this.chkUpgradeLocal.Text = resources.GetString("chkUpgradeLocal.Text");
            this.chkUpgradeLocal.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkUpgradeLocal.TextAlign")));
            this.chkUpgradeLocal.Visible = ((bool)(resources.GetObject("chkUpgradeLocal.Visible")));
            // 
            // btnOK
            // 
            this.btnOK.AccessibleDescription = resources.GetString("btnOK.AccessibleDescription");
            this.btnOK.AccessibleName = resources.GetString("btnOK.AccessibleName");
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnOK.Anchor")));
            this.btnOK.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnOK.BackgroundImage")));
            this.btnOK.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnOK.Dock")));
            this.btnOK.Enabled = ((bool)(resources.GetObject("btnOK.Enabled")));
            this.btnOK.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btnOK.FlatStyle")));
            this.btnOK.Font = ((System.Drawing.Font)(resources.GetObject("btnOK.Font")));
            this.btnOK.Image = ((System.Drawing.Image)(resources.GetObject("btnOK.Image")));
            this.btnOK.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnOK.ImageAlign")));
            this.btnOK.ImageIndex = ((int)(resources.GetObject("btnOK.ImageIndex")));
            this.btnOK.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnOK.ImeMode")));
            this.btnOK.Location = ((System.Drawing.Point)(resources.GetObject("btnOK.Location")));
            this.btnOK.Name = "btnOK";
            this.btnOK.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnOK.RightToLeft")));
            this.btnOK.Size = ((System.Drawing.Size)(resources.GetObject("btnOK.Size")));
            this.btnOK.TabIndex = ((int)(resources.GetObject("btnOK.TabIndex")));
            this.btnOK.Text = resources.GetString("btnOK.Text");
            this.btnOK.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnOK.TextAlign")));
            this.btnOK.Visible = ((bool)(resources.GetObject("btnOK.Visible")));
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleDescription = resources.GetString("btnCancel.AccessibleDescription");
            this.btnCancel.AccessibleName = resources.GetString("btnCancel.AccessibleName");
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnCancel.Anchor")));
            this.btnCancel.BackColor = System.Drawing.Color.White;
            this.btnCancel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnCancel.BackgroundImage")));
            this.btnCancel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnCancel.Dock")));
            this.btnCancel.Enabled = ((bool)(resources.GetObject("btnCancel.Enabled")));
            this.btnCancel.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btnCancel.FlatStyle")));
            this.btnCancel.Font = ((System.Drawing.Font)(resources.GetObject("btnCancel.Font")));
            this.btnCancel.Image = ((System.Drawing.Image)(resources.GetObject("btnCancel.Image")));
            this.btnCancel.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnCancel.ImageAlign")));
            this.btnCancel.ImageIndex = ((int)(resources.GetObject("btnCancel.ImageIndex")));
            this.btnCancel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnCancel.ImeMode")));
            this.btnCancel.Location = ((System.Drawing.Point)(resources.GetObject("btnCancel.Location")));
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnCancel.RightToLeft")));
            this.btnCancel.Size = ((System.Drawing.Size)(resources.GetObject("btnCancel.Size")));
            this.btnCancel.TabIndex = ((int)(resources.GetObject("btnCancel.TabIndex")));
            this.btnCancel.Text = resources.GetString("btnCancel.Text");
            this.btnCancel.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnCancel.TextAlign")));
            this.btnCancel.Visible = ((bool)(resources.GetObject("btnCancel.Visible")));
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btUpdateNow
            // 
            this.btUpdateNow.AccessibleDescription = resources.GetString("btUpdateNow.AccessibleDescription");
            this.btUpdateNow.AccessibleName = resources.GetString("btUpdateNow.AccessibleName");
            this.btUpdateNow.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btUpdateNow.Anchor")));
            this.btUpdateNow.AutoSize = ((bool)(resources.GetObject("btUpdateNow.AutoSize")));
            this.btUpdateNow.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btUpdateNow.Dock")));
            this.btUpdateNow.Enabled = ((bool)(resources.GetObject("btUpdateNow.Enabled")));
            this.btUpdateNow.Font = ((System.Drawing.Font)(resources.GetObject("btUpdateNow.Font")));
            this.btUpdateNow.Image = ((System.Drawing.Image)(resources.GetObject("btUpdateNow.Image")));
            this.btUpdateNow.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btUpdateNow.ImageAlign")));
            this.btUpdateNow.ImageIndex = ((int)(resources.GetObject("btUpdateNow.ImageIndex")));
            this.btUpdateNow.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btUpdateNow.ImeMode")));
            this.btUpdateNow.LinkArea = ((System.Windows.Forms.LinkArea)(resources.GetObject("btUpdateNow.LinkArea")));
            this.btUpdateNow.LinkColor = System.Drawing.Color.CornflowerBlue;
            this.btUpdateNow.Location = ((System.Drawing.Point)(resources.GetObject("btUpdateNow.Location")));
            this.btUpdateNow.Name = "btUpdateNow";
            this.btUpdateNow.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btUpdateNow.RightToLeft")));
            this.btUpdateNow.Size = ((System.Drawing.Size)(resources.GetObject("btUpdateNow.Size")));
            this.btUpdateNow.TabIndex = ((int)(resources.GetObject("btUpdateNow.TabIndex")));
            this.btUpdateNow.TabStop = true;
            this.btUpdateNow.Text = resources.GetString("btUpdateNow.Text");
            this.btUpdateNow.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btUpdateNow.TextAlign")));
            this.btUpdateNow.Visible = ((bool)(resources.GetObject("btUpdateNow.Visible")));
            // 
            // panelDB
            // 
            this.panelDB.AccessibleDescription = resources.GetString("panelDB.AccessibleDescription");
            this.panelDB.AccessibleName = resources.GetString("panelDB.AccessibleName");
            this.panelDB.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("panelDB.Anchor")));
            this.panelDB.AutoScroll = ((bool)(resources.GetObject("panelDB.AutoScroll")));
            this.panelDB.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("panelDB.AutoScrollMargin")));
            this.panelDB.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("panelDB.AutoScrollMinSize")));
            this.panelDB.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panelDB.BackgroundImage")));
            this.panelDB.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelDB.Controls.Add(this.cmbData);
            this.panelDB.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("panelDB.Dock")));
            this.panelDB.Enabled = ((bool)(resources.GetObject("panelDB.Enabled")));
            this.panelDB.Font = ((System.Drawing.Font)(resources.GetObject("panelDB.Font")));
            this.panelDB.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("panelDB.ImeMode")));
            this.panelDB.Location = ((System.Drawing.Point)(resources.GetObject("panelDB.Location")));
            this.panelDB.Name = "panelDB";
            this.panelDB.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("panelDB.RightToLeft")));
            this.panelDB.Size = ((System.Drawing.Size)(resources.GetObject("panelDB.Size")));
            this.panelDB.TabIndex = ((int)(resources.GetObject("panelDB.TabIndex")));
            this.panelDB.Text = resources.GetString("panelDB.Text");
            this.panelDB.Visible = ((bool)(resources.GetObject("panelDB.Visible")));
            // 
            // cmbData
            // 
            this.cmbData.AccessibleDescription = resources.GetString("cmbData.AccessibleDescription");
            this.cmbData.AccessibleName = resources.GetString("cmbData.AccessibleName");
            this.cmbData.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("cmbData.Anchor")));
            this.cmbData.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.cmbData.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("cmbData.BackgroundImage")));
            this.cmbData.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("cmbData.Dock")));
            this.cmbData.DropDownHeigth = 50;
            this.cmbData.Enabled = ((bool)(resources.GetObject("cmbData.Enabled")));
            this.cmbData.Font = ((System.Drawing.Font)(resources.GetObject("cmbData.Font")));
            this.cmbData.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("cmbData.ImeMode")));
            this.cmbData.Location = ((System.Drawing.Point)(resources.GetObject("cmbData.Location")));
            this.cmbData.Name = "cmbData";
            this.cmbData.ReadOnly = true;
            this.cmbData.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("cmbData.RightToLeft")));
            this.cmbData.Size = ((System.Drawing.Size)(resources.GetObject("cmbData.Size")));
            this.cmbData.TabIndex = ((int)(resources.GetObject("cmbData.TabIndex")));
            this.cmbData.Text = resources.GetString("cmbData.Text");
            this.cmbData.TreeImageList = null;
            this.cmbData.Visible = ((bool)(resources.GetObject("cmbData.Visible")));
            this.cmbData.Click += new System.EventHandler(this.cmbData_Click);
            this.cmbData.DropDownShown += new System.EventHandler(this.cmbData_DropDownShown);
            this.cmbData.ValueChanged += new System.EventHandler(this.cmbData_ValueChanged);
            // 
            // txtServer
            // 
            this.txtServer.AccessibleDescription = resources.GetString("txtServer.AccessibleDescription");
            this.txtServer.AccessibleName = resources.GetString("txtServer.AccessibleName");
            this.txtServer.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("txtServer.Anchor")));
            this.txtServer.AutoSize = ((bool)(resources.GetObject("txtServer.AutoSize")));
            this.txtServer.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("txtServer.BackgroundImage")));
            this.txtServer.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtServer.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("txtServer.Dock")));
            this.txtServer.Enabled = ((bool)(resources.GetObject("txtServer.Enabled")));
            this.txtServer.Font = ((System.Drawing.Font)(resources.GetObject("txtServer.Font")));
            this.txtServer.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("txtServer.ImeMode")));
            this.txtServer.Location = ((System.Drawing.Point)(resources.GetObject("txtServer.Location")));
            this.txtServer.MaxLength = ((int)(resources.GetObject("txtServer.MaxLength")));
            this.txtServer.Multiline = ((bool)(resources.GetObject("txtServer.Multiline")));
            this.txtServer.Name = "txtServer";
            this.txtServer.PasswordChar = ((char)(resources.GetObject("txtServer.PasswordChar")));
            this.txtServer.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("txtServer.RightToLeft")));
            this.txtServer.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("txtServer.ScrollBars")));
            this.txtServer.Size = ((System.Drawing.Size)(resources.GetObject("txtServer.Size")));
            this.txtServer.TabIndex = ((int)(resources.GetObject("txtServer.TabIndex")));
            this.txtServer.Text = resources.GetString("txtServer.Text");
            this.txtServer.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("txtServer.TextAlign")));
            this.txtServer.Visible = ((bool)(resources.GetObject("txtServer.Visible")));
            this.txtServer.WordWrap = ((bool)(resources.GetObject("txtServer.WordWrap")));
            // 
            // pnAuth
            // 
            this.pnAuth.AccessibleDescription = resources.GetString("pnAuth.AccessibleDescription");
            this.pnAuth.AccessibleName = resources.GetString("pnAuth.AccessibleName");
            this.pnAuth.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("pnAuth.Anchor")));
            this.pnAuth.AutoScroll = ((bool)(resources.GetObject("pnAuth.AutoScroll")));
            this.pnAuth.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("pnAuth.AutoScrollMargin")));
            this.pnAuth.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("pnAuth.AutoScrollMinSize")));
            this.pnAuth.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnAuth.BackgroundImage")));
            this.pnAuth.Controls.Add(this.txtUserPwd);
            this.pnAuth.Controls.Add(this.lblPassword);
            this.pnAuth.Controls.Add(this.txtUserName);
            this.pnAuth.Controls.Add(this.lblUserName);
            this.pnAuth.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("pnAuth.Dock")));
            this.pnAuth.Enabled = ((bool)(resources.GetObject("pnAuth.Enabled")));
            this.pnAuth.Font = ((System.Drawing.Font)(resources.GetObject("pnAuth.Font")));
            this.pnAuth.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("pnAuth.ImeMode")));
            this.pnAuth.Location = ((System.Drawing.Point)(resources.GetObject("pnAuth.Location")));
            this.pnAuth.Name = "pnAuth";
            this.pnAuth.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("pnAuth.RightToLeft")));
            this.pnAuth.Size = ((System.Drawing.Size)(resources.GetObject("pnAuth.Size")));
            this.pnAuth.TabIndex = ((int)(resources.GetObject("pnAuth.TabIndex")));
            this.pnAuth.Text = resources.GetString("pnAuth.Text");
            this.pnAuth.Visible = ((bool)(resources.GetObject("pnAuth.Visible")));
            // 
            // txtUserPwd
            // 
            this.txtUserPwd.AccessibleDescription = resources.GetString("txtUserPwd.AccessibleDescription");
            this.txtUserPwd.AccessibleName = resources.GetString("txtUserPwd.AccessibleName");
            this.txtUserPwd.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("txtUserPwd.Anchor")));
            this.txtUserPwd.AutoSize = ((bool)(resources.GetObject("txtUserPwd.AutoSize")));
            this.txtUserPwd.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("txtUserPwd.BackgroundImage")));
            this.txtUserPwd.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtUserPwd.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("txtUserPwd.Dock")));
            this.txtUserPwd.Enabled = ((bool)(resources.GetObject("txtUserPwd.Enabled")));
            this.txtUserPwd.Font = ((System.Drawing.Font)(resources.GetObject("txtUserPwd.Font")));
            this.txtUserPwd.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("txtUserPwd.ImeMode")));
            this.txtUserPwd.Location = ((System.Drawing.Point)(resources.GetObject("txtUserPwd.Location")));
            this.txtUserPwd.MaxLength = ((int)(resources.GetObject("txtUserPwd.MaxLength")));
            this.txtUserPwd.Multiline = ((bool)(resources.GetObject("txtUserPwd.Multiline")));
            this.txtUserPwd.Name = "txtUserPwd";
            this.txtUserPwd.PasswordChar = ((char)(resources.GetObject("txtUserPwd.PasswordChar")));
            this.txtUserPwd.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("txtUserPwd.RightToLeft")));
            this.txtUserPwd.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("txtUserPwd.ScrollBars")));
            this.txtUserPwd.Size = ((System.Drawing.Size)(resources.GetObject("txtUserPwd.Size")));
            this.txtUserPwd.TabIndex = ((int)(resources.GetObject("txtUserPwd.TabIndex")));
            this.txtUserPwd.Text = resources.GetString("txtUserPwd.Text");
            this.txtUserPwd.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("txtUserPwd.TextAlign")));
            this.txtUserPwd.Visible = ((bool)(resources.GetObject("txtUserPwd.Visible")));
            this.txtUserPwd.WordWrap = ((bool)(resources.GetObject("txtUserPwd.WordWrap")));
            // 
            // lblPassword
            // 
            this.lblPassword.AccessibleDescription = resources.GetString("lblPassword.AccessibleDescription");
            this.lblPassword.AccessibleName = resources.GetString("lblPassword.AccessibleName");
            this.lblPassword.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblPassword.Anchor")));
            this.lblPassword.AutoSize = ((bool)(resources.GetObject("lblPassword.AutoSize")));
            this.lblPassword.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblPassword.Dock")));
            this.lblPassword.Enabled = ((bool)(resources.GetObject("lblPassword.Enabled")));
            this.lblPassword.Font = ((System.Drawing.Font)(resources.GetObject("lblPassword.Font")));
            this.lblPassword.ForeColor = System.Drawing.Color.Black;
            this.lblPassword.Image = ((System.Drawing.Image)(resources.GetObject("lblPassword.Image")));
            this.lblPassword.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblPassword.ImageAlign")));
            this.lblPassword.ImageIndex = ((int)(resources.GetObject("lblPassword.ImageIndex")));
            this.lblPassword.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblPassword.ImeMode")));
            this.lblPassword.Location = ((System.Drawing.Point)(resources.GetObject("lblPassword.Location")));
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblPassword.RightToLeft")));
            this.lblPassword.Size = ((System.Drawing.Size)(resources.GetObject("lblPassword.Size")));
            this.lblPassword.TabIndex = ((int)(resources.GetObject("lblPassword.TabIndex")));
            this.lblPassword.Text = resources.GetString("lblPassword.Text");
            this.lblPassword.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblPassword.TextAlign")));
            this.lblPassword.Visible = ((bool)(resources.GetObject("lblPassword.Visible")));
            // 
            // txtUserName
            // 
            this.txtUserName.AccessibleDescription = resources.GetString("txtUserName.AccessibleDescription");
            this.txtUserName.AccessibleName = resources.GetString("txtUserName.AccessibleName");
            this.txtUserName.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("txtUserName.Anchor")));
            this.txtUserName.AutoSize = ((bool)(resources.GetObject("txtUserName.AutoSize")));
            this.txtUserName.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("txtUserName.BackgroundImage")));
            this.txtUserName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtUserName.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("txtUserName.Dock")));
            this.txtUserName.Enabled = ((bool)(resources.GetObject("txtUserName.Enabled")));
            this.txtUserName.Font = ((System.Drawing.Font)(resources.GetObject("txtUserName.Font")));
            this.txtUserName.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("txtUserName.ImeMode")));
            this.txtUserName.Location = ((System.Drawing.Point)(resources.GetObject("txtUserName.Location")));
            this.txtUserName.MaxLength = ((int)(resources.GetObject("txtUserName.MaxLength")));
            this.txtUserName.Multiline = ((bool)(resources.GetObject("txtUserName.Multiline")));
            this.txtUserName.Name = "txtUserName";
            this.txtUserName.PasswordChar = ((char)(resources.GetObject("txtUserName.PasswordChar")));
            this.txtUserName.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("txtUserName.RightToLeft")));
            this.txtUserName.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("txtUserName.ScrollBars")));
            this.txtUserName.Size = ((System.Drawing.Size)(resources.GetObject("txtUserName.Size")));
            this.txtUserName.TabIndex = ((int)(resources.GetObject("txtUserName.TabIndex")));
            this.txtUserName.Text = resources.GetString("txtUserName.Text");
            this.txtUserName.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("txtUserName.TextAlign")));
            this.txtUserName.Visible = ((bool)(resources.GetObject("txtUserName.Visible")));
            this.txtUserName.WordWrap = ((bool)(resources.GetObject("txtUserName.WordWrap")));
            // 
            // lblUserName
            // 
            this.lblUserName.AccessibleDescription = resources.GetString("lblUserName.AccessibleDescription");
            this.lblUserName.AccessibleName = resources.GetString("lblUserName.AccessibleName");
            this.lblUserName.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblUserName.Anchor")));
            this.lblUserName.AutoSize = ((bool)(resources.GetObject("lblUserName.AutoSize")));
            this.lblUserName.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblUserName.Dock")));
            this.lblUserName.Enabled = ((bool)(resources.GetObject("lblUserName.Enabled")));
            this.lblUserName.Font = ((System.Drawing.Font)(resources.GetObject("lblUserName.Font")));
            this.lblUserName.ForeColor = System.Drawing.Color.Black;
            this.lblUserName.Image = ((System.Drawing.Image)(resources.GetObject("lblUserName.Image")));
            this.lblUserName.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblUserName.ImageAlign")));
            this.lblUserName.ImageIndex = ((int)(resources.GetObject("lblUserName.ImageIndex")));
            this.lblUserName.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblUserName.ImeMode")));
            this.lblUserName.Location = ((System.Drawing.Point)(resources.GetObject("lblUserName.Location")));
            this.lblUserName.Name = "lblUserName";
            this.lblUserName.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblUserName.RightToLeft")));
            this.lblUserName.Size = ((System.Drawing.Size)(resources.GetObject("lblUserName.Size")));
            this.lblUserName.TabIndex = ((int)(resources.GetObject("lblUserName.TabIndex")));
            this.lblUserName.Text = resources.GetString("lblUserName.Text");
            this.lblUserName.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblUserName.TextAlign")));
            this.lblUserName.Visible = ((bool)(resources.GetObject("lblUserName.Visible")));
            // 
            // lblAccount
            // 
            this.lblAccount.AccessibleDescription = resources.GetString("lblAccount.AccessibleDescription");
            this.lblAccount.AccessibleName = resources.GetString("lblAccount.AccessibleName");
            this.lblAccount.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblAccount.Anchor")));
            this.lblAccount.AutoSize = ((bool)(resources.GetObject("lblAccount.AutoSize")));
            this.lblAccount.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblAccount.Dock")));
            this.lblAccount.Enabled = ((bool)(resources.GetObject("lblAccount.Enabled")));
            this.lblAccount.Font = ((System.Drawing.Font)(resources.GetObject("lblAccount.Font")));
            this.lblAccount.ForeColor = System.Drawing.Color.Black;
            this.lblAccount.Image = ((System.Drawing.Image)(resources.GetObject("lblAccount.Image")));
            this.lblAccount.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblAccount.ImageAlign")));
            this.lblAccount.ImageIndex = ((int)(resources.GetObject("lblAccount.ImageIndex")));
            this.lblAccount.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblAccount.ImeMode")));
            this.lblAccount.Location = ((System.Drawing.Point)(resources.GetObject("lblAccount.Location")));
            this.lblAccount.Name = "lblAccount";
            this.lblAccount.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblAccount.RightToLeft")));
            this.lblAccount.Size = ((System.Drawing.Size)(resources.GetObject("lblAccount.Size")));
            this.lblAccount.TabIndex = ((int)(resources.GetObject("lblAccount.TabIndex")));
            this.lblAccount.Text = resources.GetString("lblAccount.Text");
            this.lblAccount.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblAccount.TextAlign")));
            this.lblAccount.Visible = ((bool)(resources.GetObject("lblAccount.Visible")));
            // 
            // chkWindows
            // 
            this.chkWindows.AccessibleDescription = resources.GetString("chkWindows.AccessibleDescription");
            this.chkWindows.AccessibleName = resources.GetString("chkWindows.AccessibleName");
            this.chkWindows.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("chkWindows.Anchor")));
            this.chkWindows.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("chkWindows.Appearance")));
            this.chkWindows.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("chkWindows.BackgroundImage")));
            this.chkWindows.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkWindows.CheckAlign")));
            this.chkWindows.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("chkWindows.Dock")));
            this.chkWindows.Enabled = ((bool)(resources.GetObject("chkWindows.Enabled")));
            this.chkWindows.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("chkWindows.FlatStyle")));
            this.chkWindows.Font = ((System.Drawing.Font)(resources.GetObject("chkWindows.Font")));
            this.chkWindows.Image = ((System.Drawing.Image)(resources.GetObject("chkWindows.Image")));
            this.chkWindows.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkWindows.ImageAlign")));
            this.chkWindows.ImageIndex = ((int)(resources.GetObject("chkWindows.ImageIndex")));
            this.chkWindows.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("chkWindows.ImeMode")));
            this.chkWindows.Location = ((System.Drawing.Point)(resources.GetObject("chkWindows.Location")));
            this.chkWindows.Name = "chkWindows";
            this.chkWindows.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("chkWindows.RightToLeft")));
            this.chkWindows.Size = ((System.Drawing.Size)(resources.GetObject("chkWindows.Size")));
            this.chkWindows.TabIndex = ((int)(resources.GetObject("chkWindows.TabIndex")));
            this.chkWindows.Text = resources.GetString("chkWindows.Text");
            this.chkWindows.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkWindows.TextAlign")));
            this.chkWindows.Visible = ((bool)(resources.GetObject("chkWindows.Visible")));
            this.chkWindows.CheckedChanged += new System.EventHandler(this.chkWindows_CheckedChanged);
            // 
            // lblServer
            // 
            this.lblServer.AccessibleDescription = resources.GetString("lblServer.AccessibleDescription");
            this.lblServer.AccessibleName = resources.GetString("lblServer.AccessibleName");
            this.lblServer.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblServer.Anchor")));
            this.lblServer.AutoSize = ((bool)(resources.GetObject("lblServer.AutoSize")));
            this.lblServer.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblServer.Dock")));
            this.lblServer.Enabled = ((bool)(resources.GetObject("lblServer.Enabled")));
            this.lblServer.Font = ((System.Drawing.Font)(resources.GetObject("lblServer.Font")));
            this.lblServer.ForeColor = System.Drawing.Color.Black;
            this.lblServer.Image = ((System.Drawing.Image)(resources.GetObject("lblServer.Image")));
            this.lblServer.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblServer.ImageAlign")));
            this.lblServer.ImageIndex = ((int)(resources.GetObject("lblServer.ImageIndex")));
            this.lblServer.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblServer.ImeMode")));
            this.lblServer.Location = ((System.Drawing.Point)(resources.GetObject("lblServer.Location")));
            this.lblServer.Name = "lblServer";
            this.lblServer.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblServer.RightToLeft")));
            this.lblServer.Size = ((System.Drawing.Size)(resources.GetObject("lblServer.Size")));
            this.lblServer.TabIndex = ((int)(resources.GetObject("lblServer.TabIndex")));
            this.lblServer.Text = resources.GetString("lblServer.Text");
            this.lblServer.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblServer.TextAlign")));
            this.lblServer.Visible = ((bool)(resources.GetObject("lblServer.Visible")));
            // 
            // btnTest
            // 
            this.btnTest.AccessibleDescription = resources.GetString("btnTest.AccessibleDescription");
            this.btnTest.AccessibleName = resources.GetString("btnTest.AccessibleName");
            this.btnTest.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnTest.Anchor")));
            this.btnTest.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnTest.BackgroundImage")));
            this.btnTest.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnTest.Dock")));
            this.btnTest.Enabled = ((bool)(resources.GetObject("btnTest.Enabled")));
            this.btnTest.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btnTest.FlatStyle")));
            this.btnTest.Font = ((System.Drawing.Font)(resources.GetObject("btnTest.Font")));
            this.btnTest.Image = ((System.Drawing.Image)(resources.GetObject("btnTest.Image")));
            this.btnTest.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnTest.ImageAlign")));
            this.btnTest.ImageIndex = ((int)(resources.GetObject("btnTest.ImageIndex")));
            this.btnTest.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnTest.ImeMode")));
            this.btnTest.Location = ((System.Drawing.Point)(resources.GetObject("btnTest.Location")));
            this.btnTest.Name = "btnTest";
            this.btnTest.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnTest.RightToLeft")));
            this.btnTest.Size = ((System.Drawing.Size)(resources.GetObject("btnTest.Size")));
            this.btnTest.TabIndex = ((int)(resources.GetObject("btnTest.TabIndex")));
            this.btnTest.Text = resources.GetString("btnTest.Text");
            this.btnTest.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnTest.TextAlign")));
            this.btnTest.Visible = ((bool)(resources.GetObject("btnTest.Visible")));
            this.btnTest.Click += new System.EventHandler(this.btnTest_Click);
            // 
            // ConfigForm
            // 
            this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
            this.AccessibleName = resources.GetString("$this.AccessibleName");
            this.AutoScaleBaseSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScaleBaseSize")));
            this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
            this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
            this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
            this.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.ClientSize = ((System.Drawing.Size)(resources.GetObject("$this.ClientSize")));
            this.Controls.Add(this.btnTest);
            this.Controls.Add(this.btUpdateNow);
            this.Controls.Add(this.panelDB);
            this.Controls.Add(this.txtServer);
            this.Controls.Add(this.chkUpgradeLocal);
            this.Controls.Add(this.lblAccount);
            this.Controls.Add(this.lblServer);
            this.Controls.Add(this.pnAuth);
            this.Controls.Add(this.chkWindows);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
            this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
            this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
            this.MaximizeBox = false;
            this.MaximumSize = ((System.Drawing.Size)(resources.GetObject("$this.MaximumSize")));
            this.MinimizeBox = false;
            this.MinimumSize = ((System.Drawing.Size)(resources.GetObject("$this.MinimumSize")));
            this.Name = "ConfigForm";
            this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
            this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
            this.Text = resources.GetString("$this.Text");
            this.Load += new System.EventHandler(this.ConfigForm_Load);
            this.panelDB.ResumeLayout(false);
            this.pnAuth.ResumeLayout(false);
            this.ResumeLayout(false);

        }
		#endregion
        /// <summary>
        /// 取消
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancel_Click(object sender, System.EventArgs e) {

            DialogResult = DialogResult.Cancel;
            Close();
        }
        /// <summary>
        /// 测试连接
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnTest_Click(object sender, System.EventArgs e) {
            //检查数据
            if (!CheckData()){
                cmbData.TreeDropDown.Nodes.Clear();
                cmbData.Value = "";
                return;
            }
            if (testConnectstring())
            {
                MessageBox.Show(Common.GetResource("LinkTestSuccess"));
            }
        }
        /// <summary>
        /// 测试连接字符串为True,否则false
        /// </summary>
        /// <returns></returns>
        private bool testConnectstring()
        {
            string connstr = GetConnectString();
            try
            {
                DBAccess.testConnString(connstr);
                return true;
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
                return false;
            }
        }
        /// <summary>
        /// 更新升级信息\\SpusCscInfo.xml文件的U8版本号和U8路径
        /// </summary>
        private void SaveSetupInfo()
        {
            try
            {
                System.Xml.XmlDocument myDoc = new System.Xml.XmlDocument();
                myDoc.XmlResolver = null;
                //读取配置文件(返回xml文件指定的节点setupinfo对象)
                myDoc.Load(System.Environment.GetFolderPath(System.Environment.SpecialFolder.CommonApplicationData) + "\\UFIDASPUS\\csc\\SpusCscInfo.xml");
                System.Xml.XmlElement myEle = (System.Xml.XmlElement)myDoc.DocumentElement.SelectSingleNode("/userinfotoken/selsaro[@name='u8']/setupinfo");

                GetSetupInfo();
                myEle.SetAttribute("minorversion", this._u8Version);
                myEle.SetAttribute("setuppath", this._u8Path);
                myDoc.Save(System.Environment.GetFolderPath(System.Environment.SpecialFolder.CommonApplicationData) + "\\UFIDASPUS\\csc\\SpusCscInfo.xml");
                
            }
            catch (Exception e)
            {
                throw new Exception("获取U8版本和路径时出现错误," + e.Message);
            }
        }
    

        /// <summary>
        /// 读取软件安装配置文件(返回最新版本安装路径)
        /// </summary>
        private void GetSetupInfo()
        {
            string configFile = Application.StartupPath + "\\MultiVerSetup.config.xml";
            if (!System.IO.File.Exists(configFile))
                throw new Exception(configFile + "文件不存在!");

            //1.载入配置文件
            System.Xml.XmlDocument configDoc = new System.Xml.XmlDocument();
            configDoc.XmlResolver = null;
            configDoc.Load(configFile);
            System.Xml.XmlNodeList nl = configDoc.SelectSingleNode("configuration/configSections/InstallInformation").ChildNodes;
            //2.查询注册表所有信息
            foreach (System.Xml.XmlNode n in nl)
            {
                if (IsRegeditExit(n.Attributes["UninstallGUID"].Value.ToString()))
                {
                    this._u8Version = n.Attributes["DisplayVersion"].Value.ToString();
                    string regPos;
                    string regPath;
                    regPos = n.Attributes["RegistrySetupPathKeyPos"].Value.ToString();
                    regPath = n.Attributes["RegistrySetupPathKey"].Value.ToString().Trim();

                    //读取注册表
                    Microsoft.Win32.RegistryKey RegLocalMachine;
                    Microsoft.Win32.RegistryKey MySubKey;
                    RegLocalMachine = Microsoft.Win32.Registry.LocalMachine;
                    MySubKey = RegLocalMachine.OpenSubKey(regPos);

                    if (MySubKey == null)
                        throw new Exception("注册表中找不到版本" + this._u8Version + "安装路径");

                    this._u8Path = MySubKey.GetValue(regPath).ToString();             //返回安装路径

                    if (this._u8Path.Trim() == "")
                        throw new Exception("注册表中" + this._u8Version + "安装路径为空");
                    return;
                }
            }      
        }

        /// <summary>
        /// 判断在注册表中是否存在某些键值
        /// </summary>
        /// <param name="key">存在注册表路径的key</param>
        /// <returns>存在返回true，否则返回false</returns>
        private bool IsRegeditExit(string key)
        {
            Microsoft.Win32.RegistryKey RegLocalMachine = Microsoft.Win32.Registry.LocalMachine;
            try
            {
                Microsoft.Win32.RegistryKey MySubKey = RegLocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall\" + key);

                if (MySubKey == null)
                    return false;
                return true;
            }
            catch (Exception ex)
            {
                throw new Exception("读取注册表信息出错," + ex.Message);
            }
            finally
            {
                RegLocalMachine.Close();
            }
        }
        /// <summary>
        /// 页面Load事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ConfigForm_Load(object sender, System.EventArgs e)
        {
            try
            {
                //获取升级设置(已升级的配置)
                LoadSpusConfig();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// 帐套信息选中事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbData_ValueChanged(object sender, EventArgs e)
        {
            SetDataValue();
        }
        
    }
}

/*
 * Implements a WinForms dialog that edits an import scheme kept as XML files under the install
 * path's ImportStrategy folder. ModelList.xml supplies the import classes, shown as radio buttons,
 * and their items; the scheme document records which items are chosen, and a parallel FilePath
 * document records which source paths the user changed. Clicking a class first merges the grid of
 * the previous class into the scheme document, then refills the grid. Saving merges the visible
 * grid the same way, writes both documents under the scheme name, and registers a new scheme in
 * StrategyList.xml. The empty stroldStrategyName marks a new scheme; a loaded scheme keeps its
 * name and skips the duplicate check.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml;
using SelsaRo.U8.Framework.Login.UI;
using System.IO;
using System.Collections.Generic;
using System.Data;
using System.Xml.XPath;

namespace SelsaRo.U8.Framework.QuickImport
{
	/// <summary>
	/// 客户自定义数据导入方案设置
	/// </summary>
	public class UserStrategy : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Backs the grid through its DefaultView; its Selected, Name and Path columns match the
		/// grid columns' DataPropertyName values, so edits to either side show in the other.
		/// </summary>
		private DataTable _table;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.GroupBox grpItem;
        private System.Windows.Forms.DataGridView itemGrid;
        protected System.Windows.Forms.Button cmdSave;
        protected System.Windows.Forms.TextBox txtStrategyName;
        protected System.Windows.Forms.Label lblName;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Button cmdDChoseAll;
        private System.Windows.Forms.Button cmdRestore;
        private System.Windows.Forms.Button cmdChoseAll;
        private System.Windows.Forms.OpenFileDialog openFileDlg;
        private DataGridViewCheckBoxColumn ColumnCheck;
        private DataGridViewTextBoxColumn ColumnItem;
        private DataGridViewLinkColumn ColumnPath;
        private Panel panel1;
        private Panel panel2;

        public UserStrategy()
        {
			InitializeComponent();

			// Builds ModelList, the class radio buttons and the empty bound table; item rows
			// appear only after a class is clicked.
			InitialModelClass();//添加导入数据类型项

			// An empty old name marks this as a new scheme, which enables the duplicate-name check
			// and the StrategyList entry when saving.
			stroldStrategyName="";
			// A new scheme starts from ImportStrategy.xml in both the scheme folder and its
			// FilePath subfolder, while the name box stays editable.
			SetUserStrategy("ImportStrategy.xml");
        }

		/// <summary>
		/// 通过文件名加载方案
		/// <param name="FileName">方案文件名称</param>
		/// </summary>
        public UserStrategy(string FileName)
		{
			InitializeComponent();

			InitialModelClass();//添加导入数据类型项
			SetUserStrategy(FileName);

			// Drops the last four characters, so "Sales.xml" becomes "Sales"; a name shorter than
			// four characters makes Substring throw.
			stroldStrategyName=FileName.Substring(0,FileName.Length-4);
			txtStrategyName.Text=stroldStrategyName;
			// The name is locked so a later save rewrites the same scheme file instead of creating
			// another.
			txtStrategyName.Enabled=false;
			}
		#region 通用参数
		private string delimited=",$@%";//分隔字符
		/// <summary>
		/// Holds the loaded scheme name, or "" for a new scheme; cmdSave_Click tests it to decide
		/// whether the name must be unique and newly listed.
		/// </summary>
		private string stroldStrategyName;
		/// <summary>
		/// Loaded fresh from StrategyList.xml on every save; SaveStrategyList depends on that load
		/// having happened.
		/// </summary>
		private XmlDocument StrategyList;
		protected XmlDocument ModelList;//导入模板内容
		/// <summary>
		/// 方案内容
		/// </summary>
		protected XmlDocument ImportStrategy;
		/// <summary>
		/// Per-item path overrides, read by Rad_Click and updated by ChangeFilePath; an entry's
		/// path is used only when its modify attribute is "1".
		/// </summary>
		protected XmlDocument ImportFilePath;
		/// <summary>
		/// 当前选择的类编号
		/// </summary>
		protected string curClassName;

		#endregion
		/// <summary>
		///用适当的值释放未托管的资源，并（可选）释放托管资源。
		/// </summary>
		/// <param name="disposing">如果释放托管资源，为 true；否则为 false。</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows 窗体设计器生成的代码
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
            #region DataGridViewCheckBoxColumn ColumnCheck

            this.ColumnCheck = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.ColumnCheck.DataPropertyName = "Selected";
            this.ColumnCheck.HeaderText = "";
            this.ColumnCheck.Name = "ColumnCheck";
            this.ColumnCheck.Width = 20;
            #endregion

            #region DataGridViewTextBoxColumn ColumnItem

            this.ColumnItem = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnItem.DataPropertyName = "Name";
            this.ColumnItem.HeaderText = "数据项";
            this.ColumnItem.Name = "ColumnItem";
            this.ColumnItem.ReadOnly = true;
            #endregion

            #region DataGridViewLinkColumn ColumnPath

            this.ColumnPath = new System.Windows.Forms.DataGridViewLinkColumn();
            this.ColumnPath.DataPropertyName = "Path";
            this.ColumnPath.HeaderText = "数据表路径";
            this.ColumnPath.Name = "ColumnPath";
            this.ColumnPath.ReadOnly = true;
            this.ColumnPath.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.ColumnPath.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.ColumnPath.Width = 400;
            #endregion
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserStrategy));
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.grpItem = new System.Windows.Forms.GroupBox();
            this.itemGrid = new System.Windows.Forms.DataGridView();
            this.cmdSave = new System.Windows.Forms.Button();
            this.txtStrategyName = new System.Windows.Forms.TextBox();
            this.lblName = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.cmdDChoseAll = new System.Windows.Forms.Button();
            this.cmdRestore = new System.Windows.Forms.Button();
            this.cmdChoseAll = new System.Windows.Forms.Button();
            this.openFileDlg = new System.Windows.Forms.OpenFileDialog();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.grpItem.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.itemGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // button1
            // 
            this.button1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.button1.Location = new System.Drawing.Point(576, 14);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(80, 22);
            this.button1.TabIndex = 14;
            this.button1.Text = "确认";
            this.button1.Visible = false;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // button2
            // 
            this.button2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.button2.Location = new System.Drawing.Point(662, 14);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(80, 22);
            this.button2.TabIndex = 15;
            this.button2.Text = "关闭";
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // grpItem
            // 
            this.grpItem.Controls.Add(this.itemGrid);
            this.grpItem.Controls.Add(this.cmdSave);
            this.grpItem.Controls.Add(this.txtStrategyName);
            this.grpItem.Controls.Add(this.lblName);
            this.grpItem.Controls.Add(this.pictureBox1);
            this.grpItem.Controls.Add(this.cmdDChoseAll);
            this.grpItem.Controls.Add(this.cmdRestore);
            this.grpItem.Controls.Add(this.cmdChoseAll);
            this.grpItem.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpItem.Location = new System.Drawing.Point(0, 0);
            this.grpItem.Name = "grpItem";
            this.grpItem.Size = new System.Drawing.Size(752, 486);
            this.grpItem.TabIndex = 16;
            this.grpItem.TabStop = false;
            // 
            // itemGrid
            // 
            this.itemGrid.AllowUserToAddRows = false;
            this.itemGrid.AllowUserToDeleteRows = false;
            this.itemGrid.AllowUserToResizeRows = false;
            this.itemGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.itemGrid.BackgroundColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.itemGrid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.itemGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.itemGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColumnCheck,
            this.ColumnItem,
            this.ColumnPath});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.itemGrid.DefaultCellStyle = dataGridViewCellStyle2;
            this.itemGrid.Location = new System.Drawing.Point(104, 16);
            this.itemGrid.Name = "itemGrid";
            this.itemGrid.RowHeadersVisible = false;
            this.itemGrid.RowTemplate.Height = 23;
            this.itemGrid.Size = new System.Drawing.Size(624, 397);
            this.itemGrid.TabIndex = 24;
            this.itemGrid.CellContentDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.itemGrid_CellContentDoubleClick);
            // 
            // cmdSave
            // 
            this.cmdSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cmdSave.Location = new System.Drawing.Point(268, 452);
            this.cmdSave.Name = "cmdSave";
            this.cmdSave.Size = new System.Drawing.Size(75, 22);
            this.cmdSave.TabIndex = 23;
            this.cmdSave.Text = "保存";
            this.cmdSave.Click += new System.EventHandler(this.cmdSave_Click);
            // 
            // txtStrategyName
            // 
            this.txtStrategyName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.txtStrategyName.Location = new System.Drawing.Point(104, 453);
            this.txtStrategyName.MaxLength = 100;
            this.txtStrategyName.Name = "txtStrategyName";
            this.txtStrategyName.Size = new System.Drawing.Size(158, 21);
            this.txtStrategyName.TabIndex = 22;
            this.txtStrategyName.TextChanged += new System.EventHandler(this.txtStrategyName_TextChanged);
            // 
            // lblName
            // 
            this.lblName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblName.Location = new System.Drawing.Point(16, 457);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(72, 16);
            this.lblName.TabIndex = 21;
            this.lblName.Text = "方案名称";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Cursor = System.Windows.Forms.Cursors.Default;
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(40, 48);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(48, 32);
            this.pictureBox1.TabIndex = 5;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Visible = false;
            // 
            // cmdDChoseAll
            // 
            this.cmdDChoseAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdDChoseAll.AutoSize = true;
            this.cmdDChoseAll.Location = new System.Drawing.Point(569, 425);
            this.cmdDChoseAll.Name = "cmdDChoseAll";
            this.cmdDChoseAll.Size = new System.Drawing.Size(56, 22);
            this.cmdDChoseAll.TabIndex = 7;
            this.cmdDChoseAll.Text = "全消";
            this.cmdDChoseAll.Click += new System.EventHandler(this.cmdDChoseAll_Click);
            // 
            // cmdRestore
            // 
            this.cmdRestore.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdRestore.AutoSize = true;
            this.cmdRestore.Location = new System.Drawing.Point(631, 425);
            this.cmdRestore.Name = "cmdRestore";
            this.cmdRestore.Size = new System.Drawing.Size(95, 22);
            this.cmdRestore.TabIndex = 12;
            this.cmdRestore.Text = "恢复默认路径";
            this.cmdRestore.Click += new System.EventHandler(this.cmdRestore_Click);
            // 
            // cmdChoseAll
            // 
            this.cmdChoseAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdChoseAll.AutoSize = true;
            this.cmdChoseAll.Location = new System.Drawing.Point(507, 425);
            this.cmdChoseAll.Name = "cmdChoseAll";
            this.cmdChoseAll.Size = new System.Drawing.Size(56, 22);
            this.cmdChoseAll.TabIndex = 6;
            this.cmdChoseAll.Text = "全选";
            this.cmdChoseAll.Click += new System.EventHandler(this.cmdChoseAll_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.button1);
            this.panel1.Controls.Add(this.button2);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 486);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(752, 47);
            this.panel1.TabIndex = 17;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.grpItem);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(752, 486);
            this.panel2.TabIndex = 18;
            // 
            // UserStrategy
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.ClientSize = new System.Drawing.Size(752, 533);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "UserStrategy";
            this.grpItem.ResumeLayout(false);
            this.grpItem.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.itemGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion
     
		/// <summary>
		/// 保存方案
		/// </summary>
		private void SaveStrategyList()
		{
            // Adds a "menu" entry whose id is the scheme name and whose default flag is "false",
            // then rewrites the whole list file.
            XmlElement StrategyItem = StrategyList.CreateElement("menu");

            StrategyItem.SetAttribute("id", StrategyList.NamespaceURI, txtStrategyName.Text);
            StrategyItem.SetAttribute("default", StrategyList.NamespaceURI, "false");
            StrategyList.DocumentElement.AppendChild(StrategyItem);

            XmlTextWriter writer = new XmlTextWriter(MDIMain.g_InstallPath + "\\ImportStrategy\\StrategyList.xml", null);
            StrategyList.Save(writer);
            writer.Flush(); writer.Close();
			
		}
        /// <summary>
        /// 保存文件路径
        /// </summary>
        private void SaveFilePath()
        {
            // Named after the trimmed scheme name, matching the scheme file written in
            // cmdSave_Click, so SetUserStrategy can later load both with one file name.
            XmlTextWriter writer = new XmlTextWriter(MDIMain.g_InstallPath + "\\ImportStrategy\\FilePath\\" + txtStrategyName.Text.Trim() + ".xml", null);
            ImportFilePath.Save(writer);
            writer.Flush(); writer.Close();
        }
        /// <summary>
        /// 用新的方案文件名将当前的方案保存起来
        /// </summary>
        private void cmdSave_Click(object sender, System.EventArgs e)
		{
            try
            {
                int i;
                bool blnRet = true;
                // Trimming in place means every later use of the text, including file names and
                // the XPath queries, sees the same name.
                txtStrategyName.Text = txtStrategyName.Text.Trim();

                if (txtStrategyName.Text.Trim() == "")
                {
                    MessageBox.Show("请输入方案名称！");
                    return;
                }

                StrategyList = new XmlDocument();
                StrategyList.Load(MDIMain.g_InstallPath + "\\ImportStrategy\\StrategyList.xml");
                  //判断保存的文件名是否已经存在
                if ((StrategyList.SelectSingleNode("//menu[@id='" + txtStrategyName.Text.Trim() + "']") != null) && stroldStrategyName == "")
                {
                    MessageBox.Show("已存在方案名称" + txtStrategyName.Text + "！");
                    return;
                }


                string strcktmc, strFilePath;
                bool blnSel;
                //获取在DataGrid中的设置
                for (i = 0; i < itemGrid.Rows.Count; i++)
                {
                    strcktmc = itemGrid.Rows[i].Cells["ColumnItem"].Value.ToString();
                    strFilePath = itemGrid.Rows[i].Cells["ColumnPath"].Value.ToString();
                    blnSel = (bool)itemGrid.Rows[i].Cells["ColumnCheck"].Value;

                    //删除原有设置
                    if (ImportStrategy.SelectSingleNode("//menu[@name='" + strcktmc + "']") != null)
                    {
                        // The entry is found by item name anywhere in the scheme but removed from
                        // the current class node, so saving twice replaces the entry instead of
                        // adding a copy.
                        ImportStrategy.SelectSingleNode("//class[@id='" + curClassName + "']").RemoveChild(ImportStrategy.SelectSingleNode("//menu[@name='" + strcktmc + "']"));
                    }

                    //新增选择项
                    if (blnSel)
                    {
                        // The model entry supplies the id and name copied into the scheme; the
                        // path comes from the grid, so edited paths are kept.
                        XmlNode NewCodingType = ModelList.SelectSingleNode("//menu[@name='" + strcktmc + "']").Clone();

                        XmlElement Item = ImportStrategy.CreateElement("menu");

                        Item.SetAttribute("id", ImportStrategy.NamespaceURI, NewCodingType.Attributes.GetNamedItem("id").Value);
                        Item.SetAttribute("name", ImportStrategy.NamespaceURI, NewCodingType.Attributes.GetNamedItem("name").Value);
                        Item.SetAttribute("filename", ImportStrategy.NamespaceURI, strFilePath);

                        ImportStrategy.SelectSingleNode("//class[@id='" + curClassName + "']").AppendChild(Item);

                        #region 对txt文件进行额外的属性设置
                        XmlDocument tempdoc = new XmlDocument();
                        tempdoc.Load(MDIMain.g_InstallPath + "\\ImportStrategy\\ChildArch.xml");
                        // Items listed in ChildArch.xml whose path ends in .txt or .csv (any case)
                        // open an extra settings dialog per item.
                        if (tempdoc.SelectSingleNode("//arch[@name='" + strcktmc + "']") != null)
                        {
                            if (string.Compare(System.IO.Path.GetExtension(strFilePath), ".txt", true) == 0 || string.Compare(System.IO.Path.GetExtension(strFilePath), ".csv", true) == 0)
                            {
                                FomrTxtChildArc formchildarc = new FomrTxtChildArc(NewCodingType.Attributes.GetNamedItem("id").Value, strFilePath);
                                if (formchildarc.ShowDialog() == DialogResult.Cancel)
                                {
                                    // A cancelled dialog only suppresses the success message; the
                                    // scheme and path files are still written below.
                                    blnRet = false;
                                }
                            }
                        }
                        #endregion
                    }
                }

                //写入文件
                XmlTextWriter writer = new XmlTextWriter(MDIMain.g_InstallPath + "\\ImportStrategy\\" + txtStrategyName.Text.Trim() + ".xml", null);
                ImportStrategy.Save(writer);
                writer.Flush(); writer.Close();

                //方案新增加
                if (stroldStrategyName == "")
                {
                    SaveStrategyList();
                }

                SaveFilePath();
                if (blnRet == true)
                {
                    MessageBox.Show("保存成功！");
                }
                else
                {
                    return;
                }
            }

            catch (Exception ex1)
            {
                // Any failure, including a missing XML file or a grid cell with no value, ends the
                // save here; files written before the failure stay written.
                MessageBox.Show("保存失败！" + ex1.Message);
            }
        }
        /// <summary>
        /// Ensures the Logs folder exists, then sets the second attribute (index 1) of the first
        /// "import" element to that folder with a trailing backslash and rewrites
        /// ImportParameter.xml.
        /// </summary>
        public static void ResetLogPath()
        {
            XmlDocument paraDoc = new XmlDocument();
            paraDoc.Load(MDIMain.g_InstallPath + "\\ImportStrategy\\ImportParameter.xml");
            XmlNode paraDoc_Log = paraDoc.SelectSingleNode("//import");
            if (!System.IO.Directory.Exists(MDIMain.g_InstallPath + "\\Logs"))
            {
                System.IO.Directory.CreateDirectory(MDIMain.g_InstallPath + "\\Logs");
            }
            paraDoc_Log.Attributes.Item(1).Value = MDIMain.g_InstallPath + "\\Logs\\";
            XmlTextWriter writer = new XmlTextWriter(MDIMain.g_InstallPath + "\\ImportStrategy\\ImportParameter.xml", null);
            paraDoc.Save(writer);
            writer.Flush(); writer.Close();
        }
		private void button1_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		private void button2_Click(object sender, System.EventArgs e)
		{
				Close();
		}
		/// <summary>
		/// 初始化导入类型选项
		/// </summary>
		private void InitialModelClass()
		{            
            try
            {
                // Reads the arrow image from DefineStrategy's resources, not this form's, for the
                // pictures placed between class buttons.
                System.Resources.ResourceManager res = new System.Resources.ResourceManager(typeof(DefineStrategy));
                ModelList = new XmlDocument();
                ModelList.Load(MDIMain.g_InstallPath + "\\ModelList.xml");

                SuspendLayout();
                int i;
                // Only direct "class" children of the root become radio buttons; each button's
                // Name holds the class id that Rad_Click uses as curClassName.
                XmlNodeList ModelNodelist = ModelList.DocumentElement.SelectNodes("class");
                for (i = 0; i < ModelNodelist.Count; i++)
                {
                    //创建导入类别
                    RadioButton rad = new RadioButton();
                    rad.Text = ModelNodelist.Item(i).Attributes.GetNamedItem("name").Value;
                    rad.Width = 100;
                    rad.Height = 25;
                    rad.Left = 16;
                    // Buttons are 60 pixels apart; with three classes they sit at 20, 80 and 140,
                    // and arrows at 45 and 105 fill the gaps.
                    rad.Top = 20 + i * 60;
                    rad.Name = ModelNodelist.Item(i).Attributes.GetNamedItem("id").Value;
                    rad.Click += new EventHandler(Rad_Click);
                    grpItem.Controls.Add(rad);

                    //创建指向下一类项的图标
                    if (i != ModelNodelist.Count - 1)
                    {
                        PictureBox picture = new PictureBox();
                        picture.Width = 32;
                        picture.Height = 32;
                        picture.Left = 25;
                        picture.Top = 45 + i * 60;
                        picture.Image = (Image)res.GetObject("pictureBox1.Image");
                        grpItem.Controls.Add(picture);
                    }

                }
                ResumeLayout(false);

                //设置按钮状态
                cmdChoseAll.Enabled = false;
                cmdDChoseAll.Enabled = false;
                cmdRestore.Enabled = false;

                //新建DataGrid内容
                _table = new System.Data.DataTable();

                _table.Columns.Add("Selected", typeof(Boolean));
                _table.Columns.Add("Name", typeof(string));
                _table.Columns.Add("Path", typeof(string));
                itemGrid.Rows.Clear();

                itemGrid.DataSource = _table.DefaultView;
            }
            catch (System.Exception err)
            {
                // Errors are only shown, so the form still opens, possibly with no class buttons
                // or no table.
                MessageBox.Show(err.Message);
            }
		}
		/// <summary>
		/// 设置用户方案
		/// </summary>
		/// <param name="fileName">方案文件名称</param>
		protected void SetUserStrategy(string fileName)
        {
            ImportStrategy = new XmlDocument();
            // The same file name is read from both the scheme folder and its FilePath subfolder;
            // if either file is missing, Load throws to the constructor, which does not catch it.
            ImportStrategy.Load(MDIMain.g_InstallPath + "\\ImportStrategy\\" + fileName);

            ImportFilePath = new XmlDocument();
            ImportFilePath.Load(MDIMain.g_InstallPath + "\\ImportStrategy\\FilePath\\" + fileName);
		}

		/// <summary>
		/// 导入类别选择
		/// </summary>
		private void Rad_Click(object sender, System.EventArgs e)
		{
			//选择的是类编码
			if (sender.GetType().Equals(typeof(RadioButton)))
			{
                //选择类时将之改变项保存到XML文件中
                RadioButton rad = (RadioButton)sender;
                // Must run before curClassName changes: it writes the rows still on screen under
                // the previous class; swapping the order would file them under the newly clicked
                // class. On the first click the grid is empty and nothing is written.
                SetNewStrategy();

                curClassName = rad.Name;
                XmlNode curClass = ModelList.SelectSingleNode("//class[@id='" + curClassName + "']");

                //设置按钮状态
                cmdChoseAll.Enabled = true;
                cmdDChoseAll.Enabled = true;
                cmdRestore.Enabled = true;

                _table.Rows.Clear();

                for (int i = 0; i < curClass.ChildNodes.Count; i++)
                {
                    //收款单特殊导入，先不显示
                    if (curClass.ChildNodes.Item(i).Attributes.GetNamedItem("id").Value != "hrdts")
                    {
                        bool Selected = false;
                        // An item counts as selected when the scheme holds a menu with its id
                        // anywhere in the document.
                        if (ImportStrategy.SelectSingleNode("//menu[@id='" + curClass.ChildNodes.Item(i).Attributes.GetNamedItem("id").Value + "']") != null)
                        {
                            Selected = true;
                        }
                        string path;
                        if (ImportFilePath.SelectSingleNode("//menu[@id='" + curClass.ChildNodes.Item(i).Attributes.GetNamedItem("id").Value + "']") != null)
                        {
                            // A path override is used only when modify is "1"; otherwise, or with
                            // no entry, the default is the Model folder plus the model's filename.
                            if (ImportFilePath.SelectSingleNode("//menu[@id='" + curClass.ChildNodes.Item(i).Attributes.GetNamedItem("id").Value + "']").Attributes.GetNamedItem("modify").Value == "1")
                            {
                                path = ImportFilePath.SelectSingleNode("//menu[@id='" + curClass.ChildNodes.Item(i).Attributes.GetNamedItem("id").Value + "']").Attributes.GetNamedItem("filename").Value;
                            }
                            else
                            {
                                path = MDIMain.g_InstallPath + "\\Model\\" + curClass.ChildNodes.Item(i).Attributes.GetNamedItem("filename").Value;
                            }
                        }
                        else
                        {
                            path = MDIMain.g_InstallPath + "\\Model\\" + curClass.ChildNodes.Item(i).Attributes.GetNamedItem("filename").Value;
                        }
                        string cpsType = curClass.ChildNodes.Item(i).Attributes.GetNamedItem("name").Value;
                        _table.Rows.Add(new Object[] { Selected, cpsType, path });
                    }
                }

            }

		}
        /// <summary>
        /// 设置当前选择下的方案
        /// </summary>
        private void SetNewStrategy()
        {
            // Repeats the merge from cmdSave_Click without the txt/csv dialog: each row's old
            // entry is removed, and selected rows are re-added under the current class with the
            // grid's path.
            for (int i = 0; i < itemGrid.Rows.Count; i++)
            {
                string strcktmc = itemGrid.Rows[i].Cells["ColumnItem"].Value.ToString();
                string strFilePath = itemGrid.Rows[i].Cells["ColumnPath"].Value.ToString();
                //删除原有设置
                if (ImportStrategy.SelectSingleNode("//menu[@name='" + strcktmc + "']") != null)
                {
                    ImportStrategy.SelectSingleNode("//class[@id='" + curClassName + "']").RemoveChild(ImportStrategy.SelectSingleNode("//menu[@name='" + strcktmc + "']"));
                }
                //新增选择项
                if ((bool)itemGrid.Rows[i].Cells["ColumnCheck"].Value)
                {
                    System.Xml.XmlNode NewCodingType = ModelList.SelectSingleNode("//menu[@name='" + strcktmc + "']").Clone();

                    System.Xml.XmlElement Item = ImportStrategy.CreateElement("menu");

                    Item.SetAttribute("id", ImportStrategy.NamespaceURI, NewCodingType.Attributes.GetNamedItem("id").Value);
                    Item.SetAttribute("name", ImportStrategy.NamespaceURI, NewCodingType.Attributes.GetNamedItem("name").Value);
                    Item.SetAttribute("filename", ImportStrategy.NamespaceURI, strFilePath);

                    ImportStrategy.SelectSingleNode("//class[@id='" + curClassName + "']").AppendChild(Item);
                }
            }
        }
		/// <summary>
		/// 设置方案是否可编辑
		/// </summary>
		/// <param name="intflag">1表示可编辑,0表示不可编辑</param>
		protected void SetControlsStatus(int intflag)
		{
			// Only 1 enables; any other value disables the grid and the three row buttons.
			if (intflag ==1)
			{
				foreach(System.Windows.Forms.Control pctl in this.Controls)
				{
					if (pctl.GetType().Equals(typeof(RadioButton)))
					{
						pctl.Enabled=true;
					}
				}
                itemGrid.Enabled = true;

                // The row buttons are re-enabled only when rows are showing, since they act on the
                // current class's rows.
                if (itemGrid.Rows.Count > 0)
				{
					cmdChoseAll.Enabled=true;
					cmdDChoseAll.Enabled=true;
					cmdRestore.Enabled=true;
				}
			} 
			else
			{
				foreach(System.Windows.Forms.Control pctl in this.Controls)
				{
					if (pctl.GetType().Equals(typeof(RadioButton)))
					{
						pctl.Enabled=false;
					}
				}
                itemGrid.Enabled = false;
                cmdChoseAll.Enabled = false;
                cmdDChoseAll.Enabled = false;
                cmdRestore.Enabled = false;
			}
		}
        /// <summary>
        /// 修改文件文件导入路径
        /// </summary>
        /// <param name="Id">数据导入项目名称</param>
        /// <param name="FilePath">修改后路径</param>
        private void ChangeFilePath(string Id, string FilePath)
        {
            // The lookup uses the item's name attribute, which is what both callers pass; if no
            // entry exists, the new path is kept only in the grid and not in the FilePath file.
            if (ImportFilePath.SelectSingleNode("//menu[@name='" + Id + "']")!=null)
            {
                ImportFilePath.SelectSingleNode("//menu[@name='" + Id + "']").Attributes.GetNamedItem("modify").Value = "1";
                ImportFilePath.SelectSingleNode("//menu[@name='" + Id + "']").Attributes.GetNamedItem("filename").Value = FilePath;
            }
        }

	    private void cmdChoseAll_Click(object sender, System.EventArgs e)
		{
			// Changing the table updates the bound grid; the scheme document changes only on the
			// next class switch or save.
			for (int i=0;i<_table.Rows.Count;i++)
			{
				_table.Rows[i]["Selected"]=true;
			}
		}

		private void cmdDChoseAll_Click(object sender, System.EventArgs e)
		{
			for (int i=0;i<_table.Rows.Count;i++)
			{
				_table.Rows[i]["Selected"]=false;
			}
		}

		private void cmdRestore_Click(object sender, System.EventArgs e)
		{
			XmlNode curClass = ModelList.SelectSingleNode("//class[@id='"+this.curClassName+"']");

			// r counts table rows separately from i so the skipped "hrdts" child does not misalign
			// them; for children a, hrdts, b, child 2 writes row 1.
			for (int i=0,r=0;i<curClass.ChildNodes.Count;i++)
			{
                if (curClass.ChildNodes.Item(i).Attributes.GetNamedItem("id").Value == "hrdts")
                {
                    continue;
                }
                _table.Rows[r++]["Path"] = MDIMain.g_InstallPath + "\\Model\\" + curClass.ChildNodes.Item(i).Attributes.GetNamedItem("filename").Value;
                // Marks the default path as modified, so Rad_Click will later show this default
                // path from the override file instead of recomputing it.
                ChangeFilePath(curClass.ChildNodes.Item(i).Attributes.GetNamedItem("name").Value, MDIMain.g_InstallPath + "\\Model\\" + curClass.ChildNodes.Item(i).Attributes.GetNamedItem("filename").Value);
			}
		}

        private void txtStrategyName_TextChanged(object sender, EventArgs e)
        {
        }

        private void itemGrid_CellContentDoubleClick(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            // Header clicks arrive with row index -1 and are ignored, like indices past the last
            // row.
            if (e.RowIndex < 0 || e.RowIndex > this.itemGrid.Rows.Count - 1)
            {
                return;
            }

            if (this.itemGrid.Columns[e.ColumnIndex].Name != "ColumnPath")
            {
                return;
            }

            // The dialog opens in the folder of the current path and preselects its file name.
            openFileDlg.InitialDirectory = Path.GetDirectoryName(itemGrid.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString());
            openFileDlg.FileName = Path.GetFileName(itemGrid.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString());
            openFileDlg.Filter = "电子表格文档(*.xls)|*.xls|逗号分隔文档(*.csv)|*.csv|文本文档(*.txt)|*.txt|所有文档(*.*)|*.*";

            if (openFileDlg.ShowDialog() == DialogResult.OK)
            {
                this.itemGrid.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = openFileDlg.FileName;
                this.itemGrid.AutoResizeColumn(e.ColumnIndex);
                // Records the new path under the row's item name so it reaches the FilePath file
                // when the scheme is saved.
                ChangeFilePath(itemGrid.Rows[e.RowIndex].Cells["ColumnItem"].Value.ToString(), openFileDlg.FileName);
            }
        }
	}
}

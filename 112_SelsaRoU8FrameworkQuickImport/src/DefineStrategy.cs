/*
 * Builds a dialog where the user picks, for each model class listed in ModelList.xml, which menu
 * items an import strategy includes and which data file each item reads. InitialModel adds one
 * radio button per class and binds the grid to an empty table. Clicking a radio first writes the
 * grid's current choices into the ImportStrategy document through SetNewStrategy, then refills the
 * table from ModelList, ImportStrategy and ImportFilePath. SetUserStrategy must have loaded both
 * strategy documents before any radio is clicked, because the click handler queries them. Path
 * edits from the grid's link column or the restore button are written into ImportFilePath by
 * ChangeFilePath.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Xml;
using System.Runtime.InteropServices;
namespace SelsaRo.U8.Framework.QuickImport
{
    public class DefineStrategy : System.Windows.Forms.Form 
    {
        private System.Windows.Forms.OpenFileDialog openFileDlg;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Button cmdChoseAll;
        private System.Windows.Forms.Button cmdDChoseAll;
        private System.Windows.Forms.Button cmdRestore;
        private System.Windows.Forms.GroupBox grpItem;
        protected System.Windows.Forms.Button cmdSave;
        protected System.Windows.Forms.TextBox txtStrategyName;
        protected System.Windows.Forms.Label lblName;
        /// <summary>
        /// Holds the three columns Selected, Name and Path; the grid is bound to its DefaultView,
        /// so writes to these rows show up in the grid directly.
        /// </summary>
        protected System.Data.DataTable _table;
        private System.Windows.Forms.DataGridView itemGrid;
        private System.Windows.Forms.DataGridViewCheckBoxColumn ColumnCheck;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnItem;
        /// <summary>
        /// Each grid column reaches its table column through DataPropertyName, which is why code
        /// reads cells by column name such as "ColumnPath".
        /// </summary>
        private System.Windows.Forms.DataGridViewLinkColumn ColumnPath;
        private System.ComponentModel.Container components;
        /// <summary>
        /// Catalogue of class elements and their menu children, loaded once from the install path
        /// and only read afterwards.
        /// </summary>
        protected XmlDocument ModelList;
        /// <summary>
        /// A menu element anywhere in this document marks the item with that id as selected;
        /// SetNewStrategy edits it in memory.
        /// </summary>
        protected XmlDocument ImportStrategy;
        /// <summary>
        /// Per-menu path overrides: a menu whose modify attribute is "1" supplies its own filename
        /// in place of the default Model folder path.
        /// </summary>
        protected XmlDocument ImportFilePath;
        /// <summary>
        /// Id of the class whose items fill the grid; SetNewStrategy writes under this class, so it
        /// must still name the outgoing class when that method runs.
        /// </summary>
        protected string curClassName;

        public DefineStrategy()
        {
            //
            // Windows 窗体设计器支持所必需的
            //
            InitializeComponent();

            // Runs after InitializeComponent because it adds controls to grpItem and binds
            // itemGrid, which must already exist.
            InitialModel();
        }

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

        #region Windows 窗体设计器生成的代码
        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DefineStrategy));
            this.openFileDlg = new System.Windows.Forms.OpenFileDialog();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.cmdChoseAll = new System.Windows.Forms.Button();
            this.cmdDChoseAll = new System.Windows.Forms.Button();
            this.cmdRestore = new System.Windows.Forms.Button();
            this.grpItem = new System.Windows.Forms.GroupBox();
            this.cmdSave = new System.Windows.Forms.Button();
            this.txtStrategyName = new System.Windows.Forms.TextBox();
            this.lblName = new System.Windows.Forms.Label();
            this.itemGrid = new System.Windows.Forms.DataGridView();
            this.ColumnCheck = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.ColumnItem = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnPath = new System.Windows.Forms.DataGridViewLinkColumn();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.grpItem.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.itemGrid)).BeginInit();
            this.SuspendLayout();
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
            // cmdChoseAll
            // 
            this.cmdChoseAll.Location = new System.Drawing.Point(400, 336);
            this.cmdChoseAll.Name = "cmdChoseAll";
            this.cmdChoseAll.Size = new System.Drawing.Size(56, 24);
            this.cmdChoseAll.TabIndex = 6;
            this.cmdChoseAll.Text = "全选";
            this.cmdChoseAll.Click += new System.EventHandler(this.cmdChoseAll_Click);
            // 
            // cmdDChoseAll
            // 
            this.cmdDChoseAll.Location = new System.Drawing.Point(472, 336);
            this.cmdDChoseAll.Name = "cmdDChoseAll";
            this.cmdDChoseAll.Size = new System.Drawing.Size(56, 24);
            this.cmdDChoseAll.TabIndex = 7;
            this.cmdDChoseAll.Text = "全消";
            this.cmdDChoseAll.Click += new System.EventHandler(this.cmdDChoseAll_Click);
            // 
            // cmdRestore
            // 
            this.cmdRestore.Location = new System.Drawing.Point(544, 336);
            this.cmdRestore.Name = "cmdRestore";
            this.cmdRestore.Size = new System.Drawing.Size(88, 24);
            this.cmdRestore.TabIndex = 12;
            this.cmdRestore.Text = "恢复默认路径";
            this.cmdRestore.Click += new System.EventHandler(this.cmdRestore_Click);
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
            this.grpItem.Location = new System.Drawing.Point(8, 8);
            this.grpItem.Name = "grpItem";
            this.grpItem.Size = new System.Drawing.Size(696, 368);
            this.grpItem.TabIndex = 13;
            this.grpItem.TabStop = false;
            // 
            // cmdSave
            // 
            this.cmdSave.Location = new System.Drawing.Point(296, 336);
            this.cmdSave.Name = "cmdSave";
            this.cmdSave.Size = new System.Drawing.Size(75, 23);
            this.cmdSave.TabIndex = 23;
            this.cmdSave.Text = "保存";
            // 
            // txtStrategyName
            // 
            this.txtStrategyName.Location = new System.Drawing.Point(136, 336);
            this.txtStrategyName.MaxLength = 100;
            this.txtStrategyName.Name = "txtStrategyName";
            this.txtStrategyName.Size = new System.Drawing.Size(112, 21);
            this.txtStrategyName.TabIndex = 22;
            // 
            // lblName
            // 
            this.lblName.Location = new System.Drawing.Point(16, 336);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(100, 16);
            this.lblName.TabIndex = 21;
            this.lblName.Text = "方案名称";
            // 
            // itemGrid
            // 
            this.itemGrid.AllowUserToAddRows = false;
            this.itemGrid.AllowUserToDeleteRows = false;
            this.itemGrid.AllowUserToResizeRows = false;
            this.itemGrid.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.DisplayedCells;
            this.itemGrid.BackgroundColor = System.Drawing.SystemColors.Window;
            this.itemGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.itemGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColumnCheck,
            this.ColumnItem,
            this.ColumnPath});
            this.itemGrid.Location = new System.Drawing.Point(104, 16);
            this.itemGrid.Name = "itemGrid";
            this.itemGrid.RowHeadersVisible = false;
            this.itemGrid.RowTemplate.Height = 23;
            this.itemGrid.Size = new System.Drawing.Size(568, 304);
            this.itemGrid.TabIndex = 24;
            this.itemGrid.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.itemGrid_CellContentClick);
            // 
            // ColumnCheck
            // 
            this.ColumnCheck.DataPropertyName = "Selected";
            this.ColumnCheck.HeaderText = "";
            this.ColumnCheck.Name = "ColumnCheck";
            this.ColumnCheck.Width = 5;
            // 
            // ColumnItem
            // 
            this.ColumnItem.DataPropertyName = "Name";
            this.ColumnItem.HeaderText = "数据项";
            this.ColumnItem.Name = "ColumnItem";
            this.ColumnItem.ReadOnly = true;
            this.ColumnItem.Width = 66;
            // 
            // ColumnPath
            // 
            this.ColumnPath.DataPropertyName = "Path";
            this.ColumnPath.HeaderText = "数据表路径";
            this.ColumnPath.Name = "ColumnPath";
            this.ColumnPath.ReadOnly = true;
            this.ColumnPath.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.ColumnPath.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.ColumnPath.Width = 90;
            // 
            // DefineStrategy
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(752, 533);
            this.Controls.Add(this.grpItem);
            this.Name = "DefineStrategy";
            this.StartPosition = System.Windows.Forms.FormStartPosition.WindowsDefaultBounds;
            this.Text = "方案设置";
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.grpItem.ResumeLayout(false);
            this.grpItem.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.itemGrid)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        private void InitialModel()
        {
            try
            {
                // Used only to fetch the same separator image that pictureBox1 carries.
                System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(DefineStrategy));
                this.ModelList = new XmlDocument();
                this.ModelList.Load(MDIMain.g_InstallPath + "\\ModelList.xml");
                this.SuspendLayout();
                // Radios are stacked 60 pixels apart: class 0 at top 20, class 1 at top 80, and so
                // on.
                for (int i = 0; i < this.ModelList.DocumentElement.SelectNodes("class").Count; i++)
                {
                    System.Windows.Forms.RadioButton rad = new System.Windows.Forms.RadioButton();
                    rad.Text = this.ModelList.DocumentElement.SelectNodes("class").Item(i).Attributes.GetNamedItem("name").Value;
                    rad.Width = 100;
                    rad.Height = 25;
                    rad.Left = 16;
                    rad.Top = 20 + (i * 60);
                    // The radio's Name carries the class id, which Rad_Click uses for its XPath
                    // lookups.
                    rad.Name = this.ModelList.DocumentElement.SelectNodes("class").Item(i).Attributes.GetNamedItem("id").Value;
                    rad.Click += new System.EventHandler(this.Rad_Click);
                    this.grpItem.Controls.Add(rad);
                    // A separator image goes between consecutive radios only, at top 45, 105 and
                    // so on, so none follows the last class.
                    if (i != this.ModelList.DocumentElement.SelectNodes("class").Count - 1)
                    {
                        System.Windows.Forms.PictureBox picSplit = new System.Windows.Forms.PictureBox();
                        picSplit.Width = 32;
                        picSplit.Height = 32;
                        picSplit.Left = 25;
                        picSplit.Top = 45 + (i * 60);
                        picSplit.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
                        this.grpItem.Controls.Add(picSplit);
                    }
                }

                this.ResumeLayout(false);
                // No class is chosen yet and the table is empty, so the row buttons start
                // disabled.
                this.cmdChoseAll.Enabled = false;
                this.cmdDChoseAll.Enabled = false;
                this.cmdRestore.Enabled = false;
                this._table = new DataTable();
                this._table.Columns.Add("Selected", typeof(bool));
                this._table.Columns.Add("Name");
                this._table.Columns.Add("Path");
                this.itemGrid.Rows.Clear();
                this.itemGrid.DataSource = this._table.DefaultView;
            }
            catch (Exception ex)
            {
                // Any failure, such as a missing file or attribute, is shown as a message and
                // leaves the form partly built.
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
        }

        #region 辅助模块

        /// <summary>
        /// Both documents use the same file name, one under ImportStrategy and one under its
        /// FilePath subfolder.
        /// </summary>
        protected void SetUserStrategy(string fileName)
        {
            this.ImportStrategy = new XmlDocument();
            this.ImportStrategy.Load(MDIMain.g_InstallPath + "\\ImportStrategy\\" + fileName);
            this.ImportFilePath = new XmlDocument();
            this.ImportFilePath.Load(MDIMain.g_InstallPath + "\\ImportStrategy\\FilePath\\" + fileName);
        }

        private void Rad_Click(object sender, System.EventArgs e)
        {
            if (sender.GetType() == typeof(System.Windows.Forms.RadioButton))
            {
                System.Windows.Forms.RadioButton tmpRad = (System.Windows.Forms.RadioButton)sender;
                // Saves the outgoing class before curClassName changes and rows are cleared; on
                // the first click the table is empty, so nothing is written.
                SetNewStrategy();

                this.curClassName = tmpRad.Name;
                XmlNode pNode = this.ModelList.SelectSingleNode("//class[@id='" + this.curClassName + "']");

                this.cmdChoseAll.Enabled = true;
                this.cmdDChoseAll.Enabled = true;
                this.cmdRestore.Enabled = true;
                // Clearing the bound table also empties the grid before new rows are added.
                this._table.Rows.Clear();
                for (int i = 0; i < pNode.ChildNodes.Count; i++)
                {
                    #region 健康体检 暂时不开放
                    // Items with id hrdts never get a row; cmdRestore_Click skips them the same
                    // way to keep rows paired with child nodes.
                    if (pNode.ChildNodes.Item(i).Attributes.GetNamedItem("id").Value == "hrdts")
                    {
                        continue;
                    }
                    #endregion
                    bool blControl = false;
                    string BlFilePath = "";

                    // An item starts checked when a menu with its id exists anywhere in the
                    // strategy document.
                    if (this.ImportStrategy.SelectSingleNode("//menu[@id='" + pNode.ChildNodes.Item(i).Attributes.GetNamedItem("id").Value + "']") != null)
                    {
                        blControl = true;
                    }

                    // With an override marked modify="1" its filename is used; otherwise the path
                    // is install path + "\Model\" + the model's filename, for example "a.xls"
                    // gives install\Model\a.xls.
                    if (this.ImportFilePath.SelectSingleNode("//menu[@id='" + pNode.ChildNodes.Item(i).Attributes.GetNamedItem("id").Value + "']") != null)
                    {
                        if (this.ImportFilePath.SelectSingleNode("//menu[@id='" + pNode.ChildNodes.Item(i).Attributes.GetNamedItem("id").Value + "']").Attributes.GetNamedItem("modify").Value == "1")
                        {
                            BlFilePath = this.ImportFilePath.SelectSingleNode("//menu[@id='" + pNode.ChildNodes.Item(i).Attributes.GetNamedItem("id").Value + "']").Attributes.GetNamedItem("filename").Value;
                        }
                        else
                        {
                            BlFilePath = MDIMain.g_InstallPath + "\\Model\\" + pNode.ChildNodes.Item(i).Attributes.GetNamedItem("filename").Value;
                        }
                    }
                    else
                    {
                        BlFilePath = MDIMain.g_InstallPath + "\\Model\\" + pNode.ChildNodes.Item(i).Attributes.GetNamedItem("filename").Value;
                    }

                    string dataitem = pNode.ChildNodes.Item(i).Attributes.GetNamedItem("name").Value;
                    this._table.Rows.Add(new object[]{
                                                                blControl,//sel
                                                                dataitem,
                                                                BlFilePath
                                                        });

                }
            }
        }

        #region 将RadButton的切换与欲离开的RadButton对应的一套控件进行数据保存（User List）
        /// <summary>
        /// 将RadButton的切换与欲离开的RadButton对应的一套控件进行数据保存
        /// </summary>
        private void SetNewStrategy()
        {
            // Rebuilds each row's strategy entry: any existing menu with the item's name is
            // removed, then it is re-added only if the row is checked, so unchecked items end up
            // absent.
            for (int i = 0; i < this.itemGrid.Rows.Count; i++)
            {
                string itemName = this.itemGrid.Rows[i].Cells["ColumnItem"].Value.ToString();
                string itemPath = this.itemGrid.Rows[i].Cells["ColumnPath"].Value.ToString();

                if (this.ImportStrategy.SelectSingleNode("//menu[@name='" + itemName + "']") != null)
                {
                    this.ImportStrategy.SelectSingleNode("//class[@id='" + this.curClassName + "']").RemoveChild(this.ImportStrategy.SelectSingleNode("//menu[@name='" + itemName + "']"));
                }
                // The cast expects the Selected cell to hold a bool, which the rows built in
                // Rad_Click always do.
                if ((bool)this.itemGrid.Rows[i].Cells["ColumnCheck"].Value == true)
                {
                    // Id and name come from the model's menu with the same name, while filename
                    // comes from the grid, so a path edited in the grid travels into the strategy.
                    System.Xml.XmlNode itemData = this.ModelList.SelectSingleNode("//menu[@name='" + itemName + "']").Clone();
                    XmlElement xeParent = this.ImportStrategy.CreateElement("menu");
                    xeParent.SetAttribute("id", this.ImportStrategy.NamespaceURI, itemData.Attributes.GetNamedItem("id").Value);
                    xeParent.SetAttribute("name", this.ImportStrategy.NamespaceURI, itemData.Attributes.GetNamedItem("name").Value);
                    xeParent.SetAttribute("filename", this.ImportStrategy.NamespaceURI, itemPath);
                    this.ImportStrategy.SelectSingleNode("//class[@id='" + this.curClassName + "']").AppendChild(xeParent);
                }
            }
        }
        #endregion
        /// <summary>
        /// 控制控件使用状态
        /// </summary>
        /// <param name="intflag">状态标识 1可用 非1不可用</param>
        protected void SetControlsStatus(int intflag)
        {
            // A value of 1 enables the controls; any other value disables them.
            if (intflag == 1)
            {
                // Radio buttons are matched by exact type among this form's own Controls
                // collection.
                foreach (System.Windows.Forms.Control tmpControl in this.Controls)
                {
                    if (tmpControl.GetType() == typeof(System.Windows.Forms.RadioButton))
                    {
                        tmpControl.Enabled = true;
                    }
                }
                this.itemGrid.Enabled = true;
                // The row buttons come back only when the grid has rows to act on.
                if (this.itemGrid.Rows.Count > 0)
                {
                    this.cmdChoseAll.Enabled = true;
                    this.cmdDChoseAll.Enabled = true;
                    this.cmdRestore.Enabled = true;
                }
            }
            else
            {
                foreach (System.Windows.Forms.Control tmpControl in this.Controls)
                {
                    if (tmpControl.GetType() == typeof(System.Windows.Forms.RadioButton))
                    {
                        tmpControl.Enabled = false;
                    }
                }
                this.itemGrid.Enabled = false;
                this.cmdChoseAll.Enabled = false;
                this.cmdDChoseAll.Enabled = false;
                this.cmdRestore.Enabled = false;
            }
        }

        /// <summary>
        /// Id is matched against the menu's name attribute, so callers pass item names. Setting
        /// modify to "1" makes Rad_Click use this filename next time; when no such menu exists
        /// nothing changes.
        /// </summary>
        private void ChangeFilePath(string Id, string FilePath)
        {
            if (ImportFilePath.SelectSingleNode("//menu[@name='" + Id + "']") != null)
            {
                ImportFilePath.SelectSingleNode("//menu[@name='" + Id + "']").Attributes.GetNamedItem("modify").Value = "1";
                ImportFilePath.SelectSingleNode("//menu[@name='" + Id + "']").Attributes.GetNamedItem("filename").Value = FilePath;
            }
        }
        #endregion

        #region Events
        private void cmdChoseAll_Click(object sender, System.EventArgs e)
        {
            // Writes go to the table, and the bound grid reflects them.
            for (int i = 0; i < this._table.Rows.Count; i++)
            {
                this._table.Rows[i]["Selected"] = true;
            }
        }

        private void cmdDChoseAll_Click(object sender, System.EventArgs e)
        {
            for (int i = 0; i < this._table.Rows.Count; i++)
            {
                this._table.Rows[i]["Selected"] = false;
            }
        }

        private void cmdRestore_Click(object sender, System.EventArgs e)
        {
            // Rows are paired with children in order, skipping the "hrdts" item just as
            // building the rows does.
            XmlNode pNode = this.ModelList.SelectSingleNode("//class[@id='" + this.curClassName + "']");
            // Separate from i because skipped hrdts children have no row; for children A, hrdts,
            // B, rows 0 and 1 receive A and B.
            int row = 0;
            // Stops once every row has been reset, even if children remain.
            for (int i = 0; i < pNode.ChildNodes.Count && row < this._table.Rows.Count; i++)
            {
                if (pNode.ChildNodes.Item(i).Attributes.GetNamedItem("id").Value == "hrdts")
                {
                    continue;
                }
                this._table.Rows[row]["Path"] = MDIMain.g_InstallPath + "\\Model\\" + pNode.ChildNodes.Item(i).Attributes.GetNamedItem("filename").Value;
                // Even the default path is stored with modify="1", so the override then equals the
                // default path.
                this.ChangeFilePath(pNode.ChildNodes.Item(i).Attributes.GetNamedItem("name").Value, MDIMain.g_InstallPath + "\\Model\\" + pNode.ChildNodes.Item(i).Attributes.GetNamedItem("filename").Value);
                row++;
            }
        }

        /// <summary>
        /// Lets the user pick a new data file by clicking a path link.
        /// </summary>
        private void itemGrid_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            //行列值校验
            if (e.RowIndex < 0 || e.RowIndex > this.itemGrid.Rows.Count - 1)
            {
                return;
            }
            if (this.itemGrid.Columns[e.ColumnIndex].Name != "ColumnPath")
            {
                return;
            }

            //获取上一个文件的路径
            this.openFileDlg.InitialDirectory = System.IO.Path.GetDirectoryName(this.itemGrid.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString());
            this.openFileDlg.FileName = System.IO.Path.GetFileName(this.itemGrid.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString());
            // Offers xls, csv, txt or any file.
            this.openFileDlg.Filter = "电子表格文档(*.xls)|*.xls|逗号分隔文档(*.csv)|*.csv|文本文档(*.txt)|*.txt|所有文档(*.*)|*.*";

            //修改文件路径
            if (this.openFileDlg.ShowDialog() == DialogResult.OK)
            {
                // The cell and ImportFilePath are both updated, so the new path shows now,
                // survives a class switch, and reaches the strategy through SetNewStrategy.
                this.itemGrid.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = this.openFileDlg.FileName;
                //修改相关的文件路径列
                this.ChangeFilePath(this.itemGrid.Rows[e.RowIndex].Cells["ColumnItem"].Value.ToString(), this.openFileDlg.FileName);
            }
        }
        #endregion
    }
    #region 定义模块路径的Win32函数

    /// <summary>
    /// Platform invoke declarations for the shell's folder selection functions.
    /// </summary>
    public class Win32Api
    {
        /// <summary>
        /// Returns the shell allocator, whose Free releases item ID lists the shell hands back.
        /// </summary>
        [DllImport("Shell32.DLL", EntryPoint = "SHGetMalloc")]
        public static extern int SHGetMalloc(out IMalloc ppMalloc);

        /// <summary>
        /// nFolder takes a FolderID value; the resulting item ID list comes back in ppidl.
        /// </summary>
        [DllImport("Shell32.DLL", EntryPoint = "SHGetSpecialFolderLocation")]
        public static extern int SHGetSpecialFolderLocation(IntPtr hwndOwner,
            int nFolder, out IntPtr ppidl);

        /// <summary>
        /// Fills Path with the file system path for pidl; the StringBuilder needs room for a full
        /// path of 260 characters.
        /// </summary>
        [DllImport("Shell32.DLL", EntryPoint = "SHGetPathFromIDList")]
        public static extern int SHGetPathFromIDList(IntPtr pidl, System.Text.StringBuilder Path);

        /// <summary>
        /// Shows the folder picker and returns the chosen folder's item ID list, or zero when
        /// cancelled.
        /// </summary>
        [DllImport("Shell32.DLL", EntryPoint = "SHBrowseForFolder", CharSet = CharSet.Auto)]
        public static extern IntPtr SHBrowseForFolder(ref BROWSEINFO bi);

        /// <summary>
        /// Sequential layout keeps the field order that the native BROWSEINFO structure expects.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct BROWSEINFO
        {
            public IntPtr hwndOwner;    //父窗口
            public IntPtr pidlRoot;     //选定路径
            public IntPtr pszDisplayName;
            [MarshalAs(UnmanagedType.LPTStr)]
            public string lpszTitle;    //对话框标题
            public int ulFlags;         //风格
            [MarshalAs(UnmanagedType.FunctionPtr)]
            public BFFCALLBACK lpfn;    //回调
            public IntPtr lParam;       //用于回调
            public int iImage;          //图像索引
        }
        public delegate int BFFCALLBACK(
            IntPtr hwnd,    //对话框句柄
            uint uMsg,      //方法枚举常量
            IntPtr lParam,  //第一个参数
            IntPtr lpData   //应用程序定义的
            );

        /// <summary>
        /// Bit flags combined with OR into BROWSEINFO.ulFlags.
        /// </summary>
        [Flags]
        public enum BffStyles
        {
            RestrictToFilesystem = 0x0001,
            RestrictToDomain = 0x0002,
            RestrictToSubfolders = 0x0008,
            ShowTextBox = 0x0010,
            ValidateSelection = 0x0020,
            NewDialogStyle = 0x0040,
            BrowseForComputer = 0x1000,
            BrowseForPrinter = 0x2000,
            BrowseForEverything = 0x4000,
        }

        /// <summary>
        /// Special folder numbers passed as nFolder to SHGetSpecialFolderLocation.
        /// </summary>
        public enum FolderID
        {
            Desktop = 0,
            Printers = 4,
            MyDocuments = 5,
            Favorites = 6,
            Recent = 8,
            SendTo = 9,
            StartMenu = 11,
            MyComputer = 17,
            NetworkNeighborhood = 18,
            Templates = 21,
            MyPictures = 39,
            NetAndDialUpConnections = 49,
        }

        /// <summary>
        /// COM IMalloc interface; PreserveSig keeps the raw native return values instead of turning
        /// them into exceptions.
        /// </summary>
        [InterfaceType(ComInterfaceType.InterfaceIsIUnknown), Guid("00000002-0000-0000-C000-000000000046") ]
		public interface IMalloc
		{
		    [PreserveSig]
            IntPtr Alloc([In] int cb);
		    [PreserveSig]
            IntPtr Realloc([In] IntPtr pv, [In] int cb);
		    [PreserveSig]
            void Free([In] IntPtr pv);
		    [PreserveSig]
            int GetSize([In] IntPtr pv);
		    [PreserveSig]
            int DidAlloc(IntPtr pv);
		    [PreserveSig]
            void HeapMinimize();
		}

    }
    #endregion

}

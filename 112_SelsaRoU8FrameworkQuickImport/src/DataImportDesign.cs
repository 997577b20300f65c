/*
 * A Windows Forms dialog for choosing which data items of a model class to import, and from which
 * file, or for choosing a saved strategy instead. The constructor adds one radio button for each
 * class in ModelList.xml, then loads the default strategy, the per-item path overrides and the
 * strategy list from the install folder. Clicking a class button fills a DataTable bound to the
 * grid. Switching classes or confirming writes the checked rows back into the in-memory
 * ImportStrategy document under that class's id. Confirming then checks the server-clear settings,
 * rewrites the three XML files and closes the form.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using System.Xml;
using System.IO;
using System.Resources;

namespace SelsaRo.U8.Framework.QuickImport
{
	/// <summary>
	/// Holds the three XML documents for the whole life of the form, and writes them to disk only
	/// when the user confirms.
	/// </summary>
	public class DataImportDesign : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button btnSave;
    private System.Windows.Forms.RadioButton radImportSingle;
		private System.Windows.Forms.RadioButton radStrategy;
		private System.Windows.Forms.ComboBox cboStrategy;
		private System.Windows.Forms.Button btnCancel;
    private System.Windows.Forms.Panel panel1;
    private System.Windows.Forms.Button button1;
    private System.Windows.Forms.GroupBox grpItem;
    private System.Windows.Forms.DataGridView itemGrid;
    private System.Windows.Forms.PictureBox pictureBox1;
    private System.Windows.Forms.Button cmdDChoseAll;
    private System.Windows.Forms.Button cmdRestore;
    private System.Windows.Forms.Button cmdChoseAll;
    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.OpenFileDialog openFileDlg;
    private DataGridViewCheckBoxColumn ColumnCheck;
    private DataGridViewTextBoxColumn ColumnItem;
    private DataGridViewLinkColumn ColumnPath;
    private Panel panel2;

    /// <summary>
    /// Backs the grid. Its columns Selected, Name and Path match the DataPropertyName of the grid
    /// columns, so checkbox edits land directly in these rows.
    /// </summary>
    private DataTable _table;
    /// <summary>
    /// Loaded from ModelList.xml. Each class element holds menu children, and those children supply
    /// the id, name and default filename of every item.
    /// </summary>
    protected XmlDocument ModelList;
    /// <summary>
    /// DefaultImportStrategy.xml in memory, with menu elements grouped under class elements by
    /// class id. SetNewStrategy and btnSave_Click edit it, and it is written back only in
    /// btnSave_Click.
    /// </summary>
    protected XmlDocument ImportStrategy;
    /// <summary>
    /// Per-item path overrides. A menu here whose modify attribute is "1" supplies the path in
    /// place of the Model folder default.
    /// </summary>
    protected XmlDocument ImportFilePath;
    /// <summary>
    /// Holds one child element per saved strategy, each with id and default attributes.
    /// </summary>
    private XmlDocument StrategyList;
    /// <summary>
    /// Id of the class whose radio button was clicked last. Every add and remove on ImportStrategy
    /// targets the class node with this id.
    /// </summary>
    protected string curClassName;

		/// <summary>
		/// Creates the controls first, then the class buttons and the grid table, and finally loads
		/// the strategy documents and sets the starting radio state.
		/// </summary>
		public DataImportDesign()
		{
			InitializeComponent();
			InitialModelClass();
			InitializeStrategy(); //方案

		}

		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Child components are released only on an explicit Dispose, not during finalization.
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DataImportDesign));
            this.btnSave = new System.Windows.Forms.Button();
            this.radImportSingle = new System.Windows.Forms.RadioButton();
            this.radStrategy = new System.Windows.Forms.RadioButton();
            this.cboStrategy = new System.Windows.Forms.ComboBox();
            this.btnCancel = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.button1 = new System.Windows.Forms.Button();
            this.grpItem = new System.Windows.Forms.GroupBox();
            this.itemGrid = new System.Windows.Forms.DataGridView();
            this.ColumnCheck = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.ColumnItem = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnPath = new System.Windows.Forms.DataGridViewLinkColumn();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.cmdDChoseAll = new System.Windows.Forms.Button();
            this.cmdRestore = new System.Windows.Forms.Button();
            this.cmdChoseAll = new System.Windows.Forms.Button();
            this.openFileDlg = new System.Windows.Forms.OpenFileDialog();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel1.SuspendLayout();
            this.grpItem.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.itemGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnSave
            // 
            this.btnSave.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.btnSave.Location = new System.Drawing.Point(503, 42);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 22);
            this.btnSave.TabIndex = 6;
            this.btnSave.Text = "确认";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // radImportSingle
            // 
            this.radImportSingle.Location = new System.Drawing.Point(8, 8);
            this.radImportSingle.Name = "radImportSingle";
            this.radImportSingle.Size = new System.Drawing.Size(128, 24);
            this.radImportSingle.TabIndex = 7;
            this.radImportSingle.Text = "按单项导入选择";
            this.radImportSingle.CheckedChanged += new System.EventHandler(this.radImportSingle_CheckedChanged);
            // 
            // radStrategy
            // 
            this.radStrategy.AutoSize = true;
            this.radStrategy.Location = new System.Drawing.Point(162, 12);
            this.radStrategy.Name = "radStrategy";
            this.radStrategy.Size = new System.Drawing.Size(107, 16);
            this.radStrategy.TabIndex = 8;
            this.radStrategy.Text = "按方案导入选择";
            this.radStrategy.CheckedChanged += new System.EventHandler(this.radStrategy_CheckedChanged);
            // 
            // cboStrategy
            // 
            this.cboStrategy.Location = new System.Drawing.Point(276, 10);
            this.cboStrategy.Name = "cboStrategy";
            this.cboStrategy.Size = new System.Drawing.Size(121, 20);
            this.cboStrategy.TabIndex = 9;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.btnCancel.Location = new System.Drawing.Point(584, 42);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 22);
            this.btnCancel.TabIndex = 13;
            this.btnCancel.Text = "取消";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.radImportSingle);
            this.panel1.Controls.Add(this.button1);
            this.panel1.Controls.Add(this.radStrategy);
            this.panel1.Controls.Add(this.cboStrategy);
            this.panel1.Controls.Add(this.btnCancel);
            this.panel1.Controls.Add(this.btnSave);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 457);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(752, 76);
            this.panel1.TabIndex = 14;
            // 
            // button1
            // 
            this.button1.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.button1.Location = new System.Drawing.Point(665, 42);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 22);
            this.button1.TabIndex = 15;
            this.button1.Text = "导入选项";
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // grpItem
            // 
            this.grpItem.Controls.Add(this.itemGrid);
            this.grpItem.Controls.Add(this.pictureBox1);
            this.grpItem.Controls.Add(this.cmdDChoseAll);
            this.grpItem.Controls.Add(this.cmdRestore);
            this.grpItem.Controls.Add(this.cmdChoseAll);
            this.grpItem.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpItem.Location = new System.Drawing.Point(0, 0);
            this.grpItem.Name = "grpItem";
            this.grpItem.Size = new System.Drawing.Size(752, 457);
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
            this.itemGrid.Size = new System.Drawing.Size(624, 393);
            this.itemGrid.TabIndex = 24;
            this.itemGrid.CellContentDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.itemGrid_CellContentDoubleClick);
            // 
            // ColumnCheck
            // 
            this.ColumnCheck.DataPropertyName = "Selected";
            this.ColumnCheck.HeaderText = "";
            this.ColumnCheck.Name = "ColumnCheck";
            this.ColumnCheck.Width = 20;
            // 
            // ColumnItem
            // 
            this.ColumnItem.DataPropertyName = "Name";
            this.ColumnItem.HeaderText = "数据项";
            this.ColumnItem.Name = "ColumnItem";
            this.ColumnItem.ReadOnly = true;
            // 
            // ColumnPath
            // 
            this.ColumnPath.DataPropertyName = "Path";
            this.ColumnPath.HeaderText = "数据表路径";
            this.ColumnPath.Name = "ColumnPath";
            this.ColumnPath.ReadOnly = true;
            this.ColumnPath.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.ColumnPath.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.ColumnPath.Width = 400;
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
            this.cmdDChoseAll.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.cmdDChoseAll.AutoSize = true;
            this.cmdDChoseAll.Location = new System.Drawing.Point(567, 425);
            this.cmdDChoseAll.Name = "cmdDChoseAll";
            this.cmdDChoseAll.Size = new System.Drawing.Size(56, 22);
            this.cmdDChoseAll.TabIndex = 7;
            this.cmdDChoseAll.Text = "全消";
            this.cmdDChoseAll.Click += new System.EventHandler(this.cmdDChoseAll_Click);
            // 
            // cmdRestore
            // 
            this.cmdRestore.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.cmdRestore.AutoSize = true;
            this.cmdRestore.Location = new System.Drawing.Point(630, 425);
            this.cmdRestore.Name = "cmdRestore";
            this.cmdRestore.Size = new System.Drawing.Size(95, 22);
            this.cmdRestore.TabIndex = 12;
            this.cmdRestore.Text = "恢复默认路径";
            this.cmdRestore.Click += new System.EventHandler(this.cmdRestore_Click);
            // 
            // cmdChoseAll
            // 
            this.cmdChoseAll.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.cmdChoseAll.AutoSize = true;
            this.cmdChoseAll.Location = new System.Drawing.Point(505, 425);
            this.cmdChoseAll.Name = "cmdChoseAll";
            this.cmdChoseAll.Size = new System.Drawing.Size(56, 22);
            this.cmdChoseAll.TabIndex = 6;
            this.cmdChoseAll.Text = "全选";
            this.cmdChoseAll.Click += new System.EventHandler(this.cmdChoseAll_Click);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.grpItem);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(752, 457);
            this.panel2.TabIndex = 17;
            // 
            // DataImportDesign
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.ClientSize = new System.Drawing.Size(752, 533);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "DataImportDesign";
            this.Text = "数据导入设置";
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.grpItem.ResumeLayout(false);
            this.grpItem.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.itemGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }
		#endregion

		

		/// <summary>
		/// Rebuilds the current class's menu entries from the grid, then writes all three XML
		/// files. Any exception along the way is reported as a failed save.
		/// </summary>
		private void btnSave_Click(object sender, System.EventArgs e)
		{	
			
			try
			{
				bool bContinue = true;
				//提示选择的方案名称在方案XML是否存在
				if (radStrategy.Checked == true) //按方案导入选择
				{
					// The combo text can be typed freely, so it must match an id in
					// StrategyList.xml as it is currently stored on disk.
					if (!checkStrategyExist())
					{
						MessageBox.Show("方案名称不存在，请选择已存在的方案");
						return;
					}
				}
			
				//根据界面情况修改上次选择方式的XML节点				
				for (int i = 0; i < itemGrid.Rows.Count;i++ ) 
				{
					// For each row, any existing menu with this item name is removed first, and it
					// is added again only if the row is checked. This keeps duplicates out when
					// the user saves more than once.
					string itemstr = itemGrid.Rows[i].Cells["ColumnItem"].Value.ToString();
					string itemFilePathstr = itemGrid.Rows[i].Cells["ColumnPath"].Value.ToString();
					bool bdefault = (bool)itemGrid.Rows[i].Cells["ColumnCheck"].Value;
					if (ImportStrategy.SelectSingleNode("//menu[@name='" + itemstr + "']") != null)
					{
						ImportStrategy.SelectSingleNode("//class[@id='" + curClassName +"']").RemoveChild(ImportStrategy.SelectSingleNode("//menu[@name='" + itemstr + "']"));
					}
				
					if (bdefault)
					{
						// The id and name are copied from ModelList, but the filename comes from
						// the grid, so a path the user picked is kept.
						XmlNode SelectNode = ModelList.SelectSingleNode("//menu[@name='" + itemstr +"']").Clone();
				
						XmlElement menuE = ImportStrategy.CreateElement("menu");										
						menuE.SetAttribute("id",ImportStrategy.NamespaceURI,SelectNode.Attributes.GetNamedItem("id").Value);
						menuE.SetAttribute("name",ImportStrategy.NamespaceURI,SelectNode.Attributes.GetNamedItem("name").Value);
						menuE.SetAttribute("filename",ImportStrategy.NamespaceURI,itemFilePathstr);

						ImportStrategy.SelectSingleNode("//class[@id='" + curClassName +"']").AppendChild(menuE);

						//定档选择
						if (radImportSingle.Checked == true)    //按单项导入才需要定档
						{
							// The extension test ignores case, so ".TXT" and ".Csv" also count as
							// text files.
							if (String.Compare(Path.GetExtension(itemFilePathstr),".txt",true) == 0 ||
                  String.Compare(Path.GetExtension(itemFilePathstr),".csv",true) == 0)
							{
								XmlDocument DOC = new XmlDocument();
								DOC.XmlResolver = null;
								// ChildArch.xml lists the items that need an extra archive step.
								// Cancelling that dialog does not stop the save; it only
								// suppresses the success message and the closing of the form.
								DOC.Load(MDIMain.g_InstallPath + "\\ImportStrategy\\ChildArch.xml"); 

								if (DOC.SelectSingleNode("//arch[@name='"+itemstr+"']") != null)
								{
									FomrTxtChildArc ChildArcFrm = new FomrTxtChildArc(SelectNode.Attributes.GetNamedItem("id").Value,itemFilePathstr);
									if (ChildArcFrm.ShowDialog() == DialogResult.Cancel)
									{
										bContinue = false;
									}
								}

							}

						}
					}

				}

        // When the import parameters use type "4", CanEmpty must accept the selection. Otherwise
        // the method returns before any file is written, although the in-memory edits above stay
        // in place.
        if (SevParaIsEmpty() && !CanEmpty())
        {
            return;
        }

        //更改XML文件--------导入备份文件保存路径
        //将备份保存路径修改为导入程序所在路径，使其自动提示
        XmlNode SelectImportNode = ImportStrategy.SelectSingleNode("//import");
        // The attribute is picked by position, so the second attribute of the import element must
        // be the backup path.
        SelectImportNode.Attributes.Item(1).Value = MDIMain.g_InstallPath + "\\log\\";
        
        // A null encoding makes XmlTextWriter write UTF-8.
        XmlTextWriter XMLW = new XmlTextWriter(MDIMain.g_InstallPath + "\\ImportStrategy\\" + "DefaultImportStrategy.xml",null); 
				ImportStrategy.Save(XMLW);
				XMLW.Flush();
				XMLW.Close();

				// Both files are saved before the bContinue check, so a cancelled archive dialog
				// still leaves everything saved; only the message and the close are skipped.
				SaveStrategyList();
				SaveFilePath();
				if (!bContinue)
				{
					return;
				}
				MessageBox.Show("保存成功！");

				Close();
			}
			catch (Exception exp)
			{
				MessageBox.Show("保存失败！"+ exp.Message);
			}
			
		}
		
		#region 方案操作
		//方案初始化类
		private void InitializeStrategy()
		{		
			// Nothing here catches errors, so a missing or malformed file makes construction of
			// the form fail.
			ImportStrategy = new XmlDocument();
			ImportStrategy.XmlResolver = null;
			ImportStrategy.Load(MDIMain.g_InstallPath + "\\ImportStrategy\\" + "DefaultImportStrategy.xml");
			
			ImportFilePath = new XmlDocument();
			ImportFilePath.XmlResolver = null;
			ImportFilePath.Load(MDIMain.g_InstallPath + "\\ImportStrategy\\FilePath\\DefaultImportStrategy.xml"); 

			StrategyList = new XmlDocument();
			StrategyList.XmlResolver = null;
			StrategyList.Load(MDIMain.g_InstallPath + "\\ImportStrategy\\StrategyList.xml"); 
			
			//初始化方案列表
			bool hasDefault = false;
			// Combo items follow the children's document order, and each child needs both an id
			// and a default attribute. If several children are marked default, the last one stays
			// selected.
			for (int i=0;i<StrategyList.DocumentElement.ChildNodes.Count;i++)
			{
				string strategyid = StrategyList.DocumentElement.ChildNodes.Item(i).Attributes.GetNamedItem("id").Value;
				cboStrategy.Items.Insert(i, strategyid);
				if (StrategyList.DocumentElement.ChildNodes.Item(i).Attributes.GetNamedItem("default").Value == "true")
				{
					cboStrategy.SelectedIndex = i;
					hasDefault = true;
				}
			}

			// The handler is also called directly, so the enabled state is applied even when
			// Checked was already true and no CheckedChanged event fired.
			if (!hasDefault)
			{
				radImportSingle.Checked=true;
				radImportSingle_CheckedChanged(this,EventArgs.Empty);
			}
			else
			{
				radStrategy.Checked = true;
				radStrategy_CheckedChanged(this,EventArgs.Empty);          
			}
     

		}

    //保存方案
    private void SaveStrategyList()
    {
      // In strategy mode, only the strategy whose id equals the combo text is marked "true". In
      // single mode every strategy becomes "false", so the next opening starts in single-item
      // mode.
      for (int i = 0; i < StrategyList.DocumentElement.ChildNodes.Count; i++)
      {
        if (radStrategy.Checked == true &&
          StrategyList.DocumentElement.ChildNodes.Item(i).Attributes.GetNamedItem("id").Value.ToString() == cboStrategy.Text)
        {
          StrategyList.DocumentElement.ChildNodes.Item(i).Attributes.GetNamedItem("default").Value = "true";
        }
        else
        {
          StrategyList.DocumentElement.ChildNodes.Item(i).Attributes.GetNamedItem("default").Value = "false";
        }
      }

      XmlTextWriter XMLW = new XmlTextWriter(MDIMain.g_InstallPath + "\\ImportStrategy\\StrategyList.xml", null);    
      StrategyList.Save(XMLW);
      XMLW.Flush();
      XMLW.Close();
    }

    //保存默认路径定义
    private void SaveFilePath()
    {
      // Persists the overrides that ChangeFilePath set.
      XmlTextWriter XMLW = new XmlTextWriter(MDIMain.g_InstallPath + "\\ImportStrategy\\FilePath\\DefaultImportStrategy.xml", null);
      ImportFilePath.Save(XMLW);
      XMLW.Flush();
      XMLW.Close();
    }
		#endregion

		/// <summary>
		/// Closes without writing anything, so the in-memory document edits are lost with the form.
		/// </summary>
		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		//按单项导入选择
		private void radImportSingle_CheckedChanged(object sender, System.EventArgs e)
		{
			// Flag 1 unlocks the grid, and the select buttons too if rows exist. The combo is then
			// disabled because no strategy applies.
			SetControlsStatus(1);
			cboStrategy.Enabled = false;
		}

		//按方案导入选择
		private void radStrategy_CheckedChanged(object sender, System.EventArgs e)
		{
			// Flag 0 locks the grid and buttons so the items come from the chosen strategy, and
			// only the combo stays usable.
			SetControlsStatus(0);
			cboStrategy.Enabled = true;
		}

		//判断方案名称是否在方案XML中已经存在
		private bool checkStrategyExist()
		{
			// Reads the file again instead of using StrategyList, and compares ids exactly, so
			// case and spacing must match the combo text.
			XmlDocument curdoc = new XmlDocument();
			curdoc.XmlResolver = null;
			curdoc.Load(MDIMain.g_InstallPath + "\\ImportStrategy\\StrategyList.xml");
			
			for (int i = 0; i < curdoc.DocumentElement.ChildNodes.Count; i ++)
			{
				string strategyid = curdoc.DocumentElement.ChildNodes.Item(i).Attributes.GetNamedItem("id").Value;
				if(strategyid == cboStrategy.Text)
				{
					return true;
				}
			}

			return false;
		}


    //获取不提供清空服务的服务器对象
    private ArrayList ReadEmptyServer()
    {
      // Collects the names of the ServerRegion child elements marked empty="true". CanEmpty treats
      // these names as menu ids that need no warning.
      ArrayList list = new ArrayList();

      XmlDocument doc = new XmlDocument();
      doc.XmlResolver = null;
      doc.Load(MDIMain.g_InstallPath + "\\Xml\\ImportConfig.xml");

      XmlNodeList emptyList = doc.SelectNodes("//ServerRegion/*[@empty='true']");
      foreach (XmlNode n in emptyList)
      {
        list.Add(n.Name);
      }

      return list;
    }
    //获取当前导入档案和结转单位信息
    private Hashtable ReadConfig()
    {
      // In strategy mode the menus come from that strategy's own file; otherwise they come from
      // the in-memory default strategy. Hashtable.Add throws if the same menu id appears twice.
      Hashtable config = new Hashtable();

      XmlNodeList list;
      //当带方案时
      if (radStrategy.Checked == true)
      {
        XmlDocument doc = new XmlDocument();
        doc.XmlResolver = null;
        doc.Load(MDIMain.g_InstallPath + "\\ImportStrategy\\" + cboStrategy.Text + ".xml");
        list = doc.SelectNodes("//menu");
      }
      else
      {
        list = ImportStrategy.SelectNodes("//menu");
      }

      foreach (XmlNode n in list)
      {
        string id = n.Attributes["id"].InnerText;
        string name = n.Attributes["name"].InnerText;
        config.Add(id, name);
      }

      return config;
    }

    //针对不提供清空服务的详细项进行处理
    private bool CanEmpty()
    {
      // Example: menus a, b and c are selected and ImportConfig marks a and c empty="true", so
      // only b stays in the table and b's name is shown in quotes. The order of names comes from
      // the Hashtable and is not fixed.
      Hashtable hash = ReadConfig();
      ArrayList list = ReadEmptyServer();
      for (int i = 0; i < list.Count; i++)
      {
        if (hash.ContainsKey(list[i]))
        {
          hash.Remove(list[i]);
        }
      }

      if (hash.Count > 0)
      {
        String[] strServer = new String[hash.Count];
        hash.Values.CopyTo(strServer, 0);
        for (int i = 0; i < strServer.Length; i++)
        {
          strServer[i] = "\"" + strServer[i] + "\"";
        }

        //提示可以确定消除
        if (radStrategy.Checked == true)
        {
          // In strategy mode, answering Yes removes the listed menus from that strategy's file and
          // returns true. Answering No falls through and returns false.
          if (MessageBox.Show(this, "下列档案不提供清空服务：" + String.Concat(strServer) + "\n是否继续？", "", MessageBoxButtons.YesNo) == DialogResult.Yes)
          {
            String filePath = MDIMain.g_InstallPath + "\\ImportStrategy\\" + cboStrategy.Text + ".xml";

            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.Load(filePath);

            // The ids left in the table are deleted from the strategy file on disk, so a later
            // import with that strategy no longer includes them.
            foreach (Object o in hash.Keys)
            {
              XmlNode node = doc.SelectSingleNode("//menu[@id='" + o.ToString() + "']");
              node.ParentNode.RemoveChild(node);
            }
            doc.Save(filePath);

            return true;
          }
        }
        else
        {
          // In single-item mode the user is only told, and the method returns false, which makes
          // btnSave_Click stop before saving.
          MessageBox.Show(this, "下列档案不提供清空服务：" + String.Concat(strServer));
        }
        return false;
      }

      return true;
    }

    //判断方案中服务器参数是否存在
    private bool SevParaIsEmpty()
    {
      // Returns true when the import element in ImportParameter.xml has type "4"; any other type
      // gives false.
      XmlDocument ParaDoc = new XmlDocument();
      ParaDoc.XmlResolver = null;
      ParaDoc.Load(MDIMain.g_InstallPath + "\\ImportStrategy\\" + "ImportParameter.xml"); //只是当前使用的设置

      XmlNode ParaNode = ParaDoc.SelectSingleNode("//import");
      if (ParaNode.Attributes["type"].InnerText == "4")     //服务器参数
      {
        return true;
      }

      return false;
    }

    //导入选项
		private void button1_Click(object sender, System.EventArgs e)
		{
			// Opens the options dialog modally. If it leaves type "4" set, CanEmpty runs for its
			// warning and possible strategy-file edit, and its result is ignored.
			ImportParam ImportParamFrm = new ImportParam();
			ImportParamFrm.ShowDialog(this);

      if (SevParaIsEmpty())
      {
        CanEmpty();
      }
		}


		//初始化Model类
    private void InitialModelClass()
    {
      try
      {
        // The image placed between class buttons is read from DefineStrategy's resources under the
        // key "pictureBox1.Image".
        ResourceManager imgResource = new ResourceManager(typeof(DefineStrategy));
        //初始化模式类别，加载XML文件
        ModelList = new XmlDocument();
        ModelList.XmlResolver = null;
        ModelList.Load(MDIMain.g_InstallPath + "\\ModelList.xml");

        this.SuspendLayout();

        XmlNodeList Classed = ModelList.DocumentElement.SelectNodes("class");
        // Each class gets a 60-pixel slot. For i = 2 the button sits at top 140 and is 25 pixels
        // high, its picture at 165 is 32 high, and the next button starts at 200.
        for (int i = 0; i < Classed.Count; i++)
        {
          //1.控件显示 单选按钮
          RadioButton rdoChoose = new RadioButton();
          rdoChoose.Text = Classed.Item(i).Attributes.GetNamedItem("name").Value;
          rdoChoose.Width = 100;
          rdoChoose.Height = 25;
          rdoChoose.Left = 16;
          rdoChoose.Top = 20 + i * 60;         
          rdoChoose.Name = Classed.Item(i).Attributes.GetNamedItem("id").Value;
          rdoChoose.Click += new EventHandler(Rad_Click);
          grpItem.Controls.Add(rdoChoose);

          //如果单选按钮不是最后一个显示 图片
          if (i != (Classed.Count - 1))
          {
            PictureBox pic = new PictureBox();
            pic.Width = 32;
            pic.Height = 32;
            pic.Left = 25;
            pic.Top = 45 + i * 60;
            pic.Image = (Image)imgResource.GetObject("pictureBox1.Image");
            grpItem.Controls.Add(pic);
          }
        }

        this.ResumeLayout(false);      

        //控件初始化
        cmdChoseAll.Enabled = false;
        cmdDChoseAll.Enabled = false;
        cmdRestore.Enabled = false;

				// The column names here must match the DataPropertyName of each grid column, or
				// the binding shows empty columns.
				_table = new DataTable();				
				_table.Columns.Add("Selected", typeof(bool));
				_table.Columns.Add("Name", typeof(string));
				_table.Columns.Add("Path", typeof(string));

				itemGrid.Rows.Clear();
				itemGrid.DataSource = _table.DefaultView;
            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.Message);
            }
    }

    //组中RadioButton 点击函数
    private void Rad_Click(object sender, System.EventArgs e)
    {
      // Only RadioButton senders are handled.
      if (sender.GetType() == typeof(RadioButton))
      {	
        RadioButton curRad = (RadioButton)sender;
        // Saves the grid state of the previous class before curClassName changes, because
        // SetNewStrategy adds and removes under the current class id.
        SetNewStrategy();	
        curClassName = curRad.Name;
        XmlNode classnode = ModelList.SelectSingleNode("//class[@id='" + curClassName +"']");

        //控件操作
        cmdChoseAll.Enabled = true;
        cmdDChoseAll.Enabled = true;
        cmdRestore.Enabled = true;

        _table.Rows.Clear();
        for (int i = 0; i < classnode.ChildNodes.Count; i++)
        {
          // Items with id "hrdts" are never listed. cmdRestore_Click skips them in the same way so
          // its rows stay aligned.
          if (classnode.ChildNodes.Item(i).Attributes.GetNamedItem("id").Value != "hrdts")
          {  
            // The row starts checked when a menu with this id exists anywhere in the default
            // strategy.
            bool ever = false;
            if (ImportStrategy.SelectSingleNode("//menu[@id='" + classnode.ChildNodes.Item(i).Attributes.GetNamedItem("id").Value +"']") != null)
            {
              ever = true;
            }

            string filepath = "";
            
            // Path choice: if an override exists with modify "1", its filename is used; otherwise
            // the path is the Model folder plus the item's default filename.
            if (ImportFilePath.SelectSingleNode("//menu[@id='" + classnode.ChildNodes.Item(i).Attributes.GetNamedItem("id").Value +"']") != null)
            {
              if (ImportFilePath.SelectSingleNode("//menu[@id='" + classnode.ChildNodes.Item(i).Attributes.GetNamedItem("id").Value +"']").Attributes.GetNamedItem("modify").Value == "1")
              {
                filepath = ImportFilePath.SelectSingleNode("//menu[@id='" + classnode.ChildNodes.Item(i).Attributes.GetNamedItem("id").Value +"']").Attributes.GetNamedItem("filename").Value;
              }
              else
              {
                filepath = MDIMain.g_InstallPath + "\\Model\\" + classnode.ChildNodes.Item(i).Attributes.GetNamedItem("filename").Value;
              }
            }
            else
            {
              filepath = MDIMain.g_InstallPath + "\\Model\\" + classnode.ChildNodes.Item(i).Attributes.GetNamedItem("filename").Value;
            }

            string itemName = classnode.ChildNodes.Item(i).Attributes.GetNamedItem("name").Value;

						// Rows are added in the class's child order, which cmdRestore_Click relies
						// on.
						_table.Rows.Add(new object[] { ever, itemName, filepath });
          }
        }
      }
    }

    //为已已定义的项目添加方案
    private void SetNewStrategy()
    {
			// Does the same rebuild as the loop in btnSave_Click, but without the text-file
			// archive dialog. With an empty grid it changes nothing.
			for (int i = 0; i < itemGrid.Rows.Count; i++)
			{
				string itemstr = itemGrid.Rows[i].Cells["ColumnItem"].Value.ToString();
				string itemFilePathstr = itemGrid.Rows[i].Cells["ColumnPath"].Value.ToString();

				if (ImportStrategy.SelectSingleNode("//menu[@name='" + itemstr + "']") != null)
				{
					ImportStrategy.SelectSingleNode("//class[@id='" + curClassName +"']").RemoveChild(ImportStrategy.SelectSingleNode("//menu[@name='" + itemstr + "']"));
				}  
  							
				if ((bool)itemGrid.Rows[i].Cells["ColumnCheck"].Value)
				{
					XmlNode SelectNode = ModelList.SelectSingleNode("//menu[@name='" + itemstr +"']").Clone();						
					XmlElement menuE = ImportStrategy.CreateElement("menu");						
					menuE.SetAttribute("id",ImportStrategy.NamespaceURI,SelectNode.Attributes.GetNamedItem("id").Value);
					menuE.SetAttribute("name",ImportStrategy.NamespaceURI,SelectNode.Attributes.GetNamedItem("name").Value);
					menuE.SetAttribute("filename",ImportStrategy.NamespaceURI,itemFilePathstr);
					ImportStrategy.SelectSingleNode("//class[@id='" + curClassName +"']").AppendChild(menuE);
				}
			}
    }

    //设置控件状态
    protected void SetControlsStatus(int intflag)
    {
      if (intflag == 1)
      {
        foreach (Control c in this.Controls)
        {
          if (c.GetType() == typeof(RadioButton))
          {
            c.Enabled = true;
          }
        }
        // Grid rows exist only after a class has been clicked, so the select buttons are enabled
        // only then.
        itemGrid.Enabled = true;

        if (itemGrid.Rows.Count > 0)
        {
          cmdChoseAll.Enabled = true;
          cmdDChoseAll.Enabled = true;
          cmdRestore.Enabled = true;
        }
      }
      else
      {
        foreach (Control c in this.Controls)
        {
          if (c.GetType() == typeof(RadioButton))
          {
            c.Enabled = false;
          }
        }

        // The grid and all item buttons are locked so that a strategy's contents cannot be mixed
        // with manual choices.
        itemGrid.Enabled = false;

        cmdChoseAll.Enabled = false;
        cmdDChoseAll.Enabled = false;
        cmdRestore.Enabled = false;

      }
    }

		//修改DefaultImportStrategy.xml文件 设置档案的路径
		private void ChangeFilePath(string Id, string FilePath)
		{
			// Despite the parameter name, the match is on the menu's name attribute. Items with no
			// entry in the overrides file are left unchanged, and an entry found must have modify
			// and filename attributes.
			if (ImportFilePath.SelectSingleNode("//menu[@name='" + Id + "']") != null)
			{
				// Setting modify to "1" makes Rad_Click prefer this stored path the next time the
				// class is shown.
				ImportFilePath.SelectSingleNode("//menu[@name='" + Id + "']").Attributes.GetNamedItem("modify").Value = "1";
				ImportFilePath.SelectSingleNode("//menu[@name='" + Id + "']").Attributes.GetNamedItem("filename").Value = FilePath;
			}
		}

    //全选
    private void cmdChoseAll_Click(object sender, System.EventArgs e)
    {
			// Changes go into _table, and the bound grid shows them.
			for (int i = 0; i < _table.Rows.Count; i++)
			{
				_table.Rows[i]["Selected"] = true;
			}
    }

    //全消
    private void cmdDChoseAll_Click(object sender, System.EventArgs e)
    {
			for (int i = 0; i < _table.Rows.Count; i++)
			{
				_table.Rows[i]["Selected"] = false;
			}
    }

    //恢复默认路径
    private void cmdRestore_Click(object sender, System.EventArgs e)
    {
      // Sorting the grid only reorders the DataView, so _table.Rows keep their insertion order.
      // Walking the class children in order, with "hrdts" skipped, therefore pairs each row with
      // the node it was built from.
      XmlNode classnode = ModelList.SelectSingleNode("//class[@id='" + curClassName +"']");
      int row = 0;
      for (int i = 0; i < classnode.ChildNodes.Count && row < _table.Rows.Count; i++)
      {
				// Skips "hrdts" items as Rad_Click does, so each table row is paired with the
				// child node it was built from.
				if (classnode.ChildNodes.Item(i).Attributes.GetNamedItem("id").Value == "hrdts")
				{
					continue;
				}
				_table.Rows[row]["Path"] = MDIMain.g_InstallPath + "\\Model\\" + classnode.ChildNodes.Item(i).Attributes.GetNamedItem("filename").Value;

				// The default path is also written as an override with modify "1", so the
				// overrides file then stores it explicitly.
				ChangeFilePath(classnode.ChildNodes.Item(i).Attributes.GetNamedItem("name").Value, 
					MDIMain.g_InstallPath + "\\Model\\" + classnode.ChildNodes.Item(i).Attributes.GetNamedItem("filename").Value);
				row++;
      }
    }

		private void itemGrid_CellContentDoubleClick(object sender, DataGridViewCellEventArgs e)
		{
			//只响应路径列的双击
			if (e.RowIndex < 0 || e.RowIndex > itemGrid.Rows.Count - 1)
			{
				return;
			}
			if (itemGrid.Columns[e.ColumnIndex].Name != "ColumnPath")
			{
				return;
			}

			// The file dialog opens on the folder and file name of the current path.
			openFileDlg.InitialDirectory = Path.GetDirectoryName(itemGrid.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString());
			openFileDlg.FileName = Path.GetFileName(itemGrid.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString());

      //excel、csv、txt，其他格式
      openFileDlg.Filter = "电子表格文档(*.xls)|*.xls|逗号分隔文档(*.csv)|*.csv|文本文档(*.txt)|*.txt|所有文档(*.*)|*.*";
      if (openFileDlg.ShowDialog() == DialogResult.OK)
			{  
				// Writing the cell updates the bound _table row. The chosen path is also recorded
				// as an override under the row's item name.
				itemGrid.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = openFileDlg.FileName;
				itemGrid.AutoResizeColumn(e.ColumnIndex);
				ChangeFilePath(itemGrid.Rows[e.RowIndex].Cells["ColumnItem"].Value.ToString(),openFileDlg.FileName);
			}
		}

	
	}
}

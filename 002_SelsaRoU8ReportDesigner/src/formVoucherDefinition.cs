/*
 * Builds and styles the window for defining a voucher, and hands control logic to the controller
 * factory that `getControllerFactory` returns. The constructor runs in a fixed order: field
 * initializers create the menu commands with localized captions, then `InitializeComponent` builds
 * the controls from the resource file, then `CreateMenus` assembles the menu bar. Only after that
 * are colors, texts and image indices overwritten from `SystemColor` and `ResourceHelper`. Most
 * controls are `protected internal` so other code in the assembly can reach them. The event
 * handlers wired in `InitializeComponent` have empty bodies here.
 */
#region Using directives

using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using System.Data;
using System.Collections.Generic;
using SelsaRo.U8.Ex.MVCFramework;
using SelsaRo.U8.Ex.ResourceServer;
using SelsaRo.U8.Report.Exhibition;
using SelsaRo.U8.Report.Menu;
using SelsaRo.U8.Report.WindowFrameWork;
using SelsaRo.U8.Ex.QueryDefinition;

using SelsaRo.U8.Report.BaseDefinition;
using SelsaRo.U8.Ex.Filter;
using SelsaRo.U8.CustomVoucher.RuleInterface;
using SelsaRo.U8.Report.CommonServer;

using SelsaRo.U8.Ex.Query;
using Microsoft.Win32;

#endregion

namespace SelsaRo.U8.Report.Designer
{
	/// <summary>
	/// The layout nests as follows: `panel1` holds `groupBox1`, `panel3`, `splitter1` and `panel2`,
	/// with `tvFilter` inside `panel2`. `panel3` holds `groupFlow`, `groupBox2`, `groupBox3` and
	/// the user and date boxes, and the form itself holds `panel1` and `toolBar`, plus `topMenu`
	/// once `CreateMenus` has run.
	/// </summary>
	public class formVoucherDefinition : FormView
	{
		#region Variable
		protected internal System.Windows.Forms.ToolTip toolTip;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Splitter splitter1;
		private System.Windows.Forms.Panel panel3;
		/// <summary>
		/// Tree placed alone in `panel2` beside `splitter1`; `HideSelection` is false, so the
		/// selected node stays highlighted when focus moves to the editing area.
		/// </summary>
		protected internal System.Windows.Forms.TreeView tvFilter;
		private System.Windows.Forms.HelpProvider helpProvider1;
		private System.Windows.Forms.ErrorProvider errorProvider1;
		/// <summary>
		/// `PropertyEditor` controls in `groupBox3`, each created with `bRefered` true, `ReadOnly`
		/// false and `ReferOnly` false; `cmbSource` alone has `TabStop` off.
		/// </summary>
		protected internal SelsaRo.U8.Ex.CustomControls.PropertyEditor cmbSource;
		private System.Windows.Forms.Label lblCode;
		protected internal SelsaRo.U8.Ex.CustomControls.PropertyEditor cmbListQuery;
		private System.Windows.Forms.Label label3;
		protected internal SelsaRo.U8.Ex.CustomControls.PropertyEditor cmbQuery;
		private System.Windows.Forms.Label label2;
		protected internal System.Windows.Forms.Button btnAddCategory;
		private System.Windows.Forms.Label label6;
		protected internal SelsaRo.U8.Ex.CustomControls.PropertyEditor cmbCategory;
		protected internal System.Windows.Forms.ImageList imageList;
		private System.Windows.Forms.GroupBox groupBox3;
		protected internal System.Windows.Forms.Button btnAuth;
		private System.Windows.Forms.Label lblAuth;
		private System.Windows.Forms.Label lblColumn;
		protected internal System.Windows.Forms.Button btnHeadColumnSet;
		private System.Windows.Forms.Label lblFilter;
		protected internal System.Windows.Forms.Button btnAddFilter;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.GroupBox groupBox2;
		protected internal System.Windows.Forms.Button btnAddSource;
		private System.Windows.Forms.Label lblDataSource;
		protected internal System.Windows.Forms.TextBox txtDescription;
		private System.Windows.Forms.Label lblUse;
		protected internal System.Windows.Forms.CheckBox bNeedAudit;
		private System.Windows.Forms.Label lblName;
		protected internal System.Windows.Forms.TextBox txtName;
		private System.Windows.Forms.Label label5;
		/// <summary>
		/// Grid in `groupBox3` with `AllowDrop` on, a hidden caption, rows of preferred height 22
		/// and a 10-pixel row header.
		/// </summary>
		protected internal SelsaRo.U8.Ex.CustomControls.BodyGrid grid;
		protected internal System.Windows.Forms.Button btnTemplate;
		private System.Windows.Forms.Label lblTemplate;
		private System.ComponentModel.IContainer components;
		protected internal System.Windows.Forms.TextBox txtHidden;
		protected internal System.Windows.Forms.TextBox txtCode;
		private System.Windows.Forms.Label label16;
		/// <summary>
		/// Status labels sit beside their matching buttons in `groupBox2` and `groupBox3`; their
		/// text comes only from resources here.
		/// </summary>
		protected internal System.Windows.Forms.Label lblDataSourceStatus;
		protected internal System.Windows.Forms.Label lblTemplateStatus;
		protected internal System.Windows.Forms.Label lblPrintTemplate;
		protected internal System.Windows.Forms.Label lblPrnTemplateStatus;
		protected internal System.Windows.Forms.Label lblAuthStatus;
		protected internal System.Windows.Forms.Label lblColumnStatus;
		protected internal System.Windows.Forms.Label lblFilterStatus;
		protected internal System.Windows.Forms.Button btnPrintTemplate;
		protected internal System.Windows.Forms.Button btnAddQuery;
		protected internal System.Windows.Forms.TextBox txtUserID;
		protected internal System.Windows.Forms.TextBox txtCreateDate;
		private System.Windows.Forms.Label label4;
		/// <summary>
		/// Toolbar shares `imageList` with the side buttons, so every `ImageIndex` set in the
		/// constructor must stay within that list's 11 images (0 to 10).
		/// </summary>
		protected internal System.Windows.Forms.ToolBar toolBar;
		protected internal System.Windows.Forms.ToolBarButton tlbNew;
		protected internal System.Windows.Forms.ToolBarButton tlbDelete;
		protected internal System.Windows.Forms.ToolBarButton tlbSave;
		protected internal System.Windows.Forms.ToolBarButton tlbCopy;
		protected internal System.Windows.Forms.ToolBarButton tlbCancel;
		protected internal System.Windows.Forms.ToolBarButton tlbDesign;
		internal System.Windows.Forms.ToolBarButton tlbAuth;
		protected internal System.Windows.Forms.ToolBarButton tlbRefresh;
		protected internal System.Windows.Forms.ToolBarButton tlbHelp;
		protected internal System.Windows.Forms.ToolBarButton tlbExit;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Label lblRemark;
		private System.Windows.Forms.GroupBox groupFlow;
		/// <summary>
		/// Flow labels in `groupFlow` are drawn with a single border; the constructor makes them
		/// blue and centres their text.
		/// </summary>
		protected internal System.Windows.Forms.Label lblFlowAuth;
		protected internal System.Windows.Forms.Label lblFlowFilter;
		protected internal System.Windows.Forms.Label lblFlowColumn;
		protected internal System.Windows.Forms.Label lblFlowPrint;
		protected internal System.Windows.Forms.Label lblFlowShow;
		protected internal System.Windows.Forms.Label lblFlowDataSource;
		protected internal System.Windows.Forms.Label lblStep3;
		protected internal System.Windows.Forms.Label lblStep2;
		protected internal System.Windows.Forms.Label lblStep1;
		protected internal System.Windows.Forms.PictureBox pbFlow;
		#endregion

		/// <summary>
		/// Field initializers run before this body, so `topMenu` and every menu command already
		/// exist with their localized captions when `CreateMenus` is called.
		/// </summary>
		public formVoucherDefinition()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
            // Must follow `InitializeComponent`, because it adds `topMenu` to the same `Controls`
            // collection that already holds `panel1` and `toolBar`.
            CreateMenus();

            // These assignments run after `InitializeComponent` and replace its hard-coded colors
            // (`LightSkyBlue` form, white and `GhostWhite` panels, white group boxes), so the
            // `SystemColor` scheme decides the final look.
            this.BackColor = SystemColor.ToolbarBackColor;

            this.btnAddCategory.BackColor = SystemColor.ButtonBackColor;
            this.btnAddFilter.BackColor = SystemColor.ButtonBackColor;
            this.btnAddQuery.BackColor = SystemColor.ButtonBackColor;
            btnAddSource.BackColor = SystemColor.ButtonBackColor;
            btnAuth.BackColor = SystemColor.ButtonBackColor;
            btnHeadColumnSet.BackColor = SystemColor.ButtonBackColor;

            btnTemplate.BackColor = SystemColor.ButtonBackColor;
            btnPrintTemplate.BackColor = SystemColor.ButtonBackColor;

            grid.BackColor = SystemColor.GridBackColor;
            grid.BackgroundColor = SystemColor.GridBackColor;

            groupBox1.BackColor = SystemColor.FrameLineColor;
            groupBox2.BackColor = SystemColor.FrameLineColor;
            groupBox3.BackColor = SystemColor.FrameLineColor;
            groupFlow.BackColor = SystemColor.FrameLineColor;

            toolBar.BorderStyle = BorderStyle.FixedSingle;

            splitter1.BackColor = SystemColor.SpliterColor ;
            panel1.BackColor = SystemColor.FrameBackColor ;
            panel2.BackColor = SystemColor.FrameBackColor;
            panel3.BackColor = SystemColor.FrameBackColor;
            // Lets the stacked group boxes in `panel3` scroll when the panel is shorter than its
            // content.
            panel3.AutoScroll = true;
			// Only the form's direct children are visited, that is `panel1`, `toolBar` and
			// `topMenu`; labels nested inside panels or group boxes are not reached by this loop.
			foreach(Control c in this.Controls)
			{
                // The name test is an exact, case-sensitive string comparison.
                if (c is Label && c.Name != "lblRemark")
				{
					(c as Label).AutoSize = true;
				}
			}


            // Places each button's caption to the right of its image rather than below it.
            toolBar.TextAlign = ToolBarTextAlign.Right;

            groupBox1.Text = ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.Designer.Group.Remark");
            groupBox2.Text = ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.Designer.Group.Base");
            groupBox3.Text = ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.Designer.Group.Other");
            groupFlow.Text = ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.Designer.Flow");

			// Each toolbar button gets the same localized string as both caption and tooltip;
			// `ImageIndex` picks a position in `imageList`, and these replace whatever
			// `ApplyResources` set.
			this.tlbNew.Text  = ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.Designer.Add");
			this.tlbNew.ImageIndex = 0;
            this.tlbNew.ToolTipText = ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.Designer.Add");
			this.tlbDelete.Text  = ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.Designer.Delete");
			this.tlbDelete.ImageIndex = 1;
            this.tlbDelete.ToolTipText = ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.Designer.Delete");
			this.tlbCopy.Text  = ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.Designer.Copy");
			this.tlbCopy.ImageIndex = 5;
			this.tlbCopy.ToolTipText = ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.Designer.Copy");
			this.tlbCancel.Text  = ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.Designer.Cancel");
			this.tlbCancel.ImageIndex = 3;
			this.tlbCancel.ToolTipText = ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.Designer.Cancel");
			this.tlbSave.Text  = ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.Designer.Save");
			this.tlbSave.ImageIndex = 2;
            this.tlbSave.ToolTipText = ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.Designer.Save");
			this.tlbRefresh.Text  = ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.Designer.Refresh");
			this.tlbRefresh.ImageIndex = 4;
            this.tlbRefresh.ToolTipText = ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.Designer.Refresh");
			this.tlbExit.Text = ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.Designer.Exit");
			this.tlbExit.ImageIndex = 9;
			this.tlbExit.ToolTipText = ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.Designer.Exit");
            tlbHelp.Text = ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.Designer.Help");
            tlbHelp.ImageIndex = 7;
            tlbHelp.ToolTipText = ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.Designer.Help");

			this.lblDataSource.Text   = ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.Designer.DataSource") ;
			// Resource keys must match exactly: the Show and Print keys use the prefix without
			// `.Ex`, unlike the other keys in this block.
			this.lblTemplate.Text     = ResourceHelper.GetString("SelsaRo.U8.Resource.Designer.Show");
			this.lblPrintTemplate.Text = ResourceHelper.GetString("SelsaRo.U8.Resource.Designer.Print");
			this.lblFilter.Text       = ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.Designer.Filter"); 
			this.lblColumn.Text       = ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.Designer.Column");
			this.lblAuth.Text         = ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.Designer.Auth"); 
		
			// All seven side buttons use the same image, position 10, the last entry in
			// `imageList`.
			this.btnAddSource.ImageIndex = 10;
			this.btnTemplate.ImageIndex  = 10;
			this.btnAddFilter.ImageIndex = 10;
			this.btnPrintTemplate.ImageIndex = 10;
			this.btnAddQuery.ImageIndex      = 10;
			this.btnHeadColumnSet.ImageIndex =10;
            this.btnAuth.ImageIndex = 10;

			this.bNeedAudit.AutoSize = true;
			// `txtName` and `bNeedAudit` are both children of `groupBox2`, so their coordinates
			// share one origin; with `txtName` at Left 80 and Width 200, the check box lands at
			// Left 290, aligned to its top.
			this.bNeedAudit.Left =  this.txtName.Left + txtName.Width + 10;
			this.bNeedAudit.Top = txtName.Top;
			// Anchored only on the right, the check box keeps its distance from the right edge of
			// `groupBox2` when the group resizes, instead of following `txtName`.
			this.bNeedAudit.Anchor = AnchorStyles.Right;
			
            

			this.lblFlowDataSource.ForeColor = System.Drawing.Color.Blue;
			this.lblFlowPrint.ForeColor =System.Drawing.Color.Blue;
			this.lblFlowShow.ForeColor =System.Drawing.Color.Blue;
			this.lblFlowFilter.ForeColor =System.Drawing.Color.Blue;
			this.lblFlowColumn.ForeColor =System.Drawing.Color.Blue;
			this.lblFlowAuth.ForeColor =System.Drawing.Color.Blue;
			

			// Step and flow captions reuse the same resource keys as the matching labels in
			// `groupBox3`, so both places show identical text.
			this.lblStep1.Text = ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.Designer.Step1");
			this.lblStep2.Text =  ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.Designer.Step2");
			this.lblStep3.Text=  ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.Designer.Step3");
			
			this.lblFlowDataSource.Text=  ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.Designer.DataSource");
			
			this.lblFlowShow.Text =  ResourceHelper.GetString("SelsaRo.U8.Resource.Designer.Show");
			this.lblFlowPrint.Text =  ResourceHelper.GetString("SelsaRo.U8.Resource.Designer.Print");
			this.lblFlowFilter.Text =  ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.Designer.Filter");
			this.lblFlowColumn .Text =  ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.Designer.Column");
			this.lblFlowAuth.Text =  ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.Designer.Auth");
			this.lblFlowDataSource.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lblFlowShow.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lblFlowPrint.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lblFlowFilter.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lblFlowColumn.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lblFlowAuth.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;


            // Replaces the null `HelpNamespace` from `InitializeComponent`; `helpProvider1` uses
            // this location for controls whose `ShowHelp` is set from resources.
            this.helpProvider1.HelpNamespace = SelsaRo.U8.Ex.ResourceServer.Helper.GetHelpURL(SelsaRo.U8.Ex.Filter.IDataDictionary.SystemID);
		}
		/// <summary>
		/// Order inside each `AddRange` is display order; each `MenuCommand` instance is added to
		/// exactly one parent menu. The Add and Save commands go under File, even though their
		/// fields are named `Edit`.
		/// </summary>
		private void CreateMenus()
		{
			topMenu.Style = SelsaRo.U8.Report.Menu.Common.VisualStyle.Default;
			topMenu.MultiLine = false;
			this.topMenu.MenuCommands.AddRange(new MenuCommand[] { topFile, topEdit, topTool, topHelp });
			this.topFile.MenuCommands.AddRange(new MenuCommand[] { EditAdd, EditSave, FileSep1, FileExit });
			this.topEdit.MenuCommands.AddRange(new MenuCommand[] { EditCopy, EditCancel, EditDelete, EditSep1, EditRefresh });
			this.topTool.MenuCommands.AddRange(new MenuCommand[] { ToolDataSource, ToolTemplate, ToolPrintTemplate, ToolFilter, ToolColumn, ToolAuth, ToolSep1, ToolExport, ToolImport });
			this.topHelp.MenuCommands.AddRange(new MenuCommand[] { HelpWin });
			this.topMenu.Dock = DockStyle.Top;
			this.Controls.Add(topMenu);

		}
        #region
        /// <summary>
        /// Created in a field initializer so that `CreateMenus` can configure it during
        /// construction.
        /// </summary>
        protected internal MenuControl topMenu = new MenuControl();
		//首菜单项
        protected internal SelsaRo.U8.Report.Menu.MenuCommand topFile = new SelsaRo.U8.Report.Menu.MenuCommand(ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.Designer.File") + "(&F)");
        /// <summary>
        /// The `(&amp;E)`-style suffix makes the following letter the access key for that top-level
        /// menu.
        /// </summary>
        protected internal SelsaRo.U8.Report.Menu.MenuCommand topEdit = new SelsaRo.U8.Report.Menu.MenuCommand(ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.Designer.Edit") + "(&E)");
        protected internal SelsaRo.U8.Report.Menu.MenuCommand topTool = new SelsaRo.U8.Report.Menu.MenuCommand(ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.Designer.Tool") + "(&T)");
        protected internal SelsaRo.U8.Report.Menu.MenuCommand topHelp = new SelsaRo.U8.Report.Menu.MenuCommand(ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.Designer.Help") + "(&H)");
		//二级菜单
		//文件
        protected internal SelsaRo.U8.Report.Menu.MenuCommand FileExit = new SelsaRo.U8.Report.Menu.MenuCommand(ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.Designer.Exit"));
        /// <summary>
        /// Entries with text "-" are the `Sep` items that `CreateMenus` places between groups of
        /// commands.
        /// </summary>
        protected internal SelsaRo.U8.Report.Menu.MenuCommand FileSep1 = new MenuCommand("-");
		//编辑
        protected internal SelsaRo.U8.Report.Menu.MenuCommand EditAdd = new SelsaRo.U8.Report.Menu.MenuCommand(ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.Designer.Add") + "(&A)", Shortcut.F5);
        protected internal SelsaRo.U8.Report.Menu.MenuCommand EditCopy = new SelsaRo.U8.Report.Menu.MenuCommand(ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.Designer.Copy") + "(&C)");
        protected internal SelsaRo.U8.Report.Menu.MenuCommand EditSave = new SelsaRo.U8.Report.Menu.MenuCommand(ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.Designer.Save") + "(&S)", Shortcut.F6);
        protected internal SelsaRo.U8.Report.Menu.MenuCommand EditCancel = new SelsaRo.U8.Report.Menu.MenuCommand(ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.Designer.Cancel"));
        protected internal SelsaRo.U8.Report.Menu.MenuCommand EditDelete = new SelsaRo.U8.Report.Menu.MenuCommand(ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.Designer.Delete") + "(&D)", Shortcut.Del);
        protected internal SelsaRo.U8.Report.Menu.MenuCommand EditSep1 = new MenuCommand("-");
        protected internal SelsaRo.U8.Report.Menu.MenuCommand EditRefresh = new SelsaRo.U8.Report.Menu.MenuCommand(ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.Designer.Refresh"), Shortcut.F9);
		//工具
        protected internal SelsaRo.U8.Report.Menu.MenuCommand ToolDataSource = new SelsaRo.U8.Report.Menu.MenuCommand(ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.Designer.DataSource"));
        protected internal SelsaRo.U8.Report.Menu.MenuCommand ToolTemplate = new SelsaRo.U8.Report.Menu.MenuCommand(ResourceHelper.GetString("SelsaRo.U8.Resource.Designer.Show"));
        protected internal SelsaRo.U8.Report.Menu.MenuCommand ToolPrintTemplate = new SelsaRo.U8.Report.Menu.MenuCommand(ResourceHelper.GetString("SelsaRo.U8.Resource.Designer.Print"));
        protected internal SelsaRo.U8.Report.Menu.MenuCommand ToolFilter = new SelsaRo.U8.Report.Menu.MenuCommand(ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.Designer.Filter"));
        protected internal SelsaRo.U8.Report.Menu.MenuCommand ToolColumn = new SelsaRo.U8.Report.Menu.MenuCommand(ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.Designer.Column"));
        protected internal SelsaRo.U8.Report.Menu.MenuCommand ToolAuth = new SelsaRo.U8.Report.Menu.MenuCommand(ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.Designer.Auth"));
        protected internal SelsaRo.U8.Report.Menu.MenuCommand ToolSep1 = new MenuCommand("-");
        protected internal SelsaRo.U8.Report.Menu.MenuCommand ToolExport = new SelsaRo.U8.Report.Menu.MenuCommand(ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.Designer.Export"));
        protected internal SelsaRo.U8.Report.Menu.MenuCommand ToolImport = new SelsaRo.U8.Report.Menu.MenuCommand(ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.Designer.Import"));

		//帮助
        protected internal SelsaRo.U8.Report.Menu.MenuCommand HelpWin = new SelsaRo.U8.Report.Menu.MenuCommand(ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.Designer.Help"));
		#endregion


        /// <summary>
        /// Attached to `pbFlow.Paint` in `InitializeComponent`; with an empty body the picture box
        /// paints only its default content.
        /// </summary>
        private void pbFlow_Paint(object sender, PaintEventArgs e)
		{
		
		}

		/// <summary>
		/// Clean up any resources being used.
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
			// Called on both paths, so base form cleanup runs whether or not `disposing` is true.
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(formVoucherDefinition));
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.btnAddCategory = new System.Windows.Forms.Button();
            this.btnAddFilter = new System.Windows.Forms.Button();
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.btnAddSource = new System.Windows.Forms.Button();
            this.btnAddQuery = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lblRemark = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.groupFlow = new System.Windows.Forms.GroupBox();
            this.lblFlowAuth = new System.Windows.Forms.Label();
            this.lblFlowFilter = new System.Windows.Forms.Label();
            this.lblFlowColumn = new System.Windows.Forms.Label();
            this.lblFlowPrint = new System.Windows.Forms.Label();
            this.lblFlowShow = new System.Windows.Forms.Label();
            this.lblFlowDataSource = new System.Windows.Forms.Label();
            this.lblStep3 = new System.Windows.Forms.Label();
            this.lblStep2 = new System.Windows.Forms.Label();
            this.lblStep1 = new System.Windows.Forms.Label();
            this.pbFlow = new System.Windows.Forms.PictureBox();
            this.txtUserID = new System.Windows.Forms.TextBox();
            this.txtCreateDate = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.lblDataSourceStatus = new System.Windows.Forms.Label();
            this.lblDataSource = new System.Windows.Forms.Label();
            this.txtDescription = new System.Windows.Forms.TextBox();
            this.lblUse = new System.Windows.Forms.Label();
            this.bNeedAudit = new System.Windows.Forms.CheckBox();
            this.lblName = new System.Windows.Forms.Label();
            this.txtName = new System.Windows.Forms.TextBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.lblPrnTemplateStatus = new System.Windows.Forms.Label();
            this.lblPrintTemplate = new System.Windows.Forms.Label();
            this.grid = new SelsaRo.U8.Ex.CustomControls.BodyGrid();
            this.btnPrintTemplate = new System.Windows.Forms.Button();
            this.lblAuthStatus = new System.Windows.Forms.Label();
            this.lblColumnStatus = new System.Windows.Forms.Label();
            this.cmbListQuery = new SelsaRo.U8.Ex.CustomControls.PropertyEditor();
            this.lblFilterStatus = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.cmbQuery = new SelsaRo.U8.Ex.CustomControls.PropertyEditor();
            this.lblTemplateStatus = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.txtHidden = new System.Windows.Forms.TextBox();
            this.txtCode = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.cmbSource = new SelsaRo.U8.Ex.CustomControls.PropertyEditor();
            this.cmbCategory = new SelsaRo.U8.Ex.CustomControls.PropertyEditor();
            this.lblCode = new System.Windows.Forms.Label();
            this.btnTemplate = new System.Windows.Forms.Button();
            this.lblTemplate = new System.Windows.Forms.Label();
            this.btnAuth = new System.Windows.Forms.Button();
            this.lblAuth = new System.Windows.Forms.Label();
            this.lblColumn = new System.Windows.Forms.Label();
            this.btnHeadColumnSet = new System.Windows.Forms.Button();
            this.lblFilter = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.panel2 = new System.Windows.Forms.Panel();
            this.tvFilter = new System.Windows.Forms.TreeView();
            this.toolBar = new System.Windows.Forms.ToolBar();
            this.tlbNew = new System.Windows.Forms.ToolBarButton();
            this.tlbDelete = new System.Windows.Forms.ToolBarButton();
            this.tlbSave = new System.Windows.Forms.ToolBarButton();
            this.tlbCopy = new System.Windows.Forms.ToolBarButton();
            this.tlbCancel = new System.Windows.Forms.ToolBarButton();
            this.tlbDesign = new System.Windows.Forms.ToolBarButton();
            this.tlbAuth = new System.Windows.Forms.ToolBarButton();
            this.tlbRefresh = new System.Windows.Forms.ToolBarButton();
            this.tlbHelp = new System.Windows.Forms.ToolBarButton();
            this.tlbExit = new System.Windows.Forms.ToolBarButton();
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            this.panel1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.panel3.SuspendLayout();
            this.groupFlow.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbFlow)).BeginInit();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbListQuery)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbQuery)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbCategory)).BeginInit();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.SuspendLayout();
            // 
            // btnAddCategory
            // 
            this.btnAddCategory.AccessibleDescription = null;
            this.btnAddCategory.AccessibleName = null;
            resources.ApplyResources(this.btnAddCategory, "btnAddCategory");
            this.btnAddCategory.BackgroundImage = null;
            this.errorProvider1.SetError(this.btnAddCategory, resources.GetString("btnAddCategory.Error"));
            this.btnAddCategory.Font = null;
            this.helpProvider1.SetHelpKeyword(this.btnAddCategory, null);
            this.helpProvider1.SetHelpNavigator(this.btnAddCategory, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("btnAddCategory.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.btnAddCategory, null);
            this.errorProvider1.SetIconAlignment(this.btnAddCategory, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("btnAddCategory.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.btnAddCategory, ((int)(resources.GetObject("btnAddCategory.IconPadding"))));
            this.btnAddCategory.Name = "btnAddCategory";
            this.helpProvider1.SetShowHelp(this.btnAddCategory, ((bool)(resources.GetObject("btnAddCategory.ShowHelp"))));
            this.toolTip.SetToolTip(this.btnAddCategory, resources.GetString("btnAddCategory.ToolTip"));
            // 
            // btnAddFilter
            // 
            this.btnAddFilter.AccessibleDescription = null;
            this.btnAddFilter.AccessibleName = null;
            resources.ApplyResources(this.btnAddFilter, "btnAddFilter");
            this.btnAddFilter.BackgroundImage = null;
            this.errorProvider1.SetError(this.btnAddFilter, resources.GetString("btnAddFilter.Error"));
            this.btnAddFilter.Font = null;
            this.helpProvider1.SetHelpKeyword(this.btnAddFilter, null);
            this.helpProvider1.SetHelpNavigator(this.btnAddFilter, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("btnAddFilter.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.btnAddFilter, null);
            this.errorProvider1.SetIconAlignment(this.btnAddFilter, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("btnAddFilter.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.btnAddFilter, ((int)(resources.GetObject("btnAddFilter.IconPadding"))));
            this.btnAddFilter.ImageList = this.imageList;
            this.btnAddFilter.Name = "btnAddFilter";
            this.helpProvider1.SetShowHelp(this.btnAddFilter, ((bool)(resources.GetObject("btnAddFilter.ShowHelp"))));
            this.toolTip.SetToolTip(this.btnAddFilter, resources.GetString("btnAddFilter.ToolTip"));
            // 
            // imageList
            // 
            this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList.Images.SetKeyName(0, "");
            this.imageList.Images.SetKeyName(1, "");
            this.imageList.Images.SetKeyName(2, "");
            this.imageList.Images.SetKeyName(3, "");
            this.imageList.Images.SetKeyName(4, "");
            this.imageList.Images.SetKeyName(5, "");
            this.imageList.Images.SetKeyName(6, "");
            this.imageList.Images.SetKeyName(7, "");
            this.imageList.Images.SetKeyName(8, "");
            this.imageList.Images.SetKeyName(9, "");
            this.imageList.Images.SetKeyName(10, "处理.ico");
            // 
            // btnAddSource
            // 
            this.btnAddSource.AccessibleDescription = null;
            this.btnAddSource.AccessibleName = null;
            resources.ApplyResources(this.btnAddSource, "btnAddSource");
            this.btnAddSource.BackgroundImage = null;
            this.errorProvider1.SetError(this.btnAddSource, resources.GetString("btnAddSource.Error"));
            this.btnAddSource.Font = null;
            this.helpProvider1.SetHelpKeyword(this.btnAddSource, null);
            this.helpProvider1.SetHelpNavigator(this.btnAddSource, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("btnAddSource.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.btnAddSource, null);
            this.errorProvider1.SetIconAlignment(this.btnAddSource, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("btnAddSource.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.btnAddSource, ((int)(resources.GetObject("btnAddSource.IconPadding"))));
            this.btnAddSource.ImageList = this.imageList;
            this.btnAddSource.Name = "btnAddSource";
            this.helpProvider1.SetShowHelp(this.btnAddSource, ((bool)(resources.GetObject("btnAddSource.ShowHelp"))));
            this.toolTip.SetToolTip(this.btnAddSource, resources.GetString("btnAddSource.ToolTip"));
            this.btnAddSource.UseVisualStyleBackColor = true;
            // 
            // btnAddQuery
            // 
            this.btnAddQuery.AccessibleDescription = null;
            this.btnAddQuery.AccessibleName = null;
            resources.ApplyResources(this.btnAddQuery, "btnAddQuery");
            this.btnAddQuery.BackgroundImage = null;
            this.errorProvider1.SetError(this.btnAddQuery, resources.GetString("btnAddQuery.Error"));
            this.btnAddQuery.Font = null;
            this.helpProvider1.SetHelpKeyword(this.btnAddQuery, null);
            this.helpProvider1.SetHelpNavigator(this.btnAddQuery, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("btnAddQuery.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.btnAddQuery, null);
            this.errorProvider1.SetIconAlignment(this.btnAddQuery, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("btnAddQuery.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.btnAddQuery, ((int)(resources.GetObject("btnAddQuery.IconPadding"))));
            this.btnAddQuery.ImageList = this.imageList;
            this.btnAddQuery.Name = "btnAddQuery";
            this.helpProvider1.SetShowHelp(this.btnAddQuery, ((bool)(resources.GetObject("btnAddQuery.ShowHelp"))));
            this.toolTip.SetToolTip(this.btnAddQuery, resources.GetString("btnAddQuery.ToolTip"));
            // 
            // panel1
            // 
            this.panel1.AccessibleDescription = null;
            this.panel1.AccessibleName = null;
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.BackgroundImage = null;
            this.panel1.Controls.Add(this.groupBox1);
            this.panel1.Controls.Add(this.panel3);
            this.panel1.Controls.Add(this.splitter1);
            this.panel1.Controls.Add(this.panel2);
            this.errorProvider1.SetError(this.panel1, resources.GetString("panel1.Error"));
            this.panel1.Font = null;
            this.helpProvider1.SetHelpKeyword(this.panel1, null);
            this.helpProvider1.SetHelpNavigator(this.panel1, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("panel1.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.panel1, null);
            this.errorProvider1.SetIconAlignment(this.panel1, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("panel1.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.panel1, ((int)(resources.GetObject("panel1.IconPadding"))));
            this.panel1.Name = "panel1";
            this.helpProvider1.SetShowHelp(this.panel1, ((bool)(resources.GetObject("panel1.ShowHelp"))));
            this.toolTip.SetToolTip(this.panel1, resources.GetString("panel1.ToolTip"));
            // 
            // groupBox1
            // 
            this.groupBox1.AccessibleDescription = null;
            this.groupBox1.AccessibleName = null;
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.BackColor = System.Drawing.Color.White;
            this.groupBox1.BackgroundImage = null;
            this.groupBox1.Controls.Add(this.lblRemark);
            this.errorProvider1.SetError(this.groupBox1, resources.GetString("groupBox1.Error"));
            this.groupBox1.Font = null;
            this.helpProvider1.SetHelpKeyword(this.groupBox1, null);
            this.helpProvider1.SetHelpNavigator(this.groupBox1, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("groupBox1.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.groupBox1, null);
            this.errorProvider1.SetIconAlignment(this.groupBox1, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("groupBox1.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.groupBox1, ((int)(resources.GetObject("groupBox1.IconPadding"))));
            this.groupBox1.Name = "groupBox1";
            this.helpProvider1.SetShowHelp(this.groupBox1, ((bool)(resources.GetObject("groupBox1.ShowHelp"))));
            this.groupBox1.TabStop = false;
            this.toolTip.SetToolTip(this.groupBox1, resources.GetString("groupBox1.ToolTip"));
            // 
            // lblRemark
            // 
            this.lblRemark.AccessibleDescription = null;
            this.lblRemark.AccessibleName = null;
            resources.ApplyResources(this.lblRemark, "lblRemark");
            this.errorProvider1.SetError(this.lblRemark, resources.GetString("lblRemark.Error"));
            this.lblRemark.Font = null;
            this.helpProvider1.SetHelpKeyword(this.lblRemark, null);
            this.helpProvider1.SetHelpNavigator(this.lblRemark, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblRemark.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.lblRemark, null);
            this.errorProvider1.SetIconAlignment(this.lblRemark, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblRemark.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.lblRemark, ((int)(resources.GetObject("lblRemark.IconPadding"))));
            this.lblRemark.Name = "lblRemark";
            this.helpProvider1.SetShowHelp(this.lblRemark, ((bool)(resources.GetObject("lblRemark.ShowHelp"))));
            this.toolTip.SetToolTip(this.lblRemark, resources.GetString("lblRemark.ToolTip"));
            // 
            // panel3
            // 
            this.panel3.AccessibleDescription = null;
            this.panel3.AccessibleName = null;
            resources.ApplyResources(this.panel3, "panel3");
            this.panel3.BackColor = System.Drawing.Color.GhostWhite;
            this.panel3.BackgroundImage = null;
            this.panel3.Controls.Add(this.groupFlow);
            this.panel3.Controls.Add(this.txtUserID);
            this.panel3.Controls.Add(this.txtCreateDate);
            this.panel3.Controls.Add(this.label4);
            this.panel3.Controls.Add(this.groupBox2);
            this.panel3.Controls.Add(this.groupBox3);
            this.panel3.Controls.Add(this.label5);
            this.errorProvider1.SetError(this.panel3, resources.GetString("panel3.Error"));
            this.panel3.Font = null;
            this.helpProvider1.SetHelpKeyword(this.panel3, null);
            this.helpProvider1.SetHelpNavigator(this.panel3, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("panel3.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.panel3, null);
            this.errorProvider1.SetIconAlignment(this.panel3, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("panel3.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.panel3, ((int)(resources.GetObject("panel3.IconPadding"))));
            this.panel3.Name = "panel3";
            this.helpProvider1.SetShowHelp(this.panel3, ((bool)(resources.GetObject("panel3.ShowHelp"))));
            this.toolTip.SetToolTip(this.panel3, resources.GetString("panel3.ToolTip"));
            // 
            // groupFlow
            // 
            this.groupFlow.AccessibleDescription = null;
            this.groupFlow.AccessibleName = null;
            resources.ApplyResources(this.groupFlow, "groupFlow");
            this.groupFlow.BackColor = System.Drawing.Color.White;
            this.groupFlow.BackgroundImage = null;
            this.groupFlow.Controls.Add(this.lblFlowAuth);
            this.groupFlow.Controls.Add(this.lblFlowFilter);
            this.groupFlow.Controls.Add(this.lblFlowColumn);
            this.groupFlow.Controls.Add(this.lblFlowPrint);
            this.groupFlow.Controls.Add(this.lblFlowShow);
            this.groupFlow.Controls.Add(this.lblFlowDataSource);
            this.groupFlow.Controls.Add(this.lblStep3);
            this.groupFlow.Controls.Add(this.lblStep2);
            this.groupFlow.Controls.Add(this.lblStep1);
            this.groupFlow.Controls.Add(this.pbFlow);
            this.errorProvider1.SetError(this.groupFlow, resources.GetString("groupFlow.Error"));
            this.groupFlow.Font = null;
            this.helpProvider1.SetHelpKeyword(this.groupFlow, null);
            this.helpProvider1.SetHelpNavigator(this.groupFlow, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("groupFlow.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.groupFlow, null);
            this.errorProvider1.SetIconAlignment(this.groupFlow, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("groupFlow.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.groupFlow, ((int)(resources.GetObject("groupFlow.IconPadding"))));
            this.groupFlow.Name = "groupFlow";
            this.helpProvider1.SetShowHelp(this.groupFlow, ((bool)(resources.GetObject("groupFlow.ShowHelp"))));
            this.groupFlow.TabStop = false;
            this.toolTip.SetToolTip(this.groupFlow, resources.GetString("groupFlow.ToolTip"));
            // 
            // lblFlowAuth
            // 
            this.lblFlowAuth.AccessibleDescription = null;
            this.lblFlowAuth.AccessibleName = null;
            resources.ApplyResources(this.lblFlowAuth, "lblFlowAuth");
            this.lblFlowAuth.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.errorProvider1.SetError(this.lblFlowAuth, resources.GetString("lblFlowAuth.Error"));
            this.lblFlowAuth.Font = null;
            this.helpProvider1.SetHelpKeyword(this.lblFlowAuth, null);
            this.helpProvider1.SetHelpNavigator(this.lblFlowAuth, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblFlowAuth.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.lblFlowAuth, null);
            this.errorProvider1.SetIconAlignment(this.lblFlowAuth, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblFlowAuth.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.lblFlowAuth, ((int)(resources.GetObject("lblFlowAuth.IconPadding"))));
            this.lblFlowAuth.Name = "lblFlowAuth";
            this.helpProvider1.SetShowHelp(this.lblFlowAuth, ((bool)(resources.GetObject("lblFlowAuth.ShowHelp"))));
            this.toolTip.SetToolTip(this.lblFlowAuth, resources.GetString("lblFlowAuth.ToolTip"));
            // 
            // lblFlowFilter
            // 
            this.lblFlowFilter.AccessibleDescription = null;
            this.lblFlowFilter.AccessibleName = null;
            resources.ApplyResources(this.lblFlowFilter, "lblFlowFilter");
            this.lblFlowFilter.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.errorProvider1.SetError(this.lblFlowFilter, resources.GetString("lblFlowFilter.Error"));
            this.lblFlowFilter.Font = null;
            this.helpProvider1.SetHelpKeyword(this.lblFlowFilter, null);
            this.helpProvider1.SetHelpNavigator(this.lblFlowFilter, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblFlowFilter.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.lblFlowFilter, null);
            this.errorProvider1.SetIconAlignment(this.lblFlowFilter, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblFlowFilter.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.lblFlowFilter, ((int)(resources.GetObject("lblFlowFilter.IconPadding"))));
            this.lblFlowFilter.Name = "lblFlowFilter";
            this.helpProvider1.SetShowHelp(this.lblFlowFilter, ((bool)(resources.GetObject("lblFlowFilter.ShowHelp"))));
            this.toolTip.SetToolTip(this.lblFlowFilter, resources.GetString("lblFlowFilter.ToolTip"));
            // 
            // lblFlowColumn
            // 
            this.lblFlowColumn.AccessibleDescription = null;
            this.lblFlowColumn.AccessibleName = null;
            resources.ApplyResources(this.lblFlowColumn, "lblFlowColumn");
            this.lblFlowColumn.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.errorProvider1.SetError(this.lblFlowColumn, resources.GetString("lblFlowColumn.Error"));
            this.lblFlowColumn.Font = null;
            this.helpProvider1.SetHelpKeyword(this.lblFlowColumn, null);
            this.helpProvider1.SetHelpNavigator(this.lblFlowColumn, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblFlowColumn.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.lblFlowColumn, null);
            this.errorProvider1.SetIconAlignment(this.lblFlowColumn, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblFlowColumn.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.lblFlowColumn, ((int)(resources.GetObject("lblFlowColumn.IconPadding"))));
            this.lblFlowColumn.Name = "lblFlowColumn";
            this.helpProvider1.SetShowHelp(this.lblFlowColumn, ((bool)(resources.GetObject("lblFlowColumn.ShowHelp"))));
            this.toolTip.SetToolTip(this.lblFlowColumn, resources.GetString("lblFlowColumn.ToolTip"));
            // 
            // lblFlowPrint
            // 
            this.lblFlowPrint.AccessibleDescription = null;
            this.lblFlowPrint.AccessibleName = null;
            resources.ApplyResources(this.lblFlowPrint, "lblFlowPrint");
            this.lblFlowPrint.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.errorProvider1.SetError(this.lblFlowPrint, resources.GetString("lblFlowPrint.Error"));
            this.lblFlowPrint.Font = null;
            this.helpProvider1.SetHelpKeyword(this.lblFlowPrint, null);
            this.helpProvider1.SetHelpNavigator(this.lblFlowPrint, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblFlowPrint.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.lblFlowPrint, null);
            this.errorProvider1.SetIconAlignment(this.lblFlowPrint, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblFlowPrint.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.lblFlowPrint, ((int)(resources.GetObject("lblFlowPrint.IconPadding"))));
            this.lblFlowPrint.Name = "lblFlowPrint";
            this.helpProvider1.SetShowHelp(this.lblFlowPrint, ((bool)(resources.GetObject("lblFlowPrint.ShowHelp"))));
            this.toolTip.SetToolTip(this.lblFlowPrint, resources.GetString("lblFlowPrint.ToolTip"));
            // 
            // lblFlowShow
            // 
            this.lblFlowShow.AccessibleDescription = null;
            this.lblFlowShow.AccessibleName = null;
            resources.ApplyResources(this.lblFlowShow, "lblFlowShow");
            this.lblFlowShow.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.errorProvider1.SetError(this.lblFlowShow, resources.GetString("lblFlowShow.Error"));
            this.lblFlowShow.Font = null;
            this.helpProvider1.SetHelpKeyword(this.lblFlowShow, null);
            this.helpProvider1.SetHelpNavigator(this.lblFlowShow, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblFlowShow.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.lblFlowShow, null);
            this.errorProvider1.SetIconAlignment(this.lblFlowShow, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblFlowShow.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.lblFlowShow, ((int)(resources.GetObject("lblFlowShow.IconPadding"))));
            this.lblFlowShow.Name = "lblFlowShow";
            this.helpProvider1.SetShowHelp(this.lblFlowShow, ((bool)(resources.GetObject("lblFlowShow.ShowHelp"))));
            this.toolTip.SetToolTip(this.lblFlowShow, resources.GetString("lblFlowShow.ToolTip"));
            // 
            // lblFlowDataSource
            // 
            this.lblFlowDataSource.AccessibleDescription = null;
            this.lblFlowDataSource.AccessibleName = null;
            resources.ApplyResources(this.lblFlowDataSource, "lblFlowDataSource");
            this.lblFlowDataSource.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.errorProvider1.SetError(this.lblFlowDataSource, resources.GetString("lblFlowDataSource.Error"));
            this.lblFlowDataSource.Font = null;
            this.helpProvider1.SetHelpKeyword(this.lblFlowDataSource, null);
            this.helpProvider1.SetHelpNavigator(this.lblFlowDataSource, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblFlowDataSource.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.lblFlowDataSource, null);
            this.errorProvider1.SetIconAlignment(this.lblFlowDataSource, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblFlowDataSource.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.lblFlowDataSource, ((int)(resources.GetObject("lblFlowDataSource.IconPadding"))));
            this.lblFlowDataSource.Name = "lblFlowDataSource";
            this.helpProvider1.SetShowHelp(this.lblFlowDataSource, ((bool)(resources.GetObject("lblFlowDataSource.ShowHelp"))));
            this.toolTip.SetToolTip(this.lblFlowDataSource, resources.GetString("lblFlowDataSource.ToolTip"));
            // 
            // lblStep3
            // 
            this.lblStep3.AccessibleDescription = null;
            this.lblStep3.AccessibleName = null;
            resources.ApplyResources(this.lblStep3, "lblStep3");
            this.errorProvider1.SetError(this.lblStep3, resources.GetString("lblStep3.Error"));
            this.lblStep3.Font = null;
            this.helpProvider1.SetHelpKeyword(this.lblStep3, null);
            this.helpProvider1.SetHelpNavigator(this.lblStep3, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblStep3.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.lblStep3, null);
            this.errorProvider1.SetIconAlignment(this.lblStep3, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblStep3.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.lblStep3, ((int)(resources.GetObject("lblStep3.IconPadding"))));
            this.lblStep3.Name = "lblStep3";
            this.helpProvider1.SetShowHelp(this.lblStep3, ((bool)(resources.GetObject("lblStep3.ShowHelp"))));
            this.toolTip.SetToolTip(this.lblStep3, resources.GetString("lblStep3.ToolTip"));
            // 
            // lblStep2
            // 
            this.lblStep2.AccessibleDescription = null;
            this.lblStep2.AccessibleName = null;
            resources.ApplyResources(this.lblStep2, "lblStep2");
            this.errorProvider1.SetError(this.lblStep2, resources.GetString("lblStep2.Error"));
            this.lblStep2.Font = null;
            this.helpProvider1.SetHelpKeyword(this.lblStep2, null);
            this.helpProvider1.SetHelpNavigator(this.lblStep2, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblStep2.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.lblStep2, null);
            this.errorProvider1.SetIconAlignment(this.lblStep2, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblStep2.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.lblStep2, ((int)(resources.GetObject("lblStep2.IconPadding"))));
            this.lblStep2.Name = "lblStep2";
            this.helpProvider1.SetShowHelp(this.lblStep2, ((bool)(resources.GetObject("lblStep2.ShowHelp"))));
            this.toolTip.SetToolTip(this.lblStep2, resources.GetString("lblStep2.ToolTip"));
            // 
            // lblStep1
            // 
            this.lblStep1.AccessibleDescription = null;
            this.lblStep1.AccessibleName = null;
            resources.ApplyResources(this.lblStep1, "lblStep1");
            this.errorProvider1.SetError(this.lblStep1, resources.GetString("lblStep1.Error"));
            this.lblStep1.Font = null;
            this.helpProvider1.SetHelpKeyword(this.lblStep1, null);
            this.helpProvider1.SetHelpNavigator(this.lblStep1, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblStep1.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.lblStep1, null);
            this.errorProvider1.SetIconAlignment(this.lblStep1, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblStep1.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.lblStep1, ((int)(resources.GetObject("lblStep1.IconPadding"))));
            this.lblStep1.Name = "lblStep1";
            this.helpProvider1.SetShowHelp(this.lblStep1, ((bool)(resources.GetObject("lblStep1.ShowHelp"))));
            this.toolTip.SetToolTip(this.lblStep1, resources.GetString("lblStep1.ToolTip"));
            // 
            // pbFlow
            // 
            this.pbFlow.AccessibleDescription = null;
            this.pbFlow.AccessibleName = null;
            resources.ApplyResources(this.pbFlow, "pbFlow");
            this.pbFlow.BackgroundImage = null;
            this.errorProvider1.SetError(this.pbFlow, resources.GetString("pbFlow.Error"));
            this.pbFlow.Font = null;
            this.helpProvider1.SetHelpKeyword(this.pbFlow, null);
            this.helpProvider1.SetHelpNavigator(this.pbFlow, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("pbFlow.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.pbFlow, null);
            this.errorProvider1.SetIconAlignment(this.pbFlow, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("pbFlow.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.pbFlow, ((int)(resources.GetObject("pbFlow.IconPadding"))));
            this.pbFlow.ImageLocation = null;
            this.pbFlow.Name = "pbFlow";
            this.helpProvider1.SetShowHelp(this.pbFlow, ((bool)(resources.GetObject("pbFlow.ShowHelp"))));
            this.pbFlow.TabStop = false;
            this.toolTip.SetToolTip(this.pbFlow, resources.GetString("pbFlow.ToolTip"));
            this.pbFlow.Paint += new System.Windows.Forms.PaintEventHandler(this.pbFlow_Paint);
            // 
            // txtUserID
            // 
            this.txtUserID.AccessibleDescription = null;
            this.txtUserID.AccessibleName = null;
            resources.ApplyResources(this.txtUserID, "txtUserID");
            this.txtUserID.BackColor = System.Drawing.Color.White;
            this.txtUserID.BackgroundImage = null;
            this.errorProvider1.SetError(this.txtUserID, resources.GetString("txtUserID.Error"));
            this.txtUserID.Font = null;
            this.helpProvider1.SetHelpKeyword(this.txtUserID, null);
            this.helpProvider1.SetHelpNavigator(this.txtUserID, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("txtUserID.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.txtUserID, null);
            this.errorProvider1.SetIconAlignment(this.txtUserID, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("txtUserID.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.txtUserID, ((int)(resources.GetObject("txtUserID.IconPadding"))));
            this.txtUserID.Name = "txtUserID";
            this.helpProvider1.SetShowHelp(this.txtUserID, ((bool)(resources.GetObject("txtUserID.ShowHelp"))));
            this.txtUserID.TabStop = false;
            this.toolTip.SetToolTip(this.txtUserID, resources.GetString("txtUserID.ToolTip"));
            this.txtUserID.TextChanged += new System.EventHandler(this.txtUserID_TextChanged);
            // 
            // txtCreateDate
            // 
            this.txtCreateDate.AccessibleDescription = null;
            this.txtCreateDate.AccessibleName = null;
            resources.ApplyResources(this.txtCreateDate, "txtCreateDate");
            this.txtCreateDate.BackColor = System.Drawing.Color.White;
            this.txtCreateDate.BackgroundImage = null;
            this.errorProvider1.SetError(this.txtCreateDate, resources.GetString("txtCreateDate.Error"));
            this.txtCreateDate.Font = null;
            this.helpProvider1.SetHelpKeyword(this.txtCreateDate, null);
            this.helpProvider1.SetHelpNavigator(this.txtCreateDate, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("txtCreateDate.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.txtCreateDate, null);
            this.errorProvider1.SetIconAlignment(this.txtCreateDate, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("txtCreateDate.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.txtCreateDate, ((int)(resources.GetObject("txtCreateDate.IconPadding"))));
            this.txtCreateDate.Name = "txtCreateDate";
            this.helpProvider1.SetShowHelp(this.txtCreateDate, ((bool)(resources.GetObject("txtCreateDate.ShowHelp"))));
            this.txtCreateDate.TabStop = false;
            this.toolTip.SetToolTip(this.txtCreateDate, resources.GetString("txtCreateDate.ToolTip"));
            // 
            // label4
            // 
            this.label4.AccessibleDescription = null;
            this.label4.AccessibleName = null;
            resources.ApplyResources(this.label4, "label4");
            this.errorProvider1.SetError(this.label4, resources.GetString("label4.Error"));
            this.label4.Font = null;
            this.helpProvider1.SetHelpKeyword(this.label4, null);
            this.helpProvider1.SetHelpNavigator(this.label4, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("label4.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.label4, null);
            this.errorProvider1.SetIconAlignment(this.label4, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label4.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.label4, ((int)(resources.GetObject("label4.IconPadding"))));
            this.label4.Name = "label4";
            this.helpProvider1.SetShowHelp(this.label4, ((bool)(resources.GetObject("label4.ShowHelp"))));
            this.toolTip.SetToolTip(this.label4, resources.GetString("label4.ToolTip"));
            this.label4.Click += new System.EventHandler(this.label4_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.AccessibleDescription = null;
            this.groupBox2.AccessibleName = null;
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.BackColor = System.Drawing.Color.White;
            this.groupBox2.BackgroundImage = null;
            this.groupBox2.Controls.Add(this.lblDataSourceStatus);
            this.groupBox2.Controls.Add(this.btnAddSource);
            this.groupBox2.Controls.Add(this.lblDataSource);
            this.groupBox2.Controls.Add(this.txtDescription);
            this.groupBox2.Controls.Add(this.lblUse);
            this.groupBox2.Controls.Add(this.bNeedAudit);
            this.groupBox2.Controls.Add(this.lblName);
            this.groupBox2.Controls.Add(this.txtName);
            this.errorProvider1.SetError(this.groupBox2, resources.GetString("groupBox2.Error"));
            this.groupBox2.Font = null;
            this.helpProvider1.SetHelpKeyword(this.groupBox2, null);
            this.helpProvider1.SetHelpNavigator(this.groupBox2, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("groupBox2.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.groupBox2, null);
            this.errorProvider1.SetIconAlignment(this.groupBox2, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("groupBox2.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.groupBox2, ((int)(resources.GetObject("groupBox2.IconPadding"))));
            this.groupBox2.Name = "groupBox2";
            this.helpProvider1.SetShowHelp(this.groupBox2, ((bool)(resources.GetObject("groupBox2.ShowHelp"))));
            this.groupBox2.TabStop = false;
            this.toolTip.SetToolTip(this.groupBox2, resources.GetString("groupBox2.ToolTip"));
            // 
            // lblDataSourceStatus
            // 
            this.lblDataSourceStatus.AccessibleDescription = null;
            this.lblDataSourceStatus.AccessibleName = null;
            resources.ApplyResources(this.lblDataSourceStatus, "lblDataSourceStatus");
            this.errorProvider1.SetError(this.lblDataSourceStatus, resources.GetString("lblDataSourceStatus.Error"));
            this.lblDataSourceStatus.Font = null;
            this.helpProvider1.SetHelpKeyword(this.lblDataSourceStatus, null);
            this.helpProvider1.SetHelpNavigator(this.lblDataSourceStatus, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblDataSourceStatus.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.lblDataSourceStatus, null);
            this.errorProvider1.SetIconAlignment(this.lblDataSourceStatus, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblDataSourceStatus.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.lblDataSourceStatus, ((int)(resources.GetObject("lblDataSourceStatus.IconPadding"))));
            this.lblDataSourceStatus.Name = "lblDataSourceStatus";
            this.helpProvider1.SetShowHelp(this.lblDataSourceStatus, ((bool)(resources.GetObject("lblDataSourceStatus.ShowHelp"))));
            this.toolTip.SetToolTip(this.lblDataSourceStatus, resources.GetString("lblDataSourceStatus.ToolTip"));
            // 
            // lblDataSource
            // 
            this.lblDataSource.AccessibleDescription = null;
            this.lblDataSource.AccessibleName = null;
            resources.ApplyResources(this.lblDataSource, "lblDataSource");
            this.errorProvider1.SetError(this.lblDataSource, resources.GetString("lblDataSource.Error"));
            this.lblDataSource.Font = null;
            this.helpProvider1.SetHelpKeyword(this.lblDataSource, null);
            this.helpProvider1.SetHelpNavigator(this.lblDataSource, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblDataSource.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.lblDataSource, null);
            this.errorProvider1.SetIconAlignment(this.lblDataSource, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblDataSource.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.lblDataSource, ((int)(resources.GetObject("lblDataSource.IconPadding"))));
            this.lblDataSource.Name = "lblDataSource";
            this.helpProvider1.SetShowHelp(this.lblDataSource, ((bool)(resources.GetObject("lblDataSource.ShowHelp"))));
            this.toolTip.SetToolTip(this.lblDataSource, resources.GetString("lblDataSource.ToolTip"));
            // 
            // txtDescription
            // 
            this.txtDescription.AccessibleDescription = null;
            this.txtDescription.AccessibleName = null;
            resources.ApplyResources(this.txtDescription, "txtDescription");
            this.txtDescription.BackColor = System.Drawing.Color.White;
            this.txtDescription.BackgroundImage = null;
            this.errorProvider1.SetError(this.txtDescription, resources.GetString("txtDescription.Error"));
            this.txtDescription.Font = null;
            this.helpProvider1.SetHelpKeyword(this.txtDescription, null);
            this.helpProvider1.SetHelpNavigator(this.txtDescription, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("txtDescription.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.txtDescription, null);
            this.errorProvider1.SetIconAlignment(this.txtDescription, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("txtDescription.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.txtDescription, ((int)(resources.GetObject("txtDescription.IconPadding"))));
            this.txtDescription.Name = "txtDescription";
            this.helpProvider1.SetShowHelp(this.txtDescription, ((bool)(resources.GetObject("txtDescription.ShowHelp"))));
            this.toolTip.SetToolTip(this.txtDescription, resources.GetString("txtDescription.ToolTip"));
            // 
            // lblUse
            // 
            this.lblUse.AccessibleDescription = null;
            this.lblUse.AccessibleName = null;
            resources.ApplyResources(this.lblUse, "lblUse");
            this.errorProvider1.SetError(this.lblUse, resources.GetString("lblUse.Error"));
            this.lblUse.Font = null;
            this.helpProvider1.SetHelpKeyword(this.lblUse, null);
            this.helpProvider1.SetHelpNavigator(this.lblUse, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblUse.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.lblUse, null);
            this.errorProvider1.SetIconAlignment(this.lblUse, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblUse.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.lblUse, ((int)(resources.GetObject("lblUse.IconPadding"))));
            this.lblUse.Name = "lblUse";
            this.helpProvider1.SetShowHelp(this.lblUse, ((bool)(resources.GetObject("lblUse.ShowHelp"))));
            this.toolTip.SetToolTip(this.lblUse, resources.GetString("lblUse.ToolTip"));
            // 
            // bNeedAudit
            // 
            this.bNeedAudit.AccessibleDescription = null;
            this.bNeedAudit.AccessibleName = null;
            resources.ApplyResources(this.bNeedAudit, "bNeedAudit");
            this.bNeedAudit.BackgroundImage = null;
            this.errorProvider1.SetError(this.bNeedAudit, resources.GetString("bNeedAudit.Error"));
            this.bNeedAudit.Font = null;
            this.helpProvider1.SetHelpKeyword(this.bNeedAudit, null);
            this.helpProvider1.SetHelpNavigator(this.bNeedAudit, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("bNeedAudit.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.bNeedAudit, null);
            this.errorProvider1.SetIconAlignment(this.bNeedAudit, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("bNeedAudit.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.bNeedAudit, ((int)(resources.GetObject("bNeedAudit.IconPadding"))));
            this.bNeedAudit.Name = "bNeedAudit";
            this.helpProvider1.SetShowHelp(this.bNeedAudit, ((bool)(resources.GetObject("bNeedAudit.ShowHelp"))));
            this.toolTip.SetToolTip(this.bNeedAudit, resources.GetString("bNeedAudit.ToolTip"));
            // 
            // lblName
            // 
            this.lblName.AccessibleDescription = null;
            this.lblName.AccessibleName = null;
            resources.ApplyResources(this.lblName, "lblName");
            this.errorProvider1.SetError(this.lblName, resources.GetString("lblName.Error"));
            this.lblName.Font = null;
            this.helpProvider1.SetHelpKeyword(this.lblName, null);
            this.helpProvider1.SetHelpNavigator(this.lblName, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblName.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.lblName, null);
            this.errorProvider1.SetIconAlignment(this.lblName, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblName.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.lblName, ((int)(resources.GetObject("lblName.IconPadding"))));
            this.lblName.Name = "lblName";
            this.helpProvider1.SetShowHelp(this.lblName, ((bool)(resources.GetObject("lblName.ShowHelp"))));
            this.toolTip.SetToolTip(this.lblName, resources.GetString("lblName.ToolTip"));
            // 
            // txtName
            // 
            this.txtName.AccessibleDescription = null;
            this.txtName.AccessibleName = null;
            resources.ApplyResources(this.txtName, "txtName");
            this.txtName.BackColor = System.Drawing.Color.White;
            this.txtName.BackgroundImage = null;
            this.errorProvider1.SetError(this.txtName, resources.GetString("txtName.Error"));
            this.txtName.Font = null;
            this.helpProvider1.SetHelpKeyword(this.txtName, null);
            this.helpProvider1.SetHelpNavigator(this.txtName, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("txtName.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.txtName, null);
            this.errorProvider1.SetIconAlignment(this.txtName, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("txtName.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.txtName, ((int)(resources.GetObject("txtName.IconPadding"))));
            this.txtName.Name = "txtName";
            this.helpProvider1.SetShowHelp(this.txtName, ((bool)(resources.GetObject("txtName.ShowHelp"))));
            this.toolTip.SetToolTip(this.txtName, resources.GetString("txtName.ToolTip"));
            // 
            // groupBox3
            // 
            this.groupBox3.AccessibleDescription = null;
            this.groupBox3.AccessibleName = null;
            resources.ApplyResources(this.groupBox3, "groupBox3");
            this.groupBox3.BackColor = System.Drawing.Color.White;
            this.groupBox3.BackgroundImage = null;
            this.groupBox3.Controls.Add(this.lblPrnTemplateStatus);
            this.groupBox3.Controls.Add(this.lblPrintTemplate);
            this.groupBox3.Controls.Add(this.grid);
            this.groupBox3.Controls.Add(this.btnPrintTemplate);
            this.groupBox3.Controls.Add(this.lblAuthStatus);
            this.groupBox3.Controls.Add(this.lblColumnStatus);
            this.groupBox3.Controls.Add(this.cmbListQuery);
            this.groupBox3.Controls.Add(this.lblFilterStatus);
            this.groupBox3.Controls.Add(this.label3);
            this.groupBox3.Controls.Add(this.label16);
            this.groupBox3.Controls.Add(this.cmbQuery);
            this.groupBox3.Controls.Add(this.lblTemplateStatus);
            this.groupBox3.Controls.Add(this.label2);
            this.groupBox3.Controls.Add(this.txtHidden);
            this.groupBox3.Controls.Add(this.btnAddCategory);
            this.groupBox3.Controls.Add(this.txtCode);
            this.groupBox3.Controls.Add(this.label6);
            this.groupBox3.Controls.Add(this.cmbSource);
            this.groupBox3.Controls.Add(this.cmbCategory);
            this.groupBox3.Controls.Add(this.lblCode);
            this.groupBox3.Controls.Add(this.btnTemplate);
            this.groupBox3.Controls.Add(this.lblTemplate);
            this.groupBox3.Controls.Add(this.btnAuth);
            this.groupBox3.Controls.Add(this.lblAuth);
            this.groupBox3.Controls.Add(this.lblColumn);
            this.groupBox3.Controls.Add(this.btnHeadColumnSet);
            this.groupBox3.Controls.Add(this.btnAddQuery);
            this.groupBox3.Controls.Add(this.lblFilter);
            this.groupBox3.Controls.Add(this.btnAddFilter);
            this.groupBox3.Controls.Add(this.label8);
            this.errorProvider1.SetError(this.groupBox3, resources.GetString("groupBox3.Error"));
            this.groupBox3.Font = null;
            this.helpProvider1.SetHelpKeyword(this.groupBox3, null);
            this.helpProvider1.SetHelpNavigator(this.groupBox3, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("groupBox3.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.groupBox3, null);
            this.errorProvider1.SetIconAlignment(this.groupBox3, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("groupBox3.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.groupBox3, ((int)(resources.GetObject("groupBox3.IconPadding"))));
            this.groupBox3.Name = "groupBox3";
            this.helpProvider1.SetShowHelp(this.groupBox3, ((bool)(resources.GetObject("groupBox3.ShowHelp"))));
            this.groupBox3.TabStop = false;
            this.toolTip.SetToolTip(this.groupBox3, resources.GetString("groupBox3.ToolTip"));
            // 
            // lblPrnTemplateStatus
            // 
            this.lblPrnTemplateStatus.AccessibleDescription = null;
            this.lblPrnTemplateStatus.AccessibleName = null;
            resources.ApplyResources(this.lblPrnTemplateStatus, "lblPrnTemplateStatus");
            this.errorProvider1.SetError(this.lblPrnTemplateStatus, resources.GetString("lblPrnTemplateStatus.Error"));
            this.lblPrnTemplateStatus.Font = null;
            this.helpProvider1.SetHelpKeyword(this.lblPrnTemplateStatus, null);
            this.helpProvider1.SetHelpNavigator(this.lblPrnTemplateStatus, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblPrnTemplateStatus.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.lblPrnTemplateStatus, null);
            this.errorProvider1.SetIconAlignment(this.lblPrnTemplateStatus, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblPrnTemplateStatus.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.lblPrnTemplateStatus, ((int)(resources.GetObject("lblPrnTemplateStatus.IconPadding"))));
            this.lblPrnTemplateStatus.Name = "lblPrnTemplateStatus";
            this.helpProvider1.SetShowHelp(this.lblPrnTemplateStatus, ((bool)(resources.GetObject("lblPrnTemplateStatus.ShowHelp"))));
            this.toolTip.SetToolTip(this.lblPrnTemplateStatus, resources.GetString("lblPrnTemplateStatus.ToolTip"));
            // 
            // lblPrintTemplate
            // 
            this.lblPrintTemplate.AccessibleDescription = null;
            this.lblPrintTemplate.AccessibleName = null;
            resources.ApplyResources(this.lblPrintTemplate, "lblPrintTemplate");
            this.errorProvider1.SetError(this.lblPrintTemplate, resources.GetString("lblPrintTemplate.Error"));
            this.lblPrintTemplate.Font = null;
            this.helpProvider1.SetHelpKeyword(this.lblPrintTemplate, null);
            this.helpProvider1.SetHelpNavigator(this.lblPrintTemplate, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblPrintTemplate.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.lblPrintTemplate, null);
            this.errorProvider1.SetIconAlignment(this.lblPrintTemplate, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblPrintTemplate.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.lblPrintTemplate, ((int)(resources.GetObject("lblPrintTemplate.IconPadding"))));
            this.lblPrintTemplate.Name = "lblPrintTemplate";
            this.helpProvider1.SetShowHelp(this.lblPrintTemplate, ((bool)(resources.GetObject("lblPrintTemplate.ShowHelp"))));
            this.toolTip.SetToolTip(this.lblPrintTemplate, resources.GetString("lblPrintTemplate.ToolTip"));
            // 
            // grid
            // 
            this.grid.AccessibleDescription = null;
            this.grid.AccessibleName = null;
            this.grid.AllowDrop = true;
            resources.ApplyResources(this.grid, "grid");
            this.grid.BackColor = System.Drawing.Color.White;
            this.grid.BackgroundImage = null;
            this.grid.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.grid.CaptionBackColor = System.Drawing.Color.Red;
            this.grid.CaptionFont = null;
            this.grid.CaptionVisible = false;
            this.grid.DataMember = "";
            this.errorProvider1.SetError(this.grid, resources.GetString("grid.Error"));
            this.grid.Font = null;
            this.grid.GridLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(174)))), ((int)(((byte)(174)))), ((int)(((byte)(174)))));
            this.grid.HeaderBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(198)))), ((int)(((byte)(227)))), ((int)(((byte)(255)))));
            this.grid.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.helpProvider1.SetHelpKeyword(this.grid, null);
            this.helpProvider1.SetHelpNavigator(this.grid, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("grid.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.grid, null);
            this.errorProvider1.SetIconAlignment(this.grid, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("grid.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.grid, ((int)(resources.GetObject("grid.IconPadding"))));
            this.grid.Name = "grid";
            this.grid.PreferredRowHeight = 22;
            this.grid.RowHeaderWidth = 10;
            this.helpProvider1.SetShowHelp(this.grid, ((bool)(resources.GetObject("grid.ShowHelp"))));
            this.toolTip.SetToolTip(this.grid, resources.GetString("grid.ToolTip"));
            // 
            // btnPrintTemplate
            // 
            this.btnPrintTemplate.AccessibleDescription = null;
            this.btnPrintTemplate.AccessibleName = null;
            resources.ApplyResources(this.btnPrintTemplate, "btnPrintTemplate");
            this.btnPrintTemplate.BackgroundImage = null;
            this.errorProvider1.SetError(this.btnPrintTemplate, resources.GetString("btnPrintTemplate.Error"));
            this.btnPrintTemplate.Font = null;
            this.helpProvider1.SetHelpKeyword(this.btnPrintTemplate, null);
            this.helpProvider1.SetHelpNavigator(this.btnPrintTemplate, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("btnPrintTemplate.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.btnPrintTemplate, null);
            this.errorProvider1.SetIconAlignment(this.btnPrintTemplate, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("btnPrintTemplate.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.btnPrintTemplate, ((int)(resources.GetObject("btnPrintTemplate.IconPadding"))));
            this.btnPrintTemplate.ImageList = this.imageList;
            this.btnPrintTemplate.Name = "btnPrintTemplate";
            this.helpProvider1.SetShowHelp(this.btnPrintTemplate, ((bool)(resources.GetObject("btnPrintTemplate.ShowHelp"))));
            this.toolTip.SetToolTip(this.btnPrintTemplate, resources.GetString("btnPrintTemplate.ToolTip"));
            this.btnPrintTemplate.UseVisualStyleBackColor = true;
            // 
            // lblAuthStatus
            // 
            this.lblAuthStatus.AccessibleDescription = null;
            this.lblAuthStatus.AccessibleName = null;
            resources.ApplyResources(this.lblAuthStatus, "lblAuthStatus");
            this.errorProvider1.SetError(this.lblAuthStatus, resources.GetString("lblAuthStatus.Error"));
            this.lblAuthStatus.Font = null;
            this.helpProvider1.SetHelpKeyword(this.lblAuthStatus, null);
            this.helpProvider1.SetHelpNavigator(this.lblAuthStatus, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblAuthStatus.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.lblAuthStatus, null);
            this.errorProvider1.SetIconAlignment(this.lblAuthStatus, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblAuthStatus.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.lblAuthStatus, ((int)(resources.GetObject("lblAuthStatus.IconPadding"))));
            this.lblAuthStatus.Name = "lblAuthStatus";
            this.helpProvider1.SetShowHelp(this.lblAuthStatus, ((bool)(resources.GetObject("lblAuthStatus.ShowHelp"))));
            this.toolTip.SetToolTip(this.lblAuthStatus, resources.GetString("lblAuthStatus.ToolTip"));
            // 
            // lblColumnStatus
            // 
            this.lblColumnStatus.AccessibleDescription = null;
            this.lblColumnStatus.AccessibleName = null;
            resources.ApplyResources(this.lblColumnStatus, "lblColumnStatus");
            this.errorProvider1.SetError(this.lblColumnStatus, resources.GetString("lblColumnStatus.Error"));
            this.lblColumnStatus.Font = null;
            this.helpProvider1.SetHelpKeyword(this.lblColumnStatus, null);
            this.helpProvider1.SetHelpNavigator(this.lblColumnStatus, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblColumnStatus.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.lblColumnStatus, null);
            this.errorProvider1.SetIconAlignment(this.lblColumnStatus, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblColumnStatus.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.lblColumnStatus, ((int)(resources.GetObject("lblColumnStatus.IconPadding"))));
            this.lblColumnStatus.Name = "lblColumnStatus";
            this.helpProvider1.SetShowHelp(this.lblColumnStatus, ((bool)(resources.GetObject("lblColumnStatus.ShowHelp"))));
            this.toolTip.SetToolTip(this.lblColumnStatus, resources.GetString("lblColumnStatus.ToolTip"));
            // 
            // cmbListQuery
            // 
            this.cmbListQuery.AccessibleDescription = null;
            this.cmbListQuery.AccessibleName = null;
            resources.ApplyResources(this.cmbListQuery, "cmbListQuery");
            this.cmbListQuery.BackColor = System.Drawing.SystemColors.Window;
            this.cmbListQuery.BackgroundImage = null;
            this.cmbListQuery.bRefered = true;
            this.errorProvider1.SetError(this.cmbListQuery, resources.GetString("cmbListQuery.Error"));
            this.cmbListQuery.Font = null;
            this.helpProvider1.SetHelpKeyword(this.cmbListQuery, null);
            this.helpProvider1.SetHelpNavigator(this.cmbListQuery, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("cmbListQuery.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.cmbListQuery, null);
            this.errorProvider1.SetIconAlignment(this.cmbListQuery, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("cmbListQuery.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.cmbListQuery, ((int)(resources.GetObject("cmbListQuery.IconPadding"))));
            this.cmbListQuery.Name = "cmbListQuery";
            this.cmbListQuery.Object = null;
            this.cmbListQuery.ReadOnly = false;
            this.cmbListQuery.ReferOnly = false;
            this.helpProvider1.SetShowHelp(this.cmbListQuery, ((bool)(resources.GetObject("cmbListQuery.ShowHelp"))));
            this.cmbListQuery.StardardValues = null;
            this.toolTip.SetToolTip(this.cmbListQuery, resources.GetString("cmbListQuery.ToolTip"));
            // 
            // lblFilterStatus
            // 
            this.lblFilterStatus.AccessibleDescription = null;
            this.lblFilterStatus.AccessibleName = null;
            resources.ApplyResources(this.lblFilterStatus, "lblFilterStatus");
            this.errorProvider1.SetError(this.lblFilterStatus, resources.GetString("lblFilterStatus.Error"));
            this.lblFilterStatus.Font = null;
            this.helpProvider1.SetHelpKeyword(this.lblFilterStatus, null);
            this.helpProvider1.SetHelpNavigator(this.lblFilterStatus, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblFilterStatus.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.lblFilterStatus, null);
            this.errorProvider1.SetIconAlignment(this.lblFilterStatus, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblFilterStatus.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.lblFilterStatus, ((int)(resources.GetObject("lblFilterStatus.IconPadding"))));
            this.lblFilterStatus.Name = "lblFilterStatus";
            this.helpProvider1.SetShowHelp(this.lblFilterStatus, ((bool)(resources.GetObject("lblFilterStatus.ShowHelp"))));
            this.toolTip.SetToolTip(this.lblFilterStatus, resources.GetString("lblFilterStatus.ToolTip"));
            // 
            // label3
            // 
            this.label3.AccessibleDescription = null;
            this.label3.AccessibleName = null;
            resources.ApplyResources(this.label3, "label3");
            this.errorProvider1.SetError(this.label3, resources.GetString("label3.Error"));
            this.label3.Font = null;
            this.helpProvider1.SetHelpKeyword(this.label3, null);
            this.helpProvider1.SetHelpNavigator(this.label3, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("label3.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.label3, null);
            this.errorProvider1.SetIconAlignment(this.label3, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label3.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.label3, ((int)(resources.GetObject("label3.IconPadding"))));
            this.label3.Name = "label3";
            this.helpProvider1.SetShowHelp(this.label3, ((bool)(resources.GetObject("label3.ShowHelp"))));
            this.toolTip.SetToolTip(this.label3, resources.GetString("label3.ToolTip"));
            // 
            // label16
            // 
            this.label16.AccessibleDescription = null;
            this.label16.AccessibleName = null;
            resources.ApplyResources(this.label16, "label16");
            this.errorProvider1.SetError(this.label16, resources.GetString("label16.Error"));
            this.label16.Font = null;
            this.helpProvider1.SetHelpKeyword(this.label16, null);
            this.helpProvider1.SetHelpNavigator(this.label16, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("label16.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.label16, null);
            this.errorProvider1.SetIconAlignment(this.label16, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label16.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.label16, ((int)(resources.GetObject("label16.IconPadding"))));
            this.label16.Name = "label16";
            this.helpProvider1.SetShowHelp(this.label16, ((bool)(resources.GetObject("label16.ShowHelp"))));
            this.toolTip.SetToolTip(this.label16, resources.GetString("label16.ToolTip"));
            // 
            // cmbQuery
            // 
            this.cmbQuery.AccessibleDescription = null;
            this.cmbQuery.AccessibleName = null;
            resources.ApplyResources(this.cmbQuery, "cmbQuery");
            this.cmbQuery.BackColor = System.Drawing.SystemColors.Window;
            this.cmbQuery.BackgroundImage = null;
            this.cmbQuery.bRefered = true;
            this.errorProvider1.SetError(this.cmbQuery, resources.GetString("cmbQuery.Error"));
            this.cmbQuery.Font = null;
            this.helpProvider1.SetHelpKeyword(this.cmbQuery, null);
            this.helpProvider1.SetHelpNavigator(this.cmbQuery, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("cmbQuery.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.cmbQuery, null);
            this.errorProvider1.SetIconAlignment(this.cmbQuery, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("cmbQuery.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.cmbQuery, ((int)(resources.GetObject("cmbQuery.IconPadding"))));
            this.cmbQuery.Name = "cmbQuery";
            this.cmbQuery.Object = null;
            this.cmbQuery.ReadOnly = false;
            this.cmbQuery.ReferOnly = false;
            this.helpProvider1.SetShowHelp(this.cmbQuery, ((bool)(resources.GetObject("cmbQuery.ShowHelp"))));
            this.cmbQuery.StardardValues = null;
            this.toolTip.SetToolTip(this.cmbQuery, resources.GetString("cmbQuery.ToolTip"));
            // 
            // lblTemplateStatus
            // 
            this.lblTemplateStatus.AccessibleDescription = null;
            this.lblTemplateStatus.AccessibleName = null;
            resources.ApplyResources(this.lblTemplateStatus, "lblTemplateStatus");
            this.errorProvider1.SetError(this.lblTemplateStatus, resources.GetString("lblTemplateStatus.Error"));
            this.lblTemplateStatus.Font = null;
            this.helpProvider1.SetHelpKeyword(this.lblTemplateStatus, null);
            this.helpProvider1.SetHelpNavigator(this.lblTemplateStatus, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblTemplateStatus.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.lblTemplateStatus, null);
            this.errorProvider1.SetIconAlignment(this.lblTemplateStatus, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblTemplateStatus.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.lblTemplateStatus, ((int)(resources.GetObject("lblTemplateStatus.IconPadding"))));
            this.lblTemplateStatus.Name = "lblTemplateStatus";
            this.helpProvider1.SetShowHelp(this.lblTemplateStatus, ((bool)(resources.GetObject("lblTemplateStatus.ShowHelp"))));
            this.lblTemplateStatus.Tag = "";
            this.toolTip.SetToolTip(this.lblTemplateStatus, resources.GetString("lblTemplateStatus.ToolTip"));
            // 
            // label2
            // 
            this.label2.AccessibleDescription = null;
            this.label2.AccessibleName = null;
            resources.ApplyResources(this.label2, "label2");
            this.errorProvider1.SetError(this.label2, resources.GetString("label2.Error"));
            this.label2.Font = null;
            this.helpProvider1.SetHelpKeyword(this.label2, null);
            this.helpProvider1.SetHelpNavigator(this.label2, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("label2.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.label2, null);
            this.errorProvider1.SetIconAlignment(this.label2, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label2.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.label2, ((int)(resources.GetObject("label2.IconPadding"))));
            this.label2.Name = "label2";
            this.helpProvider1.SetShowHelp(this.label2, ((bool)(resources.GetObject("label2.ShowHelp"))));
            this.toolTip.SetToolTip(this.label2, resources.GetString("label2.ToolTip"));
            // 
            // txtHidden
            // 
            this.txtHidden.AccessibleDescription = null;
            this.txtHidden.AccessibleName = null;
            resources.ApplyResources(this.txtHidden, "txtHidden");
            this.txtHidden.BackgroundImage = null;
            this.errorProvider1.SetError(this.txtHidden, resources.GetString("txtHidden.Error"));
            this.txtHidden.Font = null;
            this.helpProvider1.SetHelpKeyword(this.txtHidden, null);
            this.helpProvider1.SetHelpNavigator(this.txtHidden, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("txtHidden.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.txtHidden, null);
            this.errorProvider1.SetIconAlignment(this.txtHidden, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("txtHidden.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.txtHidden, ((int)(resources.GetObject("txtHidden.IconPadding"))));
            this.txtHidden.Name = "txtHidden";
            this.helpProvider1.SetShowHelp(this.txtHidden, ((bool)(resources.GetObject("txtHidden.ShowHelp"))));
            this.toolTip.SetToolTip(this.txtHidden, resources.GetString("txtHidden.ToolTip"));
            // 
            // txtCode
            // 
            this.txtCode.AccessibleDescription = null;
            this.txtCode.AccessibleName = null;
            resources.ApplyResources(this.txtCode, "txtCode");
            this.txtCode.BackColor = System.Drawing.Color.White;
            this.txtCode.BackgroundImage = null;
            this.errorProvider1.SetError(this.txtCode, resources.GetString("txtCode.Error"));
            this.txtCode.Font = null;
            this.helpProvider1.SetHelpKeyword(this.txtCode, null);
            this.helpProvider1.SetHelpNavigator(this.txtCode, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("txtCode.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.txtCode, null);
            this.errorProvider1.SetIconAlignment(this.txtCode, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("txtCode.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.txtCode, ((int)(resources.GetObject("txtCode.IconPadding"))));
            this.txtCode.Name = "txtCode";
            this.helpProvider1.SetShowHelp(this.txtCode, ((bool)(resources.GetObject("txtCode.ShowHelp"))));
            this.toolTip.SetToolTip(this.txtCode, resources.GetString("txtCode.ToolTip"));
            // 
            // label6
            // 
            this.label6.AccessibleDescription = null;
            this.label6.AccessibleName = null;
            resources.ApplyResources(this.label6, "label6");
            this.errorProvider1.SetError(this.label6, resources.GetString("label6.Error"));
            this.label6.Font = null;
            this.helpProvider1.SetHelpKeyword(this.label6, null);
            this.helpProvider1.SetHelpNavigator(this.label6, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("label6.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.label6, null);
            this.errorProvider1.SetIconAlignment(this.label6, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label6.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.label6, ((int)(resources.GetObject("label6.IconPadding"))));
            this.label6.Name = "label6";
            this.helpProvider1.SetShowHelp(this.label6, ((bool)(resources.GetObject("label6.ShowHelp"))));
            this.toolTip.SetToolTip(this.label6, resources.GetString("label6.ToolTip"));
            // 
            // cmbSource
            // 
            this.cmbSource.AccessibleDescription = null;
            this.cmbSource.AccessibleName = null;
            resources.ApplyResources(this.cmbSource, "cmbSource");
            this.cmbSource.BackColor = System.Drawing.SystemColors.Window;
            this.cmbSource.BackgroundImage = null;
            this.cmbSource.bRefered = true;
            this.errorProvider1.SetError(this.cmbSource, resources.GetString("cmbSource.Error"));
            this.cmbSource.Font = null;
            this.helpProvider1.SetHelpKeyword(this.cmbSource, null);
            this.helpProvider1.SetHelpNavigator(this.cmbSource, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("cmbSource.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.cmbSource, null);
            this.errorProvider1.SetIconAlignment(this.cmbSource, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("cmbSource.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.cmbSource, ((int)(resources.GetObject("cmbSource.IconPadding"))));
            this.cmbSource.Name = "cmbSource";
            this.cmbSource.Object = null;
            this.cmbSource.ReadOnly = false;
            this.cmbSource.ReferOnly = false;
            this.helpProvider1.SetShowHelp(this.cmbSource, ((bool)(resources.GetObject("cmbSource.ShowHelp"))));
            this.cmbSource.StardardValues = null;
            this.cmbSource.TabStop = false;
            this.toolTip.SetToolTip(this.cmbSource, resources.GetString("cmbSource.ToolTip"));
            // 
            // cmbCategory
            // 
            this.cmbCategory.AccessibleDescription = null;
            this.cmbCategory.AccessibleName = null;
            resources.ApplyResources(this.cmbCategory, "cmbCategory");
            this.cmbCategory.BackColor = System.Drawing.SystemColors.Window;
            this.cmbCategory.BackgroundImage = null;
            this.cmbCategory.bRefered = true;
            this.errorProvider1.SetError(this.cmbCategory, resources.GetString("cmbCategory.Error"));
            this.cmbCategory.Font = null;
            this.helpProvider1.SetHelpKeyword(this.cmbCategory, null);
            this.helpProvider1.SetHelpNavigator(this.cmbCategory, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("cmbCategory.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.cmbCategory, null);
            this.errorProvider1.SetIconAlignment(this.cmbCategory, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("cmbCategory.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.cmbCategory, ((int)(resources.GetObject("cmbCategory.IconPadding"))));
            this.cmbCategory.Name = "cmbCategory";
            this.cmbCategory.Object = null;
            this.cmbCategory.ReadOnly = false;
            this.cmbCategory.ReferOnly = false;
            this.helpProvider1.SetShowHelp(this.cmbCategory, ((bool)(resources.GetObject("cmbCategory.ShowHelp"))));
            this.cmbCategory.StardardValues = null;
            this.toolTip.SetToolTip(this.cmbCategory, resources.GetString("cmbCategory.ToolTip"));
            // 
            // lblCode
            // 
            this.lblCode.AccessibleDescription = null;
            this.lblCode.AccessibleName = null;
            resources.ApplyResources(this.lblCode, "lblCode");
            this.errorProvider1.SetError(this.lblCode, resources.GetString("lblCode.Error"));
            this.lblCode.Font = null;
            this.helpProvider1.SetHelpKeyword(this.lblCode, null);
            this.helpProvider1.SetHelpNavigator(this.lblCode, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblCode.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.lblCode, null);
            this.errorProvider1.SetIconAlignment(this.lblCode, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblCode.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.lblCode, ((int)(resources.GetObject("lblCode.IconPadding"))));
            this.lblCode.Name = "lblCode";
            this.helpProvider1.SetShowHelp(this.lblCode, ((bool)(resources.GetObject("lblCode.ShowHelp"))));
            this.toolTip.SetToolTip(this.lblCode, resources.GetString("lblCode.ToolTip"));
            // 
            // btnTemplate
            // 
            this.btnTemplate.AccessibleDescription = null;
            this.btnTemplate.AccessibleName = null;
            resources.ApplyResources(this.btnTemplate, "btnTemplate");
            this.btnTemplate.BackgroundImage = null;
            this.errorProvider1.SetError(this.btnTemplate, resources.GetString("btnTemplate.Error"));
            this.btnTemplate.Font = null;
            this.helpProvider1.SetHelpKeyword(this.btnTemplate, null);
            this.helpProvider1.SetHelpNavigator(this.btnTemplate, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("btnTemplate.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.btnTemplate, null);
            this.errorProvider1.SetIconAlignment(this.btnTemplate, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("btnTemplate.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.btnTemplate, ((int)(resources.GetObject("btnTemplate.IconPadding"))));
            this.btnTemplate.ImageList = this.imageList;
            this.btnTemplate.Name = "btnTemplate";
            this.helpProvider1.SetShowHelp(this.btnTemplate, ((bool)(resources.GetObject("btnTemplate.ShowHelp"))));
            this.toolTip.SetToolTip(this.btnTemplate, resources.GetString("btnTemplate.ToolTip"));
            this.btnTemplate.Click += new System.EventHandler(this.btnTemplate_Click);
            // 
            // lblTemplate
            // 
            this.lblTemplate.AccessibleDescription = null;
            this.lblTemplate.AccessibleName = null;
            resources.ApplyResources(this.lblTemplate, "lblTemplate");
            this.errorProvider1.SetError(this.lblTemplate, resources.GetString("lblTemplate.Error"));
            this.lblTemplate.Font = null;
            this.helpProvider1.SetHelpKeyword(this.lblTemplate, null);
            this.helpProvider1.SetHelpNavigator(this.lblTemplate, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblTemplate.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.lblTemplate, null);
            this.errorProvider1.SetIconAlignment(this.lblTemplate, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblTemplate.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.lblTemplate, ((int)(resources.GetObject("lblTemplate.IconPadding"))));
            this.lblTemplate.Name = "lblTemplate";
            this.helpProvider1.SetShowHelp(this.lblTemplate, ((bool)(resources.GetObject("lblTemplate.ShowHelp"))));
            this.toolTip.SetToolTip(this.lblTemplate, resources.GetString("lblTemplate.ToolTip"));
            this.lblTemplate.Click += new System.EventHandler(this.lblTemplate_Click);
            // 
            // btnAuth
            // 
            this.btnAuth.AccessibleDescription = null;
            this.btnAuth.AccessibleName = null;
            resources.ApplyResources(this.btnAuth, "btnAuth");
            this.btnAuth.BackgroundImage = null;
            this.errorProvider1.SetError(this.btnAuth, resources.GetString("btnAuth.Error"));
            this.btnAuth.Font = null;
            this.helpProvider1.SetHelpKeyword(this.btnAuth, null);
            this.helpProvider1.SetHelpNavigator(this.btnAuth, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("btnAuth.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.btnAuth, null);
            this.errorProvider1.SetIconAlignment(this.btnAuth, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("btnAuth.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.btnAuth, ((int)(resources.GetObject("btnAuth.IconPadding"))));
            this.btnAuth.ImageList = this.imageList;
            this.btnAuth.Name = "btnAuth";
            this.helpProvider1.SetShowHelp(this.btnAuth, ((bool)(resources.GetObject("btnAuth.ShowHelp"))));
            this.toolTip.SetToolTip(this.btnAuth, resources.GetString("btnAuth.ToolTip"));
            // 
            // lblAuth
            // 
            this.lblAuth.AccessibleDescription = null;
            this.lblAuth.AccessibleName = null;
            resources.ApplyResources(this.lblAuth, "lblAuth");
            this.errorProvider1.SetError(this.lblAuth, resources.GetString("lblAuth.Error"));
            this.lblAuth.Font = null;
            this.helpProvider1.SetHelpKeyword(this.lblAuth, null);
            this.helpProvider1.SetHelpNavigator(this.lblAuth, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblAuth.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.lblAuth, null);
            this.errorProvider1.SetIconAlignment(this.lblAuth, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblAuth.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.lblAuth, ((int)(resources.GetObject("lblAuth.IconPadding"))));
            this.lblAuth.Name = "lblAuth";
            this.helpProvider1.SetShowHelp(this.lblAuth, ((bool)(resources.GetObject("lblAuth.ShowHelp"))));
            this.toolTip.SetToolTip(this.lblAuth, resources.GetString("lblAuth.ToolTip"));
            // 
            // lblColumn
            // 
            this.lblColumn.AccessibleDescription = null;
            this.lblColumn.AccessibleName = null;
            resources.ApplyResources(this.lblColumn, "lblColumn");
            this.errorProvider1.SetError(this.lblColumn, resources.GetString("lblColumn.Error"));
            this.lblColumn.Font = null;
            this.helpProvider1.SetHelpKeyword(this.lblColumn, null);
            this.helpProvider1.SetHelpNavigator(this.lblColumn, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblColumn.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.lblColumn, null);
            this.errorProvider1.SetIconAlignment(this.lblColumn, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblColumn.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.lblColumn, ((int)(resources.GetObject("lblColumn.IconPadding"))));
            this.lblColumn.Name = "lblColumn";
            this.helpProvider1.SetShowHelp(this.lblColumn, ((bool)(resources.GetObject("lblColumn.ShowHelp"))));
            this.toolTip.SetToolTip(this.lblColumn, resources.GetString("lblColumn.ToolTip"));
            // 
            // btnHeadColumnSet
            // 
            this.btnHeadColumnSet.AccessibleDescription = null;
            this.btnHeadColumnSet.AccessibleName = null;
            resources.ApplyResources(this.btnHeadColumnSet, "btnHeadColumnSet");
            this.btnHeadColumnSet.BackgroundImage = null;
            this.errorProvider1.SetError(this.btnHeadColumnSet, resources.GetString("btnHeadColumnSet.Error"));
            this.btnHeadColumnSet.Font = null;
            this.helpProvider1.SetHelpKeyword(this.btnHeadColumnSet, null);
            this.helpProvider1.SetHelpNavigator(this.btnHeadColumnSet, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("btnHeadColumnSet.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.btnHeadColumnSet, null);
            this.errorProvider1.SetIconAlignment(this.btnHeadColumnSet, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("btnHeadColumnSet.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.btnHeadColumnSet, ((int)(resources.GetObject("btnHeadColumnSet.IconPadding"))));
            this.btnHeadColumnSet.ImageList = this.imageList;
            this.btnHeadColumnSet.Name = "btnHeadColumnSet";
            this.helpProvider1.SetShowHelp(this.btnHeadColumnSet, ((bool)(resources.GetObject("btnHeadColumnSet.ShowHelp"))));
            this.toolTip.SetToolTip(this.btnHeadColumnSet, resources.GetString("btnHeadColumnSet.ToolTip"));
            this.btnHeadColumnSet.UseVisualStyleBackColor = true;
            // 
            // lblFilter
            // 
            this.lblFilter.AccessibleDescription = null;
            this.lblFilter.AccessibleName = null;
            resources.ApplyResources(this.lblFilter, "lblFilter");
            this.errorProvider1.SetError(this.lblFilter, resources.GetString("lblFilter.Error"));
            this.lblFilter.Font = null;
            this.helpProvider1.SetHelpKeyword(this.lblFilter, null);
            this.helpProvider1.SetHelpNavigator(this.lblFilter, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lblFilter.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.lblFilter, null);
            this.errorProvider1.SetIconAlignment(this.lblFilter, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblFilter.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.lblFilter, ((int)(resources.GetObject("lblFilter.IconPadding"))));
            this.lblFilter.Name = "lblFilter";
            this.helpProvider1.SetShowHelp(this.lblFilter, ((bool)(resources.GetObject("lblFilter.ShowHelp"))));
            this.toolTip.SetToolTip(this.lblFilter, resources.GetString("lblFilter.ToolTip"));
            // 
            // label8
            // 
            this.label8.AccessibleDescription = null;
            this.label8.AccessibleName = null;
            resources.ApplyResources(this.label8, "label8");
            this.errorProvider1.SetError(this.label8, resources.GetString("label8.Error"));
            this.label8.Font = null;
            this.helpProvider1.SetHelpKeyword(this.label8, null);
            this.helpProvider1.SetHelpNavigator(this.label8, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("label8.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.label8, null);
            this.errorProvider1.SetIconAlignment(this.label8, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label8.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.label8, ((int)(resources.GetObject("label8.IconPadding"))));
            this.label8.Name = "label8";
            this.helpProvider1.SetShowHelp(this.label8, ((bool)(resources.GetObject("label8.ShowHelp"))));
            this.toolTip.SetToolTip(this.label8, resources.GetString("label8.ToolTip"));
            // 
            // label5
            // 
            this.label5.AccessibleDescription = null;
            this.label5.AccessibleName = null;
            resources.ApplyResources(this.label5, "label5");
            this.errorProvider1.SetError(this.label5, resources.GetString("label5.Error"));
            this.label5.Font = null;
            this.helpProvider1.SetHelpKeyword(this.label5, null);
            this.helpProvider1.SetHelpNavigator(this.label5, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("label5.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.label5, null);
            this.errorProvider1.SetIconAlignment(this.label5, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label5.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.label5, ((int)(resources.GetObject("label5.IconPadding"))));
            this.label5.Name = "label5";
            this.helpProvider1.SetShowHelp(this.label5, ((bool)(resources.GetObject("label5.ShowHelp"))));
            this.toolTip.SetToolTip(this.label5, resources.GetString("label5.ToolTip"));
            this.label5.Click += new System.EventHandler(this.label5_Click);
            // 
            // splitter1
            // 
            this.splitter1.AccessibleDescription = null;
            this.splitter1.AccessibleName = null;
            resources.ApplyResources(this.splitter1, "splitter1");
            this.splitter1.BackColor = System.Drawing.Color.White;
            this.splitter1.BackgroundImage = null;
            this.errorProvider1.SetError(this.splitter1, resources.GetString("splitter1.Error"));
            this.splitter1.Font = null;
            this.helpProvider1.SetHelpKeyword(this.splitter1, null);
            this.helpProvider1.SetHelpNavigator(this.splitter1, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("splitter1.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.splitter1, null);
            this.errorProvider1.SetIconAlignment(this.splitter1, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("splitter1.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.splitter1, ((int)(resources.GetObject("splitter1.IconPadding"))));
            this.splitter1.Name = "splitter1";
            this.helpProvider1.SetShowHelp(this.splitter1, ((bool)(resources.GetObject("splitter1.ShowHelp"))));
            this.splitter1.TabStop = false;
            this.toolTip.SetToolTip(this.splitter1, resources.GetString("splitter1.ToolTip"));
            // 
            // panel2
            // 
            this.panel2.AccessibleDescription = null;
            this.panel2.AccessibleName = null;
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.BackColor = System.Drawing.SystemColors.Window;
            this.panel2.BackgroundImage = null;
            this.panel2.Controls.Add(this.tvFilter);
            this.errorProvider1.SetError(this.panel2, resources.GetString("panel2.Error"));
            this.panel2.Font = null;
            this.helpProvider1.SetHelpKeyword(this.panel2, null);
            this.helpProvider1.SetHelpNavigator(this.panel2, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("panel2.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.panel2, null);
            this.errorProvider1.SetIconAlignment(this.panel2, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("panel2.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.panel2, ((int)(resources.GetObject("panel2.IconPadding"))));
            this.panel2.Name = "panel2";
            this.helpProvider1.SetShowHelp(this.panel2, ((bool)(resources.GetObject("panel2.ShowHelp"))));
            this.toolTip.SetToolTip(this.panel2, resources.GetString("panel2.ToolTip"));
            // 
            // tvFilter
            // 
            this.tvFilter.AccessibleDescription = null;
            this.tvFilter.AccessibleName = null;
            resources.ApplyResources(this.tvFilter, "tvFilter");
            this.tvFilter.BackgroundImage = null;
            this.errorProvider1.SetError(this.tvFilter, resources.GetString("tvFilter.Error"));
            this.tvFilter.Font = null;
            this.helpProvider1.SetHelpKeyword(this.tvFilter, null);
            this.helpProvider1.SetHelpNavigator(this.tvFilter, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("tvFilter.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.tvFilter, null);
            this.tvFilter.HideSelection = false;
            this.errorProvider1.SetIconAlignment(this.tvFilter, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("tvFilter.IconAlignment"))));
            this.errorProvider1.SetIconPadding(this.tvFilter, ((int)(resources.GetObject("tvFilter.IconPadding"))));
            this.tvFilter.ItemHeight = 14;
            this.tvFilter.Name = "tvFilter";
            this.helpProvider1.SetShowHelp(this.tvFilter, ((bool)(resources.GetObject("tvFilter.ShowHelp"))));
            this.tvFilter.ShowLines = false;
            this.tvFilter.ShowRootLines = false;
            this.toolTip.SetToolTip(this.tvFilter, resources.GetString("tvFilter.ToolTip"));
            // 
            // toolBar
            // 
            this.toolBar.AccessibleDescription = null;
            this.toolBar.AccessibleName = null;
            resources.ApplyResources(this.toolBar, "toolBar");
            this.toolBar.BackgroundImage = null;
            this.toolBar.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.toolBar.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
            this.tlbNew,
            this.tlbDelete,
            this.tlbSave,
            this.tlbCopy,
            this.tlbCancel,
            this.tlbDesign,
            this.tlbAuth,
            this.tlbRefresh,
            this.tlbHelp,
            this.tlbExit});
            this.toolBar.Font = null;
            this.helpProvider1.SetHelpKeyword(this.toolBar, null);
            this.helpProvider1.SetHelpNavigator(this.toolBar, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("toolBar.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this.toolBar, null);
            this.toolBar.ImageList = this.imageList;
            this.toolBar.Name = "toolBar";
            this.helpProvider1.SetShowHelp(this.toolBar, ((bool)(resources.GetObject("toolBar.ShowHelp"))));
            this.toolTip.SetToolTip(this.toolBar, resources.GetString("toolBar.ToolTip"));
            this.toolBar.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.toolBar_ButtonClick);
            // 
            // tlbNew
            // 
            resources.ApplyResources(this.tlbNew, "tlbNew");
            this.tlbNew.Name = "tlbNew";
            this.tlbNew.Tag = "tlbNew";
            // 
            // tlbDelete
            // 
            resources.ApplyResources(this.tlbDelete, "tlbDelete");
            this.tlbDelete.Name = "tlbDelete";
            this.tlbDelete.Tag = "tlbDelete";
            // 
            // tlbSave
            // 
            resources.ApplyResources(this.tlbSave, "tlbSave");
            this.tlbSave.Name = "tlbSave";
            this.tlbSave.Tag = "tlbSave";
            // 
            // tlbCopy
            // 
            resources.ApplyResources(this.tlbCopy, "tlbCopy");
            this.tlbCopy.Name = "tlbCopy";
            // 
            // tlbCancel
            // 
            resources.ApplyResources(this.tlbCancel, "tlbCancel");
            this.tlbCancel.Name = "tlbCancel";
            this.tlbCancel.Tag = "tlbCancel";
            // 
            // tlbDesign
            // 
            resources.ApplyResources(this.tlbDesign, "tlbDesign");
            this.tlbDesign.Name = "tlbDesign";
            // 
            // tlbAuth
            // 
            resources.ApplyResources(this.tlbAuth, "tlbAuth");
            this.tlbAuth.Name = "tlbAuth";
            this.tlbAuth.Tag = "tlbAuth";
            // 
            // tlbRefresh
            // 
            resources.ApplyResources(this.tlbRefresh, "tlbRefresh");
            this.tlbRefresh.Name = "tlbRefresh";
            // 
            // tlbHelp
            // 
            resources.ApplyResources(this.tlbHelp, "tlbHelp");
            this.tlbHelp.Name = "tlbHelp";
            // 
            // tlbExit
            // 
            resources.ApplyResources(this.tlbExit, "tlbExit");
            this.tlbExit.Name = "tlbExit";
            // 
            // helpProvider1
            // 
            this.helpProvider1.HelpNamespace = null;
            // 
            // errorProvider1
            // 
            this.errorProvider1.ContainerControl = this;
            resources.ApplyResources(this.errorProvider1, "errorProvider1");
            // 
            // formVoucherDefinition
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.BackColor = System.Drawing.Color.LightSkyBlue;
            this.BackgroundImage = null;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.toolBar);
            this.Font = null;
            this.helpProvider1.SetHelpKeyword(this, resources.GetString("$this.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("$this.HelpNavigator"))));
            this.helpProvider1.SetHelpString(this, null);
            this.Name = "formVoucherDefinition";
            this.helpProvider1.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
            this.toolTip.SetToolTip(this, resources.GetString("$this.ToolTip"));
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.formVoucherDefinition_Load);
            this.panel1.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.groupFlow.ResumeLayout(false);
            this.groupFlow.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbFlow)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbListQuery)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbQuery)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbCategory)).EndInit();
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
		#endregion

		/// <summary>
		/// Returns a new `VoucherDefinitionControllerFactory` on every call; no instance is cached
		/// in this form.
		/// </summary>
		protected override SelsaRo.U8.Ex.MVCFramework.ControllerFactory getControllerFactory()
		{
			return new VoucherDefinitionControllerFactory();
		}

		/// <summary>
		/// Wired to `toolBar.ButtonClick`. Of the buttons, `tlbNew`, `tlbDelete`, `tlbSave`,
		/// `tlbCancel` and `tlbAuth` have a `Tag` equal to their name; `tlbCopy`, `tlbDesign`,
		/// `tlbRefresh`, `tlbHelp` and `tlbExit` have none, so code that dispatches on `Tag` sees
		/// null for those.
		/// </summary>
		private void toolBar_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{
		
		}

		private void label7_Click(object sender, System.EventArgs e)
		{
		
		}

		private void button1_Click(object sender, System.EventArgs e)
		{
		
		}

		private void btnPrintAddRow_Click(object sender, System.EventArgs e)
		{
		
		}

		/// <summary>
		/// Wired to `btnTemplate.Click`; of the side buttons, only this one has a handler attached
		/// in `InitializeComponent`.
		/// </summary>
		private void btnTemplate_Click(object sender, System.EventArgs e)
		{
		
		}

		/// <summary>
		/// Attached to the form's `Load` event, which fires after the constructor has finished all
		/// styling and menu setup.
		/// </summary>
		private void formVoucherDefinition_Load(object sender, System.EventArgs e)
		{
		
		}

		private void lblTemplate_Click(object sender, System.EventArgs e)
		{
		
		}

		/// <summary>
		/// Wired to `txtUserID.TextChanged`, so it also fires when the text is set from code, not
		/// only when typed.
		/// </summary>
		private void txtUserID_TextChanged(object sender, System.EventArgs e)
		{
		
		}

		private void label5_Click(object sender, System.EventArgs e)
		{
		
		}

		/// <summary>
		/// Attached to `label4.Click`, just as `label5_Click` is attached to `label5`.
		/// </summary>
		private void label4_Click(object sender, System.EventArgs e)
		{
		
		}
	}
}

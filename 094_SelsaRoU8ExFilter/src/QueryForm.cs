/*
 * A fixed-size query dialog built on FormView. InitializeComponent creates a grid, a read-only
 * preview box, an outlook bar, and schema, query, preview and cancel buttons, taking their text,
 * layout and help settings from the form's resources. The constructor then replaces colors and the
 * help namespace with values from ResourceServer, and wires Enter to the query button and Escape
 * to the cancel button. Its controller comes from QueryControllerFactory through the
 * getControllerFactory override.
 */
namespace SelsaRo.U8.Ex.Filter
{
	using System;
 using System.Windows.Forms;
 using System.ComponentModel;
 using System.Drawing;
 using System.Data;
 using ADODB;
 using SelsaRo.U8.Ex.MVCFramework;
 using SelsaRo.U8.Ex.QueryDefinition;		
	
	/// <summary>
	/// Summary description for QueryForm.
	/// </summary>
	public class QueryForm : FormView
	{
		#region Controls
		private SelsaRo.U8.Ex.CustomControls.LineOnlyGroupBox	groupBox1;
		private SelsaRo.U8.Ex.CustomControls.LineOnlyGroupBox	lineOnlyGroupBox1;
		/// <summary>
		/// Controls marked protected internal can be reached by subclasses and by other types in
		/// this assembly, while the private ones are used only in this class.
		/// </summary>
		protected internal SelsaRo.U8.Ex.CustomControls.OutlookBar	outlookBar;
		private System.ComponentModel.IContainer components;
		protected internal System.Windows.Forms.TextBox				txtPreview;
		protected internal System.Windows.Forms.Button				btnAddSchema;
		protected internal System.Windows.Forms.Button				btnSaveSchema;
		protected internal System.Windows.Forms.Button				btnSaveAs;
		protected internal System.Windows.Forms.Button				btnQuery;
		protected internal System.Windows.Forms.ImageList			imageList;
		protected internal System.Windows.Forms.CheckBox			chkDefault;
		/// <summary>
		/// imageList1 supplies images to seven buttons, every button except btnCancel.
		/// </summary>
		private System.Windows.Forms.ImageList imageList1;
		private System.Windows.Forms.ToolTip toolTip1;
		private System.Windows.Forms.HelpProvider helpProvider1;
		protected internal System.Windows.Forms.Button btnDelRow;
		protected internal System.Windows.Forms.Button btnPreview;
		protected internal SelsaRo.U8.Ex.CustomControls.BodyGrid grid;
		protected internal System.Windows.Forms.Button btnDelSchema;
		protected internal System.Windows.Forms.Button btnCancel;
		#endregion
		
		public QueryForm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
            //背景色调整
            SetInterfaceColor();
            // InitializeComponent sets HelpNamespace to null, so this assignment must come after
            // that call to take effect.
            this.helpProvider1.HelpNamespace = ResourceServer.Helper.GetHelpURL(IDataDictionary.SystemID);
            // Pressing Enter clicks btnQuery, whose Click event is wired to btnQuery_Click.
            this.AcceptButton = btnQuery;
            this.CancelButton = this.btnCancel;
            // Lets the form see key presses before the focused control does.
            this.KeyPreview = true;

		}

		#region Dispose
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// The container owns both image lists and the tool tip, and it is disposed only on an
			// explicit Dispose, not from the finalizer.
			if (disposing && components != null) 
				components.Dispose();
			base.Dispose(disposing);
		}
		#endregion
	   
		#region Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(QueryForm));
			this.txtPreview = new System.Windows.Forms.TextBox();
			this.imageList1 = new System.Windows.Forms.ImageList(this.components);
			this.btnAddSchema = new System.Windows.Forms.Button();
			this.btnSaveSchema = new System.Windows.Forms.Button();
			this.btnSaveAs = new System.Windows.Forms.Button();
			this.btnQuery = new System.Windows.Forms.Button();
			this.imageList = new System.Windows.Forms.ImageList(this.components);
			this.chkDefault = new System.Windows.Forms.CheckBox();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.btnDelRow = new System.Windows.Forms.Button();
			this.btnPreview = new System.Windows.Forms.Button();
			this.btnDelSchema = new System.Windows.Forms.Button();
			this.groupBox1 = new SelsaRo.U8.Ex.CustomControls.LineOnlyGroupBox();
			this.grid = new SelsaRo.U8.Ex.CustomControls.BodyGrid();
			this.lineOnlyGroupBox1 = new SelsaRo.U8.Ex.CustomControls.LineOnlyGroupBox();
			this.btnCancel = new System.Windows.Forms.Button();
			this.outlookBar = new SelsaRo.U8.Ex.CustomControls.OutlookBar();
			this.helpProvider1 = new System.Windows.Forms.HelpProvider();
			this.groupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
			this.SuspendLayout();
			// 
			// txtPreview
			// 
			this.txtPreview.AccessibleDescription = null;
			this.txtPreview.AccessibleName = null;
			resources.ApplyResources(this.txtPreview, "txtPreview");
			this.txtPreview.BackColor = System.Drawing.Color.White;
			this.txtPreview.BackgroundImage = null;
			this.txtPreview.Font = null;
			this.helpProvider1.SetHelpKeyword(this.txtPreview, resources.GetString("txtPreview.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.txtPreview, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("txtPreview.HelpNavigator"))));
			this.helpProvider1.SetHelpString(this.txtPreview, null);
			this.txtPreview.Name = "txtPreview";
			this.txtPreview.ReadOnly = true;
			this.helpProvider1.SetShowHelp(this.txtPreview, ((bool)(resources.GetObject("txtPreview.ShowHelp"))));
			this.toolTip1.SetToolTip(this.txtPreview, resources.GetString("txtPreview.ToolTip"));
			// 
			// imageList1
			// 
			this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
			this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
			this.imageList1.Images.SetKeyName(0, "");
			this.imageList1.Images.SetKeyName(1, "");
			this.imageList1.Images.SetKeyName(2, "");
			this.imageList1.Images.SetKeyName(3, "");
			this.imageList1.Images.SetKeyName(4, "");
			this.imageList1.Images.SetKeyName(5, "");
			this.imageList1.Images.SetKeyName(6, "");
			this.imageList1.Images.SetKeyName(7, "");
			// 
			// btnAddSchema
			// 
			this.btnAddSchema.AccessibleDescription = null;
			this.btnAddSchema.AccessibleName = null;
			resources.ApplyResources(this.btnAddSchema, "btnAddSchema");
			this.btnAddSchema.BackgroundImage = null;
			this.btnAddSchema.Font = null;
			this.helpProvider1.SetHelpKeyword(this.btnAddSchema, resources.GetString("btnAddSchema.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.btnAddSchema, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("btnAddSchema.HelpNavigator"))));
			this.helpProvider1.SetHelpString(this.btnAddSchema, null);
			this.btnAddSchema.ImageList = this.imageList1;
			this.btnAddSchema.Name = "btnAddSchema";
			this.helpProvider1.SetShowHelp(this.btnAddSchema, ((bool)(resources.GetObject("btnAddSchema.ShowHelp"))));
			this.toolTip1.SetToolTip(this.btnAddSchema, resources.GetString("btnAddSchema.ToolTip"));
			this.btnAddSchema.Click += new System.EventHandler(this.btnAddSchema_Click);
			// 
			// btnSaveSchema
			// 
			this.btnSaveSchema.AccessibleDescription = null;
			this.btnSaveSchema.AccessibleName = null;
			resources.ApplyResources(this.btnSaveSchema, "btnSaveSchema");
			this.btnSaveSchema.BackgroundImage = null;
			this.btnSaveSchema.Font = null;
			this.helpProvider1.SetHelpKeyword(this.btnSaveSchema, resources.GetString("btnSaveSchema.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.btnSaveSchema, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("btnSaveSchema.HelpNavigator"))));
			this.helpProvider1.SetHelpString(this.btnSaveSchema, null);
			this.btnSaveSchema.ImageList = this.imageList1;
			this.btnSaveSchema.Name = "btnSaveSchema";
			this.helpProvider1.SetShowHelp(this.btnSaveSchema, ((bool)(resources.GetObject("btnSaveSchema.ShowHelp"))));
			this.toolTip1.SetToolTip(this.btnSaveSchema, resources.GetString("btnSaveSchema.ToolTip"));
			// 
			// btnSaveAs
			// 
			this.btnSaveAs.AccessibleDescription = null;
			this.btnSaveAs.AccessibleName = null;
			resources.ApplyResources(this.btnSaveAs, "btnSaveAs");
			this.btnSaveAs.BackgroundImage = null;
			this.btnSaveAs.Font = null;
			this.helpProvider1.SetHelpKeyword(this.btnSaveAs, resources.GetString("btnSaveAs.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.btnSaveAs, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("btnSaveAs.HelpNavigator"))));
			this.helpProvider1.SetHelpString(this.btnSaveAs, null);
			this.btnSaveAs.ImageList = this.imageList1;
			this.btnSaveAs.Name = "btnSaveAs";
			this.helpProvider1.SetShowHelp(this.btnSaveAs, ((bool)(resources.GetObject("btnSaveAs.ShowHelp"))));
			this.toolTip1.SetToolTip(this.btnSaveAs, resources.GetString("btnSaveAs.ToolTip"));
			// 
			// btnQuery
			// 
			this.btnQuery.AccessibleDescription = null;
			this.btnQuery.AccessibleName = null;
			resources.ApplyResources(this.btnQuery, "btnQuery");
			this.btnQuery.BackgroundImage = null;
			this.btnQuery.Font = null;
			this.helpProvider1.SetHelpKeyword(this.btnQuery, resources.GetString("btnQuery.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.btnQuery, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("btnQuery.HelpNavigator"))));
			this.helpProvider1.SetHelpString(this.btnQuery, null);
			this.btnQuery.ImageList = this.imageList1;
			this.btnQuery.Name = "btnQuery";
			this.helpProvider1.SetShowHelp(this.btnQuery, ((bool)(resources.GetObject("btnQuery.ShowHelp"))));
			this.toolTip1.SetToolTip(this.btnQuery, resources.GetString("btnQuery.ToolTip"));
			this.btnQuery.Click += new System.EventHandler(this.btnQuery_Click);
			// 
			// imageList
			// 
			this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
			this.imageList.TransparentColor = System.Drawing.Color.Transparent;
			this.imageList.Images.SetKeyName(0, "");
			// 
			// chkDefault
			// 
			this.chkDefault.AccessibleDescription = null;
			this.chkDefault.AccessibleName = null;
			resources.ApplyResources(this.chkDefault, "chkDefault");
			this.chkDefault.BackgroundImage = null;
			this.chkDefault.Font = null;
			this.helpProvider1.SetHelpKeyword(this.chkDefault, resources.GetString("chkDefault.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.chkDefault, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("chkDefault.HelpNavigator"))));
			this.helpProvider1.SetHelpString(this.chkDefault, null);
			this.chkDefault.Name = "chkDefault";
			this.helpProvider1.SetShowHelp(this.chkDefault, ((bool)(resources.GetObject("chkDefault.ShowHelp"))));
			this.toolTip1.SetToolTip(this.chkDefault, resources.GetString("chkDefault.ToolTip"));
			// 
			// btnDelRow
			// 
			this.btnDelRow.AccessibleDescription = null;
			this.btnDelRow.AccessibleName = null;
			resources.ApplyResources(this.btnDelRow, "btnDelRow");
			this.btnDelRow.BackgroundImage = null;
			this.btnDelRow.Font = null;
			this.helpProvider1.SetHelpKeyword(this.btnDelRow, resources.GetString("btnDelRow.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.btnDelRow, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("btnDelRow.HelpNavigator"))));
			this.helpProvider1.SetHelpString(this.btnDelRow, null);
			this.btnDelRow.ImageList = this.imageList1;
			this.btnDelRow.Name = "btnDelRow";
			this.helpProvider1.SetShowHelp(this.btnDelRow, ((bool)(resources.GetObject("btnDelRow.ShowHelp"))));
			this.toolTip1.SetToolTip(this.btnDelRow, resources.GetString("btnDelRow.ToolTip"));
			// 
			// btnPreview
			// 
			this.btnPreview.AccessibleDescription = null;
			this.btnPreview.AccessibleName = null;
			resources.ApplyResources(this.btnPreview, "btnPreview");
			this.btnPreview.BackgroundImage = null;
			this.btnPreview.Font = null;
			this.helpProvider1.SetHelpKeyword(this.btnPreview, resources.GetString("btnPreview.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.btnPreview, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("btnPreview.HelpNavigator"))));
			this.helpProvider1.SetHelpString(this.btnPreview, null);
			this.btnPreview.ImageList = this.imageList1;
			this.btnPreview.Name = "btnPreview";
			this.helpProvider1.SetShowHelp(this.btnPreview, ((bool)(resources.GetObject("btnPreview.ShowHelp"))));
			this.toolTip1.SetToolTip(this.btnPreview, resources.GetString("btnPreview.ToolTip"));
			this.btnPreview.Click += new System.EventHandler(this.btnPreview_Click);
			// 
			// btnDelSchema
			// 
			this.btnDelSchema.AccessibleDescription = null;
			this.btnDelSchema.AccessibleName = null;
			resources.ApplyResources(this.btnDelSchema, "btnDelSchema");
			this.btnDelSchema.BackgroundImage = null;
			this.btnDelSchema.Font = null;
			this.helpProvider1.SetHelpKeyword(this.btnDelSchema, resources.GetString("btnDelSchema.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.btnDelSchema, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("btnDelSchema.HelpNavigator"))));
			this.helpProvider1.SetHelpString(this.btnDelSchema, null);
			this.btnDelSchema.ImageList = this.imageList1;
			this.btnDelSchema.Name = "btnDelSchema";
			this.helpProvider1.SetShowHelp(this.btnDelSchema, ((bool)(resources.GetObject("btnDelSchema.ShowHelp"))));
			this.toolTip1.SetToolTip(this.btnDelSchema, resources.GetString("btnDelSchema.ToolTip"));
			// 
			// groupBox1
			// 
			this.groupBox1.AccessibleDescription = null;
			this.groupBox1.AccessibleName = null;
			resources.ApplyResources(this.groupBox1, "groupBox1");
			this.groupBox1.BackgroundImage = null;
			this.groupBox1.Controls.Add(this.btnDelRow);
			this.groupBox1.Controls.Add(this.btnPreview);
			this.groupBox1.Font = null;
			this.helpProvider1.SetHelpKeyword(this.groupBox1, resources.GetString("groupBox1.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.groupBox1, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("groupBox1.HelpNavigator"))));
			this.helpProvider1.SetHelpString(this.groupBox1, null);
			this.groupBox1.Name = "groupBox1";
			this.helpProvider1.SetShowHelp(this.groupBox1, ((bool)(resources.GetObject("groupBox1.ShowHelp"))));
			this.groupBox1.TabStop = false;
			this.toolTip1.SetToolTip(this.groupBox1, resources.GetString("groupBox1.ToolTip"));
			// 
			// grid
			// 
			this.grid.AccessibleDescription = null;
			this.grid.AccessibleName = null;
			this.grid.AllowSorting = false;
			resources.ApplyResources(this.grid, "grid");
			this.grid.BackColor = System.Drawing.Color.White;
			this.grid.BackgroundImage = null;
			this.grid.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.grid.CaptionBackColor = System.Drawing.Color.Black;
			this.grid.CaptionFont = null;
			this.grid.CaptionForeColor = System.Drawing.SystemColors.ControlText;
			this.grid.DataMember = "";
			this.grid.Font = null;
			this.grid.GridLineColor = System.Drawing.Color.FromArgb(((System.Byte)(174)), ((System.Byte)(174)), ((System.Byte)(174)));
			this.grid.HeaderBackColor = System.Drawing.Color.FromArgb(((System.Byte)(198)), ((System.Byte)(227)), ((System.Byte)(255)));
			this.grid.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.helpProvider1.SetHelpKeyword(this.grid, resources.GetString("grid.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.grid, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("grid.HelpNavigator"))));
			this.helpProvider1.SetHelpString(this.grid, null);
			this.grid.Name = "grid";
			this.grid.RowHeadersVisible = false;
			this.helpProvider1.SetShowHelp(this.grid, ((bool)(resources.GetObject("grid.ShowHelp"))));
			this.toolTip1.SetToolTip(this.grid, resources.GetString("grid.ToolTip"));
			this.grid.Navigate += new System.Windows.Forms.NavigateEventHandler(this.grid_Navigate);
			// 
			// lineOnlyGroupBox1
			// 
			this.lineOnlyGroupBox1.AccessibleDescription = null;
			this.lineOnlyGroupBox1.AccessibleName = null;
			resources.ApplyResources(this.lineOnlyGroupBox1, "lineOnlyGroupBox1");
			this.lineOnlyGroupBox1.BackgroundImage = null;
			this.lineOnlyGroupBox1.Font = null;
			this.helpProvider1.SetHelpKeyword(this.lineOnlyGroupBox1, null);
			this.helpProvider1.SetHelpNavigator(this.lineOnlyGroupBox1, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("lineOnlyGroupBox1.HelpNavigator"))));
			this.helpProvider1.SetHelpString(this.lineOnlyGroupBox1, null);
			this.lineOnlyGroupBox1.Name = "lineOnlyGroupBox1";
			this.helpProvider1.SetShowHelp(this.lineOnlyGroupBox1, ((bool)(resources.GetObject("lineOnlyGroupBox1.ShowHelp"))));
			this.lineOnlyGroupBox1.TabStop = false;
			this.toolTip1.SetToolTip(this.lineOnlyGroupBox1, resources.GetString("lineOnlyGroupBox1.ToolTip"));
			// 
			// btnCancel
			// 
			this.btnCancel.AccessibleDescription = null;
			this.btnCancel.AccessibleName = null;
			resources.ApplyResources(this.btnCancel, "btnCancel");
			this.btnCancel.BackgroundImage = null;
			this.btnCancel.Font = null;
			this.helpProvider1.SetHelpKeyword(this.btnCancel, null);
			this.helpProvider1.SetHelpNavigator(this.btnCancel, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("btnCancel.HelpNavigator"))));
			this.helpProvider1.SetHelpString(this.btnCancel, null);
			this.btnCancel.Name = "btnCancel";
			this.helpProvider1.SetShowHelp(this.btnCancel, ((bool)(resources.GetObject("btnCancel.ShowHelp"))));
			this.toolTip1.SetToolTip(this.btnCancel, resources.GetString("btnCancel.ToolTip"));
			this.btnCancel.UseVisualStyleBackColor = true;
			// 
			// outlookBar
			// 
			this.outlookBar.AccessibleDescription = null;
			this.outlookBar.AccessibleName = null;
			resources.ApplyResources(this.outlookBar, "outlookBar");
			this.outlookBar.BackgroundImage = null;
			this.outlookBar.ButtonHeight = 25;
			this.outlookBar.Font = null;
			this.helpProvider1.SetHelpKeyword(this.outlookBar, resources.GetString("outlookBar.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this.outlookBar, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("outlookBar.HelpNavigator"))));
			this.helpProvider1.SetHelpString(this.outlookBar, null);
			this.outlookBar.Name = "outlookBar";
			this.outlookBar.SelectedBand = 0;
			this.helpProvider1.SetShowHelp(this.outlookBar, ((bool)(resources.GetObject("outlookBar.ShowHelp"))));
			this.toolTip1.SetToolTip(this.outlookBar, resources.GetString("outlookBar.ToolTip"));
			this.outlookBar.Paint += new System.Windows.Forms.PaintEventHandler(this.outlookBar_Paint);
			// 
			// QueryForm
			// 
			this.helpProvider1.HelpNamespace = null;
			this.AccessibleDescription = null;
			this.AccessibleName = null;
			resources.ApplyResources(this, "$this");
			this.BackgroundImage = null;
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnDelSchema);
			this.Controls.Add(this.btnAddSchema);
			this.Controls.Add(this.btnSaveAs);
			this.Controls.Add(this.btnSaveSchema);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.chkDefault);
			this.Controls.Add(this.outlookBar);
			this.Controls.Add(this.lineOnlyGroupBox1);
			this.Controls.Add(this.btnQuery);
			this.Controls.Add(this.txtPreview);
			this.Controls.Add(this.grid);
			this.Font = null;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.helpProvider1.SetHelpKeyword(this, resources.GetString("$this.HelpKeyword"));
			this.helpProvider1.SetHelpNavigator(this, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("$this.HelpNavigator"))));
			this.helpProvider1.SetHelpString(this, null);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "QueryForm";
			this.helpProvider1.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
			this.toolTip1.SetToolTip(this, resources.GetString("$this.ToolTip"));
			this.Load += new System.EventHandler(this.QueryForm_Load);
			this.groupBox1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		#region 重载
		/// <summary>
		/// 取得控制器工厂
		/// </summary>
		/// <returns></returns>
		protected override SelsaRo.U8.Ex.MVCFramework.ControllerFactory getControllerFactory()
		{
			// Builds a new factory on each call.
			return new QueryControllerFactory();
		}
		#endregion

        /// <summary>
        /// 设置颜色
        /// </summary>
        private void SetInterfaceColor()
        {            
            this.grid.BackgroundColor = ResourceServer.SystemColor.GridBackColor;
            // This runs after InitializeComponent, so it replaces the black caption color set
            // there.
            this.grid.CaptionBackColor = ResourceServer.SystemColor.GridTitleColor;
            this.btnAddSchema.BackColor = ResourceServer.SystemColor.ButtonBackColor;
            this.btnDelRow.BackColor = ResourceServer.SystemColor.ButtonBackColor;
            this.btnDelSchema.BackColor = ResourceServer.SystemColor.ButtonBackColor;
            this.btnPreview.BackColor = ResourceServer.SystemColor.ButtonBackColor;
            this.btnQuery.BackColor = ResourceServer.SystemColor.ButtonBackColor;
            this.btnSaveAs.BackColor = ResourceServer.SystemColor.ButtonBackColor;
            this.btnSaveSchema.BackColor = ResourceServer.SystemColor.ButtonBackColor;
        }

		#region 查询、HandEvent响应
		private void btnQuery_Click(object sender, System.EventArgs e)
		{
		}

		private void grid_Navigate(object sender, System.Windows.Forms.NavigateEventArgs ne)
		{
		}

		private void outlookBar_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
		}

		private void btnPreview_Click(object sender, System.EventArgs e)
		{
		}
		#endregion

		private void btnAddSchema_Click(object sender, System.EventArgs e)
		{

		}


		private void QueryForm_Load(object sender, System.EventArgs e)
		{
		}
	}
}

/*
 * Edits a data dictionary as a tree with five category roots (Table, View, Procedure, Enum, Other)
 * and the objects under them, plus a grid of the selected object's columns and an editable
 * caption. The object list and each object's columns load on a thread-pool worker while a modal
 * progress window is shown, and the result or error comes back through a ProgressArgs. Selecting a
 * node runs SavePrompt from BeforeSelect first, then AfterSelect rebinds through BindData,
 * InitGrid and LoadData. Any edit turns on Save and Cancel, which disables the other toolbar
 * actions until Save writes the changed rows and caption in one serializable transaction. Deleting
 * an object or a saved column runs its own transaction.
 */
#region Using Directives

using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using System.ComponentModel;
using System.Text;
using System.Threading;
using SelsaRo.U8.Ex.CustomControls;
using SelsaRo.U8.Ex.ResourceServer;
using SelsaRo.U8.Ex.Progress;

#endregion

namespace SelsaRo.U8.Ex.Filter
{
	/// <summary>
	/// 数据字典操作
	/// </summary>
	public class formDataDictionary : System.Windows.Forms.Form
	{
		#region member objects
		private System.ComponentModel.IContainer components;
		private U8Login.clsLogin _login;
		/// <summary>
		/// Copied from IDataDictionary in the constructor. Each load, save, delete and import opens
		/// its own connection with it.
		/// </summary>
		private string _connstring;

		private System.Windows.Forms.ContextMenu contextMenu;
		private System.Windows.Forms.MenuItem menuNew;
		private System.Windows.Forms.MenuItem menuDelete;
		private System.Windows.Forms.MenuItem menuRefresh;
		private System.Windows.Forms.MenuItem menuAuto;
		private System.Windows.Forms.MenuItem menuFromVoucherItems;
		private System.Windows.Forms.MenuItem menuFromColumnDic;
		private System.Windows.Forms.ToolTip toolTip;

		/// <summary>
		/// Tag (physical table name) of the leaf whose columns are bound, set in BindGrid. It
		/// becomes TableName on new rows, column saves and deletes, and the key for the import
		/// queries.
		/// </summary>
		private string _currenttable;
		/// <summary>
		/// Tag of the bound leaf's category root, set in BindGrid together with _currenttable and
		/// passed as Type on column saves and deletes.
		/// </summary>
		private string _currenttype;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Splitter splitter1;
		private System.Windows.Forms.Panel panel3;
		private System.Windows.Forms.TreeView tvTableView;
		private System.Windows.Forms.Label lblName;
		private System.Windows.Forms.TextBox txtName;
		private System.Windows.Forms.Label lblCaption;
		private System.Windows.Forms.TextBox txtCaption;
		private SelsaRo.U8.Ex.CustomControls.LineOnlyGroupBox groupColumn;
		private SelsaRo.U8.Ex.CustomControls.BodyGrid gridColumn;
		private System.Windows.Forms.HelpProvider helpProvider1;
		private System.Windows.Forms.ToolBarButton tlbHelp;
		private System.Windows.Forms.ToolBarButton tlbTool;
		private System.Windows.Forms.ToolBarButton tlbCancel;
		private System.Windows.Forms.ToolBarButton tlbSave;
		private System.Windows.Forms.ToolBar toolBar;
		private System.Windows.Forms.ToolBarButton tlbAdd;
		private System.Windows.Forms.ToolBarButton tlbDel;
		private System.Windows.Forms.ToolBarButton tlbImport;
		private System.Windows.Forms.ToolBarButton tlbExit;
		private System.Windows.Forms.ToolBarButton tlbRefresh;
		private System.Windows.Forms.ImageList imageList;
		/// <summary>
		/// Node whose data LoadData last bound. Save writes the edited caption back to this node's
		/// text.
		/// </summary>
		private TreeNode currentNode;
		/// <summary>
		/// Set by gridColumn_CurrentCellChanged and cleared at the end of every gridColumn_Click. A
		/// click toggles a checkbox cell only when a current-cell change came between it and the
		/// previous click.
		/// </summary>
		private bool bAfterCellChanged=false;
        #endregion
		public formDataDictionary()
		{
			//
			// Windows Form 设计器支持所必需的
			//
			InitializeComponent();
			// Both values are read before InitTree, which loads the dictionary list with
			// _connstring.
			_login = IDataDictionary.Login;
			_connstring = IDataDictionary.ConnString;

			// An empty name selects the first object in caption order. InitTree also attaches the
			// tree's select handlers, which InitializeComponent does not wire.
			InitTree("");

			// Grid events are attached here rather than in InitializeComponent. AddingRow and
			// DeletingRow are events of the BodyGrid control.
			gridColumn.CurrentCellChanged+=new EventHandler(gridColumn_CurrentCellChanged);
			gridColumn.Click+=new EventHandler(gridColumn_Click);
			gridColumn.AddingRow += new System.EventHandler(gridColumn_AddingRow);
			gridColumn.DeletingRow += new System.EventHandler(gridColumn_DeletingRow);
			gridColumn.Enter+=new EventHandler(gridColumn_Enter);
			gridColumn.Leave+=new EventHandler(gridColumn_Leave);
			this.BackColor= SelsaRo.U8.Ex.ResourceServer.SystemColor.ToolbarBackColor;
			// The help file is chosen by the current SystemID, and F1 on the form opens its
			// keyword index at this form's topic.
			helpProvider1.HelpNamespace = SelsaRo.U8.Ex.ResourceServer.Helper.GetHelpURL(IDataDictionary.SystemID);
			helpProvider1.SetHelpNavigator(this, HelpNavigator.KeywordIndex);
			helpProvider1.SetHelpKeyword(this,"数据字典定义");
			helpProvider1.SetShowHelp(this, true);
		}

		/// <summary>
		/// 释放所有正在使用的资源。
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(formDataDictionary));
            this.contextMenu = new System.Windows.Forms.ContextMenu();
            this.menuNew = new System.Windows.Forms.MenuItem();
            this.menuDelete = new System.Windows.Forms.MenuItem();
            this.menuRefresh = new System.Windows.Forms.MenuItem();
            this.menuAuto = new System.Windows.Forms.MenuItem();
            this.menuFromVoucherItems = new System.Windows.Forms.MenuItem();
            this.menuFromColumnDic = new System.Windows.Forms.MenuItem();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.lblName = new System.Windows.Forms.Label();
            this.txtName = new System.Windows.Forms.TextBox();
            this.lblCaption = new System.Windows.Forms.Label();
            this.txtCaption = new System.Windows.Forms.TextBox();
            this.groupColumn = new SelsaRo.U8.Ex.CustomControls.LineOnlyGroupBox();
            this.gridColumn = new SelsaRo.U8.Ex.CustomControls.BodyGrid();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.panel2 = new System.Windows.Forms.Panel();
            this.tvTableView = new System.Windows.Forms.TreeView();
            this.toolBar = new System.Windows.Forms.ToolBar();
            this.tlbAdd = new System.Windows.Forms.ToolBarButton();
            this.tlbDel = new System.Windows.Forms.ToolBarButton();
            this.tlbSave = new System.Windows.Forms.ToolBarButton();
            this.tlbCancel = new System.Windows.Forms.ToolBarButton();
            this.tlbTool = new System.Windows.Forms.ToolBarButton();
            this.tlbImport = new System.Windows.Forms.ToolBarButton();
            this.tlbRefresh = new System.Windows.Forms.ToolBarButton();
            this.tlbHelp = new System.Windows.Forms.ToolBarButton();
            this.tlbExit = new System.Windows.Forms.ToolBarButton();
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            this.panel1.SuspendLayout();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridColumn)).BeginInit();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // contextMenu
            // 
            this.contextMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuNew,
            this.menuDelete,
            this.menuRefresh,
            this.menuAuto,
            this.menuFromVoucherItems,
            this.menuFromColumnDic});
            this.contextMenu.Popup += new System.EventHandler(this.contextMenu_Popup);
            // 
            // menuNew
            // 
            this.menuNew.Index = 0;
            resources.ApplyResources(this.menuNew, "menuNew");
            this.menuNew.Click += new System.EventHandler(this.menuNew_Click);
            // 
            // menuDelete
            // 
            this.menuDelete.Index = 1;
            resources.ApplyResources(this.menuDelete, "menuDelete");
            this.menuDelete.Click += new System.EventHandler(this.menuDelete_Click);
            // 
            // menuRefresh
            // 
            this.menuRefresh.Index = 2;
            resources.ApplyResources(this.menuRefresh, "menuRefresh");
            this.menuRefresh.Click += new System.EventHandler(this.menuRefresh_Click);
            // 
            // menuAuto
            // 
            this.menuAuto.Index = 3;
            resources.ApplyResources(this.menuAuto, "menuAuto");
            this.menuAuto.Click += new System.EventHandler(this.menuAuto_Click);
            // 
            // menuFromVoucherItems
            // 
            this.menuFromVoucherItems.Index = 4;
            resources.ApplyResources(this.menuFromVoucherItems, "menuFromVoucherItems");
            this.menuFromVoucherItems.Click += new System.EventHandler(this.menuFromVoucherItems_Click);
            // 
            // menuFromColumnDic
            // 
            this.menuFromColumnDic.Index = 5;
            resources.ApplyResources(this.menuFromColumnDic, "menuFromColumnDic");
            this.menuFromColumnDic.Click += new System.EventHandler(this.menuFromColumnDic_Click);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Controls.Add(this.panel3);
            this.panel1.Controls.Add(this.splitter1);
            this.panel1.Controls.Add(this.panel2);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            this.helpProvider1.SetShowHelp(this.panel1, ((bool)(resources.GetObject("panel1.ShowHelp"))));
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.lblName);
            this.panel3.Controls.Add(this.txtName);
            this.panel3.Controls.Add(this.lblCaption);
            this.panel3.Controls.Add(this.txtCaption);
            this.panel3.Controls.Add(this.groupColumn);
            this.panel3.Controls.Add(this.gridColumn);
            resources.ApplyResources(this.panel3, "panel3");
            this.panel3.Name = "panel3";
            this.helpProvider1.SetShowHelp(this.panel3, ((bool)(resources.GetObject("panel3.ShowHelp"))));
            // 
            // lblName
            // 
            this.helpProvider1.SetHelpKeyword(this.lblName, "数据字典定义");
            resources.ApplyResources(this.lblName, "lblName");
            this.lblName.Name = "lblName";
            this.helpProvider1.SetShowHelp(this.lblName, false);
            // 
            // txtName
            // 
            this.txtName.BackColor = System.Drawing.Color.White;
            this.helpProvider1.SetHelpKeyword(this.txtName, "数据字典定义");
            resources.ApplyResources(this.txtName, "txtName");
            this.txtName.Name = "txtName";
            this.txtName.ReadOnly = true;
            this.helpProvider1.SetShowHelp(this.txtName, false);
            // 
            // lblCaption
            // 
            this.helpProvider1.SetHelpKeyword(this.lblCaption, "数据字典定义");
            resources.ApplyResources(this.lblCaption, "lblCaption");
            this.lblCaption.Name = "lblCaption";
            this.helpProvider1.SetShowHelp(this.lblCaption, false);
            // 
            // txtCaption
            // 
            this.txtCaption.BackColor = System.Drawing.Color.White;
            this.helpProvider1.SetHelpKeyword(this.txtCaption, "数据字典定义");
            resources.ApplyResources(this.txtCaption, "txtCaption");
            this.txtCaption.Name = "txtCaption";
            this.helpProvider1.SetShowHelp(this.txtCaption, false);
            // 
            // groupColumn
            // 
            resources.ApplyResources(this.groupColumn, "groupColumn");
            this.helpProvider1.SetHelpKeyword(this.groupColumn, "数据字典定义");
            this.groupColumn.Name = "groupColumn";
            this.helpProvider1.SetShowHelp(this.groupColumn, false);
            this.groupColumn.TabStop = false;
            // 
            // gridColumn
            // 
            resources.ApplyResources(this.gridColumn, "gridColumn");
            this.gridColumn.BackColor = System.Drawing.Color.White;
            this.gridColumn.BackgroundColor = System.Drawing.SystemColors.Window;
            this.gridColumn.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.gridColumn.CaptionVisible = false;
            this.gridColumn.DataMember = "";
            this.gridColumn.GridLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(174)))), ((int)(((byte)(174)))), ((int)(((byte)(174)))));
            this.gridColumn.HeaderBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(198)))), ((int)(((byte)(227)))), ((int)(((byte)(255)))));
            this.gridColumn.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.helpProvider1.SetHelpKeyword(this.gridColumn, "数据字典定义");
            this.gridColumn.Name = "gridColumn";
            this.gridColumn.RowHeaderWidth = 5;
            this.helpProvider1.SetShowHelp(this.gridColumn, false);
            // 
            // splitter1
            // 
            this.splitter1.BackColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.splitter1, "splitter1");
            this.splitter1.Name = "splitter1";
            this.helpProvider1.SetShowHelp(this.splitter1, false);
            this.splitter1.TabStop = false;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.tvTableView);
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Name = "panel2";
            this.helpProvider1.SetShowHelp(this.panel2, false);
            // 
            // tvTableView
            // 
            resources.ApplyResources(this.tvTableView, "tvTableView");
            this.helpProvider1.SetHelpKeyword(this.tvTableView, "数据字典定义");
            this.tvTableView.HideSelection = false;
            this.tvTableView.ItemHeight = 14;
            this.tvTableView.Name = "tvTableView";
            this.helpProvider1.SetShowHelp(this.tvTableView, false);
            // 
            // toolBar
            // 
            resources.ApplyResources(this.toolBar, "toolBar");
            this.toolBar.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
            this.tlbAdd,
            this.tlbDel,
            this.tlbSave,
            this.tlbCancel,
            this.tlbTool,
            this.tlbImport,
            this.tlbRefresh,
            this.tlbHelp,
            this.tlbExit});
            this.helpProvider1.SetHelpKeyword(this.toolBar, "数据字典定义");
            this.toolBar.ImageList = this.imageList;
            this.toolBar.Name = "toolBar";
            this.helpProvider1.SetShowHelp(this.toolBar, false);
            this.toolBar.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.toolBar_ButtonClick);
            // 
            // tlbAdd
            // 
            resources.ApplyResources(this.tlbAdd, "tlbAdd");
            // 
            // tlbDel
            // 
            resources.ApplyResources(this.tlbDel, "tlbDel");
            // 
            // tlbSave
            // 
            resources.ApplyResources(this.tlbSave, "tlbSave");
            // 
            // tlbCancel
            // 
            resources.ApplyResources(this.tlbCancel, "tlbCancel");
            // 
            // tlbTool
            // 
            this.tlbTool.DropDownMenu = this.contextMenu;
            resources.ApplyResources(this.tlbTool, "tlbTool");
            // 
            // tlbImport
            // 
            resources.ApplyResources(this.tlbImport, "tlbImport");
            // 
            // tlbRefresh
            // 
            resources.ApplyResources(this.tlbRefresh, "tlbRefresh");
            // 
            // tlbHelp
            // 
            resources.ApplyResources(this.tlbHelp, "tlbHelp");
            // 
            // tlbExit
            // 
            resources.ApplyResources(this.tlbExit, "tlbExit");
            // 
            // imageList
            // 
            this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList.Images.SetKeyName(0, "保存256.ico");
            this.imageList.Images.SetKeyName(1, "放弃256.ico");
            this.imageList.Images.SetKeyName(2, "帮助256.ico");
            this.imageList.Images.SetKeyName(3, "增加256.ico");
            this.imageList.Images.SetKeyName(4, "删除.ico");
            this.imageList.Images.SetKeyName(5, "刷新256.ico");
            this.imageList.Images.SetKeyName(6, "退出256.ico");
            this.imageList.Images.SetKeyName(7, "全载256.ico");
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.BackColor = System.Drawing.Color.SkyBlue;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.toolBar);
            this.helpProvider1.SetHelpKeyword(this, "数据字典定义");
            this.Name = "formDataDictionary";
            this.helpProvider1.SetShowHelp(this, true);
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.panel1.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridColumn)).EndInit();
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

		}
        #endregion

		#region init objects
		/// <summary>
		/// Rebuilds the whole tree from the database and reselects a node. With an empty argument
		/// that is the first object in caption order; otherwise it is the last object whose caption
		/// equals the argument. The argument is compared with node text, not with the table name.
		/// </summary>
		private void InitTree(string strOldTableName)
		{
            // Blocks behind the progress dialog. A load error is rethrown and escapes InitTree
            // before the tree is touched.
            DataTable dt = LoadReportTable();
			DataView dv = dt.DefaultView;
			// Sorting by Caption fixes the child order inside each category and makes row 0 the
			// alphabetically first caption, which is the default selection.
			dv.Sort = "Caption";

			//树根部分
			tvTableView.AfterSelect-=new TreeViewEventHandler(tvTableView_AfterSelect);
			// The handlers are detached while the tree is cleared and reselected, so neither
			// SavePrompt nor BindData runs here. The grid is therefore not rebound for the node
			// chosen below.
			tvTableView.BeforeSelect-=new TreeViewCancelEventHandler(tvTableView_BeforeSelect);
			tvTableView.Nodes.Clear();
			// Root tags are the category keys that SelectParent, SelectChild, InitGrid and
			// setToolBarState compare against. Roots use image 4 and objects use image 5.
			TreeNode newRoot=new TreeNode(ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.Table"),4,4);
			TreeNode viewRoot=new TreeNode(ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.View"),4,4);
			TreeNode spRoot=new TreeNode(ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.Procedure"),4,4);
			TreeNode enumRoot=new TreeNode(ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.Enumerate"),4,4);
			TreeNode otherRoot=new TreeNode(ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.Others"),4,4);
			newRoot.Tag = "Table";
			viewRoot.Tag = "View";
			spRoot.Tag = "Procedure";
            enumRoot.Tag = "Enum";
            otherRoot.Tag = "Other";
            tvTableView.Nodes.Add(newRoot);
            tvTableView.Nodes.Add(viewRoot);
            tvTableView.Nodes.Add(spRoot);
            tvTableView.Nodes.Add(enumRoot);
            tvTableView.Nodes.Add(otherRoot);

			//树节点部分
			TreeNode nd=null;
			TreeNode rnd = null;
			// Each row becomes one leaf under the root that matches its Type.
			for(int i=0;i<dv.Count;++i)
			{
				nd=new TreeNode(dv[i]["Caption"].ToString(),5,5);
				// A leaf's Tag holds the table name and its Text holds the caption. Rows whose
				// Type matches none of the five cases are not added to the tree.
				nd.Tag=dv[i]["TableName"].ToString();
				//默认选择第一个和当前维护的节点
				if((strOldTableName == "" && i == 0) || strOldTableName == nd.Text)
				{
					rnd=nd;
				}
				switch(dv[i]["Type"].ToString())
				{
					case "Table":
						newRoot.Nodes.Add(nd);
						break;
					case "View":
						viewRoot.Nodes.Add(nd);
						break;
					case "Procedure":
						spRoot.Nodes.Add(nd);
						break;
					case "Enum":
						enumRoot.Nodes.Add(nd);
						break;
					case "Other":
						otherRoot.Nodes.Add(nd);
						break;
				}
			}
			// rnd stays null when the list is empty or no caption matches, and the tree is then
			// left without a selection.
			if (rnd!=null)
			{
				tvTableView.SelectedNode=rnd;
			}
			// Reattached only after the selection is set, so later user selections prompt for
			// saving and rebind the grid.
			tvTableView.AfterSelect+=new TreeViewEventHandler(tvTableView_AfterSelect);
			tvTableView.BeforeSelect+=new TreeViewCancelEventHandler(tvTableView_BeforeSelect);

			// An empty list clears and disables the caption fields. Otherwise Save and Cancel are
			// turned off and the toolbar is recomputed for the current selection.
			if(dv.Count>0)
			{
				setReadState();
			}
			else
			{
				NoDataState();
			}
		}
		/// <summary>
		/// Queues PLoadReportTable on the thread pool and shows the progress window modally, so the
		/// UI thread waits here. The worker reports back only through args: Result on success,
		/// Error on failure.
		/// </summary>
		private DataTable LoadReportTable()
		{
			ProgressWindow wnd = new ProgressWindow();
			wnd.Text=ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.LoadingDictionary");
            ProgressArgs args = new ProgressArgs();
			args.CallBack = wnd;
            ThreadPool.QueueUserWorkItem(new WaitCallback(PLoadReportTable), args);
            wnd.ShowDialog();

            // A failed load is thrown here on the UI thread.
            if (args.Error != null)
                throw args.Error;
            // Result holds a single element, the table returned by Serialize.ReportTable.
            return args.Result[0] as DataTable;
		}
		/// <summary>
		/// Worker body. The progress steps are fixed: the bar moves to 59 before the query and from
		/// 60 to 100 after it, so it does not track the query itself. Abort and interrupt
		/// exceptions are swallowed; any other exception is stored in args.Error for the UI thread.
		/// </summary>
		private void PLoadReportTable(object state)
		{
            ProgressArgs args = state as ProgressArgs;
            IProgressCallback progress = args.CallBack;
            try
            {
                //启动进度条
                progress.Begin(0, 100);

                for (int i = 0; i < 60; ++i)
                {
                    progress.StepTo(i);
                }
                DataTable table = Serialize.ReportTable(_connstring);
                args.Result = new object[] { table };
                for (int i = 60; i <= 100; ++i)
                {
                    progress.StepTo(i);
                }
            }
            catch (ThreadAbortException)
            {
            }
            catch (ThreadInterruptedException)
            {
            }
            catch (Exception ex)
            {
                args.Error = ex;
            }
            finally
            {
                // End is called on every path, including failure, so the progress window always
                // gets its completion call.
                if (progress != null)
                {
                    progress.End();
                }
            }
        }
		#endregion

		//根据节点类型设置grid的列样式
		private void InitGrid()
		{
			// Valid only when a leaf is selected, because a root has no Parent. BindData checks
			// SelectChild before calling this.
			string parentType = tvTableView.SelectedNode.Parent.Tag.ToString();
			// Styles are rebuilt on every call. All three layouts map to a table named
			// TableColumns, so the loaded table must have that name for a style to apply.
			gridColumn.TableStyles.Clear();
			DataGridTableStyle tableStyle = new DataGridTableStyle();
			tableStyle.ReadOnly = false;
			tableStyle.AlternatingBackColor = Color.LightGray;
			tableStyle.RowHeaderWidth = 5;
			tableStyle.RowHeadersVisible = true;

			// Tables show seven columns, including length, precision and both constraints. Views
			// and procedures replace those with bCanBind, and enums and others show only name and
			// caption. Columns without a style stay in the DataTable and are still sent by Save.
			if (parentType == "Table")
			{
				tableStyle.MappingName = "TableColumns";

				DataGridTextBoxColumn nameCol = new DataGridTextBoxColumn();
				nameCol.ReadOnly = false;
				nameCol.MappingName = "ColName";
				nameCol.HeaderText = ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.Name");
				nameCol.NullText = "";
				nameCol.Width = 130;
				tableStyle.GridColumnStyles.Add(nameCol);

				DataGridTextBoxColumn captionCol = new DataGridTextBoxColumn();
				captionCol.ReadOnly = false;
				captionCol.MappingName = "Caption";
				captionCol.HeaderText = ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.Caption");
				captionCol.NullText = "";
				captionCol.Width = 150;
				tableStyle.GridColumnStyles.Add(captionCol);

				DataGridPropertyEditorColumn typeCol = new DataGridPropertyEditorColumn();
				typeCol.ReadOnly = false;
				typeCol.MappingName = "SaveType";
				typeCol.HeaderText = ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.SaveType");
				// A null SaveType is displayed as Text.
				typeCol.NullText = "Text";
				typeCol.Width = 100;
				typeCol.PropertyType = typeof(enumClass);
				typeCol.Editor.ReferOnly = true;
				// One comma-separated list of the nine save types offered in the drop-down.
				// getSaveType and menuAuto_Click produce values from this set.
				typeCol.StandardValues = "Text,DateTime,Int,Float,Decimal,Money,GUID,Boolean,Image";
				tableStyle.GridColumnStyles.Add(typeCol);

				DataGridTextBoxColumn widthCol = new DataGridTextBoxColumn();
				widthCol.ReadOnly = false;
				widthCol.MappingName = "ColWidth";
				widthCol.HeaderText = ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.Length");
				widthCol.Width = 80;
				tableStyle.GridColumnStyles.Add(widthCol);

				DataGridTextBoxColumn precisionCol = new DataGridTextBoxColumn();
				precisionCol.ReadOnly = false;
				precisionCol.MappingName = "Precision1";
				precisionCol.HeaderText = ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.Precision");
				precisionCol.Width = 80;
				tableStyle.GridColumnStyles.Add(precisionCol);

				DataGridBoolColumn nullCol = new DataGridBoolColumn();
				nullCol.ReadOnly = false;
				nullCol.MappingName = "bNull";
				nullCol.HeaderText = ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.NullConstraint");
				nullCol.Width = 80;
				// With AllowNull off, the checkbox has only checked and unchecked states, with no
				// third state for DBNull.
				nullCol.AllowNull = false;
				tableStyle.GridColumnStyles.Add(nullCol);

				DataGridBoolColumn onlyOneCol = new DataGridBoolColumn();
				onlyOneCol.ReadOnly = false;
				onlyOneCol.MappingName = "bOnlyOne";
				onlyOneCol.HeaderText = ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.UniqueConstraint");
				onlyOneCol.Width = 80;
				onlyOneCol.AllowNull = false;
				tableStyle.GridColumnStyles.Add(onlyOneCol);

				gridColumn.TableStyles.Add(tableStyle);
			}
			else if (parentType == "View" || parentType == "Procedure")
			{
				// The view and procedure layout is a narrower variant of the table layout: it has
				// no length, precision or constraint columns, and adds the bCanBind flag.
				tableStyle.MappingName = "TableColumns";

				DataGridTextBoxColumn nameCol = new DataGridTextBoxColumn();
				nameCol.ReadOnly = false;
				nameCol.MappingName = "ColName";
				nameCol.HeaderText = ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.Name");
				nameCol.NullText = "";
				nameCol.Width = 150;
				tableStyle.GridColumnStyles.Add(nameCol);

				DataGridTextBoxColumn captionCol = new DataGridTextBoxColumn();
				captionCol.ReadOnly = false;
				captionCol.MappingName = "Caption";
				captionCol.HeaderText = ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.Caption");
				captionCol.NullText = "";
				captionCol.Width = 200;
				tableStyle.GridColumnStyles.Add(captionCol);

				DataGridPropertyEditorColumn typeCol = new DataGridPropertyEditorColumn();
				typeCol.ReadOnly = false;
				typeCol.MappingName = "SaveType";
				typeCol.HeaderText = ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.SaveType");
				typeCol.NullText = "Text";
				typeCol.Width = 150;
				typeCol.PropertyType = typeof(enumClass);
				typeCol.Editor.ReferOnly = true;
				typeCol.StandardValues = "Text,DateTime,Int,Float,Decimal,Money,GUID,Boolean,Image";
				tableStyle.GridColumnStyles.Add(typeCol);

				// bCanBind is saved as true when it is null, as Save shows.
				DataGridBoolColumn bindCol = new DataGridBoolColumn();
				bindCol.ReadOnly = false;
				bindCol.MappingName = "bCanBind";
				bindCol.HeaderText = ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.CanBindOrNot");
				bindCol.Width = 110;
				bindCol.AllowNull = false;
				tableStyle.GridColumnStyles.Add(bindCol);

				gridColumn.TableStyles.Add(tableStyle);
			}
			else if (parentType == "Enum" || parentType == "Other")
			{
				// Enum and Other objects expose only name and caption. Their other fields keep the
				// defaults seeded for new rows.
				tableStyle.MappingName = "TableColumns";

				DataGridTextBoxColumn nameCol = new DataGridTextBoxColumn();
				nameCol.ReadOnly = false;
				nameCol.MappingName = "ColName";
				nameCol.HeaderText = ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.Name");
				nameCol.NullText = "";
				nameCol.Width = 200;
				tableStyle.GridColumnStyles.Add(nameCol);

				DataGridTextBoxColumn captionCol = new DataGridTextBoxColumn();
				captionCol.ReadOnly = false;
				captionCol.MappingName = "Caption";
				captionCol.HeaderText = ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.Caption");
				captionCol.NullText = "";
				captionCol.Width = 250;
				tableStyle.GridColumnStyles.Add(captionCol);

				gridColumn.TableStyles.Add(tableStyle);
			}
			// If parentType matches no branch, TableStyles stays empty and the grid shows its
			// default layout before this shared formatting is applied.
			ControlAppearanceFotmtter.FormatDataGrid(gridColumn);
		}

		/// <summary>
		/// Decides for each cell whether the grid is editable and seeds defaults into a new row.
		/// For rows already stored in the table, ColName, SaveType, ColWidth, Precision1 and bNull
		/// are locked, so only Caption, bOnlyOne and bCanBind stay editable. Detached and Added
		/// rows are fully editable.
		/// </summary>
		private void gridColumn_CurrentCellChanged(object sender, EventArgs e)
		{
			// Both checks are needed because gridColumn_Enter also calls this before any data or
			// style is bound.
			if (gridColumn.DataSource == null || gridColumn.TableStyles.Count == 0)
				return;
			// InitGrid only ever adds one style, so index 0 maps the current column number to its
			// MappingName.
			string colName = gridColumn.TableStyles[0].GridColumnStyles[gridColumn.CurrentCell.ColumnNumber].MappingName;
			// Stops on the grid's blank new-row line, where RowNumber equals Count. For example,
			// with 3 rows, RowNumber 3 gives 3 - 1 < 3 and the method returns.
			if (((DataView)gridColumn.DataSource).Count - 1 < gridColumn.CurrentCell.RowNumber)
				return;

			DataRow dr = ((DataView)gridColumn.DataSource)[gridColumn.CurrentCell.RowNumber].Row;
			// A row the user has just started in the grid is in the view but not yet in the table,
			// so its RowState is Detached.
			if (dr.RowState == DataRowState.Detached)
			{
				// ts is still null only on the first visit to the new row, so the defaults are
				// written once and the form enters edit state at that moment.
				if (dr["ts"] == DBNull.Value)
				{
					//初始化新行的默认值
					dr["ts"] = 0;
					dr["bNull"] = true;
					dr["bOnlyOne"] = false;
					dr["TableName"] = _currenttable;
					dr["SaveType"] = "Text";
					dr["ColWidth"] = 50;
					dr["Precision1"] = 0;
					dr["bSystem"] = 0;
					dr["bCanBind"] = true;

					setEditState();
				}
				gridColumn.ReadOnly = false;
			}
			else if (dr.RowState == DataRowState.Added)//新增的记录可编辑
			{
				gridColumn.ReadOnly = false;
			}
			else if (colName == "ColName" || colName == "SaveType" || colName == "ColWidth" || colName == "Precision1" || colName == "bNull")
			{
				// Locks the whole grid, not just this cell. The next current-cell change
				// reevaluates the lock.
				gridColumn.ReadOnly = true;
			}
			else
			{
				gridColumn.ReadOnly = false;
			}
			// Arms gridColumn_Click so the click that caused this change toggles a checkbox.
			bAfterCellChanged = true;
		}

		private void gridColumn_Enter(object sender, EventArgs e)
		{
			// Recomputes the lock and arms the click flag as soon as the grid gains focus, without
			// waiting for a cell change.
			gridColumn_CurrentCellChanged(gridColumn,EventArgs.Empty);
		}

		private void gridColumn_Leave(object sender, EventArgs e)
		{
			// Nothing is bound until the first leaf has been loaded.
			if (gridColumn.DataSource == null)
				return;
			// Ending the current edit writes a value still in an open cell editor into its
			// DataRow.
			BindingManagerBase bmb = this.BindingContext[gridColumn.DataSource];
			bmb.EndCurrentEdit();
		}
		//bingding the DataGrid with the DataView
		private void BindGrid(DataView dv)
		{
			// The view starts closed to new rows and deletes. gridColumn_AddingRow and the import
			// menus open AllowNew, and gridColumn_DeletingRow opens AllowDelete only around its
			// own Delete calls.
			dv.AllowNew=false;
			dv.AllowEdit=true;
			dv.AllowDelete=false;
            gridColumn.DataSource = dv;
            // Table and type are taken from the selection at bind time, so they describe the rows
            // now in the grid.
            _currenttable = tvTableView.SelectedNode.Tag.ToString();
			_currenttype = tvTableView.SelectedNode.Parent.Tag.ToString();
            // After this, any value change in the bound table turns on Save and Cancel.
            dv.Table.ColumnChanging += new DataColumnChangeEventHandler(Column_ColumnChanging);
		}
		/// <summary>
		/// 新增数字字典对象
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void menuNew_Click(object sender, EventArgs e)
		{
			// The root's Tag, its category key, is passed to formAddNew. New is enabled only while
			// a root is selected.
			formAddNew frm=new formAddNew(tvTableView.SelectedNode.Tag.ToString(), _connstring);
			if (frm.ShowDialog() ==DialogResult.OK)
			{
				TreeNode newNode=new TreeNode(frm.Caption,5,5);
				newNode.Tag=frm.TableName;
				// The new leaf goes under the selected root and is selected at once. Because the
				// handlers are attached, this runs SavePrompt and binds the new object's columns.
				tvTableView.SelectedNode.Nodes.Add(newNode);
				tvTableView.SelectedNode=newNode;
			}
			setToolBarState();
		}
		/// <summary>
		/// 删除数字字典对象
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void menuDelete_Click(object sender, EventArgs e)
		{
            // Only Yes continues; No and Cancel both abort without touching the database.
            DialogResult result = SelsaRo.U8.Ex.CustomControls.UFMessageBox.ShowMessage("SelsaRo.U8.Ex.Resource.ConfirmDeleteDictinary", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
			if (result != DialogResult.Yes)
				return;

			using (SqlConnection connection=new SqlConnection(_connstring))
			{
				if (connection.State != ConnectionState.Open)
				{
					connection.Open();
				}
				// The check procedure and the definition delete share one serializable
				// transaction. A refused check or a failing delete rolls back and removes nothing.
				using (SqlTransaction transaction=connection.BeginTransaction(IsolationLevel.Serializable))
				{
					try
					{
						TreeNode nd =tvTableView.SelectedNode;
						ReportDefManager rddm = new ReportDefManager(_connstring);
						rddm.TableName=nd.Tag.ToString();
						rddm.Type=nd.Parent.Tag.ToString();

						SqlCommand command = new SqlCommand();
						command.Connection=connection;
						command.Transaction=transaction;
						command.CommandType=CommandType.StoredProcedure;
						command.CommandText="VQD_DelDictionaryWithFullCheck";
						SqlParameter para = new SqlParameter("@TableName",rddm.TableName);
						command.Parameters.Add(para);
						// A result of the string "1" allows the delete. Any other value becomes
						// the exception text, shown to the user after rollback.
						string strret = command.ExecuteScalar().ToString();
						if (strret != "1")
						{
							throw new Exception(strret);
						}

						rddm.Delete(connection,transaction);
						transaction.Commit();

						//treeview重新定位当前节点
						if (nd.Parent.Nodes.Count <= 1)
						{
							// When the object was its root's only child, the fields are cleared.
							// Otherwise a sibling is selected before removal, with the handlers
							// still attached, so that sibling's columns are bound.
							NoDataState();
						}
						else if(nd.PrevNode != null)
						{
							// The previous sibling is preferred; the next sibling is used only for
							// the first child.
							tvTableView.SelectedNode = nd.PrevNode;
						}
						else
						{
							tvTableView.SelectedNode = nd.NextNode;
						}
						// The handlers are detached around Remove so any reselection the tree
						// makes on removal does not prompt or rebind.
						tvTableView.AfterSelect-=new TreeViewEventHandler(tvTableView_AfterSelect);
						tvTableView.BeforeSelect-=new TreeViewCancelEventHandler(tvTableView_BeforeSelect);
						tvTableView.Nodes.Remove(nd);
						tvTableView.AfterSelect+=new TreeViewEventHandler(tvTableView_AfterSelect);
						tvTableView.BeforeSelect+=new TreeViewCancelEventHandler(tvTableView_BeforeSelect);
					}
					catch (Exception ex)
					{
						transaction.Rollback();
						SelsaRo.U8.Ex.CustomControls.UFMessageBox.ShowMessage(ex.Message, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					}
				}
			}
		}
		/// <summary>
		/// Maps a voucher item's FieldType code to a save type: 0 gives Boolean, 1 Text, 2 and 3
		/// Int, 4 Decimal and 5 DateTime. Any other code gives Text.
		/// </summary>
		private string getSaveType(int ftype)
		{
			switch(ftype)
			{
				case 0:return "Boolean";
				case 1:return "Text";
				case 2:
				case 3:return "Int";
				case 4:return "Decimal";
				case 5:return "DateTime";
				default:return "Text";
			}
		}
		/// <summary>
		/// Unlocks the grid and opens the view to new rows when the grid raises AddingRow. AllowNew
		/// is closed again only by the import menus or the next bind.
		/// </summary>
		private void gridColumn_AddingRow(object sender, EventArgs e)
		{
			DataView dv =(DataView)gridColumn.DataSource;
			if (dv == null)
				return;
			//让新增用户可编辑！
			gridColumn.ReadOnly = false;
			dv.AllowNew=true;
		}
		/// <summary>
		/// A row added since the last save is removed from the view directly. A saved row is
		/// refused if bSystem is set; otherwise it is confirmed, deleted in the database, and
		/// removed from the view only after commit.
		/// </summary>
		private void gridColumn_DeletingRow(object sender, EventArgs e)
		{
			if (gridColumn.CurrentRowIndex > -1)
			{
				// An unsaved row has nothing in the database, so only the view is changed, with
				// AllowDelete opened just for the call.
				if ((gridColumn.DataSource as DataView)[gridColumn.CurrentRowIndex].Row.RowState == DataRowState.Added)
				{
				    (gridColumn.DataSource as DataView).AllowDelete = true;
                    (gridColumn.DataSource as DataView)[gridColumn.CurrentRowIndex].Delete();
                    (gridColumn.DataSource as DataView).AllowDelete = false;
					return;
				}
				DataRow dr = (gridColumn.DataSource as DataView)[gridColumn.CurrentRowIndex].Row;
				//系统项不能删除
				if (dr["bSystem"] != DBNull.Value && Convert.ToBoolean(dr["bSystem"]))
				{
					SelsaRo.U8.Ex.CustomControls.UFMessageBox.ShowMessage("SelsaRo.U8.Ex.Resource.SystemItem", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					return;
				}

                DialogResult result = SelsaRo.U8.Ex.CustomControls.UFMessageBox.ShowMessage("SelsaRo.U8.Ex.Resource.ConfirmDelete", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
				if (result != DialogResult.Yes)
					return;

				// One connection and one serializable transaction for this single column delete.
				using (SqlConnection connection=new SqlConnection(_connstring))
				{
					if (connection.State != ConnectionState.Open)
					{
						connection.Open();
					}
					// Only table, column name and type are handed to VersionDefManager for the
					// delete.
					using (SqlTransaction transaction=connection.BeginTransaction(IsolationLevel.Serializable))
					{
						try
						{
							VersionDefManager versionCol=new VersionDefManager(_connstring);
							versionCol.TableName=_currenttable;
							versionCol.ColName=dr["ColName"].ToString();
							versionCol.Type=_currenttype;
							versionCol.Delete(connection,transaction);
							// The row leaves the view only after commit, so a failed delete keeps
							// it visible. Once deleted it is in the Deleted state, which Save's
							// GetChanges(Added | Modified) ignores.
							transaction.Commit();
                            (gridColumn.DataSource as DataView).AllowDelete = true;
                            (gridColumn.DataSource as DataView)[gridColumn.CurrentRowIndex].Delete();
                            (gridColumn.DataSource as DataView).AllowDelete = false;
                        }
                        catch (Exception ex)
                        {
                            transaction.Rollback();
                            SelsaRo.U8.Ex.CustomControls.UFMessageBox.ShowMessage(ex.Message, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        }
                    }
                }
            }
		}
		/// <summary>
		/// Dispatches on the button's Name. The menu handlers get null arguments, which they do not
		/// read. tlbTool has no case because its drop-down menu carries its actions.
		/// </summary>
		private void toolBar_ButtonClick(object sender, ToolBarButtonClickEventArgs e)
		{
			switch (e.Button.Name)
			{
				case "tlbSave":
					SaveClick();
					break;
				case "tlbCancel":
					CancelClick();
					break;
				case "tlbAdd":
					menuNew_Click(null,null);
					break;
				case "tlbDel":
					menuDelete_Click(null,null);
					break;
				case "tlbRefresh":
					menuRefresh_Click(null,null);
					break;
				case "tlbImport":
					menuAuto_Click(null,null);
					break;
				case "tlbExit":
                    this.Close();
                    break;
                case "tlbHelp":
                    ShowHelp();
                    break;
            }
        }

        /// <summary>
        /// Opens the help entry with the fixed id below for the current SystemID.
        /// </summary>
        private void ShowHelp()
        {
            SelsaRo.U8.Ex.ResourceServer.Helper.ShowHelp(this, 9028, IDataDictionary.SystemID);
        }
		/// <summary>
		/// On success the toolbar returns to read state. On failure the message is shown and Save
		/// and Cancel stay enabled, so the user can retry or cancel.
		/// </summary>
		private void SaveClick()
		{
			try
			{
				Save();
				(gridColumn.DataSource as DataView).Table.AcceptChanges();
				setReadState();
			}
			catch (System.Exception ex)
			{
				SelsaRo.U8.Ex.CustomControls.UFMessageBox.ShowMessage(ex.Message, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}
		}
		private void CancelClick()
		{
			// Setting the text fires TextChanged and turns on Save; the setReadState call below
			// turns it off again. BindData reloads the columns from the database, discarding
			// unsaved row edits.
			txtCaption.Text=txtCaption.Tag.ToString();
			BindData();
			setReadState();
		}
		private void menuRefresh_Click(object sender, EventArgs e)
		{
			// Passes the caption rather than the table name because InitTree matches the node to
			// reselect by its text.
			InitTree(txtCaption.Text);
		}
		/// <summary>
		/// Attached only by LoadData and NoDataState after they set text themselves, so only user
		/// typing reaches this.
		/// </summary>
		private void txtCaption_TextChanged(object sender, EventArgs e)
		{
			setEditState();
		}

		//datagrid的某个column选择改变
		private void Column_ColumnChanging(object sender, DataColumnChangeEventArgs e)
		{
			setEditState();
		}

		//树视图的某节点改动前事件
		private void tvTableView_BeforeSelect(object sender, TreeViewCancelEventArgs e)
		{
			// Cancelling the prompt, or an exception from Save, vetoes the selection change and
			// keeps the tree on the object being edited.
			try
			{
				if (!SavePrompt())
				{
					e.Cancel=true;
				}
			}
			catch(Exception err)
			{
				MessageBox.Show(err.Message);
				e.Cancel=true;
			}
		}

		//树视图的某节点改动后事件
		private void tvTableView_AfterSelect(object sender, TreeViewEventArgs e)
		{
			// Runs only for selections that BeforeSelect did not cancel.
			BindData();
		}
		private void BindData()
		{
			// A leaf rebuilds the grid layout and reloads its columns. A root only refreshes the
			// toolbar, leaving the previous object's grid and fields on screen.
			if (SelectChild)
			{
				InitGrid();
				LoadData();
			}
			else if (SelectParent)
			{
				setToolBarState();
			}
		}
		/// <summary>
		/// Loads the leaf's columns on a worker, the same way as LoadReportTable. It then fills the
		/// name and caption from the selected node and keeps the loaded caption in txtCaption.Tag
		/// as the baseline that Save and CancelClick compare against.
		/// </summary>
		private void LoadData()
		{		
			ProgressWindow wnd = new ProgressWindow();
			wnd.Text=ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.LoadingData");
			ProgressArgs args = new ProgressArgs();
			args.CallBack = wnd;
            ThreadPool.QueueUserWorkItem(new WaitCallback(PLoadData), args);
            wnd.ShowDialog();
            // A load error is rethrown before any field is changed, so the previous object's
            // fields stay.
            if (args.Error != null)
                throw args.Error;

			// TextChanged is detached while the caption is set, so loading does not count as an
			// edit.
			txtCaption.TextChanged-=new EventHandler(txtCaption_TextChanged);
			txtName.Text=tvTableView.SelectedNode.Tag.ToString();
			txtCaption.Text=tvTableView.SelectedNode.Text;
			txtCaption.Tag=txtCaption.Text;
			txtCaption.TextChanged+=new EventHandler(txtCaption_TextChanged);
			currentNode=tvTableView.SelectedNode;
			setReadState();
			EnableEdit();
			// The grid is rebound only when the worker produced a view.
			if (args.Result[0] != null)
			{
				BindGrid(args.Result[0] as DataView);
			}
		}
		/// <summary>
		/// Worker body for LoadData. It uses fixed progress steps (0–9, 10–59, 60–100) around
		/// Serialize.ReportVersion and the same exception handling as PLoadReportTable. The result
		/// is the table's DefaultView, which BindGrid reconfigures.
		/// </summary>
		private void PLoadData(object state)
		{
            ProgressArgs args = state as ProgressArgs;
            IProgressCallback progress = args.CallBack;
            try
            {
                progress.Begin(0, 100);

                for (int i = 0; i < 10; ++i)
                {
                    progress.StepTo(i);
                }
                DataView dv = Serialize.ReportVersion(tvTableView.SelectedNode.Tag.ToString(), _connstring).DefaultView;

                for (int i = 10; i < 60; ++i)
                {
                    progress.StepTo(i);
                }
                args.Result = new object[] { dv };
                for (int i = 60; i <= 100; ++i)
                {
                    progress.StepTo(i);
                }
            }
            catch (ThreadAbortException)
            {
            }
            catch (ThreadInterruptedException)
            {
            }
            catch (Exception ex)
            {
                args.Error = ex;
            }
            finally
            {
                if (progress != null)
                {
                    progress.End();
                }
            }
        }
		
		//当前树节点是表或视图或存储过程时，grid上可以显示字段，但是不可编辑，新增
		//当前树节点是根节点时，字段列上面不可以是可以编辑,新增
		private bool SelectParent
		{
			get
			{
				if (tvTableView.SelectedNode!=null)
				{
					string t =tvTableView.SelectedNode.Tag.ToString();
					// True when the selected node's Tag is one of the five category keys set in
					// InitTree, which marks it as a root.
					if (t =="Table" || t =="View" || t =="Procedure" || t=="Enum" ||t =="Other")
					{
						return true;
					}
				}
				return false;
			}
		
		}
		//当前树节点是节点时，显示grid且可保存，删除，


		private bool SelectChild
		{
			get
			{
				if (tvTableView.SelectedNode!=null)
				{
					string t =tvTableView.SelectedNode.Tag.ToString();
                    // The exact complement of SelectParent while a node is selected. Both are
                    // false when nothing is selected.
                    if (t != "Table" && t != "View" && t != "Procedure" && t != "Enum" && t != "Other")
					{
						return true;
					}
				}
				return false;
			}
		}
		/// <summary>
		/// 保存提示
		/// </summary>
		/// <returns></returns>
		private bool SavePrompt()
		{
			// Enabled Save is the form's only dirty flag. Yes allows the move only if Save
			// succeeds, and a failing Save throws to the caller. No allows the move without
			// saving. Cancel blocks it.
			if (tlbSave.Enabled)
			{
                DialogResult ret = SelsaRo.U8.Ex.CustomControls.UFMessageBox.ShowMessage("SelsaRo.U8.Ex.Resource.SaveOrNot", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
				if (ret == DialogResult.Cancel)
					return false;
				if (ret == DialogResult.No)
					return true;
				return Save();
			}
			else
				return true;
		}
		/// <summary>
		/// 保存数据字典
		/// </summary>
		/// <returns></returns>
		private bool Save()
		{
		
			// Sends each added or modified row, and a changed caption, in one serializable
			// transaction. It then copies the new ts values back to the bound rows and accepts
			// changes. It returns true or throws after rollback.
			DataView dv =(DataView)(gridColumn.DataSource);
            if (gridColumn.CurrentRowIndex > -1)
            {
                // Selecting the current row and ending its edit pushes a pending cell value into
                // the DataRow, so GetChanges sees it.
                gridColumn.Select(gridColumn.CurrentRowIndex);
                dv[gridColumn.CurrentRowIndex].EndEdit();
            }
			VersionDefManager versionCol=new VersionDefManager(_connstring);
			// GetChanges returns null when no row is added or modified. With the caption also
			// unchanged, nothing is written. Trimming means a caption that differs only in outer
			// spaces counts as unchanged.
			DataTable dt = dv.Table.GetChanges(DataRowState.Added | DataRowState.Modified);
			if (dt==null&&txtCaption.Text.Trim()==txtCaption.Tag.ToString().Trim())
			{
				return true;
			}
			using (SqlConnection connection=new SqlConnection(_connstring))
			{
				if (connection.State != ConnectionState.Open)
				{
					connection.Open();
				}
				using (SqlTransaction transaction=connection.BeginTransaction(IsolationLevel.Serializable))
				{
					try
					{
                        //col数据保存
						if (dt!=null)
						{
							// dt holds copies of the changed rows, so the ts values written into
							// it here are copied back to the bound rows after commit.
							for (int i=0;i<dt.Rows.Count;++i)
							{
								if (dt.Rows[i].RowState != DataRowState.Deleted)
								{
									if (dt.Rows[i].RowState==DataRowState.Added)
									{
										versionCol.op=1;
									}
                                    // The unboxing cast requires the ts column to hold decimal
                                    // values. New rows carry the seeded 0.
                                    versionCol.ts = (decimal)dt.Rows[i]["ts"];
									versionCol.TableName=_currenttable;
									versionCol.Type=_currenttype;
									versionCol.SaveType=dt.Rows[i]["SaveType"].ToString();
									// A null precision or width is sent as 0.
									versionCol.Precision=dt.Rows[i]["Precision1"]==DBNull.Value?0:Convert.ToInt32(dt.Rows[i]["Precision1"]);
									versionCol.ColWidth=dt.Rows[i]["ColWidth"]==DBNull.Value?0:Convert.ToInt32(dt.Rows[i]["ColWidth"]);

                                    //如果是guid或者UserID,则规定其Caption不能够被修改成为别的
                                    versionCol.ColName = dt.Rows[i]["ColName"].ToString();
                                    // The comparison ignores case, so a column named GUID or guid
                                    // is saved with the caption Guid, and userId with UserID,
                                    // whatever the grid shows.
                                    if (versionCol.ColName.ToLower() == "guid")
                                    {
                                        versionCol.Caption = "Guid";
                                    }
                                    else if (versionCol.ColName.ToLower() == "userid")
                                    {
                                        versionCol.Caption = "UserID";
                                    }
                                    else
                                    {
                                        versionCol.Caption = dt.Rows[i]["Caption"].ToString();
                                    }

									// A null bNull or bOnlyOne is saved as false, and a null
									// bCanBind as true.
									versionCol.bNull=dt.Rows[i]["bNull"] != DBNull.Value && (bool)dt.Rows[i]["bNull"];
									versionCol.bOnlyOne=dt.Rows[i]["bOnlyOne"] != DBNull.Value && (bool)dt.Rows[i]["bOnlyOne"];
                                    versionCol.bCanBind=dt.Rows[i]["bCanBind"] == DBNull.Value ||(bool)dt.Rows[i]["bCanBind"];
									versionCol.Save(connection,transaction);
									// versionCol is reused for every row. The ts it holds after
									// Save is written into this row's copy.
									dt.Rows[i]["ts"] =versionCol.ts ;
								}
							}
						}
                        //数据字典表数据保存处理
						if (txtCaption.Text.Trim()!=txtCaption.Tag.ToString().Trim())
						{
							// A changed caption is saved with the table name from txtName and the
							// category of the selected node's root, inside the same transaction as
							// the columns.
							ReportDefManager reportDef=new ReportDefManager(_connstring);
							reportDef.op=0;
							reportDef.ChnName=txtCaption.Text;
							reportDef.TableName=txtName.Text;
                            reportDef.Type=tvTableView.SelectedNode.Parent.Tag.ToString();
							reportDef.Save(connection,transaction);
						}
						transaction.Commit();
					}
					catch (Exception ex)
					{
						transaction.Rollback();
						// The exception reaches SaveClick or tvTableView_BeforeSelect after
						// rollback.
						throw ex;
					}
				}
			}

            // The new versions are copied to the bound rows and changes are accepted only after
            // commit, so a failed transaction leaves the rows added or modified with their old
            // versions, and the user can retry.
            int j=0;
            // GetChanges keeps table order, so dt rows line up with the table's added and modified
            // rows by position. For example, table rows [Unchanged, Modified, Added] receive dt
            // rows 0 and 1 at table positions 1 and 2.
            foreach (DataRow row in dv.Table.Rows)
            {
                if (dt!=null&&(row.RowState==DataRowState.Added||row.RowState==DataRowState.Modified))
                    row["ts"] = dt.Rows[j++]["ts"];
            }
            dv.Table.AcceptChanges();
			// currentNode is renamed rather than SelectedNode. When Save runs from BeforeSelect,
			// both still refer to the edited object.
			currentNode.Text=txtCaption.Text;
			return true;
		}
		/// <summary>
		/// Enabled Save and Cancel mark unsaved changes. setToolBarState then keeps add, delete,
		/// refresh and import off.
		/// </summary>
		private void setEditState()
		{
			tlbSave.Enabled=true;
			tlbCancel.Enabled=true;
			setToolBarState();
		}
		private void setReadState()
		{
			tlbSave.Enabled=false;
			tlbCancel.Enabled=false;
			setToolBarState();
		}
		private void EnableEdit()
		{
			txtName.Enabled=true;
			txtCaption.Enabled=true;
		}
		/// <summary>
		/// Clears the fields without triggering edit state and disables them. It turns off Save and
		/// Cancel but leaves the other toolbar buttons unchanged.
		/// </summary>
		private void NoDataState()
		{
			txtCaption.TextChanged-=new EventHandler(txtCaption_TextChanged);
			txtName.Text="";
			txtCaption.Text="";
			txtCaption.TextChanged+=new EventHandler(txtCaption_TextChanged);
			txtName.Enabled=false;
			txtCaption.Enabled=false;
			tlbSave.Enabled=false;
			tlbCancel.Enabled=false;
		}

        /// <summary>
        /// 从单据项目中选择
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void menuFromVoucherItems_Click(object sender, EventArgs e)
        {
            // formFromVoucherItems fills ds. On OK, each chosen field either updates the caption
            // of the grid row with the same ColName or is added as a new row with defaults and a
            // save type from getSaveType.
            DataView dvNew = (DataView)gridColumn.DataSource;

            if (dvNew == null)
                return;
            DataSet ds = new DataSet();

            formFromVoucherItems frm = new formFromVoucherItems(_connstring, ds);
            if (frm.ShowDialog() == DialogResult.OK)
            {
                // The dialog's choices are read from the first table of the shared DataSet.
                DataTable dt = ds.Tables[0];
                if (dt.Rows.Count > 0)
                {
                    dvNew.AllowNew = true;
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        // alreadyIn compares names exactly, so ID and id count as different
                        // columns.
                        int n = alreadyIn(dt.Rows[i]["FieldName"].ToString());
                        if (n != -1)
                        {
                            dvNew[n]["Caption"] = dt.Rows[i]["CardItemName"];
                        }
                        else
                        {
                            DataRow newrow = dvNew.Table.NewRow();

                            newrow["ts"] = 0;
                            newrow["bNull"] = true;
                            newrow["bOnlyOne"] = false;
                            newrow["bCanBind"] = true;
                            newrow["TableName"] = _currenttable;
                            newrow["ColName"] = dt.Rows[i]["FieldName"];
                            newrow["SaveType"] = getSaveType(Convert.ToInt32(dt.Rows[i]["FieldType"]));
                            newrow["ColWidth"] = 0;
                            newrow["Precision1"] = 0;
                            newrow["Caption"] = dt.Rows[i]["CardItemName"];
                            newrow["bSystem"] = 0;

                            // Added directly to the table in the Added state, so Save sends it
                            // with the other new rows.
                            dvNew.Table.Rows.Add(newrow);
                        }
                    }
                    dvNew.AllowNew = false;
                }
            }
        }
        /// <summary>
        /// 从数据字典中选择
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void menuFromColumnDic_Click(object sender, EventArgs e)
        {
            // Reads field and caption pairs from AA_ColumnDic for the current table and merges
            // them as menuFromVoucherItems does, except that new rows get SaveType None.
            DataView dv = (DataView)gridColumn.DataSource;
            if (dv == null)
                return;
            DataSet ds = new DataSet();
            SqlConnection conn = new SqlConnection(_connstring);
            if (conn.State != ConnectionState.Open)
            {
                conn.Open();
            }
            try
            {
                SqlCommand comm = new SqlCommand();
                comm.Connection = conn;
                comm.CommandType = CommandType.Text;
                comm.CommandText = "select cFld,cCaption from AA_ColumnDic where cKey=@cKey";
                // A null current table queries with an empty key.
                comm.Parameters.AddWithValue("@cKey", _currenttable ?? "");
                SqlDataAdapter da = new SqlDataAdapter(comm);
                da.Fill(ds);
            }
            catch (Exception ex)
            {
                SelsaRo.U8.Ex.CustomControls.UFMessageBox.ShowMessage(ex.Message, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            finally
            {
                // The connection is closed in every case. After a query error the message is shown
                // and nothing is merged.
                conn.Close();
            }
            DataTable dt = ds.Tables[0];
            if (dt.Rows.Count > 0)
            {
                dv.AllowNew = true;
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    int n = alreadyIn(dt.Rows[i]["cFld"].ToString());
                    if (n != -1)
                    {
                        dv[n]["Caption"] = dt.Rows[i]["cCaption"];
                    }
                    else
                    {
                        DataRow newrow = dv.Table.NewRow();

                        newrow["ts"] = 0;
                        newrow["bNull"] = true;
                        newrow["bOnlyOne"] = false;
                        newrow["bCanBind"] = true;
                        newrow["TableName"] = _currenttable;
                        newrow["ColName"] = dt.Rows[i]["cFld"];
                        newrow["SaveType"] = "None";
                        newrow["ColWidth"] = 0;
                        newrow["Precision1"] = 0;
                        newrow["Caption"] = dt.Rows[i]["cCaption"];
                        newrow["bSystem"] = 0;

                        dv.Table.Rows.Add(newrow);
                    }
                }
                dv.AllowNew = false;
            }
        }
        /// <summary>
        /// 根据物理表结构自动导入字段，标题取自单据项目
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void menuAuto_Click(object sender, EventArgs e)
        {
            // Imports the physical columns of the current table from syscolumns, adding only names
            // not already in the grid. Captions come from the voucher items of one voucher whose
            // table or query names match, falling back to the column name.
            DataView dvNew = (DataView)gridColumn.DataSource;
            if (dvNew == null)
                return;

            DataSet ds = new DataSet();
            DataSet ds1 = new DataSet();
            SqlConnection conn = new SqlConnection(_connstring);
            if (conn.State != ConnectionState.Open)
            {
                conn.Open();
            }
            try
            {
                SqlCommand comm = new SqlCommand();
                comm.Connection = conn;
                comm.CommandType = CommandType.Text;
                comm.CommandText = "select name,length,isnull(scale,0) as scale,isnullable,xtype from dbo.syscolumns where id = object_id(@ObjectName)";
                // object_id resolves the bracketed name in the dbo schema. For an unknown object
                // it yields null, the query returns no rows and nothing is imported.
                comm.Parameters.AddWithValue("@ObjectName", "[dbo].[" + _currenttable + "]");
                SqlDataAdapter da = new SqlDataAdapter(comm);
                da.Fill(ds);

                comm.Parameters.Clear();
                // The one parameter is tested against five name columns of vouchers, and top 1
                // takes a single voucher's card number.
                comm.CommandText = "select distinct fieldname , carditemname from voucheritems where cardnum = (select top 1 cardnumber from vouchers where bttblname =@TableName or btqname =@TableName or  bwtblname =@TableName or bwqname =@TableName or vchlistqname =@TableName) ";
                comm.Parameters.AddWithValue("@TableName", _currenttable ?? "");
                da = new SqlDataAdapter(comm);
                da.Fill(ds1);
            }
            catch (Exception ex)
            {
                SelsaRo.U8.Ex.CustomControls.UFMessageBox.ShowMessage(ex.Message, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            finally
            {
                conn.Close();
            }

            DataTable dt = ds.Tables[0];
            DataTable dtIS = ds1.Tables[0];
            if (dt.Rows.Count > 0)
            {
                dvNew.AllowNew = true;

                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    string strCName = dt.Rows[i]["name"].ToString();
                    if (alreadyIn(strCName) == -1)
                    {
                        DataRow newrow = dvNew.Table.NewRow();

                        newrow["ts"] = 0;
                        // isnullable goes into bNull, and length and scale into ColWidth and
                        // Precision1. For example, an int column gives length 4 and scale 0.
                        newrow["bNull"] = dt.Rows[i]["isnullable"];
                        newrow["bOnlyOne"] = false;
                        newrow["bCanBind"] = true;
                        newrow["TableName"] = _currenttable;
                        newrow["ColName"] = strCName;
                        // xtype is the syscolumns type code, mapped as the case labels note. Any
                        // code not listed falls back to Text.
                        int xtype = int.Parse(dt.Rows[i]["xtype"].ToString());
                        switch (xtype)
                        {
                            case 34:    //image
                                newrow["SaveType"] = "Image";
                                break;
                            case 35:    //text
                                newrow["SaveType"] = "Text";
                                break;
                            case 36:    //uniqueidentifier
                                newrow["SaveType"] = "GUID";
                                break;
                            case 48:    //tinyint
                            case 52:    //smallint
                            case 56:    //int
                            case 127:   //bigint
                                newrow["SaveType"] = "Int";
                                break;
                            case 58:    //smalldatetime
                            case 61:    //datetime
                                newrow["SaveType"] = "DateTime";
                                break;
                            case 59:    //real
                            case 106:   //decimal
                            case 108:   //numeric
                                newrow["SaveType"] = "Decimal";
                                break;
                            case 60:    //money
                            case 122:   //smallmoney
                                newrow["SaveType"] = "Money";
                                break;
                            case 62:    //float
                                newrow["SaveType"] = "Float";
                                break;
                            case 104:   //bit
                                newrow["SaveType"] = "Boolean";
                                break;
                            default:
                                newrow["SaveType"] = "Text";
                                break;
                        }

                        newrow["ColWidth"] = dt.Rows[i]["length"];
                        newrow["Precision1"] = dt.Rows[i]["scale"];

                        // Only the first matching voucher item supplies the caption.
                        DataRow[] drs = dtIS.Select("fieldname ='" + strCName + "'");
                        if (drs.Length > 0)
                            newrow["Caption"] = drs[0]["carditemname"];
                        else
                            newrow["Caption"] = strCName;
                        newrow["bSystem"] = 0;

                        dvNew.Table.Rows.Add(newrow);
                    }
                }
                dvNew.AllowNew = false;
            }
        }

        /// <summary>
        /// 查找字段名所在的行，不存在时返回-1
        /// </summary>
        private int alreadyIn(string s)
        {
            // Case-sensitive linear scan of ColName. It returns an index into the view, which
            // callers use to index dv, and requires a bound DataView.
            DataView dv = gridColumn.DataSource as DataView;
            for (int i = 0; i < dv.Count; i++)
            {
                if (dv[i]["ColName"].ToString() == s)
                    return i;
            }
            return -1;
        }
		//处理bool值在datagrid中的初始值问题
		private void gridColumn_Click(object sender, EventArgs e)
		{
		    // Toggles bOnlyOne, bNull or bCanBind on the click that made the cell current. A
		    // further click on the same cell without a cell change does not toggle here.
		    if (gridColumn.ReadOnly || gridColumn.DataSource == null)
		        return;
            // The mouse position is converted to grid coordinates so HitTest can find the clicked
            // row and column.
            Point pos = gridColumn.PointToClient(Control.MousePosition);

		    DataGrid.HitTestInfo hti = gridColumn.HitTest(pos);
		    BindingManagerBase bmb = this.BindingContext[gridColumn.DataSource];
						
            // hti.Row < Count keeps the blank new-row line out. For example, with 4 rows a click
            // on row 4 is ignored.
            if (bAfterCellChanged && hti.Row < bmb.Count && hti.Type == DataGrid.HitTestType.Cell)
            {
                string m = gridColumn.TableStyles[0].GridColumnStyles[hti.Column].MappingName;
                if (m == "bOnlyOne" || m == "bNull" || m=="bCanBind")
                    gridColumn[hti.Row, hti.Column] = !(bool)gridColumn[hti.Row, hti.Column];
            }
			bAfterCellChanged = false;
		}
		//树视图选择时设置toolbar状态
		private void setToolBarState()
		{
			// All four buttons are cleared first and stay off while Save is on. Otherwise refresh
			// is on, add needs a root, delete needs a leaf, and import needs a leaf under Table or
			// View.
			tlbAdd.Enabled=false;
			tlbDel.Enabled=false;
			tlbRefresh.Enabled=false;
			tlbImport.Enabled=false;
			if (tlbSave.Enabled)
				return;
			tlbRefresh.Enabled=true;
			if (SelectParent)
			{
				tlbAdd.Enabled=true;
			}
			else if (SelectChild)
			{
				tlbDel.Enabled=true;

				if (tvTableView.SelectedNode.Parent.Tag.ToString() == "Other")
					return;
				if (tvTableView.SelectedNode.Parent.Tag.ToString() == "Table" || tvTableView.SelectedNode.Parent.Tag.ToString() == "View")
					tlbImport.Enabled=true;
			}
		}
		private void contextMenu_Popup(object sender, EventArgs e)
		{
			// Runs as the tool drop-down opens and resets menu and toolbar state together. The two
			// merge items are disabled and hidden here.
			menuNew.Enabled=false;
			menuDelete.Enabled=false;
			menuRefresh.Enabled=false;
            menuFromVoucherItems.Enabled = false;
            menuFromColumnDic.Enabled = false;
            menuFromVoucherItems.Visible = false;
            menuFromColumnDic.Visible = false;
			menuAuto.Enabled=false;

			tlbAdd.Enabled=false;
			tlbDel.Enabled=false;
			tlbRefresh.Enabled=false;
			tlbImport.Enabled=false;

			if (tlbSave.Enabled)
				return;
			menuRefresh.Enabled=true;
			// With Save off, Refresh and the Import button are enabled for any selection. New then
			// needs a root, Delete a leaf, and the automatic import a leaf under Table or View.
			tlbImport.Enabled=true;
			if (SelectParent)
			{
				menuNew.Enabled=true;
            }
			else if (SelectChild)
			{
				menuDelete.Enabled=true;

				if (tvTableView.SelectedNode.Parent.Tag.ToString() == "Other")
					return;
				if (tvTableView.SelectedNode.Parent.Tag.ToString() == "Table" || tvTableView.SelectedNode.Parent.Tag.ToString() == "View")
					menuAuto.Enabled=true;
			}
		}
    }
}

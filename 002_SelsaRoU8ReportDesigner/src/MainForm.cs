/*
 * Hosts the report template designer: a maximised MDI window with dockable panels (template tree,
 * toolbox, property grid, error list, script editor) and one canvas document, all tied together by
 * a single Mediator created in Init. A constructor flag chooses voucher display templates or print
 * templates, and that choice changes the menus, toolbar buttons, tree depth, captions and help
 * keyword. Selecting a template in the tree closes the open documents, builds a new CanvasForm and
 * loads the template into it; menu and toolbar commands then forward to the Mediator. Save, Save
 * As and preview compile the script first, and preview builds the report on a thread pool thread
 * behind a modal progress window. Closing a canvas or the form offers to save when the Mediator
 * reports changes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Threading;
using SelsaRo.U8.Report.WindowFrameWork;
using SelsaRo.U8.Report.Menu;
using SelsaRo.U8.Report.Menu.Common;
using SelsaRo.U8.Report.CommonServer;
using SelsaRo.U8.Report.BaseDefinition;
using SelsaRo.U8.Report.Exhibition;
using SelsaRo.U8.Report.DesignCanvas;
using SelsaRo.U8.Ex.CustomControls;
using SelsaRo.U8.Ex.ResourceServer;
using SelsaRo.U8.Ex.Progress;
using SelsaRo.U8.Ex.Filter;
using SelsaRo.U8.Ex.MVCFramework;
using SelsaRo.U8.Ex.QueryDefinition;
using SelsaRo.U8.CustomVoucher.RuleInterface.Exception;
using SelsaRo.U8.Ex.Query;

namespace SelsaRo.U8.Report.Designer
{
    /// <summary>
    /// MainForm 的摘要说明。
    /// </summary>
    public class MainForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Report code supplied through the parameterised constructor. It stays empty when the
        /// parameterless constructor is used, and that path never loads a template tree.
        /// </summary>
        string ReportCode = String.Empty;
        /// <summary>
        /// Data source passed to OpenDesigner when a tree node is selected. In voucher mode it
        /// keeps the value given to the constructor. In print mode med_AfterTemplateSelected
        /// overwrites it from the selected row's "datasource" column before each open.
        /// </summary>
        string sDataSource = String.Empty;
        
        //是否打印模版
        private Boolean bPrintTemplate=false;
        /// <summary>
        /// Guid of the template most recently opened by OpenDesigner, stored as a string.
        /// OnFormatAutoLayout hands it to the mediator's autoLayout overload. It stays empty until
        /// the first template opens.
        /// </summary>
        string ViewGuid = string.Empty;
        /// <summary>
        /// True for voucher display templates and false for print templates. InitMainForm assigns
        /// it first and sets bPrintTemplate to its negation, because the toolbox, CreateMenus, the
        /// toolbar visibility and SetHelp all read it later. The parameterless constructor sets it
        /// to false and leaves bPrintTemplate false as well, so both flags are false on that path.
        /// </summary>
        bool bVoucher = true;

        #region 窗体的声明
        private System.Windows.Forms.StatusBar statusBar;
        private System.Windows.Forms.ToolBar toolBar;
        /// <summary>
        /// Left unassigned here because the ToolBoxForm constructor takes the voucher flag. Every
        /// constructor assigns it before calling Init, which registers its group panel with the
        /// mediator.
        /// </summary>
        private ToolBoxForm m_toolbox;
        /// <summary>
        /// The docked panels are created once with the form and reused for every template. Later
        /// code shows them again through the dock manager instead of creating new ones, and Init
        /// ties their VisibleChanged events to the View menu checkmarks.
        /// </summary>
        private PropertyForm m_property = new PropertyForm();
        private OutPutForm m_errorInfo = new OutPutForm();
        private TemplateTree m_template = new TemplateTree();
        private ScriptForm m_script = new ScriptForm();
        private ImageList imageList;
        private ToolBarButton tlbSeparator;
        private ToolBarButton tlbRun;
        private ToolBarButton tlbUndo;
        private SelsaRo.U8.Report.WindowFrameWork.DockManager dockManager;
        private SelsaRo.U8.Report.CommonServer.Mediator med;
        private System.Windows.Forms.ToolBarButton tlbRefresh;
        private ToolBarButton tlbSave;
        private System.Windows.Forms.ImageList imageList1;
        /// <summary>
        /// The CanvasForm most recently passed to initCanvas. The refresh and delete paths call
        /// Close on it, and canvas_MouseUp uses its handle to turn click positions into screen
        /// coordinates.
        /// </summary>
        private CanvasForm canvas;
        private IContainer components;
        private OpenFileDialog openFile;
        private ToolBar toolBar1;
        private HelpProvider helpProvider1;
        private ImageList imageList2;
        private ToolBarButton LeftBorder;
        private ToolBarButton TopBorder;
        private ToolBarButton RightBorder;
        private ToolBarButton BottomBorder;
        private ToolBarButton AllBorder;
        private ToolBarButton NoneBorder;
        private ToolBarButton toolBarButton1;
        private ToolBarButton HerizontalJoin;
        private ToolBarButton VerticalJoin;
        private ToolBarButton toolBarButton2;
        private ToolBarButton HerizontalTopAlign;
        private ToolBarButton VerticalLeftAlign;
        private ToolBarButton SameWidth;
        private ToolBarButton SameHeight;
        private ToolBarButton toolBarButton3;
        private SaveFileDialog saveFile;
        private ToolBarButton tlbCopy;
        private ToolBarButton tlbPaste;
        private ToolBarButton toolBarButton4;
        private ToolBarButton autoText;
        private ToolBarButton autoLayout;
        private ToolBarButton tlbDelete;
        private ToolBarButton tlbPreview;
        private ToolBarButton autoHeaderStyle;
        private ToolBarButton toolBarButton5;
        private ToolBarButton tlbClearLineFlag;
        private ToolBarButton tlbSyncText;
        private ToolBarButton tlbSaveAs;
        private ToolBarButton HerizontalBottomAlign;
        private ToolBarButton VerticalRightAlign;
        private ToolBarButton SameSize;
        /// <summary>
        /// Built at run time from icon files by CreateImageAndBindToolbar. Both toolbars are
        /// switched to this list, so every ImageKey set on a button must match a key added there.
        /// </summary>
        private ImageList images;
        #endregion

        #region 菜单项
        /// <summary>
        /// The menu bar and all of its commands are field initialisers, so their captions are read
        /// from ResourceHelper when the form object is allocated, before any constructor body runs.
        /// The "(&amp;X)" suffixes supply access keys, and each "-" command becomes a separator.
        /// </summary>
        private SelsaRo.U8.Report.Menu.MenuControl topMenu = new SelsaRo.U8.Report.Menu.MenuControl();
        private SelsaRo.U8.Report.Menu.MenuCommand topFile = new SelsaRo.U8.Report.Menu.MenuCommand(ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.Designer.File") + "(&F)");
        private SelsaRo.U8.Report.Menu.MenuCommand topEdit = new SelsaRo.U8.Report.Menu.MenuCommand(ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.Designer.Edit") + "(&E)");
        private SelsaRo.U8.Report.Menu.MenuCommand topView = new SelsaRo.U8.Report.Menu.MenuCommand(ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.Designer.View") + "(&V)");
        private SelsaRo.U8.Report.Menu.MenuCommand topTool = new SelsaRo.U8.Report.Menu.MenuCommand(ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.Designer.Tool") + "(&T)");
        private SelsaRo.U8.Report.Menu.MenuCommand topFormat = new SelsaRo.U8.Report.Menu.MenuCommand(ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.Designer.Format") + "(&O)");
        private SelsaRo.U8.Report.Menu.MenuCommand topWindow = new SelsaRo.U8.Report.Menu.MenuCommand(ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.Designer.Window") + "(&W)");
        private SelsaRo.U8.Report.Menu.MenuCommand topHelp = new SelsaRo.U8.Report.Menu.MenuCommand(ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.Designer.Help") + "(&H)");

        private SelsaRo.U8.Report.Menu.MenuCommand FileNew = new SelsaRo.U8.Report.Menu.MenuCommand(ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.Designer.New") + "(&N)", Shortcut.CtrlN);
        private SelsaRo.U8.Report.Menu.MenuCommand FileModifyName = new SelsaRo.U8.Report.Menu.MenuCommand(ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.Designer.ModifyName") + "(&M)");
        private SelsaRo.U8.Report.Menu.MenuCommand FileSep1 = new SelsaRo.U8.Report.Menu.MenuCommand("-");
        private SelsaRo.U8.Report.Menu.MenuCommand FileSave = new SelsaRo.U8.Report.Menu.MenuCommand(ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.Designer.Save"), Shortcut.CtrlS);
        private SelsaRo.U8.Report.Menu.MenuCommand FileSaveAs = new SelsaRo.U8.Report.Menu.MenuCommand(ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.Designer.SaveAs") + "(&A)");
        private SelsaRo.U8.Report.Menu.MenuCommand FileSep2 = new SelsaRo.U8.Report.Menu.MenuCommand("-");        
        private SelsaRo.U8.Report.Menu.MenuCommand FileDelete = new SelsaRo.U8.Report.Menu.MenuCommand(ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.Designer.DeleteTemplate") + "(&D)");
        private SelsaRo.U8.Report.Menu.MenuCommand FileSep3  = new SelsaRo.U8.Report.Menu.MenuCommand("-"); 
        private SelsaRo.U8.Report.Menu.MenuCommand FileSetDefault = new SelsaRo.U8.Report.Menu.MenuCommand(ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.Designer.SetDefault") + "(&T)");
        private SelsaRo.U8.Report.Menu.MenuCommand FileSep4 = new SelsaRo.U8.Report.Menu.MenuCommand("-");
        private SelsaRo.U8.Report.Menu.MenuCommand FileExit = new SelsaRo.U8.Report.Menu.MenuCommand(ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.Designer.Exit"));
        private SelsaRo.U8.Report.Menu.MenuCommand FileSep5  = new SelsaRo.U8.Report.Menu.MenuCommand("-");   
        private SelsaRo.U8.Report.Menu.MenuCommand FilePreview = new SelsaRo.U8.Report.Menu.MenuCommand(ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.Designer.Preview") + "(&P)");

        private SelsaRo.U8.Report.Menu.MenuCommand EditUndo = new SelsaRo.U8.Report.Menu.MenuCommand(ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.Designer.Undo"), Shortcut.CtrlZ);
        private SelsaRo.U8.Report.Menu.MenuCommand EditSep1 = new SelsaRo.U8.Report.Menu.MenuCommand("-");        
        private SelsaRo.U8.Report.Menu.MenuCommand EditDel = new SelsaRo.U8.Report.Menu.MenuCommand(ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.Designer.Delete") + "(&D)");
        private SelsaRo.U8.Report.Menu.MenuCommand EditSep2 = new SelsaRo.U8.Report.Menu.MenuCommand("-");        
        private SelsaRo.U8.Report.Menu.MenuCommand EditSelectAll = new SelsaRo.U8.Report.Menu.MenuCommand(ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.Designer.SelectAll"), Shortcut.CtrlA);
        private SelsaRo.U8.Report.Menu.MenuCommand EditSep3 = new SelsaRo.U8.Report.Menu.MenuCommand("-");        
        private SelsaRo.U8.Report.Menu.MenuCommand EditHeaderItem = new SelsaRo.U8.Report.Menu.MenuCommand(ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.Designer.HeaderItem"), Shortcut.F6);
        private SelsaRo.U8.Report.Menu.MenuCommand EditDetailItem = new SelsaRo.U8.Report.Menu.MenuCommand(ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.Designer.DetailItem"), Shortcut.F7);
        private SelsaRo.U8.Report.Menu.MenuCommand EditSep4 = new SelsaRo.U8.Report.Menu.MenuCommand("-");        
        private SelsaRo.U8.Report.Menu.MenuCommand EditAttribute = new SelsaRo.U8.Report.Menu.MenuCommand(ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.Designer.Attribute"), Shortcut.F4);
        private SelsaRo.U8.Report.Menu.MenuCommand ViewTemplate = new SelsaRo.U8.Report.Menu.MenuCommand(ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.Designer.Template") + "(&V)");
        private SelsaRo.U8.Report.Menu.MenuCommand ViewToolBox = new SelsaRo.U8.Report.Menu.MenuCommand(ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.Designer.ToolBox") + "(&T)");
        private SelsaRo.U8.Report.Menu.MenuCommand ViewProperty = new SelsaRo.U8.Report.Menu.MenuCommand(ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.Designer.Property") + "(&P)");
        private SelsaRo.U8.Report.Menu.MenuCommand ViewErrorInfo = new SelsaRo.U8.Report.Menu.MenuCommand(ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.Designer.Error") + "(&E)");
        private SelsaRo.U8.Report.Menu.MenuCommand FormatAlign = new SelsaRo.U8.Report.Menu.MenuCommand(ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.Designer.FormatAlign"));
        private SelsaRo.U8.Report.Menu.MenuCommand FormatSize = new SelsaRo.U8.Report.Menu.MenuCommand(ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.Designer.FormatSize"));
        private SelsaRo.U8.Report.Menu.MenuCommand FormatPosition = new SelsaRo.U8.Report.Menu.MenuCommand(ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.Designer.FormatPosition"));
        private SelsaRo.U8.Report.Menu.MenuCommand FormatSep1 = new SelsaRo.U8.Report.Menu.MenuCommand("-");        
        private SelsaRo.U8.Report.Menu.MenuCommand FormatAutoLayout = new SelsaRo.U8.Report.Menu.MenuCommand(ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.Designer.FormatAutoLayout"));
        private SelsaRo.U8.Report.Menu.MenuCommand FormatAutoIndex = new SelsaRo.U8.Report.Menu.MenuCommand(ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.Designer.FormatAutoIndex"));
        private SelsaRo.U8.Report.Menu.MenuCommand AlignByRight = new SelsaRo.U8.Report.Menu.MenuCommand(ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.Designer.AlignByRight"));
        private SelsaRo.U8.Report.Menu.MenuCommand AlignByLeft = new SelsaRo.U8.Report.Menu.MenuCommand(ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.Designer.AlignByLeft"));
        private SelsaRo.U8.Report.Menu.MenuCommand AlignSep1 = new SelsaRo.U8.Report.Menu.MenuCommand("-");        
        private SelsaRo.U8.Report.Menu.MenuCommand AlignByTop = new SelsaRo.U8.Report.Menu.MenuCommand(ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.Designer.AlignByTop"));
        private SelsaRo.U8.Report.Menu.MenuCommand AlignByBottom = new SelsaRo.U8.Report.Menu.MenuCommand(ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.Designer.AlignByBottom"));
        private SelsaRo.U8.Report.Menu.MenuCommand SizeSameWidth = new SelsaRo.U8.Report.Menu.MenuCommand(ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.Designer.SameWidth"));
        private SelsaRo.U8.Report.Menu.MenuCommand SizeSameHeight = new SelsaRo.U8.Report.Menu.MenuCommand(ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.Designer.SameHeight"));
        private SelsaRo.U8.Report.Menu.MenuCommand SizeSameBoth = new SelsaRo.U8.Report.Menu.MenuCommand(ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.Designer.SameBoth"));
        private SelsaRo.U8.Report.Menu.MenuCommand ToolScript = new SelsaRo.U8.Report.Menu.MenuCommand(ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.Designer.Script"));
        private SelsaRo.U8.Report.Menu.MenuCommand CloseAllWindow = new SelsaRo.U8.Report.Menu.MenuCommand(ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.Designer.CloseAll"));
        private SelsaRo.U8.Report.Menu.MenuCommand HelpWin = new SelsaRo.U8.Report.Menu.MenuCommand(ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.Designer.Help") + "(&H)");
        #endregion
        /// <summary>
        /// When true, CanvasClose moves the template tree selection to the parent of the node that
        /// was selected before the template closed. OpenDesigner and OnDeleteTemplate set it to
        /// false around their own closes and restore it in finally blocks, so opening or deleting a
        /// template does not move the tree selection.
        /// </summary>
        private bool m_bMoveToParent = true;
        /// <summary>
        /// The parameterless constructor runs without the mode-specific setup in InitMainForm: the
        /// toolbox gets false, no template tree is loaded and no window captions are set. The order
        /// matters. InitializeComponent creates the buttons that CreateImageAndBindToolbar binds,
        /// and the toolbox must exist before Init registers it.
        /// </summary>
        public MainForm()
        {
            bVoucher = false;
            InitializeComponent();
            CreateImageAndBindToolbar();
            m_toolbox = new ToolBoxForm(false);
            CreateMenus();
            Init();
            // Set after Init because the tooltip comes from resources and is not part of the
            // designer-generated layout.
            autoLayout.ToolTipText = ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.Designer.AutoBodyStyle");
            SetHelp();
        }

        /// <summary>
        /// Points the F1 help provider at the system's help URL and picks a keyword by mode, one
        /// for voucher display templates and another for print templates. Each constructor calls it
        /// last because it reads bVoucher, which InitMainForm sets.
        /// </summary>
        private void SetHelp()
        {
            helpProvider1.HelpNamespace = SelsaRo.U8.Ex.ResourceServer.Helper.GetHelpURL(IDataDictionary.SystemID);
            helpProvider1.SetHelpNavigator(this, HelpNavigator.KeywordIndex);

            if (bVoucher == true)
            {
                helpProvider1.SetHelpKeyword(this, "单证显示模板定义"); 
            }
            else
            {
                helpProvider1.SetHelpKeyword(this, "单证打印模板定义"); 
            }
            helpProvider1.SetShowHelp(this, true);
        }

        /// <summary>
        /// Both mode constructors go through InitMainForm. The single-argument form passes an empty
        /// report code and data source, so the tree load receives an empty code.
        /// </summary>
        public MainForm(bool bVoucher, string reportcode, string datasource)
        {
            InitMainForm(bVoucher, reportcode, datasource);
            SetHelp();
        }
        public MainForm(bool bVoucher)
        {
            InitMainForm(bVoucher, "", "");
            SetHelp();
        }
        void AutoAddTemplate()
        {
        }
        void ShowDefaultTemplate()
        {
        }
        /// <summary>
        /// Shared setup for the mode constructors. The order carries dependencies: the flag before
        /// anything that reads it, the designer controls before icon binding, the toolbox before
        /// Init registers it, the menus after the flag because they vary by mode, and Init before
        /// LoadTemplateTree because Init creates the mediator.
        /// </summary>
        void InitMainForm(bool bvoucher,string reportcode,string datasource)
        {
            bVoucher = bvoucher;
            InitializeComponent();
            CreateImageAndBindToolbar();
            bPrintTemplate = !bVoucher;
            ReportCode = reportcode;
            sDataSource = datasource;
            m_toolbox = new ToolBoxForm(bVoucher);
            CreateMenus();
            Init();
            // Voucher templates get no preview, auto-text or clear-line-flag toolbar buttons. The
            // auto-header-style button is hidden in both modes.
            if (bVoucher == true)
            {
                tlbPreview.Visible = false;
                autoText.Visible = false;
                tlbClearLineFlag.Visible = false;
            }
            autoHeaderStyle.Visible = false;
            // Fills the template tree for this report code. Passing bPrintTemplate selects the
            // print-template layout, and topFile_PopupStart and setFileMenuState treat that tree
            // as one level deeper.
            med.LoadTemplateTree(reportcode, bPrintTemplate, string.Empty);
            // Captions of the template panel and of the main window also follow the mode.
            if (bVoucher == true)
            {
                m_template.Text = ResourceHelper.GetString("SelsaRo.U8.Resource.Template.Show");
                this.Text = ResourceHelper.GetString("SelsaRo.U8.Resource.Designer.Show");
            }
            else
            {
                m_template.Text = ResourceHelper.GetString("SelsaRo.U8.Resource.Template.Print");
                this.Text = ResourceHelper.GetString("SelsaRo.U8.Resource.Designer.Print");
            }
        }

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // When disposing explicitly, disposes the component container created in
            // InitializeComponent, which holds the image lists built with it, then lets Form
            // release the rest.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.statusBar = new System.Windows.Forms.StatusBar();
            this.toolBar = new System.Windows.Forms.ToolBar();
            this.tlbCopy = new System.Windows.Forms.ToolBarButton();
            this.tlbPaste = new System.Windows.Forms.ToolBarButton();
            this.tlbDelete = new System.Windows.Forms.ToolBarButton();
            this.tlbUndo = new System.Windows.Forms.ToolBarButton();
            this.tlbSeparator = new System.Windows.Forms.ToolBarButton();
            this.tlbPreview = new System.Windows.Forms.ToolBarButton();
            this.tlbRun = new System.Windows.Forms.ToolBarButton();
            this.tlbSave = new System.Windows.Forms.ToolBarButton();
            this.tlbSaveAs = new System.Windows.Forms.ToolBarButton();
            this.tlbRefresh = new System.Windows.Forms.ToolBarButton();
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.dockManager = new SelsaRo.U8.Report.WindowFrameWork.DockManager();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.openFile = new System.Windows.Forms.OpenFileDialog();
            this.saveFile = new System.Windows.Forms.SaveFileDialog();
            this.toolBar1 = new System.Windows.Forms.ToolBar();
            this.LeftBorder = new System.Windows.Forms.ToolBarButton();
            this.TopBorder = new System.Windows.Forms.ToolBarButton();
            this.RightBorder = new System.Windows.Forms.ToolBarButton();
            this.BottomBorder = new System.Windows.Forms.ToolBarButton();
            this.AllBorder = new System.Windows.Forms.ToolBarButton();
            this.NoneBorder = new System.Windows.Forms.ToolBarButton();
            this.toolBarButton1 = new System.Windows.Forms.ToolBarButton();
            this.HerizontalJoin = new System.Windows.Forms.ToolBarButton();
            this.VerticalJoin = new System.Windows.Forms.ToolBarButton();
            this.toolBarButton2 = new System.Windows.Forms.ToolBarButton();
            this.HerizontalTopAlign = new System.Windows.Forms.ToolBarButton();
            this.HerizontalBottomAlign = new System.Windows.Forms.ToolBarButton();
            this.VerticalLeftAlign = new System.Windows.Forms.ToolBarButton();
            this.VerticalRightAlign = new System.Windows.Forms.ToolBarButton();
            this.toolBarButton3 = new System.Windows.Forms.ToolBarButton();
            this.SameWidth = new System.Windows.Forms.ToolBarButton();
            this.SameHeight = new System.Windows.Forms.ToolBarButton();
            this.SameSize = new System.Windows.Forms.ToolBarButton();
            this.toolBarButton5 = new System.Windows.Forms.ToolBarButton();
            this.tlbClearLineFlag = new System.Windows.Forms.ToolBarButton();
            this.tlbSyncText = new System.Windows.Forms.ToolBarButton();
            this.toolBarButton4 = new System.Windows.Forms.ToolBarButton();
            this.autoText = new System.Windows.Forms.ToolBarButton();
            this.autoLayout = new System.Windows.Forms.ToolBarButton();
            this.autoHeaderStyle = new System.Windows.Forms.ToolBarButton();
            this.imageList2 = new System.Windows.Forms.ImageList(this.components);
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            this.SuspendLayout();
            // 
            // statusBar
            // 
            resources.ApplyResources(this.statusBar, "statusBar");
            this.helpProvider1.SetHelpNavigator(this.statusBar, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("statusBar.HelpNavigator"))));
            this.statusBar.Name = "statusBar";
            this.helpProvider1.SetShowHelp(this.statusBar, ((bool)(resources.GetObject("statusBar.ShowHelp"))));
            this.statusBar.ShowPanels = true;
            // 
            // toolBar
            // 
            resources.ApplyResources(this.toolBar, "toolBar");
            this.toolBar.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
            this.tlbCopy,
            this.tlbPaste,
            this.tlbDelete,
            this.tlbUndo,
            this.tlbSeparator,
            this.tlbPreview,
            this.tlbRun,
            this.tlbSave,
            this.tlbSaveAs,
            this.tlbRefresh});
            this.helpProvider1.SetHelpNavigator(this.toolBar, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("toolBar.HelpNavigator"))));
            this.toolBar.ImageList = this.imageList;
            this.toolBar.Name = "toolBar";
            this.helpProvider1.SetShowHelp(this.toolBar, ((bool)(resources.GetObject("toolBar.ShowHelp"))));
            this.toolBar.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.toolBar_ButtonClick);
            // 
            // tlbCopy
            // 
            resources.ApplyResources(this.tlbCopy, "tlbCopy");
            this.tlbCopy.Name = "tlbCopy";
            this.tlbCopy.Tag = "tlbCopy";
            // 
            // tlbPaste
            // 
            resources.ApplyResources(this.tlbPaste, "tlbPaste");
            this.tlbPaste.Name = "tlbPaste";
            this.tlbPaste.Tag = "tlbPaste";
            // 
            // tlbDelete
            // 
            resources.ApplyResources(this.tlbDelete, "tlbDelete");
            this.tlbDelete.Name = "tlbDelete";
            this.tlbDelete.Tag = "tlbDelete";
            // 
            // tlbUndo
            // 
            resources.ApplyResources(this.tlbUndo, "tlbUndo");
            this.tlbUndo.Name = "tlbUndo";
            this.tlbUndo.Tag = "tlbUndo";
            // 
            // tlbSeparator
            // 
            resources.ApplyResources(this.tlbSeparator, "tlbSeparator");
            this.tlbSeparator.Name = "tlbSeparator";
            this.tlbSeparator.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
            // 
            // tlbPreview
            // 
            resources.ApplyResources(this.tlbPreview, "tlbPreview");
            this.tlbPreview.Name = "tlbPreview";
            this.tlbPreview.Tag = "tlbPreview";
            // 
            // tlbRun
            // 
            resources.ApplyResources(this.tlbRun, "tlbRun");
            this.tlbRun.Name = "tlbRun";
            this.tlbRun.Tag = "tlbRun";
            // 
            // tlbSave
            // 
            resources.ApplyResources(this.tlbSave, "tlbSave");
            this.tlbSave.Name = "tlbSave";
            this.tlbSave.Tag = "tlbSave";
            // 
            // tlbSaveAs
            // 
            resources.ApplyResources(this.tlbSaveAs, "tlbSaveAs");
            this.tlbSaveAs.Name = "tlbSaveAs";
            this.tlbSaveAs.Tag = "tlbSaveAs";
            // 
            // tlbRefresh
            // 
            resources.ApplyResources(this.tlbRefresh, "tlbRefresh");
            this.tlbRefresh.Name = "tlbRefresh";
            this.tlbRefresh.Tag = "tlbRefresh";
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
            this.imageList.Images.SetKeyName(10, "");
            this.imageList.Images.SetKeyName(11, "");
            this.imageList.Images.SetKeyName(12, "");
            this.imageList.Images.SetKeyName(13, "");
            this.imageList.Images.SetKeyName(14, "");
            this.imageList.Images.SetKeyName(15, "");
            this.imageList.Images.SetKeyName(16, "");
            this.imageList.Images.SetKeyName(17, "");
            // 
            // dockManager
            // 
            this.dockManager.ActiveAutoHideContent = null;
            resources.ApplyResources(this.dockManager, "dockManager");
            this.helpProvider1.SetHelpNavigator(this.dockManager, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("dockManager.HelpNavigator"))));
            this.dockManager.Name = "dockManager";
            this.helpProvider1.SetShowHelp(this.dockManager, ((bool)(resources.GetObject("dockManager.ShowHelp"))));
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.White;
            this.imageList1.Images.SetKeyName(0, "");
            // 
            // openFile
            // 
            resources.ApplyResources(this.openFile, "openFile");
            // 
            // saveFile
            // 
            resources.ApplyResources(this.saveFile, "saveFile");
            // 
            // toolBar1
            // 
            resources.ApplyResources(this.toolBar1, "toolBar1");
            this.toolBar1.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
            this.LeftBorder,
            this.TopBorder,
            this.RightBorder,
            this.BottomBorder,
            this.AllBorder,
            this.NoneBorder,
            this.toolBarButton1,
            this.HerizontalJoin,
            this.VerticalJoin,
            this.toolBarButton2,
            this.HerizontalTopAlign,
            this.HerizontalBottomAlign,
            this.VerticalLeftAlign,
            this.VerticalRightAlign,
            this.toolBarButton3,
            this.SameWidth,
            this.SameHeight,
            this.SameSize,
            this.toolBarButton5,
            this.tlbClearLineFlag,
            this.tlbSyncText,
            this.toolBarButton4,
            this.autoText,
            this.autoLayout,
            this.autoHeaderStyle});
            this.helpProvider1.SetHelpNavigator(this.toolBar1, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("toolBar1.HelpNavigator"))));
            this.toolBar1.ImageList = this.imageList2;
            this.toolBar1.Name = "toolBar1";
            this.helpProvider1.SetShowHelp(this.toolBar1, ((bool)(resources.GetObject("toolBar1.ShowHelp"))));
            this.toolBar1.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.toolBar1_ButtonClick);
            // 
            // LeftBorder
            // 
            resources.ApplyResources(this.LeftBorder, "LeftBorder");
            this.LeftBorder.Name = "LeftBorder";
            this.LeftBorder.Tag = "LeftBorder";
            // 
            // TopBorder
            // 
            resources.ApplyResources(this.TopBorder, "TopBorder");
            this.TopBorder.Name = "TopBorder";
            this.TopBorder.Tag = "TopBorder";
            // 
            // RightBorder
            // 
            resources.ApplyResources(this.RightBorder, "RightBorder");
            this.RightBorder.Name = "RightBorder";
            this.RightBorder.Tag = "RightBorder";
            // 
            // BottomBorder
            // 
            resources.ApplyResources(this.BottomBorder, "BottomBorder");
            this.BottomBorder.Name = "BottomBorder";
            this.BottomBorder.Tag = "BottomBorder";
            // 
            // AllBorder
            // 
            resources.ApplyResources(this.AllBorder, "AllBorder");
            this.AllBorder.Name = "AllBorder";
            this.AllBorder.Tag = "AllBorder";
            // 
            // NoneBorder
            // 
            resources.ApplyResources(this.NoneBorder, "NoneBorder");
            this.NoneBorder.Name = "NoneBorder";
            this.NoneBorder.Tag = "NoneBorder";
            // 
            // toolBarButton1
            // 
            resources.ApplyResources(this.toolBarButton1, "toolBarButton1");
            this.toolBarButton1.Name = "toolBarButton1";
            this.toolBarButton1.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
            // 
            // HerizontalJoin
            // 
            resources.ApplyResources(this.HerizontalJoin, "HerizontalJoin");
            this.HerizontalJoin.Name = "HerizontalJoin";
            this.HerizontalJoin.Tag = "HerizontalJoin";
            // 
            // VerticalJoin
            // 
            resources.ApplyResources(this.VerticalJoin, "VerticalJoin");
            this.VerticalJoin.Name = "VerticalJoin";
            this.VerticalJoin.Tag = "VerticalJoin";
            // 
            // toolBarButton2
            // 
            resources.ApplyResources(this.toolBarButton2, "toolBarButton2");
            this.toolBarButton2.Name = "toolBarButton2";
            this.toolBarButton2.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
            // 
            // HerizontalTopAlign
            // 
            resources.ApplyResources(this.HerizontalTopAlign, "HerizontalTopAlign");
            this.HerizontalTopAlign.Name = "HerizontalTopAlign";
            this.HerizontalTopAlign.Tag = "HerizontalTopAlign";
            // 
            // HerizontalBottomAlign
            // 
            resources.ApplyResources(this.HerizontalBottomAlign, "HerizontalBottomAlign");
            this.HerizontalBottomAlign.Name = "HerizontalBottomAlign";
            this.HerizontalBottomAlign.Tag = "HerizontalBottomAlign";
            // 
            // VerticalLeftAlign
            // 
            resources.ApplyResources(this.VerticalLeftAlign, "VerticalLeftAlign");
            this.VerticalLeftAlign.Name = "VerticalLeftAlign";
            this.VerticalLeftAlign.Tag = "VerticalLeftAlign";
            // 
            // VerticalRightAlign
            // 
            resources.ApplyResources(this.VerticalRightAlign, "VerticalRightAlign");
            this.VerticalRightAlign.Name = "VerticalRightAlign";
            this.VerticalRightAlign.Tag = "VerticalRightAlign";
            // 
            // toolBarButton3
            // 
            resources.ApplyResources(this.toolBarButton3, "toolBarButton3");
            this.toolBarButton3.Name = "toolBarButton3";
            this.toolBarButton3.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
            // 
            // SameWidth
            // 
            resources.ApplyResources(this.SameWidth, "SameWidth");
            this.SameWidth.Name = "SameWidth";
            this.SameWidth.Tag = "SameWidth";
            // 
            // SameHeight
            // 
            resources.ApplyResources(this.SameHeight, "SameHeight");
            this.SameHeight.Name = "SameHeight";
            this.SameHeight.Tag = "SameHeight";
            // 
            // SameSize
            // 
            resources.ApplyResources(this.SameSize, "SameSize");
            this.SameSize.Name = "SameSize";
            this.SameSize.Tag = "SameSize";
            // 
            // toolBarButton5
            // 
            resources.ApplyResources(this.toolBarButton5, "toolBarButton5");
            this.toolBarButton5.Name = "toolBarButton5";
            this.toolBarButton5.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
            // 
            // tlbClearLineFlag
            // 
            resources.ApplyResources(this.tlbClearLineFlag, "tlbClearLineFlag");
            this.tlbClearLineFlag.Name = "tlbClearLineFlag";
            this.tlbClearLineFlag.Tag = "ClearLineFlag";
            // 
            // tlbSyncText
            // 
            resources.ApplyResources(this.tlbSyncText, "tlbSyncText");
            this.tlbSyncText.Name = "tlbSyncText";
            this.tlbSyncText.Tag = "tlbSyncText";
            // 
            // toolBarButton4
            // 
            resources.ApplyResources(this.toolBarButton4, "toolBarButton4");
            this.toolBarButton4.Name = "toolBarButton4";
            this.toolBarButton4.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
            this.toolBarButton4.Tag = "tlb";
            // 
            // autoText
            // 
            resources.ApplyResources(this.autoText, "autoText");
            this.autoText.Name = "autoText";
            this.autoText.Tag = "autoText";
            // 
            // autoLayout
            // 
            resources.ApplyResources(this.autoLayout, "autoLayout");
            this.autoLayout.Name = "autoLayout";
            this.autoLayout.Tag = "autoLayout";
            // 
            // autoHeaderStyle
            // 
            resources.ApplyResources(this.autoHeaderStyle, "autoHeaderStyle");
            this.autoHeaderStyle.Name = "autoHeaderStyle";
            this.autoHeaderStyle.Tag = "autoHeaderStyle";
            // 
            // imageList2
            // 
            this.imageList2.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList2.ImageStream")));
            this.imageList2.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList2.Images.SetKeyName(0, "");
            this.imageList2.Images.SetKeyName(1, "");
            this.imageList2.Images.SetKeyName(2, "");
            this.imageList2.Images.SetKeyName(3, "");
            this.imageList2.Images.SetKeyName(4, "");
            this.imageList2.Images.SetKeyName(5, "");
            this.imageList2.Images.SetKeyName(6, "");
            this.imageList2.Images.SetKeyName(7, "");
            this.imageList2.Images.SetKeyName(8, "");
            this.imageList2.Images.SetKeyName(9, "");
            this.imageList2.Images.SetKeyName(10, "");
            this.imageList2.Images.SetKeyName(11, "");
            this.imageList2.Images.SetKeyName(12, "");
            this.imageList2.Images.SetKeyName(13, "");
            this.imageList2.Images.SetKeyName(14, "");
            this.imageList2.Images.SetKeyName(15, "");
            this.imageList2.Images.SetKeyName(16, "");
            // 
            // helpProvider1
            // 
            this.helpProvider1.HelpNamespace = null;
            // 
            // MainForm
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.dockManager);
            this.Controls.Add(this.toolBar);
            this.Controls.Add(this.toolBar1);
            this.Controls.Add(this.statusBar);
            this.helpProvider1.SetHelpKeyword(this, resources.GetString("$this.HelpKeyword"));
            this.helpProvider1.SetHelpNavigator(this, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("$this.HelpNavigator"))));
            this.IsMdiContainer = true;
            this.Name = "MainForm";
            this.helpProvider1.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Shown += new System.EventHandler(this.MainForm_Shown);
            this.Resize += new System.EventHandler(this.MainForm_Resize);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        /// <summary>
        /// Replaces the designer images with .ico files read from the CKGL\icon folder under the
        /// install path. Each Icon constructor opens a file, so a missing or unreadable icon throws
        /// and the form's constructor fails. Images are added under names so that buttons can refer
        /// to them by ImageKey instead of by position.
        /// </summary>
        private void CreateImageAndBindToolbar()
        {
            string path = InstallInformation.GetInstallPath()+"\\CKGL\\icon\\";

            images = new ImageList();
            System.Drawing.Size s = new Size(16, 16);
            images.Images.Add("AlignLeft", new Icon(path + "LeftAlign.ico"));   
            images.Images.Add("AlignRight", new Icon(path + "RightAlign.ico"));   
            images.Images.Add("AlignTop", new Icon(path + "UpAlign.ico"));       
            images.Images.Add("AlignBottom", new Icon(path + "DownAlign.ico"));   
            images.Images.Add("BorderBottom", new Icon(path + "BottomBorder.ico"));  
            images.Images.Add("BorderLeft", new Icon(path + "LeftBorder.ico"));  
            images.Images.Add("BorderRight", new Icon(path + "RightBorder.ico"));      
            images.Images.Add("BorderTop", new Icon(path + "UpBorder.ico"));		
            images.Images.Add("BorderNone", new Icon(path + "NoBorder.ico"));		
            images.Images.Add("BorderAll", new Icon(path + "AllBorder.ico"));
            images.Images.Add("SizeHeight", new Icon(path + "SameHeight.ico"));
            images.Images.Add("SizeWidth", new Icon(path + "SameWidth.ico"));
            images.Images.Add("SizeSame", new Icon(path + "SameSize.ico"));
            images.Images.Add("VerticalJoin", new Icon(path + "UpDownAlign.ico"));
            images.Images.Add("HorizontalJoin", new Icon(path + "LeftRightAlign.ico"));
            images.Images.Add("Copy", new Icon(path + "Copy.ico"));
            images.Images.Add("Past", new Icon(path + "Paste.ico"));
            images.Images.Add("Delete", new Icon(path + "Delete.ico"));
            images.Images.Add("Undo", new Icon(path + "Undo.ico"));         
            images.Images.Add("Compile", new Icon(path + "run.ico"));       
            images.Images.Add("Save", new Icon(path + "save.ico"));            
            images.Images.Add("SaveAs", new Icon(path + "saveall.ico"));         
            images.Images.Add("Refresh", new Icon(path + "Refresh.ico"));      
            images.Images.Add("Preview", new Icon(path + "Preview.ico"));      
            images.Images.Add("AutoProcude", new Icon(path + "AutoProcude.ico"));   
            images.Images.Add("RefreshCaption", new Icon(path + "RefreshCaption.ico"));
            images.Images.Add("ClearAllLineBeginer", new Icon(path + "ClearAll.ico"));
            images.Images.Add("CaptionAlignToText", new Icon(path + "CaptionAlignToText.ico"));
            images.Images.Add("GridAotoLayout", new Icon(path + "GridAotoLayout.ico"));
            images.Images.Add("FreeAutoLayout", new Icon(path + "FreeAutoLayout.ico"));


            // ImageKey is looked up in the toolbar's own ImageList, so both toolbars are pointed
            // at the same list before their keys are set. A key such as "Past" for paste has to
            // match the name added above character for character; otherwise the button shows no
            // image.
            toolBar1.ImageList = images;
            LeftBorder.ImageKey = "BorderLeft";   
            TopBorder.ImageKey = "BorderTop";    
            RightBorder.ImageKey = "BorderRight";   
            BottomBorder.ImageKey = "BorderBottom";  
            AllBorder.ImageKey = "BorderAll";	
            NoneBorder.ImageKey = "BorderNone";   
            HerizontalJoin.ImageKey = "HorizontalJoin";
            VerticalJoin.ImageKey = "VerticalJoin";
            HerizontalTopAlign.ImageKey = "AlignTop";
            HerizontalBottomAlign.ImageKey = "AlignBottom";
            VerticalLeftAlign.ImageKey = "AlignLeft";
            VerticalRightAlign.ImageKey = "AlignRight";
            SameWidth.ImageKey = "SizeWidth";
            SameHeight.ImageKey = "SizeHeight";
            SameSize.ImageKey = "SizeSame";
            tlbClearLineFlag.ImageKey = "ClearAllLineBeginer";
            tlbSyncText.ImageKey = "RefreshCaption";
            autoText.ImageKey = "CaptionAlignToText";
            autoLayout.ImageKey = "GridAotoLayout";
            autoHeaderStyle.ImageKey = "FreeAutoLayout";

            toolBar.ImageList = images;
            tlbCopy.ImageKey = "Copy";
            tlbPaste.ImageKey = "Past";
            tlbDelete.ImageKey = "Delete";
            tlbUndo.ImageKey = "Undo";
            tlbPreview.ImageKey = "Preview";
            tlbRun.ImageKey = "Compile";     
            tlbSave.ImageKey = "Save";       
            tlbSaveAs.ImageKey = "SaveAs";     
            tlbRefresh.ImageKey = "Refresh";    

            // The form takes the shared toolbar background colour, and both toolbars lose their
            // borders.
            BackColor = SelsaRo.U8.Ex.ResourceServer.SystemColor.ToolbarBackColor;
            toolBar.BorderStyle = BorderStyle.None;
            toolBar1.BorderStyle = BorderStyle.None;   
        }
        /// <summary>
        /// Creates the Mediator and hands it the actual controls of each panel (error list,
        /// property combo and grid, toolbox group panel, template tree). From then on the mediator
        /// works on those controls directly. The form subscribes to the mediator's tree events, to
        /// its own closing, and to each panel's visibility so the View and Tool menu checkmarks
        /// follow the panels.
        /// </summary>
        private void Init()
        {
            med = new Mediator();
            med.registerListView(m_errorInfo.lvwErrors);
            med.registerProperty(m_property.cmbProperty, m_property.propGrid);
            med.registerToolBox(m_toolbox.groupPanel);
            med.registerTreeView(m_template.tvTemplate);
            helpProvider1.HelpNamespace = SelsaRo.U8.Ex.ResourceServer.Helper.GetHelpURL(IDataDictionary.SystemID);     
            med.BeforeTemplateSelected += new BeforeTemplateTreeNodeSelectHandler(med_BeforeTemplateSelected);
            med.AfterTemplateSelected += new AfterTemplateTreeNodeSelectHandler(med_AfterTemplateSelected);
            med.TemplateTreeNodeMouseUp += new TemplateTreeNodeMouseUpHandler(med_TemplateTreeNodeMouseUp);
            this.FormClosing += new FormClosingEventHandler(MainForm_FormClosing); 
            m_template.FormClosing += new FormClosingEventHandler(m_template_FormClosing);
            m_template.VisibleChanged += new EventHandler(m_template_VisibleChanged);
            m_toolbox.VisibleChanged += new EventHandler(m_toolbox_VisibleChanged);
            m_errorInfo.VisibleChanged += new EventHandler(m_errorInfo_VisibleChanged);
            m_script.VisibleChanged += new EventHandler(m_script_VisibleChanged);
            m_property.VisibleChanged += new EventHandler(m_property_VisibleChanged);
            // Lets the mediator ask the form to bring up a panel by name.
            med.CheckPropertyForm += new CheckPropertyFormHandler(med_CheckPropertyForm);

        }

        /// <summary>
        /// Only "Attribute" has an effect: it opens the property panel in the same way the View
        /// menu does. Any other name is ignored.
        /// </summary>
        void med_CheckPropertyForm(string propertyName)
        {
            switch (propertyName)
            {
                case "Attribute"://命令Attribute
                    OnProperty(null, null);
                    break; 
            }
        }

        /// <summary>
        /// Keeps the View menu checkmark equal to the panel's visibility, so a panel hidden or
        /// shown by any route is reflected in the menu.
        /// </summary>
        void m_property_VisibleChanged(object sender, EventArgs e)
        {
            ViewProperty.Checked = m_property.Visible;
        }

        void m_script_VisibleChanged(object sender, EventArgs e)
        {
            ToolScript.Checked = m_script.Visible;
        }

        void m_errorInfo_VisibleChanged(object sender, EventArgs e)
        {
            ViewErrorInfo.Checked = m_errorInfo.Visible;
        }

        void m_toolbox_VisibleChanged(object sender, EventArgs e)
        {
            ViewToolBox.Checked = m_toolbox.Visible;
        }        

        void m_template_VisibleChanged(object sender, EventArgs e)
        {
            ViewTemplate.Checked = m_template.Visible;
        }

        /// <summary>
        /// When the template tree panel is closing, the main form is activated so focus goes back
        /// to the designer window.
        /// </summary>
        private void m_template_FormClosing(object sender, FormClosingEventArgs e)
        {
            this.Activate();
        }

        /// <summary>
        /// Closing the form goes through CanvasClose. Its return value is the cancel flag, so the
        /// form stays open when the user chooses to save and the save fails.
        /// </summary>
        private void MainForm_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            e.Cancel = CanvasClose();
        }
        
        /// <summary>
        /// Right-clicking the tree pops up the File menu commands. A null ViewRow means the clicked
        /// node carries no template row, so setFileMenuState(false) limits the menu to what makes
        /// sense on a grouping node. ClientToScreen converts the tree-relative mouse position
        /// because TrackPopup expects screen coordinates.
        /// </summary>
        void med_TemplateTreeNodeMouseUp(object sender, MouseEventArgs e, string ViewGuid, System.Data.DataRow ViewRow, string DataSource)
        {
            if (e.Button == MouseButtons.Right)
            {
                POINT pt;
                pt.x = e.X;
                pt.y = e.Y;
                User32.ClientToScreen((sender as TreeView).Handle, ref pt);
                if (ViewRow == null)
                {
                    setFileMenuState(false);
                }
                else
                {
                    setFileMenuState(true);
                }
                PopupMenu pop = ConvertMenuCommandToPopUp(this.topFile);
                pop.TrackPopup(new Point(pt.x, pt.y));
            }
        }
        void med_BeforeTemplateSelected(string ViewGuid, System.Data.DataRow ViewRow)
        {
        }
        /// <summary>
        /// Opens the selected template. An invalid Guid string, a missing datasource column or a
        /// failure inside OpenDesigner is shown as a warning. Because OpenDesigner closes the old
        /// documents before loading, a failure that happens during loading leaves the designer
        /// without a canvas.
        /// </summary>
        void med_AfterTemplateSelected(string ViewGuid, System.Data.DataRow ViewRow)
        {
            try
            {
                if (!bVoucher)//打印
                {
                    sDataSource = ViewRow["datasource"].ToString();
                }

                OpenDesigner(new Guid(ViewGuid), sDataSource);
            }
            catch (Exception e)
            {
                UFMessageBox.ShowMessage(e.Message, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        /// <summary>
        /// Returns the first open document whose caption equals text, or null when none does.
        /// Documents are matched by caption, so a document that is renamed is no longer found under
        /// its old name.
        /// </summary>
        private Content FindContent(string text)
        {
            Content[] list = dockManager.Documents;
            foreach (Content c in list)
            {
                if (c.Text == text)
                    return c;
            }
            return null;
        }
        private void dockManager_ActiveDocumentChanged(object sender, EventArgs e)
        {

        }

        private void dockManager_ContentAdded(object sender, ContentEventArgs e)
        {

        }

        /// <summary>
        /// Removing the script panel unregisters the script box from the mediator, so the next
        /// OnScript call registers it again.
        /// </summary>
        private void dockManager_ContentRemoved(object sender, ContentEventArgs e)
        {
            if (e.Content is ScriptForm)
            {
                med.unRegisterScriptBox();
            }
        }

        /// <summary>
        /// Maps a persisted type name to the single property or toolbox panel instance. Any other
        /// name gives null.
        /// </summary>
        private Content GetContentFromPersistString(string persistString)
        {
            if (persistString == typeof(PropertyForm).ToString())
                return m_property;
            else if (persistString == typeof(ToolBoxForm).ToString())
                return m_toolbox;
            return null;
        }

        private void MainForm_Load(object sender, System.EventArgs e)
        {

        }
        /// <summary>
        /// Offers to save the canvas, then closes every document. bFromParentClosing is set first
        /// so that CanvasClose, which runs through each canvas's Closing event, returns at once and
        /// does not ask a second time. Answering No closes without saving. A compile failure is
        /// turned into an exception, and the catch cancels the close.
        /// </summary>
        private void MainForm_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                bFromParentClosing = true;
                DialogResult dr;
                foreach (Content c in dockManager.Documents)
                {
                    if (c is CanvasForm)
                    {
                        // hasChanged is read from the mediator rather than from the canvas, so the
                        // first canvas found with no pending changes ends the prompting loop.
                        if (!med.hasChanged)
                            break;
                        dr = UFMessageBox.ShowMessage("SelsaRo.U8.Ex.Resource.SaveOrNot", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                        if (dr == DialogResult.Yes)
                        {
                            if (Compile())
                            {
                                med.SaveToDatabase();
                            }
                            else
                            {
                                throw new Exception(ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.CompileError"));
                            }
                        }
                    }
                }
                // Closing happens after the prompts, so every document closes once the save
                // question has been settled.
                foreach (Content c in dockManager.Documents)
                {
                    c.Close();
                }
            }
            catch (Exception ex)
            {
                UFMessageBox.ShowMessage(ex.Message, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                e.Cancel = true;
            }
            finally
            {
                bFromParentClosing = false;
            }
        }

        private void menuItemToolBar_Click(object sender, System.EventArgs e)
        {
        }

        private void menuItemStatusBar_Click(object sender, System.EventArgs e)
        {
        }
        /// <summary>
        /// Preview for voucher templates. The report is built on a worker thread while a modal
        /// progress window runs, the first row of each data table is filled with sample values, and
        /// the result is opened in print preview.
        /// </summary>
        private void VoucherPreview(SelsaRo.U8.Report.BaseDefinition.IReport ir)
        {//创建测试数据
            PrintComponent pc = new PrintComponent();

            ReportControl rp = new ReportControl();


            SelsaRo.U8.Ex.Progress.ProgressWindow pw = new ProgressWindow();
            pw.Text = ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.LoadingReport");
            OpenReportArgs arg = new OpenReportArgs();
            arg.CallBack = pw;
            // The Graphics object is created on this UI thread from a ReportControl and passed
            // through the arguments to the report constructor in OnRun.
            arg.graghics = rp.CreateGraphics();
            ThreadPool.QueueUserWorkItem(new WaitCallback(OnRun), arg);
            pw.ShowDialog();
            // An exception raised on the worker is rethrown here on the UI thread, where the
            // toolbar handler's catch shows it.
            if (arg.Exception != null) throw arg.Exception;
            SelsaRo.U8.Report.Exhibition.Report report = (arg.Result as object[])[0] as SelsaRo.U8.Report.Exhibition.Report;

            BuildPrintData(report);
            pc.Initialize(report);
            pc.PrintPreview();
        }

        /// <summary>
        /// Gives an otherwise empty report sample values so the preview has something to show. The
        /// table named "UserInfo" is skipped. Any other table with no rows gets one new row. Only
        /// row 0 is written, so a table that already has rows keeps its data in later rows.
        /// </summary>
        private void BuildPrintData(SelsaRo.U8.Report.Exhibition.Report report)
        {
            foreach (System.Data.DataTable table in report.DataSet.Tables)
            {
                if (table.TableName == "UserInfo")
                {
                }
                else
                {
                    if (table.Rows.Count < 1)
                    {
                        System.Data.DataRow dr = table.NewRow();
                        table.Rows.Add(dr);
                    }
                    System.Data.DataRow row = table.Rows[0];
                    foreach (System.Data.DataColumn column in table.Columns)
                    {
                        try
                        {
                            // Values are chosen by the column type's full name. For example, an
                            // empty table with an Int32 column and a String column ends up with
                            // one row holding 100 and "test string". Types that are not listed,
                            // such as Decimal or Int16, keep whatever the row already holds.
                            switch (column.DataType.ToString())
                            {
                                case "System.Guid":
                                    row[column.ColumnName] = Guid.NewGuid();
                                    break;
                                case "System.DateTime":
                                    row[column.ColumnName] = IDataDictionary.LoginTime;
                                    break;
                                case "System.String":
                                    row[column.ColumnName] = "test string";
                                    break;
                                case "System.Int":
                                case "System.Int32":
                                case "System.Int64":
                                    row[column.ColumnName] = 100;
                                    break;
                                case "System.Boolean":
                                    row[column.ColumnName] = true;
                                    break;
                                case "System.Byte[]":
                                    // Byte array columns are assigned their own current value, so
                                    // existing binary data such as images is kept.
                                    row[column.ColumnName] = row[column.ColumnName];
                                    break;
                            }
                        }
                        catch (Exception)
                        {
 
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Main toolbar commands. Nothing happens unless a CanvasForm is open. The clicked button
        /// is identified by reference against the button fields, and any exception from a branch is
        /// shown as a warning.
        /// </summary>
        private void toolBar_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
        {
            if (!bCanvasExist()) return;
            try
            {
                if (e.Button == tlbRun)  //生成模版
                {
                    Compile();
                }
                else if (e.Button == tlbRefresh)
                {
                    // After refreshing, a null templateProperty means no template remains loaded,
                    // so the canvas is closed. That close runs through cf_Closing and CanvasClose
                    // like any other.
                    med.Refresh();//刷新后关闭当前Designer窗口

                    if (med.templateProperty == null)
                    {
                        canvas.Close();
                    }
                }
                else if (e.Button == tlbPreview)  //预览模版
                {                 
                    // Vouchers take the sample-data print preview and stop there. Reports whose
                    // data source is a stored procedure are refused with a message. All other
                    // reports are compiled first, and a failed compile stops the preview after the
                    // errors are shown.
                    IReport ir = med.getIReport();
                    if (ir.Type == WindowType.Voucher)
                    {
                        VoucherPreview(ir);
                        return;
                    }
                    if (IDataDictionary.IsProcedure(ir.DataSource.Name))
                    {
                        throw new Exception(ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.ProcedureCantPreview"));
                    }
                    //为了报表展现工厂接受的是实际编译之后的内容
                    //如果预览的时候强制编译
                    //就不能预览以前保存的内容
                    if (!Compile()) return;
                    // Same background loading as VoucherPreview, but the finished report goes into
                    // a ReportControl shown in a modal RunForm instead of a print preview.
                    ReportControl rp = new ReportControl();
                    SelsaRo.U8.Ex.Progress.ProgressWindow pw = new ProgressWindow();
                    pw.Text = ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.LoadingReport");
                    OpenReportArgs arg = new OpenReportArgs();
                    arg.CallBack = pw;
                    arg.graghics = rp.CreateGraphics();

                    ThreadPool.QueueUserWorkItem(new WaitCallback(OnRun), arg);
                    pw.ShowDialog();

                    if (arg.Exception != null) throw arg.Exception;
                    SelsaRo.U8.Report.Exhibition.Report report = (arg.Result as object[])[0] as SelsaRo.U8.Report.Exhibition.Report;
                    rp.Report = report;
                    // Views is cleared before the control is handed to RunForm.
                    rp.Views = null;
                    RunForm rf = new RunForm(rp);
                    rf.ShowDialog();
                }
                else if (e.Button == tlbSave)   //保存模版
                {
                    OnSave(null, null);
                }
                else if (e.Button == tlbSaveAs)        //另存为模版
                {
                    OnSaveAs(null, null);
                }
                else if (e.Button == tlbDelete)        //删除窗体
                {
                    med.delDrawing();
                }
                else if (e.Button == tlbUndo)          //返回窗体
                {
                    med.undo();
                }
                else if (e.Button == tlbCopy)          //复制窗体
                {
                    med.copy();
                }
                else if (e.Button == tlbPaste)         //粘贴窗体
                {
                    med.paste();
                }
            }
            catch (Exception ex)
            {
                UFMessageBox.ShowMessage(ex.Message, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Compiles the current template and returns true when there are no compiler errors; a null
        /// result also counts as success. The script panel is opened first so that its text box is
        /// registered with the mediator before EmptyScript and the compile. IVoucher templates go
        /// through CompileRule and all other templates through CompileReport.
        /// </summary>
        private bool Compile()
        {
            OnScript(null, null);
            med.EmptyScript();
            System.CodeDom.Compiler.CompilerResults cr = null;
            if (med.getIReport() is SelsaRo.U8.Report.BaseDefinition.IVoucher)
            {
                cr = med.CompileRule();
            }
            else
            {
                cr = med.CompileReport();
            }
            // On errors, the error panel is cleared and shown, the second document is activated
            // and the errors are listed. On success, old errors are cleared and the first document
            // is activated again.
            if (cr != null && cr.Errors.Count > 0)
            {
                OnErrorInfo(null, null);
                dockManager.Documents[1].Activate();
                med.showErrors(cr);
                return false;
            }
            else
            {
                med.ClearErrors();
                dockManager.Documents[0].Activate();
                return true;
            }
        }

        /// <summary>
        /// Runs on a thread pool thread. It loads the stored template by Guid from the database
        /// rather than from the designer's in-memory state, then builds the display Report.
        /// Progress is reported in fixed steps around the two slow calls: 0 to 29 before the load,
        /// 30 to 79 after it, and 80 to 100 once the report exists.
        /// </summary>
        private void OnRun(object state)
        {
            OpenReportArgs arg = state as OpenReportArgs;
            IProgressCallback call = arg.CallBack;
            try
            {
                // Declares a range of 0 to 100 so the StepTo values below read as percentages.
                call.Begin(0, 100);
                for (int i = 0; i < 10; i++)
                {
                    call.StepTo(i);
                }

                for (int i = 10; i < 30; i++)
                {
                    call.StepTo(i);
                }

                ISerializeServer iss = IBaseSerialize.LoadFromDatabaseByGuid(IDataDictionary.ConnString, med.getIReport().Guid);
                
                // AuthString is set to a fixed value before the report is built from this server
                // object.
                iss.AuthString = "1=2";
                for (int i = 30; i < 80; i++)
                {
                    call.StepTo(i);
                }
                // Only one parameter is supplied: the template's data source name, paired with an
                // empty value.
                SubParameters ssp = new SubParameters();
                ssp.Add(iss.IReport.DataSource.Name, "");

                // The Graphics created on the UI thread, the user info generated from the current
                // login, and -1 are passed straight to the Report constructor.
                SelsaRo.U8.Report.Exhibition.Report nport = new SelsaRo.U8.Report.Exhibition.Report(iss, ssp, IDesignerServer.GenerateUserInfo(IDataDictionary.Login), arg.graghics, null, -1);
                // Callers read Result as object[] and take element 0. If an ordinary exception is
                // raised before this line, Exception holds it instead and callers rethrow it.
                arg.Result = new object[] { nport };
                for (int i = 80; i <= 100; i++)
                {
                    call.StepTo(i);
                }
            }
            catch (System.Threading.ThreadAbortException)
            {
            }
            catch (System.Threading.ThreadInterruptedException)
            {
            }
            catch (Exception ex)
            {
                // Ordinary exceptions are stored for the caller to rethrow. Thread abort and
                // interrupt are absorbed without setting Exception.
                arg.Exception = ex;
            }
            finally
            {
                // End is called in finally so that a Begin is always followed by an End, even when
                // loading throws.
                if (call != null)
                {
                    call.End();
                }
            }
        }
        #region 创建菜单
        /// <summary>
        /// 创建菜单
        /// </summary>
        protected SelsaRo.U8.Report.Menu.MenuControl CreateMenus()//创建菜单
        {
            // IDE visual style, and all top-level menus on one line.
            topMenu.Style = VisualStyle.IDE;

            topMenu.MultiLine = false;

            //将顶层菜单加入菜单集合里
            topMenu.MenuCommands.AddRange(new SelsaRo.U8.Report.Menu.MenuCommand[] 
                {
				topFile, 
                topEdit,
				topView,
				topTool, 
				topFormat, 
                topHelp
			    }
                );

            // 添加菜单事件
            topFile.PopupStart += new CommandHandler(this.topFile_PopupStart);
            // The PopupStart handlers recompute enabled states each time a menu opens, because
            // those states depend on the mediator and on the tree selection at that moment.
            topEdit.PopupStart += new CommandHandler(this.topEdit_PopupStart);
            topTool.PopupStart += new CommandHandler(this.topTool_PopupStart);
            topFormat.PopupStart += new CommandHandler(this.topFormat_PopupStart);
            // 加入菜单项  
            FileNew.Click += new EventHandler(OnNew);
            FileModifyName.Click += new EventHandler(OnModifyName);
            FileSave.Click += new EventHandler(OnSave);
            FileSaveAs.Click += new EventHandler(OnSaveAs);
            FileDelete.Click += new EventHandler(OnDeleteTemplate);
            FileSetDefault.Click += new EventHandler(OnSetDefault);
            FileExit.Click += new EventHandler(OnExit);
            FilePreview.Click += new EventHandler(OnPreview);
            EditUndo.Click += new EventHandler(OnUndo);
            EditDel.Click += new EventHandler(OnDel);
            EditAttribute.Click += new EventHandler(OnAttribute);
            EditDetailItem.Click += new EventHandler(OnDetailItem);
            EditHeaderItem.Click += new EventHandler(OnHeaderItem);
            EditSelectAll.Click += new EventHandler(OnSelectAll);
            ViewTemplate.Click += new EventHandler(OnTemplate);
            ViewErrorInfo.Click += new EventHandler(OnErrorInfo);
            ViewProperty.Click += new EventHandler(OnProperty);
            ViewToolBox.Click += new EventHandler(OnToolBox);
            FormatAutoLayout.Click += new EventHandler(OnFormatAutoLayout);
            FormatAutoIndex.Click += new EventHandler(OnFormatAutoIndex);
            AlignByRight.Click += new EventHandler(OnAlignByRight);
            AlignByLeft.Click += new EventHandler(OnAlignByLeft);
            AlignByTop.Click += new EventHandler(OnAlignByTop);
            AlignByBottom.Click += new EventHandler(OnAlignByBottom);
            SizeSameWidth.Click += new EventHandler(OnSameWidth);
            SizeSameHeight.Click += new EventHandler(OnSameHeight);
            SizeSameBoth.Click += new EventHandler(OnSameBoth);
            ToolScript.Click += new EventHandler(OnScript);
            CloseAllWindow.Click += new EventHandler(OnCloseAll);
            HelpWin.Click += new EventHandler(OnHelp);
            //按分类加入菜单

            //文件子菜单
            topFile.MenuCommands.AddRange(new SelsaRo.U8.Report.Menu.MenuCommand[] 
                { 
                    FileNew
                    ,FileModifyName
                    ,FileSep1
                    ,FileSave
                    ,FileSaveAs
                    ,FileSep2
                    ,FileDelete
                    ,FileSep3
                    ,FilePreview
                    ,FileSep3
                    ,FileSetDefault
                    ,FileSep4
                    ,FileExit
                });

            // In print mode the header item command is relabelled as a data item. It still runs
            // OnHeaderItem.
            if (!bVoucher)
            {
                EditHeaderItem.Text = ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.Designer.DataItem");
            }
            //增加修改菜单
            topEdit.MenuCommands.AddRange(new SelsaRo.U8.Report.Menu.MenuCommand[] 
                { 
                    EditUndo
                    ,EditSep1
                    ,EditDel
                    ,EditSep2
                    ,EditSelectAll
                    ,EditSep3
                    ,EditHeaderItem
                });
            // Update handlers are attached to these View commands; their bodies are empty.
            ViewToolBox.Update += new EventHandler(OnToolBoxUpdate);
            ViewProperty.Update += new EventHandler(OnPropertyUpdate);
            ViewErrorInfo.Update += new EventHandler(OnErrorInfoUpdate);
            //视图菜单
            topView.MenuCommands.AddRange(new SelsaRo.U8.Report.Menu.MenuCommand[] 
                { 
                    ViewTemplate
                    ,ViewToolBox
		            ,ViewProperty
                    ,ViewErrorInfo
                });
            //格式菜单
            if (bVoucher)//单证
                topFormat.MenuCommands.AddRange(new SelsaRo.U8.Report.Menu.MenuCommand[] 
                { 
	                FormatAlign
                    ,FormatSize
                    ,FormatSep1
                    ,FormatAutoLayout
                 });
            else
            {
                // Print mode keeps only alignment and sizing under Format. Voucher mode also gets
                // a separator and auto layout.
                topFormat.MenuCommands.AddRange(new SelsaRo.U8.Report.Menu.MenuCommand[] 
                { 
	                FormatAlign
                    ,FormatSize
                });
            }

            // The align and size submenus are filled after they have been placed in the Format
            // menu, using the same command objects.
            FormatAlign.MenuCommands.AddRange(new SelsaRo.U8.Report.Menu.MenuCommand[] 
                { 
                    AlignByLeft
                    ,AlignByRight
                    ,AlignSep1
                    ,AlignByTop
                    ,AlignByBottom
                 });
            FormatSize.MenuCommands.AddRange(new SelsaRo.U8.Report.Menu.MenuCommand[] 
                { 
                    SizeSameWidth
                    ,SizeSameHeight
                    ,SizeSameBoth
                });
            //工具菜单
            topTool.MenuCommands.AddRange(new SelsaRo.U8.Report.Menu.MenuCommand[] 
                { 
                    ToolScript
               });

            //窗口菜单
            topWindow.MenuCommands.Add(CloseAllWindow);
            // The Window menu adds entries for the open documents when it opens and removes them
            // when it closes.
            topWindow.PopupStart += new CommandHandler(this.OnWindowMenuStart);
            topWindow.PopupEnd += new CommandHandler(this.OnWindowMenuEnd);

            //帮助菜单
            topHelp.MenuCommands.AddRange(new SelsaRo.U8.Report.Menu.MenuCommand[] 
                { 
                    HelpWin  
                });

            // The menu docks at the top and is added after the toolbars and the dock manager, so
            // it is placed outside them.
            topMenu.Dock = DockStyle.Top;
            this.Controls.Add(this.topMenu);
            return this.topMenu;
        }

        /// <summary>
        /// Format commands are enabled only while the mediator has a template loaded.
        /// </summary>
        void topFormat_PopupStart(SelsaRo.U8.Report.Menu.MenuCommand item)
        {
            if (med.HasTemplate)
            {
                FormatAlign.Enabled = true;
                FormatSize.Enabled = true;
                FormatAutoLayout.Enabled = true;
                FormatAutoIndex.Enabled = true;
            }
            else
            {
                FormatAlign.Enabled = false;
                FormatSize.Enabled = false;
                FormatAutoLayout.Enabled = false;
                FormatAutoIndex.Enabled = false;
            }
        }

        /// <summary>
        /// The script command is likewise tied to whether a template is loaded.
        /// </summary>
        void topTool_PopupStart(SelsaRo.U8.Report.Menu.MenuCommand item)
        {
            if (med.HasTemplate)
            {
                ToolScript.Enabled = true;
            }
            else
            {
                ToolScript.Enabled = false;
            }
        }

        void topEdit_PopupStart(SelsaRo.U8.Report.Menu.MenuCommand item)
        {
            setEditMenuState();
        }

        /// <summary>
        /// bendgrade is true when the selection is an actual template (a leaf node or an open
        /// canvas). Everything starts enabled and is then narrowed down; Exit always stays enabled.
        /// On a non-template node, only New can stay enabled, and only at a deep enough level.
        /// </summary>
        void setFileMenuState(bool bendgrade)
        {
            FileNew.Enabled = true;
            FileModifyName.Enabled = true;
            FileSave.Enabled = true;
            FileSaveAs.Enabled = true;
            FileDelete.Enabled = true;
            FilePreview.Enabled = true;
            FileSetDefault.Enabled = true;
            FileExit.Enabled = true;
            if (!bendgrade)
            {
                if (m_template.tvTemplate.SelectedNode == null)
                {
                    FileNew.Enabled = false;
                }
                else
                {
                    if (!bPrintTemplate)
                    {
                        // Voucher trees need level 1 or deeper for New and print trees need level
                        // 2 or deeper. For example, a print tree node at level 1 leaves New
                        // disabled.
                        if (m_template.tvTemplate.SelectedNode.Level < 1)
                        {
                            FileNew.Enabled = false;
                        }
                    }
                    else if (m_template.tvTemplate.SelectedNode.Level < 2)
                    {
                        FileNew.Enabled = false;
                    }
                }
                FileModifyName.Enabled = false;
                FileSave.Enabled = false;
                FileSaveAs.Enabled = false;
                FileDelete.Enabled = false;
                FilePreview.Enabled = false;
                FileSetDefault.Enabled = false;
            }
            else
            {
                // On a template: without a loaded template only New and Exit remain. With one
                // loaded, New is disabled, and vouchers also lose Preview.
                if (!med.HasTemplate)
                {
                    FileModifyName.Enabled = false;
                    FileSave.Enabled = false;
                    FileSaveAs.Enabled = false;
                    FileDelete.Enabled = false;
                    FilePreview.Enabled = false;
                    FileSetDefault.Enabled = false;
                }
                else
                {
                    FileNew.Enabled = false;
                    if (bVoucher == true)
                    {
                        FilePreview.Enabled = false;
                    }
                }
                // A template that has been added but not yet saved (row state Added) keeps only
                // Save and Exit, so it cannot be renamed, copied, deleted, previewed or made
                // default before its first save.
                if (med.templateProperty != null && med.templateProperty.NodeState == System.Data.DataRowState.Added)
                {
                    FileNew.Enabled = false;
                    FileModifyName.Enabled = false;
                    FileSaveAs.Enabled = false;
                    FileDelete.Enabled = false;
                    FilePreview.Enabled = false;
                    FileSetDefault.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Edit commands, including the first separator, are enabled only with a loaded template.
        /// Undo then additionally depends on the mediator's CanUndo.
        /// </summary>
        void setEditMenuState()
        {
            if (med.HasTemplate)
            {
                EditUndo.Enabled = true;
                EditSep1.Enabled = true;
                EditDel.Enabled = true;
                EditSelectAll.Enabled = true;
                EditHeaderItem.Enabled = true;
                if (med.CanUndo())
                {
                    EditUndo.Enabled = true;
                }
                else
                {
                    EditUndo.Enabled = false;
                }
            }
            else
            {
                EditUndo.Enabled = false;
                EditSep1.Enabled = false;
                EditDel.Enabled = false;
                EditSelectAll.Enabled = false;
                EditHeaderItem.Enabled = false;
            }
        }

        void topFile_PopupStart(SelsaRo.U8.Report.Menu.MenuCommand item)
        {
            //报表类型不断变化，有的时候在树形菜单上操作，有的时候在报表上操作，需要不断观察这两个地方
            if (m_template.tvTemplate.SelectedNode != null && ((!bPrintTemplate && m_template.tvTemplate.SelectedNode.Level == 2)
                    || (bPrintTemplate && m_template.tvTemplate.SelectedNode.Level == 3)))
            {
                // A template sits at level 2 of a voucher tree and at level 3 of a print tree. For
                // example, a print tree node at level 2 is treated as a grouping node and falls to
                // setFileMenuState(false).
                setFileMenuState(true);
            }
            else
            {
                setFileMenuState(false);
            }
        }
        /// <summary>
        /// Renames the current template. The dialog edits a model that carries the current
        /// template's Guid and the connection string, and the mediator applies the change only when
        /// the dialog returns OK.
        /// </summary>
        void OnModifyName(object sender, EventArgs e)
        {
            try
            {
                ReportViewModel model = new ReportViewModel();
                model.ConnectionString = IDataDictionary.ConnString;
                model.Guid = med.getIReport().Guid;
                SaveAsForm form = new SaveAsForm(model, TemplateEditType.Modify);

                if (form.ShowDialog() == DialogResult.OK)
                {
                    //保存
                    med.ModifyName(model);

                }
            }
            catch (Exception ex)
            {
                UFMessageBox.ShowMessage(ex.Message, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        /// <summary>
        /// Creates a template under a new Guid. After the dialog returns OK, the mediator creates
        /// the template and reports its data source through the ref argument. The template is then
        /// opened in a new canvas and laid out automatically.
        /// </summary>
        void OnNew(object sender, EventArgs e)
        {
            try
            {
                ReportViewModel model = new ReportViewModel();
                model.ConnectionString = IDataDictionary.ConnString;
                model.Guid = Guid.NewGuid();
                SaveAsForm form = new SaveAsForm(model, TemplateEditType.New);
                if (form.ShowDialog() == DialogResult.OK)
                {
                    string dataSource = String.Empty;
                    med.NewTemplate(model, ref dataSource);
                    OpenDesigner(model.Guid, dataSource);
                    med.autoLayout();
                }
            }
            catch (Exception ex)
            {
                UFMessageBox.ShowMessage(ex.Message, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        /// <summary>
        /// 当窗口菜单中添加文本后调用
        /// 添加列表与窗口相关的菜单项
        /// </summary>
        protected void OnWindowMenuStart(SelsaRo.U8.Report.Menu.MenuCommand mc)
        {
            // 创建所有窗口的列表并使当前活动窗口具有复选框

            SelsaRo.U8.Report.WindowFrameWork.Content content = dockManager.ActiveDocument;
            // Appends a separator and one entry per open document, and checks the entry for the
            // active document. Entries are matched back to documents by caption in OnChildSelect.
            SelsaRo.U8.Report.WindowFrameWork.Content[] list = dockManager.Documents;
            if (list.Length > 0)
            {
                mc.MenuCommands.Add(new SelsaRo.U8.Report.Menu.MenuCommand("-"));
                foreach (SelsaRo.U8.Report.WindowFrameWork.Content c in list)
                {
                    SelsaRo.U8.Report.Menu.MenuCommand m = new SelsaRo.U8.Report.Menu.MenuCommand(c.Text);
                    m.Checked = content == c;
                    m.Click += new EventHandler(this.OnChildSelect);
                    mc.MenuCommands.Add(m);
                }
            }
        }

        /// <summary>
        /// 当光标离开"菜单窗口"的菜单文本后调用
        /// 删除动态添加的菜单元素
        /// </summary>
        protected void OnWindowMenuEnd(SelsaRo.U8.Report.Menu.MenuCommand mc)
        {
            // Removes every entry after index 0, which holds the Close All command. For example,
            // with Close All, a separator and two documents the count is 4, and three RemoveAt(1)
            // calls leave only Close All.
            int count = mc.MenuCommands.Count;
            if (count >= 2)//还剩下关闭全部菜单项       
            {
                for (int i = 1; i < count; i++)
                {
                    mc.MenuCommands.RemoveAt(1);
                }
            }
        }

        /// <summary>
        /// 菜单元素选择事件处理程序
        /// </summary>
        protected void OnChildSelect(object sender, EventArgs e)
        {
            // Activates the first document whose caption matches the clicked entry. When two
            // documents share a caption, the first one always wins.
            SelsaRo.U8.Report.Menu.MenuCommand mc = sender as SelsaRo.U8.Report.Menu.MenuCommand;
            string str = mc.Text;
            SelsaRo.U8.Report.WindowFrameWork.Content[] list = dockManager.Documents;
            foreach (SelsaRo.U8.Report.WindowFrameWork.Content c in list)
            {
                if (c.Text == str)
                {
                    c.Activate();
                    break;
                }
            }
            OnMenuItemSelected();
        }

        /// <summary>
        /// 选择菜单元素之后执行的程序
        /// </summary>
        protected void OnMenuItemSelected()
        {

        }
        /// <summary>
        /// Each Close on a canvas passes through cf_Closing and may ask to save. An exception stops
        /// the remaining closes and is shown as a warning.
        /// </summary>
        void OnCloseAll(object sender, EventArgs e)
        {
            try
            {
                Content[] list = dockManager.Documents;
                foreach (Content c in list)
                {
                    c.Close();
                }
            }
            catch (Exception ex)
            {
                UFMessageBox.ShowMessage(ex.Message, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        /// <summary>
        /// The help topic number passed to ShowHelp depends on the mode.
        /// </summary>
        void OnHelp(object sender, EventArgs e)
        {
            if (bVoucher == true)
            {
                SelsaRo.U8.Ex.ResourceServer.Helper.ShowHelp(this, 5006, SelsaRo.U8.Ex.Filter.IDataDictionary.SystemID);
            }
            else
            {
                SelsaRo.U8.Ex.ResourceServer.Helper.ShowHelp(this, 4002, SelsaRo.U8.Ex.Filter.IDataDictionary.SystemID);
            }
        }
        #endregion

        #region Canvas基础操作
        /// <summary>
        /// Records the canvas form and routes its close and the canvas's mouse, paint, key and
        /// caption events to this form, which forwards them to the mediator. It is called once for
        /// each new CanvasForm, in OpenDesigner.
        /// </summary>
        private void initCanvas(CanvasForm cf)
        {
            canvas = cf;
            cf.Closing += new CancelEventHandler(cf_Closing);
            cf.canvas.MouseDown += new System.Windows.Forms.MouseEventHandler(this.canvas_MouseDown);
            cf.canvas.MouseUp += new System.Windows.Forms.MouseEventHandler(this.canvas_MouseUp);
            cf.canvas.MouseMove += new MouseEventHandler(canvas_MouseMove);
            cf.canvas.MouseWheel += new System.Windows.Forms.MouseEventHandler(this.canvas_MouseWheel);
            cf.canvas.Paint += new System.Windows.Forms.PaintEventHandler(this.canvas_Paint);
            cf.canvas.DoubleClick += new System.EventHandler(this.canvas_DoubleClick);
            cf.canvas.TextChanged += new EventHandler(canvas_TextChanged);
            cf.canvas.KeyDown += new KeyEventHandler(canvas_KeyDown);
            cf.canvas.KeyUp += new KeyEventHandler(canvas_KeyUp);
        }

        /// <summary>
        /// Returns true to cancel the close. It returns false at once while the main form's own
        /// closing is in progress, because the save question has already been asked. Otherwise,
        /// when the mediator reports changes, the user is asked whether to save; a failed save or
        /// an exception cancels. If the close goes ahead, the template is closed in the mediator.
        /// </summary>
        bool CanvasClose()
        {
            bool bCancle = false;
            if (bFromParentClosing)
            {
                return false;
            }

            //把光标集合清除，以免退出后有值

            m_property.cmbProperty.Items.Clear();
            // The property combo and grid are cleared before the question is asked, so they are
            // empty even when the close is then cancelled.
            m_property.propGrid.SelectedObject = null;
            if (med.hasChanged)
            {
                try
                {
                    DialogResult dr = UFMessageBox.ShowMessage("SelsaRo.U8.Ex.Resource.SaveOrNot", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (dr == DialogResult.Yes)
                    {
                        // Save returns false when the compile or the database save fails, which
                        // keeps the canvas open.
                        bCancle = !Save();
                    }
                    else if (dr == DialogResult.Cancel)
                    {
                        bCancle = true;
                    }
                }
                catch (Exception e)
                {
                    UFMessageBox.ShowMessage(e.Message, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    bCancle = true;
                }
            }
            if (!bCancle) 
            {
                // The parent node is captured before CloseCurrentTemplate and selected again
                // afterwards, so the tree ends up on the template's group node rather than
                // wherever the mediator leaves it.
                System.Windows.Forms.TreeNode selectedNode = null;
                if (m_bMoveToParent)
                {
                    if (m_template.tvTemplate.SelectedNode != null)
                    {
                        selectedNode = m_template.tvTemplate.SelectedNode.Parent;
                    } 
                }
                med.CloseCurrentTemplate();
                if (m_bMoveToParent)
                {
                    if (selectedNode != null)
                    {
                        m_template.tvTemplate.SelectedNode = selectedNode;
                    }
                }
            }
            return bCancle;
        }
        void cf_Closing(object sender, CancelEventArgs e)
        {
            e.Cancel = CanvasClose();
        }

        /// <summary>
        /// Copies the canvas caption to its parent window, so the document tab follows the template
        /// name.
        /// </summary>
        void canvas_TextChanged(object sender, EventArgs e)
        {
            Canvas cv = sender as Canvas;
            cv.Parent.Text = cv.Text;
        }
        //鼠标按下事件
        private void canvas_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                // Positions within 16 pixels of the left or top edge are not forwarded. For
                // example, X = 10 is ignored, while X = 17 with Y = 20 reaches the mediator.
                // Errors are dropped without a message.
                if (e.X - 16 > 0 && e.Y - 16 > 0)
                {
                    med.mouseDown(sender, e);
                }
            }
            catch (System.Exception)
            {

            }
        }

        //右键弹出的自定义的菜单
        private PopupMenu ConvertMenuCommandToPopUp(SelsaRo.U8.Report.Menu.MenuCommand menu)
        {
            // The popup receives the same MenuCommand objects as the source menu, so enabled
            // states set on the menu also apply in the popup.
            PopupMenu pop = new PopupMenu();
            pop.MenuCommands.AddRange(menu.MenuCommands.ToArray());
            return pop;
        }
        //鼠标释放
        private void canvas_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                // The test here is X >= 16 and Y >= 16, so a release at exactly X = 16 is
                // forwarded even though a press at 16 is not. A right-button release always shows
                // the Edit commands, with their states refreshed first.
                if (!(e.X - 16 < 0 || e.Y - 16 < 0))
                {
                    med.mouseUp(sender, e);
                }
                if (e.Button == MouseButtons.Right) //如果弹起的是右键 
                {
                    POINT pt;
                    pt.x = e.X;
                    pt.y = e.Y;
                    User32.ClientToScreen(this.canvas.Handle, ref pt);
                    setEditMenuState();
                    PopupMenu pop = ConvertMenuCommandToPopUp(this.topEdit); //显示编辑菜单
                    pop.TrackPopup(new Point(pt.x, pt.y));
                }
            }
            catch (System.Exception)
            {

            }
        }

        private void canvas_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                if (e.X - 16 > 0 && e.Y - 16 > 0)
                {
                    med.mouseMove(sender, e);
                }
            }
            catch (System.Exception)
            {

            }
        }

        private void canvas_MouseWheel(object sender, MouseEventArgs e)
        {
            try
            {
                // Passes the wheel delta to the mediator.
                med.mouseWheel(e.Delta);
            }
            catch (Exception ex)
            {
                UFMessageBox.ShowMessage(ex.Message, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void canvas_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            try
            {
                // The canvas is painted entirely by the mediator with the Graphics of this paint
                // event.
                med.reDraw(e.Graphics);
            }
            catch (Exception ex)
            {
                UFMessageBox.ShowMessage(ex.Message, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        private void canvas_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                med.doubleClick();
            }
            catch (Exception ex)
            {
                UFMessageBox.ShowMessage(ex.Message, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        void canvas_KeyDown(object sender, KeyEventArgs e)
        {

            try
            {
                med.keyDown(e);
            }
            catch (Exception ex)
            {
                UFMessageBox.ShowMessage(ex.Message, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        void canvas_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                med.keyUp(e);
            }
            catch (Exception ex)
            {
                UFMessageBox.ShowMessage(ex.Message, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        #endregion
        void OnOpen(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Replaces whatever is open with a new canvas for the given template. It closes all
        /// documents first with m_bMoveToParent off, so closing the old canvas does not move the
        /// tree selection. The canvas is registered with the mediator before LoadData, and its
        /// caption is taken from the loaded report. Exceptions are rethrown for the caller to
        /// report.
        /// </summary>
        public void OpenDesigner(Guid guid, String datasource)
        {
           
            try
            {
                // The current login is passed back to setLogin before any data is loaded.
                IDataDictionary.setLogin(IDataDictionary.Login);
                this.m_bMoveToParent = false;
                OnCloseAll(null, null);
                CanvasForm cf = new CanvasForm();
                initCanvas(cf);
                // The mediator needs the canvas and both scroll bars before LoadData can fill
                // them.
                med.registerCanvas(cf.canvas, cf.canvas.VScrollBar, cf.canvas.HScrollBar);
                med.LoadData(guid, datasource);
                cf.Text = med.getIReport().Text;
                cf.Resize += new EventHandler(CanvasForm_Resize);
                cf.Show(dockManager);
                // Recorded after a successful show, so a failed load keeps the previous ViewGuid.
                ViewGuid = guid.ToString();
                cf.Focus();
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                // Restored in finally so later canvas closes go back to selecting the parent node,
                // even after a failed open.
                this.m_bMoveToParent = true;
            }

        }
        /// <summary>
        /// Resizing the canvas window lets the mediator recalculate its scroll bars when a canvas
        /// exists.
        /// </summary>
        void CanvasForm_Resize(object sender, EventArgs e)
        {
            if (!bCanvasExist()) return;
            med.ShowScrollBars();
        }

        /// <summary>
        /// Returns true when there is no canvas. A compile failure or an exception returns false
        /// without saving.
        /// </summary>
        private bool Save()
        {
            if (!bCanvasExist()) return true;

            try
            {
                if (Compile())
                {
                    med.SaveToDatabase();
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                UFMessageBox.ShowMessage(ex.Message, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            return true;
        }
        void OnSave(object sender, EventArgs e)
        {
            // The result is not used here. Compile errors are shown in the error panel and other
            // failures in a message box inside Save.
            Save();
        }
        void OnSetDefault(object sender, EventArgs e)
        {
            try
            {
                // Only ApplicationException is caught and shown. Any other exception propagates to
                // the caller.
                med.SetAsDefault();
            }
            catch (ApplicationException ex)
            {
                UFMessageBox.ShowMessage(ex.Message, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        void OnPreview(object sender, EventArgs e)
        {

              // Goes through the toolbar handler, so menu preview gets the same canvas check,
              // compile and error display.
              toolBar_ButtonClick(null, new ToolBarButtonClickEventArgs(tlbPreview));

        }
        void OnDeleteTemplate(object sender, EventArgs e)
        {
            try
            {
                // After a Yes, the mediator deletes the template and shows the next one. If none
                // is left, the canvas is closed with m_bMoveToParent off, and the finally block
                // turns it back on.
                DialogResult dr = UFMessageBox.ShowMessage("SelsaRo.U8.Ex.Resource.ConfirmDelete", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                if (dr == DialogResult.Yes)
                {
                    med.DeleteTemplateAndShowNext();
                    if (!med.HasTemplate)
                    {
                        this.m_bMoveToParent = false;
                        canvas.Close();
                    }
                }
            }
            catch (ApplicationException ex)
            {
                UFMessageBox.ShowMessage(ex.Message, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            finally
            {
                this.m_bMoveToParent = true;
            }
        }
        void OnSaveAs(object sender, EventArgs e)
        {
            if (!bCanvasExist()) return;

            try
            {
                // Save As compiles first and opens the dialog only when the compile succeeds. The
                // dialog's model starts from the current template's Guid, and the mediator saves
                // the copy on OK.
                if (!Compile()) return;

                ReportViewModel model = new ReportViewModel();
                model.ConnectionString = IDataDictionary.ConnString;
                model.Guid = med.getIReport().Guid;
                SaveAsForm form = new SaveAsForm(model);

                if (form.ShowDialog() == DialogResult.OK)
                {
                    med.SaveReportAs(model);
                }
            }
            catch (Exception ex)
            {
                UFMessageBox.ShowMessage(ex.Message, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        void OnExit(object sender, EventArgs e)
        {
            try
            {
                // Close raises FormClosing, which runs CanvasClose and its save question.
                Close();
            }
            catch (Exception ex)
            {
                UFMessageBox.ShowMessage(ex.Message, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        void OnSelectAll(object sender, EventArgs e)
        {
            // The mediator's bandselect handles Select All.
            med.bandselect();
        }
        void OnHeaderItem(object sender, EventArgs e)
        {
            try
            {
                med.AddHeaderItem();
            }
            catch (Exception ex)
            {
                UFMessageBox.ShowMessage(ex.Message, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        void OnDetailItem(object sender, EventArgs e)
        {
            try
            {
                med.AddDetailItem();
            }
            catch (Exception ex)
            {
                UFMessageBox.ShowMessage(ex.Message, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        void OnUndo(object sender, EventArgs e)
        {
            if (!bCanvasExist()) return;

            try
            {
                med.undo();
            }
            catch (Exception ex)
            {
                UFMessageBox.ShowMessage(ex.Message, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        void OnDel(object sender, EventArgs e)
        {
            if (!bCanvasExist()) return;

            try
            {
                med.delDrawing();
            }
            catch (Exception ex)
            {
                UFMessageBox.ShowMessage(ex.Message, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        void OnCopy(object sender, EventArgs e)
        {
            if (!bCanvasExist()) return;

            try
            {
                med.copy();
            }
            catch (Exception ex)
            {
                UFMessageBox.ShowMessage(ex.Message, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        void OnPaste(object sender, EventArgs e)
        {
            if (!bCanvasExist()) return;

            try
            {
                med.paste();
            }
            catch (Exception ex)
            {
                UFMessageBox.ShowMessage(ex.Message, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        void OnRefresh(object sender, EventArgs e)
        {

        }
        void OnToolBox(object sender, EventArgs e)
        {
            // Shows the panel through the dock manager and sets the menu checkmark right away;
            // VisibleChanged also keeps it in step.
            m_toolbox.Show(dockManager);
            ViewToolBox.Checked = true;
        }
        void OnTemplate(object sender, EventArgs e)
        {
            m_template.Show(dockManager);
            ViewTemplate.Checked = true;
        }
        void OnToolBoxUpdate(object sender, EventArgs e)
        {

        }
        void OnProperty(object sender, EventArgs e)
        {
            // OnProperty and OnAttribute do the same thing.
            m_property.Show(dockManager);
            ViewProperty.Checked = true;
        }
        void OnAttribute(object sender, EventArgs e)
        {
            m_property.Show(dockManager);
            ViewProperty.Checked = true;
        }
        void OnPropertyUpdate(object sender, EventArgs e)
        {

        }
        void OnErrorInfo(object sender, EventArgs e)
        {
            // The list is cleared every time the panel is shown, so after a compile it holds only
            // that compile's errors.
            m_errorInfo.lvwErrors.Items.Clear(); 
            m_errorInfo.Show(dockManager);     
            ViewErrorInfo.Checked = true;
        }
        void OnErrorInfoUpdate(object sender, EventArgs e)
        {
        }
        void OnShowGrid(object sender, EventArgs e)
        {

        }
        void OnShowGridUpdate(object sender, EventArgs e)
        {

        }
        void OnSnapToGrid(object sender, EventArgs e)
        {

        }
        void OnSnapToGridUpdate(object sender, EventArgs e)
        {

        }
        void OnGridSize(object sender, EventArgs e)
        {

        }
        void OnGridSizeUpdate(object sender, EventArgs e)
        {

        }
        void OnScript(object sender, EventArgs e)
        {
            // The script panel is found by its caption, "Script". The first time it is not found,
            // its caption is set, its text box is registered with the mediator and it is shown.
            // After that it is only activated, which keeps Compile from registering it twice.
            Content content = FindContent("Script");
            if (content == null)
            {
                this.m_script.Text = "Script";
                med.registerScriptBox(m_script.txtScript);
                m_script.Show(dockManager);
                ToolScript.Checked = true;
            }
            else
                content.Activate();
        }

        void OnFormatAutoLayout(object sender, EventArgs e)
        {
            // The menu passes ViewGuid to autoLayout, while the toolbar button and OnNew call the
            // overload without arguments.
            med.autoLayout(this.ViewGuid);
        }

        void OnFormatAutoIndex(object sender, EventArgs e)
        {

        }
        void OnAutoLayout(object sender, EventArgs e)
        {
        }
        void OnAutoIndex(object sender, EventArgs e)
        {

        }
        void OnAlignByLeft(object sender, EventArgs e)
        {
            try
            {
                med.VerticalLeftAlign();
            }
            catch (Exception ex)
            {
                UFMessageBox.ShowMessage(ex.Message, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        void OnAlignByRight(object sender, EventArgs e)
        {
            try
            {
                med.VerticalRightAlign();
            }
            catch (Exception ex)
            {
                UFMessageBox.ShowMessage(ex.Message, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        void OnAlignByTop(object sender, EventArgs e)
        {
            try
            {
                med.HerizontalTopAlign();
            }
            catch (Exception ex)
            {
                UFMessageBox.ShowMessage(ex.Message, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        void OnAlignByBottom(object sender, EventArgs e)
        {
            try
            {
                med.HerizontalBottomAlign();
            }
            catch (Exception ex)
            {
                UFMessageBox.ShowMessage(ex.Message, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        void OnSameWidth(object sender, EventArgs e)
        {
            try
            {
                med.SameWidth();
            }
            catch (Exception ex)
            {
                UFMessageBox.ShowMessage(ex.Message, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        void OnSameHeight(object sender, EventArgs e)
        {
            try
            {
                med.SameHeight();
            }
            catch (Exception ex)
            {
                UFMessageBox.ShowMessage(ex.Message, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        void OnSameBoth(object sender, EventArgs e)
        {
            try
            {
                med.SameBoth();
            }
            catch (Exception ex)
            {
                UFMessageBox.ShowMessage(ex.Message, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        private void toolBar1_ButtonClick(object sender, ToolBarButtonClickEventArgs e)
        {
            // The format toolbar dispatches on each button's Tag string, set in
            // InitializeComponent. Borders, joins, auto text, layout and line flags go straight to
            // the mediator. Alignment and sizing reuse the menu handlers, which show their own
            // errors.
            if (!bCanvasExist()) return;

            try
            {
                switch (e.Button.Tag.ToString())
                {
                    case "LeftBorder":
                        med.LeftBorder();
                        break;

                    case "TopBorder":
                        med.TopBorder();
                        break;

                    case "RightBorder":
                        med.RightBorder();
                        break;

                    case "BottomBorder":
                        med.BottomBorder();
                        break;

                    case "AllBorder":
                        med.AllBorder();
                        break;

                    case "NoneBorder":
                        med.NoneBorder();
                        break;

                    case "HerizontalJoin":
                        med.HerizontalJoin();
                        break;

                    case "VerticalJoin":
                        med.VerticalJoin();
                        break;
                    case "HerizontalTopAlign":
                        OnAlignByTop(null, null);
                        break;

                    case "VerticalLeftAlign":
                        OnAlignByLeft(null, null);
                        break;

                    case "HerizontalBottomAlign":
                        OnAlignByBottom(null, null);
                        break;

                    case "VerticalRightAlign":
                        OnAlignByRight(null, null);
                        break;

                    case "SameWidth":
                        OnSameWidth(null, null);
                        break;

                    case "SameHeight":
                        OnSameHeight(null, null);
                        break;

                    case "SameSize":
                        OnSameBoth(null, null);
                        break;

                    case "autoText":
                        med.autoText();
                        break;
                    case "autoLayout":
                        med.autoLayout();
                        break;
                    case "autoHeaderStyle":
                        med.layoutDefine();
                        break;
                    // The clear-line-flag button's tag is "ClearLineFlag", which differs from its
                    // field name.
                    case "ClearLineFlag":
                        med.ClearAllLineFlag();
                        break;
                    case "tlbSyncText":
                        med.SyncText();
                        break;
                }
            }
            catch (Exception ex)
            {
                UFMessageBox.ShowMessage(ex.Message, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// True when at least one open document is a CanvasForm; other panels such as the script or
        /// error list do not count.
        /// </summary>
        private bool bCanvasExist()
        {
            Content[] list = dockManager.Documents;
            if (list.Length == 0) return false;

            foreach (Content c in list)
            {
                if (c is CanvasForm)
                    return true;
            }
            return false;
        }

        private void contextMenuStrip1_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {

        }

        private void toolStripMenuItem1_Click(object sender, EventArgs e)
        {

        }

        void MainForm_Resize(object sender, EventArgs e)
        {

        }

        void MainForm_Shown(object sender, EventArgs e)
        {
            // The template tree panel is shown the first time the form appears, because the dock
            // manager needs the form to be displayed.
            this.OnTemplate(null, null);
        }

        /// <summary>
        /// True only while MainForm_Closing runs, so CanvasClose skips its own save prompt during
        /// that time. It is reset in a finally block.
        /// </summary>
        bool bFromParentClosing = false;
    }
}

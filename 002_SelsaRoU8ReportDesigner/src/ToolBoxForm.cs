/*
 * Builds the designer's toolbox: a group panel of tabs, each holding buttons with localized
 * captions. The constructor stores the mode flag and runs the designer code, which creates the
 * panel and three image lists from resources. It then calls InitToolBox, which reads the flag to
 * choose the tabs. In report mode that is a band tab and a general component tab, each starting
 * with its own pointer button; in voucher mode it is a single tab of form controls. The first tab
 * is then selected.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Resources;
using SelsaRo.U8.Report.ToolBox;
using SelsaRo.U8.Report.ToolBoxGroupPanel;
using TabPage = SelsaRo.U8.Report.ToolBoxGroupPanel.TabPage;

namespace SelsaRo.U8.Report.Designer
{
	/// <summary>
	/// Summary description for ToolBox.
	/// </summary>
    public class ToolBoxForm : SelsaRo.U8.Report.WindowFrameWork.Content
	{
		/// <summary>
		/// Internal, so other code in this assembly can reach the tabs and buttons this form
		/// builds.
		/// </summary>
		internal GroupPanel groupPanel;
		/// <summary>
		/// Holds 21x21 images; InitToolBox uses index 0 for the panel's UpImage and index 1 for its
		/// DownImage.
		/// </summary>
		private ImageList imageList;
		/// <summary>
		/// Holds 18x18 images. Index 0 is used for every pointer button, and the voucher buttons
		/// use indices 1, 4, 9, 11, 14 and 18, so the strip must hold at least 19 images.
		/// </summary>
		private ImageList WinFormsImgList;
		/// <summary>
		/// Holds 16x16 images; every report-mode button except the pointers uses index 0.
		/// </summary>
		private ImageList imageList1;
		/// <summary>
		/// Created in InitializeComponent as the owner of all three image lists, so it is never
		/// null by the time Dispose runs.
		/// </summary>
		private IContainer components;
        /// <summary>
        /// Chooses between voucher tabs (true) and report tabs (false). It is fixed at
        /// construction, because InitToolBox reads it only once.
        /// </summary>
        bool _bVoucher = false;
        public ToolBoxForm(bool bVoucher)
		{
            // Must be set before InitToolBox runs, since that call reads it to pick the tab set.
            _bVoucher = bVoucher;
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

            // Runs after InitializeComponent because it reads groupPanel and the image lists,
            // which are null before then.
            InitToolBox();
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
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ToolBoxForm));
            this.groupPanel = new SelsaRo.U8.Report.ToolBoxGroupPanel.GroupPanel();
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.WinFormsImgList = new System.Windows.Forms.ImageList(this.components);
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.SuspendLayout();
            // 
            // groupPanel
            // 
            this.groupPanel.BackColor = System.Drawing.SystemColors.Control;
            this.groupPanel.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.groupPanel.ColorLeft = System.Drawing.Color.Empty;
            this.groupPanel.ColorRight = System.Drawing.Color.Empty;
            this.groupPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupPanel.DownImage = null;
            this.groupPanel.HotTrack = true;
            this.groupPanel.HotTrackColor = System.Drawing.SystemColors.HotTrack;
            this.groupPanel.ImageList = null;
            this.groupPanel.LabelMaxLenght = 32767;
            this.groupPanel.Location = new System.Drawing.Point(0, 3);
            this.groupPanel.Name = "groupPanel";
            this.groupPanel.Size = new System.Drawing.Size(160, 388);
            this.groupPanel.TabHeight = 16;
            this.groupPanel.TabIndex = 0;
            this.groupPanel.TransparentColor = System.Drawing.Color.Empty;
            this.groupPanel.UpImage = null;
            // 
            // imageList
            // 
            this.imageList.ImageSize = new System.Drawing.Size(21, 21);
            this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
            this.imageList.TransparentColor = System.Drawing.Color.Black;
            // 
            // WinFormsImgList
            // 
            this.WinFormsImgList.ImageSize = new System.Drawing.Size(18, 18);
            this.WinFormsImgList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("WinFormsImgList.ImageStream")));
            this.WinFormsImgList.TransparentColor = System.Drawing.SystemColors.Control;
            // 
            // imageList1
            // 
            this.imageList1.ImageSize = new System.Drawing.Size(16, 16);
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // ToolBoxForm
            // 
            this.AllowedStates = ((SelsaRo.U8.Report.WindowFrameWork.ContentStates)((((((SelsaRo.U8.Report.WindowFrameWork.ContentStates.TabVisible | SelsaRo.U8.Report.WindowFrameWork.ContentStates.Hide) 
            | SelsaRo.U8.Report.WindowFrameWork.ContentStates.Float) 
            | SelsaRo.U8.Report.WindowFrameWork.ContentStates.AutoHide) 
            | SelsaRo.U8.Report.WindowFrameWork.ContentStates.DockLeft) 
            | SelsaRo.U8.Report.WindowFrameWork.ContentStates.DockRight)));
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.ClientSize = new System.Drawing.Size(160, 394);
            this.Controls.Add(this.groupPanel);
            this.DockPadding.Bottom = 3;
            this.DockPadding.Top = 3;
            this.HideOnClose = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.ShowHint = SelsaRo.U8.Report.WindowFrameWork.DockState.DockRight;
            this.Name = "ToolBoxForm";
            this.Text = SelsaRo.U8.Ex.ResourceServer.ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.Designer.ToolBox");
            this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// 初始化toolbox
		/// </summary>
		private void InitToolBox()
		{
            ToolBoxButton btn;
            // Each branch assigns only its own pages. groupVoucher is left unassigned in report
            // mode, and the other two are left unassigned in voucher mode.
            TabPage groupWinForms, groupCategoryReports, groupVoucher;
            // Report mode: builds two pages and adds them with the band page first.
            if (!_bVoucher)
            {
                // Band page: a pointer button followed by eight band types.
                groupCategoryReports = new TabPage(SelsaRo.U8.Ex.ResourceServer.ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.Designer.BandComponent"));
                // General component page: a pointer button followed by eight report items.
                groupWinForms = new TabPage(SelsaRo.U8.Ex.ResourceServer.ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.Designer.GeneralReportComponent"));
                // The band page's pointer passes "BoundArrow" as its second argument, while the
                // general and voucher pointers pass "Arrow". This lets the band pointer be told
                // apart from the other pointers.
                btn = new ToolBoxButton(SelsaRo.U8.Ex.ResourceServer.ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.Designer.Pointer"), "BoundArrow");//指针
                // Normal and hover colours are both the control colour, so the button's background
                // stays the same under the mouse. Every button below repeats this setting.
                btn.MouseOverColor = SystemColors.Control;
                btn.NormalColor = SystemColors.Control;
                // Every pointer button takes image 0 of WinFormsImgList.
                btn.Image = WinFormsImgList.Images[0];
                groupCategoryReports.AddButton(btn);
                btn = new ToolBoxButton(SelsaRo.U8.Ex.ResourceServer.ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.Designer.PageHeader"), "PageHeader");//页首
                btn.MouseOverColor = SystemColors.Control;
                btn.NormalColor = SystemColors.Control;
                // Every non-pointer button in report mode shares image 0 of imageList1.
                btn.Image = imageList1.Images[0];
                groupCategoryReports.AddButton(btn);
                btn = new ToolBoxButton(SelsaRo.U8.Ex.ResourceServer.ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.Designer.PageTitle"), "PageTitle");//页标题
                btn.MouseOverColor = SystemColors.Control;
                btn.NormalColor = SystemColors.Control;
                btn.Image = imageList1.Images[0];
                groupCategoryReports.AddButton(btn);
                btn = new ToolBoxButton(SelsaRo.U8.Ex.ResourceServer.ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.Designer.ReportHeader"), "ReportHeader");//表头
                btn.MouseOverColor = SystemColors.Control;
                btn.NormalColor = SystemColors.Control;
                btn.Image = imageList1.Images[0];
                groupCategoryReports.AddButton(btn);
                btn = new ToolBoxButton(SelsaRo.U8.Ex.ResourceServer.ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.Designer.GroupHeader"), "GroupHeader");//组首
                btn.MouseOverColor = SystemColors.Control;
                btn.NormalColor = SystemColors.Control;
                btn.Image = imageList1.Images[0];
                groupCategoryReports.AddButton(btn);
                btn = new ToolBoxButton(SelsaRo.U8.Ex.ResourceServer.ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.Designer.GroupSummary"), "GroupSummary");//组统计
                btn.MouseOverColor = SystemColors.Control;
                btn.NormalColor = SystemColors.Control;
                btn.Image = imageList1.Images[0];
                groupCategoryReports.AddButton(btn);
                btn = new ToolBoxButton(SelsaRo.U8.Ex.ResourceServer.ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.Designer.ReportSummary"), "ReportSummary");//表统计
                btn.MouseOverColor = SystemColors.Control;
                btn.NormalColor = SystemColors.Control;
                btn.Image = imageList1.Images[0];
                groupCategoryReports.AddButton(btn);
                btn = new ToolBoxButton(SelsaRo.U8.Ex.ResourceServer.ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.Designer.PageSummary"), "PageSummary");//页统计
                btn.MouseOverColor = SystemColors.Control;
                btn.NormalColor = SystemColors.Control;
                btn.Image = imageList1.Images[0];
                groupCategoryReports.AddButton(btn);
                btn = new ToolBoxButton(SelsaRo.U8.Ex.ResourceServer.ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.Designer.PageFooter"), "PageFooter");//页尾
                btn.MouseOverColor = SystemColors.Control;
                btn.NormalColor = SystemColors.Control;
                btn.Image = imageList1.Images[0];
                groupCategoryReports.AddButton(btn);
                // Called once all nine buttons are on the band page.
                groupCategoryReports.resetState();
                // Creates a second pointer for the general page, so each page offers a way back to
                // plain selection.
                btn = new ToolBoxButton(SelsaRo.U8.Ex.ResourceServer.ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.Designer.Pointer"), "Arrow");//指针
                btn.MouseOverColor = SystemColors.Control;
                btn.NormalColor = SystemColors.Control;
                btn.Image = WinFormsImgList.Images[0];
                groupWinForms.AddButton(btn);
                btn = new ToolBoxButton(SelsaRo.U8.Ex.ResourceServer.ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.Designer.SideLabel"), "SideLabel");//侧标签
                btn.MouseOverColor = SystemColors.Control;
                btn.NormalColor = SystemColors.Control;
                btn.Image = imageList1.Images[0];
                groupWinForms.AddButton(btn);
                btn = new ToolBoxButton(SelsaRo.U8.Ex.ResourceServer.ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.Designer.DBText"), "DBText");//数据文本
                btn.MouseOverColor = SystemColors.Control;
                btn.NormalColor = SystemColors.Control;
                btn.Image = imageList1.Images[0];
                groupWinForms.AddButton(btn);
                btn = new ToolBoxButton(SelsaRo.U8.Ex.ResourceServer.ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.Designer.DBImage"), "DBImage");//数据图片
                btn.MouseOverColor = SystemColors.Control;
                btn.NormalColor = SystemColors.Control;
                btn.Image = imageList1.Images[0];
                groupWinForms.AddButton(btn);
                // The only report item without a trailing comment. Like the rest, its second
                // argument matches its resource key suffix.
                btn = new ToolBoxButton(SelsaRo.U8.Ex.ResourceServer.ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.Designer.Image"), "Image");
                btn.MouseOverColor = SystemColors.Control;
                btn.NormalColor = SystemColors.Control;
                btn.Image = imageList1.Images[0];
                groupWinForms.AddButton(btn);
                btn = new ToolBoxButton(SelsaRo.U8.Ex.ResourceServer.ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.Designer.SubReport"), "SubReport");//子报表
                btn.MouseOverColor = SystemColors.Control;
                btn.NormalColor = SystemColors.Control;
                btn.Image = imageList1.Images[0];
                groupWinForms.AddButton(btn);
                btn = new ToolBoxButton(SelsaRo.U8.Ex.ResourceServer.ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.Designer.Expression"), "Expression");//变量
                btn.MouseOverColor = SystemColors.Control;
                btn.NormalColor = SystemColors.Control;
                btn.Image = imageList1.Images[0];
                groupWinForms.AddButton(btn);
                btn = new ToolBoxButton(SelsaRo.U8.Ex.ResourceServer.ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.Designer.GroupObject"), "GroupObject");//组对象
                btn.MouseOverColor = SystemColors.Control;
                btn.NormalColor = SystemColors.Control;
                btn.Image = imageList1.Images[0];
                groupWinForms.AddButton(btn);
                btn = new ToolBoxButton(SelsaRo.U8.Ex.ResourceServer.ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.Designer.SortObject"), "SortObject");//排序对象
                btn.MouseOverColor = SystemColors.Control;
                btn.NormalColor = SystemColors.Control;
                btn.Image = imageList1.Images[0];
                groupWinForms.AddButton(btn);
                // Called once all nine buttons are on the general page.
                groupWinForms.resetState();
                // These four panel settings are the same in both branches: up and down images from
                // imageList, plus a dark-to-light colour pair.
                groupPanel.UpImage = imageList.Images[0];
                groupPanel.DownImage = imageList.Images[1];
                groupPanel.ColorLeft = SystemColors.ControlDarkDark;
                groupPanel.ColorRight = SystemColors.ControlLight;
                // AddRange order sets the tab indices: the band page becomes 0 and the general
                // page 1.
                groupPanel.TabPages.AddRange(new TabPage[] { groupCategoryReports, groupWinForms });
            }
            else
            {
                // Voucher mode: a single page with a pointer and seven form controls.
                groupVoucher = new TabPage(SelsaRo.U8.Ex.ResourceServer.ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.Designer.VoucherComponent"));
                btn = new ToolBoxButton(SelsaRo.U8.Ex.ResourceServer.ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.Designer.Pointer"), "Arrow");//指针
                btn.MouseOverColor = SystemColors.Control;
                btn.NormalColor = SystemColors.Control;
                btn.Image = WinFormsImgList.Images[0];
                groupVoucher.AddButton(btn);
                btn = new ToolBoxButton(SelsaRo.U8.Ex.ResourceServer.ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.Designer.Label"), "Label");//标签
                btn.MouseOverColor = SystemColors.Control;
                btn.NormalColor = SystemColors.Control;
                // Unlike report mode, each voucher control has its own WinFormsImgList icon
                // instead of a shared one.
                btn.Image = WinFormsImgList.Images[1];
                groupVoucher.AddButton(btn);
                btn = new ToolBoxButton(SelsaRo.U8.Ex.ResourceServer.ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.Designer.TextBox"), "TextBox");//文本框
                btn.MouseOverColor = SystemColors.Control;
                btn.NormalColor = SystemColors.Control;
                btn.Image = WinFormsImgList.Images[4];
                groupVoucher.AddButton(btn);
                btn = new ToolBoxButton(SelsaRo.U8.Ex.ResourceServer.ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.Designer.Grid"), "Grid");  //DataGrid网格
                btn.MouseOverColor = SystemColors.Control;
                btn.NormalColor = SystemColors.Control;
                btn.Image = WinFormsImgList.Images[11];
                groupVoucher.AddButton(btn);
                btn = new ToolBoxButton(SelsaRo.U8.Ex.ResourceServer.ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.Designer.PictureBox"), "PictureBox");//图片框
                btn.MouseOverColor = SystemColors.Control;
                btn.NormalColor = SystemColors.Control;
                btn.Image = WinFormsImgList.Images[9];
                groupVoucher.AddButton(btn);
                btn = new ToolBoxButton(SelsaRo.U8.Ex.ResourceServer.ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.Designer.ComboBox"), "ComboBox");//组合框
                btn.MouseOverColor = SystemColors.Control;
                btn.NormalColor = SystemColors.Control;
                // ComboBox and RefBox both use image 14, so they show the same icon and differ
                // only by caption.
                btn.Image = WinFormsImgList.Images[14];
                groupVoucher.AddButton(btn);
                btn = new ToolBoxButton(SelsaRo.U8.Ex.ResourceServer.ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.Designer.RefBox"), "RefBox");//参照
                btn.MouseOverColor = SystemColors.Control;
                btn.NormalColor = SystemColors.Control;
                btn.Image = WinFormsImgList.Images[14];
                groupVoucher.AddButton(btn);// "参照"
                btn = new ToolBoxButton(SelsaRo.U8.Ex.ResourceServer.ResourceHelper.GetString("SelsaRo.U8.Ex.Resource.Designer.DatetimePicker"), "DatetimePicker");//日期
                btn.MouseOverColor = SystemColors.Control;
                btn.NormalColor = SystemColors.Control;
                // Index 18 is the highest one used here, which sets the minimum size of
                // WinFormsImgList.
                btn.Image = WinFormsImgList.Images[18];
                groupVoucher.AddButton(btn);// "日期"
                // Called once all eight buttons are on the voucher page.
                groupVoucher.resetState();
                groupPanel.UpImage = imageList.Images[0];
                groupPanel.DownImage = imageList.Images[1];
                groupPanel.ColorLeft = SystemColors.ControlDarkDark;
                groupPanel.ColorRight = SystemColors.ControlLight;
                // Only one page exists in this mode, so it is at index 0.
                groupPanel.TabPages.AddRange(new TabPage[] { groupVoucher });
            }
                        
			// Index 0 exists in both modes: it selects the band page in report mode and the
			// voucher page in voucher mode.
			groupPanel.SelectedIndex = 0;
            // Repeats the border setting from InitializeComponent after the pages have been added.
            groupPanel.BorderStyle = BorderStyle.None;
             
            groupPanel.CurrentStateChanged += new EventHandler(groupPanel_CurrentStateChanged);

		}

        private void groupPanel_CurrentStateChanged(object sender, EventArgs e)
        {
        }
	}
}

using Infragistics.Win.UltraWinGrid;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using UFIDA.U8.Portal.Framework.Actions;
using UFIDA.U8.Portal.Proxy;
using UFIDA.U8.UAP.UI.Runtime.List.Metas;

using U8Login;
using UFIDA.U8.Portal.Common.Communication;
using EnumConverter = System.ComponentModel.EnumConverter;
using Image = System.Drawing.Image;
using KeyEventArgs = System.Windows.Forms.KeyEventArgs;
using System.Runtime.InteropServices;

namespace UFIDA.U8.UAP.UI.Runtime.List.UI
{
    public partial class UFGeneralListPanel : UserControl
    {

        /// <summary>
        /// GetKeyState sets the high bit of its short result while the key is down, so a negative
        /// value means pressed.
        /// </summary>
        [DllImport("User32.dll", EntryPoint = "GetKeyState")]
        private static extern short GetKeyState(int nVirtKey);
        const int WM_KEYDOWN = 0x100;
        const int WM_SYSKEYDOWN = 0x104;
        private const int VK_CONTROL = 0x11;
        private const int VK_SHIFT = 0x10;
        private const int VK_MENU = 0x12;


        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

         
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UFGeneralListPanel));
            this.gridList = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.plPaginate = new System.Windows.Forms.Panel();
            this.lblLastPage = new System.Windows.Forms.LinkLabel();
            this.lblNextPage = new System.Windows.Forms.LinkLabel();
            this.lblPrePage = new System.Windows.Forms.LinkLabel();
            this.lblFirstPage = new System.Windows.Forms.LinkLabel();
            this.btnSubmit = new System.Windows.Forms.Button();
            this.txtPageIndex = new System.Windows.Forms.TextBox();
            this.lblPageIndex = new System.Windows.Forms.Label();
            this.lblPageSize = new System.Windows.Forms.Label();
            this.nudPageSize = new System.Windows.Forms.NumericUpDown();
            this.lblDataInfo = new System.Windows.Forms.Label();
            this.prnCtrl = new AxPRINTCONTROLLib.AxPrintControl();
            this.plContent = new System.Windows.Forms.Panel();
            this.MainPanel = new System.Windows.Forms.Panel();
            this.lbTitle = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.gridList)).BeginInit();
            this.plPaginate.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudPageSize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.prnCtrl)).BeginInit();
            this.plContent.SuspendLayout();
            this.MainPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // gridList
            // 
            this.gridList.DisplayLayout.Appearance.BackColor = System.Drawing.Color.White;
            this.gridList.DisplayLayout.Appearance.BorderColor = System.Drawing.Color.Black;
            this.gridList.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.gridList.DisplayLayout.Override.DefaultRowHeight = 20;
            this.gridList.DisplayLayout.Override.HeaderAppearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(227)))), ((int)(((byte)(255)))));
            this.gridList.DisplayLayout.Override.RowAppearance.BorderColor = System.Drawing.Color.Silver;
            this.gridList.DisplayLayout.Override.RowSelectorAppearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(227)))), ((int)(((byte)(255)))));
            this.gridList.DisplayLayout.Override.RowSelectorNumberStyle = Infragistics.Win.UltraWinGrid.RowSelectorNumberStyle.RowIndex;
            this.gridList.DisplayLayout.Override.RowSelectorWidth = 50;
            this.gridList.DisplayLayout.UseFixedHeaders = true;
            this.gridList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridList.Location = new System.Drawing.Point(0, 0);
            this.gridList.Name = "gridList";
            this.gridList.Size = new System.Drawing.Size(719, 361);
            this.gridList.TabIndex = 0;
            this.gridList.AfterSelectChange += new Infragistics.Win.UltraWinGrid.AfterSelectChangeEventHandler(this.gridList_AfterSelectChange);
            this.gridList.DoubleClickRow += new Infragistics.Win.UltraWinGrid.DoubleClickRowEventHandler(this.gridList_DoubleClickRow);
            // 
            // plPaginate
            // 
            this.plPaginate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.plPaginate.Controls.Add(this.lblLastPage);
            this.plPaginate.Controls.Add(this.lblNextPage);
            this.plPaginate.Controls.Add(this.lblPrePage);
            this.plPaginate.Controls.Add(this.lblFirstPage);
            this.plPaginate.Controls.Add(this.btnSubmit);
            this.plPaginate.Controls.Add(this.txtPageIndex);
            this.plPaginate.Controls.Add(this.lblPageIndex);
            this.plPaginate.Controls.Add(this.lblPageSize);
            this.plPaginate.Controls.Add(this.nudPageSize);
            this.plPaginate.Controls.Add(this.lblDataInfo);
            this.plPaginate.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.plPaginate.Location = new System.Drawing.Point(0, 360);
            this.plPaginate.Name = "plPaginate";
            this.plPaginate.Size = new System.Drawing.Size(724, 37);
            this.plPaginate.TabIndex = 1;
            // 
            // lblLastPage
            // 
            this.lblLastPage.AutoSize = true;
            this.lblLastPage.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.lblLastPage.Location = new System.Drawing.Point(618, 12);
            this.lblLastPage.Name = "lblLastPage";
            this.lblLastPage.Size = new System.Drawing.Size(29, 12);
            this.lblLastPage.TabIndex = 9;
            this.lblLastPage.TabStop = true;
            this.lblLastPage.Text = "末页";
            this.lblLastPage.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblLastPage_LinkClicked);
            // 
            // lblNextPage
            // 
            this.lblNextPage.AutoSize = true;
            this.lblNextPage.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.lblNextPage.Location = new System.Drawing.Point(565, 12);
            this.lblNextPage.Name = "lblNextPage";
            this.lblNextPage.Size = new System.Drawing.Size(41, 12);
            this.lblNextPage.TabIndex = 8;
            this.lblNextPage.TabStop = true;
            this.lblNextPage.Text = "后一页";
            this.lblNextPage.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblNextPage_LinkClicked);
            // 
            // lblPrePage
            // 
            this.lblPrePage.AutoSize = true;
            this.lblPrePage.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.lblPrePage.Location = new System.Drawing.Point(516, 12);
            this.lblPrePage.Name = "lblPrePage";
            this.lblPrePage.Size = new System.Drawing.Size(41, 12);
            this.lblPrePage.TabIndex = 7;
            this.lblPrePage.TabStop = true;
            this.lblPrePage.Text = "前一页";
            this.lblPrePage.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblPrePage_LinkClicked);
            // 
            // lblFirstPage
            // 
            this.lblFirstPage.AutoSize = true;
            this.lblFirstPage.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            this.lblFirstPage.Location = new System.Drawing.Point(478, 12);
            this.lblFirstPage.Name = "lblFirstPage";
            this.lblFirstPage.Size = new System.Drawing.Size(29, 12);
            this.lblFirstPage.TabIndex = 6;
            this.lblFirstPage.TabStop = true;
            this.lblFirstPage.Text = "首页";
            this.lblFirstPage.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblFirstPage_LinkClicked);
            // 
            // btnSubmit
            // 
            this.btnSubmit.Location = new System.Drawing.Point(423, 8);
            this.btnSubmit.Name = "btnSubmit";
            this.btnSubmit.Size = new System.Drawing.Size(37, 21);
            this.btnSubmit.TabIndex = 5;
            this.btnSubmit.Text = "提交";
            this.btnSubmit.UseVisualStyleBackColor = true;
            this.btnSubmit.Click += new System.EventHandler(this.btnSubmit_Click);
            // 
            // txtPageIndex
            // 
            this.txtPageIndex.Location = new System.Drawing.Point(364, 8);
            this.txtPageIndex.Name = "txtPageIndex";
            this.txtPageIndex.Size = new System.Drawing.Size(59, 21);
            this.txtPageIndex.TabIndex = 4;
            this.txtPageIndex.TextChanged += new System.EventHandler(this.txtPageIndex_TextChanged);
            this.txtPageIndex.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtPageIndex_KeyDown);
            // 
            // lblPageIndex
            // 
            this.lblPageIndex.AutoSize = true;
            this.lblPageIndex.Location = new System.Drawing.Point(322, 12);
            this.lblPageIndex.Name = "lblPageIndex";
            this.lblPageIndex.Size = new System.Drawing.Size(41, 12);
            this.lblPageIndex.TabIndex = 3;
            this.lblPageIndex.Text = "当前页";
            // 
            // lblPageSize
            // 
            this.lblPageSize.AutoSize = true;
            this.lblPageSize.Location = new System.Drawing.Point(163, 12);
            this.lblPageSize.Name = "lblPageSize";
            this.lblPageSize.Size = new System.Drawing.Size(41, 12);
            this.lblPageSize.TabIndex = 2;
            this.lblPageSize.Text = "页大小";
            // 
            // nudPageSize
            // 
            this.nudPageSize.Location = new System.Drawing.Point(205, 8);
            this.nudPageSize.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.nudPageSize.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudPageSize.Name = "nudPageSize";
            this.nudPageSize.Size = new System.Drawing.Size(98, 21);
            this.nudPageSize.TabIndex = 1;
            this.nudPageSize.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudPageSize.ValueChanged += new System.EventHandler(this.nudPageSize_ValueChanged);
            // 
            // lblDataInfo
            // 
            this.lblDataInfo.AutoSize = true;
            this.lblDataInfo.Location = new System.Drawing.Point(1, 12);
            this.lblDataInfo.Name = "lblDataInfo";
            this.lblDataInfo.Size = new System.Drawing.Size(149, 12);
            this.lblDataInfo.TabIndex = 0;
            this.lblDataInfo.Text = "总记录数：   条(共   页)";
            // 
            // prnCtrl
            // 
            this.prnCtrl.Enabled = true;
            this.prnCtrl.Location = new System.Drawing.Point(0, 0);
            this.prnCtrl.Name = "prnCtrl";
            this.prnCtrl.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("prnCtrl.OcxState")));
            this.prnCtrl.Size = new System.Drawing.Size(0, 0);
            this.prnCtrl.TabIndex = 2;
            this.prnCtrl.Visible = false;
            // 
            // plContent
            // 
            this.plContent.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.plContent.Controls.Add(this.MainPanel);
            this.plContent.Controls.Add(this.plPaginate);
            this.plContent.Location = new System.Drawing.Point(0, 42);
            this.plContent.Name = "plContent";
            this.plContent.Size = new System.Drawing.Size(724, 397);
            this.plContent.TabIndex = 3;
            // 
            // MainPanel
            // 
            this.MainPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.MainPanel.Controls.Add(this.gridList);
            this.MainPanel.Location = new System.Drawing.Point(2, 1);
            this.MainPanel.Name = "MainPanel";
            this.MainPanel.Size = new System.Drawing.Size(719, 361);
            this.MainPanel.TabIndex = 2;
            // 
            // lbTitle
            // 
            this.lbTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbTitle.BackColor = System.Drawing.Color.White;
            this.lbTitle.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbTitle.Location = new System.Drawing.Point(1, 0);
            this.lbTitle.Name = "lbTitle";
            this.lbTitle.Size = new System.Drawing.Size(722, 41);
            this.lbTitle.TabIndex = 4;
            this.lbTitle.Text = "列表标题";
            this.lbTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // UFGeneralListPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lbTitle);
            this.Controls.Add(this.plContent);
            this.Controls.Add(this.prnCtrl);
            this.Name = "UFGeneralListPanel";
            this.Size = new System.Drawing.Size(724, 439);
            ((System.ComponentModel.ISupportInitialize)(this.gridList)).EndInit();
            this.plPaginate.ResumeLayout(false);
            this.plPaginate.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudPageSize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.prnCtrl)).EndInit();
            this.plContent.ResumeLayout(false);
            this.MainPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }


        protected internal UltraGrid gridList;
        protected internal System.Windows.Forms.Label lblDataInfo;
        protected internal System.Windows.Forms.NumericUpDown nudPageSize;
        protected internal System.Windows.Forms.Button btnSubmit;
        protected internal System.Windows.Forms.TextBox txtPageIndex;
        protected internal System.Windows.Forms.LinkLabel lblFirstPage;
        protected internal System.Windows.Forms.LinkLabel lblLastPage;
        protected internal System.Windows.Forms.LinkLabel lblNextPage;
        protected internal System.Windows.Forms.LinkLabel lblPrePage;
        protected internal System.Windows.Forms.Label lblPageSize;
        protected internal System.Windows.Forms.Label lblPageIndex;
        protected internal System.Windows.Forms.Panel plPaginate;
        protected internal AxPRINTCONTROLLib.AxPrintControl prnCtrl;
        private System.Windows.Forms.Panel plContent;
        private System.Windows.Forms.Label lbTitle;
        private System.Windows.Forms.Panel MainPanel;

        private System.ComponentModel.IContainer components = null;

        private UFGeneralListService _listService;

        private SortedList<int, ListAction> _shortCutKey;

        internal UFGeneralListPanel(UFGeneralListService listService)
        {
            this.InitializeComponent();
            this._listService = listService;

            // The title starts hidden, so plContent fills the whole control.
            this.SetTitleVisible(false);
        }

        internal void Initialize()
        {
            // ListService must be non-null, because InitializePaginatePanel dereferences it before
            // the null check below.
            this.InitializePaginatePanel();
            if (this.ListService != null)
                this.ListService.ColumnService.SetListGrid(this.gridList);
            // Overrides the designer's row selector width of 50.
            this.gridList.DisplayLayout.Override.RowSelectorNumberStyle = RowSelectorNumberStyle.RowIndex;
            this.gridList.DisplayLayout.Override.RowSelectorWidth = 30;

            this.KeyDown += new KeyEventHandler(UFGeneralListPanel_KeyDown);
      

        }

        private void UFGeneralListPanel_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyValue holds the virtual-key code and Modifiers the Ctrl/Shift/Alt flags, so
            // OR-ing them gives a Keys value. For example, Ctrl+S is 0x53 | 0x20000 = 0x20053.
            // ShortCutKeys must be keyed the same way, and it must be assigned before any key
            // arrives, because ContainsKey is called on it directly.
            int keyValue = e.KeyValue | ((int)e.Modifiers);
            if (_shortCutKey.ContainsKey(keyValue))
            {
                ListAction action = _shortCutKey[keyValue];
                ToolbarItemMeta item = action.Tag as ToolbarItemMeta;
                if (item == null) return;
                if (item.AuthID != null && item.AuthID.Trim() != "")
                {
                    //权限检查
                    if (!HasPopedom(item.AuthID))
                    {
                        MessageBox.Show(string.Format("当前用户不具有操作{0}[{1}]的权限！", item.Text, item.AuthID), "信息提示框", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }
                if (this.ListService.UIEventHandler != null)
                    this.ListService.UIEventHandler.ProcessEvent(item.EventType, action, item);
            }
        }

        public UFGeneralListService ListService
        {
            get
            {
                return this._listService;
            }
        }
        

        public SortedList<int, ListAction> ShortCutKeys
        {
            get
            {
                return this._shortCutKey;
            }
            set
            {
                this._shortCutKey = value;
            }
        }

        private void InitializePaginatePanel()
        {
            this.txtPageIndex.Text = this.ListService.Query.CurrentPageIndex.ToString();
            // NumericUpDown accepts only 1 to 100000. A query page size outside that range throws
            // here, outside the try block.
            this.nudPageSize.Value = this.ListService.Query.PageSize;

            try
            {
                object reg = ListUtil.GetRegItemValue("HKEY_LOCAL_MACHINE\\SOFTWARE\\UFIDA\\WF\\V8.700\\VouchList\\Pagediv", "PAGESIZE");
                if (reg != null)
                {
                    // A non-numeric or out-of-range registry value throws and is swallowed. The
                    // page size from the query then stays in effect.
                    int pagesize = int.Parse(reg.ToString());
                    this.nudPageSize.Value = pagesize;
                    // Setting nudPageSize.Value above also writes Query.PageSize through
                    // ValueChanged. This line sets it again explicitly.
                    this.ListService.Query.PageSize = pagesize;
                }
            }
            catch { }

            this.lblLastPage.Enabled = false;
            this.lblFirstPage.Enabled = true;
            this.lblPrePage.Enabled = false;
            this.lblLastPage.Enabled = false;

            // Visibility follows the query here, and the query result after each load.
            this.SetPaginatePanelVisible(this.ListService.Query.NeedPaginate);
        }



        internal int GetCurrentPageIndex()
        {
            // Throws FormatException unless the text is an integer. btnSubmit is disabled only
            // while the text is blank.
            return int.Parse(this.txtPageIndex.Text);
        }

        protected internal void OnQueryResultChanged()
        {
            this.SetPaginatePanelVisible(this.ListService.QueryResult.NeedPaginate);
            this.SetPaginateInfo(this.ListService.QueryResult);
            // Binding a DataTable through its DefaultView makes every row's ListObject a
            // DataRowView. The double-click and selection-change handlers rely on that.
            if(this.ListService.QueryResult.ListData is DataTable)
                gridList.DataSource = ((DataTable)this.ListService.QueryResult.ListData).DefaultView;
            else
                gridList.DataSource = this.ListService.QueryResult.ListData;
            gridList.Select();

        }

        protected void SetPaginatePanelVisible(bool visible)
        {
            if (visible == this.plPaginate.Visible)
                return;
            this.plPaginate.Visible = visible;
            // The early return above avoids resizing the grid when the visibility does not change.
            if (visible)
                this.gridList.Height = this.Height - this.plPaginate.Height;
            else
                this.gridList.Height = this.Height;
        }


        protected void SetPaginateInfo(QueryResult qr)
        {
            this.lblDataInfo.Text = string.Format("总记录数: {0} 条(共 {1} 页)", qr.DataCount, qr.PageCount);
            this.nudPageSize.Value = qr.PageSize;
            this.txtPageIndex.Text = qr.CurrentPageIndex.ToString();
            // With page 1 of 5, First and Previous are disabled and Next and Last are enabled.
            // When PageCount is 0, all four are disabled.
            this.lblFirstPage.Enabled = qr.CurrentPageIndex > 1 && qr.PageCount > 0;
            this.lblPrePage.Enabled = qr.CurrentPageIndex > 1 && qr.PageCount > 0;
            this.lblNextPage.Enabled = qr.CurrentPageIndex < qr.PageCount && qr.PageCount > 0;
            this.lblLastPage.Enabled = qr.CurrentPageIndex < qr.PageCount && qr.PageCount > 0;
        }

        /// <summary>
        /// 获取选中的行数据集合,选中列是"UFGenerlListSel"列
        /// </summary>
        /// <returns>行数据集合</returns>
        protected internal List<object> GetSelectedListData()
        {
            List<object> uselList = new List<object>();
            UltraGridColumn selCol = this.GetSelGridColumn();
            if (selCol == null)
                return uselList;

            foreach (UltraGridRow row in this.gridList.Rows)
            {
                // Update commits a pending cell edit, so a checkbox that was just clicked is
                // counted. The bool cast throws if the cell holds DBNull.
                row.Update();
                if ((bool)row.GetCellValue(selCol))
                    uselList.Add(row.ListObject);
            }

            return uselList;
        }

        public void SetAllListDataSelState(bool selState)
        {
            UltraGridColumn selCol = this.GetSelGridColumn();
            if (selCol == null)
                return;

            foreach (UltraGridRow row in this.gridList.Rows)
            {
                row.Cells[selCol].Value = selState;
            }
        }

        private void SetGridRowSelState()
        {
            UltraGridColumn selCol = this.GetSelGridColumn();
            if (selCol == null)
                return;

            bool hasSelDif = false;
            foreach (UltraGridRow row in this.gridList.Selected.Rows)
            {
                if (!(bool)row.GetCellValue(selCol))
                {
                    hasSelDif = true;
                    break;
                }
            }

            foreach (UltraGridRow row in this.gridList.Selected.Rows)
            {
                // If any selected row is unchecked, every selected row becomes checked. Only when
                // all of them are already checked are they all cleared. For example, rows checked,
                // unchecked, checked all become checked, and a second double-click clears all
                // three.
                row.Cells[selCol].Value = hasSelDif;
            }

        }

        private UltraGridColumn GetSelGridColumn()
        {
            foreach (UltraGridColumn col in this.gridList.DisplayLayout.Bands[0].Columns)
            {
                if (col.Key == "UFGenerlListSel")
                    return col;
            }

            return null;
        }

        internal void AddContextMenu(ListAction action)
        {
            ToolbarItemMeta item = action.Tag as ToolbarItemMeta;
            if (item != null)
            {
                // Only items meant for the menu are added. A ToolbarMeta group adds a separator
                // instead.
                if (item.UseInType != UseInTypeEnum.ShowMenu && item.UseInType != UseInTypeEnum.All)
                {
                    return;
                }
                ContextMenuStrip menu = this.ContextMenuStrip;
                if (menu == null)
                {
                    menu = new ContextMenuStrip();
                    this.ContextMenuStrip = menu;
                }
                Image image = null;
                if (item.Image != null && item.Image != "")
                    image = ListUtil.GetImage(item.Image);
                string text = item.Text;
                // A blank caption falls back to the action's tooltip text.
                if (text.Trim() == "")
                {
                    text = action.ToolTipText;
                }
                ToolStripMenuItem menuItem = new ToolStripMenuItem(text, image, this.ContextMenu_Click);
                Keys shortCutKey = Keys.None;
                KeysConverter keyConv = new KeysConverter();
                EnumConverter shortCurConv = new EnumConverter(typeof(System.Windows.Forms.Shortcut));
                // ShortKey may be a Shortcut enum name or a Keys string. Shortcut values use the
                // same numbering as Keys, so Shortcut.CtrlS is 0x20053 (131155), the same as
                // Ctrl+S.
                if (shortCurConv.IsValid(item.ShortKey))
                {
                    System.Windows.Forms.Shortcut shortCut = (System.Windows.Forms.Shortcut)shortCurConv.ConvertFrom(item.ShortKey);
                    if (shortCut != System.Windows.Forms.Shortcut.None)
                        shortCutKey = (Keys)keyConv.ConvertFrom(((int)shortCut).ToString());
                }
                else
                    shortCutKey = (Keys)keyConv.ConvertFrom(item.ShortKey);
                menuItem.ShortcutKeys = shortCutKey;
                menuItem.Tag = action;
                menu.Items.Add(menuItem);
            }
            else
            {
                ToolbarMeta groupMeta = action.Tag as ToolbarMeta;
                if (groupMeta != null)
                {
                    ContextMenuStrip menu = this.ContextMenuStrip;
                    if (menu == null)
                    {
                        menu = new ContextMenuStrip();
                        this.ContextMenuStrip = menu;
                    }
                    
                    ToolStripSeparator separator = new ToolStripSeparator();
                    menu.Items.Add(separator);
                }
            }
        }

        private void ContextMenu_Click(object sender, EventArgs e)
        {
            try
            {
                ToolStripMenuItem menuItem = sender as ToolStripMenuItem;
                if (menuItem != null)
                {
                    ListAction action = menuItem.Tag as ListAction;
                    if (action != null)
                    {
                        ToolbarItemMeta item = action.Tag as ToolbarItemMeta;
                        if (item != null)
                        {
                            if (item.AuthID != null && item.AuthID.Trim() != "")
                            {
                                //权限检查
                                if (!HasPopedom(item.AuthID))
                                {
                                    MessageBox.Show(string.Format("当前用户不具有操作{0}[{1}]的权限！", item.Text, item.AuthID), "信息提示框", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    return;
                                }
                            }
                            if (this.ListService.UIEventHandler != null)
                                this.ListService.UIEventHandler.ProcessEvent(item.EventType, action, item);
                        }
                    }
                }
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private bool HasPopedom(string authID)
        {
            Debug.WriteLine(string.Format("Check Toolbar Button Popedom[{0}]", authID));
            clsLogin login = (clsLogin)ListService.VbLogin;
            // The permission result comes from this first call. The second call's return value is
            // ignored.
            bool rs = login.TaskExec(authID, 1, Convert.ToInt16(login.cIYear));
            login.TaskExec(authID, 0, Convert.ToInt16(login.cIYear));
            return rs;
        }


        private void btnSubmit_Click(object sender, EventArgs e)
        {
            try
            {
                int pageSize = (int)this.nudPageSize.Value;
                // The same registry value that InitializePaginatePanel reads, so the page size
                // persists between sessions.
                ListUtil.SetRegItemValue("HKEY_LOCAL_MACHINE\\SOFTWARE\\UFIDA\\WF\\V8.700\\VouchList\\Pagediv", "PAGESIZE", pageSize);
                // Marks the reload as a page or page-size change only, before ShowListData runs.
                this.ListService.Query.OnlyPaginateChange = true;
                this.ListService.ShowListData();
            }
            catch (Exception ue)
            {
                MessageBox.Show(ue.Message);
            }
        }

        private void txtPageIndex_TextChanged(object sender, EventArgs e)
        {
            this.btnSubmit.Enabled = this.txtPageIndex.Text.Trim() != "";
        }

        private void lblFirstPage_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Only the text box is set here. The previous and next handlers also move
            // Query.CurrentPageIndex.
            this.txtPageIndex.Text = "1";
            this.ListService.Query.OnlyPaginateChange = true;
            this.ListService.ShowListData();
        }

        private void lblPrePage_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // No lower bound is applied here. The Previous link is enabled only when the current
            // page is above 1.
            this.ListService.Query.CurrentPageIndex = this.ListService.Query.CurrentPageIndex - 1;
            this.txtPageIndex.Text = this.ListService.Query.CurrentPageIndex.ToString();
            this.ListService.Query.OnlyPaginateChange = true;
            this.ListService.ShowListData();
        }

        private void lblNextPage_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            this.ListService.Query.CurrentPageIndex = this.ListService.Query.CurrentPageIndex + 1;
            this.txtPageIndex.Text = this.ListService.Query.CurrentPageIndex.ToString();
            this.ListService.Query.OnlyPaginateChange = true;
            this.ListService.ShowListData();
        }

        private void lblLastPage_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            this.txtPageIndex.Text = this.ListService.QueryResult.PageCount.ToString();
            this.ListService.Query.OnlyPaginateChange = true;
            this.ListService.ShowListData();
        }

        private void nudPageSize_ValueChanged(object sender, EventArgs e)
        {
            if (this.ListService != null)
            {
                this.ListService.Query.PageSize = (int)nudPageSize.Value;
            }
        }

        private void txtPageIndex_KeyDown(object sender, KeyEventArgs e)
        {
            
            // Editing keys, arrows and Enter pass before the digit filter. Shift and Alt are
            // rejected so that shifted digit keys, which produce symbols, are blocked.
            if (e.KeyCode == Keys.Delete || e.KeyCode == Keys.Back || e.KeyCode == Keys.Up
                || e.KeyCode == Keys.Down || e.KeyCode == Keys.Left || e.KeyCode == Keys.Right
                || e.KeyCode == Keys.Return)
                return;
            if (!ListUtil.IsNumberKey(e.KeyCode) || e.Shift || e.Alt)
            {
                e.SuppressKeyPress = true;
                e.Handled = true;
            }
        }

        private void gridList_DoubleClickRow(object sender, DoubleClickRowEventArgs e)
        {
            try
            {
                this.SetGridRowSelState();
                if (this.ListService.UIEventHandler != null)
                    this.ListService.UIEventHandler.ProcessEvent(UIEventTypeEnum.EditClick, this.gridList, ((DataRowView)e.Row.ListObject).Row);
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void gridList_AfterSelectChange(object sender, AfterSelectChangeEventArgs e)
        {
            try
            {
                // Only the first selected row is broadcast. Rows that are not DataRowView are
                // skipped.
                if (gridList.Selected.Rows.Count == 0 || _listService.MessageService == null) return;
                UltraGridRow row = gridList.Selected.Rows[0];
                DataRowView drv = row.ListObject as DataRowView;
                if (drv == null) return;
                Hashtable settedData = new Hashtable();
                // Every table column is copied by name into the message, whether or not it is
                // shown in the grid.
                foreach (DataColumn column in drv.DataView.Table.Columns)
                    settedData[column.ColumnName] = drv[column.ColumnName];
                IMessage message;
                // Receivers match on this exact message name.
                message = ListUtil.CreateIMessage("UFGENERALLIST.SELECTCHANGED", new Hashtable[] { settedData });

                this.ListService.MessageService.SendMessage(message);
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message);
            }
        }

        protected override void DestroyHandle()
        {
            // The list service is disposed whenever this handle is destroyed, before the base
            // handle teardown.
            this.ListService.Dispose();
            base.DestroyHandle();
        }

        protected void SetTitleVisible(bool visible)
        {
            if (this.lbTitle.Visible == visible)
                return;

            if (visible)
            {
                this.lbTitle.Visible = true;
                // plContent moves below the title and loses the title's height.
                this.plContent.Height = this.Height - lbTitle.Height;
                this.plContent.Top = lbTitle.Height;
            }
            else
            {
                this.lbTitle.Visible = false;
                this.plContent.Height = this.Height;
                this.plContent.Top = 0;
            }
        }

        public string Title
        {
            get
            {
                return this.lbTitle.Text;
            }
            set
            {
                this.lbTitle.Text = value;
            }
        }
        public bool TitleVisible
        {
            get
            {
                return this.lbTitle.Visible;
            }
            set
            {
                this.SetTitleVisible(value);
            }
        }


        /// <summary>
        /// Keystrokes sent to any child control are previewed here and raised again as this panel's
        /// KeyDown, so shortcuts work whichever child has focus. The message is still passed to the
        /// base method afterwards, so the child also receives it.
        /// </summary>
        protected override bool ProcessKeyPreview(ref System.Windows.Forms.Message m)
        {

           
            if (m.Msg == WM_KEYDOWN || m.Msg == WM_SYSKEYDOWN)
            {

                Keys keyData = Keys.None;

                try
                {
                    // WParam carries only the virtual-key code. The modifier flags are added below
                    // from the live keyboard state.
                    keyData = (Keys)m.WParam.ToInt32();
                }
                catch
                {
                    // ToInt32 can overflow when WParam holds a 64-bit value. In that case the key
                    // is not raised as KeyDown.
                    return base.ProcessKeyPreview(ref m);
                }


                if (GetKeyState(VK_CONTROL)<0)
                {
                    keyData |= Keys.Control;
                }

                
                if (GetKeyState(VK_MENU)<0)
                {
                    keyData |= Keys.Alt;
                }


                if (GetKeyState(VK_SHIFT)<0)
                {
                    keyData |= Keys.Shift;
                }
                KeyEventArgs args = new KeyEventArgs(keyData);
                this.OnKeyDown(args);
            }

            return base.ProcessKeyPreview(ref m);
        }



    }
}

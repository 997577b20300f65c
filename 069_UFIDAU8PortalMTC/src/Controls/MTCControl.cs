/*
 * Hosts a three-pane message view: a navigation tree on the left, a message grid at top right and
 * a preview pane below it. InitChildControl must run before the control loads, because it creates
 * the tree viewer, message loader and preview that every other method uses. The constructor
 * defaults the design-time flag to true, so OnLoad does nothing unless a host sets IsDesignTime to
 * false; otherwise OnLoad arms a one-second timer whose first tick fills the tree once, selects
 * the first node and starts the loader's refresh. Selecting a tree node reloads the grid through
 * ShowMessage. Selecting a row previews its message and marks it read through the handler's
 * service, which updates the row colour and the tree labels.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Crownwood.DotNetMagic.Controls;
using UFIDA.U8.Portal.Common;
using UFIDA.U8.Portal.Common.Core;
using UFIDA.U8.Portal.Framework.MainFrames;
using UFIDA.U8.Portal.Framework.Viewers;
using UFIDA.U8.Portal.MTC.Common;
using UFIDA.U8.Portal.MTC.MessageHandlers;
using UFIDA.U8.Portal.MTC.Navigations;
using UFIDA.U8.Portal.MTC.Resources;
using SelsaRo.U8.Framework.Login.UI;

namespace UFIDA.U8.Portal.MTC.Controls
{
    public class MTCControl : UserControl
    {
        #region Constant
        /// <summary>
        /// Windows key-press message code, compared against m.Msg in ProcessKeyPreview.
        /// </summary>
        private const int WM_KEYDOWN = 0x100;  

        #endregion

        #region Fields

        private ViewPart _viewPart;
        private MTCMessageLoader _messageLoader;
        private TreeViewer _navTree;
        private MTPreview _mtPreview;
        /// <summary>
        /// Passed to MessageFilterUtil each time the grid's data view is built; it starts empty and
        /// is exposed through Filters so callers can add items to it.
        /// </summary>
        private List<MsgFilterItem> _filters;
        
        /// <summary>
        /// Root of the navigation model, loaded once in FillLeftTree and walked recursively by
        /// RefreshNavNode.
        /// </summary>
        private NavigationNode _root;
        /// <summary>
        /// Handed to the loader, the preview and every message service created here, so it must be
        /// set before InitChildControl runs.
        /// </summary>
        private SelsaRo.U8.Framework.Login.UI.clsLogin _login;

        /// <summary>
        /// Stays true until FillLeftTree has run once; while it is true, tree selection events are
        /// ignored and FillLeftTree still does its work.
        /// </summary>
        private bool IsFirstInit;
        /// <summary>
        /// Rebuilt on every SetGridColumn call and applied only to the SendTime column, with the
        /// standard format string "f".
        /// </summary>
        private DataGridViewCellStyle dataGridViewCellStyle1;
        /// <summary>
        /// Captured on the constructing thread and reapplied to both the thread's culture and its
        /// UI culture in FillLeftTree.
        /// </summary>
        private System.Globalization.CultureInfo _cutureInfo; //当前区域，解决可能由于系统语言不一致，引起的问题
        private bool _isDesignTime; //判断是否是在设计时绘制

        private IContainer components;
        private Panel plNavTree;
        private Splitter splitter1;
        private Panel plMessageInfo;
        private Panel plMsgGrid;
        private Splitter splitter2;
        private DataGridView dgMessage;
        private Timer timer1_FillLeftTree;

        /// <summary>
        /// Write-only. Because the constructor sets the flag to true, a host must set this to false
        /// before load for OnLoad to start the tree timer.
        /// </summary>
        public bool IsDesignTime
        {
            set { _isDesignTime = value; }
        }

        #endregion

        #region Properties

        /// <summary>
        /// Must be assigned before InitChildControl, which passes this value to the loader and the
        /// preview.
        /// </summary>
        public clsLogin Login
        {
            get { return _login; }
            set { _login = value; }
        }

        public List<MsgFilterItem> Filters
        {
            get { return _filters; }
        }

        public MTCMessageLoader MessageLoader
        {
            get { return _messageLoader; }
        }

        public ViewPart ViewPart
        {
            get { return _viewPart; }
            set { _viewPart = value; }
        }
       
        #endregion

        public MTCControl()
        {
            InitializeComponent();
            _filters = new List<MsgFilterItem>();
            this.IsFirstInit = true;
            this._isDesignTime = true;
            _cutureInfo=System.Threading.Thread.CurrentThread.CurrentCulture;
        }

        /// <summary>
        /// 初始化子控件
        /// </summary>
        public void InitChildControl()
        {
            // Creates the tree viewer, loader and preview and wires the grid events. None of these
            // exist before this call, so ShowMessage, GetCurrentNavNode and the other members that
            // use them need it to have run first.
            LogWriter.WriteLog("Intialize MTCControl Begin.....");

            LogWriter.WriteLog("Get NavigationNode Over!");
            #region  创建初始化导航树

            this._navTree = new TreeViewer();

            _navTree.Control.Dock = DockStyle.Fill;
            // Dock is Fill, so the panel's size overrides this size once layout runs.
            _navTree.Control.Size = new Size(160, 400);
            _navTree.Control.TabIndex = 0;
            _navTree.AutoEdited = false;
            // A tree selection change reloads the grid through ShowMessage, and expand or collapse
            // swaps the folder icon.
            _navTree.SelectionChanged += new SelectionEventHandler(_navTree_SelectionChanged);
            _navTree.AfterCollapseExpand += new NodeEventHandler(_navTree_AfterCollapseExpand);
            this.plNavTree.Controls.Add(_navTree.Control);
            #endregion
            LogWriter.WriteLog("NavTree Show Over!");

           
            // The loader receives this control as well as the login; FillLeftTree later gives it
            // the root node and starts its refresh.
            _messageLoader = new MTCMessageLoader(this.Login,this);

            _mtPreview = new MTPreview(this.Login);
            _mtPreview.Name = "_mtPreview";
            _mtPreview.Dock = DockStyle.Fill;
            _mtPreview.TabIndex = 0;

            this.plMessageInfo.Controls.Add(_mtPreview);

            // The grid is read-only and selects full rows, so each entry in SelectedRows stands
            // for one message in GetSelectedMessages and ShowSelectedMessage.
            this.dgMessage.AllowUserToAddRows = false;
            this.dgMessage.AllowUserToDeleteRows = false;
            this.dgMessage.AllowUserToOrderColumns = true;
            dgMessage.ReadOnly = true;
            dgMessage.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgMessage.RowHeadersVisible = false;
            dgMessage.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgMessage.DataError += new DataGridViewDataErrorEventHandler(dgMessage_DataError);
            // Selecting a row previews it and may mark it read; double-clicking does the same and
            // can also run the message's processing.
            this.dgMessage.SelectionChanged += new EventHandler(dgMessage_SelectionChanged);  
            this.dgMessage.CellDoubleClick += new DataGridViewCellEventHandler(dgMessage_DoubleClickRow );        
            LogWriter.WriteLog("Get Message Over!");

            LogWriter.WriteLog("Intialize MTCControl End!");
        }
     

        #region 分组面板的展开,闭合的样式设置


        void _navTree_AfterCollapseExpand(TreeControl tc, NodeEventArgs e)
        {            
            // Only nodes with at least one visible child get the open or closed icon; leaves and
            // nodes whose children are all hidden keep their current image.
            if (HaveVisibleChildNode(e.Node))
            {
                if (e.Node.IsExpanded)
                {
                    e.Node.Image = ImageManager.GetImage("openblue2.gif");

                }
                else
                {
                    e.Node.Image = ImageManager.GetImage("closeblue2.gif");
                }
            }
        }

        private bool HaveVisibleChildNode(Node node)
        {
            // No children, or children that are all hidden, give false; the loop returns true at
            // the first visible child.
            if (node.Nodes.Count == 0)
                return false;

            for (int i = 0; i < node.Nodes.Count; i++)
            {
                if (node.Nodes[i].Visible)
                    return true;
            }

            return false;
        }

        #endregion

        #region  初始化导航树

        /// <summary>
        /// 填充左侧导航树
        /// </summary>
        /// <param name="arg"></param>
        private void FillLeftTree(object arg)
        {
            // The timer tick disables the timer before calling in, and this flag blocks any later
            // call, so the tree is built once.
            if (this.IsFirstInit)
            {
                // Runs on the UI thread from the timer tick and reapplies the culture captured in
                // the constructor before any navigation data is loaded.
                System.Threading.Thread.CurrentThread.CurrentCulture=_cutureInfo;
                System.Threading.Thread.CurrentThread.CurrentUICulture = _cutureInfo;

                //获取导航树
                NavigationService service = new NavigationService(this.Login);
                _root = service.Root;
                //填充导航树
                _navTree.ContentProvider = NavNodeUtil.ConvertTo(_root);
                _navTree.LabelProvider = new NavNodeLabelProvider();
                _navTree.Refresh();

                //默认展开所有节点
                TreeControl treeCtrl = _navTree.Control as TreeControl;
                // The tree must have at least one top-level node at this point, or Nodes[0]
                // throws. Selecting it here does not load the grid, because IsFirstInit is still
                // true and _navTree_SelectionChanged returns early.
                treeCtrl.ExpandAll();
                // The loader is given the root before its refresh starts below.
                MessageLoader.RootNavNode = _root;
                // 默认选择第一个节点
                treeCtrl.Nodes[0].Select();
                IsFirstInit = false;

                //启动消息刷新
                MessageLoader.StartRereshMessage();
            }
        }
        #endregion
       
       
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if (_isDesignTime)
            {
                return;
            }
            else
            {
                // Tree filling is deferred to the first tick, about one second after load, instead
                // of being done inside OnLoad itself.
                timer1_FillLeftTree.Interval = 1000;
                timer1_FillLeftTree.Enabled = true;
                timer1_FillLeftTree.Start();
            }
        }

        /// <summary>
        /// 显示消息,根据传进的参数鉴定是否执行读出缓存中得消息
        /// </summary>
        /// <param name="clearCache"></param>
        internal void ShowMessage(bool clearCache)
        {
            // If another thread holds this lock, the call returns without doing anything. Monitor
            // is reentrant, so a nested call on the same thread, such as one from a selection
            // event raised below, still runs.
            if (System.Threading.Monitor.TryEnter(this))
            {
                try
                {
                    LogWriter.WriteLog("Show Message Begin....");
                    NavigationNode currentNavNode = GetCurrentNavNode();
                    // With no selected node, or a node without navigation data, the grid is left
                    // unchanged.
                    if (currentNavNode == null)
                        return;

                    List<IMessage> msgs = MessageLoader.GetMessages(currentNavNode, clearCache);
                    //设置用户列配置集
                    List<MessageDisplaySet> sets = new List<MessageDisplaySet>();
                    // The list created above is replaced by the out parameter.
                    MessageDisplaySetUtil.GetDisplaySet(currentNavNode, out sets);
                    //设置数据源
                    this.dgMessage.DataSource = MessageFilterUtil.MessagesToDataView(msgs, sets, _filters);

                    SetGridColumn(currentNavNode, sets);

                    RefreshMsgColor();

                    if (dgMessage.Rows.Count > 0)
                    {
                        // Selecting row 0 raises SelectionChanged, which previews that message and
                        // marks it read if it is unread and can be updated.
                        dgMessage.Rows[0].Selected = true;
                    }

                    // Tree labels are recomputed only when the cache was cleared, for example
                    // after a deletion.
                    if (clearCache)
                    {                        
                        UpdateAllTreeNodeText();
                    }
                    LogWriter.WriteLog("Show Message End!");
                }
                catch (Exception ex)
                {
                    throw (ex);
                }
                finally
                {
                    // The lock is released even when an exception propagates out of the try block.
                    System.Threading.Monitor.Exit(this);
                }
            }         
        }

        /// <summary>
        /// 刷新消息颜色,已阅读消息变黑,未阅读消息变红
        /// </summary>
        private void RefreshMsgColor()
        {
            foreach (DataGridViewRow row in dgMessage.Rows)
            {
                RefreshMsgColorAndFont(row);
            }
        }

        private void RefreshMsgColorAndFont(DataGridViewRow row)
        {
            IMessage msg = MTCUtil.GetMessage(row.DataBoundItem);
            // Rows that do not map to a message keep their current style.
            if (msg == null)
                return;

            // Bold red is used only for messages that are unread and can be updated; every other
            // row, including an unread message that cannot be updated, gets regular black.
            if (!msg.HasRead && msg.SupportUpdate)
            {
                // A new Font is derived from the inherited font so that only the style changes
                // while the family and size of the grid font are kept (Mono leaves a row's
                // inherited font unset: the rows' default font stands in).
                Font font = new Font(row.InheritedStyle.Font ?? dgMessage.RowsDefaultCellStyle.Font, FontStyle.Bold);
                row.DefaultCellStyle.Font = font;
                row.DefaultCellStyle.ForeColor = Color.Red;
            }
            else
            {
                Font font1 = new Font(row.InheritedStyle.Font ?? dgMessage.RowsDefaultCellStyle.Font, FontStyle.Regular);
                row.DefaultCellStyle.Font = font1;
                row.DefaultCellStyle.ForeColor = Color.Black;
            }
        }

        private void SetGridColumn(NavigationNode navNode, List<MessageDisplaySet> sets)
        {
            this.dgMessage.CellFormatting +=new DataGridViewCellFormattingEventHandler(dgMessage_CellFormatting);

            dataGridViewCellStyle1 = new DataGridViewCellStyle();
            dataGridViewCellStyle1.Format = "f";
            dataGridViewCellStyle1.NullValue = null;

            //添加复选框列
            DataGridViewCheckBoxColumn chkCol = new DataGridViewCheckBoxColumn();
            chkCol.ValueType = typeof(bool);
            chkCol.Visible = true;
            dgMessage.Columns.Add(chkCol);

            // A column whose Name matches a display set's PropertyName is shown with that set's
            // caption and width and is ordered by the set's position in the list; every other
            // column is hidden. Example: sets [Title, SendTime] give Title DisplayIndex 0 and
            // SendTime DisplayIndex 1.
            foreach(DataGridViewColumn col in dgMessage.Columns)
            {
                MessageDisplaySet set = GetMessageDisplaySet(sets, col.Name);
                if (set == null)
                {
                    col.Visible = false;
                    continue;
                }
                col.HeaderText = set.Caption;
                col.Visible = true;
                col.Width = set.Width;
                if (col.Name == "SendTime")
                {
                    col.DefaultCellStyle = dataGridViewCellStyle1;
                }
                col.DisplayIndex = sets.IndexOf(set);
            }

            DBG.DbgTrace("MTC DataGridViewColumn 加载完毕");
        }

        /// <summary>
        /// 格式化消息紧急程度
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void dgMessage_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // For the Urgent column, the shown text is built from the same row's UrgentValue cell
            // cast to UrgentEnum, so that column must exist in the data view. Null cells are left
            // as they are.
            if (dgMessage.Columns[e.ColumnIndex].Name.Equals("Urgent"))
            {
                string oValue = e.Value as string;
                if (oValue == null)
                    return;
                string multValue = MTCUtil.GetUrgentMulitString((UrgentEnum)dgMessage["UrgentValue", e.RowIndex].Value);
                e.Value = multValue;
            }
        }

        private MessageDisplaySet GetMessageDisplaySet(List<MessageDisplaySet> sets, string propertyName)
        {
            // Linear search that returns the first set with a matching name, or null when there is
            // none.
            foreach (MessageDisplaySet set in sets)
            {
                if(set.PropertyName == propertyName)
                {
                    return set;
                }
            }
            return null;
        }

        /// <summary>
        /// 获取所有可用的消息类型
        /// </summary>
        /// <returns></returns>
        internal List<MsgTypeCfgItem> GetAllMsgTypeCfgItems()
        {
            List<MsgTypeCfgItem> items = new List<MsgTypeCfgItem>();

            TreeControl treeCtrl = _navTree.Control as TreeControl;
            // An empty list is returned when the tree control, the first node's data or its
            // navigation node is missing.
            if (treeCtrl == null)
                return items;

            StructuredData sdMsgBox = treeCtrl.Nodes[0].Tag as StructuredData;
            if (sdMsgBox == null)
                return items;

            NavigationNode nodeMsgBox = sdMsgBox.Tag as NavigationNode;
            if (nodeMsgBox == null)
                return items;            

            // Climbs one level from the first top-level node's navigation node, so the search also
            // covers that node's siblings under the shared parent.
            if (nodeMsgBox.Parent != null)
            {
                nodeMsgBox = nodeMsgBox.Parent;
            }

            GetMsgTypeCfgItem(nodeMsgBox, items);

            return items;
        }

        /// <summary>
        /// 递归获取配置项
        /// </summary>
        /// <param name="node"></param>
        /// <param name="items"></param>
        private void GetMsgTypeCfgItem(NavigationNode node, List<MsgTypeCfgItem> items)
        {
            // Nodes with a blank type ID are skipped, and so is any (MsgTypeID, HandlerName) pair
            // already collected. The recursion below still visits every descendant either way.
            if (node.MsgTypeID != null && node.MsgTypeID.Trim() != "" && Find(items,node.MsgTypeID,node.HandlerName) == null)
            {
                MsgTypeCfgItem item = new MsgTypeCfgItem(_login.GetLoginInfo().UserId, node.MsgTypeID, node.MsgTypeName,
                                                        node.Valid, node.HandlerName, GetNodeFullName(node));
                items.Add(item);
            }

            foreach (NavigationNode subNode in node.ChildNodes)
            {
                GetMsgTypeCfgItem(subNode, items);
            }
        }

        /// <summary>
        /// 获取节点全名，子帐套结构是树顶向下，因此不能直接去父节点名称组合
        /// </summary>
        /// <param name="node"></param>
        /// <returns></returns>
        private string GetNodeFullName(NavigationNode node)
        {
            // Joins the texts of the node's ancestors, leaving out the node itself and the topmost
            // node. Example: Root > Box > Tasks > node first builds "Box \ Tasks \ ", and the
            // trailing three characters are then trimmed to give "Box \ Tasks".
            string result = "";
            NavigationNode tmpNode = node;
            while (tmpNode.Parent != null && tmpNode.Parent.Parent != null)
            {
                result = tmpNode.Parent.Text + " \\ " + result;
                tmpNode = tmpNode.Parent;
            }

            if (result != "")
            {
                result = result.Substring(0, result.Length - 3);
            }

            return result;
        }

        /// <summary>
        /// 刷新按消息类型树节点
        /// </summary>
        /// <param name="items"></param>
        internal void RefreshNavNode(List<MsgTypeCfgItem> items)
        {
            // Updates the model first, then refreshes the viewer so the changed Valid flags show.
            RefreshNavNode(_root, items);
            _navTree.Refresh();
        }

        /// <summary>
        /// 递归修改树节点
        /// </summary>
        /// <param name="nvNode"></param>
        /// <param name="items"></param>
        private void RefreshNavNode(NavigationNode nvNode, List<MsgTypeCfgItem> items)
        {
            MsgTypeCfgItem item = Find(items, nvNode.MsgTypeID, nvNode.HandlerName);
            // Only nodes that match an item by type ID and handler name change; every other node
            // keeps its Valid value.
            if (item != null)
            {
                nvNode.Valid = item.IsDisplay;
            }
            foreach (NavigationNode temp in nvNode.ChildNodes)
            {
                RefreshNavNode(temp, items);
            }
        }

        private MsgTypeCfgItem Find(List<MsgTypeCfgItem> items, string msgTypeID, string handlerName)
        {
            foreach (MsgTypeCfgItem item in items)
            {
                // Both the handler name and the type ID must match.
                if (item.HandlerName == handlerName && item.MsgTypeID == msgTypeID)
                    return item;
            }

            return null;
        }

        #region 窗体间发送消息WndProc

        protected override void WndProc(ref Message m)
        {
            // Custom refresh message. A WParam of 0 reloads the tree labels and the grid, and any
            // other value triggers the loader's reminder. In both cases the message is consumed
            // and not passed to the base.
            if (m.Msg == MTCUtil.UF_REFRESHMESSAGE)
            {// 用户自定义的消息 
                if (m.WParam.ToInt32() == 0)
                {
                    //收到刷新消息,调用回调函数
                    this.MessageLoader_RefreshedMessage();
                    return;
                }
                else
                {
                    MessageLoader.RemindMsg();
                    return;
                }
            }
            base.WndProc(ref m);
        }

        #endregion

        #region 窗体间,按键事件传递处理

        protected override bool ProcessKeyPreview(ref Message m)
        {
            // The low 16 bits of WParam hold the key code. Delete on key-down starts a deletion,
            // and the message is still passed on to the base afterward.
            Keys keyData = (Keys)(((int)m.WParam & 0xffff));
            if (m.Msg == WM_KEYDOWN)
            {
                if (keyData == Keys.Delete)
                {
                    this.DeleteMessage();
                }
            }
            return base.ProcessKeyPreview(ref m);
        }

        #endregion


        #region 删除选择的消息

        /// <summary>
        /// 删除消息
        /// </summary>
        public void DeleteMessage()
        {

            MulitLangResourceHelper resMgr = new MulitLangResourceHelper("UFIDA.U8.Portal.MTC.Resources.Others", GetType().Assembly);
            IMessage[] messages = GetSelectedMessages();

            if (messages == null || messages.Length == 0)
            {
                MessageBox.Show(resMgr.GetString("MTCActionDelegate.SelectDelMsgs"),
                                MessageBoxTitles.Information,
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Asterisk);
                return;
            }

            DialogResult result = MessageBox.Show(resMgr.GetString("MTCActionDelegate.ConfirmDelMsg"),
                                                  MessageBoxTitles.Confirm,
                                                  MessageBoxButtons.OKCancel,
                                                  MessageBoxIcon.Question);
            if (result != DialogResult.OK)
                return;

            //分组

            Dictionary<string, List<IMessage>> dicHandlers = new Dictionary<string, List<IMessage>>();
            // The first message that does not support deletion ends the whole operation before any
            // service call is made, so nothing is deleted in that case.
            foreach (IMessage message in messages)
            {
                if (!message.SupportDelete)
                {
                    MessageBox.Show(string.Format(resMgr.GetString("MTCActionDelegate.CantBeDeleted"), message.HandlerName),
                                    MessageBoxTitles.Error,
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Error);
                    return;
                }

                if (!dicHandlers.ContainsKey(message.HandlerName))
                {
                    dicHandlers.Add(message.HandlerName, new List<IMessage>());
                }

                dicHandlers[message.HandlerName].Add(message);
            }

            // One service is created per handler name and deletes that handler's whole batch in a
            // single call.
            foreach (string handlerName in dicHandlers.Keys)
            {
                IMessageService service = MessageHandlerFactory.Instance.CreateServiceInstance(handlerName);
                service.Login = _login;
                service.Delete(dicHandlers[handlerName].ToArray());
            }

            // Reloads with the cache cleared, which also refreshes the tree labels.
            ShowMessage(true);
        }

        #endregion

        #region 阅读信息
        public void UpdateAllTreeNodeText()
        {
            TreeControl treeCtrl = (TreeControl)_navTree.Control;
            foreach (Node node in treeCtrl.Nodes)
            {
                UpdateTreeNodeText(node);
            }
        }

        private void UpdateTreeNodeText(Node node)
        {
            // Recomputes every label from the node's Tag, recursing through all descendants.
            NavNodeLabelProvider label = new NavNodeLabelProvider();
            node.Text = label.GetText(node.Tag);
            foreach (Node subNode in node.Nodes)
            {
                UpdateTreeNodeText(subNode);
            }
        }

        #endregion

        #region 获取选择消息
        internal IMessage[] GetSelectedMessages()
        {
            // The array is sized to the selected row count and filled in SelectedRows order.
            IMessage[] messages = new IMessage[dgMessage.SelectedRows.Count];
            int n = 0;
            foreach (DataGridViewRow row in dgMessage.SelectedRows)
            {
                messages[n++] = MTCUtil.GetMessage(row.DataBoundItem);
            }
            return messages;
        }
        #endregion

        #region 消息预览逻辑

        /// <summary>
        /// 显示选择消息
        /// </summary>
        private void ShowSelectedMessage()
        {
            int rowSelected = dgMessage.SelectedRows.Count;

            if (rowSelected == 0)
            {
                _mtPreview.Message = null;
                return;
            }

            //单选
            object dataItem = dgMessage.SelectedRows[rowSelected - 1].DataBoundItem;
            IMessage message = MTCUtil.GetMessage(dataItem);

            this._mtPreview.Message = message;

            //设置已阅并刷新
            if (message.SupportUpdate && !message.HasRead)
            {              
                IMessageService service = MessageHandlerFactory.Instance.CreateServiceInstance(message.HandlerName);
                service.Login = _login;
                service.MarkMessage(message);
                message.HasRead = true;                

                if (dataItem is DataRowView)
                {
                    ((DataRowView)dataItem)["HasRead"] = true;
                }

                // Lowers the unread count for this message's navigation node by one, then restyles
                // the selected rows and relabels the tree.
                MessageLoader.UpdateNavNodeNewMsgCount(message, -1);
                this.RefreshCurMsgColor();
                UpdateAllTreeNodeText();
            }
        }

        internal void RefreshCurMsgColor()
        {
            foreach (DataGridViewRow row in dgMessage.SelectedRows)
            {
                this.RefreshMsgColorAndFont(row);
            }
        }

        #endregion

        private Node GetTreeNode(NodeCollection nodes, StructuredData sd)
        {
            // Searches only the given collection, not nested ones, and compares Tags by reference.
            if (nodes == null)
                return null;
            foreach (Node node in nodes)
            {
                if (node.Tag == sd)
                    return node;
            }
            return null;
        }

        public NavigationNode GetCurrentNavNode()
        {
            TreeControl treeCtrl = _navTree.Control as TreeControl;
            if (treeCtrl.SelectedNode == null)
                return null;

            MTCStructuredData sd = treeCtrl.SelectedNode.Tag as MTCStructuredData;
            // Returns null when no node is selected or the selected node's Tag carries no
            // navigation data.
            if (sd == null) return null;

            return sd.NavNode;
        }
       
        #region 响应列表及导航事件
        /// <summary>
        /// 双击消息类多操作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void dgMessage_DoubleClickRow(object sender, DataGridViewCellEventArgs e)
        {
            // A RowIndex below zero, such as a header double-click, is ignored.
            if (e.RowIndex < 0)
                return;

            NativeMethods.ReleaseNetCapture();
           
            ShowSelectedMessage();

            // Processing runs only for a message that reports NeedProcess.
            if (this._mtPreview.Message != null && this._mtPreview.Message.NeedProcess)
            {
                this._mtPreview.ProcessMessage();
            }
        }

        void dgMessage_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
                ShowSelectedMessage();
            }
            catch (Exception ex)
            {
                // Errors from previewing or marking a message read are shown to the user instead
                // of propagating out of the event.
                MessageBox.Show(ex.Message, 
                                MessageBoxTitles.Error,
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Error);
            }
        }

        void _navTree_SelectionChanged(SelectionEventArgs args)
        {
            // Ignored while the tree is still being built, including the first-node selection made
            // in FillLeftTree.
            if (IsFirstInit)
                return;
            try
            {
                ShowMessage(false);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, 
                                MessageBoxTitles.Error,
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Error);
            }
        }
        #endregion

        void dgMessage_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            // Shows the error, then logs the row index, the column header, the message and the
            // full exception text.
            MessageBox.Show(e.Exception.Message,
                            MessageBoxTitles.Error,
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Error);
            string error = "dgMessage_Error:\n\r";
            error += string.Format("[DataErrorInfo,Row:{0},Column{1}]:{2}\n\r", e.RowIndex, dgMessage.Columns[e.ColumnIndex].HeaderText, e.Exception.Message);
            error += string.Format("[ErrorText]:{0}\n\r", e.Exception.Message);
            error += string.Format("[ErrorType]:{0}\n\r", e.Exception.ToString());
            LogWriter.WriteLog(error);
        }

        private void MessageLoader_RefreshedMessage()
        {
            try
            {
                UpdateAllTreeNodeText();
                TreeControl treeCtrl = _navTree.Control as TreeControl;
                // When nothing is selected, selecting the first node reloads the grid through
                // _navTree_SelectionChanged; otherwise the current node is reloaded from the
                // cache.
                if (treeCtrl.SelectedNode == null)
                {
                    treeCtrl.Nodes[0].Select();
                }
                else
                {
                    ShowMessage(false);
                }

            }
            catch (Exception ex)
            {
                 MessageBox.Show(ex.Message);
                LogWriter.WriteLog(ex.ToString());
            }
        }

        private void dgMessage_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            DBG.DbgTrace("dgMessage_ColumnHeaderMouseClick");
            // A header click can re-sort the bound rows, so the read and unread styling is
            // reapplied to every row.
            this.RefreshMsgColor();
        }

        private void timer1_FillLeftTree_Tick(object sender, EventArgs e)
        {
            // Disabling on the first tick makes the tree fill run once.
            this.timer1_FillLeftTree.Enabled = false;
            this.timer1_FillLeftTree.Stop();
            this.FillLeftTree(null);
         
        }

        #region 组件设计器生成的代码

        protected override void Dispose(bool disposing)
        {
            // Disposes the timer and any other components registered in the container, then the
            // base control.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            DataGridViewCellStyle headerStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle cellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle rowHeaderStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle rowsStyle = new DataGridViewCellStyle();
            this.plNavTree = new Panel();
            this.splitter1 = new Splitter();
            this.plMessageInfo = new Panel();
            this.plMsgGrid = new Panel();
            this.dgMessage = new DataGridView();
            this.splitter2 = new Splitter();
            this.timer1_FillLeftTree = new Timer(this.components);
            this.plMsgGrid.SuspendLayout();
            ((ISupportInitialize)(this.dgMessage)).BeginInit();
            this.SuspendLayout();
            // 
            // plNavTree
            // 
            this.plNavTree.Dock = DockStyle.Left;
            this.plNavTree.Location = new Point(0, 0);
            this.plNavTree.Name = "plNavTree";
            this.plNavTree.Size = new Size(187, 452);
            this.plNavTree.TabIndex = 0;
            // 
            // splitter1
            // 
            this.splitter1.Location = new Point(187, 0);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new Size(3, 452);
            this.splitter1.TabIndex = 1;
            this.splitter1.TabStop = false;
            // 
            // plMessageInfo
            // 
            this.plMessageInfo.Dock = DockStyle.Fill;
            this.plMessageInfo.Location = new Point(190, 298);
            this.plMessageInfo.Name = "plMessageInfo";
            this.plMessageInfo.Size = new Size(470, 154);
            this.plMessageInfo.TabIndex = 2;
            // 
            // plMsgGrid
            // 
            this.plMsgGrid.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.plMsgGrid.Controls.Add(this.dgMessage);
            this.plMsgGrid.Dock = DockStyle.Top;
            this.plMsgGrid.Location = new Point(190, 0);
            this.plMsgGrid.Name = "plMsgGrid";
            this.plMsgGrid.Size = new Size(470, 298);
            this.plMsgGrid.TabIndex = 4;
            // 
            // dgMessage
            // 
            this.dgMessage.AllowUserToResizeRows = false;
            this.dgMessage.BackgroundColor = Color.White;
            this.dgMessage.CellBorderStyle = DataGridViewCellBorderStyle.Raised;
            headerStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            headerStyle.BackColor = SystemColors.Control;
            headerStyle.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            headerStyle.ForeColor = SystemColors.WindowText;
            headerStyle.SelectionBackColor = SystemColors.Highlight;
            headerStyle.SelectionForeColor = SystemColors.HighlightText;
            headerStyle.WrapMode = DataGridViewTriState.True;
            this.dgMessage.ColumnHeadersDefaultCellStyle = headerStyle;
            this.dgMessage.ColumnHeadersHeight = 36;
            this.dgMessage.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            cellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            cellStyle.BackColor = SystemColors.Window;
            cellStyle.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            cellStyle.ForeColor = SystemColors.ControlText;
            cellStyle.SelectionBackColor = SystemColors.Highlight;
            cellStyle.SelectionForeColor = SystemColors.HighlightText;
            cellStyle.WrapMode = DataGridViewTriState.False;
            this.dgMessage.DefaultCellStyle = cellStyle;
            this.dgMessage.Dock = DockStyle.Fill;
            this.dgMessage.Location = new Point(0, 0);
            this.dgMessage.Name = "dgMessage";
            rowHeaderStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            rowHeaderStyle.BackColor = SystemColors.Control;
            rowHeaderStyle.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            rowHeaderStyle.ForeColor = SystemColors.WindowText;
            rowHeaderStyle.SelectionBackColor = SystemColors.Highlight;
            rowHeaderStyle.SelectionForeColor = SystemColors.HighlightText;
            rowHeaderStyle.WrapMode = DataGridViewTriState.True;
            this.dgMessage.RowHeadersDefaultCellStyle = rowHeaderStyle;
            rowsStyle.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            rowsStyle.NullValue = " ";
            this.dgMessage.RowsDefaultCellStyle = rowsStyle;
            this.dgMessage.RowTemplate.Height = 23;
            this.dgMessage.Size = new Size(468, 296);
            this.dgMessage.TabIndex = 1;
            this.dgMessage.ColumnHeaderMouseClick += new DataGridViewCellMouseEventHandler(this.dgMessage_ColumnHeaderMouseClick);
            // 
            // splitter2
            // 
            this.splitter2.Dock = DockStyle.Top;
            this.splitter2.Location = new Point(190, 298);
            this.splitter2.Name = "splitter2";
            this.splitter2.Size = new Size(470, 3);
            this.splitter2.TabIndex = 5;
            this.splitter2.TabStop = false;
            // 
            // timer1_FillLeftTree
            // 
            this.timer1_FillLeftTree.Tick += new EventHandler(this.timer1_FillLeftTree_Tick);
            // 
            // MTCControl
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.splitter2);
            this.Controls.Add(this.plMessageInfo);
            this.Controls.Add(this.plMsgGrid);
            this.Controls.Add(this.splitter1);
            this.Controls.Add(this.plNavTree);
            this.Name = "MTCControl";
            this.Size = new Size(660, 452);
            this.plMsgGrid.ResumeLayout(false);
            ((ISupportInitialize)(this.dgMessage)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }

}

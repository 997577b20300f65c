/*
 * Builds the toolbar and context-menu actions of a list from ListService.ListMeta.Toolbars,
 * creating them lazily on the first read of ActionList or Actions. ListService, and EditInput if
 * used, must be set before that first read, because every action copies EditInput when it is
 * created. Items are added to the list panel's context menu, and the panel also receives the
 * collected shortcut keys. When the metadata supports voucher sums, a toggle action is appended,
 * and ChangeVoucherSumState later swaps its label between 汇总 and 明细 and tells the form input the
 * actions changed.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using UFIDA.U8.Portal.Framework.Actions;
using UFIDA.U8.Portal.Framework.MainFrames;
using UFIDA.U8.Portal.Common.Collections;
using UFIDA.U8.UAP.UI.Runtime.List;
using UFIDA.U8.UAP.UI.Runtime.List.Metas;
using UFIDA.U8.UAP.UI.Runtime.List.Utils;
using UFIDA.U8.UAP.UI.Runtime.List.VoucherConvert;

namespace UFIDA.U8.UAP.UI.Runtime.List.UI
{
    public class ListActionBarAdvisor : ActionBarAdvisor
    {
        /// <summary>
        /// Key under which the advisor registers itself in ListService.ExtendInfos, so code holding
        /// only the list service can find it.
        /// </summary>
        internal const string LISTACTIONBARADVISOR = "LISTACTIONBARADVISOR";

        UFGeneralListService _listService = null;
        ListActionDelegate _actDelegate = null;
        List<ListAction> _actions = null;
        bool _beEditView = false;
        IEditorInput _editInput = null;
        ListAction _voucherSumAction = null;

        /// <summary>
        /// 是否编辑视图，如果是编辑视图，那么xml中还未保存的数据都需要现保存一次
        /// </summary>
        public bool BeEditView
        {
            get
            {
                return _beEditView;
            }
            set
            {
                _beEditView = value;
            }
        }

        /// <summary>
        /// UFGeneralListService
        /// </summary>
        public UFGeneralListService ListService
        {
            get
            {
                return _listService;
            }
            set
            {
                _listService = value;
                // The setter reads value.ExtendInfos, so assigning null throws a
                // NullReferenceException.
                value.ExtendInfos[LISTACTIONBARADVISOR] = this;
            }
        }

        /// <summary>
        /// ListActionBarAdvisor中的Actons
        /// </summary>
        public System.Collections.Generic.List<ListAction> ActionList
        {
            get
            {
                // Actions are built only once. Later changes to the metadata or to EditInput do
                // not reach actions that already exist.
                if (_actions == null)
                    InitializeActions();
                return _actions;
            }
        }

        /// <summary>
        /// Builds a fresh Hashtable keyed by action Id on each read. Items meant only for the
        /// context menu are not included.
        /// </summary>
        public override Hashtable Actions
        {
            get
            {
                return this.ActionListToHashtable();
            }
        }

        public IEditorInput EditInput
        {
            get
            {
                return _editInput;
            }
            set
            {
                _editInput = value;
            }
        }

        /// <summary>
        /// Maps each shortcut's Keys value, as an int, to the first action that claimed it. The
        /// same instance is handed to ListPanel.ShortCutKeys at the end of InitializeActions.
        /// </summary>
        private SortedList<int, ListAction> shortCutKeys = new SortedList<int,ListAction>();
        /// <summary>
        /// 构造函数
        /// </summary>
        public ListActionBarAdvisor()
        {
        }

        /// <summary>
        /// ListActionBarAdvisor中的Actons转换为Hashtable类型
        /// </summary>
        /// <returns></returns>
        private Hashtable ActionListToHashtable()
        {
            if (this.ActionList == null)
                InitializeActions();
            NormalHashtable acts = new NormalHashtable();
            foreach (ListAction action in this.ActionList)
                acts.Add(action.Id, action);
            return acts;
        }

        #region Initialize Actions
        /// <summary>
        /// 初始化Actons
        /// </summary>
        private void InitializeActions()
        {
            // One shared delegate serves every action built here, including child actions and the
            // voucher-sum action.
            if (this._actDelegate == null)
            {
                this._actDelegate = new ListActionDelegate();
                this._actDelegate.ListService = ListService;
            }
            this._actions = new System.Collections.Generic.List<ListAction>();
            bool beMenu = true;
            //
            //创建Toolbar菜单和工具栏按钮
            //
            foreach (ToolbarMeta toolbar in ListService.ListMeta.Toolbars)
            {
                ListAction toolbarAction = new ListAction(toolbar.Id,
                    this._actDelegate);
                toolbarAction.EditInput = this.EditInput;

                toolbarAction.Text = toolbar.Text;
                toolbarAction.Tag = toolbar;
                //作为菜单
                toolbarAction.Text = "-";
                // The first toolbar adds no group action to the context menu. Each later toolbar
                // first adds its group action, whose text is "-", ahead of its own items.
                if (!beMenu)
                {
                    ListService.ListPanel.AddContextMenu(toolbarAction);
                }

                foreach (ToolbarItemMeta item in toolbar.Items)
                {
                    ToolbarItemMeta toolbarItem = item;
                    //如果事件类型为工具栏，那么作为工具栏按钮
                    if (toolbarItem.UseInType == UseInTypeEnum.ToolbarButton
                        || toolbarItem.UseInType == UseInTypeEnum.ToolbarAndContextMenu)
                    {
                        //auto add convert menu item at voucher list view open
                        if (toolbarItem.EventType == UIEventTypeEnum.VoucherConvert
                            && !InitVoucherConvertItem(toolbarItem))
                        {
                            // A VoucherConvert item with no type ID or no matching rules is
                            // skipped entirely. The check must come before ToolbarItemToAction,
                            // because that method converts the child items the check adds.
                            continue;
                        }

                        ListAction itemAction = this.ToolbarItemToAction(
                            toolbarItem);
                        //非编辑状态的视图，与视图工具栏有紧密的联系
                        if (BeEditView)
                            itemAction.TypeName = toolbarAction.Id;
                        // Only toolbar-button items go into ActionList. They are also added to the
                        // context menu.
                        _actions.Add(itemAction);
                        ListService.ListPanel.AddContextMenu(itemAction);

                        Keys keys = Keys.None;
                        KeysConverter keysConvert = new KeysConverter();
                        EnumConverter enumConvert = new EnumConverter(typeof(Shortcut));

                        // A ShortKey holding a Shortcut enum name is mapped through that member's
                        // integer value. Any other text is handed to KeysConverter.
                        if (enumConvert.IsValid(toolbarItem.ShortKey))
                        {
                            Shortcut shortCut = (Shortcut)enumConvert.ConvertFrom(toolbarItem.ShortKey);
                            if (shortCut != Shortcut.None)
                                keys = (Keys)keysConvert.ConvertFrom(((int)shortCut).ToString());
                        }
                        else
                            keys = (Keys)keysConvert.ConvertFrom(toolbarItem.ShortKey);

                        if (keys != Keys.None)
                        {
                            // When two items share a key, the first one keeps the binding. The
                            // later item still gets the key text in its tooltip.
                            if (!shortCutKeys.ContainsKey((int)keys))
                            {
                                shortCutKeys.Add((int)keys, itemAction);
                            }

                            itemAction.ToolTipText = itemAction.ToolTipText + "(" + GetKeyDisplayText(keys) + ")";
                        }
                    }
                        //否则作为用来附加鼠标弹出菜单
                    else if (toolbarItem.UseInType == UseInTypeEnum.ContextMenu)
                    {
                        //auto add convert menu item at voucher list view open
                        if (toolbarItem.EventType == UIEventTypeEnum.VoucherConvert
                            && !InitVoucherConvertItem(toolbarItem))
                        {
                            continue;
                        }

                        ListAction itemAction = this.ToolbarItemToAction(
                            toolbarItem);
                        // Context-menu-only items are not kept in ActionList, so GetListAction
                        // cannot find them either.
                        ListService.ListPanel.AddContextMenu(itemAction);
                    }

                }
                beMenu = false;
            }

            // 当支持单据汇总时
            if (ListService.ListMeta.SupportVoucherSum)
            {
                // The voucher-sum toggle goes only into ActionList, not into the context menu. It
                // starts in the detail state, labelled 汇总.
                ToolbarItemMeta voucherSumMeta
                    = new ToolbarItemMeta(UIEventTypeEnum.VoucherSum.ToString(),
                                            "汇总",
                                            "005",
                                            "显示单据汇总信息",
                                           UIEventTypeEnum.VoucherSum,
                                           null);
                ListAction voucherSumAction = ToolbarItemToAction(voucherSumMeta);
                voucherSumAction.TypeName = "通用";
                _voucherSumAction = voucherSumAction;
                _actions.Add(voucherSumAction);
            }

            ListService.ListPanel.ShortCutKeys = this.shortCutKeys;
        }

        /// <summary>
        /// 获取按键的显示文本
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        private string GetKeyDisplayText(Keys key)
        {
            // Adds the Keys value to a ListBox with formatting enabled and reads back its Text to
            // get the key's display string.
            ListBox listBox = new ListBox();
            listBox.FormattingEnabled = true;
            listBox.Items.Add(key);
            listBox.SelectedIndex = 0;
            return listBox.Text;
        }

        /// <summary>
        /// 将ToolBar项转换为Action
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        private ListAction ToolbarItemToAction(ToolbarItemMeta item)
        {
            // Builds the action recursively, so each child item becomes a sub-action with the same
            // delegate and EditInput.
            ListAction itemAction = new ListAction(item.Id, this._actDelegate);
            itemAction.EditInput = this.EditInput;

            itemAction.Text = item.Text;
            itemAction.Tag = item;

            itemAction.ToolTipText = item.Description;
            Image image = this.GetImage(item.Image);
            if (image != null) 
                itemAction.Image = image;

            //添加子菜单
            foreach (ToolbarItemMeta childItem in item.ChildItems)
                itemAction.Actions.Add(this.ToolbarItemToAction(childItem));
            return itemAction;
        }

        /// <summary>
        /// 获取图片
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        private Image GetImage(string name)
        {
            if (name == null || name.Trim() == "") return null;

            Debug.WriteLine(string.Format("获取图片：{0}", name));

            Image image = null;

            //from file
            if (BeFile(name))
            {
                // A name that is an existing file path is loaded from disk. Any other non-blank
                // name is looked up as a UAP resource image, and a failed lookup leaves the action
                // without an image.
                Debug.WriteLine("从文件中获取图片！");
                image = ListUtil.GetImage(name);
            }
            //from assemble
            else
            {
                Debug.WriteLine("从UAP资源中中获取图片！");
                image = UAP.Resources.Images.GetBmp(name);
            }

            if (image == null) Debug.WriteLine("获取图片失败！");
            else Debug.WriteLine("获取图片成功！");
            Debug.WriteLine("");

            return image;
        }

        private bool BeFile(string name)
        {
            if (System.IO.File.Exists(name)) return true;

            return false;
        }

        /// <summary>
        /// 给升级菜单项初始化子项
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        private bool InitVoucherConvertItem(ToolbarItemMeta item)
        {
            Debug.WriteLine("开始初始化升级菜单！");

            // Returns false when the item carries no VoucherTypeID, or when no convert rules exist
            // for that voucher type.
            if (item.Extensions["VoucherTypeID"] == null)
            {
                Debug.WriteLine("升级菜单中的单据类型信息[VoucherTypeID]为空，初始化失败！");
                return false;
            }
            
            string voucherTypeID = (string)item.Extensions["VoucherTypeID"];
            Dictionary<string, string> ruleNames = VoucherConvertHelper
                .GetListVoucherConvertRuleNames(this.ListService.MetaDBConnStr, voucherTypeID);

            if (ruleNames.Count == 0)
            {
                Debug.WriteLine(string.Format("与单据类型[{0}]相关的升级规则为空，初始化失败！", voucherTypeID));

                return false;
            }

            ToolbarItemMeta itemMeta;
            // Adds one child item per convert rule to the item's own ChildItems, carrying the rule
            // ID and voucher type ID in Extensions.
            foreach (string ruleID in ruleNames.Keys)
            {
                itemMeta = new ToolbarItemMeta("VOUCHERCONVERT" + ruleID, ruleNames[ruleID]);
                itemMeta.Extensions["RuleID"] = ruleID;
                itemMeta.Extensions["VoucherTypeID"] = voucherTypeID;
                itemMeta.EventType = UIEventTypeEnum.VoucherConvert;
                item.ChildItems.Add(itemMeta);

                Debug.WriteLine(string.Format("添加升级菜单[{0}]！", item.Text));
            }

            Debug.WriteLine("初始化升级菜单成功！");

            return true;
        }
        #endregion

        /// <summary>
        /// 改变单据汇总状态。
        /// </summary>
        /// <returns></returns>
        internal bool ChangeVoucherSumState(bool beSumState)
        {
            // Returns false when no voucher-sum action exists, or when the action is already in
            // the requested state, and makes no change in either case.
            if (_voucherSumAction == null) return false;
            ToolbarItemMeta meta = (ToolbarItemMeta)_voucherSumAction.Tag;

            // Starting from 汇总, a call with true switches the label to 明细 and returns true, and a
            // second call with true returns false.
            if (beSumState == BeSumState(meta)) return false;

            if (beSumState)
            {
                meta.Tag = true;
                meta.Text = "明细";
                meta.Description = "显示单据明细信息";
                _voucherSumAction.Text = "明细";
                _voucherSumAction.ToolTipText = "显示单据明细信息";
            }
            else
            {
                meta.Tag = false;
                meta.Text = "汇总";
                meta.Description = "显示单据汇总信息";
                _voucherSumAction.Text = "汇总";
                _voucherSumAction.ToolTipText = "显示单据汇总信息";
            }

            ListUtil.UpdateAction(ListService.ListPanel, _voucherSumAction);
            // Expects EditInput to be a NetFormInput. The update notice makes the form redraw its
            // buttons with the new label.
            UFIDA.U8.Portal.Proxy.editors.NetFormInput formInput
                = (UFIDA.U8.Portal.Proxy.editors.NetFormInput)_editInput;
            formInput.OnActionsChange(UFIDA.U8.Portal.Proxy.supports.ButtonChangeType.Update,
                                      formInput.Actions);

            return true;
        }

        private bool BeSumState(ToolbarItemMeta meta)
        {
            // Any label other than 汇总 counts as the sum state.
            return meta.Text != "汇总";
        }

        private ListAction GetListAction(string id)
        {
            // Performs a linear search by Id over ActionList and returns null when no action
            // matches.
            foreach (ListAction action in ActionList)
            {
                if (action.Id == id) return action;
            }
            return null;
        }
    }
}

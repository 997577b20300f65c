/*
 * Handles clicks on the list's toolbar items. Run reads the ToolbarItemMeta from the action's Tag
 * and, when the item has an authorization ID, checks it through the list service's VB login
 * object. It then hands the event type, action and meta to the list's UIEventHandler, if one is
 * set. Denied access and any exception end in a message box rather than propagating.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Diagnostics;

using UFIDA.U8.Portal.Framework.Actions;
using UFIDA.U8.Portal.Common.Core;
using UFIDA.U8.UAP.UI.Runtime.List.Metas;
using UFIDA.U8.UAP.UI.Runtime.List.UI;

namespace UFIDA.U8.UAP.UI.Runtime.List.UI
{
    /// <summary>
    /// 列表功能栏菜单事件处理委托对象
    /// </summary>
    public class ListActionDelegate : IActionDelegate
    {
        /// <summary>
        /// 列表服务对象
        /// </summary>
        private UFGeneralListService _listService;

        /// <summary>
        /// 列表服务对象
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
            }
        }

        #region IActionDelegate成员

        /// <summary>
        /// 事件处理方法
        /// </summary>
        /// <param name="action">功能栏菜单项</param>
        public void Run(IAction action)
        {
            try
            {
                //01 如果有权限
                ToolbarItemMeta toolbarItemMeta = action.Tag as ToolbarItemMeta;
                // A blank or missing AuthID means no permission check. A denied check shows the
                // item text and ID and returns without raising the event.
                if (toolbarItemMeta.AuthID != null && toolbarItemMeta.AuthID.Trim() != "")
                {
                    if (!this.HasPopedom(toolbarItemMeta.AuthID))
                    {
                        MessageBox.Show(string.Format("当前用户不具有操作{0}[{1}]的权限！", toolbarItemMeta.Text, toolbarItemMeta.AuthID)
                            , "信息提示框", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }

                //02 触发功能栏菜单事件
                if (ListService.UIEventHandler != null)
                {
                    ListService.UIEventHandler.ProcessEvent(toolbarItemMeta.EventType, action, toolbarItemMeta);
                }
            }
            catch (Exception e)
            {
                // Every exception, including a failed cast of the login object in HasPopedom, is
                // shown to the user and written to debug output instead of leaving Run.
                MessageBox.Show(e.Message, "错误提示框", MessageBoxButtons.OK, MessageBoxIcon.Error);
                Debug.WriteLine(e.ToString());
            }
        }

        /// <summary>
        /// 检查用户是否有权限
        /// </summary>
        /// <param name="authID"></param>
        /// <returns></returns>
        private bool HasPopedom(string authID)
        {
            Debug.WriteLine(string.Format("Check Toolbar Button Popedom[{0}]", authID));
            // VbLogin must hold a U8Login.clsLogin; the year argument is its cIYear converted to
            // Int16.
            U8Login.clsLogin u8Login = (U8Login.clsLogin)ListService.VbLogin;
            bool hasPopedom = u8Login.TaskExec(authID, 1, Convert.ToInt16(u8Login.cIYear));
            // Only the result of the first TaskExec call is returned; the result of this second
            // call is discarded.
            u8Login.TaskExec(authID, 0, Convert.ToInt16(u8Login.cIYear));
            return hasPopedom;
        }

        /// <summary>
        /// 选定的状态发生改变时的处理方法
        /// </summary>
        /// <param name="action">功能栏菜单</param>
        /// <param name="selection">选定的对象</param>
        public void SelectionChanged(IAction action, UFIDA.U8.Portal.Common.Core.ISelection selection)
        {
        }

        #endregion
    }
}

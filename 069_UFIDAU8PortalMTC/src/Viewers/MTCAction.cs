/*
 * Defines the message center's toolbar actions and routes each one to a dialog or to the message
 * control. MTCActionBarAdvisor builds six actions, each keyed by the string name of an MTCActionID
 * value, and all of them share one MTCActionDelegate. When an action runs, the delegate parses the
 * Id back into the enum and dispatches to a private handler. The handlers open dialogs seeded from
 * the control and the login, then push the results back into the control's filters, navigation
 * nodes, message cache or display. The delegate's MTCControl and Login must be assigned before any
 * handler that uses them runs.
 */
using UFIDA.U8.Portal.Common.Core;
using UFIDA.U8.Portal.Framework.Actions;
using System;
using UFIDA.U8.Portal.MTC.Controls;
using SelsaRo.U8.Framework.Login.UI;
using UFIDA.U8.Portal.MTC.Dialogs;
using System.Windows.Forms;
using UFIDA.U8.Portal.MTC.Resources;
using System.Collections.Generic;
using UFIDA.U8.Portal.Common.Collections;
using UFIDA.U8.Portal.MTC.Viewers;

namespace UFIDA.U8.Portal.MTC.Viewers
{
    /// <summary>
    /// Adds nothing over its base; the advisor sets Text and Image after construction.
    /// </summary>
    public class MTCAction : AbstractAction
    {
        public MTCAction(string id,IActionDelegate dele)
            : base(id, dele)
        {
        }
    }

    public class MTCActionBarAdvisor : UFIDA.U8.Portal.Framework.MainFrames.ActionBarAdvisor
    {
        /// <summary>
        /// Returns the table that the constructor stored in the base m_Actions field.
        /// </summary>
        public  override System.Collections.Hashtable Actions
        {
            get
            {
                return base.Actions;
            }
        }
        public MTCActionBarAdvisor(MTCActionDelegate mtcActionDelegate)
        {
            // Fills the table once, at construction, so every action shares the same delegate
            // instance.
            m_Actions = CreateToolMenuActions(mtcActionDelegate);
        }

        /// <summary>
        /// Builds each action the same way: the Id comes from the enum name, Text and Image are
        /// looked up by key in the Others resources (the icon is converted to a bitmap), and the
        /// action is stored under its Id. The Id is also the dispatch key, since
        /// MTCActionDelegate.Run parses it back; for example "REFRESH" becomes MTCActionID.REFRESH.
        /// </summary>
        private System.Collections.Hashtable CreateToolMenuActions(MTCActionDelegate mtcActionDelegate)
        {
            // Reads the same resource set that the Others class wraps, so the keys used here match
            // its properties.
            MulitLangResourceHelper helper = new MulitLangResourceHelper(
                     "UFIDA.U8.Portal.MTC.Resources.Others", this.GetType().Assembly);

            NormalHashtable actions = new NormalHashtable();

            MTCAction action1 = new MTCAction(
                MTCActionID.OPTION.ToString(), mtcActionDelegate);
            action1.Text = helper.GetString("Action.Option");
            action1.Image = ((System.Drawing.Icon)helper.GetObject("MTC.Option")).ToBitmap();
            actions.Add(action1.Id, action1);

            MTCAction action2 = new MTCAction(
              MTCActionID.FILTER.ToString(), mtcActionDelegate);
            action2.Text = helper.GetString("Action.Filter");
            action2.Image = ((System.Drawing.Icon)helper.GetObject("MTC.Filter")).ToBitmap();
            actions.Add(action2.Id, action2);

            MTCAction action3 = new MTCAction(
                 MTCActionID.REFRESH.ToString(), mtcActionDelegate);
            action3.Text = helper.GetString("Action.Refresh");
            action3.Image = ((System.Drawing.Icon)helper.GetObject("MTC.Refresh")).ToBitmap();
            actions.Add(action3.Id, action3);

            MTCAction action4 = new MTCAction(
                MTCActionID.DELETE.ToString(), mtcActionDelegate);
            action4.Text = helper.GetString("Action.Delete");
            action4.Image = ((System.Drawing.Icon)helper.GetObject("MTC.Delete")).ToBitmap();
            actions.Add(action4.Id, action4);

            MTCAction action5 = new MTCAction(
               MTCActionID.NEWNOTICE.ToString(), mtcActionDelegate);
            action5.Text = helper.GetString("Action.Notice");
            // The notice and short-message actions share the MTC.Message icon.
            action5.Image = ((System.Drawing.Icon)helper.GetObject("MTC.Message")).ToBitmap();
            actions.Add(action5.Id, action5);

            MTCAction action6 = new MTCAction(
                MTCActionID.SHORTMESSAGE.ToString(), mtcActionDelegate);
            action6.Text = helper.GetString("Action.ShortMessage");
            action6.Image = ((System.Drawing.Icon)helper.GetObject("MTC.Message")).ToBitmap();
            actions.Add(action6.Id, action6);

            return actions;
        }
    }

    /// <summary>
    /// Holds the control and login that the handlers act on; the view injects both, and one
    /// instance serves every toolbar action.
    /// </summary>
    public class MTCActionDelegate : IActionDelegate
    {
        #region Fields

        private MTCControl _mtcControl;
        private clsLogin _login;

        #endregion

        #region Properties

        internal MTCControl MTCControl
        {
            get { return _mtcControl; }
            set { _mtcControl = value; }
        }

        public clsLogin Login
        {
            get { return _login; }
            set { _login = value; }
        }

        #endregion

        #region Public Methods

        #region Interface IActionDelegate Implementations

        /// <summary>
        /// Selection changes have no effect on these actions.
        /// </summary>
        public void SelectionChanged(IAction action, ISelection selection)
        {

        }

        public void Run(IAction action)
        {
            // Starts at OTHER so that an Id which fails to parse falls through to the default
            // branch.
            MTCActionID actionID = MTCActionID.OTHER;
            try
            {
                // Parsing ignores case, so an Id of "delete" maps to DELETE.
                actionID = (MTCActionID)Enum.Parse(typeof(MTCActionID), action.Id, true);
            }
            catch
            { }
            switch (actionID)
            {
                case MTCActionID.NEWNOTICE:
                    SendMessage();
                    break;

                case MTCActionID.DELETE:
                    DeleteMessage();
                    break;

                case MTCActionID.REFRESH:
                    RefreshMessage();
                    break;

                case MTCActionID.OPTION:
                    OptionSet();
                    break;

                case MTCActionID.FILTER:
                    FilterMessage();
                    break;
                case MTCActionID.SHORTMESSAGE:
                    SendShortMessage();
                    break;
                default:
                    // Any Id not handled above, including OTHER, only shows the Id and the action
                    // text.
                    MessageBox.Show(action.Id + ":" + action.Text);
                    break;
            }
        }
        #endregion

        #endregion

        #region Private Methods
        /// <summary>
        /// Opens the SMS send form modally; any exception it throws is shown in a plain message
        /// box.
        /// </summary>
        private void SendShortMessage()
        {
            try
            {
                UFIDA.U8.Pub.Portal.SMSCallForm.SMSSendForm dlg = new UFIDA.U8.Pub.Portal.SMSCallForm.SMSSendForm();
                dlg.StartPosition = FormStartPosition.CenterParent;
                dlg.ShowDialog();
            }
            catch (Exception ex)
            {

                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Seeds the dialog with the control's current filters and all message type configuration
        /// items. Only on OK does the control take over the dialog's filters and redraw the list. A
        /// failure anywhere in this method ends it without any message.
        /// </summary>
        private void FilterMessage()
        {
            try
            {
                FilterDialog filterDialog = new FilterDialog();
                filterDialog.StartPosition = FormStartPosition.CenterParent;
                 filterDialog.Login = this._login;
                filterDialog.Filters.AddRange(MTCControl.Filters);//设置当前的过滤组件
                filterDialog.Items.AddRange(_mtcControl.GetAllMsgTypeCfgItems());
                filterDialog.ShowFilterData();
                if (filterDialog.ShowDialog() == DialogResult.OK)
                {
                    // Clearing before AddRange replaces the filters instead of appending, so
                    // filters removed in the dialog also disappear from the control.
                    MTCControl.Filters.Clear();
                    MTCControl.Filters.AddRange(filterDialog.Filters);
                    //默认策略是不渲染
                    MTCControl.ShowMessage(false);
                }
            }
            catch
            { }
        }

        /// <summary>
        /// On OK, the edited items drive a rebuild of the navigation nodes; on cancel nothing
        /// changes. Exceptions here propagate to the caller.
        /// </summary>
        private void OptionSet()
        {
            OptionDialog dlg = new OptionDialog();
            dlg.StartPosition = FormStartPosition.CenterParent;
            dlg.Login = this._login;
            dlg.Items.AddRange(_mtcControl.GetAllMsgTypeCfgItems());
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                _mtcControl.RefreshNavNode(dlg.Items);
            }
        }

        /// <summary>
        /// Updates the tree node text first, then redraws with ShowMessage(true), whereas the
        /// filter and send paths pass false.
        /// </summary>
        private void RefreshMessage()
        {
            MTCControl.UpdateAllTreeNodeText();
            MTCControl.ShowMessage(true);
        }

        private void DeleteMessage()
        {
                MTCControl.DeleteMessage();
        }

        private void SendMessage()
        {
            try
            {
                UFIDA.U8.Portal.MTC.Dialogs.MessageDialog dlg =
                    new UFIDA.U8.Portal.MTC.Dialogs.MessageDialog();
                dlg.StartPosition = FormStartPosition.CenterParent;
                dlg.Login = this.Login;

                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    // Both sides are trimmed and lower-cased, so a receiver of " Admin " matches
                    // the user id "admin".
                    String userID = _login.GetLoginInfo().UserId.Trim().ToLower();
                    int cnt = 0;
                    // Only messages addressed to the logged-in user are added to the local cache
                    // and counted.
                    foreach (Notices.NoticeMessage msg in dlg.Messages)
                    {
                        if (msg.Receiver.Trim().ToLower() == userID)
                        {
                            MTCControl.MessageLoader.AddMessageToCache(msg);
                            cnt++;
                        }
                    }

                    // The alarm appears only when at least one sent message went to the current
                    // user; three such messages give a count of 3. The tree text and the list are
                    // refreshed either way.
                    if (cnt > 0)
                    {
                        NewMessageAlarmDialog alarm = new NewMessageAlarmDialog(cnt, 30000);
                        alarm.Show();
                    }
                    MTCControl.UpdateAllTreeNodeText();
                    MTCControl.ShowMessage( false);
                }
            }
            catch (Exception ex)
            {
                // Errors are shown with the shared error title and the error icon.
                MessageBox.Show(ex.Message,
                    MessageBoxTitles.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion
    }

    /// <summary>
    /// The names double as action Ids; OTHER serves only as the fallback for Ids that fail to
    /// parse.
    /// </summary>
    public enum MTCActionID
    {
        OPTION, FILTER, REFRESH, DELETE, NEWNOTICE, SHORTMESSAGE,OTHER
    }
}

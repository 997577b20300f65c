using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using SelsaRo.U8.Framework.Login.UI;
using UFIDA.U8.Portal.MTC.Common;
using UFIDA.U8.Portal.MTC.Dialogs;
using UFIDA.U8.Portal.MTC.Navigations;

namespace UFIDA.U8.Portal.MTC.MessageHandlers
{
    /// <summary>
    /// Loads the signed-in user's messages from the services of the navigation's handlers and keeps them, with the
    /// unread counts of the navigation nodes. Once started it reloads in the background every RefreshInterval and
    /// then asks the control (UF_REFRESHMESSAGE) to redraw (what it holds, when a reload fails: the failure is
    /// logged), and to remind of new unread messages.
    /// </summary>
    public class MTCMessageLoader
    {
        public const int RefreshInterval = 60000;

        private readonly clsLogin _login;
        private readonly Control _control;
        private readonly object _lock = new object();
        private List<IMessage> _cache = new List<IMessage>();
        private System.Threading.Timer _timer;
        private int _newMsgCount;

        public MTCMessageLoader(clsLogin login, Control control)
        {
            _login = login;
            _control = control;
        }

        public NavigationNode RootNavNode { get; set; }

        public void StartRereshMessage()
        {
            if (_timer == null)
                _timer = new System.Threading.Timer(RefreshInBackground, null, 0, RefreshInterval);
        }

        private void RefreshInBackground(object state)
        {
            int newMsgs = 0;
            try
            {
                newMsgs = LoadMessages();
            }
            catch (Exception ex)
            {
                LogWriter.WriteLog("Refresh messages failed: " + ex.Message);
            }
            Post(0);
            if (newMsgs > 0)
            {
                _newMsgCount = newMsgs;
                Post(1);
            }
        }

        private void Post(int wParam)
        {
            if (!_control.IsHandleCreated)
                return;
            _control.BeginInvoke((MethodInvoker)delegate
            {
                Message m = Message.Create(_control.Handle, MTCUtil.UF_REFRESHMESSAGE, (IntPtr)wParam, IntPtr.Zero);
                _control.WindowTarget.OnMessage(ref m);
            });
        }

        /// <summary>
        /// The messages of a navigation node: of its message type, or of the shown types under a box; reloaded from
        /// the services first when clearCache is set.
        /// </summary>
        public List<IMessage> GetMessages(NavigationNode navNode, bool clearCache)
        {
            if (clearCache)
                LoadMessages();
            List<IMessage> result = new List<IMessage>();
            lock (_lock)
            {
                foreach (IMessage msg in _cache)
                {
                    if (Shows(navNode, msg))
                        result.Add(msg);
                }
            }
            return result;
        }

        private static bool Shows(NavigationNode navNode, IMessage msg)
        {
            if (navNode.IsMsgType)
                return navNode.Matches(msg.TypeID, msg.HandlerName);
            foreach (NavigationNode child in navNode.ChildNodes)
            {
                if (child.Valid && Shows(child, msg))
                    return true;
            }
            return false;
        }

        /// <summary>Reloads all messages; returns how many unread ones were not loaded before.</summary>
        public int LoadMessages()
        {
            List<string> handlers = new List<string>();
            foreach (NavigationNode node in RootNavNode.GetAllNodes())
            {
                if (node.IsMsgType && !handlers.Contains(node.HandlerName))
                    handlers.Add(node.HandlerName);
            }
            List<IMessage> messages = new List<IMessage>();
            foreach (string handlerName in handlers)
                messages.AddRange(MessageHandlerFactory.Instance.CreateServiceInstance(handlerName).GetMessages());

            lock (_lock)
            {
                int newMsgs = 0;
                foreach (IMessage msg in messages)
                {
                    if (!msg.HasRead && _cache.Find(delegate(IMessage old) { return old.ID == msg.ID && old.HandlerName == msg.HandlerName; }) == null)
                        newMsgs++;
                }
                _cache = messages;
                foreach (NavigationNode node in RootNavNode.GetAllNodes())
                    node.NewMsgCount = 0;
                foreach (IMessage msg in messages)
                {
                    if (!msg.HasRead)
                        UpdateNavNodeNewMsgCount(msg, 1);
                }
                return newMsgs;
            }
        }

        public void AddMessageToCache(IMessage msg)
        {
            lock (_lock)
                _cache.Add(msg);
            if (!msg.HasRead)
                UpdateNavNodeNewMsgCount(msg, 1);
        }

        /// <summary>Changes the unread count of the nodes of the message's type.</summary>
        public void UpdateNavNodeNewMsgCount(IMessage msg, int delta)
        {
            foreach (NavigationNode node in RootNavNode.GetAllNodes())
            {
                if (node.Matches(msg.TypeID, msg.HandlerName))
                    node.NewMsgCount = Math.Max(0, node.NewMsgCount + delta);
            }
        }

        /// <summary>Reminds of the new unread messages of the last background refresh.</summary>
        public void RemindMsg()
        {
            if (_newMsgCount > 0)
            {
                NewMessageAlarmDialog alarm = new NewMessageAlarmDialog(_newMsgCount, 30000);
                _newMsgCount = 0;
                alarm.Show();
            }
        }
    }
}

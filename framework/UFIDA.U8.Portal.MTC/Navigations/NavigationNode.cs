using System.Collections.Generic;
using UFIDA.U8.Portal.MTC.Common;

namespace UFIDA.U8.Portal.MTC.Navigations
{
    /// <summary>
    /// A node of the message center's navigation: a message box, or a message type (MsgTypeID) whose messages a
    /// handler (HandlerName) delivers, shown while Valid; with its unread count and list columns.
    /// </summary>
    public class NavigationNode
    {
        private readonly List<NavigationNode> _childNodes = new List<NavigationNode>();
        private readonly List<MessageDisplaySet> _displaySets = new List<MessageDisplaySet>();

        public NavigationNode(string text)
        {
            Text = text;
            Valid = true;
        }

        public string Text { get; set; }
        public NavigationNode Parent { get; private set; }
        public string MsgTypeID { get; set; }
        public string MsgTypeName { get; set; }
        public string HandlerName { get; set; }
        public bool Valid { get; set; }

        /// <summary>The unread messages of this message type.</summary>
        public int NewMsgCount { get; set; }

        public List<NavigationNode> ChildNodes
        {
            get { return _childNodes; }
        }

        public List<MessageDisplaySet> DisplaySets
        {
            get { return _displaySets; }
        }

        public bool IsMsgType
        {
            get { return MsgTypeID != null && MsgTypeID.Trim() != ""; }
        }

        public void Add(NavigationNode child)
        {
            child.Parent = this;
            _childNodes.Add(child);
        }

        /// <summary>Whether this node shows messages of the type and handler.</summary>
        public bool Matches(string msgTypeID, string handlerName)
        {
            return IsMsgType && MsgTypeID == msgTypeID && HandlerName == handlerName;
        }

        /// <summary>The unread messages shown under this node: its own, or its shown types' for a box.</summary>
        public int GetNewMsgCount()
        {
            if (IsMsgType)
                return NewMsgCount;
            int count = 0;
            foreach (NavigationNode child in _childNodes)
            {
                if (child.Valid)
                    count += child.GetNewMsgCount();
            }
            return count;
        }

        /// <summary>This node and all nodes under it.</summary>
        public List<NavigationNode> GetAllNodes()
        {
            List<NavigationNode> nodes = new List<NavigationNode>();
            nodes.Add(this);
            foreach (NavigationNode child in _childNodes)
                nodes.AddRange(child.GetAllNodes());
            return nodes;
        }
    }
}

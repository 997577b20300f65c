/*
 * Holds a root DTTreeNode linked back to this tree, plus a free-form Tag, and raises InsertNode
 * and RemoveNode through the OnInsertNode and OnRemoveNode hooks.
 */
using UFIDA.U8.UAP.Services.BizDAE.Elements;
using ADODB;

namespace UFIDA.U8.UAP.Services.BizDAE
{
    /// <summary>
    /// A tree of DTTreeNode objects that raises events when nodes are inserted or removed.
    /// </summary>
    public class DTTree
    {
        protected internal DTTreeNode _root;
        protected internal object _tag;

        public DTTree()
        {
            SetTopNode(new DTTreeNode());
        }

        protected void SetTopNode(DTTreeNode node)
        {
            // A null argument is replaced by a fresh node, so the root set here is never null.
            if (node == null)
                node = new DTTreeNode();

            this._root = node;
            this._root._tree = this;
        }

        public DTTreeNode TopNode
        {
            get { return _root; }
        }

        public object Tag
        {
            get { return this._tag; }
            set { this._tag = value; }
        }

        public event NodeChangeEventHandler InsertNode;

        public event NodeChangeEventHandler RemoveNode;

        /// <summary>
        /// Virtual, so subclasses can act before or instead of raising the event.
        /// </summary>
        protected internal virtual void OnInsertNode(DTTreeNode node)
        {
            // Raising is skipped when no handler is attached.
            if (this.InsertNode != null)
                this.InsertNode(this, node);
        }
        protected internal virtual void OnRemoveNode(DTTreeNode node)
        {
            if (this.RemoveNode != null)
                this.RemoveNode(this, node);
        }
    }
}

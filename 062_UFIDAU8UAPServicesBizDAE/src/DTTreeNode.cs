/*
 * Models a tree node that knows its parent, its child collection and its tree, and answers
 * structural questions by walking parent links upward. Depth, the ancestry tests and the
 * common-ancestor search all climb through Parent until it is null. Sibling navigation finds the
 * node's position in its parent's Nodes with IndexOf. The owning tree is found lazily by asking
 * the parent, so it resolves through the chain to the topmost node's _tree.
 */
using System;
using System.Collections.Generic;

namespace UFIDA.U8.UAP.Services.BizDAE
{
    public class DTTreeNode
    {
        // Fields
        internal DTTreeNode _parent;
        /// <summary>
        /// Created once in the constructor with this node as owner and never reassigned here, so
        /// Nodes is never null.
        /// </summary>
        private DTTreeNodeCollection _nodes;
        /// <summary>
        /// Cached tree, null until Tree resolves it through the parent chain; derived classes and
        /// the assembly can reach it, so a top node can be given its tree directly.
        /// </summary>
        protected internal DTTree _tree;
        private object _tag;

        // Properties
        /// <summary>
        /// 父节点
        /// </summary>
        public DTTreeNode Parent
        {
            get
            {
                return this._parent;
            }
        }
        /// <summary>
        /// 代表本节点下面的所有节点集合
        /// </summary>
        public DTTreeNodeCollection Nodes
        {
            get
            {
                return this._nodes;
            }
        }
        /// <summary>
        /// 节点的深度
        /// </summary>
        public int Depth
        {
            get
            {
                // Counts the ancestors: a top node gives 0, its child 1, a grandchild 2. The walk
                // runs on every read, in time proportional to the depth.
                int num = 0;
                for (DTTreeNode parent = this.Parent; parent != null; parent = parent.Parent)
                {
                    num++;
                }
                return num;
            }
        }
        /// <summary>
        /// 是否为叶子节点
        /// </summary>
        public bool BeLeafNode
        {
            get
            {
                return (this.Nodes.Count == 0);
            }
        }
        /// <summary>
        /// 是否为顶层节点
        /// </summary>
        public bool BeTopNode
        {
            get
            {
                return (this.Parent == null);
            }
        }
        /// <summary>
        /// 节点对应的DTTree
        /// </summary>
        public DTTree Tree
        {
            get
            {
                // Only a non-null result is cached, so while the chain yields null each read walks
                // it again; once cached, the value stays even if the node is later moved.
                if (this._tree == null)
                {
                    this._tree = this.FindTree();
                }
                return this._tree;
            }
        }
        /// <summary>
        /// 对应的第一个子树（如果有的话）
        /// </summary>
        public DTTreeNode FirstChildNode
        {
            get
            {
                if (this.Nodes.Count == 0)
                {
                    return null;
                }
                return this.Nodes[0];
            }
        }
        /// <summary>
        /// 对应的最后一个子树（如果有的话）
        /// </summary>
        public DTTreeNode LastChildNode
        {
            get
            {
                if (this.Nodes.Count == 0)
                {
                    return null;
                }
                return this.Nodes[this.Nodes.Count - 1];
            }
        }
        /// <summary>
        /// 返回此节点在其父节点的Nodes数组中的下一个子节点；如果节点没有父节点或已是最后一个，则返回null。
        /// </summary>
        public DTTreeNode NextNode
        {
            get
            {
                if (this._parent == null)
                {
                    return null;
                }
                // Index does a linear IndexOf and is read twice here, so each call may scan the
                // parent's list twice.
                if (this.Index == (this._parent.Nodes.Count - 1))
                {
                    return null;
                }
                return this._parent.Nodes[this.Index + 1];
            }
        }
        /// <summary>
        /// 返回此节点在其父节点的Nodes数组中的上一个子节点；如果节点没有父节点或已是第一个，则返回null。
        /// </summary>
        public DTTreeNode PrevNode
        {
            get
            {
                if (this._parent == null)
                {
                    return null;
                }
                if (this.Index == 0)
                {
                    return null;
                }
                return this._parent.Nodes[this.Index - 1];
            }
        }
        /// <summary>
        /// 返回节点在其父节点的Nodes集合中的位置；如果节点没有父节点，则返回-1。
        /// </summary>
        public int Index
        {
            get
            {
                if (this._parent == null)
                {
                    return -1;
                }
                // A top node reports -1; NextNode and PrevNode never reach this case because they
                // check _parent first.
                return this._parent.Nodes.IndexOf(this);
            }
        }
        /// <summary>
        /// 节点绑定的数据对象。
        /// </summary>
        public object Tag
        {
            get
            {
                return this._tag;
            }
            set
            {
                this._tag = value;
            }
        }

        // Methods
        /// <summary>
        /// 构造
        /// </summary>
        public DTTreeNode()
        {
            // Every new node starts detached, with no parent, no cached tree and no tag.
            this._parent = null;
            this._tree = null;
            this._tag = null;
            this._nodes = new DTTreeNodeCollection(this);
        }
        /// <summary>
        /// 构造
        /// </summary>
        public DTTreeNode(DTTreeNode[] childNodes)
            : this()
        {
            // Chaining to this() creates _nodes before the children are handed to the collection's
            // AddRange.
            this.Nodes.AddRange(childNodes);
        }
        /// <summary>
        /// 判断node是否是当前节点的祖先节点
        /// </summary>
        /// <param name="node"></param>
        /// <returns></returns>
        public bool BeAncestor(DTTreeNode node)
        {
            // Nodes == 0 是为了可以查找树中同深度的2个节点是否有共公祖先,只要2个节点其中有一个Nodes==0即可.
            if ((node == null) || (node.Nodes.Count == 0))
            {
                return false;
            }
            // The walk starts at Parent, so a node is never its own ancestor: x.BeAncestor(x) is
            // false.
            for (DTTreeNode parent = this.Parent; parent != null; parent = parent.Parent)
            {
                if (parent == node)
                {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// 判断node是否是当前节点的后代节点
        /// </summary>
        /// <param name="node"></param>
        /// <returns></returns>
        public bool BeDescendant(DTTreeNode node)
        {
            // A leaf has no descendants, so it is rejected before the upward walk in
            // node.BeAncestor(this).
            if ((node == null) || (this.Nodes.Count == 0))
            {
                return false;
            }
            return node.BeAncestor(this);
        }
        /// <summary>
        /// 获取与节点node最近的公共祖先节点
        /// </summary>
        /// <param name="node"></param>
        /// <returns></returns>
        public DTTreeNode GetSameAncestor(DTTreeNode node)
        {
            // node2 is the shallower node and node3 the deeper; at equal depth node2 is this. A
            // null node throws NullReferenceException when node.Depth is read.
            DTTreeNode node2 = (this.Depth - node.Depth) > 0 ? node : this;
            DTTreeNode node3 = (this.Depth - node.Depth) > 0 ? this : node;
            // Climbs from the shallower node, starting with itself, and returns the first node
            // that is an ancestor of the deeper one. Example: siblings B and C under A, both at
            // depth 1, give node2 = B; C.BeAncestor(B) is false, so node2 becomes A,
            // C.BeAncestor(A) is true, and A is returned. If the shallower node is itself an
            // ancestor of the other, it is returned at once.
            for (; node2 != null; node2 = node2.Parent)
            {
                if (node3.BeAncestor(node2))
                {
                    return node2;
                }
            }
            // Reached when nothing on the climb is an ancestor of the deeper node, as with nodes
            // in separate trees or a top node compared with itself.
            return null;
        }
        /// <summary>
        /// Recurses upward through each parent's Tree; a top node without a preset _tree yields
        /// null.
        /// </summary>
        private DTTree FindTree()
        {
            if (this._parent != null)
            {
                return this._parent.Tree;
            }
            return null;
        }

    }
}

/*
 * Child list of a DTTreeNode that keeps each node's parent and tree links in step with membership.
 * Every insert and removal is reported to the owner's tree when the owner has one.
 */
using System;
using System.Collections;

namespace UFIDA.U8.UAP.Services.BizDAE
{
	public class DTTreeNodeCollection : CollectionBase
	{
		private DTTreeNode _owner;
        
		public DTTreeNode Owner
		{
			get
			{
				return _owner;
			}
		}

		public DTTreeNode this[int index]
		{
			get{ return List[index] as DTTreeNode; }
		}

		internal DTTreeNodeCollection(DTTreeNode owner)
		{
			if(owner == null)
				throw new ArgumentNullException("owner");
			_owner = owner;
		}
        
		public void Add(DTTreeNode node)
		{
			this.Insert(this.Count,node);
		}

		public void AddRange(DTTreeNode[] nodes)
		{
			if(nodes == null)
				return;

			foreach(DTTreeNode node in nodes)
				Add(node);
		}

		public void Insert(int index ,DTTreeNode node)
		{
			// A node already attached elsewhere must be removed first. The check runs before the
			// list changes, so a rejected node leaves the collection as it was.
			if(node.Parent != null)
				throw new ArgumentException("node'parent is not null!");
			List.Insert(index, node);
			node._parent = Owner;
			node._tree = Owner.Tree;
			if(_owner.Tree != null)
				_owner.Tree.OnInsertNode(node);
		}

		public void Remove(DTTreeNode node)
		{
			List.Remove(node);
			node._tree = null;
			node._parent = null;
            
			if(_owner.Tree != null)
				_owner.Tree.OnRemoveNode(node);
		}

		public void RemoveAt(int index)
		{
			DTTreeNode node = this[index];
			Remove(node);
		}

		public void Clear()
		{
			// Removes from the front one node at a time, so each node is unlinked and reported
			// through Remove.
			while(this.Count > 0)
				RemoveAt(0);
		}

		public int IndexOf(DTTreeNode node)
		{
			return List.IndexOf(node);
		}
	}
}

using System;
using System.Collections;

namespace SelsaRo.U8.Framework.NEP.Common.Data
{
	/// <summary>
	/// 用来存放语法分析树的所有信息
	/// </summary>
	public class ParserTree
	{
		private ParserTreeNodes m_nodes;
		public ParserTreeNodes Nodes
		{
			// The node collection is created on first access, so Nodes never returns null unless
			// it is set to null.
			get { 
				if ( m_nodes==null)
					m_nodes=new ParserTreeNodes();
				return m_nodes;
			}
			set { m_nodes=value; }
		}
		public ParserTree()
		{
		}
	}

	/// <summary>
	/// 语法分析树节点
	/// </summary>
	public class ParserTreeNode
	{
		private string m_name;
		private TreeNodeType m_type;
		private ParserTree m_tree;
		public ParserTree Tree 
		{
			// Each node creates its own subtree on first access, and Nodes reads and writes
			// through it.
			get 
			{ 
				if ( m_tree == null )
					m_tree=new ParserTree();
				return m_tree;
			}
		}
		public ParserTreeNodes Nodes
		{
			get { return Tree.Nodes; }
			set { Tree.Nodes=value; }
		}
		public string Name
		{
			get { return m_name; }
			set { m_name=value; }
		}
		public TreeNodeType Type
		{
			get { return m_type; }
			set { m_type=value; }
		}
		/// <summary>
		/// 语法分析树节点的构造函数
		/// </summary>
		public ParserTreeNode()
		{
		}
	}
	/// <summary>
	/// 语法分析树节点集合
	/// </summary>
	public class ParserTreeNodes
	{
		private Hashtable m_nodes;
		public ParserTreeNodes()
		{
			m_nodes = new Hashtable();
		}
		/// <summary>
		/// 使用整音作为Key获取语法书节点
		/// </summary>
		public ParserTreeNode this[int index]
		{
			get
			{
				return (ParserTreeNode)m_nodes[index];
			}
			set
			{
				m_nodes[index]=value;
			}
		}
		/// <summary>
		/// The key is the current Count, or the next unused key above it when that one is
		/// already taken after a Remove.
		/// </summary>
		public void Add(ParserTreeNode node)
		{			
			int key=m_nodes.Count;
			while ( m_nodes.ContainsKey(key))
				key++;
			m_nodes.Add(key,node);
		}

		public void Remove(int index)
		{
			// Removing a missing index throws instead of doing nothing.
			if ( m_nodes.Contains(index))
				m_nodes.Remove(index);
			else
				throw new Exception("不存在的节点");
		}

		public System.Collections.ICollection Values
		{
			get { return m_nodes.Values; }
		}
		public int Count
		{
			get { return m_nodes.Count; }
		}
	}
}

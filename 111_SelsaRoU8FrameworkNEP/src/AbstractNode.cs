/*
 * Provides the shared tree-node behaviour for parsed expressions: a parent link, a child array
 * indexed by position, a node name and an integer node type. Subclasses override Accept, GetValue
 * and ToString. ChildrenAccept and Dump walk the child array in index order. ToString turns the
 * type into text by indexing PELNELINNodeType.NodeNames.
 */
using System;
using SelsaRo.U8.Framework.NEP.Functions;

namespace SelsaRo.U8.Framework.NEP {
	/// <summary>
	/// Description of AbstractNode.
	/// </summary>
	internal class AbstractNode : INode {
		#region Constructor
		///<summary>
		/// 构造函数
		///</summary>
		///<paramref name="type" cref="int"></paramref>
		public AbstractNode( int type )
		{
			// The type indexes PELNELINNodeType.NodeNames, so it must be one of its constants.
			m_type = type;
		}

		public AbstractNode( Parser p,int type ) : this(type)
		{
			m_parser = p;
		}
	    #endregion

		#region  基类方法重载
		public void Open(){
		
		}
		public void Close(){		
		}
		///<paramref name="n" cref="SelsaRo.U8.Framework.NEP.INode"></paramref>
		public void SetParent( INode n ){		
			m_parent = n;
		}
		///<returns cref="SelsaRo.U8.Framework.NEP.INode"></returns>
		public INode GetParent(){	
			return m_parent;
		}
		///<paramref name="n" cref="SelsaRo.U8.Framework.NEP.INode"></paramref>
		///<paramref name="i" cref="int"></paramref>
		public void AddChild( INode n,int i ){
			// The array grows to exactly i+1 slots and never shrinks. Adding at 0 and then at 3
			// gives length 4 with slots 1 and 2 left null. A later index below the length
			// overwrites that slot.
			if( m_children == null )
				m_children = new INode [i+1];
			else if( i >= m_children.Length )
			{
				INode [] c = new INode[i+1];
				System.Array.Copy( m_children,0,c,0,m_children.Length );
				m_children = c;
			}
			m_children[i]=n;
		}
		///<paramref name="i" cref="int"></paramref>
		///<returns cref="SelsaRo.U8.Framework.NEP.INode"></returns>
		public INode GetChild( int i ){
			return m_children[i];
		}
		///<returns cref="int"></returns>
		public int GetChildrenCount(){
			
		    // Counts array slots, not filled children, so after the sparse example above this
		    // returns 4.
		    if(m_children!=null)
			return m_children.Length;
		    else 
		    return 0;
		}

        public virtual object Accept(SelsaRo.U8.Framework.NEP.IParserVisitor visitor, object data) {
		    return visitor.visit(this, data);
        }
        public virtual object GetValue(){
		    return null;
        }
        /// <summary>
        /// Visitor results from the children are discarded; the incoming data object is what comes
        /// back.
        /// </summary>
        public object ChildrenAccept(SelsaRo.U8.Framework.NEP.IParserVisitor visitor, object data) { 
		    if (m_children != null) {
			    for (int i = 0; i < m_children.Length; ++i) {
				    m_children[i].Accept(visitor, data);
			    }
		    }
		    return data;
        }

		public string GetNodeName(){
			return m_name;
		}

		public void SetNodeName( string sName ){
			m_name = sName;
		}

		public TreeNodeType GetNodeType(){
			return (TreeNodeType)m_type;
		}
		#endregion

		/// <summary>
		/// Dump and ToString(prefix) reach this through AbstractNode, so the overrides in constant
		/// and function nodes supply their text, and a function node's text evaluates the function.
		/// </summary>
		public virtual string ToString() {
		    return PELNELINNodeType.NodeNames[m_type];
		}

		public string ToString( string prefix ) { 
		    return prefix + ToString();
		}

		public void Dump( string prefix ) { 
		    System.Console.WriteLine(ToString(prefix));
		    if (m_children != null) {
			    for (int i = 0; i < m_children.Length; ++i) {
				    AbstractNode n = (AbstractNode)m_children[i];
				    if (n != null) {
					    n.Dump(prefix + " ");
				    }
			    }
		    }
		}

		#region  params
		///<summary>
		///节点的类型，这是一个初始化值，详细参考ASTNodeType
		///</summary>
		protected int m_type;

		protected Parser m_parser;

		protected INode m_parent;

		protected INode [] m_children;

		protected string m_name;
		#endregion


	}
}

/*
 * Expression node for a named variable: SetName and SetSymbolTable supply its name and table, and
 * each GetValue call looks the name up in that table at evaluation time.
 */
using SelsaRo.U8.Framework.NEP.Common;

namespace SelsaRo.U8.Framework.NEP {
	/// <summary>
	/// 变量节点：取值时从符号表中读出名称对应的值。
	/// </summary>
	internal class PELNELINVariable : AbstractNode {
		#region Constructor
		public PELNELINVariable(int type) : base(type)
		{
		}
		public PELNELINVariable(Parser p, int type) : base(p, type)
		{
		}
		#endregion

		#region  基类方法重载
		public override object Accept(IParserVisitor visitor, object data) {
			return visitor.visit(this, data);
		}

		/// <summary>
		/// 每次取值都读符号表，所以 AddObject 改过的值在下一次求值时生效。
		/// </summary>
		public override object GetValue() {
			return m_symboltable[m_name];
		}

		public override string ToString() {
			return "变量: " + m_name;
		}
		#endregion

		public void SetName(string name) {
			SetNodeName(name);
		}

		/// <summary>
		/// Must be called before GetValue, or the table field is still null when it is read.
		/// </summary>
		public void SetSymbolTable(SymbolTable symboltable) {
			m_symboltable = symboltable;
		}

		private SymbolTable m_symboltable;
	}
}

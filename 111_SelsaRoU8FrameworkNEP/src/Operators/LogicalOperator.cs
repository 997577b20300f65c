/*
 * Pops both already-evaluated operands, converts each with ToBoolean, and pushes their AND when
 * the constructor code is 0 or their OR for any other code.
 */
using System;
using System.Collections;
using SelsaRo.U8.Framework.NEP.Functions;

namespace SelsaRo.U8.Framework.NEP.Operators {
	/// <summary>
	/// 逻辑与（0：a &amp;&amp; b）和逻辑或（1：a || b）。两个操作数在运算前都已求值。
	/// </summary>
	internal class LogicalOperator : AbstractPostfixMathCommand, IPostfixMathCommand {
		private int m_operator;

		public LogicalOperator(int op)
		{
			m_operator = op;
			m_parametercount = 2;
		}

		public void Run( Stack inStack ){
			CheckStack(inStack);
			bool param2 = ToBoolean(inStack.Pop());
			bool param1 = ToBoolean(inStack.Pop());
			inStack.Push(m_operator == 0 ? (param1 && param2) : (param1 || param2));
		}

		/// <summary>
		/// 数值非零为真；字符串须是 "True" 或 "False"，否则抛出 ParseException。
		/// </summary>
		internal static bool ToBoolean(object param)
		{
			// Conversion errors, such as text other than True or False, become ParseException;
			// NotOperator reuses this method.
			try
			{
				return Convert.ToBoolean(param);
			}
			catch (Exception)
			{
				throw new ParseException("无效的参数类型");
			}
		}
	}
}

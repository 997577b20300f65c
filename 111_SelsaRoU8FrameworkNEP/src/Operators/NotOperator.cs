/*
 * Pops one operand, converts it with LogicalOperator.ToBoolean and pushes the negation; 0 gives
 * true, and non-boolean text raises ParseException.
 */
using System.Collections;
using SelsaRo.U8.Framework.NEP.Functions;

namespace SelsaRo.U8.Framework.NEP.Operators {
	/// <summary>
	/// 逻辑非：!a，非零数值为真。
	/// </summary>
	internal class NotOperator : AbstractPostfixMathCommand, IPostfixMathCommand {
		public NotOperator()
		{
			m_parametercount = 1;
		}

		public void Run( Stack inStack ){
			CheckStack(inStack);
			inStack.Push(!LogicalOperator.ToBoolean(inStack.Pop()));
		}
	}
}

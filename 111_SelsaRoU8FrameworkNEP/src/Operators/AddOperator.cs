/*
 * Pops the right operand, then the left, and pushes their sum as a double, or their concatenated
 * text when either one is a string.
 */
using System;
using System.Collections;
using SelsaRo.U8.Framework.NEP.Functions;

namespace SelsaRo.U8.Framework.NEP.Operators {
	/// <summary>
	/// 加法：两个数值相加；任一操作数是字符串时，连接两个操作数的文字。
	/// </summary>
	internal class AddOperator : AbstractPostfixMathCommand, IPostfixMathCommand {
		public AddOperator()
		{
			m_parametercount = 2;
		}

		public void Run( Stack inStack ){
			CheckStack(inStack);
			object param2 = inStack.Pop();
			object param1 = inStack.Pop();
			// Example: 1 and "2" give "12", not 3.
			if (param1 is string || param2 is string)
				inStack.Push(Convert.ToString(param1) + Convert.ToString(param2));
			else
				inStack.Push(ArithmeticOperator.ToDouble(param1) + ArithmeticOperator.ToDouble(param2));
		}
	}
}

/*
 * Pops the right then the left operand, computes a three-way comparison and pushes a boolean
 * picked by the comparison kind given at construction.
 */
using System;
using System.Collections;
using SelsaRo.U8.Framework.NEP.Functions;

namespace SelsaRo.U8.Framework.NEP.Operators {
	/// <summary>
	/// 比较运算：两个字符串按字符顺序比较，其余按数值比较；结果为布尔值。
	/// </summary>
	internal class CompareOperator : AbstractPostfixMathCommand, IPostfixMathCommand {
		private CompareTypeEnum m_compareType;

		public CompareOperator(CompareTypeEnum compareType)
		{
			m_compareType = compareType;
			m_parametercount = 2;
		}

		public void Run( Stack inStack ){
			CheckStack(inStack);
			object param2 = inStack.Pop();
			object param1 = inStack.Pop();
			int result;
			// Ordinal text comparison is used only when both operands are strings; "10" and 9
			// compare as numbers, so a lone string must still parse.
			if (param1 is string && param2 is string)
				result = String.CompareOrdinal((string)param1, (string)param2);
			else
				result = ArithmeticOperator.ToDouble(param1).CompareTo(ArithmeticOperator.ToDouble(param2));
			switch (m_compareType)
			{
				case CompareTypeEnum.Equal:
					inStack.Push(result == 0);
					break;
				case CompareTypeEnum.NotEqual:
					inStack.Push(result != 0);
					break;
				case CompareTypeEnum.GreaterThan:
					inStack.Push(result > 0);
					break;
				case CompareTypeEnum.GreaterThanOrEqual:
					inStack.Push(result >= 0);
					break;
				case CompareTypeEnum.LessThan:
					inStack.Push(result < 0);
					break;
				// Every other comparison kind is treated as less-than-or-equal.
				default:
					inStack.Push(result <= 0);
					break;
			}
		}
	}
}

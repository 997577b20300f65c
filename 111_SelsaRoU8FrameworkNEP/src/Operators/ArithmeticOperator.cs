using System;
using System.Collections;
using SelsaRo.U8.Framework.NEP.Functions;

namespace SelsaRo.U8.Framework.NEP.Operators {
	/// <summary>
	/// 二元算术运算符的基类：两个操作数都按双精度数计算，结果为双精度数。
	/// </summary>
	internal abstract class ArithmeticOperator : AbstractPostfixMathCommand, IPostfixMathCommand {
		protected ArithmeticOperator()
		{
			m_parametercount = 2;
		}

		public void Run( Stack inStack ){
			CheckStack(inStack);
			// 栈顶是右操作数
			object param2 = inStack.Pop();
			object param1 = inStack.Pop();
			inStack.Push(Evaluate(ToDouble(param1), ToDouble(param2)));
		}

		protected abstract double Evaluate(double param1, double param2);

		/// <summary>
		/// 不能转换为数值的操作数（如非数字的字符串）抛出 ParseException。
		/// </summary>
		internal static double ToDouble(object param)
		{
			// Any conversion failure, such as the text "abc", is rethrown as ParseException; null
			// converts to 0.
			try
			{
				return Convert.ToDouble(param);
			}
			catch (Exception)
			{
				throw new ParseException("参数转换为内部数值类型发生异常.");
			}
		}
	}
}

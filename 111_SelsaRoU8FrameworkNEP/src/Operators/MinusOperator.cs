/*
 * Subtracts the right operand from the left, e.g. 5 and 3 give 2.
 */
using System;

namespace SelsaRo.U8.Framework.NEP.Operators {
	/// <summary>
	/// 减法：a - b
	/// </summary>
	internal class MinusOperator : ArithmeticOperator {
		protected override double Evaluate(double param1, double param2)
		{
			return param1 - param2;
		}
	}
}

/*
 * Raises the left operand to the power of the right through Math.Pow, e.g. 2 and 3 give 8.
 */
using System;

namespace SelsaRo.U8.Framework.NEP.Operators {
	/// <summary>
	/// 乘方：a ^ b
	/// </summary>
	internal class PowOperator : ArithmeticOperator {
		protected override double Evaluate(double param1, double param2)
		{
			return Math.Pow(param1, param2);
		}
	}
}

using System;

namespace SelsaRo.U8.Framework.NEP.Operators {
	/// <summary>
	/// 取模：a % b 或 mod(a, b)，结果的符号随被除数
	/// </summary>
	internal class ModOperator : ArithmeticOperator {
		protected override double Evaluate(double param1, double param2)
		{
			return param1 % param2;
		}
	}
}

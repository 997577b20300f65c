using System;

namespace SelsaRo.U8.Framework.NEP.Operators {
	/// <summary>
	/// 除法：a / b（a \ b 同样是除法），除数为零时按双精度规则得到无穷大
	/// </summary>
	internal class DivOperator : ArithmeticOperator {
		protected override double Evaluate(double param1, double param2)
		{
			return param1 / param2;
		}
	}
}

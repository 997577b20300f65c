using System.Collections;
using SelsaRo.U8.Framework.NEP.Functions;

namespace SelsaRo.U8.Framework.NEP.Operators {
	/// <summary>
	/// 一元负号：-a
	/// </summary>
	internal class MinusModifier : AbstractPostfixMathCommand, IPostfixMathCommand {
		public MinusModifier()
		{
			m_parametercount = 1;
		}

		public void Run( Stack inStack ){
			CheckStack(inStack);
			// A numeric string such as "5" gives -5; non-numeric input throws ParseException.
			inStack.Push(-ArithmeticOperator.ToDouble(inStack.Pop()));
		}
	}
}

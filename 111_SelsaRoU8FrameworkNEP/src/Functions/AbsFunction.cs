using System;
using System.Collections;

namespace SelsaRo.U8.Framework.NEP.Functions
{
	internal class AbsFunction:AbstractPostfixMathCommand,IPostfixMathCommand
	{
		public AbsFunction()
		{
			m_parametercount=1;
		}

		public void Run(Stack inStack)
		{
			CheckStack(inStack);
			Object o =inStack.Pop();

			inStack.Push(Evaluate(Convert.ToDouble(o)));

		}

		protected object Evaluate(double param)
		{
			return Math.Abs(param);
		}
	}
}

/*
 * Pops one argument and pushes 0.0 whatever its value.
 */
using System.Collections;
using SelsaRo.U8.Framework.NEP;

namespace SelsaRo.U8.Framework.NEP.Functions {
	/// <summary>
	/// Imaginary 的作用是取出复数的虚系数。
	/// </summary>
    internal class Imaginary : AbstractPostfixMathCommand, IPostfixMathCommand {
		#region Constructor
		///<summary>
		///构造函数
		///</summary>
		public Imaginary()
		{
			//对ParameterCount属性赋值
			
			m_parametercount = 1;
		}
	    #endregion
		#region  基类方法重载
		///<paramref name="inStack" cref="System.Collections.Stack"></paramref>
		public void Run( Stack inStack ){

		    CheckStack(inStack);
            object param1;
            param1 = inStack.Pop();
            // The unboxing cast needs a boxed double, which the function node supplies for
            // non-string arguments. A string argument throws InvalidCastException here.
            inStack.Push(Evaluate((double)param1));

		}
	    #endregion
        protected double Evaluate( double param ) {
	        return 0;
	    }
	}
}

/*
 * Pushes the tangent of one argument converted to double.
 */
using System;
using System.Collections;
using SelsaRo.U8.Framework.NEP;


namespace SelsaRo.U8.Framework.NEP.Functions.Trigonometric{
	/// <summary>
	/// Tangent 的作用是 返回一个角度的正切值。
	/// </summary>
    internal class Tan : AbstractPostfixMathCommand, IPostfixMathCommand {
		#region Constructor
		///<summary>
		///构造函数
		///</summary>
		public Tan()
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
            inStack.Push(Evaluate(Convert.ToDouble(param1)));

		}
	    #endregion
        public object Evaluate( double param ) {
            // Input is in radians: Tan(π/4) is about 1, and values near odd multiples of π/2 grow
            // very large.
            return Math.Tan(param);
	    }
	}
}

/*
 * Pushes the sine of one argument converted to double.
 */
using System;
using System.Collections;
using SelsaRo.U8.Framework.NEP;


namespace SelsaRo.U8.Framework.NEP.Functions.Trigonometric{
	/// <summary>
	/// 返回一个角度的正弦值。
	/// </summary>
    internal class Sine : AbstractPostfixMathCommand, IPostfixMathCommand {
		#region Constructor
		///<summary>
		///构造函数
		///</summary>
		public Sine()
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
            // Input is in radians: Sin(π/2) is 1 and Sin(0) is 0.
            return Math.Sin(param);
	    }
	}
}

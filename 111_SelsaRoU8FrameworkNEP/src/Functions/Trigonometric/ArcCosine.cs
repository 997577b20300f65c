/*
 * Pushes the arc cosine, in radians, of one argument converted to double.
 */
using System;
using System.Collections;
using SelsaRo.U8.Framework.NEP;


namespace SelsaRo.U8.Framework.NEP.Functions.Trigonometric{
	/// <summary>
	/// ArcCosine 函数的作用是返回三角余弦的弧度角。
	/// </summary>
    internal class ArcCosine : AbstractPostfixMathCommand, IPostfixMathCommand {
		#region Constructor
		///<summary>
		///构造函数
		///</summary>
		public ArcCosine()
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
	        // Results run from 0 to π; Acos(1) is 0, and an input outside −1..1 yields NaN rather
	        // than an exception.
	        return Math.Acos(param);
	    }
	}
}

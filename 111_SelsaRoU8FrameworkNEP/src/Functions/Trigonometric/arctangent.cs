/*
 * Pushes the arc tangent, in radians, of one argument converted to double.
 */
using System;
using System.Collections;
using SelsaRo.U8.Framework.NEP;


namespace SelsaRo.U8.Framework.NEP.Functions.Trigonometric{
	/// <summary>
	/// arctangent 函数的作用是返回三角正切的弧度角。
	/// </summary>
    internal class ArcTangent : AbstractPostfixMathCommand, IPostfixMathCommand {
		#region Constructor
		///<summary>
		///构造函数
		///</summary>
		public ArcTangent()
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
            inStack.Push(atan(Convert.ToDouble(param1)));

		}
	    #endregion
        public object atan( double param ) {
            // Results lie between −π/2 and π/2; Atan(1) is about 0.785.
            return Math.Atan(param);
	    }
	}
}

using System;
using System.Collections;
using SelsaRo.U8.Framework.NEP;

namespace SelsaRo.U8.Framework.NEP.Functions {
	/// <summary>
	///Sqrt 函数的作用是求出指定数值的平方根（数值必须为正） 
	/// </summary>
    internal class SqrtFunction : AbstractPostfixMathCommand, IPostfixMathCommand {
		#region Constructor
		///<summary>
		///构造函数
		///</summary>
		public SqrtFunction()
		{
			//对ParameterCount属性赋值
			
			m_parametercount = 1;
		}
	    #endregion
		#region  基类方法重载
		///<paramref name="inStack" cref="System.Collections.Stack"></paramref>
		public void Run( Stack inStack ){

		        // The cast needs a boxed double. PELNELINFunction converts every non-string child to
		        // double before Run.
		        CheckStack(inStack);
            object param1;
            param1 = inStack.Pop();
            inStack.Push(Evaluate((double)param1));

		}
        #endregion
        /// <summary>
        /// Negative input returns NaN rather than throwing.
        /// </summary>
        public object Evaluate( double param ) {
	        return Math.Sqrt(param);
        }
	}
}

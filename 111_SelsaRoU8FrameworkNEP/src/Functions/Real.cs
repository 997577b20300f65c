/*
 * Pops one argument and pushes it converted to double.
 */
using System;
using System.Collections;
using SelsaRo.U8.Framework.NEP;

namespace SelsaRo.U8.Framework.NEP.Functions {
	/// <summary>
	/// Real 返回域的实数部分。
	/// </summary>
    internal class Real : AbstractPostfixMathCommand, IPostfixMathCommand {
		#region Constructor
		///<summary>
		///构造函数
		///</summary>
		public Real()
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
            // Numeric text is parsed with the current culture. Unparsable text throws
            // FormatException, which is not wrapped here.
            inStack.Push(Convert.ToDouble(param1));
		}
	    #endregion
	}
}

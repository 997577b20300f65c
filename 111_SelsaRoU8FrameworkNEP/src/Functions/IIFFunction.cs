/*
 * Pushes its second argument if the first is true and its third otherwise.
 */
using System;
using System.Collections;
using SelsaRo.U8.Framework.NEP;


namespace SelsaRo.U8.Framework.NEP.Functions {
	/// <summary>
	///通过检测第一个参数的值来确定是返回第二个参数还是返回第三个参数
	/// </summary>
    internal class IIFFunction : AbstractPostfixMathCommand, IPostfixMathCommand {
		#region Constructor
		///<summary>
		///构造函数
		///</summary>
		public IIFFunction()
		{
			//对ParameterCount属性赋值
			
			m_parametercount = 3;
		}
	    #endregion
		#region  基类方法重载
		///<paramref name="inStack" cref="System.Collections.Stack"></paramref>
		public void Run( Stack inStack ){

            CheckStack(inStack);

            // 取栈中的两个表达式
            object param3,param2,param1;

            param3 = inStack.Pop();
            param2 = inStack.Pop();
            // The condition was pushed first and comes off last. A numeric condition is true when
            // non-zero, so 0 picks the third argument. Through the function node, both branch
            // values are already computed before Run.
            param1 = inStack.Pop();
            //判断第一个参数的结果
            bool isResult = Convert.ToBoolean(param1);
            //定义函数结果
            object result = (isResult)?param2:param3;
            
            inStack.Push( result );
		}
	    #endregion
	}
}

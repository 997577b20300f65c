/*
 * Pushes the number of arguments on the stack as an int.
 */
using System.Collections;
using SelsaRo.U8.Framework.NEP;


namespace SelsaRo.U8.Framework.NEP.Functions.DataAnalysis{
	/// <summary>
	/// Count 函数作用是得到函数栈中参数的个数
    /// 如果栈中数据不存在则抛出异常			.
	/// </summary>
    internal class CountFunction : AbstractPostfixMathCommand, IPostfixMathCommand {
		#region Constructor
		///<summary>
		///构造函数
		///</summary>
		public CountFunction()
		{
			//对ParameterCount属性赋值
			
			m_parametercount = -1;
		}
	    #endregion
		#region  基类方法重载
		///<paramref name="inStack" cref="System.Collections.Stack"></paramref>
		public void Run( Stack inStack )

		{
            CheckStack(inStack);
            int param_count = inStack.Count;
            // The arguments are not popped, so the count sits on top of them. With three arguments
            // the stack holds four items and the caller's single Pop gets 3.
            inStack.Push(param_count);
		    
		}
	    #endregion
	}
}

/*
 * Adds every argument on the stack as decimal and pushes the decimal total.
 */
using System;
using System.Collections;
using SelsaRo.U8.Framework.NEP;


namespace SelsaRo.U8.Framework.NEP.Functions.DataAnalysis{
	/// <summary>
	/// Sum 函数作用是对函数的参数进行和处理
    /// 如果栈中数据不存在则抛出异常		
	/// </summary>
    internal class SumFunction : AbstractPostfixMathCommand, IPostfixMathCommand {
		#region Constructor
		///<summary>
		///构造函数
		///</summary>
		public SumFunction()
		{
			//对ParameterCount属性赋值
			
			m_parametercount = -1;
		}
	    #endregion
		#region  基类方法重载
		///<paramref name="inStack" cref="System.Collections.Stack"></paramref>
		public void Run( Stack inStack ){

            CheckStack(inStack);
            object param1 = null;
            
            decimal sum = 0;

           //取出栈中的数值，并进行求和处理
            try
            {
                // Drains the whole stack, so all arguments count; with no arguments the loop never
                // runs and 0 is pushed. For 1, 2, 3 the total is 6.
                while (inStack.Count != 0)
                {
                    param1 = inStack.Pop();
                    decimal param1_value = Convert.ToDecimal(param1);
                    sum += param1_value;
                }

                inStack.Push( sum );
            }
            catch (System.Exception e)
            {
                // Non-numeric text, NaN, infinity or a decimal overflow all end in this same
                // ParseException.
                throw new ParseException("参数转换为内部数值类型发生异常.");
            }
		    
		}
	    #endregion
	}
}

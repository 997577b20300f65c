/*
 * Averages every argument left on the stack as decimal and pushes the decimal mean.
 */
using System;
using System.Collections;
using SelsaRo.U8.Framework.NEP;


namespace SelsaRo.U8.Framework.NEP.Functions.DataAnalysis{
	/// <summary>
	///Average 函数作用是对函数的参数进行平均处理 .
	/// </summary>
    internal class AverageFunction : AbstractPostfixMathCommand, IPostfixMathCommand {
		#region Constructor
		///<summary>
		///构造函数
		///</summary>
		public AverageFunction()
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
            //记录参数的个数
            int count = inStack.Count;

            //取出栈中的数值，并进行求平均处理
            try
            {
                // Pop order does not matter because only the running sum is kept.
                while (inStack.Count!=0)
                {
                    param1 = inStack.Pop();

                    //判断数值的类型
                    decimal param1_value = Convert.ToDecimal(param1);

                    sum += param1_value;
                }

                // count was taken before popping, so with 2, 4 and 9 the sum is 15 and the mean 5.
                // An empty stack divides by zero, and that, like any value Convert.ToDecimal
                // rejects, surfaces as the ParseException below.
                inStack.Push(sum/count);
            }
            catch (System.Exception e)
            {
                throw new ParseException("参数转换为内部数值类型发生异常.");
            }
            
		}
	    #endregion
	}
}

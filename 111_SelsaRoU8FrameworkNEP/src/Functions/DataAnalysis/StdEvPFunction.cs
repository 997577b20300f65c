/*
 * Computes the population standard deviation of every argument on the stack and pushes it as a
 * double.
 */
using System;
using System.Collections;
using SelsaRo.U8.Framework.NEP;


namespace SelsaRo.U8.Framework.NEP.Functions.DataAnalysis{
	/// <summary>
	///StdEvP 函数作用是对条件内的数据进行标准总偏差计算 
    /// 如果栈中数据参数个数不符合要求，则抛出异常		
	/// </summary>
    internal class StdEvPFunction : AbstractPostfixMathCommand, IPostfixMathCommand {
		#region Constructor
		///<summary>
		///构造函数
		///</summary>
		public StdEvPFunction()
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
            //记录参数的个数
            int count = inStack.Count;

            // Only a single argument is rejected here, outside the try, so this message survives.
            // An empty stack divides by zero below and becomes the generic ParseException.
            if (count == 1)
            {
                throw new ParseException(@"函数 StdEvP 至少需要 2 个参数 .");
            }

            decimal x_i_sum = 0;
            decimal x_i_sum_pow = 0;

            try
            {
                //取出栈中的数值，并进行方差处理
                while (inStack.Count != 0)
                {
                    // Pop order is irrelevant since only the two running sums are kept.
                    param1 = inStack.Pop();
                    decimal param1_value = Convert.ToDecimal(param1);
                    x_i_sum += param1_value;
                    x_i_sum_pow += (param1_value * param1_value);
                }
                //进行方差运算
                double exp = Convert.ToDouble((count * x_i_sum_pow - x_i_sum * x_i_sum) / (count * count));
                double var = Math.Sqrt(exp);
                inStack.Push(var); // 结果入栈
            }
            catch (System.Exception e)
            {
                throw new ParseException("参数转换为内部数值类型发生异常.");
            }
            
		}
	    #endregion
	}
}

/*
 * Computes the sample variance of every argument on the stack and pushes it as a decimal, with no
 * square root taken.
 */
using System;
using System.Collections;
using SelsaRo.U8.Framework.NEP;


namespace SelsaRo.U8.Framework.NEP.Functions.DataAnalysis{
	/// <summary>
	/// Var 函数作用是对函数的参数进行方差处理
    ///（典型用途是在电子表格中用来对随机样本进行估算）	
	/// </summary>
    internal class VarFunction : AbstractPostfixMathCommand, IPostfixMathCommand {
		#region Constructor
		///<summary>
		///构造函数
		///</summary>
		public VarFunction()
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

            // A single argument would divide by zero through n(n−1), so it gets its own message
            // outside the try. Zero arguments reach the division and end in the generic
            // ParseException.
            if (count == 1)
            {
                throw new ParseException(@"函数 Var 至少需要 2 个参数 .");
            }

            decimal x_i_sum = 0;
            decimal x_i_sum_pow = 0;

            try
            {
                //取出栈中的数值，并进行方差处理
                while (inStack.Count != 0)
                {
                    param1 = inStack.Pop();
                    decimal param1_value = Convert.ToDecimal(param1);
                    x_i_sum += param1_value;
                    x_i_sum_pow += (param1_value * param1_value);
                }
                //进行方差运算
                decimal var = (count * x_i_sum_pow - x_i_sum * x_i_sum) / (count * (count-1));

                inStack.Push( var); // 结果入栈
            }
            catch (System.Exception e)
            {
                throw new ParseException("参数转换为内部数值类型发生异常.");
            }
            
		}
	    #endregion
	}
}

/*
 * Returns the smaller of two arguments, compared as decimal.
 */
using System;
using System.Collections;
using SelsaRo.U8.Framework.NEP;


namespace SelsaRo.U8.Framework.NEP.Functions.DataAnalysis{
	/// <summary>
	/// Min 函数作用是得到函数的最小值 .
    /// 如果栈中数据不为2个 参数（最后栈的结果为两个），则抛出异常
	/// </summary>
    internal class MinFunction : AbstractPostfixMathCommand, IPostfixMathCommand {
		#region Constructor
		///<summary>
		///构造函数
		///</summary>
		public MinFunction()
		{
            m_parametercount = 2;
		}
	    #endregion
		#region  基类方法重载
		///<paramref name="inStack" cref="System.Collections.Stack"></paramref>
		public void Run( Stack inStack ){
            CheckStack(inStack);
            // 取栈中的两个常数
            object param2 = inStack.Pop();
            // The second argument was pushed last and comes off first; any items deeper in the
            // stack are left in place.
            object param1 = inStack.Pop();
            try
            {
                // 取得数值
                decimal param1_value = Convert.ToDecimal(param1);
                decimal param2_value = Convert.ToDecimal(param2);
                // Math.Min on decimals pushes a decimal, so Min(2, 7.5) yields 2m. NaN, infinities
                // or non-numeric text make Convert.ToDecimal throw, which becomes the
                // ParseException below.
                inStack.Push(Math.Min(param1_value, param2_value));
            }
            catch (System.Exception e)
            {
                throw new ParseException("参数转换为内部数值类型发生异常.");
            }
		}
	    #endregion
	}
}

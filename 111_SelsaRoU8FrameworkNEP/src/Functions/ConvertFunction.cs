/*
 * Converts its second argument to the type named by its first and pushes the converted value back
 * on the stack.
 */
using System;
using System.Collections;
using SelsaRo.U8.Framework.NEP;


namespace SelsaRo.U8.Framework.NEP.Functions {
	internal class ConvertFunction : AbstractPostfixMathCommand, IPostfixMathCommand {
		#region Constructor
		///<summary>
		///构造函数
		///</summary>
		public ConvertFunction()
		{
			//对ParameterCount属性赋值
			
			m_parametercount = 2;
		}
	    #endregion

		#region  基类方法重载
		///<paramref name="inStack" cref="System.Collections.Stack"></paramref>

		public void Run( Stack inStack )

		{
            CheckStack(inStack);

            // 取栈中的两个常数
            object param2 = inStack.Pop();
            // The value was pushed last, so it comes off first; the type name lies beneath it.
            object param1 = inStack.Pop();
            // 作类型转换
            try
            {
                // 取得待输出数值、类型标记
                string resultValue = Convert.ToString(param2);
                // The type name must match exactly, in lower case. A name not listed here raises
                // a ParseException.
                switch (Convert.ToString(param1))
                {
                    case "int16":
                        // Integer targets go through double first, so text such as "3.7" is
                        // accepted. Convert rounds to nearest with half to even, so "3.7" gives 4
                        // and "2.5" gives 2. Out-of-range values throw and become a
                        // ParseException.
                        inStack.Push(Convert.ToInt16(Convert.ToDouble(resultValue)));
                        break;
                    case "int32":
                        inStack.Push(Convert.ToInt32(Convert.ToDouble(resultValue)));
                        break;
                    case "int64":
                        inStack.Push(Convert.ToInt64(Convert.ToDouble(resultValue)));
                        break;
                    case "double":
                        inStack.Push(Convert.ToDouble(resultValue));
                        break;
                    case "string":
                        inStack.Push(Convert.ToString(resultValue));
                        break;
                    default:
                        throw new ParseException("Convert exception.");
                }
            }
            catch (System.Exception e)
            {
                // Every failure, including parse and overflow errors and the unknown-name case
                // above, ends as this same ParseException message.
                throw new ParseException("Convert exception.");
            }
		}
	    #endregion
	}
}

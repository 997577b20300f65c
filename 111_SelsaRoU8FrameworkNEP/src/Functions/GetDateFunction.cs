/*
 * Pushes the current local date or time as text, in a form chosen by a numeric code.
 */
using System;
using System.Collections;
using SelsaRo.U8.Framework.NEP;

namespace SelsaRo.U8.Framework.NEP.Functions {
	/// <summary>
	///  . 取日期
	/// </summary>
    internal class GetDateFunction : AbstractPostfixMathCommand, IPostfixMathCommand {
		#region Constructor
		///<summary>
		///构造函数
		///</summary>
		public GetDateFunction()
		{
			//对ParameterCount属性赋值
			
			m_parametercount = 1;
		}
	    #endregion
		#region  基类方法重载
		///<paramref name="inStack" cref="System.Collections.Stack"></paramref>
		public void Run( Stack inStack )

		{
            CheckStack(inStack);
            // 取栈的参数
            object param1;
            param1 = inStack.Pop();

            try{
                // Codes 0 to 4 pick full, short date, short time, long date and long time text,
                // all in the current culture. A double argument such as 1.0 converts to 1. Any
                // other code pushes nothing.
                switch (Convert.ToInt16(param1)){
                    case 0:
                    inStack.Push(DateTime.Now.ToString());
                    break;
                    case 1:
                    inStack.Push(DateTime.Now.ToShortDateString());
                    break;
                    case 2:
                    inStack.Push(DateTime.Now.ToShortTimeString());
                    break;
                    case 3:
                    inStack.Push(DateTime.Now.ToLongDateString());
                    break;
                    case 4:
                    inStack.Push(DateTime.Now.ToLongTimeString());
                    break;
                }
            }catch (Exception e){
                // Non-numeric codes, or codes outside the Int16 range, end here.
                throw new ParseException("参数处理异常.");
            }
		}

	    #endregion    
	}
}

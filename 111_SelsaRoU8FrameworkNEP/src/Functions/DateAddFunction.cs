/*
 * Adds an amount of a chosen unit to a date held as text and pushes the result as a string. Run
 * pops the three arguments and passes them in call order to dateadd. dateadd checks their types,
 * parses the date, and picks the DateTime method by unit code.
 */
using System;
using System.Collections;
using SelsaRo.U8.Framework.NEP;
using SelsaRo.U8.Framework.NEP.Types;

namespace SelsaRo.U8.Framework.NEP.Functions {
	/// <summary>
	///  （对传入的两个日期参数 进行加法计算
	/// </summary>
    internal class DateAddFunction : AbstractPostfixMathCommand, IPostfixMathCommand {
		#region Constructor
		///<summary>
		///构造函数
		///</summary>
		public DateAddFunction()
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
            // Arguments come off last first: param3 is the date text, param2 the amount and param1
            // the unit code.
            param1 = inStack.Pop();
            string result = dateadd(param1,param2,param3);
            inStack.Push( result );
		}

        /// <summary>
        /// The unit must be a string, the amount a number and the date a string. Any other
        /// types throw before any parsing happens.
        /// </summary>
        public string dateadd(object param1,object param2,object param3){
            TypeCodeEnum param1_type = TypeToolkit.GetTypeCode(param1);
            TypeCodeEnum param2_type = TypeToolkit.GetTypeCode(param2);
            TypeCodeEnum param3_type = TypeToolkit.GetTypeCode(param3);
            //判断传入参数的类型
            if (param1_type != TypeCodeEnum.StringType || !TypeToolkit.IsNumericType(param2) || param3_type != TypeCodeEnum.StringType) {
                throw new System.Exception("无效的参数类型");
            }
            else{
                try{
                    DateTime str2 = Convert.ToDateTime(Convert.ToString(param3));
                    // The amount is narrowed to Int16, so it must lie in −32768..32767. A
                    // fractional amount is rounded half to even, so 2.5 adds 2.
                    int str3 = Convert.ToInt16(param2);

                    // Unit codes are case-sensitive: y, m and d for years, months and days; hh, mm
                    // and ss for hours, minutes and seconds.
                    switch(Convert.ToString(param1)){
                        case "y":
                            DateTime retyear = str2.AddYears(str3);
                            // The returned text comes from DateTime.ToString with the current
                            // culture.
                            return retyear.ToString();
                        case "m":
                            DateTime retmonth = str2.AddMonths(str3);
                            return retmonth.ToString();
                        case "d":
                            DateTime retday = str2.AddDays(str3);
                            return retday.ToString();
                        case "hh":
                            DateTime rethour = str2.AddHours(str3);
                            return rethour.ToString();
                        case "mm":
                            DateTime retminute = str2.AddMinutes(str3);
                            return retminute.ToString();
                        case "ss":
                            DateTime retsecond = str2.AddSeconds(str3);
                            return retsecond.ToString();
                    }
                }catch (Exception e){
                    // Parse, overflow and range errors here become a ParseException. The type
                    // check above and an unknown unit code raise plain Exceptions instead, which
                    // the function node does not wrap.
                    throw new ParseException("日期数值处理异常.");
                }
            }
            throw new System.Exception("无效的参数类型");
        }

	    #endregion
	}
}

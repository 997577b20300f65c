/*
 * Fills a pattern string with parts of a date held as text and pushes the result. The first
 * argument is the pattern and the second the date; both must be strings.
 */
using System;
using System.Collections;
using SelsaRo.U8.Framework.NEP;
using SelsaRo.U8.Framework.NEP.Types;

namespace SelsaRo.U8.Framework.NEP.Functions {
	/// <summary>
	///  用来显示参数2(日期)的格式
	/// </summary>
    internal class DateFormatFunction : AbstractPostfixMathCommand, IPostfixMathCommand {
		#region Constructor
		///<summary>
		///构造函数
		///</summary>
		public DateFormatFunction()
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
            // 取栈中的两个表达式
            object param2,param1;

            param2 = inStack.Pop();
            param1 = inStack.Pop();
            string result = dateformat(param1,param2);
		    inStack.Push(result);
		}

        public string dateformat(object param1,object param2){
            TypeCodeEnum param1_type = TypeToolkit.GetTypeCode(param1);
            TypeCodeEnum param2_type = TypeToolkit.GetTypeCode(param2);
            //判断传入参数的类型
            if (param1_type != TypeCodeEnum.StringType || param2_type != TypeCodeEnum.StringType) {
                throw new System.Exception("无效的参数类型");
            }
            else{
                try{
                    DateTime datetime = Convert.ToDateTime(Convert.ToString(param2));
                    string formatstring = Convert.ToString(param1);
                    // Two-letter codes are replaced before the one-letter ones; otherwise m would
                    // consume both letters of mm as two month numbers. The order of these six
                    // lines therefore matters.
                    formatstring = formatstring.Replace("ss",Convert.ToString(datetime.Second));
                    formatstring = formatstring.Replace("mm",Convert.ToString(datetime.Minute));
                    formatstring = formatstring.Replace("hh",Convert.ToString(datetime.Hour));
                    // Numbers are written without padding, and every remaining d, m or y letter is
                    // replaced, literal text included. For example, "hh:mm:ss" at 9h 5m 7s yields
                    // "9:5:7".
                    formatstring = formatstring.Replace("d",Convert.ToString(datetime.Day));
                    formatstring = formatstring.Replace("m",Convert.ToString(datetime.Month));
                    formatstring = formatstring.Replace("y",Convert.ToString(datetime.Year));
                    return formatstring;
                }catch (Exception e){
                    // An unparsable date becomes a ParseException; wrong argument types above
                    // throw a plain Exception instead.
                    throw new ParseException("日期数值处理异常.");
                }
            }
        }

	    #endregion

    }
}

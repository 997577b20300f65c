/*
 * Measures the interval between two dates held as text in a chosen unit and pushes it as a long.
 * Run pops the three arguments and hands them in call order to datediff.
 */
using System;
using System.Collections;
using SelsaRo.U8.Framework.NEP;
using SelsaRo.U8.Framework.NEP.Types;

namespace SelsaRo.U8.Framework.NEP.Functions
{
	/// <summary>
	/// 对两个日期间隔进行计算
	/// </summary>
    internal class DateDiffFunction : AbstractPostfixMathCommand, IPostfixMathCommand {
		#region Constructor
		///<summary>
		///构造函数
		///</summary>
        public DateDiffFunction() {
			//对ParameterCount属性赋值
			
			m_parametercount = 3;
		}
	    #endregion
		#region  基类方法重载
		///<paramref name="inStack" cref="System.Collections.Stack"></paramref>
		public void Run( Stack inStack )

		{
		    CheckStack(inStack);
            // 取栈中的两个表达式
            object param3,param2,param1;

            param3 = inStack.Pop();
            param2 = inStack.Pop();
            param1 = inStack.Pop();
            inStack.Push(datediff(param1,param2,param3));

		}

        /// <summary>
        /// param1 is the unit, param2 the start and param3 the end. All three must be strings or a
        /// plain Exception is thrown.
        /// </summary>
        public long datediff(object param1,object param2,object param3){
            TypeCodeEnum param1_type = TypeToolkit.GetTypeCode(param1);
            TypeCodeEnum param2_type = TypeToolkit.GetTypeCode(param2);
            TypeCodeEnum param3_type = TypeToolkit.GetTypeCode(param3);
            //判断传入参数的类型
            if (param1_type != TypeCodeEnum.StringType || param2_type != TypeCodeEnum.StringType || param3_type != TypeCodeEnum.StringType) {
                throw new System.Exception("无效的参数类型");
            }
            else{
                try{
                    DateTime datetime1 = Convert.ToDateTime(Convert.ToString(param2));
                    DateTime datetime2 = Convert.ToDateTime(Convert.ToString(param3));
                    // End minus start, so an end earlier than the start gives a negative count.
                    TimeSpan timespan = datetime2-datetime1;
                    switch (Convert.ToString(param1)){
                        case "d":
                            // d gives whole days, truncated. hh, mm and ss round the total to the
                            // nearest integer, half to even. So 36 hours gives 1 for d and 36 for
                            // hh, and 1.5 hours gives 2 for hh.
                            return timespan.Days;
                        case "hh":
                            return Convert.ToInt32(timespan.TotalHours);
                        case "mm":
                            return Convert.ToInt32(timespan.TotalMinutes);
                        case "ss":
                            // Int32 caps the seconds at about 68 years; a longer span throws and
                            // becomes the ParseException below.
                            return Convert.ToInt32(timespan.TotalSeconds);
                    }
                }catch (Exception e){
                    throw new ParseException("日期数值处理异常.");
                }
            }
            throw new System.Exception("无效的参数类型");
        }
	    #endregion    
	}
}

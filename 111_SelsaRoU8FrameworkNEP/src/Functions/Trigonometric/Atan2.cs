/*
 * Pushes the angle, in radians, whose tangent is the first argument over the second.
 */
using System;
using System.Collections;
using SelsaRo.U8.Framework.NEP;


namespace SelsaRo.U8.Framework.NEP.Functions.Trigonometric{
	/// <summary>
	///Atan2 的作用对一组 x 和 y 坐标求反正切
	/// </summary>
    internal class Atan2 : AbstractPostfixMathCommand, IPostfixMathCommand {
		#region Constructor
		///<summary>
		///构造函数
		///</summary>
		public Atan2()
		{
			//对ParameterCount属性赋值
			
			m_parametercount = 2;
		}
	    #endregion
		#region  基类方法重载
		///<paramref name="inStack" cref="System.Collections.Stack"></paramref>
		public void Run( Stack inStack ){

		    CheckStack(inStack);
		    // 取栈中的两个参数
            object param2 = inStack.Pop();
            // The first argument is y and the second x, so (1, 1) gives π/4, about 0.785. Both
            // must be boxed doubles, as the function node provides for numbers; strings or
            // decimals fail the test below.
            object param1 = inStack.Pop();

            if (param1 is double && param2 is double)
            {
                double param1_value = (double)param1;
                double param2_value = (double)param2;
                inStack.Push(Math.Atan2(param1_value, param2_value));
            }
            else
            {
                throw new ParseException("无效的参数类型");
            }
		}
	    #endregion
	}
}

using System;
using System.Collections;
using SelsaRo.U8.Framework.NEP;

namespace SelsaRo.U8.Framework.NEP.Functions {
	/// <summary>
	/// Random 的作用是得到一个大于等于 0.0 并小于 1.0 的随机数 。
	/// </summary>
    internal class RandomFunction : AbstractPostfixMathCommand, IPostfixMathCommand {
		private static readonly Random s_random = new Random();
		#region Constructor
		///<summary>
		///构造函数
		///</summary>
		public RandomFunction()
		{
			//对ParameterCount属性赋值
			
			m_parametercount = 0;
		}
	    #endregion
		#region  基类方法重载
		///<paramref name="inStack" cref="System.Collections.Stack"></paramref>
		public void Run( Stack inStack ){

		    // Takes no arguments.
		    CheckStack(inStack);

            // One shared Random is used for all calls, so successive values are independent.
            double value;
            lock (s_random) {
                value = s_random.NextDouble();
            }
            inStack.Push(value);

		}
	    #endregion
	}
}

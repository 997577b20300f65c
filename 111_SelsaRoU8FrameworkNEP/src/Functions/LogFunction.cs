/*
 * Pushes the base-10 logarithm of one numeric argument as a double, rejecting non-numeric values
 * by their TypeToolkit type code.
 */
using System;
using System.Collections;
using SelsaRo.U8.Framework.NEP;
using SelsaRo.U8.Framework.NEP.Types;

namespace SelsaRo.U8.Framework.NEP.Functions {
	/// <summary>
	/// Log 的作用返回指定数值的以 10 为底的对数 。
	/// </summary>
    internal class LogFunction : AbstractPostfixMathCommand, IPostfixMathCommand {
		#region Constructor
		///<summary>
		///构造函数
		///</summary>
		public LogFunction()
		{
			//对ParameterCount属性赋值
			
			m_parametercount = 1;
		}
	    #endregion
		#region  基类方法重载
		///<paramref name="inStack" cref="System.Collections.Stack"></paramref>
		public void Run( Stack inStack ){

		    CheckStack(inStack);
            object param1;
            param1 = inStack.Pop();
            inStack.Push(Evaluate(param1));

		}
        protected object Evaluate( object param ){
	    //取参数类型
	    TypeCodeEnum paramtype = TypeToolkit.GetTypeCode(param);
	    // Each numeric category converts to double and calls Math.Log with base 10, so 100 gives
	    // 2. Zero gives negative infinity and negatives give NaN rather than an exception.
	    switch (paramtype){
            case TypeCodeEnum.UnsignedIntegerType:
            	double param1 = Convert.ToDouble(param);
				return Math.Log(param1,10);
	            case TypeCodeEnum.SignedIntegerType:
            	double param2 = Convert.ToDouble(param);
				return Math.Log(param2,10);
	            case TypeCodeEnum.FloatPointType:
            	double param3 = Convert.ToDouble(param);
				return Math.Log(param3,10);
            	case TypeCodeEnum.DecimalType:
				double param4 = Convert.ToDouble(param);
				return Math.Log(param4,10);
	            default:
            	// Strings and other non-numeric values land here.
            	throw new ParseException("无效的参数类型");
	        }
	    }
	    #endregion

	}
}

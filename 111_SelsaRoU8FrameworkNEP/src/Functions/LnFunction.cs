/*
 * Pushes the natural logarithm of one numeric argument as a double, rejecting non-numeric values
 * by their TypeToolkit type code.
 */
using System;
using System.Collections;
using SelsaRo.U8.Framework.NEP;
using SelsaRo.U8.Framework.NEP.Types;

namespace SelsaRo.U8.Framework.NEP.Functions{
	/// <summary>
	/// 用来计算以自然常数 e（大约等于 2.718282）为底数 x 的对数。
	/// </summary>
    internal class LnFunction : AbstractPostfixMathCommand, IPostfixMathCommand {
		#region Constructor
		///<summary>
		///构造函数
		///</summary>
		public LnFunction()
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
            //取栈的参数
            param1 = inStack.Pop();
            inStack.Push(Evaluate(param1));
		}

        protected object Evaluate( object param ){
	    //取参数类型
	    TypeCodeEnum paramtype = TypeToolkit.GetTypeCode(param);
	        // Every numeric category takes the same path: conversion to double, then Math.Log.
	        // Math.Log(1) is 0, zero gives negative infinity and negatives give NaN rather than an
	        // exception.
	        switch (paramtype){
                case TypeCodeEnum.UnsignedIntegerType:
            	double param1 = Convert.ToDouble(param);
				return Math.Log(param1);
	            case TypeCodeEnum.SignedIntegerType:
            	double param2 = Convert.ToDouble(param);
				return Math.Log(param2);
	            case TypeCodeEnum.FloatPointType:
            	double param3 = Convert.ToDouble(param);
				return Math.Log(param3);
            	case TypeCodeEnum.DecimalType:
				double param4 = Convert.ToDouble(param);
				return Math.Log(param4);
	            default:
            	// Strings and other non-numeric values land here.
            	throw new ParseException("无效的参数类型");
	        }
	    }
	    #endregion

	}
}

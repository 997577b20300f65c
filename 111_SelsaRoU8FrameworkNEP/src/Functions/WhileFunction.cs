/*
 * Runs a loop. DynamicEvaluate re-evaluates a condition node and a body node until the condition
 * is false. The function node then passes the returned stack to Run, which reduces it to the last
 * body value.
 */
using System;
using System.Collections;
using SelsaRo.U8.Framework.NEP;

namespace SelsaRo.U8.Framework.NEP.Functions {
	/// <summary>
	///  While 函数：条件为真时反复计算循环体
	/// </summary>
    internal class WhileFunction : AbstractPostfixMathCommand, IPostfixMathCommand {
		#region Constructor
		///<summary>
		///构造函数
		///</summary>
		public WhileFunction()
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
            object param1 = inStack.Pop();

            //结果判断
            bool result = Convert.ToBoolean(param1);

            object result_obj = param2;

            if (result)
            {
                inStack.Push(result_obj);
            }
            else
            {
                throw new ParseException("无效的参数类型");
            }
		}

        /// <summary>
        /// Works on nodes rather than values so that each pass evaluates them again. The loop ends
        /// only when evaluating a child changes what the condition yields. If the condition starts
        /// false, the body never runs and null comes back.
        /// </summary>
        public Stack DynamicEvaluate(INode[] children) {
            object param1 = children[0].GetValue();
            object param2 = null;
            bool param1Val = Convert.ToBoolean(param1);
            while(param1Val){
                param2 = children[1].GetValue();
                param1 = children[0].GetValue();
                param1Val = Convert.ToBoolean(param1);
            }
            Stack myStack = new Stack();
            // true is pushed beneath the body value so that the condition check in Run passes.
            myStack.Push(true);
            myStack.Push(param2);
            return myStack;
	    }

	    #endregion
	}
}

/*
 * Wraps a caller-supplied delegate as a function command. Run passes every argument on the stack
 * to it as one array and pushes what it returns.
 */
using System.Collections;

namespace SelsaRo.U8.Framework.NEP.Functions {
    public delegate object CallBackFunction(params object[] paraLists);
	/// <summary>
	/// FunctionWrapper 是函数的包装类，功能是对自定义函数的函数名标识字进行对应到函数体处理 
	/// </summary>
    public class FunctionWrapper : AbstractPostfixMathCommand, IPostfixMathCommand {
        public event CallBackFunction m_functionptr;
		#region Constructor
		///<summary>
		///构造函数
		///</summary>
		///<paramref name="parametercount" cref="int"></paramref>
		public FunctionWrapper(CallBackFunction functionptr,int parametercount )
		{
			//对ParameterCount属性赋值
			
			m_functionptr=functionptr;
			m_parametercount = parametercount;
		}
	    #endregion
		#region  基类方法重载
		///<paramref name="inStack" cref="System.Collections.Stack"></paramref>
		public void Run( Stack inStack ){

		    CheckStack(inStack);
            // Filling from the end restores call order: a, b, c pop as c, b, a into slots 2, 1, 0,
            // giving {a, b, c}.
            object[] objArray = new object[inStack.Count];
            for (int i = objArray.Length - 1; i >= 0; i--) {
                objArray[i] = inStack.Pop();
            }
		    object result = null;
            // With no handler attached, null is pushed. With several handlers, the value of the
            // last one invoked is pushed.
            if (m_functionptr != null)
            {
                result = m_functionptr(objArray);
            }
            inStack.Push(result);
          
		}
	    #endregion
	}
}

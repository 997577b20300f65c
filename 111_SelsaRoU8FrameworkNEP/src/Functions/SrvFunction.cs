/*
 * Calls a reflected method on a stored object, handing it all stack arguments as one object array
 * and pushing its return value.
 */
using System.Collections;
using System.Reflection;
using SelsaRo.U8.Framework.NEP;

namespace SelsaRo.U8.Framework.NEP.Functions {
	/// <summary>
	/// 用户自定义函数
	/// </summary>
    internal class SrvFunction : AbstractPostfixMathCommand, IPostfixMathCommand {
        private object mLibrary;

        private MethodInfo mMethod;

        public SrvFunction(object library,MethodInfo method,int parametercount) {
            mLibrary = library;
            mMethod = method;
            m_parametercount = parametercount;
        }

        public void Run(Stack inStack) {

		    CheckStack(inStack);
            object[] objArray = new object[inStack.Count];
            for (int i = objArray.Length - 1; i >= 0; i--) {
                objArray[i] = inStack.Pop();
            }
            object[] objContaint = new object[1];
            objContaint[0] = objArray;
            // The method must take a single object[] parameter; the arguments arrive in call
            // order, restored by the reverse fill above.
            object result = mMethod.Invoke(mLibrary,objContaint);
            inStack.Push(result);

		}
	}
}

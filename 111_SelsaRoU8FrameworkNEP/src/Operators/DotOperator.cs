using System.Collections;
using SelsaRo.U8.Framework.NEP.Functions;

namespace SelsaRo.U8.Framework.NEP.Operators {
	/// <summary>
	/// 成员访问：a.b 取对象 a 名为 b 的公共域或属性。对象方法调用 a.f(...) 由
	/// PELNELINFunction 经 BinderInvok 处理，不经过本类。
	/// </summary>
	internal class DotOperator : AbstractPostfixMathCommand, IPostfixMathCommand {
		public DotOperator()
		{
			m_parametercount = 2;
		}

		public void Run( Stack inStack ){
			CheckStack(inStack);
			// 右操作数是成员名
			string name = System.Convert.ToString(inStack.Pop());
			object binder = inStack.Pop();
			inStack.Push(Reflection.GetValue(binder, name));
		}
	}
}

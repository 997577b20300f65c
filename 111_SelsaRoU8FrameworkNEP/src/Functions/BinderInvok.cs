/*
 * Calls a named method on a bound object by reflection. After SetBinder and SetName, Run pops
 * every value on the stack, because a count of -1 skips the size check. It then restores push
 * order, picks the public overload matching the values' runtime types and pushes the result.
 */
using System;
using System.Collections;
using System.Reflection;

namespace SelsaRo.U8.Framework.NEP.Functions
{
	internal class BinderInvok:AbstractPostfixMathCommand,IPostfixMathCommand
	{

		private Object m_binder;
		private string m_name;
		public BinderInvok()
		{
				m_parametercount=-1;
		}

		public void Run(Stack inStack)
		{
			CheckStack(inStack);
			int count = inStack.Count;
			Object[] os = new Object [count];
			for(int i=0;i<os.Length;i++)
			{
				// Popping reverses the stack, so values are stored from the end to keep the pushed order.
				os[os.Length-1-i]=inStack.Pop();
			}
			Object o = Invoke(m_binder,m_name,os);
			inStack.Push(o);
		}

		public static Object Invoke(Object o,string name,Object[] parameters)
		{
			Type t = o.GetType();
			Type[] types =new Type[parameters.Length];
			for(int i=0;i<types.Length;i++)
			{
				// A null argument throws here, since it has no runtime type.
				types[i]=parameters[i].GetType();
			}
			MethodInfo mi = t.GetMethod(name,types);
			if(mi!=null)
				 return mi.Invoke(o,parameters);
			throw new ParseException(t.FullName +"中不包签名匹配的 "+name +" 的方法.");
		}

		public void SetBinder(Object binder)
		{
			m_binder=binder;
		}
		public void SetName(string name)
		{
			m_name = name;
		}
	}
}

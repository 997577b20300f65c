/*
 * Shared base for stack commands: it stores the declared argument count, and CheckStack rejects a
 * null or too-short stack, skipping the size test when the count is negative.
 */
using System;
using System.Collections;

namespace SelsaRo.U8.Framework.NEP.Functions
{
	public abstract class AbstractPostfixMathCommand
	{
		protected int m_parametercount;
		public int GetParameterCount()
		{
			return m_parametercount;
		}

		protected void CheckStack(Stack inStack)
		{
			if(inStack==null)
			   throw new ParseException("堆栈参数为空.");
			if(m_parametercount<0)
			   return;
			if(inStack.Count<m_parametercount)
			throw new ParseException("堆栈参数不足 "+m_parametercount+" 个.");

		}
	}
}

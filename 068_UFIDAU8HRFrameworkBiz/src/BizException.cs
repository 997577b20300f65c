/*
 * Exception type that only passes its message to ApplicationException, nothing more.
 */
using System;

namespace UFIDA.U8.HR.Framework.Biz
{
	public class BizException:System.ApplicationException
	{
		public BizException(string message):base(message)
		{
		}
	}
}

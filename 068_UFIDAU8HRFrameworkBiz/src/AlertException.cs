/*
 * Exception type that only passes its message to ApplicationException.
 */
using System;

namespace UFIDA.U8.HR.Framework.Biz
{
	public class AlertException:ApplicationException
	{
		public AlertException(string message):base(message)
		{
			
		}
	}
}

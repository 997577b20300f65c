/*
 * Exception thrown by EntityElement.Value, carrying the handler's message, when a change is
 * vetoed.
 */
using System;

namespace UFIDA.U8.HR.WA.Model.BizException
{
	/// <summary>
	/// CheckFailException
	/// </summary>
	public class CheckFailException: System.Exception
	{
		public CheckFailException(string message) : base(message)
		{
		}
	}
}

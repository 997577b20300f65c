using System;

namespace UFIDA.U8.HR.Framework.Biz
{
	public class NonPermissionException: System.ApplicationException
	{
		public NonPermissionException(string message):base(message)
		{
		}
	}
}

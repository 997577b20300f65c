using System;

namespace UFIDA.U8.HR.Framework
{
	/// <summary>
	/// 参照不存在: the text given for a reference matches no row of the referenced table.
	/// </summary>
	public class RefNotExistException : ApplicationException
	{
		public RefNotExistException(string message) : base(message)
		{
		}
	}
}

/*
 * Thrown by the sessions when a command is not a SqlCommand.
 */
using System;

namespace UFIDA.U8.HR.Framework.DbAccess {
	/// <summary>
	/// 参数不合法时抛出的异常
	/// </summary>
	public class ParameterValidException:ApplicationException {
		public ParameterValidException(string message):base(message) {
		}
	}
}

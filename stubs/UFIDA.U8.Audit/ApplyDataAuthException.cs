// Stand-in for the framework's data-right exception (SelsaRo.U8.Framework.ExceptionProcess), thrown when the
// workflow refuses a submit.
using System;

namespace SelsaRo.U8.Framework.ExceptionProcess
{
	public partial class ApplyDataAuthException : Exception
	{
		public ApplyDataAuthException(string message)
			: base(message)
		{
		}
	}
}

// Stand-in for Ajax.NET's handler of a method that only reads the session.
using System;
using System.Web.SessionState;

namespace Ajax
{
	public partial class AjaxReadOnlySessionHandler : AjaxHandler, IReadOnlySessionState
	{
		public AjaxReadOnlySessionHandler(Type type) : base(type)
		{
		}
	}
}

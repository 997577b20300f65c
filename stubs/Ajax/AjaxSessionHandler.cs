// Stand-in for Ajax.NET's handler of a method that reads and writes the session.
using System;
using System.Web.SessionState;

namespace Ajax
{
	public partial class AjaxSessionHandler : AjaxHandler, IRequiresSessionState
	{
		public AjaxSessionHandler(Type type) : base(type)
		{
		}
	}
}

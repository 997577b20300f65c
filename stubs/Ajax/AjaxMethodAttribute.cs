// Stand-in for Ajax.NET's AjaxMethod attribute: marks a public method the client may call, with the session it needs.
using System;

namespace Ajax
{
	[AttributeUsage(AttributeTargets.Method)]
	public partial class AjaxMethodAttribute : Attribute
	{
		private readonly HttpSessionStateRequirement requireSessionState;

		public AjaxMethodAttribute() : this(HttpSessionStateRequirement.None)
		{
		}

		public AjaxMethodAttribute(HttpSessionStateRequirement requireSessionState)
		{
			this.requireSessionState = requireSessionState;
		}

		public HttpSessionStateRequirement RequireSessionState
		{
			get { return requireSessionState; }
		}
	}
}

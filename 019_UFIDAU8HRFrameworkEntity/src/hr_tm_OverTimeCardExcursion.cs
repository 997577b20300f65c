/*
 * Two get-only accessors, BeginCardAhead and EndCardForward, each returning the entry under the
 * same-named key in the inherited Items collection.
 */
using System;

using UFIDA.U8.HR.Framework.EM;

namespace UFIDA.U8.HR.Framework.Entity
{
	[Serializable]
	public class hr_tm_OverTimeCardExcursion:UFIDA.U8.HR.Framework.EM.EntityManaged
	{
	#region hr_tm_OverTimeCardExcursion
	#region property

	public EntityItem BeginCardAhead
	{
		get
		{
			return this.Items["BeginCardAhead"];
		}
	}
	public EntityItem EndCardForward
	{
		get
		{
			return this.Items["EndCardForward"];
		}
	}
	#endregion
	#endregion
	}
}

/*
 * Seven get-only accessors over the inherited Items collection, each a fresh lookup by its literal
 * key, on a class marked Serializable.
 */
using System;

using UFIDA.U8.HR.Framework.EM;

namespace UFIDA.U8.HR.Framework.Entity
{
	[Serializable]
	public class hr_tm_Machine:UFIDA.U8.HR.Framework.EM.EntityManaged
	{
	public EntityItem Pk_hr_tm_Machine
	{
		get
		{
			return this.Items["Pk_hr_tm_Machine"];
		}
	}
	public EntityItem iMachineNo
	{
		get
		{
			return this.Items["iMachineNo"];
		}
	}
	public EntityItem vDescription
	{
		get
		{
			return this.Items["vDescription"];
		}
	}
	/// <summary>
	/// iCom and vLinkType are separate entries read as stored; nothing here validates either.
	/// </summary>
	public EntityItem iCom
	{
		get
		{
			return this.Items["iCom"];
		}
	}
	public EntityItem vLinkType
	{
		get
		{
			return this.Items["vLinkType"];
		}
	}
	public EntityItem vstatus1
	{
		get
		{
			return this.Items["vstatus1"];
		}
	}
	public EntityItem nstatus2
	{
		get
		{
			return this.Items["nstatus2"];
		}
	}
}
}

/*
 * Nine read-only accessors over the inherited Items collection, each doing a fresh lookup by the
 * literal key that matches its name.
 */
using UFIDA.U8.HR.Framework.EM;

namespace UFIDA.U8.HR.Framework.Entity
{
	public class hr_om_dutygoal:UFIDA.U8.HR.Framework.EM.EntityManaged
	{
	#region hr_om_dutygoal
	#region property

	public EntityItem pk_hr_om_dutygoal
	{
		get
		{
			return this.Items["pk_hr_om_dutygoal"];
		}
	}
	public EntityItem cDutycode
	{
		get
		{
			return this.Items["cDutycode"];
		}
	}
	public EntityItem iRecordID
	{
		get
		{
			return this.Items["iRecordID"];
		}
	}
	public EntityItem blastflag
	{
		get
		{
			return this.Items["blastflag"];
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
	/// <summary>
	/// vgoalcode, vgoal and vdesc are three separate keys, so each accessor returns its own entry
	/// and none is derived from another.
	/// </summary>
	public EntityItem vgoalcode
	{
		get
		{
			return this.Items["vgoalcode"];
		}
	}
	public EntityItem vgoal
	{
		get
		{
			return this.Items["vgoal"];
		}
	}
	public EntityItem vdesc
	{
		get
		{
			return this.Items["vdesc"];
		}
	}
	#endregion
	#endregion
	}
}

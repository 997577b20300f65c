/*
 * Eleven get-only accessors over the inherited Items collection. Each returns the entry under its
 * literal key, with a fresh lookup on every access and no state kept in the class.
 */
using UFIDA.U8.HR.Framework.EM;

namespace UFIDA.U8.HR.Framework.Entity
{
	public class hr_rt_planchan:UFIDA.U8.HR.Framework.EM.EntityManaged
	{
	#region hr_rt_planchan
	#region property

	public EntityItem pk_hr_rt_planchan
	{
		get
		{
			return this.Items["pk_hr_rt_planchan"];
		}
	}
	public EntityItem cBillNo
	{
		get
		{
			return this.Items["cBillNo"];
		}
	}
	public EntityItem cBusinessId
	{
		get
		{
			return this.Items["cBusinessId"];
		}
	}
	public EntityItem vJobChan
	{
		get
		{
			return this.Items["vJobChan"];
		}
	}
	public EntityItem rAdMode
	{
		get
		{
			return this.Items["rAdMode"];
		}
	}
	/// <summary>
	/// dStartDate and dEndDate are separate entries; no accessor here compares them or enforces an
	/// order.
	/// </summary>
	public EntityItem dStartDate
	{
		get
		{
			return this.Items["dStartDate"];
		}
	}
	public EntityItem dEndDate
	{
		get
		{
			return this.Items["dEndDate"];
		}
	}
	public EntityItem iRecordID
	{
		get
		{
			return this.Items["iRecordID"];
		}
	}
	public EntityItem bLastFlag
	{
		get
		{
			return this.Items["bLastFlag"];
		}
	}
	public EntityItem vStatus1
	{
		get
		{
			return this.Items["vStatus1"];
		}
	}
	public EntityItem nStatus2
	{
		get
		{
			return this.Items["nStatus2"];
		}
	}
	#endregion
	#endregion
	}
}

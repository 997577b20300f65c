/*
 * Presents fourteen get-only accessors over the inherited Items collection. Every getter indexes
 * Items with a literal key matching its property name and returns that EntityItem unchanged,
 * keeping no state of its own.
 */
using UFIDA.U8.HR.Framework.EM;

namespace UFIDA.U8.HR.Framework.Entity
{
	public class hr_om_changeInfo:UFIDA.U8.HR.Framework.EM.EntityManaged
	{
	#region hr_om_changeInfo
	#region property

	public EntityItem pk_hr_om_changeInfo
	{
		get
		{
			return this.Items["pk_hr_om_changeInfo"];
		}
	}
	public EntityItem cDepCode
	{
		get
		{
			return this.Items["cDepCode"];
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
	public EntityItem cDepName
	{
		get
		{
			return this.Items["cDepName"];
		}
	}
	public EntityItem vAuthorizeDoc
	{
		get
		{
			return this.Items["vAuthorizeDoc"];
		}
	}
	public EntityItem vAuthorizeUnit
	{
		get
		{
			return this.Items["vAuthorizeUnit"];
		}
	}
	/// <summary>
	/// dBeginDate and dEndDate are independent entries. Nothing here checks that one precedes the
	/// other, so any ordering rule must be kept by whatever fills Items.
	/// </summary>
	public EntityItem dBeginDate
	{
		get
		{
			return this.Items["dBeginDate"];
		}
	}
	public EntityItem dEndDate
	{
		get
		{
			return this.Items["dEndDate"];
		}
	}
	public EntityItem vSuperCorp
	{
		get
		{
			return this.Items["vSuperCorp"];
		}
	}
	/// <summary>
	/// iAltermode is passed to Items exactly as written, with a lower-case m.
	/// </summary>
	public EntityItem iAltermode
	{
		get
		{
			return this.Items["iAltermode"];
		}
	}
	public EntityItem rObjectDep
	{
		get
		{
			return this.Items["rObjectDep"];
		}
	}
	#endregion
	#endregion
	}
}

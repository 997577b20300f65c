/*
 * Five get-only accessors over the inherited Items collection, each returning the entry stored
 * under its literal key on every read.
 */
using UFIDA.U8.HR.Framework.EM;

namespace UFIDA.U8.HR.Framework.Entity
{
	public class hr_pf_TTopIndex:UFIDA.U8.HR.Framework.EM.EntityManaged
	{
	#region hr_pf_TTopIndex
	#region property

	public EntityItem PK_hr_pf_TTopIndex
	{
		get
		{
			return this.Items["PK_hr_pf_TTopIndex"];
		}
	}
	public EntityItem rTopStandard
	{
		get
		{
			return this.Items["rTopStandard"];
		}
	}
	public EntityItem nTopStardardPower
	{
		get
		{
			return this.Items["nTopStardardPower"];
		}
	}
	/// <summary>
	/// fk_PK_hr_pf_PfTable is read like any other key; no link to another entity is followed here.
	/// </summary>
	public EntityItem fk_PK_hr_pf_PfTable
	{
		get
		{
			return this.Items["fk_PK_hr_pf_PfTable"];
		}
	}
	public EntityItem hrts
	{
		get
		{
			return this.Items["hrts"];
		}
	}
	#endregion
	#endregion
	}
}

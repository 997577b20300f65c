/*
 * Gives thirteen get-only accessors over the inherited Items collection, one per key. Each getter
 * does a fresh lookup by its literal string and holds nothing itself, so the properties can be
 * read in any order.
 */
using UFIDA.U8.HR.Framework.EM;

namespace UFIDA.U8.HR.Framework.Entity
{
	public class hr_hi_party:UFIDA.U8.HR.Framework.EM.EntityManaged
	{
	#region hr_hi_party
	#region property

	public EntityItem PK_hr_hi_party
	{
		get
		{
			return this.Items["PK_hr_hi_party"];
		}
	}
	public EntityItem cPsn_Num
	{
		get
		{
			return this.Items["cPsn_Num"];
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
	public EntityItem rPartyType
	{
		get
		{
			return this.Items["rPartyType"];
		}
	}
	public EntityItem dJoinDate
	{
		get
		{
			return this.Items["dJoinDate"];
		}
	}
	public EntityItem vJoinUnit
	{
		get
		{
			return this.Items["vJoinUnit"];
		}
	}
	public EntityItem vIntroducer
	{
		get
		{
			return this.Items["vIntroducer"];
		}
	}
	/// <summary>
	/// The key passed is the literal "dregulaerDate" exactly as written. Renaming the property
	/// leaves the lookup unchanged, while editing the string changes which entry is read.
	/// </summary>
	public EntityItem dregulaerDate
	{
		get
		{
			return this.Items["dregulaerDate"];
		}
	}
	public EntityItem rabnType
	{
		get
		{
			return this.Items["rabnType"];
		}
	}
	public EntityItem vabnReason
	{
		get
		{
			return this.Items["vabnReason"];
		}
	}
	#endregion
	#endregion
	}
}

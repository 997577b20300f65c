/*
 * Five get-only accessors over the inherited Items collection, each fetching its entry by a
 * literal key equal to the property name on every read.
 */
using UFIDA.U8.HR.Framework.EM;

namespace UFIDA.U8.HR.Framework.Entity
{
	public class hr_sys_tgroup_Base:UFIDA.U8.HR.Framework.EM.EntityManaged
	{
	public EntityItem itablegroup
	{
		get
		{
			return this.Items["itablegroup"];
		}
	}
	public EntityItem vdescription
	{
		get
		{
			return this.Items["vdescription"];
		}
	}
	public EntityItem bsysflag
	{
		get
		{
			return this.Items["bsysflag"];
		}
	}
	public EntityItem vmemo
	{
		get
		{
			return this.Items["vmemo"];
		}
	}
	public EntityItem LocaleID
	{
		get
		{
			return this.Items["LocaleID"];
		}
	}
}
}

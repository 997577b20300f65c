/*
 * Three get-only accessors over the inherited Items collection, pairing two fk_ entries with the
 * row's own PK entry; each is a fresh keyed lookup.
 */
using UFIDA.U8.HR.Framework.EM;

namespace UFIDA.U8.HR.Framework.Entity
{
	public class hr_tr_planitemtoactive:UFIDA.U8.HR.Framework.EM.EntityManaged
	{
	public EntityItem fk_PK_hr_tr_planitem
	{
		get
		{
			return this.Items["fk_PK_hr_tr_planitem"];
		}
	}
	public EntityItem fk_PK_hr_tr_activity
	{
		get
		{
			return this.Items["fk_PK_hr_tr_activity"];
		}
	}
	public EntityItem PK_hr_tr_planitemtoactive
	{
		get
		{
			return this.Items["PK_hr_tr_planitemtoactive"];
		}
	}
}
}

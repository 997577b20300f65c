/*
 * Exposes three columns, nId, cTableCode and sMemo, as EntityItem properties that index the
 * inherited Items collection by name.
 */
using UFIDA.U8.HR.Framework;
using UFIDA.U8.HR.Framework.EM;
 
namespace UFIDA.U8.HR.Framework.Entity
{
	public class hr_bd_utable : EntityManaged
	{
		public EntityItem nId{ get{ return this.Items["nId"];}}
		public EntityItem cTableCode{ get{ return this.Items["cTableCode"];}}
		public EntityItem sMemo{ get{ return this.Items["sMemo"];}}

		public hr_bd_utable()
		{

		}
	}

}

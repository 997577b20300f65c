/*
 * Exposes five columns as EntityItem properties that look up the inherited Items collection by
 * their own names.
 */
using UFIDA.U8.HR.Framework;
using UFIDA.U8.HR.Framework.EM;
 
namespace UFIDA.U8.HR.Framework.Entity
{
	public class hr_pf_TopIndex : EntityManaged
	{
		public EntityItem PK_hr_pf_TopIndex{ get{ return this.Items["PK_hr_pf_TopIndex"];}}
		public EntityItem rTopStandard{ get{ return this.Items["rTopStandard"];}}
		/// <summary>
		/// This key is spelled Stardard, unlike rTopStandard above, so direct Items lookups must
		/// use that exact text.
		/// </summary>
		public EntityItem nTopStardardPower{ get{ return this.Items["nTopStardardPower"];}}
		public EntityItem rPerformTemplet{ get{ return this.Items["rPerformTemplet"];}}
		public EntityItem hrts{ get{ return this.Items["hrts"];}}

		public hr_pf_TopIndex()
		{

		}
	}

}

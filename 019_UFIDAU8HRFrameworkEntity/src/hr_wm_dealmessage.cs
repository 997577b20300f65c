/*
 * Four read-only properties over the inherited Items collection, each fetching the entry keyed by
 * its own name.
 */
using UFIDA.U8.HR.Framework.EM;

namespace UFIDA.U8.HR.Framework.Entity
{
    // 实体定义代码
    public class hr_wm_dealmessage : EntityManaged
    {
    	public EntityItem pk_wm_dealmessage { get { return Items["pk_wm_dealmessage"]; } }
    	public EntityItem pk_hi_deal { get { return Items["pk_hi_deal"]; } }
    	public EntityItem ddealdate { get { return Items["ddealdate"]; } }
    	public EntityItem hrts { get { return Items["hrts"]; } }
    }
}

/*
 * Exposes three entries of the inherited Items collection as read-only properties, each keyed by
 * its own property name.
 */
using UFIDA.U8.HR.Framework.EM;

namespace UFIDA.U8.HR.Framework.Entity
{
    /// <summary>
    /// hr_wa_adjustoptstd, 调标操作与结算标准的关系
    /// </summary>
    public class hr_wa_adjustoptstd : EntityManaged
    {
        public EntityItem vadjustoptcode { get { return base.Items["vadjustoptcode"]; } }		
        public EntityItem icountorder { get { return base.Items["icountorder"]; } }		
        public EntityItem vslystdcode { get { return base.Items["vslystdcode"]; } }		
    }
}

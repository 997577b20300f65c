/*
 * Exposes three entries of the inherited Items collection as read-only properties, each looked up
 * by a key equal to its name.
 */
using UFIDA.U8.HR.Framework.EM;

namespace UFIDA.U8.HR.Framework.Entity
{
    /// <summary>
    /// hr_pf_IndexSource, 指标来源
    /// </summary>
    public class hr_pf_IndexSource : EntityManaged
    {
        public EntityItem cTableCode { get { return base.Items["cTableCode"]; } }		
        public EntityItem cItemCode { get { return base.Items["cItemCode"]; } }		
        public EntityItem fk_PK_hr_pf_Indexes { get { return base.Items["fk_PK_hr_pf_Indexes"]; } }		
    }
}

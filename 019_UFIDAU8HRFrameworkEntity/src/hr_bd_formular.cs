/*
 * Maps five entries of the inherited Items collection to read-only properties for the expression
 * table; each getter uses its own name as the key and caches nothing.
 */
using UFIDA.U8.HR.Framework.EM;

namespace UFIDA.U8.HR.Framework.Entity
{
    /// <summary>
    /// hr_bd_formular, 表达式管理表
    /// </summary>
    public class hr_bd_formular : EntityManaged
    {
        public EntityItem sID { get { return base.Items["sID"]; } }		
        public EntityItem sTableSet { get { return base.Items["sTableSet"]; } }		
        public EntityItem sText { get { return base.Items["sText"]; } }		
        public EntityItem localeid { get { return base.Items["localeid"]; } }		
        public EntityItem iOrder { get { return base.Items["iOrder"]; } }		
    }
}

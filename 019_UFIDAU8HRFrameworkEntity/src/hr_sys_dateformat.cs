/*
 * Reads three Items entries, but the Code property looks up the key "ID" rather than "Code", so
 * the property name and its key differ here only.
 */
using UFIDA.U8.HR.Framework.EM;

namespace UFIDA.U8.HR.Framework.Entity
{
    /// <summary>
    /// hr_sys_dateformat, 
    /// </summary>
    public class hr_sys_dateformat : EntityManaged
    {
        public EntityItem Code { get { return base.Items["ID"]; } }		
        public EntityItem vdateformat { get { return base.Items["vdateformat"]; } }		
        public EntityItem vmemo { get { return base.Items["vmemo"]; } }		
    }
}

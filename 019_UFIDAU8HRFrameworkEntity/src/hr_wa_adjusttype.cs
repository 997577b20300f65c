/*
 * Exposes the vadjusttypename, vadjusttypecode and vadjusttypeexplain entries of an EntityManaged
 * record as read-only properties. Each returns the inherited Items entry stored under its own
 * name.
 */
using UFIDA.U8.HR.Framework.EM;

namespace UFIDA.U8.HR.Framework.Entity
{
    public class hr_wa_adjusttype : EntityManaged
    {
        public EntityItem vadjusttypename
        {
            get { return Items["vadjusttypename"];}
        }
        public EntityItem vadjusttypecode
        {
            get { return Items["vadjusttypecode"];}
        }
        public EntityItem vadjusttypeexplain
        {
            get { return Items["vadjusttypeexplain"];}
        }
       
        
    }

}

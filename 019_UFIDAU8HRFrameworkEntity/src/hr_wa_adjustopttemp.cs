/*
 * Exposes eleven items of an EntityManaged record. Each getter indexes the inherited Items by a
 * key identical to its property name.
 */
using UFIDA.U8.HR.Framework.EM;

namespace UFIDA.U8.HR.Framework.Entity
{
    public class hr_wa_adjustopttemp : EntityManaged
    {
        public EntityItem vadjustoptname { get { return Items["vadjustoptname"]; } }
        public EntityItem vadjustoptcode { get { return Items["vadjustoptcode"]; } }
        public EntityItem vadjusttypecode { get { return Items["vadjusttypecode"]; } }
        public EntityItem vstafftype { get { return Items["vstafftype"]; } }
        public EntityItem vstafffile { get { return Items["vstafffile"]; } }
        public EntityItem vcardtemplet { get { return Items["vcardtemplet"]; } }
        public EntityItem vrostertemplet { get { return Items["vrostertemplet"]; } }
        public EntityItem vexplain { get { return Items["vexplain"]; } }
        public EntityItem vPSNBusy { get { return Items["vPSNBusy"]; } }
        /// <summary>
        /// vStaffTypeCode and vStaffFileCode are distinct from the lower-case vstafftype and
        /// vstafffile keys above, so each of those pairs reads two different items.
        /// </summary>
        public EntityItem vStaffTypeCode { get { return Items["vStaffTypeCode"]; } }
        public EntityItem vStaffFileCode { get { return Items["vStaffFileCode"]; } }
    }
}

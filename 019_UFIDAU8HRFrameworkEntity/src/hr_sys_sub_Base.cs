/*
 * Exposes four items of an EntityManaged record, each looked up in the inherited Items by a key
 * equal to its property name, such as ishoworder.
 */
using UFIDA.U8.HR.Framework.EM;

namespace UFIDA.U8.HR.Framework.Entity
{
    public class hr_sys_sub_Base : EntityManaged
    {
        public EntityItem cSub_id { get { return Items["cSub_id"]; } }
        public EntityItem cSub_name { get { return Items["cSub_name"]; } }
        public EntityItem ishoworder { get { return Items["ishoworder"]; } }
        public EntityItem LocaleID { get { return Items["LocaleID"]; } }
    }
}

/*
 * Exposes four items of an EntityManaged record, each fetched from the inherited Items by its own
 * property name on every read.
 */
using UFIDA.U8.HR.Framework.EM;

namespace UFIDA.U8.HR.Framework.Entity
{
    public class hr_wa_stdform : EntityManaged
    {
        public EntityItem vstdcode { get { return Items["vstdcode"]; } }
        public EntityItem ustdid { get { return Items["ustdid"]; } }
        public EntityItem vformcontent { get { return Items["vformcontent"]; } }
        public EntityItem vformtablefield { get { return Items["vformtablefield"]; } }

    }
}

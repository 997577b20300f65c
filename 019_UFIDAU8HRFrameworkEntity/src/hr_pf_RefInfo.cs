/*
 * Exposes six items of an EntityManaged record, keyed by their property names. The vRef pair and
 * the Refed pair are four separate keys, each read from Items on its own.
 */
using UFIDA.U8.HR.Framework.EM;

namespace UFIDA.U8.HR.Framework.Entity
{
    public class hr_pf_RefInfo : EntityManaged
    {
        public EntityItem PK_hr_pf_RefInfo { get { return Items["PK_hr_pf_RefInfo"]; } }
        public EntityItem vRefTable { get { return Items["vRefTable"]; } }
        public EntityItem vRefField { get { return Items["vRefField"]; } }
        public EntityItem vTableRefed { get { return Items["vTableRefed"]; } }
        public EntityItem vFieldRefed { get { return Items["vFieldRefed"]; } }
        public EntityItem hrts { get { return Items["hrts"]; } }
    }
}

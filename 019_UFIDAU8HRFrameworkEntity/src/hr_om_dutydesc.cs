using UFIDA.U8.HR.Framework.EM;

namespace UFIDA.U8.HR.Framework.Entity
{
    /// <summary>
    /// Exposes twelve items of an EntityManaged record through read-only getters keyed by their own
    /// names in the inherited Items.
    /// </summary>
    public class hr_om_dutydesc : EntityManaged
    {
        public EntityItem pk_hr_om_dutydesc { get { return Items["pk_hr_om_dutydesc"]; } }
        public EntityItem cDutycode { get { return Items["cDutycode"]; } }
        /// <summary>
        /// The key irecordID begins with a lower-case i, where hr_dm_DormAssign and hr_ht_HtType
        /// use iRecordID.
        /// </summary>
        public EntityItem irecordID { get { return Items["irecordID"]; } }
        public EntityItem blastflag { get { return Items["blastflag"]; } }
        public EntityItem vstatus1 { get { return Items["vstatus1"]; } }
        public EntityItem nstatus2 { get { return Items["nstatus2"]; } }
        /// <summary>
        /// The six vreq keys from here on are all lower case, and each is looked up independently
        /// of the others.
        /// </summary>
        public EntityItem vreqedu { get { return Items["vreqedu"]; } }
        public EntityItem vreqsex { get { return Items["vreqsex"]; } }
        public EntityItem vreqyold { get { return Items["vreqyold"]; } }
        public EntityItem vreqpro { get { return Items["vreqpro"]; } }
        public EntityItem vreqexp { get { return Items["vreqexp"]; } }
        public EntityItem vreqtlimit { get { return Items["vreqtlimit"]; } }
    }
}

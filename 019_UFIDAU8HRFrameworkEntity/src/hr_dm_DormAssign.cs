/*
 * Exposes fourteen items of an EntityManaged record through getters that each index the inherited
 * Items by their own property name. The type declares no fields, so all values live in the base
 * class and every property read goes back to Items.
 */
using UFIDA.U8.HR.Framework.EM;

namespace UFIDA.U8.HR.Framework.Entity
{
    public class hr_dm_DormAssign : EntityManaged
    {
        public EntityItem pk_hr_dm_DormAssign { get { return Items["pk_hr_dm_DormAssign"]; } }
        public EntityItem dormcode { get { return Items["dormcode"]; } }
        public EntityItem cPsn_num { get { return Items["cPsn_num"]; } }
        /// <summary>
        /// cPsn_num2 is a separate key from cPsn_num; the two getters differ only in the trailing
        /// digit.
        /// </summary>
        public EntityItem cPsn_num2 { get { return Items["cPsn_num2"]; } }
        public EntityItem BeginDate { get { return Items["BeginDate"]; } }
        public EntityItem EndDate { get { return Items["EndDate"]; } }
        public EntityItem Begindeposit { get { return Items["Begindeposit"]; } }
        public EntityItem EndDeposit { get { return Items["EndDeposit"]; } }
        public EntityItem memo { get { return Items["memo"]; } }
        public EntityItem hrts { get { return Items["hrts"]; } }
        public EntityItem bLastFlag { get { return Items["bLastFlag"]; } }
        public EntityItem iRecordID { get { return Items["iRecordID"]; } }
        /// <summary>
        /// vstatus1 and nstatus2 are lower-case here, matching hr_dm_DormType and hr_om_dutydesc,
        /// whereas hr_rt_planfee spells them vStatus1 and nStatus2.
        /// </summary>
        public EntityItem vstatus1 { get { return Items["vstatus1"]; } }
        public EntityItem nstatus2 { get { return Items["nstatus2"]; } }
    }
}

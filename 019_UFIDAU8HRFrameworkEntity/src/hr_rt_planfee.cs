/*
 * Exposes ten items of an EntityManaged record. Each read indexes the inherited Items by a key
 * equal to the property name.
 */
using UFIDA.U8.HR.Framework.EM;

namespace UFIDA.U8.HR.Framework.Entity
{
    public class hr_rt_planfee : EntityManaged
    {
        public EntityItem pk_hr_rt_planfee { get { return Items["pk_hr_rt_planfee"]; } }
        public EntityItem cBillNo { get { return Items["cBillNo"]; } }
        public EntityItem cBusinessId { get { return Items["cBusinessId"]; } }
        public EntityItem vFeeItem { get { return Items["vFeeItem"]; } }
        public EntityItem nBudPrice { get { return Items["nBudPrice"]; } }
        public EntityItem nFactPrice { get { return Items["nFactPrice"]; } }
        public EntityItem iRecordID { get { return Items["iRecordID"]; } }
        public EntityItem bLastFlag { get { return Items["bLastFlag"]; } }
        /// <summary>
        /// These keys are spelled vStatus1 and nStatus2 with a capital S, unlike the lower-case
        /// vstatus1 and nstatus2 in the hr_dm and hr_om classes.
        /// </summary>
        public EntityItem vStatus1 { get { return Items["vStatus1"]; } }
        public EntityItem nStatus2 { get { return Items["nStatus2"]; } }
    }
}

/*
 * Exposes fourteen keyed items of one entity as get-only properties that forward their names to
 * the inherited Items indexer. There are no setters, fields or overrides, so all storage and
 * lookup stay in the base class.
 */
using UFIDA.U8.HR.Framework.EM;

namespace UFIDA.U8.HR.Framework.Entity {
    public class hr_rt_abilfami : EntityManaged {
        public EntityItem PK_hr_rt_abilfami { 
            get { return this.Items["PK_hr_rt_abilfami"]; } 
        } 
        public EntityItem cAbBillNo { 
            get { return this.Items["cAbBillNo"]; } 
        } 
        /// <summary>
        /// cBusinessId ends in a lower-case d, as in hr_rt_request, while hr_hi_busData reads
        /// cBusinessID. The classes share no key constants, so each literal is kept as written.
        /// </summary>
        public EntityItem cBusinessId { 
            get { return this.Items["cBusinessId"]; } 
        } 
        public EntityItem rmem_relation { 
            get { return this.Items["rmem_relation"]; } 
        } 
        public EntityItem vmem_name { 
            get { return this.Items["vmem_name"]; } 
        } 
        public EntityItem dbirthday { 
            get { return this.Items["dbirthday"]; } 
        } 
        public EntityItem vmem_corp { 
            get { return this.Items["vmem_corp"]; } 
        } 
        public EntityItem vmem_job { 
            get { return this.Items["vmem_job"]; } 
        } 
        public EntityItem vrelaaddr { 
            get { return this.Items["vrelaaddr"]; } 
        } 
        public EntityItem vrelaphone { 
            get { return this.Items["vrelaphone"]; } 
        } 
        public EntityItem iRecordID { 
            get { return this.Items["iRecordID"]; } 
        } 
        /// <summary>
        /// bLastFlag, vStatus1 and nStatus2 use capitals that hr_hi_training does not, and nothing
        /// normalizes the spelling before it reaches Items.
        /// </summary>
        public EntityItem bLastFlag { 
            get { return this.Items["bLastFlag"]; } 
        } 
        public EntityItem vStatus1 { 
            get { return this.Items["vStatus1"]; } 
        } 
        public EntityItem nStatus2 { 
            get { return this.Items["nStatus2"]; } 
        } 
    }
}

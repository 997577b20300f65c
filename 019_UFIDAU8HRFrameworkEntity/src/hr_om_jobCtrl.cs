/*
 * Maps thirteen entries of an EntityManaged record onto read-only properties, each returning Items
 * indexed by its own name. Keys are passed verbatim, including their mixed casing such as
 * blastflag and vstatus1. Editing a key string therefore changes which entry the property reads.
 */
using UFIDA.U8.HR.Framework.EM;

namespace UFIDA.U8.HR.Framework.Entity
{
     public class hr_om_jobCtrl : EntityManaged
    {
        /// <summary>
        /// The key is the class name prefixed with pk_, the same pattern the classes here that have
        /// a primary-key property use for theirs.
        /// </summary>
        public EntityItem pk_hr_om_jobCtrl
        {
            get { return Items["pk_hr_om_jobCtrl"];}
        }
        public EntityItem cJobcode
        {
            get { return Items["cJobcode"];}
        }
        public EntityItem iRecordID
        {
            get { return Items["iRecordID"];}
        }
        public EntityItem blastflag
        {
            get { return Items["blastflag"];}
        }
        public EntityItem vstatus1
        {
            get { return Items["vstatus1"];}
        }
        public EntityItem nstatus2
        {
            get { return Items["nstatus2"];}
        }
        public EntityItem dyear
        {
            get { return Items["dyear"];}
        }
        public EntityItem bsrestrict
        {
            get { return Items["bsrestrict"];}
        }
        public EntityItem ictrlNumber
        {
            get { return Items["ictrlNumber"];}
        }
        public EntityItem dapprovelDate
        {
            get { return Items["dapprovelDate"];}
        }
        public EntityItem vapprovelFile
        {
            get { return Items["vapprovelFile"];}
        }
        public EntityItem vapprovelUnit
        {
            get { return Items["vapprovelUnit"];}
        }
        /// <summary>
        /// hrts is also a key in hr_pf_Plan and hr_tr_activity, but each instance reads it from its
        /// own Items, so no entry is shared between records.
        /// </summary>
        public EntityItem hrts
        {
            get { return Items["hrts"];}
        }
    }
}

/*
 * Exposes seven entries of an EntityManaged record as read-only properties, each returning the
 * EntityItem held by the inherited Items collection under the property's own name. No state or
 * logic is added.
 */
using UFIDA.U8.HR.Framework.EM;

namespace UFIDA.U8.HR.Framework.Entity
{
    public class hr_wa_adjustman : EntityManaged
    {
        public EntityItem PK_hr_wa_adjustman
        {
            get { return Items["PK_hr_wa_adjustman"];}
        }
        /// <summary>
        /// cPsn_Num is also a key in hr_tm_OverTimeToRest; each class reads it from its own
        /// instance's Items.
        /// </summary>
        public EntityItem cPsn_Num
        {
            get { return Items["cPsn_Num"];}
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
        public EntityItem vadjustoptcode
        {
            get { return Items["vadjustoptcode"];}
        }
        
    }

}

/*
 * Presents the entries of a job power record as read-only properties, and each getter indexes the
 * inherited Items collection with a key equal to its own name.
 */
using UFIDA.U8.HR.Framework.EM;

namespace UFIDA.U8.HR.Framework.Entity
{
    /// <summary>
    /// hr_om_jobpower, 所领权力
    /// </summary>
    public class hr_om_jobpower : EntityManaged
    {
        public EntityItem pk_hr_om_jobpower { get { return base.Items["pk_hr_om_jobpower"]; } }		
        public EntityItem cJobcode { get { return base.Items["cJobcode"]; } }		
        public EntityItem iRecordID { get { return base.Items["iRecordID"]; } }		
        public EntityItem blastflag { get { return base.Items["blastflag"]; } }		
        public EntityItem vstatus1 { get { return base.Items["vstatus1"]; } }		
        public EntityItem nstatus2 { get { return base.Items["nstatus2"]; } }		
        public EntityItem vpowercode { get { return base.Items["vpowercode"]; } }		
        public EntityItem vpowername { get { return base.Items["vpowername"]; } }		
        /// <summary>
        /// vmemo also appears in hr_sys_dateformat, but each getter reads only the Items collection
        /// of its own instance.
        /// </summary>
        public EntityItem vmemo { get { return base.Items["vmemo"]; } }		
    }
}

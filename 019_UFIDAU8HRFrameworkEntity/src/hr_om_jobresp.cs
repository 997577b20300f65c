/*
 * Exposes the entries of a job responsibility record as read-only properties, and each one returns
 * base.Items looked up by its own name.
 */
using UFIDA.U8.HR.Framework.EM;

namespace UFIDA.U8.HR.Framework.Entity
{
    /// <summary>
    /// hr_om_jobresp, 岗位职责
    /// </summary>
    public class hr_om_jobresp : EntityManaged
    {
        public EntityItem pk_hr_om_jobresp { get { return base.Items["pk_hr_om_jobresp"]; } }		
        public EntityItem cJobcode { get { return base.Items["cJobcode"]; } }		
        public EntityItem iRecordID { get { return base.Items["iRecordID"]; } }		
        public EntityItem blastflag { get { return base.Items["blastflag"]; } }		
        public EntityItem vstatus1 { get { return base.Items["vstatus1"]; } }		
        public EntityItem nstatus2 { get { return base.Items["nstatus2"]; } }		
        public EntityItem vresptype { get { return base.Items["vresptype"]; } }		
        /// <summary>
        /// The vworktype key also appears in hr_wm_docu_wm14, and each instance resolves it only
        /// against its own Items.
        /// </summary>
        public EntityItem vworktype { get { return base.Items["vworktype"]; } }		
        public EntityItem vdesc { get { return base.Items["vdesc"]; } }		
        public EntityItem rResponsibility { get { return base.Items["rResponsibility"]; } }		
    }
}

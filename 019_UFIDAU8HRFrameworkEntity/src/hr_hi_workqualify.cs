/*
 * Exposes the entries of a qualification record from the inherited Items collection as read-only
 * properties keyed by their own names, with no state kept in this class.
 */
using UFIDA.U8.HR.Framework.EM;

namespace UFIDA.U8.HR.Framework.Entity
{
    /// <summary>
    /// hr_hi_workqualify, 执业资格情况
    /// </summary>
    public class hr_hi_workqualify : EntityManaged
    {
        public EntityItem PK_hr_hi_workqualify { get { return base.Items["PK_hr_hi_workqualify"]; } }		
        public EntityItem cPsn_Num { get { return base.Items["cPsn_Num"]; } }		
        public EntityItem iRecordID { get { return base.Items["iRecordID"]; } }		
        public EntityItem blastflag { get { return base.Items["blastflag"]; } }		
        public EntityItem vstatus1 { get { return base.Items["vstatus1"]; } }		
        public EntityItem nstatus2 { get { return base.Items["nstatus2"]; } }		
        public EntityItem rqualifyName { get { return base.Items["rqualifyName"]; } }		
        public EntityItem rqualifyLev { get { return base.Items["rqualifyLev"]; } }		
        /// <summary>
        /// The key is written dgetDate with an uppercase D in the middle, so keep that casing when
        /// editing.
        /// </summary>
        public EntityItem dgetDate { get { return base.Items["dgetDate"]; } }		
        public EntityItem vAuthUnit { get { return base.Items["vAuthUnit"]; } }		
    }
}

/*
 * Exposes a redeployment record through get-only properties, each fetching the entry with the same
 * name from the inherited Items collection. Besides the shared record keys, it carries a flag, a
 * type, a group, a date and a reason, and it performs no checks or conversions on any of them.
 */
using UFIDA.U8.HR.Framework.EM;

namespace UFIDA.U8.HR.Framework.Entity
{
    /// <summary>
    /// hr_hi_redeploy实体类
    /// </summary>
    public class hr_hi_redeploy : UFIDA.U8.HR.Framework.EM.EntityManaged
    {
        /// <summary>
        /// pk_hr_hi_redeploy
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem pk_hr_hi_redeploy
        {
            // The key here starts with lowercase "pk_", while hr_hi_ctrt and hr_hi_probation use
            // "PK_", so copying a key between classes needs the exact casing.
            get { return Items["pk_hr_hi_redeploy"]; }
        }

        /// <summary>
        /// cPsn_Num
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem cPsn_Num
        {
            get { return Items["cPsn_Num"]; }
        }

        /// <summary>
        /// iRecordID
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem iRecordID
        {
            get { return Items["iRecordID"]; }
        }

        /// <summary>
        /// blastflag
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem blastflag
        {
            get { return Items["blastflag"]; }
        }

        /// <summary>
        /// vstatus1
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem vstatus1
        {
            get { return Items["vstatus1"]; }
        }

        /// <summary>
        /// nstatus2
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem nstatus2
        {
            get { return Items["nstatus2"]; }
        }

        /// <summary>
        /// routinFlag
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem routinFlag
        {
            get { return Items["routinFlag"]; }
        }

        /// <summary>
        /// rredeployType
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem rredeployType
        {
            // rredeployType is returned as the raw entry; this class does not decide what its
            // values mean.
            get { return Items["rredeployType"]; }
        }

        /// <summary>
        /// vcommuteGroup
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem vcommuteGroup
        {
            get { return Items["vcommuteGroup"]; }
        }

        /// <summary>
        /// dredeployDate
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem dredeployDate
        {
            // dredeployDate is read as an EntityItem; no date parsing happens in this class.
            get { return Items["dredeployDate"]; }
        }

        /// <summary>
        /// rredeployReson
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem rredeployReson
        {
            // The key text "rredeployReson" must match the stored column exactly; changing its
            // letters would point at another entry.
            get { return Items["rredeployReson"]; }
        }

    }
}

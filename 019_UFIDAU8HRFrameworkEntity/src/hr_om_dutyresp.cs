/*
 * Presents a duty-responsibility row as get-only properties, each reading the entry with the
 * matching key from the inherited Items collection. It keys rows by a duty code rather than a
 * person number. It reuses the record id, last-record flag and status keys seen in hr_hi_ctrt and
 * the other hr_hi classes.
 */
using UFIDA.U8.HR.Framework.EM;

namespace UFIDA.U8.HR.Framework.Entity
{
    /// <summary>
    /// hr_om_dutyresp实体类
    /// </summary>
    public class hr_om_dutyresp : UFIDA.U8.HR.Framework.EM.EntityManaged
    {
        /// <summary>
        /// pk_hr_om_dutyresp
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem pk_hr_om_dutyresp
        {
            get { return Items["pk_hr_om_dutyresp"]; }
        }

        /// <summary>
        /// cDutycode
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem cDutycode
        {
            // The key is "cDutycode", while hr_tm_DayResult_His uses "cDutyCode", so the two
            // classes do not write this key alike.
            get { return Items["cDutycode"]; }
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
            // nstatus2 and vstatus1 are exposed here but not interpreted.
            get { return Items["nstatus2"]; }
        }

        /// <summary>
        /// vresptype
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem vresptype
        {
            // vresptype, vworktype and vdesc are free entries; this class enforces no allowed
            // values or lengths.
            get { return Items["vresptype"]; }
        }

        /// <summary>
        /// vworktype
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem vworktype
        {
            get { return Items["vworktype"]; }
        }

        /// <summary>
        /// vdesc
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem vdesc
        {
            get { return Items["vdesc"]; }
        }

    }
}

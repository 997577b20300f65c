/*
 * Ties a department code to the row given by fk_PK_hr_pf_PfTable, through get-only accessors that
 * read same-named entries from the inherited Items collection. It repeats the timestamp, status,
 * record id and last-record flag keys used by hr_pf_Interview.
 */
using UFIDA.U8.HR.Framework.EM;

namespace UFIDA.U8.HR.Framework.Entity
{
    /// <summary>
    /// hr_pf_PfTableDpt实体类
    /// </summary>
    public class hr_pf_PfTableDpt : UFIDA.U8.HR.Framework.EM.EntityManaged
    {
        /// <summary>
        /// PK_hr_pf_PfTableDpt
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem PK_hr_pf_PfTableDpt
        {
            get { return Items["PK_hr_pf_PfTableDpt"]; }
        }

        /// <summary>
        /// fk_PK_hr_pf_PfTable
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem fk_PK_hr_pf_PfTable
        {
            // fk_PK_hr_pf_PfTable is only read here; nothing checks that the referenced row
            // exists.
            get { return Items["fk_PK_hr_pf_PfTable"]; }
        }

        /// <summary>
        /// cDepCode
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem cDepCode
        {
            // The same cDepCode may appear in many rows, and this class does not prevent
            // duplicates.
            get { return Items["cDepCode"]; }
        }

        /// <summary>
        /// hrts
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem hrts
        {
            get { return Items["hrts"]; }
        }

        /// <summary>
        /// nStatus2
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem nStatus2
        {
            get { return Items["nStatus2"]; }
        }

        /// <summary>
        /// vStatus1
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem vStatus1
        {
            get { return Items["vStatus1"]; }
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
            // As in hr_pf_Interview, this class uses the lowercase "blastflag" key.
            get { return Items["blastflag"]; }
        }

    }
}

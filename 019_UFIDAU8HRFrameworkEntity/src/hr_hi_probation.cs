/*
 * Presents a probation record as get-only properties over the inherited Items collection, each
 * reading the entry keyed by its own name. It shares the person number, record id, last-record
 * flag and two status keys with hr_hi_ctrt and hr_hi_redeploy. It adds begin and end dates, a work
 * summary pair, a mentor and check entries, and keeps no state of its own.
 */
using UFIDA.U8.HR.Framework.EM;

namespace UFIDA.U8.HR.Framework.Entity
{
    /// <summary>
    /// hr_hi_probation实体类
    /// </summary>
    public class hr_hi_probation : UFIDA.U8.HR.Framework.EM.EntityManaged
    {
        /// <summary>
        /// PK_hr_hi_probation
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem PK_hr_hi_probation
        {
            get { return Items["PK_hr_hi_probation"]; }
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
        /// dBeginDate
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem dBeginDate
        {
            // dBeginDate and dEndDate use capitalised keys, unlike "dbegindate" and "denddate" in
            // hr_hi_ctrt, so the two classes do not share key strings for their dates.
            get { return Items["dBeginDate"]; }
        }

        /// <summary>
        /// dEndDate
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem dEndDate
        {
            get { return Items["dEndDate"]; }
        }

        /// <summary>
        /// mWorkSummary
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem mWorkSummary
        {
            get { return Items["mWorkSummary"]; }
        }

        /// <summary>
        /// mWorkSummaryqpb
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem mWorkSummaryqpb
        {
            // mWorkSummary and mWorkSummaryqpb are two distinct keys; reading one never returns
            // the other.
            get { return Items["mWorkSummaryqpb"]; }
        }

        /// <summary>
        /// rMentor
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem rMentor
        {
            get { return Items["rMentor"]; }
        }

        /// <summary>
        /// rCheckResult
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem rCheckResult
        {
            // rCheckResult is passed through untouched; this class defines no set of allowed
            // results.
            get { return Items["rCheckResult"]; }
        }

        /// <summary>
        /// vCheckOpinion
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem vCheckOpinion
        {
            get { return Items["vCheckOpinion"]; }
        }

        /// <summary>
        /// vMentorOpinion
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem vMentorOpinion
        {
            // vMentorOpinion and vCheckOpinion are separate entries, and this class ties them to
            // neither rMentor nor rCheckResult.
            get { return Items["vMentorOpinion"]; }
        }        

    }
}

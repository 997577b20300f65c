/*
 * Maps one contract row onto get-only properties, each returning the entry in the inherited Items
 * collection whose key equals the property name. The class has no fields and no logic, so reads
 * always go straight to the base collection. There are no setters, so none of these properties can
 * replace an entry. A primary key, person number, record id, last-record flag and two status
 * entries sit alongside the dates, payment, cancellation, formula and file entries.
 */
using UFIDA.U8.HR.Framework.EM;

namespace UFIDA.U8.HR.Framework.Entity
{
    /// <summary>
    /// hr_hi_ctrt实体类
    /// </summary>
    public class hr_hi_ctrt : UFIDA.U8.HR.Framework.EM.EntityManaged
    {
        /// <summary>
        /// PK_hr_hi_ctrt
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem PK_hr_hi_ctrt
        {
            // The primary-key entry is read like any other column; nothing here generates or
            // validates it.
            get { return Items["PK_hr_hi_ctrt"]; }
        }

        /// <summary>
        /// cPsn_Num
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem cPsn_Num
        {
            // iRecordID, blastflag, vstatus1 and nstatus2 recur under the same keys in
            // hr_hi_probation, hr_hi_redeploy and hr_om_dutyresp, so shared code can read them by
            // the same strings.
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
            // Watch the key casing when working across these classes: this one uses "blastflag"
            // while hr_tm_DayResult_His uses "bLastFlag", and this class does nothing to reconcile
            // the two.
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
        /// vcontractcode
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem vcontractcode
        {
            get { return Items["vcontractcode"]; }
        }

        /// <summary>
        /// rContType
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem rContType
        {
            // The r-prefixed entries such as rContType are returned as EntityItem like the rest;
            // this class applies no lookup or decoding to them.
            get { return Items["rContType"]; }
        }

        /// <summary>
        /// rSigntype
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem rSigntype
        {
            get { return Items["rSigntype"]; }
        }

        /// <summary>
        /// rtermtype
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem rtermtype
        {
            get { return Items["rtermtype"]; }
        }

        /// <summary>
        /// dbegindate
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem dbegindate
        {
            get { return Items["dbegindate"]; }
        }

        /// <summary>
        /// denddate
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem denddate
        {
            // denddate and dEndDate2 are separate keys, and this class does not relate their
            // values.
            get { return Items["denddate"]; }
        }

        /// <summary>
        /// dsigndate
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem dsigndate
        {
            get { return Items["dsigndate"]; }
        }

        /// <summary>
        /// rcontstate
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem rcontstate
        {
            get { return Items["rcontstate"]; }
        }

        /// <summary>
        /// ipromonth
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem ipromonth
        {
            get { return Items["ipromonth"]; }
        }

        /// <summary>
        /// npersonalPay
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem npersonalPay
        {
            // npersonalPay, nunitPay, nPersonPaid and nUnitPaid are four separate keys; this class
            // computes no total or difference between them.
            get { return Items["npersonalPay"]; }
        }

        /// <summary>
        /// nunitPay
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem nunitPay
        {
            get { return Items["nunitPay"]; }
        }

        /// <summary>
        /// rcancelReason
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem rcancelReason
        {
            get { return Items["rcancelReason"]; }
        }

        /// <summary>
        /// dCancelDate
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem dCancelDate
        {
            // The cancellation entries (reason, date, document number) are independent; nothing
            // here enforces that they are set together.
            get { return Items["dCancelDate"]; }
        }

        /// <summary>
        /// vcancelDocNo
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem vcancelDocNo
        {
            get { return Items["vcancelDocNo"]; }
        }

        /// <summary>
        /// vmemo
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem vmemo
        {
            get { return Items["vmemo"]; }
        }

        /// <summary>
        /// tconttext
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem tconttext
        {
            // tconttext is read the same way as the short columns; this class imposes no size
            // limit on it.
            get { return Items["tconttext"]; }
        }

        /// <summary>
        /// rHtState
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem rHtState
        {
            get { return Items["rHtState"]; }
        }

        /// <summary>
        /// rSignState
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem rSignState
        {
            get { return Items["rSignState"]; }
        }

        /// <summary>
        /// iConTimes
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem iConTimes
        {
            get { return Items["iConTimes"]; }
        }

        /// <summary>
        /// iLimit
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem iLimit
        {
            // iConTimes and iLimit are returned as raw entries; this class checks no range or unit
            // for them.
            get { return Items["iLimit"]; }
        }

        /// <summary>
        /// dTryEndDate
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem dTryEndDate
        {
            get { return Items["dTryEndDate"]; }
        }

        /// <summary>
        /// dEndDate2
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem dEndDate2
        {
            get { return Items["dEndDate2"]; }
        }

        /// <summary>
        /// vBookNO
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem vBookNO
        {
            get { return Items["vBookNO"]; }
        }

        /// <summary>
        /// vCompFormula
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem vCompFormula
        {
            // vCompFormula and vAmenFormula are only stored and returned here; this class parses
            // or evaluates no formula.
            get { return Items["vCompFormula"]; }
        }

        /// <summary>
        /// nUnitPaid
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem nUnitPaid
        {
            get { return Items["nUnitPaid"]; }
        }

        /// <summary>
        /// vAmenFormula
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem vAmenFormula
        {
            get { return Items["vAmenFormula"]; }
        }

        /// <summary>
        /// nPersonPaid
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem nPersonPaid
        {
            get { return Items["nPersonPaid"]; }
        }

        /// <summary>
        /// mHtFile
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem mHtFile
        {
            // mHtFile and mHtFileqpb are read under two distinct keys, so reading one never brings
            // back the other.
            get { return Items["mHtFile"]; }
        }

        /// <summary>
        /// mHtFileqpb
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem mHtFileqpb
        {
            get { return Items["mHtFileqpb"]; }
        }

        /// <summary>
        /// bHasBook
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem bHasBook
        {
            // bHasBook and vBookNO are separate entries, and nothing here keeps one in step with
            // the other.
            get { return Items["bHasBook"]; }
        }

        /// <summary>
        /// hrts
        /// </summary>
        public UFIDA.U8.HR.Framework.EM.EntityItem hrts
        {
            // Whatever hrts holds, this getter passes it through without conversion.
            get { return Items["hrts"]; }
        }
    }
}

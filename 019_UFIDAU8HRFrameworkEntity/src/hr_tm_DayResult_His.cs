/*
 * Gives typed access to one historical daily result row held in the inherited Items collection,
 * one get-only property per column. Besides person, department, duty date and duty code, it
 * carries work-hour, absence and check entries, a manual flag, the previous duty date and code
 * with a change reason, and the usual status entries. Each getter does a fresh lookup by a key
 * equal to its property name. The class is marked Serializable and computes nothing from these
 * values.
 */
using System;
using UFIDA.U8.HR.Framework.EM;

namespace UFIDA.U8.HR.Framework.Entity
{
    /// <summary>
    /// hr_tm_DayResult_His实体类
    /// </summary>
        [Serializable]
        public class hr_tm_DayResult_His : UFIDA.U8.HR.Framework.EM.EntityManaged
        {

            /// <summary>
            /// ?iRecordId
            /// </summary>
            public UFIDA.U8.HR.Framework.EM.EntityItem iRecordId
            {
                // The key here is "iRecordId" with a lowercase final d, while the other classes
                // use "iRecordID".
                get { return Items["iRecordId"]; }
            }

            /// <summary>
            /// ?cPsn_Num
            /// </summary>
            public UFIDA.U8.HR.Framework.EM.EntityItem cPsn_Num
            {
                get { return Items["cPsn_Num"]; }
            }

            /// <summary>
            /// ?cDepCode
            /// </summary>
            public UFIDA.U8.HR.Framework.EM.EntityItem cDepCode
            {
                get { return Items["cDepCode"]; }
            }

            /// <summary>
            /// ?dDutyDate
            /// </summary>
            public UFIDA.U8.HR.Framework.EM.EntityItem dDutyDate
            {
                get { return Items["dDutyDate"]; }
            }

            /// <summary>
            /// ?cDutyCode
            /// </summary>
            public UFIDA.U8.HR.Framework.EM.EntityItem cDutyCode
            {
                get { return Items["cDutyCode"]; }
            }

            /// <summary>
            /// ?nWorkHours
            /// </summary>
            public UFIDA.U8.HR.Framework.EM.EntityItem nWorkHours
            {
                // nWorkHours and nWorkHours1 are two separate keys, and this class derives neither
                // from the other.
                get { return Items["nWorkHours"]; }
            }

            /// <summary>
            /// ?nWorkHours1
            /// </summary>
            public UFIDA.U8.HR.Framework.EM.EntityItem nWorkHours1
            {
                get { return Items["nWorkHours1"]; }
            }

            /// <summary>
            /// ?nAbsentHour
            /// </summary>
            public UFIDA.U8.HR.Framework.EM.EntityItem nAbsentHour
            {
                // nAbsentHour, nEAbsentMinute and nLAbsentMinute are returned as stored; this
                // class converts none of them and does not add them up.
                get { return Items["nAbsentHour"]; }
            }

            /// <summary>
            /// ?iAbsentTimes
            /// </summary>
            public UFIDA.U8.HR.Framework.EM.EntityItem iAbsentTimes
            {
                // Each count such as iAbsentTimes is separate from its matching amount; nothing
                // here keeps a zero count in step with a zero amount.
                get { return Items["iAbsentTimes"]; }
            }

            /// <summary>
            /// ?nEAbsentMinute
            /// </summary>
            public UFIDA.U8.HR.Framework.EM.EntityItem nEAbsentMinute
            {
                get { return Items["nEAbsentMinute"]; }
            }

            /// <summary>
            /// ?iEAbsentTimes
            /// </summary>
            public UFIDA.U8.HR.Framework.EM.EntityItem iEAbsentTimes
            {
                get { return Items["iEAbsentTimes"]; }
            }

            /// <summary>
            /// ?nLAbsentMinute
            /// </summary>
            public UFIDA.U8.HR.Framework.EM.EntityItem nLAbsentMinute
            {
                get { return Items["nLAbsentMinute"]; }
            }

            /// <summary>
            /// ?iLAbsentTimes
            /// </summary>
            public UFIDA.U8.HR.Framework.EM.EntityItem iLAbsentTimes
            {
                get { return Items["iLAbsentTimes"]; }
            }

            /// <summary>
            /// ?iNoCheckTimes
            /// </summary>
            public UFIDA.U8.HR.Framework.EM.EntityItem iNoCheckTimes
            {
                // iNoCheckTimes and iOneCheckTimes are raw counts, and this class applies no range
                // check to them.
                get { return Items["iNoCheckTimes"]; }
            }

            /// <summary>
            /// ?iOneCheckTimes
            /// </summary>
            public UFIDA.U8.HR.Framework.EM.EntityItem iOneCheckTimes
            {
                get { return Items["iOneCheckTimes"]; }
            }

            /// <summary>
            /// ?bManual
            /// </summary>
            public UFIDA.U8.HR.Framework.EM.EntityItem bManual
            {
                // bManual is passed through as stored; this class treats rows the same whatever it
                // holds.
                get { return Items["bManual"]; }
            }

            /// <summary>
            /// ?dOldDutyDate
            /// </summary>
            public UFIDA.U8.HR.Framework.EM.EntityItem dOldDutyDate
            {
                // dOldDutyDate and cOldBcCode sit beside dDutyDate and cDutyCode as separate keys;
                // this class does not copy old values into new ones.
                get { return Items["dOldDutyDate"]; }
            }

            /// <summary>
            /// ?cOldBcCode
            /// </summary>
            public UFIDA.U8.HR.Framework.EM.EntityItem cOldBcCode
            {
                get { return Items["cOldBcCode"]; }
            }

            /// <summary>
            /// ?vChangeResonse
            /// </summary>
            public UFIDA.U8.HR.Framework.EM.EntityItem vChangeResonse
            {
                // The key text "vChangeResonse" must match the stored column exactly.
                get { return Items["vChangeResonse"]; }
            }

            /// <summary>
            /// ?bLastFlag
            /// </summary>
            public UFIDA.U8.HR.Framework.EM.EntityItem bLastFlag
            {
                // This class reads "bLastFlag", unlike the lowercase "blastflag" in the hr_hi and
                // hr_pf classes.
                get { return Items["bLastFlag"]; }
            }

            /// <summary>
            /// ?vStatus1
            /// </summary>
            public UFIDA.U8.HR.Framework.EM.EntityItem vStatus1
            {
                get { return Items["vStatus1"]; }
            }

            /// <summary>
            /// ?nStatus2
            /// </summary>
            public UFIDA.U8.HR.Framework.EM.EntityItem nStatus2
            {
                // The status keys use "vStatus1" and "nStatus2" with capitals, matching
                // hr_pf_Indexes.
                get { return Items["nStatus2"]; }
            }

            /// <summary>
            /// ?vMemo
            /// </summary>
            public UFIDA.U8.HR.Framework.EM.EntityItem vMemo
            {
                get { return Items["vMemo"]; }
            }

            /// <summary>
            /// The primary-key entry is read with a lowercase "pk_" prefix, as in hr_om_dutyresp
            /// and hr_hi_redeploy.
            /// </summary>
            public UFIDA.U8.HR.Framework.EM.EntityItem pk_hr_tm_DayResult_His
            {
                get { return Items["pk_hr_tm_DayResult_His"]; }
            }

            /// <summary>
            /// cpsn_name sits beside cPsn_Num as its own key, and nothing here keeps the two in
            /// step.
            /// </summary>
            public UFIDA.U8.HR.Framework.EM.EntityItem cpsn_name
            {
                get { return Items["cpsn_name"]; }
            }

        }
}

/*
 * Carries one serializable record of text, numeric and date-as-string values, and can produce a
 * copy of itself through ICloneable. Each setter stores into a private field and then writes the
 * same value into the EntityObject base indexer, keyed by the property name, and each getter reads
 * the field back. Only mCourseExpense is rounded on read, through Communal.Round with 2; the two
 * sale amounts and every double rate and day count are returned as stored. Clone copies field
 * values directly into a new instance and so bypasses the setters.
 */
#pragma warning disable 1591

namespace SelsaRo.U8.CRM.ViewDO.Oppt
{
	using System;
	
	
    /// <summary>
    /// OpptCourseDetailViewData 的摘要说明
    /// </summary>
    [Serializable()]
    public class OpptCourseDetailViewData : SelsaRo.U8.CRM.Framework.Entity.EntityObject, ICloneable
    {        
        #region Members

        /// <summary>
        /// Clone copies every backing field in this region one by one, so a field added here must
        /// also be added there, or the copy will keep that field's default.
        /// </summary>
        private string mcCourseFlag ;

        public string cCourseFlag
        {
            get
            {
                return this.mcCourseFlag;
            }
            set
            {
                this.mcCourseFlag=value;
                base["cCourseFlag"]=value;
            }
        }

        /// <summary>
        /// cSucceedReason and cAbortedReason are independent strings; nothing here clears one when
        /// the other is set.
        /// </summary>
        private string mcSucceedReason ;

        public string cSucceedReason
        {
            get
            {
                return this.mcSucceedReason;
            }
            set
            {
                this.mcSucceedReason=value;
                base["cSucceedReason"]=value;
            }
        }

        private string mcAbortedReason ;

        public string cAbortedReason
        {
            get
            {
                return this.mcAbortedReason;
            }
            set
            {
                this.mcAbortedReason=value;
                base["cAbortedReason"]=value;
            }
        }

        /// <summary>
        /// cCompetitorName is kept as plain text next to OppCompID; no code here looks one up from
        /// the other.
        /// </summary>
        private string mcCompetitorName ;

        public string cCompetitorName
        {
            get
            {
                return this.mcCompetitorName;
            }
            set
            {
                this.mcCompetitorName=value;
                base["cCompetitorName"]=value;
            }
        }

        /// <summary>
        /// mCourseExpense is the only amount here whose getter rounds; the field and the indexer
        /// keep the exact decimal that was set.
        /// </summary>
        private decimal mmCourseExpense ;

        public decimal mCourseExpense
        {
            get
            {
                // The rounding applies to reads only: setting 4.567 keeps 4.567 in the field and
                // the indexer, while the getter returns whatever Communal.Round(4.567, 2) yields.
                return SelsaRo.U8.CRM.Common.Communal.Round(this.mmCourseExpense, 2);
            }
            set
            {
                this.mmCourseExpense=value;
                base["mCourseExpense"]=value;
            }
        }

        /// <summary>
        /// Int counts default to 0 and accept negative values; no range is enforced here.
        /// </summary>
        private int miCourseActCount ;

        public int iCourseActCount
        {
            get
            {
                return this.miCourseActCount;
            }
            set
            {
                this.miCourseActCount=value;
                base["iCourseActCount"]=value;
            }
        }

        /// <summary>
        /// CurSalModeID and CurSalPhaseID sit next to their name strings, but no code here keeps an
        /// ID and its name in step, so each must be set separately.
        /// </summary>
        private string mCurSalModeID ;

        public string CurSalModeID
        {
            get
            {
                return this.mCurSalModeID;
            }
            set
            {
                this.mCurSalModeID=value;
                base["CurSalModeID"]=value;
            }
        }

        private string mcCurSalModeName ;

        public string cCurSalModeName
        {
            get
            {
                return this.mcCurSalModeName;
            }
            set
            {
                this.mcCurSalModeName=value;
                base["cCurSalModeName"]=value;
            }
        }

        private string mCurSalPhaseID ;

        public string CurSalPhaseID
        {
            get
            {
                return this.mCurSalPhaseID;
            }
            set
            {
                this.mCurSalPhaseID=value;
                base["CurSalPhaseID"]=value;
            }
        }

        private string mcCurSalPhaseName ;

        public string cCurSalPhaseName
        {
            get
            {
                return this.mcCurSalPhaseName;
            }
            set
            {
                this.mcCurSalPhaseName=value;
                base["cCurSalPhaseName"]=value;
            }
        }

        /// <summary>
        /// A double rate with no range check; any double, including NaN, is stored and mirrored as
        /// given.
        /// </summary>
        private double mfCurSucceedRate ;

        public double fCurSucceedRate
        {
            get
            {
                return this.mfCurSucceedRate;
            }
            set
            {
                this.mfCurSucceedRate=value;
                base["fCurSucceedRate"]=value;
            }
        }

        /// <summary>
        /// cOppName, cCusAbbName and cOppCode are stored next to OppID but are not derived from it
        /// here.
        /// </summary>
        private string mcOppName ;

        public string cOppName
        {
            get
            {
                return this.mcOppName;
            }
            set
            {
                this.mcOppName=value;
                base["cOppName"]=value;
            }
        }

        private string mcCusAbbName ;

        public string cCusAbbName
        {
            get
            {
                return this.mcCusAbbName;
            }
            set
            {
                this.mcCusAbbName=value;
                base["cCusAbbName"]=value;
            }
        }

        private string mcOppCode ;

        public string cOppCode
        {
            get
            {
                return this.mcOppCode;
            }
            set
            {
                this.mcOppCode=value;
                base["cOppCode"]=value;
            }
        }

        /// <summary>
        /// fDays, fIntendDays and fFactDays are separate doubles; none of them is computed from the
        /// date strings or from the others.
        /// </summary>
        private double mfDays ;

        public double fDays
        {
            get
            {
                return this.mfDays;
            }
            set
            {
                this.mfDays=value;
                base["fDays"]=value;
            }
        }

        private string mcSalPhaseName ;

        public string cSalPhaseName
        {
            get
            {
                return this.mcSalPhaseName;
            }
            set
            {
                this.mcSalPhaseName=value;
                base["cSalPhaseName"]=value;
            }
        }

        /// <summary>
        /// Typed as string, not int, so the value is held as text and compares as text: under
        /// ordinal string comparison "10" orders before "9".
        /// </summary>
        private string miSalPhaseSeq ;

        public string iSalPhaseSeq
        {
            get
            {
                return this.miSalPhaseSeq;
            }
            set
            {
                this.miSalPhaseSeq=value;
                base["iSalPhaseSeq"]=value;
            }
        }

        private string mcSalModeName ;

        public string cSalModeName
        {
            get
            {
                return this.mcSalModeName;
            }
            set
            {
                this.mcSalModeName=value;
                base["cSalModeName"]=value;
            }
        }

        private string mcSalModeCode ;

        public string cSalModeCode
        {
            get
            {
                return this.mcSalModeCode;
            }
            set
            {
                this.mcSalModeCode=value;
                base["cSalModeCode"]=value;
            }
        }

        /// <summary>
        /// cSalesState is a string while bcSalesStateID is an int; the two are set independently.
        /// </summary>
        private string mcSalesState ;

        public string cSalesState
        {
            get
            {
                return this.mcSalesState;
            }
            set
            {
                this.mcSalesState=value;
                base["cSalesState"]=value;
            }
        }

        /// <summary>
        /// cReasonCode and cAReasonCode are separate codes next to cReasonSummary; no setter fills
        /// the summary from either code.
        /// </summary>
        private string mcReasonCode ;

        public string cReasonCode
        {
            get
            {
                return this.mcReasonCode;
            }
            set
            {
                this.mcReasonCode=value;
                base["cReasonCode"]=value;
            }
        }

        private string mcAReasonCode ;

        public string cAReasonCode
        {
            get
            {
                return this.mcAReasonCode;
            }
            set
            {
                this.mcAReasonCode=value;
                base["cAReasonCode"]=value;
            }
        }

        private string mcReasonSummary ;

        public string cReasonSummary
        {
            get
            {
                return this.mcReasonSummary;
            }
            set
            {
                this.mcReasonSummary=value;
                base["cReasonSummary"]=value;
            }
        }

        private string mOID ;

        public string OID
        {
            get
            {
                return this.mOID;
            }
            set
            {
                this.mOID=value;
                base["OID"]=value;
            }
        }

        /// <summary>
        /// iCourseSeq is an int, unlike the string iSalPhaseSeq, so here 9 orders before 10
        /// numerically.
        /// </summary>
        private int miCourseSeq ;

        public int iCourseSeq
        {
            get
            {
                return this.miCourseSeq;
            }
            set
            {
                this.miCourseSeq=value;
                base["iCourseSeq"]=value;
            }
        }

        /// <summary>
        /// SalesModeID and SalesPhaseID are separate from CurSalModeID and CurSalPhaseID; setting
        /// one pair leaves the other unchanged.
        /// </summary>
        private string mSalesModeID ;

        public string SalesModeID
        {
            get
            {
                return this.mSalesModeID;
            }
            set
            {
                this.mSalesModeID=value;
                base["SalesModeID"]=value;
            }
        }

        private string mSalesPhaseID ;

        public string SalesPhaseID
        {
            get
            {
                return this.mSalesPhaseID;
            }
            set
            {
                this.mSalesPhaseID=value;
                base["SalesPhaseID"]=value;
            }
        }

        /// <summary>
        /// Unlike mCourseExpense, this getter returns the stored decimal without rounding.
        /// </summary>
        private decimal mmIntendSaleroom ;

        public decimal mIntendSaleroom
        {
            get
            {
                return this.mmIntendSaleroom;
            }
            set
            {
                this.mmIntendSaleroom=value;
                base["mIntendSaleroom"]=value;
            }
        }

        /// <summary>
        /// Also returned unrounded and kept independent of mIntendSaleroom; no conversion between
        /// the two is done here.
        /// </summary>
        private decimal mmIntendNatSaleroom ;

        public decimal mIntendNatSaleroom
        {
            get
            {
                return this.mmIntendNatSaleroom;
            }
            set
            {
                this.mmIntendNatSaleroom=value;
                base["mIntendNatSaleroom"]=value;
            }
        }

        /// <summary>
        /// fSucceedRate and fCurSucceedRate are separate doubles; neither setter updates the other.
        /// </summary>
        private double mfSucceedRate ;

        public double fSucceedRate
        {
            get
            {
                return this.mfSucceedRate;
            }
            set
            {
                this.mfSucceedRate=value;
                base["fSucceedRate"]=value;
            }
        }

        private string mOppID ;

        public string OppID
        {
            get
            {
                return this.mOppID;
            }
            set
            {
                this.mOppID=value;
                base["OppID"]=value;
            }
        }

        private double mfIntendDays ;

        public double fIntendDays
        {
            get
            {
                return this.mfIntendDays;
            }
            set
            {
                this.mfIntendDays=value;
                base["fIntendDays"]=value;
            }
        }

        /// <summary>
        /// Dates in this record are held as strings, so nothing is parsed or format-checked on set,
        /// and an empty or unparseable string is stored as is.
        /// </summary>
        private string mdStartDate ;

        public string dStartDate
        {
            get
            {
                return this.mdStartDate;
            }
            set
            {
                this.mdStartDate=value;
                base["dStartDate"]=value;
            }
        }

        private string mdEndDate ;

        public string dEndDate
        {
            get
            {
                return this.mdEndDate;
            }
            set
            {
                this.mdEndDate=value;
                base["dEndDate"]=value;
            }
        }

        private double mfFactDays ;

        public double fFactDays
        {
            get
            {
                return this.mfFactDays;
            }
            set
            {
                this.mfFactDays=value;
                base["fFactDays"]=value;
            }
        }

        private string mcCourseSummary ;

        public string cCourseSummary
        {
            get
            {
                return this.mcCourseSummary;
            }
            set
            {
                this.mcCourseSummary=value;
                base["cCourseSummary"]=value;
            }
        }

        private string mcRevisor ;

        public string cRevisor
        {
            get
            {
                return this.mcRevisor;
            }
            set
            {
                this.mcRevisor=value;
                base["cRevisor"]=value;
            }
        }

        /// <summary>
        /// dModifyDate is a string here, unlike the DateTime property of the same name in the other
        /// records, and Clone copies it as a string.
        /// </summary>
        private string mdModifyDate ;

        public string dModifyDate
        {
            get
            {
                return this.mdModifyDate;
            }
            set
            {
                this.mdModifyDate=value;
                base["dModifyDate"]=value;
            }
        }

        /// <summary>
        /// cReporter and cRevisor are plain strings set by callers; nothing here stamps them.
        /// </summary>
        private string mcReporter ;

        public string cReporter
        {
            get
            {
                return this.mcReporter;
            }
            set
            {
                this.mcReporter=value;
                base["cReporter"]=value;
            }
        }

        /// <summary>
        /// Before any set this reads 0, which the class cannot tell apart from an explicitly set 0.
        /// </summary>
        private int mbcSalesStateID ;

        public int bcSalesStateID
        {
            get
            {
                return this.mbcSalesStateID;
            }
            set
            {
                this.mbcSalesStateID=value;
                base["bcSalesStateID"]=value;
            }
        }

        /// <summary>
        /// Another date held as a string; it is not compared with dStartDate or dEndDate here.
        /// </summary>
        private string mdFinalDate ;

        public string dFinalDate
        {
            get
            {
                return this.mdFinalDate;
            }
            set
            {
                this.mdFinalDate=value;
                base["dFinalDate"]=value;
            }
        }

        private string mOppCompID ;

        public string OppCompID
        {
            get
            {
                return this.mOppCompID;
            }
            set
            {
                this.mOppCompID=value;
                base["OppCompID"]=value;
            }
        }

        /// <summary>
        /// Reaches the field without the this. prefix, which has the same effect; Clone copies it
        /// by value.
        /// </summary>
        private int miOppCourseID ;

        public int iOppCourseID
        {
            get
            {
                return miOppCourseID;
            }
            set
            {
                miOppCourseID = value;
                base["iOppCourseID"] = value;
            }
        }
        
        /// <summary>
        /// This byte array is the one reference field that Clone copies into a new array instead of
        /// sharing.
        /// </summary>
        private Byte[] mufts ;

        public Byte[] ufts
        {
            get
            {
                return this.mufts;
            }
            set
            {
                this.mufts=value;
                base["ufts"]=value;
            }
        }
        #endregion

        /// <summary>
        /// 克隆
        /// </summary>
        /// <returns></returns>
        public object Clone()
        {
            // The copy is a fresh instance whose fields are filled directly, bypassing the
            // setters, so none of these assignments write into the clone's base indexer.
            OpptCourseDetailViewData clone = null;
            if (this != null) clone = new OpptCourseDetailViewData();
            // Value-type fields (ints, doubles and decimals) are copied by assignment, so the
            // clone gets its own values.
            clone.mbcSalesStateID = this.mbcSalesStateID;
            // String.Clone returns the same string instance, so the clone shares each string with
            // the original. The null check is needed because calling Clone on a null string would
            // throw NullReferenceException.
            clone.mcAbortedReason = (String)(this.mcAbortedReason == null ? null : this.mcAbortedReason.Clone());
            clone.mcAReasonCode = (String)(this.mcAReasonCode == null ? null : this.mcAReasonCode.Clone());
            clone.mcCompetitorName = (String)(this.mcCompetitorName == null ? null : this.mcCompetitorName.Clone());
            clone.mcCourseFlag = (String)(this.mcCourseFlag == null ? null : this.mcCourseFlag.Clone());
            clone.mcCourseSummary = (String)(this.mcCourseSummary == null ? null : this.mcCourseSummary.Clone());
            clone.mcCurSalModeName = (String)(this.mcCurSalModeName == null ? null : this.mcCurSalModeName.Clone());
            clone.mcCurSalPhaseName = (String)(this.mcCurSalPhaseName == null ? null : this.mcCurSalPhaseName.Clone());
            clone.mcCusAbbName = (String)(this.mcCusAbbName == null ? null : this.mcCusAbbName.Clone());
            clone.mcOppCode = (String)(this.mcOppCode == null ? null : this.mcOppCode.Clone());
            clone.mcOppName = (String)(this.mcOppName == null ? null : this.mcOppName.Clone());
            clone.mcReasonCode = (String)(this.mcReasonCode == null ? null : this.mcReasonCode.Clone());
            clone.mcReasonSummary = (String)(this.mcReasonSummary == null ? null : this.mcReasonSummary.Clone());
            clone.mcReporter = (String)(this.mcReporter == null ? null : this.mcReporter.Clone());
            clone.mcRevisor = (String)(this.mcRevisor == null ? null : this.mcRevisor.Clone());
            clone.mcSalesState = (String)(this.mcSalesState == null ? null : this.mcSalesState.Clone());
            clone.mcSalModeCode = (String)(this.mcSalModeCode == null ? null : this.mcSalModeCode.Clone());
            clone.mcSalModeName = (String)(this.mcSalModeName == null ? null : this.mcSalModeName.Clone());
            clone.mcSalPhaseName = (String)(this.mcSalPhaseName == null ? null : this.mcSalPhaseName.Clone());
            clone.mcSucceedReason = (String)(this.mcSucceedReason == null ? null : this.mcSucceedReason.Clone());
            clone.mCurSalModeID = (String)(this.mCurSalModeID == null ? null : this.mCurSalModeID.Clone());
            clone.mCurSalPhaseID = (String)(this.mCurSalPhaseID == null ? null : this.mCurSalPhaseID.Clone());
            // The four date strings are copied as text, so the clone holds the same unparsed
            // values, nulls included.
            clone.mdEndDate = (String)(this.mdEndDate == null ? null : this.mdEndDate.Clone());
            clone.mdFinalDate = (String)(this.mdFinalDate == null ? null : this.mdFinalDate.Clone());
            clone.mdModifyDate = (String)(this.mdModifyDate == null ? null : this.mdModifyDate.Clone());
            clone.mdStartDate = (String)(this.mdStartDate == null ? null : this.mdStartDate.Clone());
            clone.mfCurSucceedRate = this.mfCurSucceedRate;
            clone.mfDays = this.mfDays;
            clone.mfFactDays = this.mfFactDays;
            clone.mfIntendDays = this.mfIntendDays;
            clone.mfSucceedRate = this.mfSucceedRate;
            clone.miCourseActCount = this.miCourseActCount;
            clone.miCourseSeq = this.miCourseSeq;
            clone.miOppCourseID = this.miOppCourseID;
            // miSalPhaseSeq is a string but is assigned directly instead of through the
            // null-checked Clone; for a string the result is the same shared reference.
            clone.miSalPhaseSeq = this.miSalPhaseSeq;
            clone.mmCourseExpense = this.mmCourseExpense;
            clone.mmIntendNatSaleroom = this.mmIntendNatSaleroom;
            clone.mmIntendSaleroom = this.mmIntendSaleroom;
            // Identifier strings are shared with the original, so the clone carries the same OID
            // and OppID and gets no new identity values.
            clone.mOID = (String)(this.mOID == null ? null : this.mOID.Clone());
            clone.mOppID = (String)(this.mOppID == null ? null : this.mOppID.Clone());
            clone.mOppCompID = (String)(this.mOppCompID == null ? null : this.mOppCompID.Clone());
            clone.mSalesModeID = (String)(this.mSalesModeID == null ? null : this.mSalesModeID.Clone());
            clone.mSalesPhaseID = (String)(this.mSalesPhaseID == null ? null : this.mSalesPhaseID.Clone());
            // The null test reads the ufts property, which returns mufts, so it checks the same
            // field. A non-null array is copied into a new array with the same bytes, so later
            // byte changes on either object don't reach the other.
            clone.mufts = (Byte[])(this.ufts == null ? null : this.mufts.Clone());
            // The result is typed as object, as ICloneable requires, so a caller needs a cast to
            // OpptCourseDetailViewData.
            return clone;
        }
    
    }
}
#pragma warning restore 1591

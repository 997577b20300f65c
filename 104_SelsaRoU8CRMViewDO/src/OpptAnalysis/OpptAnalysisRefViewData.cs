/*
 * Holds plain values, namely two DateTimes, several code strings, two double bounds and a
 * DateRange string, as properties over private fields, and declares two enums alongside them.
 * Unlike the other view data classes, none of these setters writes to the EntityObject base
 * indexer, so the values exist only in the fields. No property checks that DDateFr comes before
 * DDateTo or that the two amount bounds are in order.
 */
#pragma warning disable 1591

namespace SelsaRo.U8.CRM.ViewDO.OpptAnalysis {
    using System;
    
    
    /// <summary>
    ///OpptAnalysisRefViewData 的摘要说明
    ///</summary>
    [Serializable()]
    public class OpptAnalysisRefViewData : SelsaRo.U8.CRM.Framework.Entity.EntityObject {
        
        /// <summary>
        /// Fields start at DateTime.MinValue, null or 0.0, since the empty constructor sets
        /// nothing.
        /// </summary>
        private System.DateTime dDateTo;
        
        private string cDepCode;
        
        private string cPersonCode;
        
        private string cInvCCode;
        
        private string cInvCode;
        
        private string cSaleModeCode;
        
        /// <summary>
        /// The amount bounds are doubles rather than decimals, so a value such as 0.1 is stored as
        /// a binary approximation.
        /// </summary>
        private double mIntendNatSaleroomFr;
        
        private double mIntendNatSaleroomTo;

        /// <summary>
        /// DateRange is a free string; nothing here converts it to or from the eDateRange enum.
        /// </summary>
        private string dateRange;

        private System.DateTime dDateFr;
        
        public OpptAnalysisRefViewData() {
        }
        
        public System.DateTime DDateTo {
            get {
                return this.dDateTo;
            }
            set {
                this.dDateTo = value;
            }
        }
        
        public string CDepCode {
            get {
                return this.cDepCode;
            }
            set {
                this.cDepCode = value;
            }
        }
        
        public string CPersonCode {
            get {
                return this.cPersonCode;
            }
            set {
                this.cPersonCode = value;
            }
        }
        
        public string CInvCCode {
            get {
                return this.cInvCCode;
            }
            set {
                this.cInvCCode = value;
            }
        }
        
        public string CInvCode {
            get {
                return this.cInvCode;
            }
            set {
                this.cInvCode = value;
            }
        }
        
        public string CSaleModeCode {
            get {
                return this.cSaleModeCode;
            }
            set {
                this.cSaleModeCode = value;
            }
        }
        
        public double MIntendNatSaleroomFr {
            get {
                return this.mIntendNatSaleroomFr;
            }
            set {
                this.mIntendNatSaleroomFr = value;
            }
        }
        
        public double MIntendNatSaleroomTo {
            get {
                return this.mIntendNatSaleroomTo;
            }
            set {
                this.mIntendNatSaleroomTo = value;
            }
        }

        public string DateRange
        {
            get
            {
                return  this.dateRange;
            }
            set
            {
                this.dateRange=value;
            }
        }
        /// <summary>
        /// 数据库数据类型
        /// </summary>
        public enum eDataType
        {
            /// <summary>
            /// Members take the default values 0 through 12 in declaration order, so inserting a
            /// member shifts the value of every later one.
            /// </summary>
            stringtype,
            bytetype,
            booltype,
            decimaltype,
            datetimetype,
            doubletype,
            shorttype,
            inttype,
            longtype,
            floattype,
            ushorttype,
            uinttype,
            ulongtype
        }

        public enum eDateRange
        {
          /// <summary>
          /// Explicit values start at 1, so default(eDateRange), which is 0, matches no named
          /// member.
          /// </summary>
          month = 1,
          quarter = 2,
          day = 3
        }

        public System.DateTime DDateFr
        {
            get
            {
                return dDateFr;
            }
            set
            {
                dDateFr = value;
            }
        }
    }
}
#pragma warning restore 1591

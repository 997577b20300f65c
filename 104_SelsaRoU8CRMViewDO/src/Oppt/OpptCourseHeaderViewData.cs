/*
 * Holds the header values of an opportunity course view as a serializable EntityObject. Each
 * property keeps its value in a private field, and its setter also writes the same value into the
 * base indexer under the property's own name. Getters read only the private fields, so a value
 * placed in the indexer by other means is not seen through these properties. The three money
 * amounts are returned through Communal.Round with 2 as the precision, while the setter hands the
 * unrounded value to both the field and the indexer. Text fields such as cCusAbbName and
 * cOppStateName are stored apart from the code and ID fields, and no code here keeps them in step.
 */
using System;
namespace SelsaRo.U8.CRM.ViewDO.Oppt
{
	/// <summary>
	/// The attribute makes the type usable by field-based runtime serialization, so what gets
	/// stored is the private fields, including the raw money amounts rather than the values their
	/// getters return.
	/// </summary>
	[System.Serializable]
	public class OpptCourseHeaderViewData: SelsaRo.U8.CRM.Framework.Entity.EntityObject
	{
		private string mcDateSpan;
		private string mcCurOppStatus;
		private string mcMainInvs;
		/// <summary>
		/// Stored exactly as assigned; only the mLatestQuoteprice getter applies Communal.Round.
		/// </summary>
		private decimal mmLatestQuoteprice;
		private string mcCusAbbName;
		private string mcOppStateName;
		private string mcSalModeName;
		private string mcSalPhaseName;
		private string mcOppGradeName;
		private string mcOppSourceName;
		private string mcOppPrincipalName;
		private string mcDepName;
		/// <summary>
		/// MulDiv and iDec are only stored and indexed; the money getters below pass the literal 2
		/// to Communal.Round and do not read iDec.
		/// </summary>
		private bool mMulDiv;
		private int miDec;
		 /// <summary>
		 /// OID is a string while ID below is an int; both are assigned independently and nothing
		 /// here derives one from the other.
		 /// </summary>
		 private string m_OID;
		 private int mID;
		 private int mVT_ID;
		 private string mSourceID;
		 private string mcOppCode;
		 private string mcCusCode;
		 private string mcOppName;
		 /// <summary>
		 /// bcOppState, bcOppGrade and bcOppSource are int codes; their text counterparts
		 /// cOppStateName, cOppGradeName and cOppSourceName must be set separately by the caller.
		 /// </summary>
		 private int mbcOppState;
		 /// <summary>
		 /// DateTime fields default to DateTime.MinValue until assigned, so an unset date reads
		 /// back as that value rather than as null.
		 /// </summary>
		 private System.DateTime mdPreStartDate;
		 private System.DateTime mdPreEndDate;
		 private string mSalesModeID;
		 private string mSalesPhaseID;
		 /// <summary>
		 /// Held as double, not decimal, so this value and fExchRate use binary floating point
		 /// while the amounts use decimal.
		 /// </summary>
		 private double mfSucceedRate;
		 private string mcExchName;
		 private double mfExchRate;
		 /// <summary>
		 /// Both amounts are stored unrounded; rounding happens only in their getters.
		 /// </summary>
		 private decimal mmIntendSaleroom;
		 private decimal mmIntendNatSaleroom;
		 private int mbcOppGrade;
		 private int mbcOppSource;
		 private string mcOppPrincipal;
		 private string mcDepCode;
		 private string mcCreator;
		 private System.DateTime mdCreatDate;
		 private string mcRevisor;
		 private string mcOppMemo;
		 private string mcDefine1;
		 private string mcDefine2;
		 private string mcDefine3;
		 /// <summary>
		 /// cDefine4 and cDefine6 hold DateTime, cDefine5 and cDefine15 int, cDefine7 and cDefine16
		 /// double, and the remaining cDefine fields are strings, so the indexer receives boxed
		 /// values of these types under the cDefine names.
		 /// </summary>
		 private System.DateTime mcDefine4;
		 private int mcDefine5;
		 private System.DateTime mcDefine6;
		 private double mcDefine7;
		 private string mcDefine8;
		 private string mcDefine9;
		 private string mcDefine10;
		 private string mcDefine11;
		 private string mcDefine12;
		 private string mcDefine13;
		 private string mcDefine14;
		 private int mcDefine15;
		 private double mcDefine16;
		 /// <summary>
		 /// Held as a string here, while the course reference and evaluation views keep ufts as a
		 /// byte array.
		 /// </summary>
		 private string mufts;
        #region 属性
        /// <summary>
        /// Each setter in this region assigns the field first and then the indexer entry with the
        /// identical name, so both hold the same value after a set; the getter returns the field
        /// only.
        /// </summary>
        public   string   cDateSpan
        {
			get { return mcDateSpan; }
			set {
				mcDateSpan = value;
				this["cDateSpan"]=value;
			}
        }
        public   string   cCurOppStatus
        {
			get { return mcCurOppStatus; }
			set {
				mcCurOppStatus = value;
				this["cCurOppStatus"]=value;
			}
        }
        public   string   cMainInvs
        {
			get { return mcMainInvs; }
			set {
				mcMainInvs = value;
				this["cMainInvs"]=value;
			}
        }
        /// <summary>
        /// Example: assigning 12.345 leaves 12.345 in both the field and the indexer, while reading
        /// this property returns Communal.Round(12.345, 2).
        /// </summary>
        public   decimal   mLatestQuoteprice
        {
			// Rounding is applied on every read instead of at assignment, so the stored value
			// keeps its full precision.
			get { return SelsaRo.U8.CRM.Common.Communal.Round(mmLatestQuoteprice,2); }
			set {
				mmLatestQuoteprice = value;
				this["mLatestQuoteprice"]=value;
			}
        }
        public   string   cCusAbbName
        {
			get { return mcCusAbbName; }
			set {
				mcCusAbbName = value;
				this["cCusAbbName"]=value;
			}
        }
        public   string   cOppStateName
        {
			get { return mcOppStateName; }
			set {
				mcOppStateName = value;
				this["cOppStateName"]=value;
			}
        }
        public   string   cSalModeName
        {
			get { return mcSalModeName; }
			set {
				mcSalModeName = value;
				this["cSalModeName"]=value;
			}
        }
        public   string   cSalPhaseName
        {
			get { return mcSalPhaseName; }
			set {
				mcSalPhaseName = value;
				this["cSalPhaseName"]=value;
			}
        }
        public   string   cOppGradeName
        {
			get { return mcOppGradeName; }
			set {
				mcOppGradeName = value;
				this["cOppGradeName"]=value;
			}
        }
        public   string   cOppSourceName
        {
			get { return mcOppSourceName; }
			set {
				mcOppSourceName = value;
				this["cOppSourceName"]=value;
			}
        }
        public   string   cOppPrincipalName
        {
			get { return mcOppPrincipalName; }
			set {
				mcOppPrincipalName = value;
				this["cOppPrincipalName"]=value;
			}
        }
        public   string   cDepName
        {
			get { return mcDepName; }
			set {
				mcDepName = value;
				this["cDepName"]=value;
			}
        }
        /// <summary>
        /// Nothing in this class branches on this flag; it is only stored and indexed.
        /// </summary>
        public   bool   MulDiv
        {
			get { return mMulDiv; }
			set {
				mMulDiv = value;
				this["MulDiv"]=value;
			}
        }
        /// <summary>
        /// Not consulted by the rounding getters, which always pass a fixed 2.
        /// </summary>
        public   int   iDec
        {
			get { return miDec; }
			set {
				miDec = value;
				this["iDec"]=value;
			}
        }
        public string OID
        {
			get { return m_OID; }
			set {
				m_OID = value;
				this["OID"]=value;
			}
        }
        public int ID
        {
			get { return mID; }
			set {
				mID = value;
				this["ID"]=value;
			}
        }
        public int VT_ID
        {
			get { return mVT_ID; }
			set {
				mVT_ID = value;
				this["VT_ID"]=value;
			}
        }
        public string SourceID
        {
			get { return mSourceID; }
			set {
				mSourceID = value;
				this["SourceID"]=value;
			}
        }
        public string cOppCode
        {
			get { return mcOppCode; }
			set {
				mcOppCode = value;
				this["cOppCode"]=value;
			}
        }
        public string cCusCode
        {
			get { return mcCusCode; }
			set {
				mcCusCode = value;
				this["cCusCode"]=value;
			}
        }
        public string cOppName
        {
			get { return mcOppName; }
			set {
				mcOppName = value;
				this["cOppName"]=value;
			}
        }
        /// <summary>
        /// Setting the int code does not update cOppStateName.
        /// </summary>
        public int bcOppState
        {
			get { return mbcOppState; }
			set {
				mbcOppState = value;
				this["bcOppState"]=value;
			}
        }
        /// <summary>
        /// dPreStartDate and dPreEndDate are set independently; no check keeps the start before the
        /// end.
        /// </summary>
        public System.DateTime dPreStartDate
        {
			get { return mdPreStartDate; }
			set {
				mdPreStartDate = value;
				this["dPreStartDate"]=value;
			}
        }
        public System.DateTime dPreEndDate
        {
			get { return mdPreEndDate; }
			set {
				mdPreEndDate = value;
				this["dPreEndDate"]=value;
			}
        }
        public string SalesModeID
        {
			get { return mSalesModeID; }
			set {
				mSalesModeID = value;
				this["SalesModeID"]=value;
			}
        }
        public string SalesPhaseID
        {
			get { return mSalesPhaseID; }
			set {
				mSalesPhaseID = value;
				this["SalesPhaseID"]=value;
			}
        }
        /// <summary>
        /// No range is enforced, so any double the caller passes is stored and indexed as is.
        /// </summary>
        public double fSucceedRate
        {
			get { return mfSucceedRate; }
			set {
				mfSucceedRate = value;
				this["fSucceedRate"]=value;
			}
        }
        public string cExchName
        {
			get { return mcExchName; }
			set {
				mcExchName = value;
				this["cExchName"]=value;
			}
        }
        /// <summary>
        /// The rate is stored as given; the class does not compute mIntendNatSaleroom from
        /// mIntendSaleroom with it.
        /// </summary>
        public double fExchRate
        {
			get { return mfExchRate; }
			set {
				mfExchRate = value;
				this["fExchRate"]=value;
			}
        }
        /// <summary>
        /// Follows the mLatestQuoteprice pattern: the raw value is stored and indexed, and
        /// Communal.Round with 2 is applied on read.
        /// </summary>
        public decimal mIntendSaleroom
        {
			get { return SelsaRo.U8.CRM.Common.Communal.Round(mmIntendSaleroom,2); }
			set {
				mmIntendSaleroom = value;
				this["mIntendSaleroom"]=value;
			}
        }
        /// <summary>
        /// Set independently of mIntendSaleroom and fExchRate; no derivation links the two amounts
        /// here.
        /// </summary>
        public decimal mIntendNatSaleroom
        {
			get { return SelsaRo.U8.CRM.Common.Communal.Round(mmIntendNatSaleroom,2); }
			set {
				mmIntendNatSaleroom = value;
				this["mIntendNatSaleroom"]=value;
			}
        }
        public int bcOppGrade
        {
			get { return mbcOppGrade; }
			set {
				mbcOppGrade = value;
				this["bcOppGrade"]=value;
			}
        }
        public int bcOppSource
        {
			get { return mbcOppSource; }
			set {
				mbcOppSource = value;
				this["bcOppSource"]=value;
			}
        }
        public string cOppPrincipal
        {
			get { return mcOppPrincipal; }
			set {
				mcOppPrincipal = value;
				this["cOppPrincipal"]=value;
			}
        }
        public string cDepCode
        {
			get { return mcDepCode; }
			set {
				mcDepCode = value;
				this["cDepCode"]=value;
			}
        }
        public string cCreator
        {
			get { return mcCreator; }
			set {
				mcCreator = value;
				this["cCreator"]=value;
			}
        }
        /// <summary>
        /// Reads as DateTime.MinValue if the caller never assigns it.
        /// </summary>
        public System.DateTime dCreatDate
        {
			get { return mdCreatDate; }
			set {
				mdCreatDate = value;
				this["dCreatDate"]=value;
			}
        }
        public string cRevisor
        {
			get { return mcRevisor; }
			set {
				mcRevisor = value;
				this["cRevisor"]=value;
			}
        }
        public string cOppMemo
        {
			get { return mcOppMemo; }
			set {
				mcOppMemo = value;
				this["cOppMemo"]=value;
			}
        }
        public string cDefine1
        {
			get { return mcDefine1; }
			set {
				mcDefine1 = value;
				this["cDefine1"]=value;
			}
        }
        public string cDefine2
        {
			get { return mcDefine2; }
			set {
				mcDefine2 = value;
				this["cDefine2"]=value;
			}
        }
        public string cDefine3
        {
			get { return mcDefine3; }
			set {
				mcDefine3 = value;
				this["cDefine3"]=value;
			}
        }
        /// <summary>
        /// Typed DateTime although most cDefine properties are strings, so the indexer entry is a
        /// boxed DateTime.
        /// </summary>
        public System.DateTime cDefine4
        {
			get { return mcDefine4; }
			set {
				mcDefine4 = value;
				this["cDefine4"]=value;
			}
        }
        /// <summary>
        /// An int, so an unset value reads as 0 rather than empty.
        /// </summary>
        public int cDefine5
        {
			get { return mcDefine5; }
			set {
				mcDefine5 = value;
				this["cDefine5"]=value;
			}
        }
        public System.DateTime cDefine6
        {
			get { return mcDefine6; }
			set {
				mcDefine6 = value;
				this["cDefine6"]=value;
			}
        }
        /// <summary>
        /// A double; an unset value reads as 0.
        /// </summary>
        public double cDefine7
        {
			get { return mcDefine7; }
			set {
				mcDefine7 = value;
				this["cDefine7"]=value;
			}
        }
        public string cDefine8
        {
			get { return mcDefine8; }
			set {
				mcDefine8 = value;
				this["cDefine8"]=value;
			}
        }
        public string cDefine9
        {
			get { return mcDefine9; }
			set {
				mcDefine9 = value;
				this["cDefine9"]=value;
			}
        }
        public string cDefine10
        {
			get { return mcDefine10; }
			set {
				mcDefine10 = value;
				this["cDefine10"]=value;
			}
        }
        public string cDefine11
        {
			get { return mcDefine11; }
			set {
				mcDefine11 = value;
				this["cDefine11"]=value;
			}
        }
        public string cDefine12
        {
			get { return mcDefine12; }
			set {
				mcDefine12 = value;
				this["cDefine12"]=value;
			}
        }
        public string cDefine13
        {
			get { return mcDefine13; }
			set {
				mcDefine13 = value;
				this["cDefine13"]=value;
			}
        }
        public string cDefine14
        {
			get { return mcDefine14; }
			set {
				mcDefine14 = value;
				this["cDefine14"]=value;
			}
        }
        /// <summary>
        /// An int like cDefine5; unset reads as 0.
        /// </summary>
        public int cDefine15
        {
			get { return mcDefine15; }
			set {
				mcDefine15 = value;
				this["cDefine15"]=value;
			}
        }
        /// <summary>
        /// A double like cDefine7; unset reads as 0.
        /// </summary>
        public double cDefine16
        {
			get { return mcDefine16; }
			set {
				mcDefine16 = value;
				this["cDefine16"]=value;
			}
        }
        /// <summary>
        /// Plain string pass-through with the usual field-and-indexer setter.
        /// </summary>
        public string ufts
        {
			get { return mufts; }
			set {
				mufts = value;
				this["ufts"]=value;
			}
        }
        #endregion
	}
}

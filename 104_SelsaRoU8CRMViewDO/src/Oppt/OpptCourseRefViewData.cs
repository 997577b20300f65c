/*
 * Holds one course reference row as a serializable EntityObject, where each setter writes both its
 * private field and the base indexer entry of the same name and each getter returns the field
 * unchanged. Unlike the header view, its mIntendSaleroom and mIntendNatSaleroom getters return the
 * stored decimals with no call to Communal.Round. The row refers outward through iOppCourseID,
 * OppID and OppCompID and carries an iCourseSeq value, but nothing here checks or fills those
 * links.
 */
using System;
namespace SelsaRo.U8.CRM.ViewDO.Oppt
{
	[System.Serializable]
	public class OpptCourseRefViewData: SelsaRo.U8.CRM.Framework.Entity.EntityObject
	{
		private string mcSalModeName;
		private string mcSalPhaseName;
		 /// <summary>
		 /// OID is a string key; iOppCourseID is an int and OppID a string, so the row carries both
		 /// numeric and text references.
		 /// </summary>
		 private string mOID;
		 private int miOppCourseID;
		 /// <summary>
		 /// Not kept unique or consecutive here; ordering rows by it is left to callers.
		 /// </summary>
		 private int miCourseSeq;
		 private string mSalesModeID;
		 private string mSalesPhaseID;
		 private decimal mmIntendSaleroom;
		 private decimal mmIntendNatSaleroom;
		 private double mfSucceedRate;
		 private string mOppID;
		 /// <summary>
		 /// fIntendDays and fFactDays are stored values; neither is computed from dStartDate and
		 /// dEndDate.
		 /// </summary>
		 private double mfIntendDays;
		 private System.DateTime mdStartDate;
		 private System.DateTime mdEndDate;
		 private double mfFactDays;
		 private string mcCourseSummary;
		 private string mcRevisor;
		 private System.DateTime mdModifyDate;
		 private string mcReporter;
		 private int mbcSalesStateID;
		 private string mcReasonCode;
		 private string mcAReasonCode;
		 private System.DateTime mdFinalDate;
		 private string mOppCompID;
		 private string mcReasonSummary;
		 /// <summary>
		 /// Kept as a byte array here, not a string as in the header view.
		 /// </summary>
		 private byte[] mufts;
        #region 属性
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
        public string OID
        {
			get { return mOID; }
			set {
				mOID = value;
				this["OID"]=value;
			}
        }
        public int iOppCourseID
        {
			get { return miOppCourseID; }
			set {
				miOppCourseID = value;
				this["iOppCourseID"]=value;
			}
        }
        public int iCourseSeq
        {
			get { return miCourseSeq; }
			set {
				miCourseSeq = value;
				this["iCourseSeq"]=value;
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
        /// Returns the stored decimal as is; the header view's property of the same name routes its
        /// value through Communal.Round on read, this one does not.
        /// </summary>
        public decimal mIntendSaleroom
        {
			get { return mmIntendSaleroom; }
			set {
				mmIntendSaleroom = value;
				this["mIntendSaleroom"]=value;
			}
        }
        /// <summary>
        /// Also unrounded, and set independently of mIntendSaleroom.
        /// </summary>
        public decimal mIntendNatSaleroom
        {
			get { return mmIntendNatSaleroom; }
			set {
				mmIntendNatSaleroom = value;
				this["mIntendNatSaleroom"]=value;
			}
        }
        public double fSucceedRate
        {
			get { return mfSucceedRate; }
			set {
				mfSucceedRate = value;
				this["fSucceedRate"]=value;
			}
        }
        public string OppID
        {
			get { return mOppID; }
			set {
				mOppID = value;
				this["OppID"]=value;
			}
        }
        public double fIntendDays
        {
			get { return mfIntendDays; }
			set {
				mfIntendDays = value;
				this["fIntendDays"]=value;
			}
        }
        /// <summary>
        /// Unset dates read as DateTime.MinValue; no check keeps dStartDate before dEndDate or
        /// dFinalDate.
        /// </summary>
        public System.DateTime dStartDate
        {
			get { return mdStartDate; }
			set {
				mdStartDate = value;
				this["dStartDate"]=value;
			}
        }
        public System.DateTime dEndDate
        {
			get { return mdEndDate; }
			set {
				mdEndDate = value;
				this["dEndDate"]=value;
			}
        }
        public double fFactDays
        {
			get { return mfFactDays; }
			set {
				mfFactDays = value;
				this["fFactDays"]=value;
			}
        }
        public string cCourseSummary
        {
			get { return mcCourseSummary; }
			set {
				mcCourseSummary = value;
				this["cCourseSummary"]=value;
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
        public System.DateTime dModifyDate
        {
			get { return mdModifyDate; }
			set {
				mdModifyDate = value;
				this["dModifyDate"]=value;
			}
        }
        public string cReporter
        {
			get { return mcReporter; }
			set {
				mcReporter = value;
				this["cReporter"]=value;
			}
        }
        /// <summary>
        /// An int code; unset reads as 0.
        /// </summary>
        public int bcSalesStateID
        {
			get { return mbcSalesStateID; }
			set {
				mbcSalesStateID = value;
				this["bcSalesStateID"]=value;
			}
        }
        /// <summary>
        /// cReasonCode and cAReasonCode are separate strings with no link to cReasonSummary.
        /// </summary>
        public string cReasonCode
        {
			get { return mcReasonCode; }
			set {
				mcReasonCode = value;
				this["cReasonCode"]=value;
			}
        }
        public string cAReasonCode
        {
			get { return mcAReasonCode; }
			set {
				mcAReasonCode = value;
				this["cAReasonCode"]=value;
			}
        }
        public System.DateTime dFinalDate
        {
			get { return mdFinalDate; }
			set {
				mdFinalDate = value;
				this["dFinalDate"]=value;
			}
        }
        public string OppCompID
        {
			get { return mOppCompID; }
			set {
				mOppCompID = value;
				this["OppCompID"]=value;
			}
        }
        public string cReasonSummary
        {
			get { return mcReasonSummary; }
			set {
				mcReasonSummary = value;
				this["cReasonSummary"]=value;
			}
        }
        /// <summary>
        /// The getter returns the array held in the field, so edits to its elements bypass this
        /// setter.
        /// </summary>
        public byte[] ufts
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

#pragma warning disable 1591

namespace SelsaRo.U8.CRM.ViewDO.Customer {
	using System;
	using SelsaRo.U8.CRM.Framework.Entity;
	
	
	[Serializable()]
	public class LeadCustomerHeaderViewData : EntityObject { 
	
		private string mOID;
		private int mAutoID;
		private string mcLeadCusCode;
		private string mcLeadCusName;
		private string mcLeadCusAbbName;
		private string mcDCCode;
		private string mcDCCodeName;
		private string mcCCCode;
		private string mcCCName;
		private string mcTradeCCode;
		private string mcTradeCCodeName;
		private string mcPhone;
		private string mcMobilePhone;
		private string mcFax;
		private string mcEmail;
		private string mcAddress;
		private string mcZipcode;
		private string mcCreator;
		private string mcCreatorName;
		private System.DateTime mdCreateDate;
		private string mcModifier;
		private string mcModifierName;
		private System.DateTime mdModifyDate;
		private string mcMemo;
		private byte[] mufts;
		private string mcCustdocTag;
		
		public string OID {
			 get {
				 return this.mOID;
			 }
			 set {
				 this.mOID = value;
				this["OID"] = value;
			 }
		}
		
		public int AutoID {
			 get {
				 return this.mAutoID;
			 }
			 set {
				 this.mAutoID = value;
				this["AutoID"] = value;
			 }
		}
		
		public string cLeadCusCode {
			 get {
				 return this.mcLeadCusCode;
			 }
			 set {
				 this.mcLeadCusCode = value;
				this["cLeadCusCode"] = value;
			 }
		}
		
		public string cLeadCusName {
			 get {
				 return this.mcLeadCusName;
			 }
			 set {
				 this.mcLeadCusName = value;
				this["cLeadCusName"] = value;
			 }
		}
		
		public string cLeadCusAbbName {
			 get {
				 return this.mcLeadCusAbbName;
			 }
			 set {
				 this.mcLeadCusAbbName = value;
				this["cLeadCusAbbName"] = value;
			 }
		}
		
		public string cDCCode {
			 get {
				 return this.mcDCCode;
			 }
			 set {
				 this.mcDCCode = value;
				this["cDCCode"] = value;
			 }
		}
		
		public string cDCName {
			 get {
				 return this.mcDCCodeName;
			 }
			 set {
				 this.mcDCCodeName = value;
				this["cDCName"] = value;
			 }
		}
		
		public string cCCCode {
			 get {
				 return this.mcCCCode;
			 }
			 set {
				 this.mcCCCode = value;
				this["cCCCode"] = value;
			 }
		}
		
		public string cCCName {
			 get {
				 return this.mcCCName;
			 }
			 set {
				 this.mcCCName = value;
				this["cCCName"] = value;
			 }
		}
		
		public string cTradeCCode {
			 get {
				 return this.mcTradeCCode;
			 }
			 set {
				 this.mcTradeCCode = value;
				this["cTradeCCode"] = value;
			 }
		}
		
		public string cTradeCName {
			 get {
				 return this.mcTradeCCodeName;
			 }
			 set {
				 this.mcTradeCCodeName = value;
				this["cTradeCName"] = value;
			 }
		}
		
		public string cPhone {
			 get {
				 return this.mcPhone;
			 }
			 set {
				 this.mcPhone = value;
				this["cPhone"] = value;
			 }
		}
		
		public string cMobilePhone {
			 get {
				 return this.mcMobilePhone;
			 }
			 set {
				 this.mcMobilePhone = value;
				this["cMobilePhone"] = value;
			 }
		}
		
		public string cFax {
			 get {
				 return this.mcFax;
			 }
			 set {
				 this.mcFax = value;
				this["cFax"] = value;
			 }
		}
		
		public string cEmail {
			 get {
				 return this.mcEmail;
			 }
			 set {
				 this.mcEmail = value;
				this["cEmail"] = value;
			 }
		}
		
		public string cAddress {
			 get {
				 return this.mcAddress;
			 }
			 set {
				 this.mcAddress = value;
				this["cAddress"] = value;
			 }
		}
		
		public string cZipcode {
			 get {
				 return this.mcZipcode;
			 }
			 set {
				 this.mcZipcode = value;
				this["cZipcode"] = value;
			 }
		}
		
		public string cCreator {
			 get {
				 return this.mcCreator;
			 }
			 set {
				 this.mcCreator = value;
				this["cCreator"] = value;
			 }
		}
		
		public string cCreatorName {
			 get {
				 return this.mcCreatorName;
			 }
			 set {
				 this.mcCreatorName = value;
				this["cCreatorName"] = value;
			 }
		}
		
		public System.DateTime dCreateDate {
			 get {
				 return this.mdCreateDate;
			 }
			 set {
				 this.mdCreateDate = value;
				this["dCreateDate"] = value;
			 }
		}
		
		public string cModifier {
			 get {
				 return this.mcModifier;
			 }
			 set {
				 this.mcModifier = value;
				this["cModifier"] = value;
			 }
		}
		
		public string cModifierName {
			 get {
				 return this.mcModifierName;
			 }
			 set {
				 this.mcModifierName = value;
				this["cModifierName"] = value;
			 }
		}
		
		public System.DateTime dModifyDate {
			 get {
				 return this.mdModifyDate;
			 }
			 set {
				 this.mdModifyDate = value;
				this["dModifyDate"] = value;
			 }
		}
		
		public string cMemo {
			 get {
				 return this.mcMemo;
			 }
			 set {
				 this.mcMemo = value;
				this["cMemo"] = value;
			 }
		}
		
		public string cCustdocTag {
			 get {
				 return this.mcCustdocTag;
			 }
			 set {
				 this.mcCustdocTag = value;
				this["cCustdocTag"] = value;
			 }
		}
		
		public byte[] ufts {
			 get {
				 return this.mufts;
			 }
			 set {
				 this.mufts = value;
				this["ufts"] = value;
			 }
		}
	}
}
#pragma warning restore 1591

#pragma warning disable 1591

namespace SelsaRo.U8.CRM.ViewDO.Customer {
	using System;
	using SelsaRo.U8.CRM.Framework.Entity;
	
	
	[Serializable()]
	public class LeadCustomerContactRefViewData : EntityObject { 
	
		private string mLeadCusOID;
		private int mLeadCusAutoID;
		private string mcLeadCusCode;
		private string mcLeadCusName;
		private string mcLeadCusAbbName;
		private string mcDCCode;
		private string mcDCCodeName;
		private string mcTradeCCode;
		private string mcTradeCCodeName;
		private string mcPhone;
		private string mcLeadCusMobilePhone;
		private string mcFax;
		private string mcLeadCusEmail;
		private string mcAddress;
		private string mcLeadCusZipcode;
		private string mcLeadCusCreator;
		private string mcLeadCusCreatorName;
		private System.DateTime mdLeadCusCreateDate;
		private string mcModifier;
		private string mcModifierName;
		private System.DateTime mdModifyDate;
		private string mcLeadCusMemo;
		private byte[] mLeadCusUfts;
		private string mcCustdocTag;
		private string mLeadContactOID;
		private int mLeadContactAutoID;
		private string mcLeadCusContactCode;
		private string mcLeadCusContactName;
		private string mcLeadCusAppellation;
		private int mbcSexID;
		private System.DateTime mdBirthday;
		private string mcLeadCusNative;
		private int mbcDutyID;
		private string mcLeadContactMobilePhone;
		private string mcOfficePhone;
		private string mcHomePhone;
		private string mcCall;
		private string mcLeadContactEmail;
		private string mcHomePage;
		private string mcWorkAddress;
		private string mcLeadContactZipcode;
		private int mbcMarriageID;
		private string mcHomeMember;
		private string mcHomeAddress;
		private int mcTasteID;
		private string mcLeadContactMemo;
		private string mcPrincipal;
		private string mcLeadContactCreator;
		private System.DateTime mdLeadContactCreateDate;
		private string mcConDefine1;
		private string mcConDefine2;
		private string mcConDefine3;
		private string mcConDefine4;
		private string mcConDefine5;
		private string mcConDefine6;
		private string mcConDefine7;
		private string mcConDefine8;
		private string mcConDefine9;
		private string mcConDefine10;
		private int mcConDefine11;
		private int mcConDefine12;
		private double mcConDefine13;
		private double mcConDefine14;
		private System.DateTime mcConDefine15;
		private System.DateTime mcConDefine16;
		private byte[] mLeadContactUfts;
		
		public string LeadCusOID {
			 get {
				 return this.mLeadCusOID;
			 }
			 set {
				 this.mLeadCusOID = value;
				this["LeadCusOID"] = value;
			 }
		}
		
		public int LeadCusAutoID {
			 get {
				 return this.mLeadCusAutoID;
			 }
			 set {
				 this.mLeadCusAutoID = value;
				this["LeadCusAutoID"] = value;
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
		
		public string cLeadCusMobilePhone {
			 get {
				 return this.mcLeadCusMobilePhone;
			 }
			 set {
				 this.mcLeadCusMobilePhone = value;
				this["cLeadCusMobilePhone"] = value;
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
		
		public string cLeadCusEmail {
			 get {
				 return this.mcLeadCusEmail;
			 }
			 set {
				 this.mcLeadCusEmail = value;
				this["cLeadCusEmail"] = value;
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
		
		public string cLeadCusZipcode {
			 get {
				 return this.mcLeadCusZipcode;
			 }
			 set {
				 this.mcLeadCusZipcode = value;
				this["cLeadCusZipcode"] = value;
			 }
		}
		
		public string cLeadCusCreator {
			 get {
				 return this.mcLeadCusCreator;
			 }
			 set {
				 this.mcLeadCusCreator = value;
				this["cLeadCusCreator"] = value;
			 }
		}
		
		public string cLeadCusCreatorName {
			 get {
				 return this.mcLeadCusCreatorName;
			 }
			 set {
				 this.mcLeadCusCreatorName = value;
				this["cLeadCusCreatorName"] = value;
			 }
		}
		
		public System.DateTime dLeadCusCreateDate {
			 get {
				 return this.mdLeadCusCreateDate;
			 }
			 set {
				 this.mdLeadCusCreateDate = value;
				this["dLeadCusCreateDate"] = value;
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
		
		public string cLeadCusMemo {
			 get {
				 return this.mcLeadCusMemo;
			 }
			 set {
				 this.mcLeadCusMemo = value;
				this["cLeadCusMemo"] = value;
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
		
		public byte[] LeadCusUfts {
			 get {
				 return this.mLeadCusUfts;
			 }
			 set {
				 this.mLeadCusUfts = value;
				this["LeadCusUfts"] = value;
			 }
		}
		
		public string LeadContactOID {
			 get {
				 return this.mLeadContactOID;
			 }
			 set {
				 this.mLeadContactOID = value;
				this["LeadContactOID"] = value;
			 }
		}
		
		public int LeadContactAutoID {
			 get {
				 return this.mLeadContactAutoID;
			 }
			 set {
				 this.mLeadContactAutoID = value;
				this["LeadContactAutoID"] = value;
			 }
		}
		
		public string cLeadCusContactCode {
			 get {
				 return this.mcLeadCusContactCode;
			 }
			 set {
				 this.mcLeadCusContactCode = value;
				this["cLeadCusContactCode"] = value;
			 }
		}
		
		public string cLeadCusContactName {
			 get {
				 return this.mcLeadCusContactName;
			 }
			 set {
				 this.mcLeadCusContactName = value;
				this["cLeadCusContactName"] = value;
			 }
		}
		
		public string cLeadCusAppellation {
			 get {
				 return this.mcLeadCusAppellation;
			 }
			 set {
				 this.mcLeadCusAppellation = value;
				this["cLeadCusAppellation"] = value;
			 }
		}
		
		public int bcSexID {
			 get {
				 return this.mbcSexID;
			 }
			 set {
				 this.mbcSexID = value;
				this["bcSexID"] = value;
			 }
		}
		
		public System.DateTime dBirthday {
			 get {
				 return this.mdBirthday;
			 }
			 set {
				 this.mdBirthday = value;
				this["dBirthday"] = value;
			 }
		}
		
		public string cLeadCusNative {
			 get {
				 return this.mcLeadCusNative;
			 }
			 set {
				 this.mcLeadCusNative = value;
				this["cLeadCusNative"] = value;
			 }
		}
		
		public int bcDutyID {
			 get {
				 return this.mbcDutyID;
			 }
			 set {
				 this.mbcDutyID = value;
				this["bcDutyID"] = value;
			 }
		}
		
		public string cLeadContactMobilePhone {
			 get {
				 return this.mcLeadContactMobilePhone;
			 }
			 set {
				 this.mcLeadContactMobilePhone = value;
				this["cLeadContactMobilePhone"] = value;
			 }
		}
		
		public string cOfficePhone {
			 get {
				 return this.mcOfficePhone;
			 }
			 set {
				 this.mcOfficePhone = value;
				this["cOfficePhone"] = value;
			 }
		}
		
		public string cHomePhone {
			 get {
				 return this.mcHomePhone;
			 }
			 set {
				 this.mcHomePhone = value;
				this["cHomePhone"] = value;
			 }
		}
		
		public string cCall {
			 get {
				 return this.mcCall;
			 }
			 set {
				 this.mcCall = value;
				this["cCall"] = value;
			 }
		}
		
		public string cLeadContactEmail {
			 get {
				 return this.mcLeadContactEmail;
			 }
			 set {
				 this.mcLeadContactEmail = value;
				this["cLeadContactEmail"] = value;
			 }
		}
		
		public string cHomePage {
			 get {
				 return this.mcHomePage;
			 }
			 set {
				 this.mcHomePage = value;
				this["cHomePage"] = value;
			 }
		}
		
		public string cWorkAddress {
			 get {
				 return this.mcWorkAddress;
			 }
			 set {
				 this.mcWorkAddress = value;
				this["cWorkAddress"] = value;
			 }
		}
		
		public string cLeadContactZipcode {
			 get {
				 return this.mcLeadContactZipcode;
			 }
			 set {
				 this.mcLeadContactZipcode = value;
				this["cLeadContactZipcode"] = value;
			 }
		}
		
		public int bcMarriageID {
			 get {
				 return this.mbcMarriageID;
			 }
			 set {
				 this.mbcMarriageID = value;
				this["bcMarriageID"] = value;
			 }
		}
		
		public string cHomeMember {
			 get {
				 return this.mcHomeMember;
			 }
			 set {
				 this.mcHomeMember = value;
				this["cHomeMember"] = value;
			 }
		}
		
		public string cHomeAddress {
			 get {
				 return this.mcHomeAddress;
			 }
			 set {
				 this.mcHomeAddress = value;
				this["cHomeAddress"] = value;
			 }
		}
		
		public int cTasteID {
			 get {
				 return this.mcTasteID;
			 }
			 set {
				 this.mcTasteID = value;
				this["cTasteID"] = value;
			 }
		}
		
		public string cLeadContactMemo {
			 get {
				 return this.mcLeadContactMemo;
			 }
			 set {
				 this.mcLeadContactMemo = value;
				this["cLeadContactMemo"] = value;
			 }
		}
		
		public string cPrincipal {
			 get {
				 return this.mcPrincipal;
			 }
			 set {
				 this.mcPrincipal = value;
				this["cPrincipal"] = value;
			 }
		}
		
		public string cLeadContactCreator {
			 get {
				 return this.mcLeadContactCreator;
			 }
			 set {
				 this.mcLeadContactCreator = value;
				this["cLeadContactCreator"] = value;
			 }
		}
		
		public System.DateTime dLeadContactCreateDate {
			 get {
				 return this.mdLeadContactCreateDate;
			 }
			 set {
				 this.mdLeadContactCreateDate = value;
				this["dLeadContactCreateDate"] = value;
			 }
		}
		
		public string cConDefine1 {
			 get {
				 return this.mcConDefine1;
			 }
			 set {
				 this.mcConDefine1 = value;
				this["cConDefine1"] = value;
			 }
		}
		
		public string cConDefine2 {
			 get {
				 return this.mcConDefine2;
			 }
			 set {
				 this.mcConDefine2 = value;
				this["cConDefine2"] = value;
			 }
		}
		
		public string cConDefine3 {
			 get {
				 return this.mcConDefine3;
			 }
			 set {
				 this.mcConDefine3 = value;
				this["cConDefine3"] = value;
			 }
		}
		
		public string cConDefine4 {
			 get {
				 return this.mcConDefine4;
			 }
			 set {
				 this.mcConDefine4 = value;
				this["cConDefine4"] = value;
			 }
		}
		
		public string cConDefine5 {
			 get {
				 return this.mcConDefine5;
			 }
			 set {
				 this.mcConDefine5 = value;
				this["cConDefine5"] = value;
			 }
		}
		
		public string cConDefine6 {
			 get {
				 return this.mcConDefine6;
			 }
			 set {
				 this.mcConDefine6 = value;
				this["cConDefine6"] = value;
			 }
		}
		
		public string cConDefine7 {
			 get {
				 return this.mcConDefine7;
			 }
			 set {
				 this.mcConDefine7 = value;
				this["cConDefine7"] = value;
			 }
		}
		
		public string cConDefine8 {
			 get {
				 return this.mcConDefine8;
			 }
			 set {
				 this.mcConDefine8 = value;
				this["cConDefine8"] = value;
			 }
		}
		
		public string cConDefine9 {
			 get {
				 return this.mcConDefine9;
			 }
			 set {
				 this.mcConDefine9 = value;
				this["cConDefine9"] = value;
			 }
		}
		
		public string cConDefine10 {
			 get {
				 return this.mcConDefine10;
			 }
			 set {
				 this.mcConDefine10 = value;
				this["cConDefine10"] = value;
			 }
		}
		
		public int cConDefine11 {
			 get {
				 return this.mcConDefine11;
			 }
			 set {
				 this.mcConDefine11 = value;
				this["cConDefine11"] = value;
			 }
		}
		
		public int cConDefine12 {
			 get {
				 return this.mcConDefine12;
			 }
			 set {
				 this.mcConDefine12 = value;
				this["cConDefine12"] = value;
			 }
		}
		
		public double cConDefine13 {
			 get {
				 return this.mcConDefine13;
			 }
			 set {
				 this.mcConDefine13 = value;
				this["cConDefine13"] = value;
			 }
		}
		
		public double cConDefine14 {
			 get {
				 return this.mcConDefine14;
			 }
			 set {
				 this.mcConDefine14 = value;
				this["cConDefine14"] = value;
			 }
		}
		
		public System.DateTime cConDefine15 {
			 get {
				 return this.mcConDefine15;
			 }
			 set {
				 this.mcConDefine15 = value;
				this["cConDefine15"] = value;
			 }
		}
		
		public System.DateTime cConDefine16 {
			 get {
				 return this.mcConDefine16;
			 }
			 set {
				 this.mcConDefine16 = value;
				this["cConDefine16"] = value;
			 }
		}
		
		public byte[] LeadContactUfts {
			 get {
				 return this.mLeadContactUfts;
			 }
			 set {
				 this.mLeadContactUfts = value;
				this["LeadContactUfts"] = value;
			 }
		}
	}
}
#pragma warning restore 1591

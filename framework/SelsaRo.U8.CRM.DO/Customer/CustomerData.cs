/*
 * Holds one customer master record as a serializable set of properties: identity, contact,
 * banking, credit and pricing terms, licence, business and proxy periods, and English and branch
 * details. The key, timestamp and new-row test come from DataObject. The value-typed properties
 * (numbers, dates, booleans) can never be null, so a value that was never set reads as 0, false or
 * DateTime.MinValue, and code cannot tell it from a real value.
 */
using System;
using System.Collections;

namespace SelsaRo.U8.CRM.DO.Customer
{
    /// <summary>The persisted form of the CRM's Customer (the fields of its view, CustomeViewData).</summary>
    [Serializable]
    public class CustomerData : DataObject
    {
        /// <summary>
        /// cCusCode is only a string property; the primary key is the inherited OID, not this code.
        /// </summary>
        public String cCusCode { get; set; }
        public String cCusName { get; set; }
        public String cCusAbbName { get; set; }
        public String cCCCode { get; set; }
        public String cDCCode { get; set; }
        public String cTrade { get; set; }
        public String cCusAddress { get; set; }
        public String cCusPostCode { get; set; }
        public String cCusRegCode { get; set; }
        public String cCusBank { get; set; }
        public String cCusAccount { get; set; }
        /// <summary>
        /// This date and the others below default to DateTime.MinValue when unset.
        /// </summary>
        public DateTime dCusDevDate { get; set; }
        public String cCusLPerson { get; set; }
        public String cCusEmail { get; set; }
        public String cCusPerson { get; set; }
        public String cCusPhone { get; set; }
        public String cCusFax { get; set; }
        public String cCusBP { get; set; }
        public String cCusHand { get; set; }
        public String cCusPPerson { get; set; }
        /// <summary>
        /// Rates, limits and amounts here are Double, so they carry binary floating-point rounding.
        /// For example, 0.1 + 0.2 is not exactly 0.3.
        /// </summary>
        public Double iCusDisRate { get; set; }
        public String cCusCreGrade { get; set; }
        public Double iCusCreLine { get; set; }
        public Int32 iCusCreDate { get; set; }
        public String cCusPayCond { get; set; }
        public String cCusOAddress { get; set; }
        public String cCusOType { get; set; }
        public String cCusHeadCode { get; set; }
        public String cCusWhCode { get; set; }
        public String cCusDepart { get; set; }
        public Double iARMoney { get; set; }
        public DateTime dLastDate { get; set; }
        public Double iLastMoney { get; set; }
        public DateTime dLRDate { get; set; }
        public Double iLRMoney { get; set; }
        public DateTime dEndDate { get; set; }
        public Int32 iFrequency { get; set; }
        public String cCusDefine1 { get; set; }
        public String cCusDefine2 { get; set; }
        public String cCusDefine3 { get; set; }
        /// <summary>
        /// iCostGrade is Int16, so it only holds values from -32768 to 32767.
        /// </summary>
        public Int16 iCostGrade { get; set; }
        public String cCreatePerson { get; set; }
        public String cModifyPerson { get; set; }
        public DateTime dModifyDate { get; set; }
        public String cRelVendor { get; set; }
        /// <summary>
        /// iId is an Int32 property with no role in the key or in IsNew.
        /// </summary>
        public Int32 iId { get; set; }
        public String cPriceGroup { get; set; }
        public String cOfferGrade { get; set; }
        public Double iOfferRate { get; set; }
        public String cCusDefine4 { get; set; }
        public String cCusDefine5 { get; set; }
        public String cCusDefine6 { get; set; }
        public String cCusDefine7 { get; set; }
        public String cCusDefine8 { get; set; }
        public String cCusDefine9 { get; set; }
        public String cCusDefine10 { get; set; }
        /// <summary>
        /// The user-defined fields change type by number: 1 to 10 are strings, 11 and 12 Int32, 13
        /// and 14 Double, and 15 and 16 DateTime. An empty 11 therefore reads as 0 and an empty 15
        /// as DateTime.MinValue, not null.
        /// </summary>
        public Int32 cCusDefine11 { get; set; }
        public Int32 cCusDefine12 { get; set; }
        public Double cCusDefine13 { get; set; }
        public Double cCusDefine14 { get; set; }
        public DateTime cCusDefine15 { get; set; }
        public DateTime cCusDefine16 { get; set; }
        /// <summary>
        /// pubufts is its own byte array, separate from the inherited ufts; this class sets
        /// neither.
        /// </summary>
        public Byte[] pubufts { get; set; }
        public String cInvoiceCompany { get; set; }
        /// <summary>
        /// Each credit, licence, business and proxy flag is independent of its start date, end date
        /// and day count. Nothing here checks that the start comes before the end.
        /// </summary>
        public Boolean bCredit { get; set; }
        public Boolean bCreditDate { get; set; }
        public Boolean bCreditByHead { get; set; }
        public Boolean bLicenceDate { get; set; }
        public DateTime dLicenceSDate { get; set; }
        public DateTime dLicenceEDate { get; set; }
        public Int32 iLicenceADays { get; set; }
        public Boolean bBusinessDate { get; set; }
        public DateTime dBusinessSDate { get; set; }
        public DateTime dBusinessEDate { get; set; }
        public Int32 iBusinessADays { get; set; }
        public Boolean bProxy { get; set; }
        public DateTime dProxySDate { get; set; }
        public DateTime dProxyEDate { get; set; }
        public Int32 iProxyADays { get; set; }
        public String cMemo { get; set; }
        public Boolean bLimitSale { get; set; }
        public String cCusCountryCode { get; set; }
        public String cCusEnName { get; set; }
        public String cCusEnAddr1 { get; set; }
        public String cCusEnAddr2 { get; set; }
        public String cCusEnAddr3 { get; set; }
        public String cCusEnAddr4 { get; set; }
        public String cCusPortCode { get; set; }
        public String cPrimaryVen { get; set; }
        public Double fCommisionRate { get; set; }
        public Double fInsueRate { get; set; }
        public Boolean bHomeBranch { get; set; }
        public String cBranchAddr { get; set; }
        public String cBranchPhone { get; set; }
        public String cBranchPerson { get; set; }
        public String cCusTradeCCode { get; set; }
        public String CustomerKCode { get; set; }
        /// <summary>
        /// bCusState defaults to false when not set.
        /// </summary>
        public Boolean bCusState { get; set; }
        public String cCusContactCode { get; set; }
    }
}

/*
 * Holds a wide set of typed customer and contact values, the customer ones first and the contact
 * ones from cCusContactCode on, as the names group them, on top of the inherited EntityObject.
 * Each property keeps its value in a private field. On set, it also writes the same value into the
 * inherited indexer under a key string identical to the property name, so the object holds two
 * copies that code can read either by property or by key. Getters read only the private field, so
 * the two copies agree only while every write goes through a setter. No setter validates,
 * converts, rounds or compares the incoming value. The class adds no methods of its own, and no
 * call order is required.
 */
using SelsaRo.U8.CRM.Framework.Entity;
using System;

namespace SelsaRo.U8.CRM.ViewDO.Customer
{
    /// <summary>
    /// 客户联系人参照视图数据对象(CustomerContactRefViewData)
    /// </summary>
    [Serializable]
    public class CustomerContactRefViewData : EntityObject
    {	
        #region 字段
        /// <summary>
        /// Backing fields start at their CLR defaults: null for strings and byte arrays, 0 for
        /// numbers, false for bools and DateTime.MinValue for dates. Each getter returns that
        /// default until its setter runs, and this class writes no indexer key for a property whose
        /// setter has never been called.
        /// </summary>
        private string mcTradeCName;
        /// <summary>
        /// Department code and name are separate fields with separate setters, so nothing here
        /// keeps a name in step with its code when only one of them is assigned.
        /// </summary>
        private string mcDepCode;
        private string mcDepName;
        private string mcDCName;
        private string mcPersonName;
        /// <summary>
        /// Code, full name and short name of the customer are three independent strings; none is
        /// derived from another and none is required to be non-empty.
        /// </summary>
        private string mcCusCode;
        private string mcCusName;
        private string mcCusAbbName;
        private string mcCCCode;
        private string mcDCCode;
        private string mcTrade;
        private string mcCusAddress;
        private string mcCusPostCode;
        private string mcCusRegCode;
        private string mcCusBank;
        private string mcCusAccount;
        /// <summary>
        /// DateTime is a struct, so an unset date reads back as DateTime.MinValue, year 1, rather
        /// than null. Callers that need to tell "no date" apart must compare against that value.
        /// </summary>
        private DateTime mdCusDevDate;
        private string mcCusLPerson;
        private string mcCusEmail;
        private string mcCusPerson;
        private string mcCusPhone;
        private string mcCusFax;
        private string mcCusBP;
        private string mcCusHand;
        private string mcCusPPerson;
        /// <summary>
        /// Held as a double in spite of the i prefix, so a value such as 12.5 keeps its fraction
        /// instead of being truncated to 12.
        /// </summary>
        private double miCusDisRate;
        private string mcCusCreGrade;
        private double miCusCreLine;
        /// <summary>
        /// Plain int with no range check: zero, negative numbers and int.MaxValue are all stored as
        /// given.
        /// </summary>
        private int miCusCreDate;
        private string mcCusPayCond;
        private string mcCusOAddress;
        private string mcCusOType;
        private string mcCusHeadCode;
        private string mcCusWhCode;
        private string mcCusDepart;
        /// <summary>
        /// The money and rate fields are doubles, so they carry binary rounding. A caller that sums
        /// 0.1 and 0.2 before setting stores 0.30000000000000004, and this class keeps exactly
        /// that.
        /// </summary>
        private double miARMoney;
        private DateTime mdLastDate;
        private double miLastMoney;
        private DateTime mdLRDate;
        private double miLRMoney;
        private DateTime mdEndDate;
        private int miFrequency;
        private string mcCusDefine1;
        private string mcCusDefine2;
        private string mcCusDefine3;
        /// <summary>
        /// A short holds only -32768 to 32767. A caller holding an int must cast, and an unchecked
        /// cast of 40000 arrives as -25536, computed as 40000 minus 65536.
        /// </summary>
        private short miCostGrade;
        private string mcCreatePerson;
        private string mcModifyPerson;
        private DateTime mdModifyDate;
        private string mcRelVendor;
        /// <summary>
        /// Kept like every other field: nothing in this class treats it as an identity, makes it
        /// read-only, or refuses to overwrite it.
        /// </summary>
        private int miId;
        private string mcPriceGroup;
        private string mcOfferGrade;
        private double miOfferRate;
        private string mcCusDefine4;
        private string mcCusDefine5;
        private string mcCusDefine6;
        private string mcCusDefine7;
        private string mcCusDefine8;
        private string mcCusDefine9;
        private string mcCusDefine10;
        /// <summary>
        /// In this numbered group, entries 1 to 10 are strings, 11 and 12 are int, 13 and 14 are
        /// double, and 15 and 16 are DateTime, even though all share the c prefix. Callers must use
        /// the declared type, not the prefix.
        /// </summary>
        private int mcCusDefine11;
        private int mcCusDefine12;
        private double mcCusDefine13;
        private double mcCusDefine14;
        private DateTime mcCusDefine15;
        private DateTime mcCusDefine16;
        /// <summary>
        /// The array is held by reference: the setter stores the caller's array, so later edits to
        /// that array show through the getter.
        /// </summary>
        private byte[] mpubufts;
        private string mcInvoiceCompany;
        /// <summary>
        /// Bool fields start false, so the getter cannot tell an explicit false from a value that
        /// was never set.
        /// </summary>
        private bool mbCredit;
        private bool mbCreditDate;
        private bool mbCreditByHead;
        private bool mbLicenceDate;
        /// <summary>
        /// Each start/end date pair lives in two independent fields, and nothing here checks that
        /// start precedes end or that either one is set.
        /// </summary>
        private DateTime mdLicenceSDate;
        private DateTime mdLicenceEDate;
        /// <summary>
        /// This day count has no link to the date fields around it; it is not computed from them
        /// and is not checked against them.
        /// </summary>
        private int miLicenceADays;
        private bool mbBusinessDate;
        private DateTime mdBusinessSDate;
        private DateTime mdBusinessEDate;
        private int miBusinessADays;
        private bool mbProxy;
        private DateTime mdProxySDate;
        private DateTime mdProxyEDate;
        private int miProxyADays;
        private string mcCusMemo;
        private bool mbLimitSale;
        private string mcCusCountryCode;
        private string mcCusEnName;
        private string mcCusEnAddr1;
        private string mcCusEnAddr2;
        private string mcCusEnAddr3;
        private string mcCusEnAddr4;
        private string mcCusPortCode;
        private string mcPrimaryVen;
        /// <summary>
        /// Rates with an f prefix are doubles like the i-prefixed money fields, so both families
        /// store fractions unchanged.
        /// </summary>
        private double mfCommisionRate;
        private double mfInsueRate;
        private bool mbHomeBranch;
        private string mcBranchAddr;
        private string mcBranchPhone;
        private string mcBranchPerson;
        private string mcCusTradeCCode;
        /// <summary>
        /// This field and its property drop the c prefix, and the indexer key is "CustomerKCode"
        /// with the same spelling and case.
        /// </summary>
        private string mCustomerKCode;
        private bool mbCusState;
        /// <summary>
        /// From here the fields hold contact values. This contact code and cContactCode below are
        /// separate fields, and nothing copies one into the other.
        /// </summary>
        private string mcCusContactCode;
        private string mContactOID;
        private string mcContactCode;
        private string mcContactName;
        private string mcAppellation;
        /// <summary>
        /// An int in spite of the b prefix, as are the other bc fields. Any int is accepted with no
        /// check against a list of allowed values.
        /// </summary>
        private int mbcSexID;
        private DateTime mdBirthday;
        private string mcNative;
        private int mbcDutyID;
        private string mcSuperiorID;
        private string mcMobilePhone;
        private string mcOfficePhone;
        private string mcHomePhone;
        private string mcCall;
        private string mcEmail;
        private string mcHomePage;
        private string mcWorkAddress;
        private string mcZipcode;
        private int mbcMarriageID;
        private string mcHomeMember;
        private string mcHomeAddress;
        private int mbcTasteID;
        private bool mbMajor;
        private string mcContactMemo;
        private string mcPrincipal;
        private string mcCreator;
        private string mcRevisor;
        /// <summary>
        /// Kept apart from mdModifyDate: the two have different properties and different indexer
        /// keys, so setting one leaves the other unchanged.
        /// </summary>
        private DateTime mdContactModifyDate;
        private DateTime mdCreateDate;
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
        /// <summary>
        /// The contact numbered group repeats the layout of the customer group: 11 and 12 are int,
        /// 13 and 14 double, and 15 and 16 DateTime.
        /// </summary>
        private int mcConDefine11;
        private int mcConDefine12;
        private double mcConDefine13;
        private double mcConDefine14;
        private DateTime mcConDefine15;
        private DateTime mcConDefine16;
        /// <summary>
        /// The second byte-array field follows the same reference rule as mpubufts. The getter
        /// hands out the stored array itself, so a caller that edits it changes what this object
        /// holds.
        /// </summary>
        private byte[] mufts;
		
        #endregion

        #region 属性
		
        ///<summary>
        ///cTradeCName
        ///</summary>
        public string cTradeCName
        {
            // The getter reads the field only and never the indexer, so a value written straight
            // through this["cTradeCName"] is not seen here.
            get { return  mcTradeCName; }
            set 
            {
                // The field is assigned before the indexer. If the indexer call throws, the getter
                // already returns the new value while the keyed copy does not.
                mcTradeCName = value;
                // The key is a string literal, so renaming the property does not change it; the
                // key and the property name would then differ, and lookups by the new name would
                // not find this value.
                this["cTradeCName"] = value;
            }
        }
		
        ///<summary>
        ///cDepCode
        ///</summary>
        public string cDepCode
        {
            get { return  mcDepCode; }
            set 
            {
                // A setter runs both assignments on every call, even when the value equals the
                // current one; nothing here detects "no change".
                mcDepCode = value;
                this["cDepCode"] = value;
            }
        }
		
        ///<summary>
        ///cDepName
        ///</summary>
        public string cDepName
        {
            get { return  mcDepName; }
            set 
            {
                // A null or empty string passes through unchanged into both the field and the
                // keyed entry.
                mcDepName = value;
                this["cDepName"] = value;
            }
        }
		
        ///<summary>
        ///cDCName
        ///</summary>
        public string cDCName
        {
            get { return  mcDCName; }
            set 
            {
                // Only this pair of writes connects the property to its key. Code that clears the
                // field by other means leaves the keyed copy holding the old value.
                mcDCName = value;
                this["cDCName"] = value;
            }
        }
		
        ///<summary>
        ///cPersonName
        ///</summary>
        public string cPersonName
        {
            get { return  mcPersonName; }
            set 
            {
                // A null or empty string passes through unchanged into both the field and the
                // keyed entry.
                mcPersonName = value;
                this["cPersonName"] = value;
            }
        }
		
        ///<summary>
        ///cCusCode
        ///</summary>
        public string cCusCode
        {
            get { return  mcCusCode; }
            set 
            {
                // The code is stored verbatim: no trimming, case folding or length check, so "A01
                // " and "A01" are kept as different values.
                mcCusCode = value;
                this["cCusCode"] = value;
            }
        }
		
        ///<summary>
        ///cCusName
        ///</summary>
        public string cCusName
        {
            get { return  mcCusName; }
            set 
            {
                // This name is not checked against cCusCode or cCusAbbName; each of the three is
                // set on its own.
                mcCusName = value;
                this["cCusName"] = value;
            }
        }
		
        ///<summary>
        ///cCusAbbName
        ///</summary>
        public string cCusAbbName
        {
            get { return  mcCusAbbName; }
            set 
            {
                mcCusAbbName = value;
                this["cCusAbbName"] = value;
            }
        }
		
        ///<summary>
        ///cCCCode
        ///</summary>
        public string cCCCode
        {
            get { return  mcCCCode; }
            set 
            {
                // Both writes repeat on every call, even when the value equals the current one.
                mcCCCode = value;
                this["cCCCode"] = value;
            }
        }
		
        ///<summary>
        ///cDCCode
        ///</summary>
        public string cDCCode
        {
            get { return  mcDCCode; }
            set 
            {
                // The code is set independently of cDCName above, so a caller that changes one
                // must set the other to keep them matching.
                mcDCCode = value;
                this["cDCCode"] = value;
            }
        }
		
        ///<summary>
        ///cTrade
        ///</summary>
        public string cTrade
        {
            get { return  mcTrade; }
            set 
            {
                mcTrade = value;
                this["cTrade"] = value;
            }
        }
		
        ///<summary>
        ///cCusAddress
        ///</summary>
        public string cCusAddress
        {
            get { return  mcCusAddress; }
            set 
            {
                // The address is stored as a single string with no splitting into lines; the
                // English address below is kept in four separate fields instead.
                mcCusAddress = value;
                this["cCusAddress"] = value;
            }
        }
		
        ///<summary>
        ///cCusPostCode
        ///</summary>
        public string cCusPostCode
        {
            get { return  mcCusPostCode; }
            set 
            {
                mcCusPostCode = value;
                this["cCusPostCode"] = value;
            }
        }
		
        ///<summary>
        ///cCusRegCode
        ///</summary>
        public string cCusRegCode
        {
            get { return  mcCusRegCode; }
            set 
            {
                // Stored exactly as given; no format check is applied to a registration code here.
                mcCusRegCode = value;
                this["cCusRegCode"] = value;
            }
        }
		
        ///<summary>
        ///cCusBank
        ///</summary>
        public string cCusBank
        {
            get { return  mcCusBank; }
            set 
            {
                mcCusBank = value;
                this["cCusBank"] = value;
            }
        }
		
        ///<summary>
        ///cCusAccount
        ///</summary>
        public string cCusAccount
        {
            get { return  mcCusAccount; }
            set 
            {
                // The account string is kept as text, so leading zeros such as "0012" survive,
                // which a numeric field would drop.
                mcCusAccount = value;
                this["cCusAccount"] = value;
            }
        }
		
        ///<summary>
        ///dCusDevDate
        ///</summary>
        public DateTime dCusDevDate
        {
            get { return  mdCusDevDate; }
            set 
            {
                // A DateTime is copied by value on assignment, so later changes to the caller's
                // variable do not affect the stored date.
                mdCusDevDate = value;
                this["dCusDevDate"] = value;
            }
        }
		
        ///<summary>
        ///cCusLPerson
        ///</summary>
        public string cCusLPerson
        {
            get { return  mcCusLPerson; }
            set 
            {
                // Both writes repeat on every call, even when the value equals the current one.
                mcCusLPerson = value;
                this["cCusLPerson"] = value;
            }
        }
		
        ///<summary>
        ///cCusEmail
        ///</summary>
        public string cCusEmail
        {
            get { return  mcCusEmail; }
            set 
            {
                // No address format check; any string, including null, is stored.
                mcCusEmail = value;
                this["cCusEmail"] = value;
            }
        }
		
        ///<summary>
        ///cCusPerson
        ///</summary>
        public string cCusPerson
        {
            get { return  mcCusPerson; }
            set 
            {
                mcCusPerson = value;
                this["cCusPerson"] = value;
            }
        }
		
        ///<summary>
        ///cCusPhone
        ///</summary>
        public string cCusPhone
        {
            get { return  mcCusPhone; }
            set 
            {
                // Phone numbers are kept as text with no format check, so "+86 10 1234" and
                // "10-1234" are both accepted as written.
                mcCusPhone = value;
                this["cCusPhone"] = value;
            }
        }
		
        ///<summary>
        ///cCusFax
        ///</summary>
        public string cCusFax
        {
            get { return  mcCusFax; }
            set 
            {
                // Both writes repeat on every call, even when the value equals the current one.
                mcCusFax = value;
                this["cCusFax"] = value;
            }
        }
		
        ///<summary>
        ///cCusBP
        ///</summary>
        public string cCusBP
        {
            get { return  mcCusBP; }
            set 
            {
                mcCusBP = value;
                this["cCusBP"] = value;
            }
        }
		
        ///<summary>
        ///cCusHand
        ///</summary>
        public string cCusHand
        {
            get { return  mcCusHand; }
            set 
            {
                // Kept independent of cCusPhone; nothing here merges or compares the two numbers.
                mcCusHand = value;
                this["cCusHand"] = value;
            }
        }
		
        ///<summary>
        ///cCusPPerson
        ///</summary>
        public string cCusPPerson
        {
            get { return  mcCusPPerson; }
            set 
            {
                mcCusPPerson = value;
                this["cCusPPerson"] = value;
            }
        }
		
        ///<summary>
        ///iCusDisRate
        ///</summary>
        public double iCusDisRate
        {
            get { return  miCusDisRate; }
            set 
            {
                // A double accepts NaN and infinity as well as ordinary values, and this setter
                // passes any of them through to both copies.
                miCusDisRate = value;
                this["iCusDisRate"] = value;
            }
        }
		
        ///<summary>
        ///cCusCreGrade
        ///</summary>
        public string cCusCreGrade
        {
            get { return  mcCusCreGrade; }
            set 
            {
                // The grade is a free string; nothing here ties it to iCusCreLine or iCusCreDate.
                mcCusCreGrade = value;
                this["cCusCreGrade"] = value;
            }
        }
		
        ///<summary>
        ///iCusCreLine
        ///</summary>
        public double iCusCreLine
        {
            get { return  miCusCreLine; }
            set 
            {
                // The amount is stored unrounded, so 1000.005 stays 1000.005 in both the field and
                // the keyed entry.
                miCusCreLine = value;
                this["iCusCreLine"] = value;
            }
        }
		
        ///<summary>
        ///iCusCreDate
        ///</summary>
        public int iCusCreDate
        {
            get { return  miCusCreDate; }
            set 
            {
                // An int in spite of the "Date" in its name: it takes whole numbers, not DateTime
                // values.
                miCusCreDate = value;
                this["iCusCreDate"] = value;
            }
        }
		
        ///<summary>
        ///cCusPayCond
        ///</summary>
        public string cCusPayCond
        {
            get { return  mcCusPayCond; }
            set 
            {
                // Both writes repeat on every call, even when the value equals the current one.
                mcCusPayCond = value;
                this["cCusPayCond"] = value;
            }
        }
		
        ///<summary>
        ///cCusOAddress
        ///</summary>
        public string cCusOAddress
        {
            get { return  mcCusOAddress; }
            set 
            {
                mcCusOAddress = value;
                this["cCusOAddress"] = value;
            }
        }
		
        ///<summary>
        ///cCusOType
        ///</summary>
        public string cCusOType
        {
            get { return  mcCusOType; }
            set 
            {
                // Stored verbatim; no allowed-value list is applied.
                mcCusOType = value;
                this["cCusOType"] = value;
            }
        }
		
        ///<summary>
        ///cCusHeadCode
        ///</summary>
        public string cCusHeadCode
        {
            get { return  mcCusHeadCode; }
            set 
            {
                // A string reference held as given, not checked against cCusCode, so a code may
                // even refer back to the same customer.
                mcCusHeadCode = value;
                this["cCusHeadCode"] = value;
            }
        }
		
        ///<summary>
        ///cCusWhCode
        ///</summary>
        public string cCusWhCode
        {
            get { return  mcCusWhCode; }
            set 
            {
                // Both writes repeat on every call, even when the value equals the current one.
                mcCusWhCode = value;
                this["cCusWhCode"] = value;
            }
        }
		
        ///<summary>
        ///cCusDepart
        ///</summary>
        public string cCusDepart
        {
            get { return  mcCusDepart; }
            set 
            {
                mcCusDepart = value;
                this["cCusDepart"] = value;
            }
        }
		
        ///<summary>
        ///iARMoney
        ///</summary>
        public double iARMoney
        {
            get { return  miARMoney; }
            set 
            {
                // Any double is kept, negatives included; no sign or range check is made.
                miARMoney = value;
                this["iARMoney"] = value;
            }
        }
		
        ///<summary>
        ///dLastDate
        ///</summary>
        public DateTime dLastDate
        {
            get { return  mdLastDate; }
            set 
            {
                // An unset date still reads as DateTime.MinValue, so code comparing dates must
                // allow for year 1.
                mdLastDate = value;
                this["dLastDate"] = value;
            }
        }
		
        ///<summary>
        ///iLastMoney
        ///</summary>
        public double iLastMoney
        {
            get { return  miLastMoney; }
            set 
            {
                // Stored independently of dLastDate; the date and the amount are separate writes
                // that can be made in either order.
                miLastMoney = value;
                this["iLastMoney"] = value;
            }
        }
		
        ///<summary>
        ///dLRDate
        ///</summary>
        public DateTime dLRDate
        {
            get { return  mdLRDate; }
            set 
            {
                // The setter writes the field and then the key; only values passed through here
                // reach both.
                mdLRDate = value;
                this["dLRDate"] = value;
            }
        }
		
        ///<summary>
        ///iLRMoney
        ///</summary>
        public double iLRMoney
        {
            get { return  miLRMoney; }
            set 
            {
                // Any double is kept, negatives and NaN included.
                miLRMoney = value;
                this["iLRMoney"] = value;
            }
        }
		
        ///<summary>
        ///dEndDate
        ///</summary>
        public DateTime dEndDate
        {
            get { return  mdEndDate; }
            set 
            {
                // Not checked against the other dates; an end date earlier than dLastDate is
                // stored as given.
                mdEndDate = value;
                this["dEndDate"] = value;
            }
        }
		
        ///<summary>
        ///iFrequency
        ///</summary>
        public int iFrequency
        {
            get { return  miFrequency; }
            set 
            {
                // Any int is stored, including zero and negative counts.
                miFrequency = value;
                this["iFrequency"] = value;
            }
        }
		
        ///<summary>
        ///cCusDefine1
        ///</summary>
        public string cCusDefine1
        {
            get { return  mcCusDefine1; }
            set 
            {
                // The numbered string fields 1 to 10 all follow the same two-write pattern with
                // their own literal key.
                mcCusDefine1 = value;
                this["cCusDefine1"] = value;
            }
        }
		
        ///<summary>
        ///cCusDefine2
        ///</summary>
        public string cCusDefine2
        {
            get { return  mcCusDefine2; }
            set 
            {
                mcCusDefine2 = value;
                this["cCusDefine2"] = value;
            }
        }
		
        ///<summary>
        ///cCusDefine3
        ///</summary>
        public string cCusDefine3
        {
            get { return  mcCusDefine3; }
            set 
            {
                // Both writes repeat on every call, even when the value equals the current one.
                mcCusDefine3 = value;
                this["cCusDefine3"] = value;
            }
        }
		
        ///<summary>
        ///iCostGrade
        ///</summary>
        public short iCostGrade
        {
            get { return  miCostGrade; }
            set 
            {
                // The value is already a short here, so any narrowing from a wider number happened
                // in the caller's cast before this setter ran.
                miCostGrade = value;
                this["iCostGrade"] = value;
            }
        }
		
        ///<summary>
        ///cCreatePerson
        ///</summary>
        public string cCreatePerson
        {
            get { return  mcCreatePerson; }
            set 
            {
                // A name string set on its own; no creation date is recorded alongside it by this
                // setter.
                mcCreatePerson = value;
                this["cCreatePerson"] = value;
            }
        }
		
        ///<summary>
        ///cModifyPerson
        ///</summary>
        public string cModifyPerson
        {
            get { return  mcModifyPerson; }
            set 
            {
                mcModifyPerson = value;
                this["cModifyPerson"] = value;
            }
        }
		
        ///<summary>
        ///dModifyDate
        ///</summary>
        public DateTime dModifyDate
        {
            get { return  mdModifyDate; }
            set 
            {
                // Setting this date does not touch cModifyPerson; each is written separately.
                mdModifyDate = value;
                this["dModifyDate"] = value;
            }
        }
		
        ///<summary>
        ///cRelVendor
        ///</summary>
        public string cRelVendor
        {
            get { return  mcRelVendor; }
            set 
            {
                mcRelVendor = value;
                this["cRelVendor"] = value;
            }
        }
		
        ///<summary>
        ///iId
        ///</summary>
        public int iId
        {
            get { return  miId; }
            set 
            {
                // Overwritten freely on every set; no guard keeps a value once assigned.
                miId = value;
                this["iId"] = value;
            }
        }
		
        ///<summary>
        ///cPriceGroup
        ///</summary>
        public string cPriceGroup
        {
            get { return  mcPriceGroup; }
            set 
            {
                mcPriceGroup = value;
                this["cPriceGroup"] = value;
            }
        }
		
        ///<summary>
        ///cOfferGrade
        ///</summary>
        public string cOfferGrade
        {
            get { return  mcOfferGrade; }
            set 
            {
                // The grade string and iOfferRate below are independent; setting one leaves the
                // other as it was.
                mcOfferGrade = value;
                this["cOfferGrade"] = value;
            }
        }
		
        ///<summary>
        ///iOfferRate
        ///</summary>
        public double iOfferRate
        {
            get { return  miOfferRate; }
            set 
            {
                // The fraction is kept as given, so 0.85 and 85 are both accepted, and this class
                // does not decide between a ratio and a percent.
                miOfferRate = value;
                this["iOfferRate"] = value;
            }
        }
		
        ///<summary>
        ///cCusDefine4
        ///</summary>
        public string cCusDefine4
        {
            get { return  mcCusDefine4; }
            set 
            {
                // Both writes repeat on every call, even when the value equals the current one.
                mcCusDefine4 = value;
                this["cCusDefine4"] = value;
            }
        }
		
        ///<summary>
        ///cCusDefine5
        ///</summary>
        public string cCusDefine5
        {
            get { return  mcCusDefine5; }
            set 
            {
                mcCusDefine5 = value;
                this["cCusDefine5"] = value;
            }
        }
		
        ///<summary>
        ///cCusDefine6
        ///</summary>
        public string cCusDefine6
        {
            get { return  mcCusDefine6; }
            set 
            {
                // A null or empty string passes through unchanged into both the field and the
                // keyed entry.
                mcCusDefine6 = value;
                this["cCusDefine6"] = value;
            }
        }
		
        ///<summary>
        ///cCusDefine7
        ///</summary>
        public string cCusDefine7
        {
            get { return  mcCusDefine7; }
            set 
            {
                mcCusDefine7 = value;
                this["cCusDefine7"] = value;
            }
        }
		
        ///<summary>
        ///cCusDefine8
        ///</summary>
        public string cCusDefine8
        {
            get { return  mcCusDefine8; }
            set 
            {
                // Both writes repeat on every call, even when the value equals the current one.
                mcCusDefine8 = value;
                this["cCusDefine8"] = value;
            }
        }
		
        ///<summary>
        ///cCusDefine9
        ///</summary>
        public string cCusDefine9
        {
            get { return  mcCusDefine9; }
            set 
            {
                mcCusDefine9 = value;
                this["cCusDefine9"] = value;
            }
        }
		
        ///<summary>
        ///cCusDefine10
        ///</summary>
        public string cCusDefine10
        {
            get { return  mcCusDefine10; }
            set 
            {
                // The last string entry of the numbered group; from 11 on the types change.
                mcCusDefine10 = value;
                this["cCusDefine10"] = value;
            }
        }
		
        ///<summary>
        ///cCusDefine11
        ///</summary>
        public int cCusDefine11
        {
            get { return  mcCusDefine11; }
            set 
            {
                // Takes an int, so a caller with text must convert before setting; no parsing
                // happens here.
                mcCusDefine11 = value;
                this["cCusDefine11"] = value;
            }
        }
		
        ///<summary>
        ///cCusDefine12
        ///</summary>
        public int cCusDefine12
        {
            get { return  mcCusDefine12; }
            set 
            {
                mcCusDefine12 = value;
                this["cCusDefine12"] = value;
            }
        }
		
        ///<summary>
        ///cCusDefine13
        ///</summary>
        public double cCusDefine13
        {
            get { return  mcCusDefine13; }
            set 
            {
                // Takes a double, so 3 and 3.0 store the same value.
                mcCusDefine13 = value;
                this["cCusDefine13"] = value;
            }
        }
		
        ///<summary>
        ///cCusDefine14
        ///</summary>
        public double cCusDefine14
        {
            get { return  mcCusDefine14; }
            set 
            {
                mcCusDefine14 = value;
                this["cCusDefine14"] = value;
            }
        }
		
        ///<summary>
        ///cCusDefine15
        ///</summary>
        public DateTime cCusDefine15
        {
            get { return  mcCusDefine15; }
            set 
            {
                // Takes a DateTime, and if never set it reads DateTime.MinValue like the other
                // dates.
                mcCusDefine15 = value;
                this["cCusDefine15"] = value;
            }
        }
		
        ///<summary>
        ///cCusDefine16
        ///</summary>
        public DateTime cCusDefine16
        {
            get { return  mcCusDefine16; }
            set 
            {
                mcCusDefine16 = value;
                this["cCusDefine16"] = value;
            }
        }
		
        ///<summary>
        ///pubufts
        ///</summary>
        public byte[] pubufts
        {
            get { return  mpubufts; }
            set 
            {
                // Null is accepted and stored, so the getter may return null and callers must
                // check before indexing into the array.
                mpubufts = value;
                this["pubufts"] = value;
            }
        }
		
        ///<summary>
        ///cInvoiceCompany
        ///</summary>
        public string cInvoiceCompany
        {
            get { return  mcInvoiceCompany; }
            set 
            {
                // Stored verbatim, with no check against cCusName.
                mcInvoiceCompany = value;
                this["cInvoiceCompany"] = value;
            }
        }
		
        ///<summary>
        ///bCredit
        ///</summary>
        public bool bCredit
        {
            get { return  mbCredit; }
            set 
            {
                // The three credit flags are independent fields; setting this one does not change
                // bCreditDate or bCreditByHead.
                mbCredit = value;
                this["bCredit"] = value;
            }
        }
		
        ///<summary>
        ///bCreditDate
        ///</summary>
        public bool bCreditDate
        {
            get { return  mbCreditDate; }
            set 
            {
                // Both writes repeat on every call, even when the value equals the current one.
                mbCreditDate = value;
                this["bCreditDate"] = value;
            }
        }
		
        ///<summary>
        ///bCreditByHead
        ///</summary>
        public bool bCreditByHead
        {
            get { return  mbCreditByHead; }
            set 
            {
                mbCreditByHead = value;
                this["bCreditByHead"] = value;
            }
        }
		
        ///<summary>
        ///bLicenceDate
        ///</summary>
        public bool bLicenceDate
        {
            get { return  mbLicenceDate; }
            set 
            {
                // The flag does not gate the licence dates: they can be set and read whatever this
                // flag holds.
                mbLicenceDate = value;
                this["bLicenceDate"] = value;
            }
        }
		
        ///<summary>
        ///dLicenceSDate
        ///</summary>
        public DateTime dLicenceSDate
        {
            get { return  mdLicenceSDate; }
            set 
            {
                // The start date is written without reference to dLicenceEDate, so a start later
                // than the end is kept as given.
                mdLicenceSDate = value;
                this["dLicenceSDate"] = value;
            }
        }
		
        ///<summary>
        ///dLicenceEDate
        ///</summary>
        public DateTime dLicenceEDate
        {
            get { return  mdLicenceEDate; }
            set 
            {
                mdLicenceEDate = value;
                this["dLicenceEDate"] = value;
            }
        }
		
        ///<summary>
        ///iLicenceADays
        ///</summary>
        public int iLicenceADays
        {
            get { return  miLicenceADays; }
            set 
            {
                // Any int is kept; nothing here computes it from the licence dates.
                miLicenceADays = value;
                this["iLicenceADays"] = value;
            }
        }
		
        ///<summary>
        ///bBusinessDate
        ///</summary>
        public bool bBusinessDate
        {
            get { return  mbBusinessDate; }
            set 
            {
                // Like bLicenceDate, this flag and its two dates and day count are four separate
                // writes.
                mbBusinessDate = value;
                this["bBusinessDate"] = value;
            }
        }
		
        ///<summary>
        ///dBusinessSDate
        ///</summary>
        public DateTime dBusinessSDate
        {
            get { return  mdBusinessSDate; }
            set 
            {
                mdBusinessSDate = value;
                this["dBusinessSDate"] = value;
            }
        }
		
        ///<summary>
        ///dBusinessEDate
        ///</summary>
        public DateTime dBusinessEDate
        {
            get { return  mdBusinessEDate; }
            set 
            {
                mdBusinessEDate = value;
                this["dBusinessEDate"] = value;
            }
        }
		
        ///<summary>
        ///iBusinessADays
        ///</summary>
        public int iBusinessADays
        {
            get { return  miBusinessADays; }
            set 
            {
                // Both writes repeat on every call, even when the value equals the current one.
                miBusinessADays = value;
                this["iBusinessADays"] = value;
            }
        }
		
        ///<summary>
        ///bProxy
        ///</summary>
        public bool bProxy
        {
            get { return  mbProxy; }
            set 
            {
                // The proxy flag is independent of dProxySDate, dProxyEDate and iProxyADays.
                mbProxy = value;
                this["bProxy"] = value;
            }
        }
		
        ///<summary>
        ///dProxySDate
        ///</summary>
        public DateTime dProxySDate
        {
            get { return  mdProxySDate; }
            set 
            {
                mdProxySDate = value;
                this["dProxySDate"] = value;
            }
        }
		
        ///<summary>
        ///dProxyEDate
        ///</summary>
        public DateTime dProxyEDate
        {
            get { return  mdProxyEDate; }
            set 
            {
                // The end date is stored without comparison to dProxySDate.
                mdProxyEDate = value;
                this["dProxyEDate"] = value;
            }
        }
		
        ///<summary>
        ///iProxyADays
        ///</summary>
        public int iProxyADays
        {
            get { return  miProxyADays; }
            set 
            {
                miProxyADays = value;
                this["iProxyADays"] = value;
            }
        }
		
        ///<summary>
        ///cCusMemo
        ///</summary>
        public string cCusMemo
        {
            get { return  mcCusMemo; }
            set 
            {
                // The memo string is kept at any length; no truncation is done here.
                mcCusMemo = value;
                this["cCusMemo"] = value;
            }
        }
		
        ///<summary>
        ///bLimitSale
        ///</summary>
        public bool bLimitSale
        {
            get { return  mbLimitSale; }
            set 
            {
                // Stored as given; no other field reads this flag inside this class.
                mbLimitSale = value;
                this["bLimitSale"] = value;
            }
        }
		
        ///<summary>
        ///cCusCountryCode
        ///</summary>
        public string cCusCountryCode
        {
            get { return  mcCusCountryCode; }
            set 
            {
                // A free string with no lookup against a list of country codes.
                mcCusCountryCode = value;
                this["cCusCountryCode"] = value;
            }
        }
		
        ///<summary>
        ///cCusEnName
        ///</summary>
        public string cCusEnName
        {
            get { return  mcCusEnName; }
            set 
            {
                mcCusEnName = value;
                this["cCusEnName"] = value;
            }
        }
		
        ///<summary>
        ///cCusEnAddr1
        ///</summary>
        public string cCusEnAddr1
        {
            get { return  mcCusEnAddr1; }
            set 
            {
                // The four English address lines are separate properties; nothing here joins or
                // reorders them.
                mcCusEnAddr1 = value;
                this["cCusEnAddr1"] = value;
            }
        }
		
        ///<summary>
        ///cCusEnAddr2
        ///</summary>
        public string cCusEnAddr2
        {
            get { return  mcCusEnAddr2; }
            set 
            {
                mcCusEnAddr2 = value;
                this["cCusEnAddr2"] = value;
            }
        }
		
        ///<summary>
        ///cCusEnAddr3
        ///</summary>
        public string cCusEnAddr3
        {
            get { return  mcCusEnAddr3; }
            set 
            {
                // Both writes repeat on every call, even when the value equals the current one.
                mcCusEnAddr3 = value;
                this["cCusEnAddr3"] = value;
            }
        }
		
        ///<summary>
        ///cCusEnAddr4
        ///</summary>
        public string cCusEnAddr4
        {
            get { return  mcCusEnAddr4; }
            set 
            {
                mcCusEnAddr4 = value;
                this["cCusEnAddr4"] = value;
            }
        }
		
        ///<summary>
        ///cCusPortCode
        ///</summary>
        public string cCusPortCode
        {
            get { return  mcCusPortCode; }
            set 
            {
                // Stored verbatim with no validation.
                mcCusPortCode = value;
                this["cCusPortCode"] = value;
            }
        }
		
        ///<summary>
        ///cPrimaryVen
        ///</summary>
        public string cPrimaryVen
        {
            get { return  mcPrimaryVen; }
            set 
            {
                mcPrimaryVen = value;
                this["cPrimaryVen"] = value;
            }
        }
		
        ///<summary>
        ///fCommisionRate
        ///</summary>
        public double fCommisionRate
        {
            get { return  mfCommisionRate; }
            set 
            {
                // The spelling of the key follows the property, "fCommisionRate", and lookups by
                // key must use that exact text.
                mfCommisionRate = value;
                this["fCommisionRate"] = value;
            }
        }
		
        ///<summary>
        ///fInsueRate
        ///</summary>
        public double fInsueRate
        {
            get { return  mfInsueRate; }
            set 
            {
                // Any double is kept, including values above 1 or below 0.
                mfInsueRate = value;
                this["fInsueRate"] = value;
            }
        }
		
        ///<summary>
        ///bHomeBranch
        ///</summary>
        public bool bHomeBranch
        {
            get { return  mbHomeBranch; }
            set 
            {
                // This flag does not gate the branch address, phone or person fields, which can be
                // set regardless.
                mbHomeBranch = value;
                this["bHomeBranch"] = value;
            }
        }
		
        ///<summary>
        ///cBranchAddr
        ///</summary>
        public string cBranchAddr
        {
            get { return  mcBranchAddr; }
            set 
            {
                mcBranchAddr = value;
                this["cBranchAddr"] = value;
            }
        }
		
        ///<summary>
        ///cBranchPhone
        ///</summary>
        public string cBranchPhone
        {
            get { return  mcBranchPhone; }
            set 
            {
                // A null or empty string passes through unchanged into both the field and the
                // keyed entry.
                mcBranchPhone = value;
                this["cBranchPhone"] = value;
            }
        }
		
        ///<summary>
        ///cBranchPerson
        ///</summary>
        public string cBranchPerson
        {
            get { return  mcBranchPerson; }
            set 
            {
                mcBranchPerson = value;
                this["cBranchPerson"] = value;
            }
        }
		
        ///<summary>
        ///cCusTradeCCode
        ///</summary>
        public string cCusTradeCCode
        {
            get { return  mcCusTradeCCode; }
            set 
            {
                // Both writes repeat on every call, even when the value equals the current one.
                mcCusTradeCCode = value;
                this["cCusTradeCCode"] = value;
            }
        }
		
        ///<summary>
        ///CustomerKCode
        ///</summary>
        public string CustomerKCode
        {
            get { return  mCustomerKCode; }
            set 
            {
                // The key has no c prefix, so code looking up "cCustomerKCode" would not find this
                // value.
                mCustomerKCode = value;
                this["CustomerKCode"] = value;
            }
        }
		
        ///<summary>
        ///bCusState
        ///</summary>
        public bool bCusState
        {
            get { return  mbCusState; }
            set 
            {
                // A bool in spite of the name; false is both the default and an explicit setting.
                mbCusState = value;
                this["bCusState"] = value;
            }
        }
		
        ///<summary>
        ///cCusContactCode
        ///</summary>
        public string cCusContactCode
        {
            get { return  mcCusContactCode; }
            set 
            {
                // Not copied to or from cContactCode; the two codes are set separately.
                mcCusContactCode = value;
                this["cCusContactCode"] = value;
            }
        }
		
        ///<summary>
        ///ContactOID
        ///</summary>
        public string ContactOID
        {
            get { return  mContactOID; }
            set 
            {
                // Held as a string, so no parsing or format check is applied to the identifier.
                mContactOID = value;
                this["ContactOID"] = value;
            }
        }
		
        ///<summary>
        ///cContactCode
        ///</summary>
        public string cContactCode
        {
            get { return  mcContactCode; }
            set 
            {
                // Both writes repeat on every call, even when the value equals the current one.
                mcContactCode = value;
                this["cContactCode"] = value;
            }
        }
		
        ///<summary>
        ///cContactName
        ///</summary>
        public string cContactName
        {
            get { return  mcContactName; }
            set 
            {
                // A null or empty string passes through unchanged into both the field and the
                // keyed entry.
                mcContactName = value;
                this["cContactName"] = value;
            }
        }
		
        ///<summary>
        ///cAppellation
        ///</summary>
        public string cAppellation
        {
            get { return  mcAppellation; }
            set 
            {
                mcAppellation = value;
                this["cAppellation"] = value;
            }
        }
		
        ///<summary>
        ///bcSexID
        ///</summary>
        public int bcSexID
        {
            get { return  mbcSexID; }
            set 
            {
                // Takes any int; 0 is also the default, so an unset value and an explicit 0 read
                // the same.
                mbcSexID = value;
                this["bcSexID"] = value;
            }
        }
		
        ///<summary>
        ///dBirthday
        ///</summary>
        public DateTime dBirthday
        {
            get { return  mdBirthday; }
            set 
            {
                // An unset birthday reads as DateTime.MinValue, year 1, so an age computed from it
                // without checking comes out near the current year count.
                mdBirthday = value;
                this["dBirthday"] = value;
            }
        }
		
        ///<summary>
        ///cNative
        ///</summary>
        public string cNative
        {
            get { return  mcNative; }
            set 
            {
                mcNative = value;
                this["cNative"] = value;
            }
        }
		
        ///<summary>
        ///bcDutyID
        ///</summary>
        public int bcDutyID
        {
            get { return  mbcDutyID; }
            set 
            {
                // Takes any int; 0 is also the default, so an unset value and an explicit 0 read
                // the same.
                mbcDutyID = value;
                this["bcDutyID"] = value;
            }
        }
		
        ///<summary>
        ///cSuperiorID
        ///</summary>
        public string cSuperiorID
        {
            get { return  mcSuperiorID; }
            set 
            {
                // A string, unlike the int bc fields, so leading zeros and letters are kept.
                mcSuperiorID = value;
                this["cSuperiorID"] = value;
            }
        }
		
        ///<summary>
        ///cMobilePhone
        ///</summary>
        public string cMobilePhone
        {
            get { return  mcMobilePhone; }
            set 
            {
                // The three phone fields are independent strings with no format check.
                mcMobilePhone = value;
                this["cMobilePhone"] = value;
            }
        }
		
        ///<summary>
        ///cOfficePhone
        ///</summary>
        public string cOfficePhone
        {
            get { return  mcOfficePhone; }
            set 
            {
                mcOfficePhone = value;
                this["cOfficePhone"] = value;
            }
        }
		
        ///<summary>
        ///cHomePhone
        ///</summary>
        public string cHomePhone
        {
            get { return  mcHomePhone; }
            set 
            {
                mcHomePhone = value;
                this["cHomePhone"] = value;
            }
        }
		
        ///<summary>
        ///cCall
        ///</summary>
        public string cCall
        {
            get { return  mcCall; }
            set 
            {
                mcCall = value;
                this["cCall"] = value;
            }
        }
		
        ///<summary>
        ///cEmail
        ///</summary>
        public string cEmail
        {
            get { return  mcEmail; }
            set 
            {
                // Separate from cCusEmail on the customer side; setting one never changes the
                // other.
                mcEmail = value;
                this["cEmail"] = value;
            }
        }
		
        ///<summary>
        ///cHomePage
        ///</summary>
        public string cHomePage
        {
            get { return  mcHomePage; }
            set 
            {
                mcHomePage = value;
                this["cHomePage"] = value;
            }
        }
		
        ///<summary>
        ///cWorkAddress
        ///</summary>
        public string cWorkAddress
        {
            get { return  mcWorkAddress; }
            set 
            {
                // Both writes repeat on every call, even when the value equals the current one.
                mcWorkAddress = value;
                this["cWorkAddress"] = value;
            }
        }
		
        ///<summary>
        ///cZipcode
        ///</summary>
        public string cZipcode
        {
            get { return  mcZipcode; }
            set 
            {
                mcZipcode = value;
                this["cZipcode"] = value;
            }
        }
		
        ///<summary>
        ///bcMarriageID
        ///</summary>
        public int bcMarriageID
        {
            get { return  mbcMarriageID; }
            set 
            {
                // Takes any int, 0 included, which is also the value before any set.
                mbcMarriageID = value;
                this["bcMarriageID"] = value;
            }
        }
		
        ///<summary>
        ///cHomeMember
        ///</summary>
        public string cHomeMember
        {
            get { return  mcHomeMember; }
            set 
            {
                // A null or empty string passes through unchanged into both the field and the
                // keyed entry.
                mcHomeMember = value;
                this["cHomeMember"] = value;
            }
        }
		
        ///<summary>
        ///cHomeAddress
        ///</summary>
        public string cHomeAddress
        {
            get { return  mcHomeAddress; }
            set 
            {
                mcHomeAddress = value;
                this["cHomeAddress"] = value;
            }
        }
		
        ///<summary>
        ///bcTasteID
        ///</summary>
        public int bcTasteID
        {
            get { return  mbcTasteID; }
            set 
            {
                // Takes any int, with the same default rule as the other bc fields.
                mbcTasteID = value;
                this["bcTasteID"] = value;
            }
        }
		
        ///<summary>
        ///bMajor
        ///</summary>
        public bool bMajor
        {
            get { return  mbMajor; }
            set 
            {
                // Nothing here stops more than one object from having this flag set.
                mbMajor = value;
                this["bMajor"] = value;
            }
        }
		
        ///<summary>
        ///cContactMemo
        ///</summary>
        public string cContactMemo
        {
            get { return  mcContactMemo; }
            set 
            {
                mcContactMemo = value;
                this["cContactMemo"] = value;
            }
        }
		
        ///<summary>
        ///cPrincipal
        ///</summary>
        public string cPrincipal
        {
            get { return  mcPrincipal; }
            set 
            {
                mcPrincipal = value;
                this["cPrincipal"] = value;
            }
        }
		
        ///<summary>
        ///cCreator
        ///</summary>
        public string cCreator
        {
            get { return  mcCreator; }
            set 
            {
                // These contact-side names are separate from cCreatePerson and cModifyPerson on
                // the customer side, with their own keys.
                mcCreator = value;
                this["cCreator"] = value;
            }
        }
		
        ///<summary>
        ///cRevisor
        ///</summary>
        public string cRevisor
        {
            get { return  mcRevisor; }
            set 
            {
                mcRevisor = value;
                this["cRevisor"] = value;
            }
        }
		
        ///<summary>
        ///dContactModifyDate
        ///</summary>
        public DateTime dContactModifyDate
        {
            get { return  mdContactModifyDate; }
            set 
            {
                // Written under its own key "dContactModifyDate", so it never overwrites the keyed
                // dModifyDate value.
                mdContactModifyDate = value;
                this["dContactModifyDate"] = value;
            }
        }
		
        ///<summary>
        ///dCreateDate
        ///</summary>
        public DateTime dCreateDate
        {
            get { return  mdCreateDate; }
            set 
            {
                // An unset creation date reads as DateTime.MinValue, like every date here.
                mdCreateDate = value;
                this["dCreateDate"] = value;
            }
        }
		
        ///<summary>
        ///cConDefine1
        ///</summary>
        public string cConDefine1
        {
            get { return  mcConDefine1; }
            set 
            {
                // The contact numbered strings 1 to 10 follow the same field-then-key pattern as
                // the customer group.
                mcConDefine1 = value;
                this["cConDefine1"] = value;
            }
        }
		
        ///<summary>
        ///cConDefine2
        ///</summary>
        public string cConDefine2
        {
            get { return  mcConDefine2; }
            set 
            {
                mcConDefine2 = value;
                this["cConDefine2"] = value;
            }
        }
		
        ///<summary>
        ///cConDefine3
        ///</summary>
        public string cConDefine3
        {
            get { return  mcConDefine3; }
            set 
            {
                mcConDefine3 = value;
                this["cConDefine3"] = value;
            }
        }
		
        ///<summary>
        ///cConDefine4
        ///</summary>
        public string cConDefine4
        {
            get { return  mcConDefine4; }
            set 
            {
                mcConDefine4 = value;
                this["cConDefine4"] = value;
            }
        }
		
        ///<summary>
        ///cConDefine5
        ///</summary>
        public string cConDefine5
        {
            get { return  mcConDefine5; }
            set 
            {
                // Both writes repeat on every call, even when the value equals the current one.
                mcConDefine5 = value;
                this["cConDefine5"] = value;
            }
        }
		
        ///<summary>
        ///cConDefine6
        ///</summary>
        public string cConDefine6
        {
            get { return  mcConDefine6; }
            set 
            {
                mcConDefine6 = value;
                this["cConDefine6"] = value;
            }
        }
		
        ///<summary>
        ///cConDefine7
        ///</summary>
        public string cConDefine7
        {
            get { return  mcConDefine7; }
            set 
            {
                mcConDefine7 = value;
                this["cConDefine7"] = value;
            }
        }
		
        ///<summary>
        ///cConDefine8
        ///</summary>
        public string cConDefine8
        {
            get { return  mcConDefine8; }
            set 
            {
                mcConDefine8 = value;
                this["cConDefine8"] = value;
            }
        }
		
        ///<summary>
        ///cConDefine9
        ///</summary>
        public string cConDefine9
        {
            get { return  mcConDefine9; }
            set 
            {
                mcConDefine9 = value;
                this["cConDefine9"] = value;
            }
        }
		
        ///<summary>
        ///cConDefine10
        ///</summary>
        public string cConDefine10
        {
            get { return  mcConDefine10; }
            set 
            {
                // The last string entry of the contact numbered group; from 11 on the types are
                // int, double and DateTime.
                mcConDefine10 = value;
                this["cConDefine10"] = value;
            }
        }
		
        ///<summary>
        ///cConDefine11
        ///</summary>
        public int cConDefine11
        {
            get { return  mcConDefine11; }
            set 
            {
                // Takes an int; no parsing from text happens here.
                mcConDefine11 = value;
                this["cConDefine11"] = value;
            }
        }
		
        ///<summary>
        ///cConDefine12
        ///</summary>
        public int cConDefine12
        {
            get { return  mcConDefine12; }
            set 
            {
                mcConDefine12 = value;
                this["cConDefine12"] = value;
            }
        }
		
        ///<summary>
        ///cConDefine13
        ///</summary>
        public double cConDefine13
        {
            get { return  mcConDefine13; }
            set 
            {
                // Takes a double; NaN and infinity pass through like any other value.
                mcConDefine13 = value;
                this["cConDefine13"] = value;
            }
        }
		
        ///<summary>
        ///cConDefine14
        ///</summary>
        public double cConDefine14
        {
            get { return  mcConDefine14; }
            set 
            {
                mcConDefine14 = value;
                this["cConDefine14"] = value;
            }
        }
		
        ///<summary>
        ///cConDefine15
        ///</summary>
        public DateTime cConDefine15
        {
            get { return  mcConDefine15; }
            set 
            {
                // Takes a DateTime and reads DateTime.MinValue until set.
                mcConDefine15 = value;
                this["cConDefine15"] = value;
            }
        }
		
        ///<summary>
        ///cConDefine16
        ///</summary>
        public DateTime cConDefine16
        {
            get { return  mcConDefine16; }
            set 
            {
                mcConDefine16 = value;
                this["cConDefine16"] = value;
            }
        }
		
        ///<summary>
        ///ufts
        ///</summary>
        public byte[] ufts
        {
            get { return  mufts; }
            set 
            {
                // Null is accepted. A non-null array is stored by reference, so the getter returns
                // the caller's own array.
                mufts = value;
                this["ufts"] = value;
            }
        }
		
        #endregion
    }
}

/*
 * Holds one record's values as typed properties. Each property has a private backing field and is
 * mirrored into the base EntityObject indexer under a key string identical to the property name.
 * Every setter writes its field first and then the indexer entry, while every getter reads only
 * the field, so the two stay in step only when values go through these properties. The constructor
 * sets nothing, so fields start at their type defaults (null, 0, false, DateTime.MinValue) and
 * this class writes no key until that key's setter runs.
 */
using System;
using SelsaRo.U8.CRM.Framework.Entity;

namespace SelsaRo.U8.CRM.ViewDO.Customer
{
    /// <summary>
    /// [Serializable] marks the type for runtime serialization, which captures the private backing
    /// fields below rather than the properties, so fields still at their defaults are captured as
    /// those defaults.
    /// </summary>
    [Serializable]
    public class CustomeViewData : SelsaRo.U8.CRM.Framework.Entity.EntityObject
    {
        /// <summary>
        /// Leaves every field at its default and makes no indexer call: right after construction
        /// cCusCode reads null, iCusCreDate reads 0, bCredit reads false and dCusDevDate reads
        /// DateTime.MinValue.
        /// </summary>
        public CustomeViewData() { }

        #region Attributes Definition
        /// <summary>
        /// Same pattern throughout: the m-prefixed field is what the getter returns, and the
        /// property name without the m is the literal key passed to the indexer in the setter.
        /// </summary>
        private String mcCusCode;
        public String cCusCode
        {
            // The getter never reads the base indexer, so a value placed there under "cCusCode" by
            // other code is not what this property returns; only this setter updates the field.
            get { return this.mcCusCode; }
            set
            {
                // The field is assigned before the indexer call, so if that call throws, the
                // getter already returns the new value while the keyed entry may not hold it;
                // every setter in this class uses the same order.
                this.mcCusCode = value;
                // The key literal must equal the property name; renaming the property alone does
                // not change the key that base-class code sees. Assigning null passes null on to
                // the indexer as well.
                this["cCusCode"] = value;
            }
        }
        private String mcCusName;
        public String cCusName
        {
            get { return this.mcCusName; }
            set
            {
                this.mcCusName = value;
                this["cCusName"] = value;
            }
        }
        private String mcCusAbbName;
        public String cCusAbbName
        {
            get { return this.mcCusAbbName; }
            set
            {
                this.mcCusAbbName = value;
                this["cCusAbbName"] = value;
            }
        }
        private String mcCCCode;
        public String cCCCode
        {
            get { return this.mcCCCode; }
            set
            {
                this.mcCCCode = value;
                this["cCCCode"] = value;
            }
        }
        private String mcDCCode;
        public String cDCCode
        {
            get { return this.mcDCCode; }
            set
            {
                this.mcDCCode = value;
                this["cDCCode"] = value;
            }
        }
        /// <summary>
        /// Strings are immutable, so the field and the indexer argument, being the same string,
        /// cannot later differ because someone changed the text itself; they can diverge only
        /// through a write that bypasses this setter.
        /// </summary>
        private String mcTrade;
        public String cTrade
        {
            get { return this.mcTrade; }
            set
            {
                this.mcTrade = value;
                this["cTrade"] = value;
            }
        }

        private String mcCusAddress;
        public String cCusAddress
        {
            get { return this.mcCusAddress; }
            set
            {
                this.mcCusAddress = value;
                this["cCusAddress"] = value;
            }
        }
        private String mcCusPostCode;
        public String cCusPostCode
        {
            get { return this.mcCusPostCode; }
            set
            {
                this.mcCusPostCode = value;
                this["cCusPostCode"] = value;
            }
        }
        private String mcCusRegCode;
        public String cCusRegCode
        {
            get { return this.mcCusRegCode; }
            set
            {
                this.mcCusRegCode = value;
                this["cCusRegCode"] = value;
            }
        }
        /// <summary>
        /// An empty string and null stay distinct here: assigning "" stores and forwards "", so
        /// code that treats only null as unset will see "" as a value.
        /// </summary>
        private String mcCusBank;
        public String cCusBank
        {
            get { return this.mcCusBank; }
            set
            {
                this.mcCusBank = value;
                this["cCusBank"] = value;
            }
        }
        private String mcCusAccount;
        public String cCusAccount
        {
            get { return this.mcCusAccount; }
            set
            {
                this.mcCusAccount = value;
                this["cCusAccount"] = value;
            }
        }
        /// <summary>
        /// DateTime is a value type, so this property can never be null; an unset date reads as
        /// DateTime.MinValue, and a caller that needs a no-date state must pick its own marker
        /// value.
        /// </summary>
        private DateTime mdCusDevDate;
        public DateTime dCusDevDate
        {
            get { return this.mdCusDevDate; }
            set
            {
                this.mdCusDevDate = value;
                // The DateTime is forwarded exactly as given, Kind included; nothing here converts
                // between local and UTC time.
                this["dCusDevDate"] = value;
            }
        }

        private String mcCusLPerson;
        public String cCusLPerson
        {
            get { return this.mcCusLPerson; }
            set
            {
                this.mcCusLPerson = value;
                this["cCusLPerson"] = value;
            }
        }
        private String mcCusEmail;
        public String cCusEmail
        {
            get { return this.mcCusEmail; }
            set
            {
                this.mcCusEmail = value;
                this["cCusEmail"] = value;
            }
        }
        private String mcCusPerson;
        public String cCusPerson
        {
            get { return this.mcCusPerson; }
            set
            {
                this.mcCusPerson = value;
                this["cCusPerson"] = value;
            }
        }
        /// <summary>
        /// No format or content check is made on this text; any string the caller supplies is
        /// stored and forwarded unchanged, with no trimming.
        /// </summary>
        private String mcCusPhone;
        public String cCusPhone
        {
            get { return this.mcCusPhone; }
            set
            {
                this.mcCusPhone = value;
                this["cCusPhone"] = value;
            }
        }
        private String mcCusFax;
        public String cCusFax
        {
            get { return this.mcCusFax; }
            set
            {
                this.mcCusFax = value;
                this["cCusFax"] = value;
            }
        }
        private String mcCusBP;
        public String cCusBP
        {
            get { return this.mcCusBP; }
            set
            {
                this.mcCusBP = value;
                this["cCusBP"] = value;
            }
        }
        private String mcCusHand;
        public String cCusHand
        {
            get { return this.mcCusHand; }
            set
            {
                this.mcCusHand = value;
                this["cCusHand"] = value;
            }
        }
        private String mcCusPPerson;
        public String cCusPPerson
        {
            get { return this.mcCusPPerson; }
            set
            {
                this.mcCusPPerson = value;
                this["cCusPPerson"] = value;
            }
        }
        /// <summary>
        /// Double defaults to 0, so through this getter an unset value cannot be told apart from an
        /// explicit 0.
        /// </summary>
        private Double miCusDisRate;
        public Double iCusDisRate
        {
            get { return this.miCusDisRate; }
            set
            {
                this.miCusDisRate = value;
                this["iCusDisRate"] = value;
            }
        }
        private String mcCusCreGrade;
        public String cCusCreGrade
        {
            get { return this.mcCusCreGrade; }
            set
            {
                this.mcCusCreGrade = value;
                this["cCusCreGrade"] = value;
            }
        }
        /// <summary>
        /// The nearest double is stored with no rounding: 1234567.89 is held only approximately,
        /// and sums of many such values can drift in the last digits.
        /// </summary>
        private Double miCusCreLine;
        public Double iCusCreLine
        {
            get { return this.miCusCreLine; }
            set
            {
                this.miCusCreLine = value;
                this["iCusCreLine"] = value;
            }
        }
        /// <summary>
        /// Int32 spans -2147483648 to 2147483647 and the setter checks no range, so negatives and
        /// zero are stored and forwarded like any other value.
        /// </summary>
        private Int32 miCusCreDate;
        public Int32 iCusCreDate
        {
            get { return this.miCusCreDate; }
            set
            {
                this.miCusCreDate = value;
                this["iCusCreDate"] = value;
            }
        }
        private String mcCusPayCond;
        public String cCusPayCond
        {
            get { return this.mcCusPayCond; }
            set
            {
                this.mcCusPayCond = value;
                this["cCusPayCond"] = value;
            }
        }
        private String mcCusOAddress;
        public String cCusOAddress
        {
            get { return this.mcCusOAddress; }
            set
            {
                this.mcCusOAddress = value;
                this["cCusOAddress"] = value;
            }
        }
        private String mcCusOType;
        public String cCusOType
        {
            get { return this.mcCusOType; }
            set
            {
                this.mcCusOType = value;
                this["cCusOType"] = value;
            }
        }
        /// <summary>
        /// No equality check guards the writes: assigning the same value twice repeats both the
        /// field write and the indexer call.
        /// </summary>
        private String mcCusHeadCode;
        public String cCusHeadCode
        {
            get { return this.mcCusHeadCode; }
            set
            {
                this.mcCusHeadCode = value;
                this["cCusHeadCode"] = value;
            }
        }
        private String mcCusWhCode;
        public String cCusWhCode
        {
            get { return this.mcCusWhCode; }
            set
            {
                this.mcCusWhCode = value;
                this["cCusWhCode"] = value;
            }
        }
        /// <summary>
        /// Each setter touches only its own field and key; setting this property changes no other
        /// property of the object.
        /// </summary>
        private String mcCusDepart;
        public String cCusDepart
        {
            get { return this.mcCusDepart; }
            set
            {
                this.mcCusDepart = value;
                this["cCusDepart"] = value;
            }
        }
        private Double miARMoney;
        public Double iARMoney
        {
            get { return this.miARMoney; }
            set
            {
                this.miARMoney = value;
                this["iARMoney"] = value;
            }
        }
        private DateTime mdLastDate;
        public DateTime dLastDate
        {
            get { return this.mdLastDate; }
            set
            {
                this.mdLastDate = value;
                this["dLastDate"] = value;
            }
        }

        /// <summary>
        /// Double.NaN and the infinities pass through unchecked; a stored NaN never compares equal
        /// to itself, which matters to any code comparing these amounts.
        /// </summary>
        private Double miLastMoney;
        public Double iLastMoney
        {
            get { return this.miLastMoney; }
            set
            {
                this.miLastMoney = value;
                this["iLastMoney"] = value;
            }
        }
        private DateTime mdLRDate;
        public DateTime dLRDate
        {
            get { return this.mdLRDate; }
            set
            {
                this.mdLRDate = value;
                this["dLRDate"] = value;
            }
        }
        private Double miLRMoney;
        public Double iLRMoney
        {
            get { return this.miLRMoney; }
            set
            {
                this.miLRMoney = value;
                this["iLRMoney"] = value;
            }
        }
        /// <summary>
        /// Like every DateTime property here, this reads DateTime.MinValue until set, and it is not
        /// checked against the other dates in this class.
        /// </summary>
        private DateTime mdEndDate;
        public DateTime dEndDate
        {
            get { return this.mdEndDate; }
            set
            {
                this.mdEndDate = value;
                this["dEndDate"] = value;
            }
        }
        private Int32 miFrequency;
        public Int32 iFrequency
        {
            get { return this.miFrequency; }
            set
            {
                this.miFrequency = value;
                this["iFrequency"] = value;
            }
        }

        /// <summary>
        /// cCusDefine1 through cCusDefine10 are String, but the same prefix continues below with
        /// other types, so the c prefix alone does not give a property's type in this class.
        /// </summary>
        private String mcCusDefine1;
        public String cCusDefine1
        {
            get { return this.mcCusDefine1; }
            set
            {
                this.mcCusDefine1 = value;
                this["cCusDefine1"] = value;
            }
        }
        private String mcCusDefine2;
        public String cCusDefine2
        {
            get { return this.mcCusDefine2; }
            set
            {
                this.mcCusDefine2 = value;
                this["cCusDefine2"] = value;
            }
        }
        private String mcCusDefine3;
        public String cCusDefine3
        {
            get { return this.mcCusDefine3; }
            set
            {
                this.mcCusDefine3 = value;
                this["cCusDefine3"] = value;
            }
        }

        /// <summary>
        /// Int16 holds only -32768 to 32767, so a caller with an Int32 must cast; an unchecked cast
        /// of 40000 wraps to -25536 before this setter ever sees it.
        /// </summary>
        private Int16 miCostGrade;
        public Int16 iCostGrade
        {
            get { return this.miCostGrade; }
            set
            {
                this.miCostGrade = value;
                this["iCostGrade"] = value;
            }
        }

        private String mcCreatePerson;
        public String cCreatePerson
        {
            get { return this.mcCreatePerson; }
            set
            {
                this.mcCreatePerson = value;
                this["cCreatePerson"] = value;
            }
        }
        private String mcModifyPerson;
        public String cModifyPerson
        {
            get { return this.mcModifyPerson; }
            set
            {
                this.mcModifyPerson = value;
                this["cModifyPerson"] = value;
            }
        }
        /// <summary>
        /// Nothing here sets dModifyDate when other properties change; it holds only what a caller
        /// last assigned, or DateTime.MinValue if none did.
        /// </summary>
        private DateTime mdModifyDate;
        public DateTime dModifyDate
        {
            get { return this.mdModifyDate; }
            set
            {
                this.mdModifyDate = value;
                this["dModifyDate"] = value;
            }
        }
        private String mcRelVendor;
        public String cRelVendor
        {
            get { return this.mcRelVendor; }
            set
            {
                this.mcRelVendor = value;
                this["cRelVendor"] = value;
            }
        }
        /// <summary>
        /// An unset iId reads 0, so through this property 0 cannot be told apart from never
        /// assigned.
        /// </summary>
        private Int32 miId;
        public Int32 iId
        {
            get { return this.miId; }
            set
            {
                this.miId = value;
                this["iId"] = value;
            }
        }
        private String mcPriceGroup;
        public String cPriceGroup
        {
            get { return this.mcPriceGroup; }
            set
            {
                this.mcPriceGroup = value;
                this["cPriceGroup"] = value;
            }
        }
        private String mcOfferGrade;
        public String cOfferGrade
        {
            get { return this.mcOfferGrade; }
            set
            {
                this.mcOfferGrade = value;
                this["cOfferGrade"] = value;
            }
        }
        /// <summary>
        /// A rate is stored as given: 5 and 0.05 are different values here, and this setter applies
        /// no scaling between percent and fraction.
        /// </summary>
        private Double miOfferRate;
        public Double iOfferRate
        {
            get { return this.miOfferRate; }
            set
            {
                this.miOfferRate = value;
                this["iOfferRate"] = value;
            }
        }

        private String mcCusDefine4;
        public String cCusDefine4
        {
            get { return this.mcCusDefine4; }
            set
            {
                this.mcCusDefine4 = value;
                this["cCusDefine4"] = value;
            }
        }
        private String mcCusDefine5;
        public String cCusDefine5
        {
            get { return this.mcCusDefine5; }
            set
            {
                this.mcCusDefine5 = value;
                this["cCusDefine5"] = value;
            }
        }
        private String mcCusDefine6;
        public String cCusDefine6
        {
            get { return this.mcCusDefine6; }
            set
            {
                this.mcCusDefine6 = value;
                this["cCusDefine6"] = value;
            }
        }
        private String mcCusDefine7;
        public String cCusDefine7
        {
            get { return this.mcCusDefine7; }
            set
            {
                this.mcCusDefine7 = value;
                this["cCusDefine7"] = value;
            }
        }
        private String mcCusDefine8;
        public String cCusDefine8
        {
            get { return this.mcCusDefine8; }
            set
            {
                this.mcCusDefine8 = value;
                this["cCusDefine8"] = value;
            }
        }
        private String mcCusDefine9;
        public String cCusDefine9
        {
            get { return this.mcCusDefine9; }
            set
            {
                this.mcCusDefine9 = value;
                this["cCusDefine9"] = value;
            }
        }
        private String mcCusDefine10;
        public String cCusDefine10
        {
            get { return this.mcCusDefine10; }
            set
            {
                this.mcCusDefine10 = value;
                this["cCusDefine10"] = value;
            }
        }
        /// <summary>
        /// Despite sharing the c prefix with the String defines above, cCusDefine11 and
        /// cCusDefine12 are Int32, 13 and 14 are Double, and 15 and 16 are DateTime; code reading
        /// these keys from the indexer must expect those types.
        /// </summary>
        private Int32 mcCusDefine11;
        public Int32 cCusDefine11
        {
            get { return this.mcCusDefine11; }
            set
            {
                this.mcCusDefine11 = value;
                this["cCusDefine11"] = value;
            }
        }
        private Int32 mcCusDefine12;
        public Int32 cCusDefine12
        {
            get { return this.mcCusDefine12; }
            set
            {
                this.mcCusDefine12 = value;
                this["cCusDefine12"] = value;
            }
        }
        /// <summary>
        /// A Double under a c-prefixed name still defaults to 0 rather than null, so an unset value
        /// here reads as 0.
        /// </summary>
        private Double mcCusDefine13;
        public Double cCusDefine13
        {
            get { return this.mcCusDefine13; }
            set
            {
                this.mcCusDefine13 = value;
                this["cCusDefine13"] = value;
            }
        }
        private Double mcCusDefine14;
        public Double cCusDefine14
        {
            get { return this.mcCusDefine14; }
            set
            {
                this.mcCusDefine14 = value;
                this["cCusDefine14"] = value;
            }
        }
        /// <summary>
        /// Being DateTime, this reads DateTime.MinValue until assigned, unlike the String defines,
        /// which read null.
        /// </summary>
        private DateTime mcCusDefine15;
        public DateTime cCusDefine15
        {
            get { return this.mcCusDefine15; }
            set
            {
                this.mcCusDefine15 = value;
                this["cCusDefine15"] = value;
            }
        }
        private DateTime mcCusDefine16;
        public DateTime cCusDefine16
        {
            get { return this.mcCusDefine16; }
            set
            {
                this.mcCusDefine16 = value;
                this["cCusDefine16"] = value;
            }
        }

        /// <summary>
        /// The field keeps the very array reference the caller passed, so later changes to that
        /// array's bytes show through the getter with no setter call and no new indexer write.
        /// </summary>
        private Byte[] mpubufts;
        public Byte[] pubufts
        {
            get { return this.mpubufts; }
            set
            {
                // A null array is accepted and stored as null; the getter then returns null, not
                // an empty array.
                this.mpubufts = value;
                this["pubufts"] = value;
            }
        }

        private String mcInvoiceCompany;
        public String cInvoiceCompany
        {
            get { return this.mcInvoiceCompany; }
            set
            {
                this.mcInvoiceCompany = value;
                this["cInvoiceCompany"] = value;
            }
        }
        /// <summary>
        /// Boolean defaults to false, so an unset flag reads the same as one explicitly cleared.
        /// </summary>
        private Boolean mbCredit;
        public Boolean bCredit
        {
            get { return this.mbCredit; }
            set
            {
                this.mbCredit = value;
                this["bCredit"] = value;
            }
        }
        private Boolean mbCreditDate;
        public Boolean bCreditDate
        {
            get { return this.mbCreditDate; }
            set
            {
                this.mbCreditDate = value;
                this["bCreditDate"] = value;
            }
        }
        private Boolean mbCreditByHead;
        public Boolean bCreditByHead
        {
            get { return this.mbCreditByHead; }
            set
            {
                this.mbCreditByHead = value;
                this["bCreditByHead"] = value;
            }
        }

        /// <summary>
        /// No code links the four Licence properties: an end date earlier than the start date is
        /// accepted, and iLicenceADays is not computed from the dates or from the flag.
        /// </summary>
        private Boolean mbLicenceDate;
        public Boolean bLicenceDate
        {
            get { return this.mbLicenceDate; }
            set
            {
                this.mbLicenceDate = value;
                this["bLicenceDate"] = value;
            }
        }
        private DateTime mdLicenceSDate;
        public DateTime dLicenceSDate
        {
            get { return this.mdLicenceSDate; }
            set
            {
                this.mdLicenceSDate = value;
                this["dLicenceSDate"] = value;
            }
        }
        private DateTime mdLicenceEDate;
        public DateTime dLicenceEDate
        {
            get { return this.mdLicenceEDate; }
            set
            {
                this.mdLicenceEDate = value;
                this["dLicenceEDate"] = value;
            }
        }
        private Int32 miLicenceADays;
        public Int32 iLicenceADays
        {
            get { return this.miLicenceADays; }
            set
            {
                this.miLicenceADays = value;
                this["iLicenceADays"] = value;
            }
        }
        /// <summary>
        /// The Business group follows the same rule: setting dBusinessSDate or dBusinessEDate does
        /// not update iBusinessADays or bBusinessDate, so callers must set each one they need.
        /// </summary>
        private Boolean mbBusinessDate;
        public Boolean bBusinessDate
        {
            get { return this.mbBusinessDate; }
            set
            {
                this.mbBusinessDate = value;
                this["bBusinessDate"] = value;
            }
        }
        private DateTime mdBusinessSDate;
        public DateTime dBusinessSDate
        {
            get { return this.mdBusinessSDate; }
            set
            {
                this.mdBusinessSDate = value;
                this["dBusinessSDate"] = value;
            }
        }
        private DateTime mdBusinessEDate;
        public DateTime dBusinessEDate
        {
            get { return this.mdBusinessEDate; }
            set
            {
                this.mdBusinessEDate = value;
                this["dBusinessEDate"] = value;
            }
        }
        private Int32 miBusinessADays;
        public Int32 iBusinessADays
        {
            get { return this.miBusinessADays; }
            set
            {
                this.miBusinessADays = value;
                this["iBusinessADays"] = value;
            }
        }

        /// <summary>
        /// The Proxy flag, dates and day count are also independent setters; clearing bProxy leaves
        /// dProxySDate, dProxyEDate and iProxyADays holding whatever they held before.
        /// </summary>
        private Boolean mbProxy;
        public Boolean bProxy
        {
            get { return this.mbProxy; }
            set
            {
                this.mbProxy = value;
                this["bProxy"] = value;
            }
        }
        private DateTime mdProxySDate;
        public DateTime dProxySDate
        {
            get { return this.mdProxySDate; }
            set
            {
                this.mdProxySDate = value;
                this["dProxySDate"] = value;
            }
        }
        private DateTime mdProxyEDate;
        public DateTime dProxyEDate
        {
            get { return this.mdProxyEDate; }
            set
            {
                this.mdProxyEDate = value;
                this["dProxyEDate"] = value;
            }
        }
        private Int32 miProxyADays;
        public Int32 iProxyADays
        {
            get { return this.miProxyADays; }
            set
            {
                this.miProxyADays = value;
                this["iProxyADays"] = value;
            }
        }
        /// <summary>
        /// No length limit applies; text of any length is stored and forwarded in full.
        /// </summary>
        private String mcMemo;
        public String cMemo
        {
            get { return this.mcMemo; }
            set
            {
                this.mcMemo = value;
                this["cMemo"] = value;
            }
        }
        private Boolean mbLimitSale;
        public Boolean bLimitSale
        {
            get { return this.mbLimitSale; }
            set
            {
                this.mbLimitSale = value;
                this["bLimitSale"] = value;
            }
        }

        private String mcCusCountryCode;
        public String cCusCountryCode
        {
            get { return this.mcCusCountryCode; }
            set
            {
                this.mcCusCountryCode = value;
                this["cCusCountryCode"] = value;
            }
        }
        private String mcCusEnName;
        public String cCusEnName
        {
            get { return this.mcCusEnName; }
            set
            {
                this.mcCusEnName = value;
                this["cCusEnName"] = value;
            }
        }
        /// <summary>
        /// The four address lines are separate fields and keys; this class never joins or splits
        /// them, so each must be set and read on its own.
        /// </summary>
        private String mcCusEnAddr1;
        public String cCusEnAddr1
        {
            get { return this.mcCusEnAddr1; }
            set
            {
                this.mcCusEnAddr1 = value;
                this["cCusEnAddr1"] = value;
            }
        }
        private String mcCusEnAddr2;
        public String cCusEnAddr2
        {
            get { return this.mcCusEnAddr2; }
            set
            {
                this.mcCusEnAddr2 = value;
                this["cCusEnAddr2"] = value;
            }
        }
        private String mcCusEnAddr3;
        public String cCusEnAddr3
        {
            get { return this.mcCusEnAddr3; }
            set
            {
                this.mcCusEnAddr3 = value;
                this["cCusEnAddr3"] = value;
            }
        }
        private String mcCusEnAddr4;
        public String cCusEnAddr4
        {
            get { return this.mcCusEnAddr4; }
            set
            {
                this.mcCusEnAddr4 = value;
                this["cCusEnAddr4"] = value;
            }
        }
        private String mcCusPortCode;
        public String cCusPortCode
        {
            get { return this.mcCusPortCode; }
            set
            {
                this.mcCusPortCode = value;
                this["cCusPortCode"] = value;
            }
        }
        private String mcPrimaryVen;
        public String cPrimaryVen
        {
            get { return this.mcPrimaryVen; }
            set
            {
                this.mcPrimaryVen = value;
                this["cPrimaryVen"] = value;
            }
        }
        /// <summary>
        /// Like iOfferRate, this Double takes any value, including negatives, with no bounds check.
        /// </summary>
        private Double mfCommisionRate;
        public Double fCommisionRate
        {
            get { return this.mfCommisionRate; }
            set
            {
                this.mfCommisionRate = value;
                this["fCommisionRate"] = value;
            }
        }
        private Double mfInsueRate;
        public Double fInsueRate
        {
            get { return this.mfInsueRate; }
            set
            {
                this.mfInsueRate = value;
                this["fInsueRate"] = value;
            }
        }
        private Boolean mbHomeBranch;
        public Boolean bHomeBranch
        {
            get { return this.mbHomeBranch; }
            set
            {
                this.mbHomeBranch = value;
                this["bHomeBranch"] = value;
            }
        }
        private String mcBranchAddr;
        public String cBranchAddr
        {
            get { return this.mcBranchAddr; }
            set
            {
                this.mcBranchAddr = value;
                this["cBranchAddr"] = value;
            }
        }
        private String mcBranchPhone;
        public String cBranchPhone
        {
            get { return this.mcBranchPhone; }
            set
            {
                this.mcBranchPhone = value;
                this["cBranchPhone"] = value;
            }
        }
        private String mcBranchPerson;
        public String cBranchPerson
        {
            get { return this.mcBranchPerson; }
            set
            {
                this.mcBranchPerson = value;
                this["cBranchPerson"] = value;
            }
        }
        private String mcCusTradeCCode;
        public String cCusTradeCCode
        {
            get { return this.mcCusTradeCCode; }
            set
            {
                this.mcCusTradeCCode = value;
                this["cCusTradeCCode"] = value;
            }
        }
        /// <summary>
        /// This backing field has no type letter after the m, and its key is "CustomerKCode" with a
        /// capital C; the key still matches the property name, as every key in this class does.
        /// </summary>
        private String mCustomerKCode;
        public String CustomerKCode
        {
            get { return this.mCustomerKCode; }
            set
            {
                this.mCustomerKCode = value;
                this["CustomerKCode"] = value;
            }
        }
        private Boolean mbCusState;
        public Boolean bCusState
        {
            get { return this.mbCusState; }
            set
            {
                this.mbCusState = value;
                this["bCusState"] = value;
            }
        }
        /// <summary>
        /// New properties added after this one should keep the same shape, because base-class code
        /// sees only what the setters write to the indexer: a private field, a getter that returns
        /// the field, and a setter that writes the field and then this["PropertyName"].
        /// </summary>
        private String mcCusContactCode;
        public String cCusContactCode
        {
            get { return this.mcCusContactCode; }
            set
            {
                this.mcCusContactCode = value;
                this["cCusContactCode"] = value;
            }
        }
        #endregion
    }
}

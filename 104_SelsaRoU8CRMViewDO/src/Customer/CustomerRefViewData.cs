/*
 * Holds one customer reference record as a flat set of typed properties on top of EntityObject.
 * Every setter performs two writes: it stores the value in its own private field, then passes the
 * same value to the base class's string-keyed indexer under a key spelled exactly like the
 * property name. Every getter reads only the private field, so the field and the indexer entry
 * agree only while all changes go through these setters. No setter validates, converts or compares
 * its input, and no property reads or writes another, so the properties can be set in any order.
 */
using System;
using SelsaRo.U8.CRM.Framework.Entity;

namespace SelsaRo.U8.CRM.ViewDO.Customer
{
    /// <summary>
    /// With this attribute, runtime serialization captures every private backing field declared
    /// below, the byte array included. How the inherited part is serialized depends on
    /// EntityObject.
    /// </summary>
    [Serializable]
    public class CustomerRefViewData : EntityObject
    {
        /// <summary>
        /// Each backing field holds what its getter returns. Nothing in this class initialises
        /// fields, so a string property returns null until its setter runs.
        /// </summary>
        private string mcTradeCName;

        public string cTradeCName
        {
            // The getter never consults the base indexer, so a value written straight into
            // base["cTradeCName"] elsewhere is not seen here.
            get { return mcTradeCName; }
            set
            {
                // The field is written before the indexer. If the indexer call throws, the getter
                // already returns the new value and the field is not rolled back.
                mcTradeCName = value;
                // The key is a separate string literal, so renaming the property does not change
                // the key written here.
                base["cTradeCName"] = value;
            }
        }

        private string mcDepCode;

        /// <summary>
        /// The setter has no equality check, so assigning the value the property already holds
        /// repeats both writes.
        /// </summary>
        public string cDepCode
        {
            get { return mcDepCode; }
            set
            {
                mcDepCode = value;
                base["cDepCode"] = value;
            }
        }

        /// <summary>
        /// Null and empty strings are stored exactly as given in both places, with no trimming or
        /// replacement.
        /// </summary>
        private string mcDepName;

        public string cDepName
        {
            get { return mcDepName; }
            set
            {
                mcDepName = value;
                base["cDepName"] = value;
            }
        }

        /// <summary>
        /// cDCName and cDCCode are independent: setting one neither sets nor checks the other. The
        /// same holds for cDepCode and cDepName.
        /// </summary>
        private string mcDCName;

        public string cDCName
        {
            get { return mcDCName; }
            set
            {
                mcDCName = value;
                base["cDCName"] = value;
            }
        }

        private string mcPersonName;

        public string cPersonName
        {
            get { return mcPersonName; }
            set
            {
                mcPersonName = value;
                base["cPersonName"] = value;
            }
        }

        /// <summary>
        /// This class has no uniqueness or format rule for cCusCode, so two instances may hold the
        /// same value or an empty one.
        /// </summary>
        private string mcCusCode;

        public string cCusCode
        {
            get { return mcCusCode; }
            set
            {
                mcCusCode = value;
                base["cCusCode"] = value;
            }
        }

        private string mcCusName;

        public string cCusName
        {
            get { return mcCusName; }
            set
            {
                mcCusName = value;
                base["cCusName"] = value;
            }
        }

        /// <summary>
        /// cCusAbbName is not derived from cCusName, and each keeps whatever was last assigned to
        /// it.
        /// </summary>
        private string mcCusAbbName;

        public string cCusAbbName
        {
            get { return mcCusAbbName; }
            set
            {
                mcCusAbbName = value;
                base["cCusAbbName"] = value;
            }
        }

        private string mcCCCode;

        public string cCCCode
        {
            get { return mcCCCode; }
            set
            {
                mcCCCode = value;
                base["cCCCode"] = value;
            }
        }

        private string mcDCCode;

        public string cDCCode
        {
            get { return mcDCCode; }
            set
            {
                mcDCCode = value;
                base["cDCCode"] = value;
            }
        }

        private string mcTrade;

        public string cTrade
        {
            get { return mcTrade; }
            set
            {
                mcTrade = value;
                base["cTrade"] = value;
            }
        }

        /// <summary>
        /// cCusAddress and cCusOAddress are separate properties with separate keys, and neither
        /// falls back to the other when null.
        /// </summary>
        private string mcCusAddress;

        public string cCusAddress
        {
            get { return mcCusAddress; }
            set
            {
                mcCusAddress = value;
                base["cCusAddress"] = value;
            }
        }

        private string mcCusPostCode;

        public string cCusPostCode
        {
            get { return mcCusPostCode; }
            set
            {
                mcCusPostCode = value;
                base["cCusPostCode"] = value;
            }
        }

        private string mcCusRegCode;

        public string cCusRegCode
        {
            get { return mcCusRegCode; }
            set
            {
                mcCusRegCode = value;
                base["cCusRegCode"] = value;
            }
        }

        private string mcCusBank;

        public string cCusBank
        {
            get { return mcCusBank; }
            set
            {
                mcCusBank = value;
                base["cCusBank"] = value;
            }
        }

        private string mcCusAccount;

        public string cCusAccount
        {
            get { return mcCusAccount; }
            set
            {
                mcCusAccount = value;
                base["cCusAccount"] = value;
            }
        }

        /// <summary>
        /// A DateTime backing field starts as DateTime.MinValue, so an unset date property returns
        /// that value rather than an empty one, and this class writes nothing to the indexer for it
        /// until the setter runs.
        /// </summary>
        private DateTime mdCusDevDate;

        public DateTime dCusDevDate
        {
            get { return mdCusDevDate; }
            set
            {
                mdCusDevDate = value;
                // The DateTime is passed on as is, keeping its Kind and time of day. The setter
                // does not convert between local and UTC time.
                base["dCusDevDate"] = value;
            }
        }

        private string mcCusLPerson;

        public string cCusLPerson
        {
            get { return mcCusLPerson; }
            set
            {
                mcCusLPerson = value;
                base["cCusLPerson"] = value;
            }
        }

        private string mcCusEmail;

        public string cCusEmail
        {
            get { return mcCusEmail; }
            set
            {
                mcCusEmail = value;
                base["cCusEmail"] = value;
            }
        }

        private string mcCusPerson;

        public string cCusPerson
        {
            get { return mcCusPerson; }
            set
            {
                mcCusPerson = value;
                base["cCusPerson"] = value;
            }
        }

        private string mcCusPhone;

        public string cCusPhone
        {
            get { return mcCusPhone; }
            set
            {
                mcCusPhone = value;
                base["cCusPhone"] = value;
            }
        }

        private string mcCusFax;

        public string cCusFax
        {
            get { return mcCusFax; }
            set
            {
                mcCusFax = value;
                base["cCusFax"] = value;
            }
        }

        private string mcCusBP;

        public string cCusBP
        {
            get { return mcCusBP; }
            set
            {
                mcCusBP = value;
                base["cCusBP"] = value;
            }
        }

        private string mcCusHand;

        public string cCusHand
        {
            get { return mcCusHand; }
            set
            {
                mcCusHand = value;
                base["cCusHand"] = value;
            }
        }

        private string mcCusPPerson;

        public string cCusPPerson
        {
            get { return mcCusPPerson; }
            set
            {
                mcCusPPerson = value;
                base["cCusPPerson"] = value;
            }
        }

        /// <summary>
        /// A double property accepts any value, including negatives, NaN and infinities. Nothing
        /// here limits a rate to a range such as 0 to 1 or 0 to 100.
        /// </summary>
        private double miCusDisRate;

        public double iCusDisRate
        {
            get { return miCusDisRate; }
            set
            {
                miCusDisRate = value;
                base["iCusDisRate"] = value;
            }
        }

        private string mcCusCreGrade;

        public string cCusCreGrade
        {
            get { return mcCusCreGrade; }
            set
            {
                mcCusCreGrade = value;
                base["cCusCreGrade"] = value;
            }
        }

        private double miCusCreLine;

        /// <summary>
        /// The value is a binary double, so an amount such as 0.1 is stored as the nearest double,
        /// not exactly, and sums of such values may show small rounding differences.
        /// </summary>
        public double iCusCreLine
        {
            get { return miCusCreLine; }
            set
            {
                miCusCreLine = value;
                base["iCusCreLine"] = value;
            }
        }

        /// <summary>
        /// An int property takes whole numbers from int.MinValue to int.MaxValue, and the caller
        /// must convert a fractional value before assigning it. A negative value is accepted as is.
        /// </summary>
        private int miCusCreDate;

        public int iCusCreDate
        {
            get { return miCusCreDate; }
            set
            {
                miCusCreDate = value;
                base["iCusCreDate"] = value;
            }
        }

        private string mcCusPayCond;

        public string cCusPayCond
        {
            get { return mcCusPayCond; }
            set
            {
                mcCusPayCond = value;
                base["cCusPayCond"] = value;
            }
        }

        private string mcCusOAddress;

        public string cCusOAddress
        {
            get { return mcCusOAddress; }
            set
            {
                mcCusOAddress = value;
                base["cCusOAddress"] = value;
            }
        }

        private string mcCusOType;

        public string cCusOType
        {
            get { return mcCusOType; }
            set
            {
                mcCusOType = value;
                base["cCusOType"] = value;
            }
        }

        private string mcCusHeadCode;

        public string cCusHeadCode
        {
            get { return mcCusHeadCode; }
            set
            {
                mcCusHeadCode = value;
                base["cCusHeadCode"] = value;
            }
        }

        private string mcCusWhCode;

        public string cCusWhCode
        {
            get { return mcCusWhCode; }
            set
            {
                mcCusWhCode = value;
                base["cCusWhCode"] = value;
            }
        }

        private string mcCusDepart;

        public string cCusDepart
        {
            get { return mcCusDepart; }
            set
            {
                mcCusDepart = value;
                base["cCusDepart"] = value;
            }
        }

        /// <summary>
        /// iARMoney has no link to iLastMoney or iLRMoney, and no total is computed from them here.
        /// </summary>
        private double miARMoney;

        public double iARMoney
        {
            get { return miARMoney; }
            set
            {
                miARMoney = value;
                base["iARMoney"] = value;
            }
        }

        /// <summary>
        /// dLastDate and iLastMoney are set independently, and nothing keeps the date and the
        /// amount consistent. The same applies to dLRDate with iLRMoney.
        /// </summary>
        private DateTime mdLastDate;

        public DateTime dLastDate
        {
            get { return mdLastDate; }
            set
            {
                mdLastDate = value;
                base["dLastDate"] = value;
            }
        }

        private double miLastMoney;

        public double iLastMoney
        {
            get { return miLastMoney; }
            set
            {
                miLastMoney = value;
                base["iLastMoney"] = value;
            }
        }

        private DateTime mdLRDate;

        public DateTime dLRDate
        {
            get { return mdLRDate; }
            set
            {
                mdLRDate = value;
                base["dLRDate"] = value;
            }
        }

        private double miLRMoney;

        public double iLRMoney
        {
            get { return miLRMoney; }
            set
            {
                miLRMoney = value;
                base["iLRMoney"] = value;
            }
        }

        /// <summary>
        /// dEndDate is not compared with any other date in this class, so it may lie before
        /// dCusDevDate.
        /// </summary>
        private DateTime mdEndDate;

        public DateTime dEndDate
        {
            get { return mdEndDate; }
            set
            {
                mdEndDate = value;
                base["dEndDate"] = value;
            }
        }

        /// <summary>
        /// iFrequency accepts zero and negative values unchanged, because no count rule is enforced
        /// here.
        /// </summary>
        private int miFrequency;

        public int iFrequency
        {
            get { return miFrequency; }
            set
            {
                miFrequency = value;
                base["iFrequency"] = value;
            }
        }

        private string mcCusDefine1;

        /// <summary>
        /// cCusDefine1 to cCusDefine10 hold strings. Each has its own field and key, with no shared
        /// storage.
        /// </summary>
        public string cCusDefine1
        {
            get { return mcCusDefine1; }
            set
            {
                mcCusDefine1 = value;
                base["cCusDefine1"] = value;
            }
        }

        private string mcCusDefine2;

        public string cCusDefine2
        {
            get { return mcCusDefine2; }
            set
            {
                mcCusDefine2 = value;
                base["cCusDefine2"] = value;
            }
        }

        private string mcCusDefine3;

        public string cCusDefine3
        {
            get { return mcCusDefine3; }
            set
            {
                mcCusDefine3 = value;
                base["cCusDefine3"] = value;
            }
        }

        /// <summary>
        /// Because the type is short, a caller holding an int such as 40000 needs an explicit cast.
        /// In an unchecked context the cast wraps the value to 40000 - 65536 = -25536, and that
        /// result is what gets stored in both places.
        /// </summary>
        private short miCostGrade;

        public short iCostGrade
        {
            get { return miCostGrade; }
            set
            {
                miCostGrade = value;
                base["iCostGrade"] = value;
            }
        }

        private string mcCreatePerson;

        /// <summary>
        /// cCreatePerson, cModifyPerson and dModifyDate are each written only by their own setters.
        /// Setting cModifyPerson does not stamp dModifyDate.
        /// </summary>
        public string cCreatePerson
        {
            get { return mcCreatePerson; }
            set
            {
                mcCreatePerson = value;
                base["cCreatePerson"] = value;
            }
        }

        private string mcModifyPerson;

        public string cModifyPerson
        {
            get { return mcModifyPerson; }
            set
            {
                mcModifyPerson = value;
                base["cModifyPerson"] = value;
            }
        }

        private DateTime mdModifyDate;

        public DateTime dModifyDate
        {
            get { return mdModifyDate; }
            set
            {
                mdModifyDate = value;
                base["dModifyDate"] = value;
            }
        }

        private string mcRelVendor;

        public string cRelVendor
        {
            get { return mcRelVendor; }
            set
            {
                mcRelVendor = value;
                base["cRelVendor"] = value;
            }
        }

        private int miId;

        /// <summary>
        /// An unset instance also returns 0 for iId, so a result of 0 does not by itself show that
        /// the setter was called.
        /// </summary>
        public int iId
        {
            get { return miId; }
            set
            {
                miId = value;
                base["iId"] = value;
            }
        }

        private string mcPriceGroup;

        /// <summary>
        /// cPriceGroup, cOfferGrade and iOfferRate are independent, and iOfferRate is not looked up
        /// from the grade.
        /// </summary>
        public string cPriceGroup
        {
            get { return mcPriceGroup; }
            set
            {
                mcPriceGroup = value;
                base["cPriceGroup"] = value;
            }
        }

        private string mcOfferGrade;

        public string cOfferGrade
        {
            get { return mcOfferGrade; }
            set
            {
                mcOfferGrade = value;
                base["cOfferGrade"] = value;
            }
        }

        private double miOfferRate;

        public double iOfferRate
        {
            get { return miOfferRate; }
            set
            {
                miOfferRate = value;
                base["iOfferRate"] = value;
            }
        }

        private string mcCusDefine4;

        public string cCusDefine4
        {
            get { return mcCusDefine4; }
            set
            {
                mcCusDefine4 = value;
                base["cCusDefine4"] = value;
            }
        }

        private string mcCusDefine5;

        public string cCusDefine5
        {
            get { return mcCusDefine5; }
            set
            {
                mcCusDefine5 = value;
                base["cCusDefine5"] = value;
            }
        }

        private string mcCusDefine6;

        public string cCusDefine6
        {
            get { return mcCusDefine6; }
            set
            {
                mcCusDefine6 = value;
                base["cCusDefine6"] = value;
            }
        }

        private string mcCusDefine7;

        public string cCusDefine7
        {
            get { return mcCusDefine7; }
            set
            {
                mcCusDefine7 = value;
                base["cCusDefine7"] = value;
            }
        }

        private string mcCusDefine8;

        public string cCusDefine8
        {
            get { return mcCusDefine8; }
            set
            {
                mcCusDefine8 = value;
                base["cCusDefine8"] = value;
            }
        }

        private string mcCusDefine9;

        public string cCusDefine9
        {
            get { return mcCusDefine9; }
            set
            {
                mcCusDefine9 = value;
                base["cCusDefine9"] = value;
            }
        }

        private string mcCusDefine10;

        public string cCusDefine10
        {
            get { return mcCusDefine10; }
            set
            {
                mcCusDefine10 = value;
                base["cCusDefine10"] = value;
            }
        }

        /// <summary>
        /// From cCusDefine11 on the slots are typed: 11 and 12 hold int, 13 and 14 hold double, and
        /// 15 and 16 hold DateTime. They keep the same c prefix as the string slots.
        /// </summary>
        private int mcCusDefine11;

        public int cCusDefine11
        {
            get { return mcCusDefine11; }
            set
            {
                mcCusDefine11 = value;
                base["cCusDefine11"] = value;
            }
        }

        private int mcCusDefine12;

        public int cCusDefine12
        {
            get { return mcCusDefine12; }
            set
            {
                mcCusDefine12 = value;
                base["cCusDefine12"] = value;
            }
        }

        /// <summary>
        /// An unset double slot returns 0, which cannot be told apart from an assigned 0.
        /// </summary>
        private double mcCusDefine13;

        public double cCusDefine13
        {
            get { return mcCusDefine13; }
            set
            {
                mcCusDefine13 = value;
                base["cCusDefine13"] = value;
            }
        }

        private double mcCusDefine14;

        public double cCusDefine14
        {
            get { return mcCusDefine14; }
            set
            {
                mcCusDefine14 = value;
                base["cCusDefine14"] = value;
            }
        }

        /// <summary>
        /// An unset DateTime slot returns DateTime.MinValue, like the other date properties.
        /// </summary>
        private DateTime mcCusDefine15;

        public DateTime cCusDefine15
        {
            get { return mcCusDefine15; }
            set
            {
                mcCusDefine15 = value;
                base["cCusDefine15"] = value;
            }
        }

        private DateTime mcCusDefine16;

        public DateTime cCusDefine16
        {
            get { return mcCusDefine16; }
            set
            {
                mcCusDefine16 = value;
                base["cCusDefine16"] = value;
            }
        }

        /// <summary>
        /// The array is held by reference. The setter stores the caller's array without copying it,
        /// and the getter returns that same array, so changing its elements through any reference
        /// changes what this property returns.
        /// </summary>
        private byte[] mpubufts;

        public byte[] pubufts
        {
            get { return mpubufts; }
            set
            {
                // A null array is accepted and stored as null, and an empty array is stored as
                // given.
                mpubufts = value;
                base["pubufts"] = value;
            }
        }

        private string mcInvoiceCompany;

        public string cInvoiceCompany
        {
            get { return mcInvoiceCompany; }
            set
            {
                mcInvoiceCompany = value;
                base["cInvoiceCompany"] = value;
            }
        }

        /// <summary>
        /// Bool backing fields start as false, so an unset flag reads as false.
        /// </summary>
        private bool mbCredit;

        public bool bCredit
        {
            get { return mbCredit; }
            set
            {
                mbCredit = value;
                base["bCredit"] = value;
            }
        }

        private bool mbCreditDate;

        /// <summary>
        /// bCreditDate and bCreditByHead are not tied to bCredit. Each flag can be true while
        /// bCredit is false.
        /// </summary>
        public bool bCreditDate
        {
            get { return mbCreditDate; }
            set
            {
                mbCreditDate = value;
                base["bCreditDate"] = value;
            }
        }

        private bool mbCreditByHead;

        public bool bCreditByHead
        {
            get { return mbCreditByHead; }
            set
            {
                mbCreditByHead = value;
                base["bCreditByHead"] = value;
            }
        }

        private bool mbLicenceDate;

        /// <summary>
        /// bLicenceDate, dLicenceSDate, dLicenceEDate and iLicenceADays are set separately. No code
        /// here checks that the start precedes the end, derives the day count from the dates, or
        /// clears the dates when the flag is false.
        /// </summary>
        public bool bLicenceDate
        {
            get { return mbLicenceDate; }
            set
            {
                mbLicenceDate = value;
                base["bLicenceDate"] = value;
            }
        }

        private DateTime mdLicenceSDate;

        public DateTime dLicenceSDate
        {
            get { return mdLicenceSDate; }
            set
            {
                mdLicenceSDate = value;
                base["dLicenceSDate"] = value;
            }
        }

        private DateTime mdLicenceEDate;

        public DateTime dLicenceEDate
        {
            get { return mdLicenceEDate; }
            set
            {
                mdLicenceEDate = value;
                base["dLicenceEDate"] = value;
            }
        }

        private int miLicenceADays;

        public int iLicenceADays
        {
            get { return miLicenceADays; }
            set
            {
                miLicenceADays = value;
                base["iLicenceADays"] = value;
            }
        }

        private bool mbBusinessDate;

        /// <summary>
        /// The business flag, its two dates and iBusinessADays follow the same pattern as the
        /// licence group, with no cross-checks.
        /// </summary>
        public bool bBusinessDate
        {
            get { return mbBusinessDate; }
            set
            {
                mbBusinessDate = value;
                base["bBusinessDate"] = value;
            }
        }

        private DateTime mdBusinessSDate;

        public DateTime dBusinessSDate
        {
            get { return mdBusinessSDate; }
            set
            {
                mdBusinessSDate = value;
                base["dBusinessSDate"] = value;
            }
        }

        private DateTime mdBusinessEDate;

        public DateTime dBusinessEDate
        {
            get { return mdBusinessEDate; }
            set
            {
                mdBusinessEDate = value;
                base["dBusinessEDate"] = value;
            }
        }

        private int miBusinessADays;

        public int iBusinessADays
        {
            get { return miBusinessADays; }
            set
            {
                miBusinessADays = value;
                base["iBusinessADays"] = value;
            }
        }

        private bool mbProxy;

        /// <summary>
        /// The proxy group is likewise four independent properties. For example, setting
        /// dProxyEDate earlier than dProxySDate is accepted.
        /// </summary>
        public bool bProxy
        {
            get { return mbProxy; }
            set
            {
                mbProxy = value;
                base["bProxy"] = value;
            }
        }

        private DateTime mdProxySDate;

        public DateTime dProxySDate
        {
            get { return mdProxySDate; }
            set
            {
                mdProxySDate = value;
                base["dProxySDate"] = value;
            }
        }

        private DateTime mdProxyEDate;

        public DateTime dProxyEDate
        {
            get { return mdProxyEDate; }
            set
            {
                mdProxyEDate = value;
                base["dProxyEDate"] = value;
            }
        }

        private int miProxyADays;

        public int iProxyADays
        {
            get { return miProxyADays; }
            set
            {
                miProxyADays = value;
                base["iProxyADays"] = value;
            }
        }

        private string mcMemo;

        /// <summary>
        /// cMemo has no length limit in this class, so any limit must come from whatever consumes
        /// the indexer entries.
        /// </summary>
        public string cMemo
        {
            get { return mcMemo; }
            set
            {
                mcMemo = value;
                base["cMemo"] = value;
            }
        }

        private bool mbLimitSale;

        public bool bLimitSale
        {
            get { return mbLimitSale; }
            set
            {
                mbLimitSale = value;
                base["bLimitSale"] = value;
            }
        }

        private string mcCusCountryCode;

        /// <summary>
        /// cCusCountryCode is stored exactly as given, with no case change or check against a list.
        /// </summary>
        public string cCusCountryCode
        {
            get { return mcCusCountryCode; }
            set
            {
                mcCusCountryCode = value;
                base["cCusCountryCode"] = value;
            }
        }

        private string mcCusEnName;

        public string cCusEnName
        {
            get { return mcCusEnName; }
            set
            {
                mcCusEnName = value;
                base["cCusEnName"] = value;
            }
        }

        private string mcCusEnAddr1;

        /// <summary>
        /// cCusEnAddr1 to cCusEnAddr4 are four separate properties, and nothing here joins them
        /// into one address.
        /// </summary>
        public string cCusEnAddr1
        {
            get { return mcCusEnAddr1; }
            set
            {
                mcCusEnAddr1 = value;
                base["cCusEnAddr1"] = value;
            }
        }

        private string mcCusEnAddr2;

        public string cCusEnAddr2
        {
            get { return mcCusEnAddr2; }
            set
            {
                mcCusEnAddr2 = value;
                base["cCusEnAddr2"] = value;
            }
        }

        private string mcCusEnAddr3;

        public string cCusEnAddr3
        {
            get { return mcCusEnAddr3; }
            set
            {
                mcCusEnAddr3 = value;
                base["cCusEnAddr3"] = value;
            }
        }

        private string mcCusEnAddr4;

        public string cCusEnAddr4
        {
            get { return mcCusEnAddr4; }
            set
            {
                mcCusEnAddr4 = value;
                base["cCusEnAddr4"] = value;
            }
        }

        private string mcCusPortCode;

        public string cCusPortCode
        {
            get { return mcCusPortCode; }
            set
            {
                mcCusPortCode = value;
                base["cCusPortCode"] = value;
            }
        }

        private string mcPrimaryVen;

        public string cPrimaryVen
        {
            get { return mcPrimaryVen; }
            set
            {
                mcPrimaryVen = value;
                base["cPrimaryVen"] = value;
            }
        }

        private double mfCommisionRate;

        /// <summary>
        /// Key lookups must use this exact spelling, fCommisionRate, because the literal matches
        /// the property name.
        /// </summary>
        public double fCommisionRate
        {
            get { return mfCommisionRate; }
            set
            {
                mfCommisionRate = value;
                base["fCommisionRate"] = value;
            }
        }

        private double mfInsueRate;

        public double fInsueRate
        {
            get { return mfInsueRate; }
            set
            {
                mfInsueRate = value;
                base["fInsueRate"] = value;
            }
        }

        private bool mbHomeBranch;

        /// <summary>
        /// bHomeBranch does not govern the branch fields below, which can hold values whatever the
        /// flag is.
        /// </summary>
        public bool bHomeBranch
        {
            get { return mbHomeBranch; }
            set
            {
                mbHomeBranch = value;
                base["bHomeBranch"] = value;
            }
        }

        private string mcBranchAddr;

        public string cBranchAddr
        {
            get { return mcBranchAddr; }
            set
            {
                mcBranchAddr = value;
                base["cBranchAddr"] = value;
            }
        }

        private string mcBranchPhone;

        public string cBranchPhone
        {
            get { return mcBranchPhone; }
            set
            {
                mcBranchPhone = value;
                base["cBranchPhone"] = value;
            }
        }

        private string mcBranchPerson;

        public string cBranchPerson
        {
            get { return mcBranchPerson; }
            set
            {
                mcBranchPerson = value;
                base["cBranchPerson"] = value;
            }
        }

        private string mcCusTradeCCode;

        public string cCusTradeCCode
        {
            get { return mcCusTradeCCode; }
            set
            {
                mcCusTradeCCode = value;
                base["cCusTradeCCode"] = value;
            }
        }

        private string mCustomerKCode;

        /// <summary>
        /// The backing field here has no type letter after m, and the key keeps the upper-case
        /// initial of the property name.
        /// </summary>
        public string CustomerKCode
        {
            get { return mCustomerKCode; }
            set
            {
                mCustomerKCode = value;
                base["CustomerKCode"] = value;
            }
        }

        private bool mbCusState;

        /// <summary>
        /// An unset bCusState reads as false.
        /// </summary>
        public bool bCusState
        {
            get { return mbCusState; }
            set
            {
                mbCusState = value;
                base["bCusState"] = value;
            }
        }

        private string mcCusContactCode;

        /// <summary>
        /// Like every setter in the class, this one returns nothing and raises no event declared
        /// here. Any reaction to the change can come only from the base indexer.
        /// </summary>
        public string cCusContactCode
        {
            get { return mcCusContactCode; }
            set
            {
                mcCusContactCode = value;
                base["cCusContactCode"] = value;
            }
        }
    }
}

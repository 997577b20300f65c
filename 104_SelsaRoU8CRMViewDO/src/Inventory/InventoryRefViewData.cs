/*
 * Holds one inventory reference record as a serializable entity, keeping each value set through a
 * property in two places: a private field and the keyed store that the EntityObject base exposes
 * through its indexer. Every getter reads only its private field. Every setter writes the field
 * first and then the base entry, under a string key spelled the same as the property. The two
 * copies agree only for values that went in through these setters, because nothing here reads base
 * entries back into the fields. No property touches another property's field or key, so callers
 * may set them in any order.
 */
using System;
using System.Xml.Serialization;
using SelsaRo.U8.CRM.Framework.Entity;
namespace SelsaRo.U8.CRM.ViewDO.Inventory
{
    /// <summary>
    /// InventoryRefViewData 的摘要说明。
    /// </summary>
    [Serializable]
    public class InventoryRefViewData : EntityObject
    {
        #region private field

        /// <summary>
        /// Backing value for fDefaultQuan, typed as string. Text is kept as given with no numeric
        /// parsing, and it stays null until the setter runs.
        /// </summary>
        private string mfDefaultQuan;

        /// <summary>
        /// Backing value for cComUnitName. It stays null until its setter runs, and the getter
        /// returns that null even if the base store already has something under this key.
        /// </summary>
        private string mcComUnitName;

        /// <summary>
        /// Backing value for cInvCode. Like every string field here it starts null, and only the
        /// cInvCode setter ever changes it.
        /// </summary>
        private string mcInvCode;

        /// <summary>
        /// Backing value for cInvAddCode. It is independent of cInvCode, so setting one leaves the
        /// other unchanged.
        /// </summary>
        private string mcInvAddCode;

        private string mcInvName;

        private string mcInvStd;

        private string mcInvCCode;

        /// <summary>
        /// Backing value for cVenCode, a plain string with no lookup or format check applied when
        /// it is set.
        /// </summary>
        private string mcVenCode;

        private string mcReplaceItem;

        private string mcPosition;

        /// <summary>
        /// First of the bool fields. Each bool starts false, so a flag that was never set reads the
        /// same as one set to false.
        /// </summary>
        private bool mbSale;

        private bool mbPurchase;

        private bool mbSelf;

        private bool mbComsume;

        private bool mbProducing;

        private bool mbService;

        private bool mbAccessary;

        /// <summary>
        /// First of the double fields. Each starts at 0.0 and will hold fractions, negatives, NaN
        /// or infinities, because no setter filters them.
        /// </summary>
        private double miTaxRate;

        private double miInvWeight;

        private double miVolume;

        private double miInvRCost;

        private double miInvSPrice;

        private double miInvSCost;

        private double miInvLSCost;

        private double miInvNCost;

        private double miInvAdvance;

        private double miInvBatch;

        private double miSafeNum;

        private double miTopSum;

        private double miLowSum;

        private double miOverStock;

        /// <summary>
        /// Backing value for cInvABC, held as a string rather than a single char, so any length of
        /// text is accepted.
        /// </summary>
        private string mcInvABC;

        private bool mbInvQuality;

        private bool mbInvBatch;

        private bool mbInvEntrust;

        private bool mbInvOverStock;

        /// <summary>
        /// DateTime fields start at DateTime.MinValue rather than null. The only way to tell an
        /// unset date is to compare it with that value.
        /// </summary>
        private DateTime mdSDate;

        /// <summary>
        /// Paired with mdSDate by name only. Nothing here checks their order, so an end earlier
        /// than the start is stored as given.
        /// </summary>
        private DateTime mdEDate;

        private bool mbFree1;

        private bool mbFree2;

        /// <summary>
        /// First of cInvDefine1 to 10, all strings that start null.
        /// </summary>
        private string mcInvDefine1;

        private string mcInvDefine2;

        private string mcInvDefine3;

        /// <summary>
        /// Backing value for I_id. It is separate from miId, and the two properties write different
        /// base keys, so setting iId to 5 leaves I_id at 0.
        /// </summary>
        private int mI_id;

        private bool mbInvType;

        private double miInvMPCost;

        private string mcQuality;

        private double miInvSaleCost;

        private double miInvSCost1;

        private double miInvSCost2;

        private double miInvSCost3;

        private bool mbFree3;

        private bool mbFree4;

        private bool mbFree5;

        private bool mbFree6;

        private bool mbFree7;

        private bool mbFree8;

        private bool mbFree9;

        private bool mbFree10;

        /// <summary>
        /// Backing value for cCreatePerson. It is filled only by its setter and never by
        /// cModifyPerson or dModifyDate.
        /// </summary>
        private string mcCreatePerson;

        private string mcModifyPerson;

        /// <summary>
        /// Backing value for dModifyDate. It is not updated automatically when other properties
        /// change, so it holds whatever a caller last assigned, or DateTime.MinValue.
        /// </summary>
        private DateTime mdModifyDate;

        private double mfSubscribePoint;

        private double mfVagQuantity;

        private string mcValueType;

        private bool mbFixExch;

        private double mfOutExcess;

        private double mfInExcess;

        /// <summary>
        /// First short field, limited to -32768..32767. A caller converting a larger int must cast,
        /// and in unchecked code (short)40000 becomes -25536 before it reaches this field.
        /// </summary>
        private short miMassDate;

        private short miWarnDays;

        private double mfExpensesExch;

        private bool mbTrack;

        private bool mbSerial;

        private bool mbBarCode;

        /// <summary>
        /// Backing value for iId, distinct from mI_id. Each has its own value and its own base key.
        /// </summary>
        private int miId;

        private string mcBarCode;

        private string mcInvDefine4;

        private string mcInvDefine5;

        private string mcInvDefine6;

        private string mcInvDefine7;

        private string mcInvDefine8;

        private string mcInvDefine9;

        private string mcInvDefine10;

        /// <summary>
        /// int field behind cInvDefine11. Unlike cInvDefine1 to 10, it starts at 0 rather than null
        /// and cannot hold text.
        /// </summary>
        private int mcInvDefine11;

        private int mcInvDefine12;

        /// <summary>
        /// double field behind cInvDefine13, starting at 0.0. cInvDefine15 and 16 are strings
        /// again.
        /// </summary>
        private double mcInvDefine13;

        private double mcInvDefine14;

        private string mcInvDefine15;

        private string mcInvDefine16;

        /// <summary>
        /// byte field limited to 0..255. In unchecked code (byte)300 yields 44, so the stored value
        /// can differ from the caller's int.
        /// </summary>
        private byte miGroupType;

        private string mcGroupCode;

        private string mcComUnitCode;

        private string mcAssComUnitCode;

        private string mcSAComUnitCode;

        private string mcPUComUnitCode;

        private string mcSTComUnitCode;

        private string mcCAComUnitCode;

        private string mcFrequency;

        /// <summary>
        /// Backing value for iFrequency, a short. It is separate from mcFrequency, so the string
        /// and the number are never kept in step by this class.
        /// </summary>
        private short miFrequency;

        private short miDays;

        /// <summary>
        /// Backing value for dLastDate. It starts at DateTime.MinValue and is not derived from any
        /// other field.
        /// </summary>
        private DateTime mdLastDate;

        private double miWastage;

        private bool mbSolitude;

        private string mcEnterprise;

        private string mcAddress;

        private string mcFile;

        private string mcLabel;

        private string mcCheckOut;

        private string mcLicence;

        private bool mbSpecialties;

        private string mcDefWareHouse;

        private double miHighPrice;

        private double miExpSaleRate;

        private string mcPriceGroup;

        private string mcOfferGrade;

        private double miOfferRate;

        private string mcMonth;

        private short miAdvanceDate;

        private string mcCurrencyName;

        private string mcProduceAddress;

        private string mcProduceNation;

        private string mcRegisterNo;

        private string mcEnterNo;

        private string mcPackingType;

        private string mcEnglishName;

        private bool mbPropertyCheck;

        private string mcPreparationType;

        private string mcCommodity;

        /// <summary>
        /// Backing value for iRecipeBatch, a byte, so 0..255 only.
        /// </summary>
        private byte miRecipeBatch;

        private string mcNotPatentName;

        /// <summary>
        /// Holds whatever array reference the setter received. The array is not copied here, so
        /// later writes into the caller's array show through the getter.
        /// </summary>
        private byte[] mpubufts;

        #region V1.2.5

        /// <summary>
        /// The fields from here to the end of the region follow the same pattern: each backs one
        /// property whose setter also writes the base store.
        /// </summary>
        private bool mbPromotSales;

        private short miPlanPolicy;

        private short miROPMethod;

        private short miBatchRule;

        private double mfBatchIncrement;

        /// <summary>
        /// An int rather than a short, so it can hold values above 32767, for example 40000,
        /// without a cast.
        /// </summary>
        private int miAssureProvideDays;

        private short miTestStyle;

        private short miDTMethod;

        private double mfDTRate;

        private double mfDTNum;

        private string mcDTUnit;

        private short miDTStyle;

        /// <summary>
        /// An int, while most neighbouring method and style fields are short, so a value such as
        /// 70000 fits here but not in miDTMethod.
        /// </summary>
        private int miQTMethod;

        private bool mbPlanInv;

        private bool mbProxyForeign;

        private bool mbATOModel;

        private bool mbCheckItem;

        private bool mbPTOModel;

        private string mcProductUnit;

        private double mfOrderUpLimit;

        /// <summary>
        /// short field behind cMassUnit. It starts at 0 rather than null and holds only whole
        /// numbers in -32768..32767.
        /// </summary>
        private short mcMassUnit;

        private double mfRetailPrice;

        private string mcInvDepCode;

        private int miAlterAdvance;

        private double mfAlterBaseNum;

        private string mcPlanMethod;

        private bool mbMPS;

        private bool mbROP;

        private bool mbRePlan;

        private string mcSRPolicy;

        private bool mbBillUnite;

        private int miSupplyDay;

        private double mfSupplyMulti;

        private double mfMinSupply;

        private bool mbCutMantissa;

        private string mcInvPersonCode;

        private int miInvTfId;

        private string mcEngineerFigNo;

        private bool mbInTotalCost;

        private short miSupplyType;

        /// <summary>
        /// First of bConfigFree1 to 10. These are separate from bFree1 to 10, with their own fields
        /// and their own base keys.
        /// </summary>
        private bool mbConfigFree1;

        private bool mbConfigFree2;

        private bool mbConfigFree3;

        private bool mbConfigFree4;

        private bool mbConfigFree5;

        private bool mbConfigFree6;

        private bool mbConfigFree7;

        private bool mbConfigFree8;

        private bool mbConfigFree9;

        private bool mbConfigFree10;

        private short miDTLevel;

        private string mcDTAQL;

        private bool mbPeriodDT;

        private string mcDTPeriod;

        /// <summary>
        /// iBigMonth, iBigDay, iSmallMonth and iSmallDay are plain ints with no range check, so 0
        /// or 13 are stored as given.
        /// </summary>
        private int miBigMonth;

        private int miBigDay;

        private int miSmallMonth;

        private int miSmallDay;

        private bool mbOutInvDT;

        private bool mbBackInvDT;

        private short miEndDTStyle;

        private bool mbDTWarnInv;

        private double mfBackTaxRate;

        private string mcCIQCode;

        private string mcWGroupCode;

        private string mcWUnit;

        private double mfGrossW;

        private string mcVGroupCode;

        private string mcVUnit;

        private double mfLength;

        private double mfWidth;

        private double mfHeight;

        private int miDTUCounter;

        private int miDTDCounter;

        /// <summary>
        /// Last field. A new field needs a matching property whose setter writes both the field and
        /// a base key; otherwise the base store never receives that value from this class.
        /// </summary>
        private int miBatchCounter;

        #endregion

        #endregion

        #region Property
        /// <summary>
        /// Every property has the same shape: the getter returns the private field, and the setter
        /// stores into that field and then into the base indexer under a literal key equal to the
        /// property name. Renaming a property does not rename its key string, so the two must be
        /// kept equal by hand.
        /// </summary>
        public string fDefaultQuan
        {
            // Reads the field only. A value placed into base["fDefaultQuan"] by other code is not
            // seen here.
            get { return this.mfDefaultQuan; }
            set
            {
                // The field is written before the base entry. If the base indexer throws, the
                // getter already returns the new value while the base entry still holds the old
                // one.
                this.mfDefaultQuan = value;
                // The key is a string literal with no compile-time link to the property, so a typo
                // writes under a different key without any error.
                base["fDefaultQuan"] = value;
            }
        }
        /// <summary>
        /// Same two-step setter. Assigning null stores null in the field and passes null to the
        /// base indexer unchanged.
        /// </summary>
        public string cComUnitName
        {
            get { return this.mcComUnitName; }
            set
            {
                this.mcComUnitName = value;
                base["cComUnitName"] = value;
            }
        }
        /// <summary>
        /// No trimming, case change or length check happens. " A1" and "A1" are stored as two
        /// different values.
        /// </summary>
        public string cInvCode
        {
            get { return this.mcInvCode; }
            set
            {
                this.mcInvCode = value;
                // Writes under "cInvCode" only. Other code codes such as cInvAddCode and cInvCCode
                // keep their own keys.
                base["cInvCode"] = value;
            }
        }
        public string cInvAddCode
        {
            get { return this.mcInvAddCode; }
            set
            {
                this.mcInvAddCode = value;
                base["cInvAddCode"] = value;
            }
        }
        /// <summary>
        /// Getter and setter do no work beyond the two assignments, so reading cInvName is as cheap
        /// as reading a field.
        /// </summary>
        public string cInvName
        {
            get { return this.mcInvName; }
            set
            {
                this.mcInvName = value;
                base["cInvName"] = value;
            }
        }
        public string cInvStd
        {
            get { return this.mcInvStd; }
            set
            {
                this.mcInvStd = value;
                base["cInvStd"] = value;
            }
        }
        /// <summary>
        /// Another plain string pair; the base write uses key "cInvCCode".
        /// </summary>
        public string cInvCCode
        {
            get { return this.mcInvCCode; }
            set
            {
                this.mcInvCCode = value;
                base["cInvCCode"] = value;
            }
        }

        /// <summary>
        /// Setting cVenCode does not look up or validate anything; the string goes into both places
        /// as passed.
        /// </summary>
        public string cVenCode
        {
            get { return this.mcVenCode; }
            set
            {
                this.mcVenCode = value;
                base["cVenCode"] = value;
            }
        }

        public string cReplaceItem
        {
            get { return this.mcReplaceItem; }
            set
            {
                this.mcReplaceItem = value;
                base["cReplaceItem"] = value;
            }
        }
        /// <summary>
        /// Same pattern; null and empty string are each stored as given, so the two stay
        /// distinguishable.
        /// </summary>
        public string cPosition
        {
            get { return this.mcPosition; }
            set
            {
                this.mcPosition = value;
                base["cPosition"] = value;
            }
        }
        /// <summary>
        /// Flags are independent. Setting bSale true changes neither bPurchase nor any other flag.
        /// </summary>
        public bool bSale
        {
            get { return this.mbSale; }
            set
            {
                // The bool is copied into the field; the base indexer then receives its own copy,
                // because value-type arguments are passed by value.
                this.mbSale = value;
                base["bSale"] = value;
            }
        }
        public bool bPurchase
        {
            get { return this.mbPurchase; }
            set
            {
                this.mbPurchase = value;
                base["bPurchase"] = value;
            }
        }
        /// <summary>
        /// Reads false until assigned, since bool fields default to false.
        /// </summary>
        public bool bSelf
        {
            get { return this.mbSelf; }
            set
            {
                this.mbSelf = value;
                base["bSelf"] = value;
            }
        }
        /// <summary>
        /// Stored under key "bComsume", spelled exactly as the property, so code reading the base
        /// store must use that same spelling.
        /// </summary>
        public bool bComsume
        {
            get { return this.mbComsume; }
            set
            {
                this.mbComsume = value;
                base["bComsume"] = value;
            }
        }
        public bool bProducing
        {
            get { return this.mbProducing; }
            set
            {
                this.mbProducing = value;
                base["bProducing"] = value;
            }
        }
        /// <summary>
        /// Same flag pattern; nothing here forces bService and bProducing to be mutually exclusive.
        /// </summary>
        public bool bService
        {
            get { return this.mbService; }
            set
            {
                this.mbService = value;
                base["bService"] = value;
            }
        }
        public bool bAccessary
        {
            get { return this.mbAccessary; }
            set
            {
                this.mbAccessary = value;
                base["bAccessary"] = value;
            }
        }
        /// <summary>
        /// Stored exactly as given with no scaling. 17 and 0.17 are both kept as passed, and their
        /// meaning is left to whoever reads the value.
        /// </summary>
        public double iTaxRate
        {
            get { return this.miTaxRate; }
            set
            {
                this.miTaxRate = value;
                // The double is passed to the base indexer after the field is set, so both hold
                // the same bits, 0.17 included, with no rounding here.
                base["iTaxRate"] = value;
            }
        }
        /// <summary>
        /// Unset, this returns 0.0, the same as an explicit zero weight.
        /// </summary>
        public double iInvWeight
        {
            get { return this.miInvWeight; }
            set
            {
                this.miInvWeight = value;
                base["iInvWeight"] = value;
            }
        }
        public double iVolume
        {
            get { return this.miVolume; }
            set
            {
                this.miVolume = value;
                base["iVolume"] = value;
            }
        }
        /// <summary>
        /// One of several cost fields (iInvRCost, iInvSCost, iInvLSCost, iInvNCost). None is
        /// computed from the others, so each must be set on its own.
        /// </summary>
        public double iInvRCost
        {
            get { return this.miInvRCost; }
            set
            {
                this.miInvRCost = value;
                base["iInvRCost"] = value;
            }
        }
        public double iInvSPrice
        {
            get { return this.miInvSPrice; }
            set
            {
                this.miInvSPrice = value;
                base["iInvSPrice"] = value;
            }
        }
        /// <summary>
        /// Independent of iInvSCost1 to 3. Setting iInvSCost does not fill the numbered ones.
        /// </summary>
        public double iInvSCost
        {
            get { return this.miInvSCost; }
            set
            {
                this.miInvSCost = value;
                base["iInvSCost"] = value;
            }
        }
        public double iInvLSCost
        {
            get { return this.miInvLSCost; }
            set
            {
                this.miInvLSCost = value;
                base["iInvLSCost"] = value;
            }
        }
        public double iInvNCost
        {
            get { return this.miInvNCost; }
            set
            {
                this.miInvNCost = value;
                base["iInvNCost"] = value;
            }
        }
        public double iInvAdvance
        {
            get { return this.miInvAdvance; }
            set
            {
                this.miInvAdvance = value;
                base["iInvAdvance"] = value;
            }
        }
        public double iInvBatch
        {
            get { return this.miInvBatch; }
            set
            {
                this.miInvBatch = value;
                base["iInvBatch"] = value;
            }
        }
        /// <summary>
        /// A double, so fractional values such as 2.5 are kept without rounding.
        /// </summary>
        public double iSafeNum
        {
            get { return this.miSafeNum; }
            set
            {
                this.miSafeNum = value;
                base["iSafeNum"] = value;
            }
        }
        /// <summary>
        /// iTopSum and iLowSum are not compared with each other, so a top below the low is stored
        /// as given.
        /// </summary>
        public double iTopSum
        {
            get { return this.miTopSum; }
            set
            {
                this.miTopSum = value;
                base["iTopSum"] = value;
            }
        }
        public double iLowSum
        {
            get { return this.miLowSum; }
            set
            {
                this.miLowSum = value;
                base["iLowSum"] = value;
            }
        }
        /// <summary>
        /// Paired with bInvOverStock by name only. Setting this number leaves the flag false unless
        /// it is set separately.
        /// </summary>
        public double iOverStock
        {
            get { return this.miOverStock; }
            set
            {
                this.miOverStock = value;
                base["iOverStock"] = value;
            }
        }
        /// <summary>
        /// Held as text of any length, so "AB" is stored as readily as "A".
        /// </summary>
        public string cInvABC
        {
            get { return this.mcInvABC; }
            set
            {
                this.mcInvABC = value;
                base["cInvABC"] = value;
            }
        }
        /// <summary>
        /// Same flag pattern; the getter returns false until something assigns true.
        /// </summary>
        public bool bInvQuality
        {
            get { return this.mbInvQuality; }
            set
            {
                this.mbInvQuality = value;
                base["bInvQuality"] = value;
            }
        }
        public bool bInvBatch
        {
            get { return this.mbInvBatch; }
            set
            {
                this.mbInvBatch = value;
                base["bInvBatch"] = value;
            }
        }
        public bool bInvEntrust
        {
            get { return this.mbInvEntrust; }
            set
            {
                this.mbInvEntrust = value;
                base["bInvEntrust"] = value;
            }
        }
        /// <summary>
        /// Independent of iOverStock; writes only key "bInvOverStock".
        /// </summary>
        public bool bInvOverStock
        {
            get { return this.mbInvOverStock; }
            set
            {
                this.mbInvOverStock = value;
                base["bInvOverStock"] = value;
            }
        }
        /// <summary>
        /// Unset, this returns DateTime.MinValue. No comparison with dEDate happens on assignment.
        /// </summary>
        public DateTime dSDate
        {
            get { return this.mdSDate; }
            set
            {
                this.mdSDate = value;
                // The DateTime, including its Kind, is passed on as received, with no conversion
                // to local or universal time.
                base["dSDate"] = value;
            }
        }
        /// <summary>
        /// Same as dSDate; it defaults to DateTime.MinValue and accepts any DateTime.
        /// </summary>
        public DateTime dEDate
        {
            get { return this.mdEDate; }
            set
            {
                this.mdEDate = value;
                base["dEDate"] = value;
            }
        }
        /// <summary>
        /// bFree1 to 10 each have their own field and key. Setting bFree1 leaves bFree2 false.
        /// </summary>
        public bool bFree1
        {
            get { return this.mbFree1; }
            set
            {
                this.mbFree1 = value;
                base["bFree1"] = value;
            }
        }
        public bool bFree2
        {
            get { return this.mbFree2; }
            set
            {
                this.mbFree2 = value;
                base["bFree2"] = value;
            }
        }
        /// <summary>
        /// cInvDefine1 to 10 are strings and start null. Each writes only its own key, such as
        /// "cInvDefine1".
        /// </summary>
        public string cInvDefine1
        {
            get { return this.mcInvDefine1; }
            set
            {
                this.mcInvDefine1 = value;
                base["cInvDefine1"] = value;
            }
        }
        public string cInvDefine2
        {
            get { return this.mcInvDefine2; }
            set
            {
                this.mcInvDefine2 = value;
                base["cInvDefine2"] = value;
            }
        }
        public string cInvDefine3
        {
            get { return this.mcInvDefine3; }
            set
            {
                this.mcInvDefine3 = value;
                base["cInvDefine3"] = value;
            }
        }
        /// <summary>
        /// Writes key "I_id", not "iId". Code reading the base store must pick the right one of the
        /// two.
        /// </summary>
        public int I_id
        {
            get { return this.mI_id; }
            set
            {
                this.mI_id = value;
                // Like every setter, this runs even when the new value equals the old one, so the
                // base entry is rewritten each time.
                base["I_id"] = value;
            }
        }
        /// <summary>
        /// Independent flag whose field starts false.
        /// </summary>
        public bool bInvType
        {
            get { return this.mbInvType; }
            set
            {
                this.mbInvType = value;
                base["bInvType"] = value;
            }
        }
        public double iInvMPCost
        {
            get { return this.miInvMPCost; }
            set
            {
                this.miInvMPCost = value;
                base["iInvMPCost"] = value;
            }
        }
        /// <summary>
        /// Text field kept apart from bInvQuality. Setting one does not affect the other.
        /// </summary>
        public string cQuality
        {
            get { return this.mcQuality; }
            set
            {
                this.mcQuality = value;
                base["cQuality"] = value;
            }
        }
        public double iInvSaleCost
        {
            get { return this.miInvSaleCost; }
            set
            {
                this.miInvSaleCost = value;
                base["iInvSaleCost"] = value;
            }
        }
        /// <summary>
        /// iInvSCost1, 2 and 3 are three independent doubles; none is summed into iInvSCost here.
        /// </summary>
        public double iInvSCost1
        {
            get { return this.miInvSCost1; }
            set
            {
                this.miInvSCost1 = value;
                base["iInvSCost1"] = value;
            }
        }
        public double iInvSCost2
        {
            get { return this.miInvSCost2; }
            set
            {
                this.miInvSCost2 = value;
                base["iInvSCost2"] = value;
            }
        }
        public double iInvSCost3
        {
            get { return this.miInvSCost3; }
            set
            {
                this.miInvSCost3 = value;
                base["iInvSCost3"] = value;
            }
        }
        /// <summary>
        /// Continues bFree3 to 10, each defaulting to false with its own base key.
        /// </summary>
        public bool bFree3
        {
            get { return this.mbFree3; }
            set
            {
                this.mbFree3 = value;
                base["bFree3"] = value;
            }
        }
        public bool bFree4
        {
            get { return this.mbFree4; }
            set
            {
                this.mbFree4 = value;
                base["bFree4"] = value;
            }
        }
        public bool bFree5
        {
            get { return this.mbFree5; }
            set
            {
                this.mbFree5 = value;
                base["bFree5"] = value;
            }
        }
        public bool bFree6
        {
            get { return this.mbFree6; }
            set
            {
                this.mbFree6 = value;
                base["bFree6"] = value;
            }
        }
        public bool bFree7
        {
            get { return this.mbFree7; }
            set
            {
                this.mbFree7 = value;
                base["bFree7"] = value;
            }
        }
        public bool bFree8
        {
            get { return this.mbFree8; }
            set
            {
                this.mbFree8 = value;
                base["bFree8"] = value;
            }
        }
        public bool bFree9
        {
            get { return this.mbFree9; }
            set
            {
                this.mbFree9 = value;
                base["bFree9"] = value;
            }
        }
        /// <summary>
        /// Last of the bFree flags, key "bFree10". It has no link to bConfigFree10.
        /// </summary>
        public bool bFree10
        {
            get { return this.mbFree10; }
            set
            {
                this.mbFree10 = value;
                base["bFree10"] = value;
            }
        }
        /// <summary>
        /// Stored as given; no current-user value is filled in by this class.
        /// </summary>
        public string cCreatePerson
        {
            get { return this.mcCreatePerson; }
            set
            {
                this.mcCreatePerson = value;
                base["cCreatePerson"] = value;
            }
        }
        public string cModifyPerson
        {
            get { return this.mcModifyPerson; }
            set
            {
                this.mcModifyPerson = value;
                base["cModifyPerson"] = value;
            }
        }
        /// <summary>
        /// Not stamped automatically; unless assigned it stays at DateTime.MinValue.
        /// </summary>
        public DateTime dModifyDate
        {
            get { return this.mdModifyDate; }
            set
            {
                this.mdModifyDate = value;
                base["dModifyDate"] = value;
            }
        }
        /// <summary>
        /// A double starting at 0.0; no upper or lower bound is enforced.
        /// </summary>
        public double fSubscribePoint
        {
            get { return this.mfSubscribePoint; }
            set
            {
                this.mfSubscribePoint = value;
                base["fSubscribePoint"] = value;
            }
        }
        public double fVagQuantity
        {
            get { return this.mfVagQuantity; }
            set
            {
                this.mfVagQuantity = value;
                base["fVagQuantity"] = value;
            }
        }
        /// <summary>
        /// Free-form string; no check limits it to a fixed set of values.
        /// </summary>
        public string cValueType
        {
            get { return this.mcValueType; }
            set
            {
                this.mcValueType = value;
                base["cValueType"] = value;
            }
        }
        public bool bFixExch
        {
            get { return this.mbFixExch; }
            set
            {
                this.mbFixExch = value;
                base["bFixExch"] = value;
            }
        }
        /// <summary>
        /// fOutExcess and fInExcess are separate doubles with separate keys.
        /// </summary>
        public double fOutExcess
        {
            get { return this.mfOutExcess; }
            set
            {
                this.mfOutExcess = value;
                base["fOutExcess"] = value;
            }
        }
        public double fInExcess
        {
            get { return this.mfInExcess; }
            set
            {
                this.mfInExcess = value;
                base["fInExcess"] = value;
            }
        }
        /// <summary>
        /// A short, so only -32768..32767 fits. Widening this to int would change what the base
        /// store receives for this key.
        /// </summary>
        public short iMassDate
        {
            get { return this.miMassDate; }
            set
            {
                this.miMassDate = value;
                // Passes the short itself, not an int, so code reading this base entry sees the
                // short type.
                base["iMassDate"] = value;
            }
        }
        /// <summary>
        /// Another short, with the same range limit as iMassDate.
        /// </summary>
        public short iWarnDays
        {
            get { return this.miWarnDays; }
            set
            {
                this.miWarnDays = value;
                base["iWarnDays"] = value;
            }
        }
        public double fExpensesExch
        {
            get { return this.mfExpensesExch; }
            set
            {
                this.mfExpensesExch = value;
                base["fExpensesExch"] = value;
            }
        }
        /// <summary>
        /// bTrack, bSerial and bBarCode are independent flags. Setting bBarCode true does not fill
        /// cBarCode.
        /// </summary>
        public bool bTrack
        {
            get { return this.mbTrack; }
            set
            {
                this.mbTrack = value;
                base["bTrack"] = value;
            }
        }
        public bool bSerial
        {
            get { return this.mbSerial; }
            set
            {
                this.mbSerial = value;
                base["bSerial"] = value;
            }
        }
        public bool bBarCode
        {
            get { return this.mbBarCode; }
            set
            {
                this.mbBarCode = value;
                base["bBarCode"] = value;
            }
        }
        /// <summary>
        /// Writes key "iId", separate from "I_id". The two can hold different numbers at the same
        /// time.
        /// </summary>
        public int iId
        {
            get { return this.miId; }
            set
            {
                this.miId = value;
                base["iId"] = value;
            }
        }
        /// <summary>
        /// A string kept apart from the bBarCode flag; each has its own key.
        /// </summary>
        public string cBarCode
        {
            get { return this.mcBarCode; }
            set
            {
                this.mcBarCode = value;
                base["cBarCode"] = value;
            }
        }
        /// <summary>
        /// cInvDefine4 to 10 repeat the string pattern of cInvDefine1 to 3.
        /// </summary>
        public string cInvDefine4
        {
            get { return this.mcInvDefine4; }
            set
            {
                this.mcInvDefine4 = value;
                base["cInvDefine4"] = value;
            }
        }
        public string cInvDefine5
        {
            get { return this.mcInvDefine5; }
            set
            {
                this.mcInvDefine5 = value;
                base["cInvDefine5"] = value;
            }
        }
        public string cInvDefine6
        {
            get { return this.mcInvDefine6; }
            set
            {
                this.mcInvDefine6 = value;
                base["cInvDefine6"] = value;
            }
        }
        public string cInvDefine7
        {
            get { return this.mcInvDefine7; }
            set
            {
                this.mcInvDefine7 = value;
                base["cInvDefine7"] = value;
            }
        }
        public string cInvDefine8
        {
            get { return this.mcInvDefine8; }
            set
            {
                this.mcInvDefine8 = value;
                base["cInvDefine8"] = value;
            }
        }
        public string cInvDefine9
        {
            get { return this.mcInvDefine9; }
            set
            {
                this.mcInvDefine9 = value;
                base["cInvDefine9"] = value;
            }
        }
        public string cInvDefine10
        {
            get { return this.mcInvDefine10; }
            set
            {
                this.mcInvDefine10 = value;
                base["cInvDefine10"] = value;
            }
        }
        /// <summary>
        /// Returns int, so unlike cInvDefine1 to 10 it reads 0, not null, when unset.
        /// </summary>
        public int cInvDefine11
        {
            get { return this.mcInvDefine11; }
            set
            {
                this.mcInvDefine11 = value;
                // The base entry receives an int under "cInvDefine11", so code reading it must not
                // expect a string there.
                base["cInvDefine11"] = value;
            }
        }
        /// <summary>
        /// Also int, starting at 0.
        /// </summary>
        public int cInvDefine12
        {
            get { return this.mcInvDefine12; }
            set
            {
                this.mcInvDefine12 = value;
                base["cInvDefine12"] = value;
            }
        }
        /// <summary>
        /// Returns double, starting at 0.0. Fractions such as 1.25 are kept.
        /// </summary>
        public double cInvDefine13
        {
            get { return this.mcInvDefine13; }
            set
            {
                this.mcInvDefine13 = value;
                base["cInvDefine13"] = value;
            }
        }
        /// <summary>
        /// Also double, with the same behaviour as cInvDefine13.
        /// </summary>
        public double cInvDefine14
        {
            get { return this.mcInvDefine14; }
            set
            {
                this.mcInvDefine14 = value;
                base["cInvDefine14"] = value;
            }
        }
        /// <summary>
        /// Back to string storage for cInvDefine15 and 16, which start null.
        /// </summary>
        public string cInvDefine15
        {
            get { return this.mcInvDefine15; }
            set
            {
                this.mcInvDefine15 = value;
                base["cInvDefine15"] = value;
            }
        }
        public string cInvDefine16
        {
            get { return this.mcInvDefine16; }
            set
            {
                this.mcInvDefine16 = value;
                base["cInvDefine16"] = value;
            }
        }
        /// <summary>
        /// A byte, so only 0..255. A caller casting 256 in unchecked code stores 0.
        /// </summary>
        public byte iGroupType
        {
            get { return this.miGroupType; }
            set
            {
                this.miGroupType = value;
                base["iGroupType"] = value;
            }
        }
        public string cGroupCode
        {
            get { return this.mcGroupCode; }
            set
            {
                this.mcGroupCode = value;
                base["cGroupCode"] = value;
            }
        }
        /// <summary>
        /// Several unit code strings follow (cComUnitCode, cAssComUnitCode, and the SA, PU, ST and
        /// CA variants). None falls back to another when null.
        /// </summary>
        public string cComUnitCode
        {
            get { return this.mcComUnitCode; }
            set
            {
                this.mcComUnitCode = value;
                base["cComUnitCode"] = value;
            }
        }

        /// <summary>
        /// Stored independently of cComUnitCode; setting one leaves the others null.
        /// </summary>
        public string cAssComUnitCode
        {
            get { return this.mcAssComUnitCode; }
            set
            {
                this.mcAssComUnitCode = value;
                base["cAssComUnitCode"] = value;
            }
        }
        public string cSAComUnitCode
        {
            get { return this.mcSAComUnitCode; }
            set
            {
                this.mcSAComUnitCode = value;
                base["cSAComUnitCode"] = value;
            }
        }
        public string cPUComUnitCode
        {
            get { return this.mcPUComUnitCode; }
            set
            {
                this.mcPUComUnitCode = value;
                base["cPUComUnitCode"] = value;
            }
        }
        public string cSTComUnitCode
        {
            get { return this.mcSTComUnitCode; }
            set
            {
                this.mcSTComUnitCode = value;
                base["cSTComUnitCode"] = value;
            }
        }
        /// <summary>
        /// Last of the unit codes, with its own key "cCAComUnitCode".
        /// </summary>
        public string cCAComUnitCode
        {
            get { return this.mcCAComUnitCode; }
            set
            {
                this.mcCAComUnitCode = value;
                base["cCAComUnitCode"] = value;
            }
        }
        /// <summary>
        /// The string cFrequency and the short iFrequency are separate; assigning one does not
        /// convert into the other.
        /// </summary>
        public string cFrequency
        {
            get { return this.mcFrequency; }
            set
            {
                this.mcFrequency = value;
                base["cFrequency"] = value;
            }
        }
        /// <summary>
        /// A short with the usual -32768..32767 range.
        /// </summary>
        public short iFrequency
        {
            get { return this.miFrequency; }
            set
            {
                this.miFrequency = value;
                base["iFrequency"] = value;
            }
        }
        /// <summary>
        /// A short number of days, so the largest value it can hold is 32767.
        /// </summary>
        public short iDays
        {
            get { return this.miDays; }
            set
            {
                this.miDays = value;
                base["iDays"] = value;
            }
        }
        /// <summary>
        /// Defaults to DateTime.MinValue and is not recomputed from iDays or iFrequency.
        /// </summary>
        public DateTime dLastDate
        {
            get { return this.mdLastDate; }
            set
            {
                this.mdLastDate = value;
                base["dLastDate"] = value;
            }
        }
        /// <summary>
        /// A double; nothing limits it to 0..1 or to 0..100.
        /// </summary>
        public double iWastage
        {
            get { return this.miWastage; }
            set
            {
                this.miWastage = value;
                base["iWastage"] = value;
            }
        }
        public bool bSolitude
        {
            get { return this.mbSolitude; }
            set
            {
                this.mbSolitude = value;
                base["bSolitude"] = value;
            }
        }
        /// <summary>
        /// Text fields from here to cLicence are stored as given and start null.
        /// </summary>
        public string cEnterprise
        {
            get { return this.mcEnterprise; }
            set
            {
                this.mcEnterprise = value;
                base["cEnterprise"] = value;
            }
        }
        public string cAddress
        {
            get { return this.mcAddress; }
            set
            {
                this.mcAddress = value;
                base["cAddress"] = value;
            }
        }
        public string cFile
        {
            get { return this.mcFile; }
            set
            {
                this.mcFile = value;
                base["cFile"] = value;
            }
        }
        public string cLabel
        {
            get { return this.mcLabel; }
            set
            {
                this.mcLabel = value;
                base["cLabel"] = value;
            }
        }
        public string cCheckOut
        {
            get { return this.mcCheckOut; }
            set
            {
                this.mcCheckOut = value;
                base["cCheckOut"] = value;
            }
        }
        public string cLicence
        {
            get { return this.mcLicence; }
            set
            {
                this.mcLicence = value;
                base["cLicence"] = value;
            }
        }
        /// <summary>
        /// Independent flag, false until assigned.
        /// </summary>
        public bool bSpecialties
        {
            get { return this.mbSpecialties; }
            set
            {
                this.mbSpecialties = value;
                base["bSpecialties"] = value;
            }
        }
        public string cDefWareHouse
        {
            get { return this.mcDefWareHouse; }
            set
            {
                this.mcDefWareHouse = value;
                base["cDefWareHouse"] = value;
            }
        }
        /// <summary>
        /// iHighPrice is not compared with any other price on assignment.
        /// </summary>
        public double iHighPrice
        {
            get { return this.miHighPrice; }
            set
            {
                this.miHighPrice = value;
                base["iHighPrice"] = value;
            }
        }
        /// <summary>
        /// A double stored exactly as passed, with no percentage conversion.
        /// </summary>
        public double iExpSaleRate
        {
            get { return this.miExpSaleRate; }
            set
            {
                this.miExpSaleRate = value;
                base["iExpSaleRate"] = value;
            }
        }
        public string cPriceGroup
        {
            get { return this.mcPriceGroup; }
            set
            {
                this.mcPriceGroup = value;
                base["cPriceGroup"] = value;
            }
        }
        /// <summary>
        /// A string, while iOfferRate is a double; they are set separately.
        /// </summary>
        public string cOfferGrade
        {
            get { return this.mcOfferGrade; }
            set
            {
                this.mcOfferGrade = value;
                base["cOfferGrade"] = value;
            }
        }
        public double iOfferRate
        {
            get { return this.miOfferRate; }
            set
            {
                this.miOfferRate = value;
                base["iOfferRate"] = value;
            }
        }
        /// <summary>
        /// Held as text, so any string, not only a month number, is stored.
        /// </summary>
        public string cMonth
        {
            get { return this.mcMonth; }
            set
            {
                this.mcMonth = value;
                base["cMonth"] = value;
            }
        }
        /// <summary>
        /// A short, so values above 32767 cannot be assigned without a cast.
        /// </summary>
        public short iAdvanceDate
        {
            get { return this.miAdvanceDate; }
            set
            {
                this.miAdvanceDate = value;
                base["iAdvanceDate"] = value;
            }
        }
        /// <summary>
        /// Plain string with no lookup against any currency list here.
        /// </summary>
        public string cCurrencyName
        {
            get { return this.mcCurrencyName; }
            set
            {
                this.mcCurrencyName = value;
                base["cCurrencyName"] = value;
            }
        }
        public string cProduceAddress
        {
            get { return this.mcProduceAddress; }
            set
            {
                this.mcProduceAddress = value;
                base["cProduceAddress"] = value;
            }
        }
        public string cProduceNation
        {
            get { return this.mcProduceNation; }
            set
            {
                this.mcProduceNation = value;
                base["cProduceNation"] = value;
            }
        }
        public string cRegisterNo
        {
            get { return this.mcRegisterNo; }
            set
            {
                this.mcRegisterNo = value;
                base["cRegisterNo"] = value;
            }
        }
        public string cEnterNo
        {
            get { return this.mcEnterNo; }
            set
            {
                this.mcEnterNo = value;
                base["cEnterNo"] = value;
            }
        }
        public string cPackingType
        {
            get { return this.mcPackingType; }
            set
            {
                this.mcPackingType = value;
                base["cPackingType"] = value;
            }
        }
        public string cEnglishName
        {
            get { return this.mcEnglishName; }
            set
            {
                this.mcEnglishName = value;
                base["cEnglishName"] = value;
            }
        }
        /// <summary>
        /// Same flag pattern with key "bPropertyCheck".
        /// </summary>
        public bool bPropertyCheck
        {
            get { return this.mbPropertyCheck; }
            set
            {
                this.mbPropertyCheck = value;
                base["bPropertyCheck"] = value;
            }
        }
        public string cPreparationType
        {
            get { return this.mcPreparationType; }
            set
            {
                this.mcPreparationType = value;
                base["cPreparationType"] = value;
            }
        }
        public string cCommodity
        {
            get { return this.mcCommodity; }
            set
            {
                this.mcCommodity = value;
                base["cCommodity"] = value;
            }
        }
        /// <summary>
        /// A byte, 0..255. A caller's (byte)260 in unchecked code becomes 4.
        /// </summary>
        public byte iRecipeBatch
        {
            get { return this.miRecipeBatch; }
            set
            {
                this.miRecipeBatch = value;
                base["iRecipeBatch"] = value;
            }
        }
        public string cNotPatentName
        {
            get { return this.mcNotPatentName; }
            set
            {
                this.mcNotPatentName = value;
                base["cNotPatentName"] = value;
            }
        }
        /// <summary>
        /// The getter returns the same array object held in the field. A caller that edits it
        /// changes what this property returns without a setter call, so this class writes no new
        /// base entry.
        /// </summary>
        public byte[] pubufts
        {
            get { return this.mpubufts; }
            set
            {
                this.mpubufts = value;
                // The reference passed in goes to the base indexer right after the field, so both
                // receive the same array object.
                base["pubufts"] = value;
            }
        }
        #endregion

        #region V1.2.5 Property

        /// <summary>
        /// The properties from here to the end keep the same two-step setter, so the order of
        /// writes and the key-matching rule apply to each.
        /// </summary>
        public bool bPromotSales
        {
            get { return this.mbPromotSales; }
            set
            {
                this.mbPromotSales = value;
                base["bPromotSales"] = value;
            }
        }

        /// <summary>
        /// A short. Its meaning is left to callers; no allowed values are checked here.
        /// </summary>
        public short iPlanPolicy
        {
            get { return this.miPlanPolicy; }
            set
            {
                this.miPlanPolicy = value;
                base["iPlanPolicy"] = value;
            }
        }

        public short iROPMethod
        {
            get { return this.miROPMethod; }
            set
            {
                this.miROPMethod = value;
                base["iROPMethod"] = value;
            }
        }

        /// <summary>
        /// A short with no range narrower than the type's own -32768..32767.
        /// </summary>
        public short iBatchRule
        {
            get { return this.miBatchRule; }
            set
            {
                this.miBatchRule = value;
                base["iBatchRule"] = value;
            }
        }

        /// <summary>
        /// A double, so fractional increments such as 0.5 are kept.
        /// </summary>
        public double fBatchIncrement
        {
            get { return this.mfBatchIncrement; }
            set
            {
                this.mfBatchIncrement = value;
                base["fBatchIncrement"] = value;
            }
        }

        /// <summary>
        /// An int rather than a short, so 40000 fits without a cast.
        /// </summary>
        public int iAssureProvideDays
        {
            get { return this.miAssureProvideDays; }
            set
            {
                this.miAssureProvideDays = value;
                base["iAssureProvideDays"] = value;
            }
        }

        public short iTestStyle
        {
            get { return this.miTestStyle; }
            set
            {
                this.miTestStyle = value;
                base["iTestStyle"] = value;
            }
        }

        /// <summary>
        /// iDTMethod, iDTStyle, iDTLevel and iEndDTStyle are shorts; iDTUCounter and iDTDCounter
        /// are ints.
        /// </summary>
        public short iDTMethod
        {
            get { return this.miDTMethod; }
            set
            {
                this.miDTMethod = value;
                base["iDTMethod"] = value;
            }
        }

        /// <summary>
        /// fDTRate and fDTNum are separate doubles; setting one does not derive the other.
        /// </summary>
        public double fDTRate
        {
            get { return this.mfDTRate; }
            set
            {
                this.mfDTRate = value;
                base["fDTRate"] = value;
            }
        }

        public double fDTNum
        {
            get { return this.mfDTNum; }
            set
            {
                this.mfDTNum = value;
                base["fDTNum"] = value;
            }
        }

        public string cDTUnit
        {
            get { return this.mcDTUnit; }
            set
            {
                this.mcDTUnit = value;
                base["cDTUnit"] = value;
            }
        }

        public short iDTStyle
        {
            get { return this.miDTStyle; }
            set
            {
                this.miDTStyle = value;
                base["iDTStyle"] = value;
            }
        }

        /// <summary>
        /// An int, unlike neighbouring method fields that are short, so the base entry under
        /// "iQTMethod" carries an int.
        /// </summary>
        public int iQTMethod
        {
            get { return this.miQTMethod; }
            set
            {
                this.miQTMethod = value;
                base["iQTMethod"] = value;
            }
        }

        public bool bPlanInv
        {
            get { return this.mbPlanInv; }
            set
            {
                this.mbPlanInv = value;
                base["bPlanInv"] = value;
            }
        }

        public bool bProxyForeign
        {
            get { return this.mbProxyForeign; }
            set
            {
                this.mbProxyForeign = value;
                base["bProxyForeign"] = value;
            }
        }

        /// <summary>
        /// bATOModel and bPTOModel are independent flags; both can be true at once as far as this
        /// class is concerned.
        /// </summary>
        public bool bATOModel
        {
            get { return this.mbATOModel; }
            set
            {
                this.mbATOModel = value;
                base["bATOModel"] = value;
            }
        }

        public bool bCheckItem
        {
            get { return this.mbCheckItem; }
            set
            {
                this.mbCheckItem = value;
                base["bCheckItem"] = value;
            }
        }

        public bool bPTOModel
        {
            get { return this.mbPTOModel; }
            set
            {
                this.mbPTOModel = value;
                base["bPTOModel"] = value;
            }
        }

        public string cProductUnit
        {
            get { return this.mcProductUnit; }
            set
            {
                this.mcProductUnit = value;
                base["cProductUnit"] = value;
            }
        }

        /// <summary>
        /// A double with no bound checks; 0.0 when unset.
        /// </summary>
        public double fOrderUpLimit
        {
            get { return this.mfOrderUpLimit; }
            set
            {
                this.mfOrderUpLimit = value;
                base["fOrderUpLimit"] = value;
            }
        }

        /// <summary>
        /// Returns short, not string. Code reading base["cMassUnit"] receives a short.
        /// </summary>
        public short cMassUnit
        {
            get { return this.mcMassUnit; }
            set
            {
                this.mcMassUnit = value;
                base["cMassUnit"] = value;
            }
        }

        /// <summary>
        /// A double kept as given, so 9.99 is stored without rounding.
        /// </summary>
        public double fRetailPrice
        {
            get { return this.mfRetailPrice; }
            set
            {
                this.mfRetailPrice = value;
                base["fRetailPrice"] = value;
            }
        }

        public string cInvDepCode
        {
            get { return this.mcInvDepCode; }
            set
            {
                this.mcInvDepCode = value;
                base["cInvDepCode"] = value;
            }
        }

        /// <summary>
        /// An int; fAlterBaseNum below is a separate double.
        /// </summary>
        public int iAlterAdvance
        {
            get { return this.miAlterAdvance; }
            set
            {
                this.miAlterAdvance = value;
                base["iAlterAdvance"] = value;
            }
        }

        public double fAlterBaseNum
        {
            get { return this.mfAlterBaseNum; }
            set
            {
                this.mfAlterBaseNum = value;
                base["fAlterBaseNum"] = value;
            }
        }

        public string cPlanMethod
        {
            get { return this.mcPlanMethod; }
            set
            {
                this.mcPlanMethod = value;
                base["cPlanMethod"] = value;
            }
        }

        /// <summary>
        /// bMPS, bROP and bRePlan each default to false and write only their own keys.
        /// </summary>
        public bool bMPS
        {
            get { return this.mbMPS; }
            set
            {
                this.mbMPS = value;
                base["bMPS"] = value;
            }
        }

        public bool bROP
        {
            get { return this.mbROP; }
            set
            {
                this.mbROP = value;
                base["bROP"] = value;
            }
        }

        public bool bRePlan
        {
            get { return this.mbRePlan; }
            set
            {
                this.mbRePlan = value;
                base["bRePlan"] = value;
            }
        }

        public string cSRPolicy
        {
            get { return this.mcSRPolicy; }
            set
            {
                this.mcSRPolicy = value;
                base["cSRPolicy"] = value;
            }
        }

        public bool bBillUnite
        {
            get { return this.mbBillUnite; }
            set
            {
                this.mbBillUnite = value;
                base["bBillUnite"] = value;
            }
        }

        /// <summary>
        /// An int count with no check for negatives.
        /// </summary>
        public int iSupplyDay
        {
            get { return this.miSupplyDay; }
            set
            {
                this.miSupplyDay = value;
                base["iSupplyDay"] = value;
            }
        }

        /// <summary>
        /// fSupplyMulti and fMinSupply are independent doubles; neither is rounded to the other.
        /// </summary>
        public double fSupplyMulti
        {
            get { return this.mfSupplyMulti; }
            set
            {
                this.mfSupplyMulti = value;
                base["fSupplyMulti"] = value;
            }
        }

        public double fMinSupply
        {
            get { return this.mfMinSupply; }
            set
            {
                this.mfMinSupply = value;
                base["fMinSupply"] = value;
            }
        }

        /// <summary>
        /// Flag defaulting to false; it does not change any numeric field here.
        /// </summary>
        public bool bCutMantissa
        {
            get { return this.mbCutMantissa; }
            set
            {
                this.mbCutMantissa = value;
                base["bCutMantissa"] = value;
            }
        }

        public string cInvPersonCode
        {
            get { return this.mcInvPersonCode; }
            set
            {
                this.mcInvPersonCode = value;
                base["cInvPersonCode"] = value;
            }
        }

        /// <summary>
        /// An int starting at 0, separate from iId and I_id.
        /// </summary>
        public int iInvTfId
        {
            get { return this.miInvTfId; }
            set
            {
                this.miInvTfId = value;
                base["iInvTfId"] = value;
            }
        }

        public string cEngineerFigNo
        {
            get { return this.mcEngineerFigNo; }
            set
            {
                this.mcEngineerFigNo = value;
                base["cEngineerFigNo"] = value;
            }
        }

        public bool bInTotalCost
        {
            get { return this.mbInTotalCost; }
            set
            {
                this.mbInTotalCost = value;
                base["bInTotalCost"] = value;
            }
        }

        /// <summary>
        /// A short with the same range as the other style and type fields.
        /// </summary>
        public short iSupplyType
        {
            get { return this.miSupplyType; }
            set
            {
                this.miSupplyType = value;
                base["iSupplyType"] = value;
            }
        }

        /// <summary>
        /// bConfigFree1 to 10 each write their own key, from "bConfigFree1" to "bConfigFree10".
        /// </summary>
        public bool bConfigFree1
        {
            get { return this.mbConfigFree1; }
            set
            {
                this.mbConfigFree1 = value;
                base["bConfigFree1"] = value;
            }
        }

        public bool bConfigFree2
        {
            get { return this.mbConfigFree2; }
            set
            {
                this.mbConfigFree2 = value;
                base["bConfigFree2"] = value;
            }
        }

        public bool bConfigFree3
        {
            get { return this.mbConfigFree3; }
            set
            {
                this.mbConfigFree3 = value;
                base["bConfigFree3"] = value;
            }
        }

        public bool bConfigFree4
        {
            get { return this.mbConfigFree4; }
            set
            {
                this.mbConfigFree4 = value;
                base["bConfigFree4"] = value;
            }
        }

        public bool bConfigFree5
        {
            get { return this.mbConfigFree5; }
            set
            {
                this.mbConfigFree5 = value;
                base["bConfigFree5"] = value;
            }
        }

        public bool bConfigFree6
        {
            get { return this.mbConfigFree6; }
            set
            {
                this.mbConfigFree6 = value;
                base["bConfigFree6"] = value;
            }
        }

        public bool bConfigFree7
        {
            get { return this.mbConfigFree7; }
            set
            {
                this.mbConfigFree7 = value;
                base["bConfigFree7"] = value;
            }
        }

        public bool bConfigFree8
        {
            get { return this.mbConfigFree8; }
            set
            {
                this.mbConfigFree8 = value;
                base["bConfigFree8"] = value;
            }
        }

        public bool bConfigFree9
        {
            get { return this.mbConfigFree9; }
            set
            {
                this.mbConfigFree9 = value;
                base["bConfigFree9"] = value;
            }
        }

        /// <summary>
        /// Last config flag; independent of bFree10.
        /// </summary>
        public bool bConfigFree10
        {
            get { return this.mbConfigFree10; }
            set
            {
                this.mbConfigFree10 = value;
                base["bConfigFree10"] = value;
            }
        }

        public short iDTLevel
        {
            get { return this.miDTLevel; }
            set
            {
                this.miDTLevel = value;
                base["iDTLevel"] = value;
            }
        }

        /// <summary>
        /// cDTAQL and cDTPeriod are strings stored as given, with no format check.
        /// </summary>
        public string cDTAQL
        {
            get { return this.mcDTAQL; }
            set
            {
                this.mcDTAQL = value;
                base["cDTAQL"] = value;
            }
        }

        /// <summary>
        /// Independent of cDTPeriod. Setting this flag does not fill the period text.
        /// </summary>
        public bool bPeriodDT
        {
            get { return this.mbPeriodDT; }
            set
            {
                this.mbPeriodDT = value;
                base["bPeriodDT"] = value;
            }
        }

        public string cDTPeriod
        {
            get { return this.mcDTPeriod; }
            set
            {
                this.mcDTPeriod = value;
                base["cDTPeriod"] = value;
            }
        }

        /// <summary>
        /// iBigMonth, iBigDay, iSmallMonth and iSmallDay are ints without bounds, so a month of 14
        /// is kept as passed.
        /// </summary>
        public int iBigMonth
        {
            get { return this.miBigMonth; }
            set
            {
                this.miBigMonth = value;
                base["iBigMonth"] = value;
            }
        }

        public int iBigDay
        {
            get { return this.miBigDay; }
            set
            {
                this.miBigDay = value;
                base["iBigDay"] = value;
            }
        }

        public int iSmallMonth
        {
            get { return this.miSmallMonth; }
            set
            {
                this.miSmallMonth = value;
                base["iSmallMonth"] = value;
            }
        }

        public int iSmallDay
        {
            get { return this.miSmallDay; }
            set
            {
                this.miSmallDay = value;
                base["iSmallDay"] = value;
            }
        }

        /// <summary>
        /// bOutInvDT and bBackInvDT are separate flags with separate keys.
        /// </summary>
        public bool bOutInvDT
        {
            get { return this.mbOutInvDT; }
            set
            {
                this.mbOutInvDT = value;
                base["bOutInvDT"] = value;
            }
        }

        public bool bBackInvDT
        {
            get { return this.mbBackInvDT; }
            set
            {
                this.mbBackInvDT = value;
                base["bBackInvDT"] = value;
            }
        }

        public short iEndDTStyle
        {
            get { return this.miEndDTStyle; }
            set
            {
                this.miEndDTStyle = value;
                base["iEndDTStyle"] = value;
            }
        }

        public bool bDTWarnInv
        {
            get { return this.mbDTWarnInv; }
            set
            {
                this.mbDTWarnInv = value;
                base["bDTWarnInv"] = value;
            }
        }

        /// <summary>
        /// A double that is independent of iTaxRate; neither is copied into the other.
        /// </summary>
        public double fBackTaxRate
        {
            get { return this.mfBackTaxRate; }
            set
            {
                this.mfBackTaxRate = value;
                base["fBackTaxRate"] = value;
            }
        }

        public string cCIQCode
        {
            get { return this.mcCIQCode; }
            set
            {
                this.mcCIQCode = value;
                base["cCIQCode"] = value;
            }
        }

        /// <summary>
        /// cWGroupCode with cWUnit, and cVGroupCode with cVUnit, are four separate strings; none is
        /// filled from another.
        /// </summary>
        public string cWGroupCode
        {
            get { return this.mcWGroupCode; }
            set
            {
                this.mcWGroupCode = value;
                base["cWGroupCode"] = value;
            }
        }

        public string cWUnit
        {
            get { return this.mcWUnit; }
            set
            {
                this.mcWUnit = value;
                base["cWUnit"] = value;
            }
        }

        /// <summary>
        /// Not derived from iInvWeight; both are kept separately.
        /// </summary>
        public double fGrossW
        {
            get { return this.mfGrossW; }
            set
            {
                this.mfGrossW = value;
                base["fGrossW"] = value;
            }
        }

        public string cVGroupCode
        {
            get { return this.mcVGroupCode; }
            set
            {
                this.mcVGroupCode = value;
                base["cVGroupCode"] = value;
            }
        }

        public string cVUnit
        {
            get { return this.mcVUnit; }
            set
            {
                this.mcVUnit = value;
                base["cVUnit"] = value;
            }
        }

        /// <summary>
        /// fLength, fWidth and fHeight are not multiplied into iVolume here, so a volume must be
        /// set on its own. For example, 2 x 3 x 4 leaves iVolume at 0.0.
        /// </summary>
        public double fLength
        {
            get { return this.mfLength; }
            set
            {
                this.mfLength = value;
                base["fLength"] = value;
            }
        }

        public double fWidth
        {
            get { return this.mfWidth; }
            set
            {
                this.mfWidth = value;
                base["fWidth"] = value;
            }
        }

        public double fHeight
        {
            get { return this.mfHeight; }
            set
            {
                this.mfHeight = value;
                base["fHeight"] = value;
            }
        }

        /// <summary>
        /// iDTUCounter, iDTDCounter and iBatchCounter are ints that change only when assigned;
        /// nothing here increments them.
        /// </summary>
        public int iDTUCounter
        {
            get { return this.miDTUCounter; }
            set
            {
                this.miDTUCounter = value;
                base["iDTUCounter"] = value;
            }
        }

        public int iDTDCounter
        {
            get { return this.miDTDCounter; }
            set
            {
                this.miDTDCounter = value;
                base["iDTDCounter"] = value;
            }
        }

        /// <summary>
        /// Last property. Its key "iBatchCounter" follows the same rule as every other: it must
        /// match the property name for code that reads the base store by name.
        /// </summary>
        public int iBatchCounter
        {
            get { return this.miBatchCounter; }
            set
            {
                this.miBatchCounter = value;
                base["iBatchCounter"] = value;
            }
        }

        #endregion

    }
}

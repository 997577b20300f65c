/*
 * Holds one inventory record as a serializable object. Each property mirrors its value into two
 * places: a private backing field, and the inherited string-keyed indexer of EntityObject under a
 * key spelled exactly like the property. A write goes through the setter, which updates the field
 * first and then the base entry. A read goes through the getter, which returns only the field and
 * never consults the base indexer. The class declares no constructor, methods or validation of its
 * own, so every field starts at its type's default. This class writes a key to the base store only
 * after that property has been assigned at least once.
 */
#region
using System;
using SelsaRo.U8.CRM.Framework.Entity;
#endregion

namespace SelsaRo.U8.CRM.ViewDO.Inventory
{
	/// <summary>
	/// Marked Serializable so runtime serializers that honour the attribute persist the private
	/// fields declared below. For binary serialization the base EntityObject must be serializable
	/// as well, or serializing an instance fails. After a round trip the getters work from the
	/// restored fields alone, because none of them reads the base indexer.
	/// </summary>
	[Serializable]
	public class InventoryViewData : SelsaRo.U8.CRM.Framework.Entity.EntityObject
    {
        #region Model
        /// <summary>
        /// Every backing field follows one pattern: the m prefix plus the property name. Each is
        /// written only by its own setter and read only by its own getter. Being private, only this
        /// class can touch them, so a field holds the last value passed to its setter, or its type
        /// default if that setter never ran.
        /// </summary>
        private string mcInvCode;
        /// <summary>
        /// Strings such as this one start as null, not as an empty string, until the matching
        /// property is assigned.
        /// </summary>
        private string mcInvAddCode;
        private string mcInvName;
        private string mcInvStd;
        private string mcInvCCode;
        private string mcVenCode;
        private string mcReplaceItem;
        private string mcPosition;
        /// <summary>
        /// Bool fields start as false. A flag that was never assigned reads false through its
        /// getter, yet this class has written no entry for it to the base store. The two views
        /// therefore disagree until the flag is set at least once.
        /// </summary>
        private bool mbSale;
        private bool mbPurchase;
        private bool mbSelf;
        private bool mbComsume;
        private bool mbProducing;
        private bool mbService;
        private bool mbAccessary;
        /// <summary>
        /// Double fields start at 0.0. Their setters accept any double, including negatives, NaN
        /// and infinities, because no range check exists anywhere in the class.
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
        /// Starts as null like the other string fields; the class imposes no fixed set of allowed
        /// values.
        /// </summary>
        private string mcInvABC;
        private bool mbInvQuality;
        private bool mbInvBatch;
        private bool mbInvEntrust;
        private bool mbInvOverStock;
        /// <summary>
        /// DateTime is a non-nullable struct here, so an unassigned date reads as DateTime.MinValue
        /// rather than as an absent value. Callers that need "no date" must treat MinValue as that
        /// case themselves.
        /// </summary>
        private DateTime mdSDate;
        private DateTime mdEDate;
        private bool mbFree1;
        private bool mbFree2;
        private string mcInvDefine1;
        private string mcInvDefine2;
        private string mcInvDefine3;
        /// <summary>
        /// mI_id and miId are two unrelated fields written under two different keys, "I_id" and
        /// "iId". Setting one leaves the other and its base entry untouched.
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
        private string mcCreatePerson;
        private string mcModifyPerson;
        private DateTime mdModifyDate;
        private double mfSubscribePoint;
        private double mfVagQuantity;
        private string mcValueType;
        private bool mbFixExch;
        private double mfOutExcess;
        private double mfInExcess;
        /// <summary>
        /// Short fields hold -32768 to 32767. Larger day counts cannot be represented without a
        /// cast that wraps in an unchecked context.
        /// </summary>
        private short miMassDate;
        private short miWarnDays;
        private double mfExpensesExch;
        private bool mbTrack;
        private bool mbSerial;
        private bool mbBarCode;
        /// <summary>
        /// Plain int backing the iId property; nothing in the class assigns it automatically.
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
        /// Although the c prefix matches the string slots above, these two fields are int. Their
        /// getters return 0 until assigned, and values written to the base store are boxed ints,
        /// not strings.
        /// </summary>
        private int mcInvDefine11;
        private int mcInvDefine12;
        /// <summary>
        /// These two define slots are doubles and start at 0.0.
        /// </summary>
        private double mcInvDefine13;
        private double mcInvDefine14;
        /// <summary>
        /// The last two define slots are DateTime values and start at DateTime.MinValue.
        /// </summary>
        private DateTime mcInvDefine15;
        private DateTime mcInvDefine16;
        /// <summary>
        /// Byte field limited to 0 through 255; a wider number must be cast before it can be
        /// assigned.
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
        private short miFrequency;
        private short miDays;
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
        /// Another byte field, so the same 0 to 255 limit applies.
        /// </summary>
        private byte miRecipeBatch;
        private string mcNotPatentName;
        /// <summary>
        /// Holds an array reference, not a copy. Whoever keeps the array passed to the setter can
        /// still change its contents, and the getter will show those changes.
        /// </summary>
        private byte[] mpubufts;
        private bool mbPromotSales;
        private short miPlanPolicy;
        private short miROPMethod;
        private short miBatchRule;
        private double mfBatchIncrement;
        private int miAssureProvideDays;
        private short miTestStyle;
        private short miDTMethod;
        private double mfDTRate;
        private double mfDTNum;
        private string mcDTUnit;
        private short miDTStyle;
        /// <summary>
        /// This one is an int while the neighbouring method and style fields are short, so it
        /// accepts values beyond 32767.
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
        /// A short field despite the c prefix that elsewhere marks strings; code reading the base
        /// entry receives a boxed short.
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
        /// Four plain ints with no calendar limits applied anywhere in the class.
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
        /// <summary>
        /// Three int counters that the class never increments itself; they only change when their
        /// setters are called.
        /// </summary>
        private int miDTUCounter;
        private int miDTDCounter;
        private int miBatchCounter;
        /// <summary>
        /// 存货编码
        /// </summary>
        public string cInvCode
        {
            // The field is assigned before the base entry. If the base indexer throws, the field
            // already holds the new value while the base entry keeps its previous state. The two
            // views can then diverge after a failed write.
            set 
            { 
                this.mcInvCode = value;
                // The key must match the property name exactly. A misspelt key would file the
                // value under another name while the getter still returned the right field, so the
                // mismatch would show only to code reading the base store.
                base["cInvCode"] = value;
            }
            // Reads the field only. A value placed in the base store under "cInvCode" by other
            // code is not visible through this property.
            get 
            { 
                return this.mcInvCode;
            }
        }
        /// <summary>
        /// 代码扩展
        /// </summary>
        public string cInvAddCode
        {
            set 
            { 
                // A null or empty string is stored as given in both places; the setter does no
                // trimming, length check or conversion.
                this.mcInvAddCode = value;
                base["cInvAddCode"] = value;
            }
            get 
            { 
                return this.mcInvAddCode;
            }
        }
        /// <summary>
        /// 存货名称
        /// </summary>
        public string cInvName
        {
            set 
            { 
                // The setter does not compare against the current value, so assigning the same
                // name twice writes the base entry both times.
                this.mcInvName = value;
                base["cInvName"] = value;
            }
            get 
            { 
                return this.mcInvName;
            }
        }
        /// <summary>
        /// 规格型号
        /// </summary>
        public string cInvStd
        {
            set 
            { 
                // Stored verbatim, including case and surrounding whitespace.
                this.mcInvStd = value;
                base["cInvStd"] = value;
            }
            get 
            { 
                return this.mcInvStd;
            }
        }
        /// <summary>
        /// 存货分类
        /// </summary>
        public string cInvCCode
        {
            set 
            { 
                // Only the code string is kept; nothing in this class looks it up or checks that
                // it refers to an existing record.
                this.mcInvCCode = value;
                base["cInvCCode"] = value;
            }
            get 
            { 
                return this.mcInvCCode;
            }
        }
        /// <summary>
        /// 供应商代码
        /// </summary>
        public string cVenCode
        {
            set 
            { 
                // Like the other code strings, this one is accepted without checking whether it
                // matches any other record.
                this.mcVenCode = value;
                base["cVenCode"] = value;
            }
            get 
            { 
                return this.mcVenCode;
            }
        }
        /// <summary>
        /// 替代品
        /// </summary>
        public string cReplaceItem
        {
            set 
            { 
                // Stored as a single string; the class does no splitting or parsing of its
                // content.
                this.mcReplaceItem = value;
                base["cReplaceItem"] = value;
            }
            get 
            { 
                return this.mcReplaceItem;
            }
        }
        /// <summary>
        /// 储位
        /// </summary>
        public string cPosition
        {
            set 
            { 
                // A null value is kept as null in the field and passed as null to the base
                // indexer.
                this.mcPosition = value;
                base["cPosition"] = value;
            }
            get 
            { 
                return this.mcPosition;
            }
        }
        /// <summary>
        /// 内销标志
        /// </summary>
        public bool bSale
        {
            set 
            { 
                // Setting false is an explicit write. Afterwards the base store has a "bSale"
                // entry of false, unlike a flag that was never set, for which this class has
                // written nothing.
                this.mbSale = value;
                base["bSale"] = value;
            }
            get 
            { 
                // Returns false for a new instance, because the bool field has not been assigned.
                return this.mbSale;
            }
        }
        /// <summary>
        /// 外购
        /// </summary>
        public bool bPurchase
        {
            set 
            { 
                // The trade flags are independent setters. Marking an item as both bPurchase and
                // bSelf is accepted, since no rule ties them together.
                this.mbPurchase = value;
                base["bPurchase"] = value;
            }
            get 
            { 
                return this.mbPurchase;
            }
        }
        /// <summary>
        /// 自制
        /// </summary>
        public bool bSelf
        {
            set 
            { 
                // Independent of bPurchase; the setter neither clears nor checks the other flag.
                this.mbSelf = value;
                base["bSelf"] = value;
            }
            get 
            { 
                return this.mbSelf;
            }
        }
        /// <summary>
        /// 耗用
        /// </summary>
        public bool bComsume
        {
            set 
            { 
                // Accepted in any combination with the other usage flags.
                this.mbComsume = value;
                base["bComsume"] = value;
            }
            get 
            { 
                return this.mbComsume;
            }
        }
        /// <summary>
        /// 在制
        /// </summary>
        public bool bProducing
        {
            set 
            { 
                // No coupling to bComsume or bSelf exists in the class.
                this.mbProducing = value;
                base["bProducing"] = value;
            }
            get 
            { 
                return this.mbProducing;
            }
        }
        /// <summary>
        /// 应税劳务
        /// </summary>
        public bool bService
        {
            set 
            { 
                // Each flag value is boxed before it reaches the base indexer, which takes every
                // property type through one value type.
                this.mbService = value;
                base["bService"] = value;
            }
            get 
            { 
                return this.mbService;
            }
        }
        /// <summary>
        /// 计件
        /// </summary>
        public bool bAccessary
        {
            set 
            { 
                // Written under "bAccessary"; the key string and the property name must stay
                // identical.
                this.mbAccessary = value;
                base["bAccessary"] = value;
            }
            get 
            { 
                return this.mbAccessary;
            }
        }
        /// <summary>
        /// 税率
        /// </summary>
        public double iTaxRate
        {
            set 
            { 
                // No rounding is applied. A rate computed as 0.1 + 0.2 is stored as
                // 0.30000000000000004, exactly the double the caller passed.
                this.miTaxRate = value;
                base["iTaxRate"] = value;
            }
            get 
            { 
                return this.miTaxRate;
            }
        }
        /// <summary>
        /// 重量
        /// </summary>
        public double iInvWeight
        {
            set 
            { 
                // Negative or zero weights are accepted, because no range check guards the setter.
                this.miInvWeight = value;
                base["iInvWeight"] = value;
            }
            get 
            { 
                return this.miInvWeight;
            }
        }
        /// <summary>
        /// 体积
        /// </summary>
        public double iVolume
        {
            set 
            { 
                // Not derived from fLength, fWidth and fHeight; it only changes when this setter
                // is called.
                this.miVolume = value;
                base["iVolume"] = value;
            }
            get 
            { 
                return this.miVolume;
            }
        }
        /// <summary>
        /// 参考成本
        /// </summary>
        public double iInvRCost
        {
            set 
            { 
                // The boxed double is what code reading the base store sees, not a decimal or a
                // formatted string.
                this.miInvRCost = value;
                base["iInvRCost"] = value;
            }
            get 
            { 
                return this.miInvRCost;
            }
        }
        /// <summary>
        /// 参考售价
        /// </summary>
        public double iInvSPrice
        {
            set 
            { 
                // Any double is accepted here, so a value below iInvLSCost passes without
                // complaint.
                this.miInvSPrice = value;
                base["iInvSPrice"] = value;
            }
            get 
            { 
                return this.miInvSPrice;
            }
        }
        /// <summary>
        /// 销售价格1
        /// </summary>
        public double iInvSCost
        {
            set 
            { 
                // Stored independently of the tiered prices iInvSCost1 to iInvSCost3.
                this.miInvSCost = value;
                base["iInvSCost"] = value;
            }
            get 
            { 
                return this.miInvSCost;
            }
        }
        /// <summary>
        /// 最低售价
        /// </summary>
        public double iInvLSCost
        {
            set 
            { 
                // Nothing compares this lower bound with the other price fields.
                this.miInvLSCost = value;
                base["iInvLSCost"] = value;
            }
            get 
            { 
                return this.miInvLSCost;
            }
        }
        /// <summary>
        /// 最新成本
        /// </summary>
        public double iInvNCost
        {
            set 
            { 
                // A plain overwrite: the previous value is lost, and no history is kept by this
                // class.
                this.miInvNCost = value;
                base["iInvNCost"] = value;
            }
            get 
            { 
                return this.miInvNCost;
            }
        }
        /// <summary>
        /// 最高进价
        /// </summary>
        public double iInvAdvance
        {
            set 
            { 
                // Unrelated to iInvMPCost at the class level; each has its own field and key.
                this.miInvAdvance = value;
                base["iInvAdvance"] = value;
            }
            get 
            { 
                return this.miInvAdvance;
            }
        }
        /// <summary>
        /// 批量
        /// </summary>
        public double iInvBatch
        {
            set 
            { 
                // Kept as a double, so fractional batch sizes such as 2.5 are accepted.
                this.miInvBatch = value;
                base["iInvBatch"] = value;
            }
            get 
            { 
                return this.miInvBatch;
            }
        }
        /// <summary>
        /// 安全库存量
        /// </summary>
        public double iSafeNum
        {
            set 
            { 
                // Safety, top, low and overstock quantities are separate setters with no ordering
                // rule between them.
                this.miSafeNum = value;
                base["iSafeNum"] = value;
            }
            get 
            { 
                return this.miSafeNum;
            }
        }
        /// <summary>
        /// 储备量上限
        /// </summary>
        public double iTopSum
        {
            set 
            { 
                // Nothing enforces iLowSum <= iTopSum. A record with iTopSum 10 and iLowSum 20 is
                // accepted and stored as given.
                this.miTopSum = value;
                base["iTopSum"] = value;
            }
            get 
            { 
                return this.miTopSum;
            }
        }
        /// <summary>
        /// 储备量下限
        /// </summary>
        public double iLowSum
        {
            set 
            { 
                // Paired with iTopSum by meaning only; the class performs no cross-check when
                // either one changes.
                this.miLowSum = value;
                base["iLowSum"] = value;
            }
            get 
            { 
                return this.miLowSum;
            }
        }
        /// <summary>
        /// 最高库存量
        /// </summary>
        public double iOverStock
        {
            set 
            { 
                // Not validated against iSafeNum, so an overstock level of 5 with a safety level
                // of 50 is accepted.
                this.miOverStock = value;
                base["iOverStock"] = value;
            }
            get 
            { 
                return this.miOverStock;
            }
        }
        /// <summary>
        /// ABC分类
        /// </summary>
        public string cInvABC
        {
            set 
            { 
                // Held as a string, so any text is accepted, not only single letters.
                this.mcInvABC = value;
                base["cInvABC"] = value;
            }
            get 
            { 
                return this.mcInvABC;
            }
        }
        /// <summary>
        /// 进项免税
        /// </summary>
        public bool bInvQuality
        {
            set 
            { 
                // The flag name and the meaning in its summary differ; go by the summary and the
                // stored key "bInvQuality".
                this.mbInvQuality = value;
                base["bInvQuality"] = value;
            }
            get 
            { 
                return this.mbInvQuality;
            }
        }
        /// <summary>
        /// 是否有批次管理
        /// </summary>
        public bool bInvBatch
        {
            set 
            { 
                // Independent of bTrack; enabling one does not set the other.
                this.mbInvBatch = value;
                base["bInvBatch"] = value;
            }
            get 
            { 
                return this.mbInvBatch;
            }
        }
        /// <summary>
        /// 委托代销标志
        /// </summary>
        public bool bInvEntrust
        {
            set 
            { 
                // Stored as given, with no dependency on bSale or bPurchase.
                this.mbInvEntrust = value;
                base["bInvEntrust"] = value;
            }
            get 
            { 
                return this.mbInvEntrust;
            }
        }
        /// <summary>
        /// 允许超用
        /// </summary>
        public bool bInvOverStock
        {
            set 
            { 
                // A flag only; no quantity check against iOverStock happens here.
                this.mbInvOverStock = value;
                base["bInvOverStock"] = value;
            }
            get 
            { 
                return this.mbInvOverStock;
            }
        }
        /// <summary>
        /// 起始日期
        /// </summary>
        public DateTime dSDate
        {
            set 
            { 
                // The DateTime is copied as a value together with its Kind; no conversion to local
                // or UTC time takes place.
                this.mdSDate = value;
                base["dSDate"] = value;
            }
            get 
            { 
                return this.mdSDate;
            }
        }
        /// <summary>
        /// 截止日期
        /// </summary>
        public DateTime dEDate
        {
            set 
            { 
                // Nothing ensures dEDate is on or after dSDate. Setting an end before the start is
                // accepted.
                this.mdEDate = value;
                base["dEDate"] = value;
            }
            get 
            { 
                return this.mdEDate;
            }
        }
        /// <summary>
        /// 是否启用存货自由项1
        /// </summary>
        public bool bFree1
        {
            set 
            { 
                // The ten bFree flags are independent. Enabling bFree3 does not require bFree1 or
                // bFree2 to be enabled first.
                this.mbFree1 = value;
                base["bFree1"] = value;
            }
            get 
            { 
                return this.mbFree1;
            }
        }
        /// <summary>
        /// 是否启用存货自由项2
        /// </summary>
        public bool bFree2
        {
            set 
            { 
                // Each free-item flag has its own field and key, so changing one never touches the
                // others.
                this.mbFree2 = value;
                base["bFree2"] = value;
            }
            get 
            { 
                return this.mbFree2;
            }
        }
        /// <summary>
        /// A free-form string slot with no summary of its own. It behaves like every other string
        /// property: null or empty values are stored as given, in both the field and the base
        /// entry.
        /// </summary>
        public string cInvDefine1
        {
            set 
            { 
                this.mcInvDefine1 = value;
                base["cInvDefine1"] = value;
            }
            get 
            { 
                return this.mcInvDefine1;
            }
        }
        /// <summary>
        /// Second free-form slot, written under the key "cInvDefine2".
        /// </summary>
        public string cInvDefine2
        {
            set 
            { 
                this.mcInvDefine2 = value;
                base["cInvDefine2"] = value;
            }
            get 
            { 
                return this.mcInvDefine2;
            }
        }
        /// <summary>
        /// Third free-form slot. Like the first two, it has no validation and starts as null.
        /// </summary>
        public string cInvDefine3
        {
            set 
            { 
                this.mcInvDefine3 = value;
                base["cInvDefine3"] = value;
            }
            get 
            { 
                return this.mcInvDefine3;
            }
        }
        /// <summary>
        /// 序列号
        /// </summary>
        public int I_id
        {
            set 
            { 
                // Written under "I_id", a key distinct from the "iId" used by the iId property;
                // the two never share storage.
                this.mI_id = value;
                base["I_id"] = value;
            }
            get 
            { 
                return this.mI_id;
            }
        }
        /// <summary>
        /// false:服务  ture:物资
        /// </summary>
        public bool bInvType
        {
            set 
            { 
                // Because bool defaults to false, a record whose bInvType was never set reads as
                // the false case, while the base store still has no entry for it.
                this.mbInvType = value;
                base["bInvType"] = value;
            }
            get 
            { 
                return this.mbInvType;
            }
        }
        /// <summary>
        /// 标准进价
        /// </summary>
        public double iInvMPCost
        {
            set 
            { 
                this.miInvMPCost = value;
                base["iInvMPCost"] = value;
            }
            get 
            { 
                return this.miInvMPCost;
            }
        }
        /// <summary>
        /// 销项增值税率
        /// </summary>
        public string cQuality
        {
            set 
            { 
                // Although described as a rate, the value is a string here. No numeric parsing
                // happens in this class, so "17" and "17.0" stay different strings.
                this.mcQuality = value;
                base["cQuality"] = value;
            }
            get 
            { 
                return this.mcQuality;
            }
        }
        /// <summary>
        /// 劳务费用
        /// </summary>
        public double iInvSaleCost
        {
            set 
            { 
                // A double like the other cost fields; negative values are accepted.
                this.miInvSaleCost = value;
                base["iInvSaleCost"] = value;
            }
            get 
            { 
                return this.miInvSaleCost;
            }
        }
        /// <summary>
        /// 档次2销售价
        /// </summary>
        public double iInvSCost1
        {
            set 
            { 
                // Each price tier is a separate double with nothing ordering them, so iInvSCost2
                // may be lower than iInvSCost1.
                this.miInvSCost1 = value;
                base["iInvSCost1"] = value;
            }
            get 
            { 
                return this.miInvSCost1;
            }
        }
        /// <summary>
        /// 档次3销售价
        /// </summary>
        public double iInvSCost2
        {
            set 
            { 
                // Written under "iInvSCost2" whatever the values of the neighbouring tiers.
                this.miInvSCost2 = value;
                base["iInvSCost2"] = value;
            }
            get 
            { 
                return this.miInvSCost2;
            }
        }
        /// <summary>
        /// 档次4销售价
        /// </summary>
        public double iInvSCost3
        {
            set 
            { 
                // The last price tier; it is stored independently of iInvSCost and the other
                // tiers.
                this.miInvSCost3 = value;
                base["iInvSCost3"] = value;
            }
            get 
            { 
                return this.miInvSCost3;
            }
        }
        /// <summary>
        /// 是否启用存货自由项3
        /// </summary>
        public bool bFree3
        {
            set 
            { 
                // Enabling this free item has no effect on bConfigFree3, which is a separate flag
                // with its own key.
                this.mbFree3 = value;
                base["bFree3"] = value;
            }
            get 
            { 
                return this.mbFree3;
            }
        }
        /// <summary>
        /// 是否启用存货自由项4
        /// </summary>
        public bool bFree4
        {
            set 
            { 
                // As with every flag, assigning the current value again still rewrites the base
                // entry.
                this.mbFree4 = value;
                base["bFree4"] = value;
            }
            get 
            { 
                return this.mbFree4;
            }
        }
        /// <summary>
        /// 是否启用存货自由项5
        /// </summary>
        public bool bFree5
        {
            set 
            { 
                // Independent of bFree1 to bFree4.
                this.mbFree5 = value;
                base["bFree5"] = value;
            }
            get 
            { 
                return this.mbFree5;
            }
        }
        /// <summary>
        /// 是否启用存货自由项6
        /// </summary>
        public bool bFree6
        {
            set 
            { 
                // Default false until assigned.
                this.mbFree6 = value;
                base["bFree6"] = value;
            }
            get 
            { 
                return this.mbFree6;
            }
        }
        /// <summary>
        /// 是否启用存货自由项7
        /// </summary>
        public bool bFree7
        {
            set 
            { 
                // Written under "bFree7".
                this.mbFree7 = value;
                base["bFree7"] = value;
            }
            get 
            { 
                return this.mbFree7;
            }
        }
        /// <summary>
        /// 是否启用存货自由项8
        /// </summary>
        public bool bFree8
        {
            set 
            { 
                // No grouping logic links the free-item flags.
                this.mbFree8 = value;
                base["bFree8"] = value;
            }
            get 
            { 
                return this.mbFree8;
            }
        }
        /// <summary>
        /// 是否启用存货自由项9
        /// </summary>
        public bool bFree9
        {
            set 
            { 
                // Stored like the others, with no dependency on lower-numbered items.
                this.mbFree9 = value;
                base["bFree9"] = value;
            }
            get 
            { 
                return this.mbFree9;
            }
        }
        /// <summary>
        /// 是否启用存货自由项10
        /// </summary>
        public bool bFree10
        {
            set 
            { 
                // The highest-numbered free-item flag; nothing checks that the lower ones are set.
                this.mbFree10 = value;
                base["bFree10"] = value;
            }
            get 
            { 
                return this.mbFree10;
            }
        }
        /// <summary>
        /// 创建人
        /// </summary>
        public string cCreatePerson
        {
            set 
            { 
                // Nothing in this class fills the creator automatically; the caller supplies the
                // text.
                this.mcCreatePerson = value;
                base["cCreatePerson"] = value;
            }
            get 
            { 
                return this.mcCreatePerson;
            }
        }
        public string cModifyPerson
        {
            set 
            { 
                // Not updated when other properties change, because the class has no change
                // tracking. Callers must set it themselves.
                this.mcModifyPerson = value;
                base["cModifyPerson"] = value;
            }
            get 
            { 
                return this.mcModifyPerson;
            }
        }
        public DateTime dModifyDate
        {
            set 
            { 
                // Like cModifyPerson, this date is never stamped automatically and stays at
                // DateTime.MinValue until assigned.
                this.mdModifyDate = value;
                base["dModifyDate"] = value;
            }
            get 
            { 
                return this.mdModifyDate;
            }
        }
        /// <summary>
        /// 积分保留下限
        /// </summary>
        public double fSubscribePoint
        {
            set 
            { 
                // A double with no lower or upper limit enforced.
                this.mfSubscribePoint = value;
                base["fSubscribePoint"] = value;
            }
            get 
            { 
                return this.mfSubscribePoint;
            }
        }
        /// <summary>
        /// 允量收清比例
        /// </summary>
        public double fVagQuantity
        {
            set 
            { 
                // A proportion held as a raw double; no scaling between 0.05 and 5 happens here.
                this.mfVagQuantity = value;
                base["fVagQuantity"] = value;
            }
            get 
            { 
                return this.mfVagQuantity;
            }
        }
        /// <summary>
        /// 计价类型
        /// </summary>
        public string cValueType
        {
            set 
            { 
                // A free string; no enumeration restricts what can be stored.
                this.mcValueType = value;
                base["cValueType"] = value;
            }
            get 
            { 
                return this.mcValueType;
            }
        }
        /// <summary>
        /// 固定换算方式
        /// </summary>
        public bool bFixExch
        {
            set 
            { 
                // The flag does not alter fOutExcess or fInExcess when toggled.
                this.mbFixExch = value;
                base["bFixExch"] = value;
            }
            get 
            { 
                return this.mbFixExch;
            }
        }
        /// <summary>
        /// 存货换算率上查超额
        /// </summary>
        public double fOutExcess
        {
            set 
            { 
                // Upper and lower excess values are independent; nothing requires fOutExcess to be
                // at least fInExcess.
                this.mfOutExcess = value;
                base["fOutExcess"] = value;
            }
            get 
            { 
                return this.mfOutExcess;
            }
        }
        /// <summary>
        /// 存货换算率下查超额
        /// </summary>
        public double fInExcess
        {
            set 
            { 
                // Accepts negative values, as no range check exists.
                this.mfInExcess = value;
                base["fInExcess"] = value;
            }
            get 
            { 
                return this.mfInExcess;
            }
        }
        /// <summary>
        /// 保质期限天数
        /// </summary>
        public short iMassDate
        {
            set 
            { 
                // A short, so the day count tops out at 32767. An int cast such as (short)40000
                // wraps to -25536 in an unchecked context before reaching this setter.
                this.miMassDate = value;
                base["iMassDate"] = value;
            }
            get 
            { 
                return this.miMassDate;
            }
        }
        /// <summary>
        /// 保质期预警天数
        /// </summary>
        public short iWarnDays
        {
            set 
            { 
                // Nothing ensures iWarnDays <= iMassDate, so a 30-day warning on a 10-day limit is
                // accepted.
                this.miWarnDays = value;
                base["iWarnDays"] = value;
            }
            get 
            { 
                return this.miWarnDays;
            }
        }
        /// <summary>
        /// 费用折扣比例
        /// </summary>
        public double fExpensesExch
        {
            set 
            { 
                // Stored as a raw double, with no conversion between fraction and percentage.
                this.mfExpensesExch = value;
                base["fExpensesExch"] = value;
            }
            get 
            { 
                return this.mfExpensesExch;
            }
        }
        /// <summary>
        /// 是否批次跟踪管理
        /// </summary>
        public bool bTrack
        {
            set 
            { 
                // Independent of bInvBatch, bSerial and bBarCode.
                this.mbTrack = value;
                base["bTrack"] = value;
            }
            get 
            { 
                return this.mbTrack;
            }
        }
        /// <summary>
        /// 是否单件管理
        /// </summary>
        public bool bSerial
        {
            set 
            { 
                // Setting this flag does not require or set bTrack.
                this.mbSerial = value;
                base["bSerial"] = value;
            }
            get 
            { 
                return this.mbSerial;
            }
        }
        /// <summary>
        /// 是否条形码管理
        /// </summary>
        public bool bBarCode
        {
            set 
            { 
                // Turning the flag on does not require cBarCode to hold a value.
                this.mbBarCode = value;
                base["bBarCode"] = value;
            }
            get 
            { 
                return this.mbBarCode;
            }
        }
        /// <summary>
        /// 递增号，标识自增
        /// </summary>
        public int iId
        {
            set 
            { 
                // The class never generates this number. Whatever int is assigned, including 0 or
                // a negative, is stored and written under "iId".
                this.miId = value;
                base["iId"] = value;
            }
            get 
            { 
                return this.miId;
            }
        }
        /// <summary>
        /// 存货条形码
        /// </summary>
        public string cBarCode
        {
            set 
            { 
                // May be null or empty even when bBarCode is true, since the two are not linked.
                this.mcBarCode = value;
                base["cBarCode"] = value;
            }
            get 
            { 
                return this.mcBarCode;
            }
        }
        /// <summary>
        /// 自定义字段4
        /// </summary>
        public string cInvDefine4
        {
            set 
            { 
                // Free-form define slots 4 to 10 are strings handled exactly like slots 1 to 3.
                this.mcInvDefine4 = value;
                base["cInvDefine4"] = value;
            }
            get 
            { 
                return this.mcInvDefine4;
            }
        }
        /// <summary>
        /// 自定义字段5
        /// </summary>
        public string cInvDefine5
        {
            set 
            { 
                // Written under "cInvDefine5".
                this.mcInvDefine5 = value;
                base["cInvDefine5"] = value;
            }
            get 
            { 
                return this.mcInvDefine5;
            }
        }
        /// <summary>
        /// 自定义字段6
        /// </summary>
        public string cInvDefine6
        {
            set 
            { 
                // Null until assigned.
                this.mcInvDefine6 = value;
                base["cInvDefine6"] = value;
            }
            get 
            { 
                return this.mcInvDefine6;
            }
        }
        /// <summary>
        /// 自定义字段7
        /// </summary>
        public string cInvDefine7
        {
            set 
            { 
                // No length limit is applied before the value reaches the base store.
                this.mcInvDefine7 = value;
                base["cInvDefine7"] = value;
            }
            get 
            { 
                return this.mcInvDefine7;
            }
        }
        /// <summary>
        /// 自定义字段8
        /// </summary>
        public string cInvDefine8
        {
            set 
            { 
                // Stored verbatim.
                this.mcInvDefine8 = value;
                base["cInvDefine8"] = value;
            }
            get 
            { 
                return this.mcInvDefine8;
            }
        }
        /// <summary>
        /// 自定义字段9
        /// </summary>
        public string cInvDefine9
        {
            set 
            { 
                // Same handling as the other string define slots.
                this.mcInvDefine9 = value;
                base["cInvDefine9"] = value;
            }
            get 
            { 
                return this.mcInvDefine9;
            }
        }
        /// <summary>
        /// 自定义字段10
        /// </summary>
        public string cInvDefine10
        {
            set 
            { 
                // The last string define slot; slots 11 and up change type.
                this.mcInvDefine10 = value;
                base["cInvDefine10"] = value;
            }
            get 
            { 
                return this.mcInvDefine10;
            }
        }
        /// <summary>
        /// 自定义字段11
        /// </summary>
        public int cInvDefine11
        {
            set 
            { 
                // An int despite the c prefix, so string input must be parsed by the caller first;
                // the base entry holds a boxed int.
                this.mcInvDefine11 = value;
                base["cInvDefine11"] = value;
            }
            get 
            { 
                return this.mcInvDefine11;
            }
        }
        /// <summary>
        /// 自定义字段12
        /// </summary>
        public int cInvDefine12
        {
            set 
            { 
                // Also an int; it reads 0 when unassigned, which cannot be told apart from an
                // explicit 0.
                this.mcInvDefine12 = value;
                base["cInvDefine12"] = value;
            }
            get 
            { 
                return this.mcInvDefine12;
            }
        }
        /// <summary>
        /// 自定义字段13
        /// </summary>
        public double cInvDefine13
        {
            set 
            { 
                // A double, so a value such as 1.5 survives intact where slots 11 and 12 would
                // require truncation.
                this.mcInvDefine13 = value;
                base["cInvDefine13"] = value;
            }
            get 
            { 
                return this.mcInvDefine13;
            }
        }
        /// <summary>
        /// 自定义字段14
        /// </summary>
        public double cInvDefine14
        {
            set 
            { 
                // Another double slot, starting at 0.0.
                this.mcInvDefine14 = value;
                base["cInvDefine14"] = value;
            }
            get 
            { 
                return this.mcInvDefine14;
            }
        }
        /// <summary>
        /// 自定义字段15
        /// </summary>
        public DateTime cInvDefine15
        {
            set 
            { 
                // A DateTime slot. Unassigned it reads DateTime.MinValue, which callers must treat
                // as "no date" themselves.
                this.mcInvDefine15 = value;
                base["cInvDefine15"] = value;
            }
            get 
            { 
                return this.mcInvDefine15;
            }
        }
        /// <summary>
        /// 自定义字段16
        /// </summary>
        public DateTime cInvDefine16
        {
            set 
            { 
                // Same DateTime handling as slot 15.
                this.mcInvDefine16 = value;
                base["cInvDefine16"] = value;
            }
            get 
            { 
                return this.mcInvDefine16;
            }
        }
        /// <summary>
        /// IGroupType
        /// </summary>
        public byte iGroupType
        {
            set 
            { 
                // A byte, so only 0 to 255 fit. An unchecked (byte)300 becomes 44, while a checked
                // cast throws OverflowException before the setter runs.
                this.miGroupType = value;
                base["iGroupType"] = value;
            }
            get 
            { 
                return this.miGroupType;
            }
        }
        /// <summary>
        /// cGroupCode
        /// </summary>
        public string cGroupCode
        {
            set 
            { 
                // Nothing verifies that the unit codes below belong to this group.
                this.mcGroupCode = value;
                base["cGroupCode"] = value;
            }
            get 
            { 
                return this.mcGroupCode;
            }
        }
        /// <summary>
        /// cComUnitCode
        /// </summary>
        public string cComUnitCode
        {
            set 
            { 
                // Each unit code is an independent string. cComUnitCode, cAssComUnitCode and the
                // four role-specific codes can all differ, or all be null.
                this.mcComUnitCode = value;
                base["cComUnitCode"] = value;
            }
            get 
            { 
                return this.mcComUnitCode;
            }
        }
        /// <summary>
        /// cAssComUnitCode
        /// </summary>
        public string cAssComUnitCode
        {
            set 
            { 
                // Not validated against cComUnitCode.
                this.mcAssComUnitCode = value;
                base["cAssComUnitCode"] = value;
            }
            get 
            { 
                return this.mcAssComUnitCode;
            }
        }
        /// <summary>
        /// cSAComUnitCode
        /// </summary>
        public string cSAComUnitCode
        {
            set 
            { 
                // Stored without checking that it belongs to cGroupCode.
                this.mcSAComUnitCode = value;
                base["cSAComUnitCode"] = value;
            }
            get 
            { 
                return this.mcSAComUnitCode;
            }
        }
        /// <summary>
        /// cPUComUnitCode
        /// </summary>
        public string cPUComUnitCode
        {
            set 
            { 
                // Independent of cSAComUnitCode.
                this.mcPUComUnitCode = value;
                base["cPUComUnitCode"] = value;
            }
            get 
            { 
                return this.mcPUComUnitCode;
            }
        }
        /// <summary>
        /// cSTComUnitCode
        /// </summary>
        public string cSTComUnitCode
        {
            set 
            { 
                // A plain string with its own key.
                this.mcSTComUnitCode = value;
                base["cSTComUnitCode"] = value;
            }
            get 
            { 
                return this.mcSTComUnitCode;
            }
        }
        /// <summary>
        /// cCAComUnitCode
        /// </summary>
        public string cCAComUnitCode
        {
            set 
            { 
                // The last of the unit codes; it follows the same unchecked handling.
                this.mcCAComUnitCode = value;
                base["cCAComUnitCode"] = value;
            }
            get 
            { 
                return this.mcCAComUnitCode;
            }
        }
        /// <summary>
        /// cFrequency
        /// </summary>
        public string cFrequency
        {
            set 
            { 
                // A string, while iFrequency next to it is a short. They are separate properties
                // with separate keys and no conversion between them.
                this.mcFrequency = value;
                base["cFrequency"] = value;
            }
            get 
            { 
                return this.mcFrequency;
            }
        }
        /// <summary>
        /// iFrequency
        /// </summary>
        public short iFrequency
        {
            set 
            { 
                // A short; unrelated in code to cFrequency.
                this.miFrequency = value;
                base["iFrequency"] = value;
            }
            get 
            { 
                return this.miFrequency;
            }
        }
        /// <summary>
        /// iDays
        /// </summary>
        public short iDays
        {
            set 
            { 
                // Limited to the short range, like the other day counts.
                this.miDays = value;
                base["iDays"] = value;
            }
            get 
            { 
                return this.miDays;
            }
        }
        /// <summary>
        /// dLastDate
        /// </summary>
        public DateTime dLastDate
        {
            set 
            { 
                // Not updated automatically; it reads DateTime.MinValue until assigned.
                this.mdLastDate = value;
                base["dLastDate"] = value;
            }
            get 
            { 
                return this.mdLastDate;
            }
        }
        /// <summary>
        /// iWastage
        /// </summary>
        public double iWastage
        {
            set 
            { 
                // A double; fractions and negatives are accepted.
                this.miWastage = value;
                base["iWastage"] = value;
            }
            get 
            { 
                return this.miWastage;
            }
        }
        /// <summary>
        /// bSolitude
        /// </summary>
        public bool bSolitude
        {
            set 
            { 
                // Default false; written under "bSolitude".
                this.mbSolitude = value;
                base["bSolitude"] = value;
            }
            get 
            { 
                return this.mbSolitude;
            }
        }
        /// <summary>
        /// cEnterprise
        /// </summary>
        public string cEnterprise
        {
            set 
            { 
                // A free string stored as given.
                this.mcEnterprise = value;
                base["cEnterprise"] = value;
            }
            get 
            { 
                return this.mcEnterprise;
            }
        }
        /// <summary>
        /// cAddress
        /// </summary>
        public string cAddress
        {
            set 
            { 
                // Stored as a single string with no parsing.
                this.mcAddress = value;
                base["cAddress"] = value;
            }
            get 
            { 
                return this.mcAddress;
            }
        }
        /// <summary>
        /// cFile
        /// </summary>
        public string cFile
        {
            set 
            { 
                // Holds text only; the class never reads or opens anything named by it.
                this.mcFile = value;
                base["cFile"] = value;
            }
            get 
            { 
                return this.mcFile;
            }
        }
        /// <summary>
        /// cLabel
        /// </summary>
        public string cLabel
        {
            set 
            { 
                // Stored verbatim.
                this.mcLabel = value;
                base["cLabel"] = value;
            }
            get 
            { 
                return this.mcLabel;
            }
        }
        /// <summary>
        /// cCheckOut
        /// </summary>
        public string cCheckOut
        {
            set 
            { 
                // A string, not a flag, despite standing between other text fields.
                this.mcCheckOut = value;
                base["cCheckOut"] = value;
            }
            get 
            { 
                return this.mcCheckOut;
            }
        }
        /// <summary>
        /// cLicence
        /// </summary>
        public string cLicence
        {
            set 
            { 
                // Null until assigned.
                this.mcLicence = value;
                base["cLicence"] = value;
            }
            get 
            { 
                return this.mcLicence;
            }
        }
        /// <summary>
        /// bSpecialties
        /// </summary>
        public bool bSpecialties
        {
            set 
            { 
                // Independent of bPromotSales and the other flags.
                this.mbSpecialties = value;
                base["bSpecialties"] = value;
            }
            get 
            { 
                return this.mbSpecialties;
            }
        }
        /// <summary>
        /// cDefWareHouse
        /// </summary>
        public string cDefWareHouse
        {
            set 
            { 
                // Only the code text is stored; it is not checked against any warehouse list.
                this.mcDefWareHouse = value;
                base["cDefWareHouse"] = value;
            }
            get 
            { 
                return this.mcDefWareHouse;
            }
        }
        /// <summary>
        /// iHighPrice
        /// </summary>
        public double iHighPrice
        {
            set 
            { 
                // A double with no comparison against iInvSPrice or iInvLSCost.
                this.miHighPrice = value;
                base["iHighPrice"] = value;
            }
            get 
            { 
                return this.miHighPrice;
            }
        }
        /// <summary>
        /// iExpSaleRate
        /// </summary>
        public double iExpSaleRate
        {
            set 
            { 
                // A raw double rate; no scaling applied.
                this.miExpSaleRate = value;
                base["iExpSaleRate"] = value;
            }
            get 
            { 
                return this.miExpSaleRate;
            }
        }
        /// <summary>
        /// cPriceGroup
        /// </summary>
        public string cPriceGroup
        {
            set 
            { 
                // A free string; the class never links it to cOfferGrade.
                this.mcPriceGroup = value;
                base["cPriceGroup"] = value;
            }
            get 
            { 
                return this.mcPriceGroup;
            }
        }
        /// <summary>
        /// cOfferGrade
        /// </summary>
        public string cOfferGrade
        {
            set 
            { 
                // Independent of iOfferRate.
                this.mcOfferGrade = value;
                base["cOfferGrade"] = value;
            }
            get 
            { 
                return this.mcOfferGrade;
            }
        }
        /// <summary>
        /// iOfferRate
        /// </summary>
        public double iOfferRate
        {
            set 
            { 
                // Stored as given; zero and negatives are accepted.
                this.miOfferRate = value;
                base["iOfferRate"] = value;
            }
            get 
            { 
                return this.miOfferRate;
            }
        }
        /// <summary>
        /// cMonth
        /// </summary>
        public string cMonth
        {
            set 
            { 
                // A string, so "1" and "01" remain different values.
                this.mcMonth = value;
                base["cMonth"] = value;
            }
            get 
            { 
                return this.mcMonth;
            }
        }
        /// <summary>
        /// iAdvanceDate
        /// </summary>
        public short iAdvanceDate
        {
            set 
            { 
                // A short, giving the same 32767 ceiling as the other short day fields.
                this.miAdvanceDate = value;
                base["iAdvanceDate"] = value;
            }
            get 
            { 
                return this.miAdvanceDate;
            }
        }
        /// <summary>
        /// cCurrencyName
        /// </summary>
        public string cCurrencyName
        {
            set 
            { 
                // The name text is stored verbatim, with no code lookup.
                this.mcCurrencyName = value;
                base["cCurrencyName"] = value;
            }
            get 
            { 
                return this.mcCurrencyName;
            }
        }
        /// <summary>
        /// cProduceAddress
        /// </summary>
        public string cProduceAddress
        {
            set 
            { 
                // Stored as given.
                this.mcProduceAddress = value;
                base["cProduceAddress"] = value;
            }
            get 
            { 
                return this.mcProduceAddress;
            }
        }
        /// <summary>
        /// cProduceNation
        /// </summary>
        public string cProduceNation
        {
            set 
            { 
                // A free string.
                this.mcProduceNation = value;
                base["cProduceNation"] = value;
            }
            get 
            { 
                return this.mcProduceNation;
            }
        }
        /// <summary>
        /// cRegisterNo
        /// </summary>
        public string cRegisterNo
        {
            set 
            { 
                // Stored verbatim; no format check.
                this.mcRegisterNo = value;
                base["cRegisterNo"] = value;
            }
            get 
            { 
                return this.mcRegisterNo;
            }
        }
        /// <summary>
        /// cEnterNo
        /// </summary>
        public string cEnterNo
        {
            set 
            { 
                // Null until assigned.
                this.mcEnterNo = value;
                base["cEnterNo"] = value;
            }
            get 
            { 
                return this.mcEnterNo;
            }
        }
        /// <summary>
        /// cPackingType
        /// </summary>
        public string cPackingType
        {
            set 
            { 
                // A free string with its own key.
                this.mcPackingType = value;
                base["cPackingType"] = value;
            }
            get 
            { 
                return this.mcPackingType;
            }
        }
        /// <summary>
        /// cEnglishName
        /// </summary>
        public string cEnglishName
        {
            set 
            { 
                // Stored verbatim, with no character-set restriction.
                this.mcEnglishName = value;
                base["cEnglishName"] = value;
            }
            get 
            { 
                return this.mcEnglishName;
            }
        }
        /// <summary>
        /// bPropertyCheck
        /// </summary>
        public bool bPropertyCheck
        {
            set 
            { 
                // Default false.
                this.mbPropertyCheck = value;
                base["bPropertyCheck"] = value;
            }
            get 
            { 
                return this.mbPropertyCheck;
            }
        }
        /// <summary>
        /// cPreparationType
        /// </summary>
        public string cPreparationType
        {
            set 
            { 
                // A free string.
                this.mcPreparationType = value;
                base["cPreparationType"] = value;
            }
            get 
            { 
                return this.mcPreparationType;
            }
        }
        /// <summary>
        /// cCommodity
        /// </summary>
        public string cCommodity
        {
            set 
            { 
                // Stored as given.
                this.mcCommodity = value;
                base["cCommodity"] = value;
            }
            get 
            { 
                return this.mcCommodity;
            }
        }
        /// <summary>
        /// iRecipeBatch
        /// </summary>
        public byte iRecipeBatch
        {
            set 
            { 
                // A byte, so values above 255 must be cast and wrap in an unchecked context.
                this.miRecipeBatch = value;
                base["iRecipeBatch"] = value;
            }
            get 
            { 
                return this.miRecipeBatch;
            }
        }
        /// <summary>
        /// cNotPatentName
        /// </summary>
        public string cNotPatentName
        {
            set 
            { 
                // Stored verbatim.
                this.mcNotPatentName = value;
                base["cNotPatentName"] = value;
            }
            get 
            { 
                return this.mcNotPatentName;
            }
        }
        /// <summary>
        /// pubufts
        /// </summary>
        public byte[] pubufts
        {
            set 
            { 
                // The caller's array reference is kept as is. Mutating that array afterwards
                // changes what the getter returns without calling the setter again, so the base
                // entry is not rewritten.
                this.mpubufts = value;
                base["pubufts"] = value;
            }
            get 
            { 
                // Returns the same array instance held in the field, so a caller that edits it
                // edits this record's value in place.
                return this.mpubufts;
            }
        }
        /// <summary>
        /// bPromotSales
        /// </summary>
        public bool bPromotSales
        {
            set 
            { 
                // Independent of the other sales flags.
                this.mbPromotSales = value;
                base["bPromotSales"] = value;
            }
            get 
            { 
                return this.mbPromotSales;
            }
        }
        /// <summary>
        /// iPlanPolicy
        /// </summary>
        public short iPlanPolicy
        {
            set 
            { 
                // A short code with no enumeration check, so any value from -32768 to 32767 is
                // accepted.
                this.miPlanPolicy = value;
                base["iPlanPolicy"] = value;
            }
            get 
            { 
                return this.miPlanPolicy;
            }
        }
        /// <summary>
        /// iROPMethod
        /// </summary>
        public short iROPMethod
        {
            set 
            { 
                // Like iPlanPolicy, any short is accepted.
                this.miROPMethod = value;
                base["iROPMethod"] = value;
            }
            get 
            { 
                return this.miROPMethod;
            }
        }
        /// <summary>
        /// iBatchRule
        /// </summary>
        public short iBatchRule
        {
            set 
            { 
                // Stored without validation against fBatchIncrement.
                this.miBatchRule = value;
                base["iBatchRule"] = value;
            }
            get 
            { 
                return this.miBatchRule;
            }
        }
        /// <summary>
        /// fBatchIncrement
        /// </summary>
        public double fBatchIncrement
        {
            set 
            { 
                // A double increment; zero or negative values pass through.
                this.mfBatchIncrement = value;
                base["fBatchIncrement"] = value;
            }
            get 
            { 
                return this.mfBatchIncrement;
            }
        }
        /// <summary>
        /// iAssureProvideDays
        /// </summary>
        public int iAssureProvideDays
        {
            set 
            { 
                // An int day count, so it is not bound to the short limit used by iMassDate.
                this.miAssureProvideDays = value;
                base["iAssureProvideDays"] = value;
            }
            get 
            { 
                return this.miAssureProvideDays;
            }
        }
        /// <summary>
        /// iTestStyle
        /// </summary>
        public short iTestStyle
        {
            set 
            { 
                // Any short is accepted.
                this.miTestStyle = value;
                base["iTestStyle"] = value;
            }
            get 
            { 
                return this.miTestStyle;
            }
        }
        /// <summary>
        /// iDTMethod
        /// </summary>
        public short iDTMethod
        {
            set 
            { 
                // The inspection method, rate, number, unit and style are independent setters with
                // no consistency check.
                this.miDTMethod = value;
                base["iDTMethod"] = value;
            }
            get 
            { 
                return this.miDTMethod;
            }
        }
        /// <summary>
        /// fDTRate
        /// </summary>
        public double fDTRate
        {
            set 
            { 
                // Stored as a raw double.
                this.mfDTRate = value;
                base["fDTRate"] = value;
            }
            get 
            { 
                return this.mfDTRate;
            }
        }
        /// <summary>
        /// fDTNum
        /// </summary>
        public double fDTNum
        {
            set 
            { 
                // Independent of fDTRate; setting one does not clear the other.
                this.mfDTNum = value;
                base["fDTNum"] = value;
            }
            get 
            { 
                return this.mfDTNum;
            }
        }
        /// <summary>
        /// cDTUnit
        /// </summary>
        public string cDTUnit
        {
            set 
            { 
                // A free string with its own key.
                this.mcDTUnit = value;
                base["cDTUnit"] = value;
            }
            get 
            { 
                return this.mcDTUnit;
            }
        }
        /// <summary>
        /// iDTStyle
        /// </summary>
        public short iDTStyle
        {
            set 
            { 
                // Any short is accepted.
                this.miDTStyle = value;
                base["iDTStyle"] = value;
            }
            get 
            { 
                return this.miDTStyle;
            }
        }
        /// <summary>
        /// iQTMethod
        /// </summary>
        public int iQTMethod
        {
            set 
            { 
                // An int rather than a short, so values beyond 32767 fit.
                this.miQTMethod = value;
                base["iQTMethod"] = value;
            }
            get 
            { 
                return this.miQTMethod;
            }
        }
        /// <summary>
        /// bPlanInv
        /// </summary>
        public bool bPlanInv
        {
            set 
            { 
                // Default false.
                this.mbPlanInv = value;
                base["bPlanInv"] = value;
            }
            get 
            { 
                return this.mbPlanInv;
            }
        }
        /// <summary>
        /// bProxyForeign
        /// </summary>
        public bool bProxyForeign
        {
            set 
            { 
                // Stored as given.
                this.mbProxyForeign = value;
                base["bProxyForeign"] = value;
            }
            get 
            { 
                return this.mbProxyForeign;
            }
        }
        /// <summary>
        /// bATOModel
        /// </summary>
        public bool bATOModel
        {
            set 
            { 
                // Independent of bPTOModel; both may be true at once.
                this.mbATOModel = value;
                base["bATOModel"] = value;
            }
            get 
            { 
                return this.mbATOModel;
            }
        }
        /// <summary>
        /// bCheckItem
        /// </summary>
        public bool bCheckItem
        {
            set 
            { 
                // Default false.
                this.mbCheckItem = value;
                base["bCheckItem"] = value;
            }
            get 
            { 
                return this.mbCheckItem;
            }
        }
        /// <summary>
        /// bPTOModel
        /// </summary>
        public bool bPTOModel
        {
            set 
            { 
                // No check against bATOModel.
                this.mbPTOModel = value;
                base["bPTOModel"] = value;
            }
            get 
            { 
                return this.mbPTOModel;
            }
        }
        /// <summary>
        /// cProductUnit
        /// </summary>
        public string cProductUnit
        {
            set 
            { 
                // A unit code string, not linked to cComUnitCode.
                this.mcProductUnit = value;
                base["cProductUnit"] = value;
            }
            get 
            { 
                return this.mcProductUnit;
            }
        }
        /// <summary>
        /// fOrderUpLimit
        /// </summary>
        public double fOrderUpLimit
        {
            set 
            { 
                // A raw double with no ceiling applied here.
                this.mfOrderUpLimit = value;
                base["fOrderUpLimit"] = value;
            }
            get 
            { 
                return this.mfOrderUpLimit;
            }
        }
        /// <summary>
        /// cMassUnit
        /// </summary>
        public short cMassUnit
        {
            set 
            { 
                // A short, so the stored base value is a boxed short rather than text.
                this.mcMassUnit = value;
                base["cMassUnit"] = value;
            }
            get 
            { 
                return this.mcMassUnit;
            }
        }
        /// <summary>
        /// fRetailPrice
        /// </summary>
        public double fRetailPrice
        {
            set 
            { 
                // Stored independently of iInvSPrice.
                this.mfRetailPrice = value;
                base["fRetailPrice"] = value;
            }
            get 
            { 
                return this.mfRetailPrice;
            }
        }
        /// <summary>
        /// cInvDepCode
        /// </summary>
        public string cInvDepCode
        {
            set 
            { 
                // Stored verbatim.
                this.mcInvDepCode = value;
                base["cInvDepCode"] = value;
            }
            get 
            { 
                return this.mcInvDepCode;
            }
        }
        /// <summary>
        /// iAlterAdvance
        /// </summary>
        public int iAlterAdvance
        {
            set 
            { 
                // An int; negatives are accepted.
                this.miAlterAdvance = value;
                base["iAlterAdvance"] = value;
            }
            get 
            { 
                return this.miAlterAdvance;
            }
        }
        /// <summary>
        /// fAlterBaseNum
        /// </summary>
        public double fAlterBaseNum
        {
            set 
            { 
                // A double, stored as given.
                this.mfAlterBaseNum = value;
                base["fAlterBaseNum"] = value;
            }
            get 
            { 
                return this.mfAlterBaseNum;
            }
        }
        /// <summary>
        /// cPlanMethod
        /// </summary>
        public string cPlanMethod
        {
            set 
            { 
                // A free string.
                this.mcPlanMethod = value;
                base["cPlanMethod"] = value;
            }
            get 
            { 
                return this.mcPlanMethod;
            }
        }
        /// <summary>
        /// bMPS
        /// </summary>
        public bool bMPS
        {
            set 
            { 
                // The planning flags bMPS, bROP and bRePlan are independent.
                this.mbMPS = value;
                base["bMPS"] = value;
            }
            get 
            { 
                return this.mbMPS;
            }
        }
        /// <summary>
        /// bROP
        /// </summary>
        public bool bROP
        {
            set 
            { 
                // Not linked to iROPMethod.
                this.mbROP = value;
                base["bROP"] = value;
            }
            get 
            { 
                return this.mbROP;
            }
        }
        /// <summary>
        /// bRePlan
        /// </summary>
        public bool bRePlan
        {
            set 
            { 
                // Default false.
                this.mbRePlan = value;
                base["bRePlan"] = value;
            }
            get 
            { 
                return this.mbRePlan;
            }
        }
        /// <summary>
        /// cSRPolicy
        /// </summary>
        public string cSRPolicy
        {
            set 
            { 
                // A free string.
                this.mcSRPolicy = value;
                base["cSRPolicy"] = value;
            }
            get 
            { 
                return this.mcSRPolicy;
            }
        }
        /// <summary>
        /// bBillUnite
        /// </summary>
        public bool bBillUnite
        {
            set 
            { 
                // Default false.
                this.mbBillUnite = value;
                base["bBillUnite"] = value;
            }
            get 
            { 
                return this.mbBillUnite;
            }
        }
        /// <summary>
        /// iSupplyDay
        /// </summary>
        public int iSupplyDay
        {
            set 
            { 
                // An int day count.
                this.miSupplyDay = value;
                base["iSupplyDay"] = value;
            }
            get 
            { 
                return this.miSupplyDay;
            }
        }
        /// <summary>
        /// fSupplyMulti
        /// </summary>
        public double fSupplyMulti
        {
            set 
            { 
                // fSupplyMulti and fMinSupply are separate doubles. No rounding of one to a
                // multiple of the other happens here.
                this.mfSupplyMulti = value;
                base["fSupplyMulti"] = value;
            }
            get 
            { 
                return this.mfSupplyMulti;
            }
        }
        /// <summary>
        /// fMinSupply
        /// </summary>
        public double fMinSupply
        {
            set 
            { 
                // Stored as given, even if lower than zero.
                this.mfMinSupply = value;
                base["fMinSupply"] = value;
            }
            get 
            { 
                return this.mfMinSupply;
            }
        }
        /// <summary>
        /// bCutMantissa
        /// </summary>
        public bool bCutMantissa
        {
            set 
            { 
                // A flag only; no numeric truncation is performed by this class.
                this.mbCutMantissa = value;
                base["bCutMantissa"] = value;
            }
            get 
            { 
                return this.mbCutMantissa;
            }
        }
        /// <summary>
        /// cInvPersonCode
        /// </summary>
        public string cInvPersonCode
        {
            set 
            { 
                // A code string stored verbatim.
                this.mcInvPersonCode = value;
                base["cInvPersonCode"] = value;
            }
            get 
            { 
                return this.mcInvPersonCode;
            }
        }
        /// <summary>
        /// iInvTfId
        /// </summary>
        public int iInvTfId
        {
            set 
            { 
                // An int identifier that the class never generates.
                this.miInvTfId = value;
                base["iInvTfId"] = value;
            }
            get 
            { 
                return this.miInvTfId;
            }
        }
        /// <summary>
        /// cEngineerFigNo
        /// </summary>
        public string cEngineerFigNo
        {
            set 
            { 
                // Stored as given.
                this.mcEngineerFigNo = value;
                base["cEngineerFigNo"] = value;
            }
            get 
            { 
                return this.mcEngineerFigNo;
            }
        }
        /// <summary>
        /// bInTotalCost
        /// </summary>
        public bool bInTotalCost
        {
            set 
            { 
                // Default false.
                this.mbInTotalCost = value;
                base["bInTotalCost"] = value;
            }
            get 
            { 
                return this.mbInTotalCost;
            }
        }
        /// <summary>
        /// iSupplyType
        /// </summary>
        public short iSupplyType
        {
            set 
            { 
                // Any short is accepted.
                this.miSupplyType = value;
                base["iSupplyType"] = value;
            }
            get 
            { 
                return this.miSupplyType;
            }
        }
        /// <summary>
        /// bConfigFree1
        /// </summary>
        public bool bConfigFree1
        {
            set 
            { 
                // The ten bConfigFree flags are separate from the ten bFree flags; each has its
                // own field and key.
                this.mbConfigFree1 = value;
                base["bConfigFree1"] = value;
            }
            get 
            { 
                return this.mbConfigFree1;
            }
        }
        /// <summary>
        /// bConfigFree2
        /// </summary>
        public bool bConfigFree2
        {
            set 
            { 
                // Setting it does not change bFree2.
                this.mbConfigFree2 = value;
                base["bConfigFree2"] = value;
            }
            get 
            { 
                return this.mbConfigFree2;
            }
        }
        /// <summary>
        /// bConfigFree3
        /// </summary>
        public bool bConfigFree3
        {
            set 
            { 
                // Independent of the other configuration flags.
                this.mbConfigFree3 = value;
                base["bConfigFree3"] = value;
            }
            get 
            { 
                return this.mbConfigFree3;
            }
        }
        /// <summary>
        /// bConfigFree4
        /// </summary>
        public bool bConfigFree4
        {
            set 
            { 
                // Default false.
                this.mbConfigFree4 = value;
                base["bConfigFree4"] = value;
            }
            get 
            { 
                return this.mbConfigFree4;
            }
        }
        /// <summary>
        /// bConfigFree5
        /// </summary>
        public bool bConfigFree5
        {
            set 
            { 
                // Written under "bConfigFree5".
                this.mbConfigFree5 = value;
                base["bConfigFree5"] = value;
            }
            get 
            { 
                return this.mbConfigFree5;
            }
        }
        /// <summary>
        /// bConfigFree6
        /// </summary>
        public bool bConfigFree6
        {
            set 
            { 
                // No grouping logic applies.
                this.mbConfigFree6 = value;
                base["bConfigFree6"] = value;
            }
            get 
            { 
                return this.mbConfigFree6;
            }
        }
        /// <summary>
        /// bConfigFree7
        /// </summary>
        public bool bConfigFree7
        {
            set 
            { 
                // Stored as given.
                this.mbConfigFree7 = value;
                base["bConfigFree7"] = value;
            }
            get 
            { 
                return this.mbConfigFree7;
            }
        }
        /// <summary>
        /// bConfigFree8
        /// </summary>
        public bool bConfigFree8
        {
            set 
            { 
                // Independent of bFree8.
                this.mbConfigFree8 = value;
                base["bConfigFree8"] = value;
            }
            get 
            { 
                return this.mbConfigFree8;
            }
        }
        /// <summary>
        /// bConfigFree9
        /// </summary>
        public bool bConfigFree9
        {
            set 
            { 
                // Default false.
                this.mbConfigFree9 = value;
                base["bConfigFree9"] = value;
            }
            get 
            { 
                return this.mbConfigFree9;
            }
        }
        /// <summary>
        /// bConfigFree10
        /// </summary>
        public bool bConfigFree10
        {
            set 
            { 
                // The last configuration flag; nothing checks the others.
                this.mbConfigFree10 = value;
                base["bConfigFree10"] = value;
            }
            get 
            { 
                return this.mbConfigFree10;
            }
        }
        /// <summary>
        /// iDTLevel
        /// </summary>
        public short iDTLevel
        {
            set 
            { 
                // Any short is accepted.
                this.miDTLevel = value;
                base["iDTLevel"] = value;
            }
            get 
            { 
                return this.miDTLevel;
            }
        }
        /// <summary>
        /// cDTAQL
        /// </summary>
        public string cDTAQL
        {
            set 
            { 
                // A free string.
                this.mcDTAQL = value;
                base["cDTAQL"] = value;
            }
            get 
            { 
                return this.mcDTAQL;
            }
        }
        /// <summary>
        /// bPeriodDT
        /// </summary>
        public bool bPeriodDT
        {
            set 
            { 
                // Not linked to cDTPeriod; either may be set alone.
                this.mbPeriodDT = value;
                base["bPeriodDT"] = value;
            }
            get 
            { 
                return this.mbPeriodDT;
            }
        }
        /// <summary>
        /// cDTPeriod
        /// </summary>
        public string cDTPeriod
        {
            set 
            { 
                // A free string.
                this.mcDTPeriod = value;
                base["cDTPeriod"] = value;
            }
            get 
            { 
                return this.mcDTPeriod;
            }
        }
        /// <summary>
        /// iBigMonth
        /// </summary>
        public int iBigMonth
        {
            set 
            { 
                // iBigMonth, iBigDay, iSmallMonth and iSmallDay are plain ints with no calendar
                // validation, so a month of 13 or a day of 0 is accepted.
                this.miBigMonth = value;
                base["iBigMonth"] = value;
            }
            get 
            { 
                return this.miBigMonth;
            }
        }
        /// <summary>
        /// iBigDay
        /// </summary>
        public int iBigDay
        {
            set 
            { 
                // Not checked against iBigMonth.
                this.miBigDay = value;
                base["iBigDay"] = value;
            }
            get 
            { 
                return this.miBigDay;
            }
        }
        /// <summary>
        /// iSmallMonth
        /// </summary>
        public int iSmallMonth
        {
            set 
            { 
                // Nothing requires it to be below iBigMonth.
                this.miSmallMonth = value;
                base["iSmallMonth"] = value;
            }
            get 
            { 
                return this.miSmallMonth;
            }
        }
        /// <summary>
        /// iSmallDay
        /// </summary>
        public int iSmallDay
        {
            set 
            { 
                // Any int is accepted.
                this.miSmallDay = value;
                base["iSmallDay"] = value;
            }
            get 
            { 
                return this.miSmallDay;
            }
        }
        /// <summary>
        /// bOutInvDT
        /// </summary>
        public bool bOutInvDT
        {
            set 
            { 
                // Independent of bBackInvDT.
                this.mbOutInvDT = value;
                base["bOutInvDT"] = value;
            }
            get 
            { 
                return this.mbOutInvDT;
            }
        }
        /// <summary>
        /// bBackInvDT
        /// </summary>
        public bool bBackInvDT
        {
            set 
            { 
                // Default false.
                this.mbBackInvDT = value;
                base["bBackInvDT"] = value;
            }
            get 
            { 
                return this.mbBackInvDT;
            }
        }
        /// <summary>
        /// iEndDTStyle
        /// </summary>
        public short iEndDTStyle
        {
            set 
            { 
                // Any short is accepted.
                this.miEndDTStyle = value;
                base["iEndDTStyle"] = value;
            }
            get 
            { 
                return this.miEndDTStyle;
            }
        }
        /// <summary>
        /// bDTWarnInv
        /// </summary>
        public bool bDTWarnInv
        {
            set 
            { 
                // Default false.
                this.mbDTWarnInv = value;
                base["bDTWarnInv"] = value;
            }
            get 
            { 
                return this.mbDTWarnInv;
            }
        }
        /// <summary>
        /// fBackTaxRate
        /// </summary>
        public double fBackTaxRate
        {
            set 
            { 
                // A raw double rate, separate from iTaxRate.
                this.mfBackTaxRate = value;
                base["fBackTaxRate"] = value;
            }
            get 
            { 
                return this.mfBackTaxRate;
            }
        }
        /// <summary>
        /// cCIQCode
        /// </summary>
        public string cCIQCode
        {
            set 
            { 
                // A free string.
                this.mcCIQCode = value;
                base["cCIQCode"] = value;
            }
            get 
            { 
                return this.mcCIQCode;
            }
        }
        /// <summary>
        /// cWGroupCode
        /// </summary>
        public string cWGroupCode
        {
            set 
            { 
                // Not checked against cWUnit.
                this.mcWGroupCode = value;
                base["cWGroupCode"] = value;
            }
            get 
            { 
                return this.mcWGroupCode;
            }
        }
        /// <summary>
        /// cWUnit
        /// </summary>
        public string cWUnit
        {
            set 
            { 
                // A free string.
                this.mcWUnit = value;
                base["cWUnit"] = value;
            }
            get 
            { 
                return this.mcWUnit;
            }
        }
        /// <summary>
        /// fGrossW
        /// </summary>
        public double fGrossW
        {
            set 
            { 
                // A separate field from iInvWeight, so setting one leaves the other unchanged.
                this.mfGrossW = value;
                base["fGrossW"] = value;
            }
            get 
            { 
                return this.mfGrossW;
            }
        }
        /// <summary>
        /// cVGroupCode
        /// </summary>
        public string cVGroupCode
        {
            set 
            { 
                // A free string.
                this.mcVGroupCode = value;
                base["cVGroupCode"] = value;
            }
            get 
            { 
                return this.mcVGroupCode;
            }
        }
        /// <summary>
        /// cVUnit
        /// </summary>
        public string cVUnit
        {
            set 
            { 
                // Not linked to iVolume.
                this.mcVUnit = value;
                base["cVUnit"] = value;
            }
            get 
            { 
                return this.mcVUnit;
            }
        }
        /// <summary>
        /// fLength
        /// </summary>
        public double fLength
        {
            set 
            { 
                // Dimensions are stored separately from iVolume, and no setter recomputes it.
                // Setting fLength 2, fWidth 3 and fHeight 4 leaves iVolume at its old value, not
                // 24.
                this.mfLength = value;
                base["fLength"] = value;
            }
            get 
            { 
                return this.mfLength;
            }
        }
        /// <summary>
        /// fWidth
        /// </summary>
        public double fWidth
        {
            set 
            { 
                // A raw double; negatives are accepted.
                this.mfWidth = value;
                base["fWidth"] = value;
            }
            get 
            { 
                return this.mfWidth;
            }
        }
        /// <summary>
        /// fHeight
        /// </summary>
        public double fHeight
        {
            set 
            { 
                // Stored independently of the other dimensions.
                this.mfHeight = value;
                base["fHeight"] = value;
            }
            get 
            { 
                return this.mfHeight;
            }
        }
        /// <summary>
        /// An int counter with no summary. The class never increments it; it changes only when this
        /// setter is called, and each call writes "iDTUCounter" to the base store.
        /// </summary>
        public int iDTUCounter
        {
            set 
            { 
                this.miDTUCounter = value;
                base["iDTUCounter"] = value;
            }
            get 
            { 
                return this.miDTUCounter;
            }
        }
        /// <summary>
        /// Same pattern as iDTUCounter, with no automatic counting.
        /// </summary>
        public int iDTDCounter
        {
            set 
            { 
                this.miDTDCounter = value;
                base["iDTDCounter"] = value;
            }
            get 
            { 
                return this.miDTDCounter;
            }
        }
        /// <summary>
        /// Another counter that is never advanced by this class.
        /// </summary>
        public int iBatchCounter
        {
            set 
            { 
                this.miBatchCounter = value;
                base["iBatchCounter"] = value;
            }
            get 
            { 
                // Returns 0 for a new instance, because the int field has not been assigned.
                return this.miBatchCounter;
            }
        }
        #endregion
    }
}

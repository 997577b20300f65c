#pragma warning disable 1591

namespace SelsaRo.U8.IM.Framework.DataModle {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class Inventorys : global::System.Data.DataSet {
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class InventoryRow : global::System.Data.DataRow {
            
            public string cInvDefine10 {
                get {
                    try {
                        return ((string)(this[this.tableInventory.cInvDefine10Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInventory.cInvDefine10Column] = value;
                }
            }
            
            public int cInvDefine11 {
                get {
                    try {
                        return ((int)(this[this.tableInventory.cInvDefine11Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInventory.cInvDefine11Column] = value;
                }
            }
            
            public int cInvDefine12 {
                get {
                    try {
                        return ((int)(this[this.tableInventory.cInvDefine12Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInventory.cInvDefine12Column] = value;
                }
            }
            
            public double cInvDefine13 {
                get {
                    try {
                        return ((double)(this[this.tableInventory.cInvDefine13Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInventory.cInvDefine13Column] = value;
                }
            }
            
            public double cInvDefine14 {
                get {
                    try {
                        return ((double)(this[this.tableInventory.cInvDefine14Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInventory.cInvDefine14Column] = value;
                }
            }
            
            public System.DateTime cInvDefine15 {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableInventory.cInvDefine15Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInventory.cInvDefine15Column] = value;
                }
            }
            
            public System.DateTime cInvDefine16 {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableInventory.cInvDefine16Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInventory.cInvDefine16Column] = value;
                }
            }
            
            public byte iGroupType {
                get {
                    try {
                        return ((byte)(this[this.tableInventory.iGroupTypeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInventory.iGroupTypeColumn] = value;
                }
            }
            
            public string cGroupCode {
                get {
                    try {
                        return ((string)(this[this.tableInventory.cGroupCodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInventory.cGroupCodeColumn] = value;
                }
            }
            
            public string cComUnitCode {
                get {
                    try {
                        return ((string)(this[this.tableInventory.cComUnitCodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInventory.cComUnitCodeColumn] = value;
                }
            }
            
            public string cAssComUnitCode {
                get {
                    try {
                        return ((string)(this[this.tableInventory.cAssComUnitCodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInventory.cAssComUnitCodeColumn] = value;
                }
            }
            
            public string cSAComUnitCode {
                get {
                    try {
                        return ((string)(this[this.tableInventory.cSAComUnitCodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInventory.cSAComUnitCodeColumn] = value;
                }
            }
            
            public string cPUComUnitCode {
                get {
                    try {
                        return ((string)(this[this.tableInventory.cPUComUnitCodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInventory.cPUComUnitCodeColumn] = value;
                }
            }
            
            public string cSTComUnitCode {
                get {
                    try {
                        return ((string)(this[this.tableInventory.cSTComUnitCodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInventory.cSTComUnitCodeColumn] = value;
                }
            }
            
            public string cCAComUnitCode {
                get {
                    try {
                        return ((string)(this[this.tableInventory.cCAComUnitCodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInventory.cCAComUnitCodeColumn] = value;
                }
            }
            
            public string cFrequency {
                get {
                    try {
                        return ((string)(this[this.tableInventory.cFrequencyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInventory.cFrequencyColumn] = value;
                }
            }
            
            public short iFrequency {
                get {
                    try {
                        return ((short)(this[this.tableInventory.iFrequencyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInventory.iFrequencyColumn] = value;
                }
            }
            
            public short iDays {
                get {
                    try {
                        return ((short)(this[this.tableInventory.iDaysColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInventory.iDaysColumn] = value;
                }
            }
            
            public System.DateTime dLastDate {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableInventory.dLastDateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInventory.dLastDateColumn] = value;
                }
            }
            
            public double iWastage {
                get {
                    try {
                        return ((double)(this[this.tableInventory.iWastageColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInventory.iWastageColumn] = value;
                }
            }
            
            public bool bSolitude {
                get {
                    try {
                        return ((bool)(this[this.tableInventory.bSolitudeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInventory.bSolitudeColumn] = value;
                }
            }
            
            public string cEnterprise {
                get {
                    try {
                        return ((string)(this[this.tableInventory.cEnterpriseColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInventory.cEnterpriseColumn] = value;
                }
            }
            
            public string cAddress {
                get {
                    try {
                        return ((string)(this[this.tableInventory.cAddressColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInventory.cAddressColumn] = value;
                }
            }
            
            public string cFile {
                get {
                    try {
                        return ((string)(this[this.tableInventory.cFileColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInventory.cFileColumn] = value;
                }
            }
            
            public string cLabel {
                get {
                    try {
                        return ((string)(this[this.tableInventory.cLabelColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInventory.cLabelColumn] = value;
                }
            }
            
            public string cCheckOut {
                get {
                    try {
                        return ((string)(this[this.tableInventory.cCheckOutColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInventory.cCheckOutColumn] = value;
                }
            }
            
            public string cLicence {
                get {
                    try {
                        return ((string)(this[this.tableInventory.cLicenceColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInventory.cLicenceColumn] = value;
                }
            }
            
            public bool bSpecialties {
                get {
                    try {
                        return ((bool)(this[this.tableInventory.bSpecialtiesColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInventory.bSpecialtiesColumn] = value;
                }
            }
            
            public string cDefWareHouse {
                get {
                    try {
                        return ((string)(this[this.tableInventory.cDefWareHouseColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInventory.cDefWareHouseColumn] = value;
                }
            }
            
            public double iHighPrice {
                get {
                    try {
                        return ((double)(this[this.tableInventory.iHighPriceColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInventory.iHighPriceColumn] = value;
                }
            }
            
            public double iExpSaleRate {
                get {
                    try {
                        return ((double)(this[this.tableInventory.iExpSaleRateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInventory.iExpSaleRateColumn] = value;
                }
            }
            
            public string cPriceGroup {
                get {
                    try {
                        return ((string)(this[this.tableInventory.cPriceGroupColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInventory.cPriceGroupColumn] = value;
                }
            }
            
            public string cOfferGrade {
                get {
                    try {
                        return ((string)(this[this.tableInventory.cOfferGradeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInventory.cOfferGradeColumn] = value;
                }
            }
            
            public double iOfferRate {
                get {
                    try {
                        return ((double)(this[this.tableInventory.iOfferRateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInventory.iOfferRateColumn] = value;
                }
            }
            
            public string cMonth {
                get {
                    try {
                        return ((string)(this[this.tableInventory.cMonthColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInventory.cMonthColumn] = value;
                }
            }
            
            public short iAdvanceDate {
                get {
                    try {
                        return ((short)(this[this.tableInventory.iAdvanceDateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInventory.iAdvanceDateColumn] = value;
                }
            }
            
            public string cCurrencyName {
                get {
                    try {
                        return ((string)(this[this.tableInventory.cCurrencyNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInventory.cCurrencyNameColumn] = value;
                }
            }
            
            public string cProduceAddress {
                get {
                    try {
                        return ((string)(this[this.tableInventory.cProduceAddressColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInventory.cProduceAddressColumn] = value;
                }
            }
            
            public string cProduceNation {
                get {
                    try {
                        return ((string)(this[this.tableInventory.cProduceNationColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInventory.cProduceNationColumn] = value;
                }
            }
            
            public string cRegisterNo {
                get {
                    try {
                        return ((string)(this[this.tableInventory.cRegisterNoColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInventory.cRegisterNoColumn] = value;
                }
            }
            
            public string cEnterNo {
                get {
                    try {
                        return ((string)(this[this.tableInventory.cEnterNoColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInventory.cEnterNoColumn] = value;
                }
            }
            
            public string cPackingType {
                get {
                    try {
                        return ((string)(this[this.tableInventory.cPackingTypeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInventory.cPackingTypeColumn] = value;
                }
            }
            
            public string cEnglishName {
                get {
                    try {
                        return ((string)(this[this.tableInventory.cEnglishNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInventory.cEnglishNameColumn] = value;
                }
            }
            
            public bool bPropertyCheck {
                get {
                    try {
                        return ((bool)(this[this.tableInventory.bPropertyCheckColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInventory.bPropertyCheckColumn] = value;
                }
            }
            
            public string cPreparationType {
                get {
                    try {
                        return ((string)(this[this.tableInventory.cPreparationTypeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInventory.cPreparationTypeColumn] = value;
                }
            }
            
            public string cCommodity {
                get {
                    try {
                        return ((string)(this[this.tableInventory.cCommodityColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInventory.cCommodityColumn] = value;
                }
            }
            
            public byte iRecipeBatch {
                get {
                    try {
                        return ((byte)(this[this.tableInventory.iRecipeBatchColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInventory.iRecipeBatchColumn] = value;
                }
            }
            
            public string cNotPatentName {
                get {
                    try {
                        return ((string)(this[this.tableInventory.cNotPatentNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInventory.cNotPatentNameColumn] = value;
                }
            }
            
            public byte[] pubufts {
                get {
                    try {
                        return ((byte[])(this[this.tableInventory.pubuftsColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInventory.pubuftsColumn] = value;
                }
            }
            
            public bool bPromotSales {
                get {
                    try {
                        return ((bool)(this[this.tableInventory.bPromotSalesColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInventory.bPromotSalesColumn] = value;
                }
            }
            
            public short iPlanPolicy {
                get {
                    try {
                        return ((short)(this[this.tableInventory.iPlanPolicyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInventory.iPlanPolicyColumn] = value;
                }
            }
            
            public short iROPMethod {
                get {
                    try {
                        return ((short)(this[this.tableInventory.iROPMethodColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInventory.iROPMethodColumn] = value;
                }
            }
            
            public short iBatchRule {
                get {
                    try {
                        return ((short)(this[this.tableInventory.iBatchRuleColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInventory.iBatchRuleColumn] = value;
                }
            }
            
            public double fBatchIncrement {
                get {
                    try {
                        return ((double)(this[this.tableInventory.fBatchIncrementColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInventory.fBatchIncrementColumn] = value;
                }
            }
            
            public int iAssureProvideDays {
                get {
                    try {
                        return ((int)(this[this.tableInventory.iAssureProvideDaysColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInventory.iAssureProvideDaysColumn] = value;
                }
            }
            
            public short iTestStyle {
                get {
                    try {
                        return ((short)(this[this.tableInventory.iTestStyleColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInventory.iTestStyleColumn] = value;
                }
            }
            
            public short iDTMethod {
                get {
                    try {
                        return ((short)(this[this.tableInventory.iDTMethodColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInventory.iDTMethodColumn] = value;
                }
            }
            
            public double fDTRate {
                get {
                    try {
                        return ((double)(this[this.tableInventory.fDTRateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInventory.fDTRateColumn] = value;
                }
            }
            
            public double fDTNum {
                get {
                    try {
                        return ((double)(this[this.tableInventory.fDTNumColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInventory.fDTNumColumn] = value;
                }
            }
            
            public string cDTUnit {
                get {
                    try {
                        return ((string)(this[this.tableInventory.cDTUnitColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInventory.cDTUnitColumn] = value;
                }
            }
            
            public short iDTStyle {
                get {
                    try {
                        return ((short)(this[this.tableInventory.iDTStyleColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInventory.iDTStyleColumn] = value;
                }
            }
            
            public int iQTMethod {
                get {
                    try {
                        return ((int)(this[this.tableInventory.iQTMethodColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInventory.iQTMethodColumn] = value;
                }
            }
            
            public System.Guid PictureGUID {
                get {
                    try {
                        return ((global::System.Guid)(this[this.tableInventory.PictureGUIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInventory.PictureGUIDColumn] = value;
                }
            }
            
            public bool bPlanInv {
                get {
                    try {
                        return ((bool)(this[this.tableInventory.bPlanInvColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInventory.bPlanInvColumn] = value;
                }
            }
            
            public bool bProxyForeign {
                get {
                    try {
                        return ((bool)(this[this.tableInventory.bProxyForeignColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInventory.bProxyForeignColumn] = value;
                }
            }
            
            public bool bATOModel {
                get {
                    try {
                        return ((bool)(this[this.tableInventory.bATOModelColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInventory.bATOModelColumn] = value;
                }
            }
            
            public bool bCheckItem {
                get {
                    try {
                        return ((bool)(this[this.tableInventory.bCheckItemColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInventory.bCheckItemColumn] = value;
                }
            }
            
            public bool bPTOModel {
                get {
                    try {
                        return ((bool)(this[this.tableInventory.bPTOModelColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInventory.bPTOModelColumn] = value;
                }
            }
            
            public bool bEquipment {
                get {
                    try {
                        return ((bool)(this[this.tableInventory.bEquipmentColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInventory.bEquipmentColumn] = value;
                }
            }
            
            public string cProductUnit {
                get {
                    try {
                        return ((string)(this[this.tableInventory.cProductUnitColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInventory.cProductUnitColumn] = value;
                }
            }
            
            public double fOrderUpLimit {
                get {
                    try {
                        return ((double)(this[this.tableInventory.fOrderUpLimitColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInventory.fOrderUpLimitColumn] = value;
                }
            }
            
            public short cMassUnit {
                get {
                    try {
                        return ((short)(this[this.tableInventory.cMassUnitColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInventory.cMassUnitColumn] = value;
                }
            }
            
            public double fRetailPrice {
                get {
                    try {
                        return ((double)(this[this.tableInventory.fRetailPriceColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInventory.fRetailPriceColumn] = value;
                }
            }
            
            public string cInvDepCode {
                get {
                    try {
                        return ((string)(this[this.tableInventory.cInvDepCodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInventory.cInvDepCodeColumn] = value;
                }
            }
            
            public int iAlterAdvance {
                get {
                    try {
                        return ((int)(this[this.tableInventory.iAlterAdvanceColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInventory.iAlterAdvanceColumn] = value;
                }
            }
            
            public double fAlterBaseNum {
                get {
                    try {
                        return ((double)(this[this.tableInventory.fAlterBaseNumColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInventory.fAlterBaseNumColumn] = value;
                }
            }
            
            public string cPlanMethod {
                get {
                    try {
                        return ((string)(this[this.tableInventory.cPlanMethodColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInventory.cPlanMethodColumn] = value;
                }
            }
            
            public bool bMPS {
                get {
                    try {
                        return ((bool)(this[this.tableInventory.bMPSColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInventory.bMPSColumn] = value;
                }
            }
            
            public bool bROP {
                get {
                    try {
                        return ((bool)(this[this.tableInventory.bROPColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInventory.bROPColumn] = value;
                }
            }
            
            public bool bRePlan {
                get {
                    try {
                        return ((bool)(this[this.tableInventory.bRePlanColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInventory.bRePlanColumn] = value;
                }
            }
            
            public string cSRPolicy {
                get {
                    try {
                        return ((string)(this[this.tableInventory.cSRPolicyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInventory.cSRPolicyColumn] = value;
                }
            }
            
            public bool bBillUnite {
                get {
                    try {
                        return ((bool)(this[this.tableInventory.bBillUniteColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInventory.bBillUniteColumn] = value;
                }
            }
            
            public int iSupplyDay {
                get {
                    try {
                        return ((int)(this[this.tableInventory.iSupplyDayColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInventory.iSupplyDayColumn] = value;
                }
            }
            
            public double fSupplyMulti {
                get {
                    try {
                        return ((double)(this[this.tableInventory.fSupplyMultiColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInventory.fSupplyMultiColumn] = value;
                }
            }
        }
    }
}
#pragma warning restore 1591

namespace SelsaRo.U8.IM.Framework.DataModle {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class Inventorys : global::System.Data.DataSet {
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class InventoryDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {

            internal global::System.Data.DataColumn fDTRateColumn {
                get {
                    return this.columnfDTRate;
                }
            }

            internal global::System.Data.DataColumn fDTNumColumn {
                get {
                    return this.columnfDTNum;
                }
            }

            internal global::System.Data.DataColumn cDTUnitColumn {
                get {
                    return this.columncDTUnit;
                }
            }

            internal global::System.Data.DataColumn iDTStyleColumn {
                get {
                    return this.columniDTStyle;
                }
            }

            internal global::System.Data.DataColumn iQTMethodColumn {
                get {
                    return this.columniQTMethod;
                }
            }

            internal global::System.Data.DataColumn PictureGUIDColumn {
                get {
                    return this.columnPictureGUID;
                }
            }

            internal global::System.Data.DataColumn bPlanInvColumn {
                get {
                    return this.columnbPlanInv;
                }
            }

            internal global::System.Data.DataColumn bProxyForeignColumn {
                get {
                    return this.columnbProxyForeign;
                }
            }

            internal global::System.Data.DataColumn bATOModelColumn {
                get {
                    return this.columnbATOModel;
                }
            }

            internal global::System.Data.DataColumn bCheckItemColumn {
                get {
                    return this.columnbCheckItem;
                }
            }

            internal global::System.Data.DataColumn bPTOModelColumn {
                get {
                    return this.columnbPTOModel;
                }
            }

            internal global::System.Data.DataColumn bEquipmentColumn {
                get {
                    return this.columnbEquipment;
                }
            }

            internal global::System.Data.DataColumn cProductUnitColumn {
                get {
                    return this.columncProductUnit;
                }
            }

            internal global::System.Data.DataColumn fOrderUpLimitColumn {
                get {
                    return this.columnfOrderUpLimit;
                }
            }

            internal global::System.Data.DataColumn cMassUnitColumn {
                get {
                    return this.columncMassUnit;
                }
            }

            internal global::System.Data.DataColumn fRetailPriceColumn {
                get {
                    return this.columnfRetailPrice;
                }
            }

            internal global::System.Data.DataColumn cInvDepCodeColumn {
                get {
                    return this.columncInvDepCode;
                }
            }

            internal global::System.Data.DataColumn iAlterAdvanceColumn {
                get {
                    return this.columniAlterAdvance;
                }
            }

            internal global::System.Data.DataColumn fAlterBaseNumColumn {
                get {
                    return this.columnfAlterBaseNum;
                }
            }

            internal global::System.Data.DataColumn cPlanMethodColumn {
                get {
                    return this.columncPlanMethod;
                }
            }

            internal global::System.Data.DataColumn bMPSColumn {
                get {
                    return this.columnbMPS;
                }
            }

            internal global::System.Data.DataColumn bROPColumn {
                get {
                    return this.columnbROP;
                }
            }

            internal global::System.Data.DataColumn bRePlanColumn {
                get {
                    return this.columnbRePlan;
                }
            }

            internal global::System.Data.DataColumn cSRPolicyColumn {
                get {
                    return this.columncSRPolicy;
                }
            }

            internal global::System.Data.DataColumn bBillUniteColumn {
                get {
                    return this.columnbBillUnite;
                }
            }

            internal global::System.Data.DataColumn iSupplyDayColumn {
                get {
                    return this.columniSupplyDay;
                }
            }

            internal global::System.Data.DataColumn fSupplyMultiColumn {
                get {
                    return this.columnfSupplyMulti;
                }
            }

            internal global::System.Data.DataColumn fMinSupplyColumn {
                get {
                    return this.columnfMinSupply;
                }
            }

            internal global::System.Data.DataColumn bCutMantissaColumn {
                get {
                    return this.columnbCutMantissa;
                }
            }

            internal global::System.Data.DataColumn cInvPersonCodeColumn {
                get {
                    return this.columncInvPersonCode;
                }
            }

            internal global::System.Data.DataColumn iInvTfIdColumn {
                get {
                    return this.columniInvTfId;
                }
            }

            internal global::System.Data.DataColumn cEngineerFigNoColumn {
                get {
                    return this.columncEngineerFigNo;
                }
            }

            internal global::System.Data.DataColumn bInTotalCostColumn {
                get {
                    return this.columnbInTotalCost;
                }
            }

            internal global::System.Data.DataColumn iSupplyTypeColumn {
                get {
                    return this.columniSupplyType;
                }
            }

            internal global::System.Data.DataColumn bConfigFree1Column {
                get {
                    return this.columnbConfigFree1;
                }
            }

            internal global::System.Data.DataColumn bConfigFree2Column {
                get {
                    return this.columnbConfigFree2;
                }
            }

            internal global::System.Data.DataColumn bConfigFree3Column {
                get {
                    return this.columnbConfigFree3;
                }
            }

            internal global::System.Data.DataColumn bConfigFree4Column {
                get {
                    return this.columnbConfigFree4;
                }
            }

            internal global::System.Data.DataColumn bConfigFree5Column {
                get {
                    return this.columnbConfigFree5;
                }
            }

            internal global::System.Data.DataColumn bConfigFree6Column {
                get {
                    return this.columnbConfigFree6;
                }
            }

            internal global::System.Data.DataColumn bConfigFree7Column {
                get {
                    return this.columnbConfigFree7;
                }
            }

            internal global::System.Data.DataColumn bConfigFree8Column {
                get {
                    return this.columnbConfigFree8;
                }
            }

            internal global::System.Data.DataColumn bConfigFree9Column {
                get {
                    return this.columnbConfigFree9;
                }
            }

            internal global::System.Data.DataColumn bConfigFree10Column {
                get {
                    return this.columnbConfigFree10;
                }
            }

            internal global::System.Data.DataColumn iDTLevelColumn {
                get {
                    return this.columniDTLevel;
                }
            }

            internal global::System.Data.DataColumn cDTAQLColumn {
                get {
                    return this.columncDTAQL;
                }
            }

            internal global::System.Data.DataColumn bPeriodDTColumn {
                get {
                    return this.columnbPeriodDT;
                }
            }

            internal global::System.Data.DataColumn cDTPeriodColumn {
                get {
                    return this.columncDTPeriod;
                }
            }

            internal global::System.Data.DataColumn iBigMonthColumn {
                get {
                    return this.columniBigMonth;
                }
            }

            internal global::System.Data.DataColumn iBigDayColumn {
                get {
                    return this.columniBigDay;
                }
            }

            internal global::System.Data.DataColumn iSmallMonthColumn {
                get {
                    return this.columniSmallMonth;
                }
            }

            internal global::System.Data.DataColumn iSmallDayColumn {
                get {
                    return this.columniSmallDay;
                }
            }

            internal global::System.Data.DataColumn bOutInvDTColumn {
                get {
                    return this.columnbOutInvDT;
                }
            }

            internal global::System.Data.DataColumn bBackInvDTColumn {
                get {
                    return this.columnbBackInvDT;
                }
            }

            internal global::System.Data.DataColumn iEndDTStyleColumn {
                get {
                    return this.columniEndDTStyle;
                }
            }

            internal global::System.Data.DataColumn bDTWarnInvColumn {
                get {
                    return this.columnbDTWarnInv;
                }
            }

            internal global::System.Data.DataColumn fBackTaxRateColumn {
                get {
                    return this.columnfBackTaxRate;
                }
            }

            internal global::System.Data.DataColumn cCIQCodeColumn {
                get {
                    return this.columncCIQCode;
                }
            }

            internal global::System.Data.DataColumn cWGroupCodeColumn {
                get {
                    return this.columncWGroupCode;
                }
            }

            internal global::System.Data.DataColumn cWUnitColumn {
                get {
                    return this.columncWUnit;
                }
            }

            internal global::System.Data.DataColumn fGrossWColumn {
                get {
                    return this.columnfGrossW;
                }
            }

            internal global::System.Data.DataColumn cVGroupCodeColumn {
                get {
                    return this.columncVGroupCode;
                }
            }

            internal global::System.Data.DataColumn cVUnitColumn {
                get {
                    return this.columncVUnit;
                }
            }

            internal global::System.Data.DataColumn fLengthColumn {
                get {
                    return this.columnfLength;
                }
            }

            internal global::System.Data.DataColumn fWidthColumn {
                get {
                    return this.columnfWidth;
                }
            }

            internal global::System.Data.DataColumn fHeightColumn {
                get {
                    return this.columnfHeight;
                }
            }

            internal global::System.Data.DataColumn iDTUCounterColumn {
                get {
                    return this.columniDTUCounter;
                }
            }

            internal global::System.Data.DataColumn iDTDCounterColumn {
                get {
                    return this.columniDTDCounter;
                }
            }

            internal global::System.Data.DataColumn iBatchCounterColumn {
                get {
                    return this.columniBatchCounter;
                }
            }

            internal global::System.Data.DataColumn cShopUnitColumn {
                get {
                    return this.columncShopUnit;
                }
            }

            internal global::System.Data.DataColumn cPurPersonCodeColumn {
                get {
                    return this.columncPurPersonCode;
                }
            }

            internal global::System.Data.DataColumn bImportMedicineColumn {
                get {
                    return this.columnbImportMedicine;
                }
            }

            internal global::System.Data.DataColumn bFirstBusiMedicineColumn {
                get {
                    return this.columnbFirstBusiMedicine;
                }
            }

            internal global::System.Data.DataColumn bForeExplandColumn {
                get {
                    return this.columnbForeExpland;
                }
            }

            internal global::System.Data.DataColumn cInvPlanCodeColumn {
                get {
                    return this.columncInvPlanCode;
                }
            }

            internal global::System.Data.DataColumn fConvertRateColumn {
                get {
                    return this.columnfConvertRate;
                }
            }

            internal global::System.Data.DataColumn dReplaceDateColumn {
                get {
                    return this.columndReplaceDate;
                }
            }

            internal global::System.Data.DataColumn bInvModelColumn {
                get {
                    return this.columnbInvModel;
                }
            }
            
            internal global::System.Data.DataColumn bKCCutMantissaColumn {
                get {
                    return this.columnbKCCutMantissa;
                }
            }
            
            public InventoryRow this[int index] {
                get {
                    return ((InventoryRow)(this.Rows[index]));
                }
            }
            
            public event InventoryRowChangeEventHandler InventoryRowChanged {
                add {
                    this.inventoryRowChanged = ((InventoryRowChangeEventHandler)(global::System.Delegate.Combine(this.inventoryRowChanged, value)));
                }
                remove {
                    this.inventoryRowChanged = ((InventoryRowChangeEventHandler)(global::System.Delegate.Remove(this.inventoryRowChanged, value)));
                }
            }
            
            public event InventoryRowChangeEventHandler InventoryRowChanging {
                add {
                    this.inventoryRowChanging = ((InventoryRowChangeEventHandler)(global::System.Delegate.Combine(this.inventoryRowChanging, value)));
                }
                remove {
                    this.inventoryRowChanging = ((InventoryRowChangeEventHandler)(global::System.Delegate.Remove(this.inventoryRowChanging, value)));
                }
            }
            
            public event InventoryRowChangeEventHandler InventoryRowDeleted {
                add {
                    this.inventoryRowDeleted = ((InventoryRowChangeEventHandler)(global::System.Delegate.Combine(this.inventoryRowDeleted, value)));
                }
                remove {
                    this.inventoryRowDeleted = ((InventoryRowChangeEventHandler)(global::System.Delegate.Remove(this.inventoryRowDeleted, value)));
                }
            }
            
            public event InventoryRowChangeEventHandler InventoryRowDeleting {
                add {
                    this.inventoryRowDeleting = ((InventoryRowChangeEventHandler)(global::System.Delegate.Combine(this.inventoryRowDeleting, value)));
                }
                remove {
                    this.inventoryRowDeleting = ((InventoryRowChangeEventHandler)(global::System.Delegate.Remove(this.inventoryRowDeleting, value)));
                }
            }
            
            public void AddInventoryRow(InventoryRow row) {
                this.Rows.Add(row);
            }
            
            public InventoryRow AddInventoryRow(string cInvCode, string cInvAddCode, string cInvName, string cInvStd, string cInvCCode, string cVenCode, string cReplaceItem, string cPosition, bool bSale, bool bPurchase, bool bSelf, bool bComsume, bool bProducing, bool bService, bool bAccessary, double iTaxRate, double iInvWeight, double iVolume, double iInvRCost, double iInvSPrice, double iInvSCost, double iInvLSCost, double iInvNCost, double iInvAdvance, double iInvBatch, double iSafeNum, double iTopSum, double iLowSum, double iOverStock, string cInvABC, bool bInvQuality, bool bInvBatch, bool bInvEntrust, bool bInvOverStock, System.DateTime dSDate, System.DateTime dEDate, bool bFree1, bool bFree2, string cInvDefine1, string cInvDefine2, string cInvDefine3, int I_id, bool bInvType, double iInvMPCost, string cQuality, double iInvSaleCost, double iInvSCost1, double iInvSCost2, double iInvSCost3, bool bFree3, bool bFree4, bool bFree5, bool bFree6, bool bFree7, bool bFree8, bool bFree9, bool bFree10, string cCreatePerson, string cModifyPerson, System.DateTime dModifyDate, double fSubscribePoint, double fVagQuantity, string cValueType, bool bFixExch, double fOutExcess, double fInExcess, short iMassDate, short iWarnDays, double fExpensesExch, bool bTrack, bool bSerial, bool bBarCode, int iId, string cBarCode, string cInvDefine4, string cInvDefine5, string cInvDefine6, string cInvDefine7, string cInvDefine8, string cInvDefine9, string cInvDefine10, int cInvDefine11, int cInvDefine12, double cInvDefine13, double cInvDefine14, System.DateTime cInvDefine15, System.DateTime cInvDefine16, byte iGroupType, string cGroupCode, string cComUnitCode, string cAssComUnitCode, string cSAComUnitCode, string cPUComUnitCode, string cSTComUnitCode, string cCAComUnitCode, string cFrequency, short iFrequency, short iDays, System.DateTime dLastDate, double iWastage, bool bSolitude, string cEnterprise, string cAddress, string cFile, string cLabel, string cCheckOut, string cLicence, bool bSpecialties, string cDefWareHouse, double iHighPrice, double iExpSaleRate, string cPriceGroup, string cOfferGrade, double iOfferRate, string cMonth, short iAdvanceDate, string cCurrencyName, string cProduceAddress, string cProduceNation, string cRegisterNo, string cEnterNo, string cPackingType, string cEnglishName, bool bPropertyCheck, string cPreparationType, string cCommodity, byte iRecipeBatch, string cNotPatentName, byte[] pubufts, bool bPromotSales, short iPlanPolicy, short iROPMethod, short iBatchRule, double fBatchIncrement, int iAssureProvideDays, short iTestStyle, short iDTMethod, double fDTRate, double fDTNum, string cDTUnit, short iDTStyle, int iQTMethod, System.Guid PictureGUID, bool bPlanInv, bool bProxyForeign, bool bATOModel, bool bCheckItem, bool bPTOModel, bool bEquipment, string cProductUnit, double fOrderUpLimit, short cMassUnit, double fRetailPrice, string cInvDepCode, int iAlterAdvance, double fAlterBaseNum, string cPlanMethod, bool bMPS, bool bROP, bool bRePlan, string cSRPolicy, bool bBillUnite, int iSupplyDay, double fSupplyMulti, double fMinSupply, bool bCutMantissa, string cInvPersonCode, int iInvTfId, string cEngineerFigNo, bool bInTotalCost, short iSupplyType, bool bConfigFree1, bool bConfigFree2, bool bConfigFree3, bool bConfigFree4, bool bConfigFree5, bool bConfigFree6, bool bConfigFree7, bool bConfigFree8, bool bConfigFree9, bool bConfigFree10, short iDTLevel, string cDTAQL, bool bPeriodDT, string cDTPeriod, int iBigMonth, int iBigDay, int iSmallMonth, int iSmallDay, bool bOutInvDT, bool bBackInvDT, short iEndDTStyle, bool bDTWarnInv, double fBackTaxRate, string cCIQCode, string cWGroupCode, string cWUnit, double fGrossW, string cVGroupCode, string cVUnit, double fLength, double fWidth, double fHeight, int iDTUCounter, int iDTDCounter, int iBatchCounter, string cShopUnit, string cPurPersonCode, bool bImportMedicine, bool bFirstBusiMedicine, bool bForeExpland, string cInvPlanCode, double fConvertRate, System.DateTime dReplaceDate, bool bInvModel, bool bKCCutMantissa) {
                InventoryRow rowInventoryRow = ((InventoryRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        cInvCode,
                        cInvAddCode,
                        cInvName,
                        cInvStd,
                        cInvCCode,
                        cVenCode,
                        cReplaceItem,
                        cPosition,
                        bSale,
                        bPurchase,
                        bSelf,
                        bComsume,
                        bProducing,
                        bService,
                        bAccessary,
                        iTaxRate,
                        iInvWeight,
                        iVolume,
                        iInvRCost,
                        iInvSPrice,
                        iInvSCost,
                        iInvLSCost,
                        iInvNCost,
                        iInvAdvance,
                        iInvBatch,
                        iSafeNum,
                        iTopSum,
                        iLowSum,
                        iOverStock,
                        cInvABC,
                        bInvQuality,
                        bInvBatch,
                        bInvEntrust,
                        bInvOverStock,
                        dSDate,
                        dEDate,
                        bFree1,
                        bFree2,
                        cInvDefine1,
                        cInvDefine2,
                        cInvDefine3,
                        I_id,
                        bInvType,
                        iInvMPCost,
                        cQuality,
                        iInvSaleCost,
                        iInvSCost1,
                        iInvSCost2,
                        iInvSCost3,
                        bFree3,
                        bFree4,
                        bFree5,
                        bFree6,
                        bFree7,
                        bFree8,
                        bFree9,
                        bFree10,
                        cCreatePerson,
                        cModifyPerson,
                        dModifyDate,
                        fSubscribePoint,
                        fVagQuantity,
                        cValueType,
                        bFixExch,
                        fOutExcess,
                        fInExcess,
                        iMassDate,
                        iWarnDays,
                        fExpensesExch,
                        bTrack,
                        bSerial,
                        bBarCode,
                        iId,
                        cBarCode,
                        cInvDefine4,
                        cInvDefine5,
                        cInvDefine6,
                        cInvDefine7,
                        cInvDefine8,
                        cInvDefine9,
                        cInvDefine10,
                        cInvDefine11,
                        cInvDefine12,
                        cInvDefine13,
                        cInvDefine14,
                        cInvDefine15,
                        cInvDefine16,
                        iGroupType,
                        cGroupCode,
                        cComUnitCode,
                        cAssComUnitCode,
                        cSAComUnitCode,
                        cPUComUnitCode,
                        cSTComUnitCode,
                        cCAComUnitCode,
                        cFrequency,
                        iFrequency,
                        iDays,
                        dLastDate,
                        iWastage,
                        bSolitude,
                        cEnterprise,
                        cAddress,
                        cFile,
                        cLabel,
                        cCheckOut,
                        cLicence,
                        bSpecialties,
                        cDefWareHouse,
                        iHighPrice,
                        iExpSaleRate,
                        cPriceGroup,
                        cOfferGrade,
                        iOfferRate,
                        cMonth,
                        iAdvanceDate,
                        cCurrencyName,
                        cProduceAddress,
                        cProduceNation,
                        cRegisterNo,
                        cEnterNo,
                        cPackingType,
                        cEnglishName,
                        bPropertyCheck,
                        cPreparationType,
                        cCommodity,
                        iRecipeBatch,
                        cNotPatentName,
                        pubufts,
                        bPromotSales,
                        iPlanPolicy,
                        iROPMethod,
                        iBatchRule,
                        fBatchIncrement,
                        iAssureProvideDays,
                        iTestStyle,
                        iDTMethod,
                        fDTRate,
                        fDTNum,
                        cDTUnit,
                        iDTStyle,
                        iQTMethod,
                        PictureGUID,
                        bPlanInv,
                        bProxyForeign,
                        bATOModel,
                        bCheckItem,
                        bPTOModel,
                        bEquipment,
                        cProductUnit,
                        fOrderUpLimit,
                        cMassUnit,
                        fRetailPrice,
                        cInvDepCode,
                        iAlterAdvance,
                        fAlterBaseNum,
                        cPlanMethod,
                        bMPS,
                        bROP,
                        bRePlan,
                        cSRPolicy,
                        bBillUnite,
                        iSupplyDay,
                        fSupplyMulti,
                        fMinSupply,
                        bCutMantissa,
                        cInvPersonCode,
                        iInvTfId,
                        cEngineerFigNo,
                        bInTotalCost,
                        iSupplyType,
                        bConfigFree1,
                        bConfigFree2,
                        bConfigFree3,
                        bConfigFree4,
                        bConfigFree5,
                        bConfigFree6,
                        bConfigFree7,
                        bConfigFree8,
                        bConfigFree9,
                        bConfigFree10,
                        iDTLevel,
                        cDTAQL,
                        bPeriodDT,
                        cDTPeriod,
                        iBigMonth,
                        iBigDay,
                        iSmallMonth,
                        iSmallDay,
                        bOutInvDT,
                        bBackInvDT,
                        iEndDTStyle,
                        bDTWarnInv,
                        fBackTaxRate,
                        cCIQCode,
                        cWGroupCode,
                        cWUnit,
                        fGrossW,
                        cVGroupCode,
                        cVUnit,
                        fLength,
                        fWidth,
                        fHeight,
                        iDTUCounter,
                        iDTDCounter,
                        iBatchCounter,
                        cShopUnit,
                        cPurPersonCode,
                        bImportMedicine,
                        bFirstBusiMedicine,
                        bForeExpland,
                        cInvPlanCode,
                        fConvertRate,
                        dReplaceDate,
                        bInvModel,
                        bKCCutMantissa};
                rowInventoryRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowInventoryRow);
                return rowInventoryRow;
            }
            
            public System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            public override global::System.Data.DataTable Clone() {
                InventoryDataTable cln = ((InventoryDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            protected override global::System.Data.DataTable CreateInstance() {
                return new InventoryDataTable();
            }
        }
    }
}

#pragma warning restore 1591

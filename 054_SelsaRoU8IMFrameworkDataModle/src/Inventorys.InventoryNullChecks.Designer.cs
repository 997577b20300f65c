namespace SelsaRo.U8.IM.Framework.DataModle {
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class Inventorys : global::System.Data.DataSet {
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class InventoryRow : global::System.Data.DataRow {
            
            [global::System.Diagnostics.DebuggerStepThrough()]
            public void SetbFree7Null() {
                this[this.tableInventory.bFree7Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerStepThrough()]
            public bool IsbFree8Null() {
                return this.IsNull(this.tableInventory.bFree8Column);
            }
            
            [global::System.Diagnostics.DebuggerStepThrough()]
            public void SetbFree8Null() {
                this[this.tableInventory.bFree8Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerStepThrough()]
            public bool IsbFree9Null() {
                return this.IsNull(this.tableInventory.bFree9Column);
            }
            
            [global::System.Diagnostics.DebuggerStepThrough()]
            public void SetbFree9Null() {
                this[this.tableInventory.bFree9Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerStepThrough()]
            public bool IsbFree10Null() {
                return this.IsNull(this.tableInventory.bFree10Column);
            }
            
            [global::System.Diagnostics.DebuggerStepThrough()]
            public void SetbFree10Null() {
                this[this.tableInventory.bFree10Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerStepThrough()]
            public bool IscCreatePersonNull() {
                return this.IsNull(this.tableInventory.cCreatePersonColumn);
            }
            
            [global::System.Diagnostics.DebuggerStepThrough()]
            public void SetcCreatePersonNull() {
                this[this.tableInventory.cCreatePersonColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerStepThrough()]
            public bool IscModifyPersonNull() {
                return this.IsNull(this.tableInventory.cModifyPersonColumn);
            }
            
            [global::System.Diagnostics.DebuggerStepThrough()]
            public void SetcModifyPersonNull() {
                this[this.tableInventory.cModifyPersonColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerStepThrough()]
            public bool IsdModifyDateNull() {
                return this.IsNull(this.tableInventory.dModifyDateColumn);
            }
            
            [global::System.Diagnostics.DebuggerStepThrough()]
            public void SetdModifyDateNull() {
                this[this.tableInventory.dModifyDateColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerStepThrough()]
            public bool IsfSubscribePointNull() {
                return this.IsNull(this.tableInventory.fSubscribePointColumn);
            }
            
            [global::System.Diagnostics.DebuggerStepThrough()]
            public void SetfSubscribePointNull() {
                this[this.tableInventory.fSubscribePointColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerStepThrough()]
            public bool IsfVagQuantityNull() {
                return this.IsNull(this.tableInventory.fVagQuantityColumn);
            }
            
            [global::System.Diagnostics.DebuggerStepThrough()]
            public void SetfVagQuantityNull() {
                this[this.tableInventory.fVagQuantityColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerStepThrough()]
            public bool IscValueTypeNull() {
                return this.IsNull(this.tableInventory.cValueTypeColumn);
            }
            
            [global::System.Diagnostics.DebuggerStepThrough()]
            public void SetcValueTypeNull() {
                this[this.tableInventory.cValueTypeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerStepThrough()]
            public bool IsbFixExchNull() {
                return this.IsNull(this.tableInventory.bFixExchColumn);
            }
            
            [global::System.Diagnostics.DebuggerStepThrough()]
            public void SetbFixExchNull() {
                this[this.tableInventory.bFixExchColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerStepThrough()]
            public bool IsfOutExcessNull() {
                return this.IsNull(this.tableInventory.fOutExcessColumn);
            }
            
            [global::System.Diagnostics.DebuggerStepThrough()]
            public void SetfOutExcessNull() {
                this[this.tableInventory.fOutExcessColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerStepThrough()]
            public bool IsfInExcessNull() {
                return this.IsNull(this.tableInventory.fInExcessColumn);
            }
            
            [global::System.Diagnostics.DebuggerStepThrough()]
            public void SetfInExcessNull() {
                this[this.tableInventory.fInExcessColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerStepThrough()]
            public bool IsiMassDateNull() {
                return this.IsNull(this.tableInventory.iMassDateColumn);
            }
            
            [global::System.Diagnostics.DebuggerStepThrough()]
            public void SetiMassDateNull() {
                this[this.tableInventory.iMassDateColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerStepThrough()]
            public bool IsiWarnDaysNull() {
                return this.IsNull(this.tableInventory.iWarnDaysColumn);
            }
            
            [global::System.Diagnostics.DebuggerStepThrough()]
            public void SetiWarnDaysNull() {
                this[this.tableInventory.iWarnDaysColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerStepThrough()]
            public bool IsfExpensesExchNull() {
                return this.IsNull(this.tableInventory.fExpensesExchColumn);
            }
            
            [global::System.Diagnostics.DebuggerStepThrough()]
            public void SetfExpensesExchNull() {
                this[this.tableInventory.fExpensesExchColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerStepThrough()]
            public bool IsbTrackNull() {
                return this.IsNull(this.tableInventory.bTrackColumn);
            }
            
            [global::System.Diagnostics.DebuggerStepThrough()]
            public void SetbTrackNull() {
                this[this.tableInventory.bTrackColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerStepThrough()]
            public bool IsbSerialNull() {
                return this.IsNull(this.tableInventory.bSerialColumn);
            }
            
            [global::System.Diagnostics.DebuggerStepThrough()]
            public void SetbSerialNull() {
                this[this.tableInventory.bSerialColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerStepThrough()]
            public bool IsbBarCodeNull() {
                return this.IsNull(this.tableInventory.bBarCodeColumn);
            }
            
            [global::System.Diagnostics.DebuggerStepThrough()]
            public void SetbBarCodeNull() {
                this[this.tableInventory.bBarCodeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerStepThrough()]
            public bool IsiIdNull() {
                return this.IsNull(this.tableInventory.iIdColumn);
            }
            
            [global::System.Diagnostics.DebuggerStepThrough()]
            public void SetiIdNull() {
                this[this.tableInventory.iIdColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerStepThrough()]
            public bool IscBarCodeNull() {
                return this.IsNull(this.tableInventory.cBarCodeColumn);
            }
            
            [global::System.Diagnostics.DebuggerStepThrough()]
            public void SetcBarCodeNull() {
                this[this.tableInventory.cBarCodeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerStepThrough()]
            public bool IscInvDefine4Null() {
                return this.IsNull(this.tableInventory.cInvDefine4Column);
            }
            
            [global::System.Diagnostics.DebuggerStepThrough()]
            public void SetcInvDefine4Null() {
                this[this.tableInventory.cInvDefine4Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerStepThrough()]
            public bool IscInvDefine5Null() {
                return this.IsNull(this.tableInventory.cInvDefine5Column);
            }
            
            [global::System.Diagnostics.DebuggerStepThrough()]
            public void SetcInvDefine5Null() {
                this[this.tableInventory.cInvDefine5Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerStepThrough()]
            public bool IscInvDefine6Null() {
                return this.IsNull(this.tableInventory.cInvDefine6Column);
            }
            
            [global::System.Diagnostics.DebuggerStepThrough()]
            public void SetcInvDefine6Null() {
                this[this.tableInventory.cInvDefine6Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerStepThrough()]
            public bool IscInvDefine7Null() {
                return this.IsNull(this.tableInventory.cInvDefine7Column);
            }
            
            [global::System.Diagnostics.DebuggerStepThrough()]
            public void SetcInvDefine7Null() {
                this[this.tableInventory.cInvDefine7Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerStepThrough()]
            public bool IscInvDefine8Null() {
                return this.IsNull(this.tableInventory.cInvDefine8Column);
            }
            
            [global::System.Diagnostics.DebuggerStepThrough()]
            public void SetcInvDefine8Null() {
                this[this.tableInventory.cInvDefine8Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerStepThrough()]
            public bool IscInvDefine9Null() {
                return this.IsNull(this.tableInventory.cInvDefine9Column);
            }
            
            [global::System.Diagnostics.DebuggerStepThrough()]
            public void SetcInvDefine9Null() {
                this[this.tableInventory.cInvDefine9Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerStepThrough()]
            public bool IscInvDefine10Null() {
                return this.IsNull(this.tableInventory.cInvDefine10Column);
            }
            
            [global::System.Diagnostics.DebuggerStepThrough()]
            public void SetcInvDefine10Null() {
                this[this.tableInventory.cInvDefine10Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerStepThrough()]
            public bool IscInvDefine11Null() {
                return this.IsNull(this.tableInventory.cInvDefine11Column);
            }
            
            [global::System.Diagnostics.DebuggerStepThrough()]
            public void SetcInvDefine11Null() {
                this[this.tableInventory.cInvDefine11Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerStepThrough()]
            public bool IscInvDefine12Null() {
                return this.IsNull(this.tableInventory.cInvDefine12Column);
            }
            
            [global::System.Diagnostics.DebuggerStepThrough()]
            public void SetcInvDefine12Null() {
                this[this.tableInventory.cInvDefine12Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerStepThrough()]
            public bool IscInvDefine13Null() {
                return this.IsNull(this.tableInventory.cInvDefine13Column);
            }
            
            [global::System.Diagnostics.DebuggerStepThrough()]
            public void SetcInvDefine13Null() {
                this[this.tableInventory.cInvDefine13Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerStepThrough()]
            public bool IscInvDefine14Null() {
                return this.IsNull(this.tableInventory.cInvDefine14Column);
            }
            
            [global::System.Diagnostics.DebuggerStepThrough()]
            public void SetcInvDefine14Null() {
                this[this.tableInventory.cInvDefine14Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerStepThrough()]
            public bool IscInvDefine15Null() {
                return this.IsNull(this.tableInventory.cInvDefine15Column);
            }
            
            [global::System.Diagnostics.DebuggerStepThrough()]
            public void SetcInvDefine15Null() {
                this[this.tableInventory.cInvDefine15Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerStepThrough()]
            public bool IscInvDefine16Null() {
                return this.IsNull(this.tableInventory.cInvDefine16Column);
            }
            
            [global::System.Diagnostics.DebuggerStepThrough()]
            public void SetcInvDefine16Null() {
                this[this.tableInventory.cInvDefine16Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerStepThrough()]
            public bool IsiGroupTypeNull() {
                return this.IsNull(this.tableInventory.iGroupTypeColumn);
            }
            
            [global::System.Diagnostics.DebuggerStepThrough()]
            public void SetiGroupTypeNull() {
                this[this.tableInventory.iGroupTypeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerStepThrough()]
            public bool IscGroupCodeNull() {
                return this.IsNull(this.tableInventory.cGroupCodeColumn);
            }
            
            [global::System.Diagnostics.DebuggerStepThrough()]
            public void SetcGroupCodeNull() {
                this[this.tableInventory.cGroupCodeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerStepThrough()]
            public bool IscComUnitCodeNull() {
                return this.IsNull(this.tableInventory.cComUnitCodeColumn);
            }
            
            [global::System.Diagnostics.DebuggerStepThrough()]
            public void SetcComUnitCodeNull() {
                this[this.tableInventory.cComUnitCodeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerStepThrough()]
            public bool IscAssComUnitCodeNull() {
                return this.IsNull(this.tableInventory.cAssComUnitCodeColumn);
            }
            
            [global::System.Diagnostics.DebuggerStepThrough()]
            public void SetcAssComUnitCodeNull() {
                this[this.tableInventory.cAssComUnitCodeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerStepThrough()]
            public bool IscSAComUnitCodeNull() {
                return this.IsNull(this.tableInventory.cSAComUnitCodeColumn);
            }
            
            [global::System.Diagnostics.DebuggerStepThrough()]
            public void SetcSAComUnitCodeNull() {
                this[this.tableInventory.cSAComUnitCodeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerStepThrough()]
            public bool IscPUComUnitCodeNull() {
                return this.IsNull(this.tableInventory.cPUComUnitCodeColumn);
            }
            
            [global::System.Diagnostics.DebuggerStepThrough()]
            public void SetcPUComUnitCodeNull() {
                this[this.tableInventory.cPUComUnitCodeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerStepThrough()]
            public bool IscSTComUnitCodeNull() {
                return this.IsNull(this.tableInventory.cSTComUnitCodeColumn);
            }
            
            [global::System.Diagnostics.DebuggerStepThrough()]
            public void SetcSTComUnitCodeNull() {
                this[this.tableInventory.cSTComUnitCodeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerStepThrough()]
            public bool IscCAComUnitCodeNull() {
                return this.IsNull(this.tableInventory.cCAComUnitCodeColumn);
            }
            
            [global::System.Diagnostics.DebuggerStepThrough()]
            public void SetcCAComUnitCodeNull() {
                this[this.tableInventory.cCAComUnitCodeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerStepThrough()]
            public bool IscFrequencyNull() {
                return this.IsNull(this.tableInventory.cFrequencyColumn);
            }
            
            [global::System.Diagnostics.DebuggerStepThrough()]
            public void SetcFrequencyNull() {
                this[this.tableInventory.cFrequencyColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerStepThrough()]
            public bool IsiFrequencyNull() {
                return this.IsNull(this.tableInventory.iFrequencyColumn);
            }
            
            [global::System.Diagnostics.DebuggerStepThrough()]
            public void SetiFrequencyNull() {
                this[this.tableInventory.iFrequencyColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerStepThrough()]
            public bool IsiDaysNull() {
                return this.IsNull(this.tableInventory.iDaysColumn);
            }
            
            [global::System.Diagnostics.DebuggerStepThrough()]
            public void SetiDaysNull() {
                this[this.tableInventory.iDaysColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerStepThrough()]
            public bool IsdLastDateNull() {
                return this.IsNull(this.tableInventory.dLastDateColumn);
            }
            
            [global::System.Diagnostics.DebuggerStepThrough()]
            public void SetdLastDateNull() {
                this[this.tableInventory.dLastDateColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerStepThrough()]
            public bool IsiWastageNull() {
                return this.IsNull(this.tableInventory.iWastageColumn);
            }
            
            [global::System.Diagnostics.DebuggerStepThrough()]
            public void SetiWastageNull() {
                this[this.tableInventory.iWastageColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerStepThrough()]
            public bool IsbSolitudeNull() {
                return this.IsNull(this.tableInventory.bSolitudeColumn);
            }
            
            [global::System.Diagnostics.DebuggerStepThrough()]
            public void SetbSolitudeNull() {
                this[this.tableInventory.bSolitudeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerStepThrough()]
            public bool IscEnterpriseNull() {
                return this.IsNull(this.tableInventory.cEnterpriseColumn);
            }
            
            [global::System.Diagnostics.DebuggerStepThrough()]
            public void SetcEnterpriseNull() {
                this[this.tableInventory.cEnterpriseColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerStepThrough()]
            public bool IscAddressNull() {
                return this.IsNull(this.tableInventory.cAddressColumn);
            }
            
            [global::System.Diagnostics.DebuggerStepThrough()]
            public void SetcAddressNull() {
                this[this.tableInventory.cAddressColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerStepThrough()]
            public bool IscFileNull() {
                return this.IsNull(this.tableInventory.cFileColumn);
            }
            
            [global::System.Diagnostics.DebuggerStepThrough()]
            public void SetcFileNull() {
                this[this.tableInventory.cFileColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerStepThrough()]
            public bool IscLabelNull() {
                return this.IsNull(this.tableInventory.cLabelColumn);
            }
            
            [global::System.Diagnostics.DebuggerStepThrough()]
            public void SetcLabelNull() {
                this[this.tableInventory.cLabelColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerStepThrough()]
            public bool IscCheckOutNull() {
                return this.IsNull(this.tableInventory.cCheckOutColumn);
            }
            
            [global::System.Diagnostics.DebuggerStepThrough()]
            public void SetcCheckOutNull() {
                this[this.tableInventory.cCheckOutColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerStepThrough()]
            public bool IscLicenceNull() {
                return this.IsNull(this.tableInventory.cLicenceColumn);
            }
            
            [global::System.Diagnostics.DebuggerStepThrough()]
            public void SetcLicenceNull() {
                this[this.tableInventory.cLicenceColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerStepThrough()]
            public bool IsbSpecialtiesNull() {
                return this.IsNull(this.tableInventory.bSpecialtiesColumn);
            }
            
            [global::System.Diagnostics.DebuggerStepThrough()]
            public void SetbSpecialtiesNull() {
                this[this.tableInventory.bSpecialtiesColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerStepThrough()]
            public bool IscDefWareHouseNull() {
                return this.IsNull(this.tableInventory.cDefWareHouseColumn);
            }
            
            [global::System.Diagnostics.DebuggerStepThrough()]
            public void SetcDefWareHouseNull() {
                this[this.tableInventory.cDefWareHouseColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerStepThrough()]
            public bool IsiHighPriceNull() {
                return this.IsNull(this.tableInventory.iHighPriceColumn);
            }
            
            [global::System.Diagnostics.DebuggerStepThrough()]
            public void SetiHighPriceNull() {
                this[this.tableInventory.iHighPriceColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerStepThrough()]
            public bool IsiExpSaleRateNull() {
                return this.IsNull(this.tableInventory.iExpSaleRateColumn);
            }
            
            [global::System.Diagnostics.DebuggerStepThrough()]
            public void SetiExpSaleRateNull() {
                this[this.tableInventory.iExpSaleRateColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerStepThrough()]
            public bool IscPriceGroupNull() {
                return this.IsNull(this.tableInventory.cPriceGroupColumn);
            }
            
            [global::System.Diagnostics.DebuggerStepThrough()]
            public void SetcPriceGroupNull() {
                this[this.tableInventory.cPriceGroupColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerStepThrough()]
            public bool IscOfferGradeNull() {
                return this.IsNull(this.tableInventory.cOfferGradeColumn);
            }
            
            [global::System.Diagnostics.DebuggerStepThrough()]
            public void SetcOfferGradeNull() {
                this[this.tableInventory.cOfferGradeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerStepThrough()]
            public bool IsiOfferRateNull() {
                return this.IsNull(this.tableInventory.iOfferRateColumn);
            }
            
            [global::System.Diagnostics.DebuggerStepThrough()]
            public void SetiOfferRateNull() {
                this[this.tableInventory.iOfferRateColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerStepThrough()]
            public bool IscMonthNull() {
                return this.IsNull(this.tableInventory.cMonthColumn);
            }
            
            [global::System.Diagnostics.DebuggerStepThrough()]
            public void SetcMonthNull() {
                this[this.tableInventory.cMonthColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerStepThrough()]
            public bool IsiAdvanceDateNull() {
                return this.IsNull(this.tableInventory.iAdvanceDateColumn);
            }
            
            [global::System.Diagnostics.DebuggerStepThrough()]
            public void SetiAdvanceDateNull() {
                this[this.tableInventory.iAdvanceDateColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerStepThrough()]
            public bool IscCurrencyNameNull() {
                return this.IsNull(this.tableInventory.cCurrencyNameColumn);
            }
            
            [global::System.Diagnostics.DebuggerStepThrough()]
            public void SetcCurrencyNameNull() {
                this[this.tableInventory.cCurrencyNameColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerStepThrough()]
            public bool IscProduceAddressNull() {
                return this.IsNull(this.tableInventory.cProduceAddressColumn);
            }
            
            [global::System.Diagnostics.DebuggerStepThrough()]
            public void SetcProduceAddressNull() {
                this[this.tableInventory.cProduceAddressColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerStepThrough()]
            public bool IscProduceNationNull() {
                return this.IsNull(this.tableInventory.cProduceNationColumn);
            }
            
            [global::System.Diagnostics.DebuggerStepThrough()]
            public void SetcProduceNationNull() {
                this[this.tableInventory.cProduceNationColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerStepThrough()]
            public bool IscRegisterNoNull() {
                return this.IsNull(this.tableInventory.cRegisterNoColumn);
            }
            
            [global::System.Diagnostics.DebuggerStepThrough()]
            public void SetcRegisterNoNull() {
                this[this.tableInventory.cRegisterNoColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerStepThrough()]
            public bool IscEnterNoNull() {
                return this.IsNull(this.tableInventory.cEnterNoColumn);
            }
            
            [global::System.Diagnostics.DebuggerStepThrough()]
            public void SetcEnterNoNull() {
                this[this.tableInventory.cEnterNoColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerStepThrough()]
            public bool IscPackingTypeNull() {
                return this.IsNull(this.tableInventory.cPackingTypeColumn);
            }
            
            [global::System.Diagnostics.DebuggerStepThrough()]
            public void SetcPackingTypeNull() {
                this[this.tableInventory.cPackingTypeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerStepThrough()]
            public bool IscEnglishNameNull() {
                return this.IsNull(this.tableInventory.cEnglishNameColumn);
            }
            
            [global::System.Diagnostics.DebuggerStepThrough()]
            public void SetcEnglishNameNull() {
                this[this.tableInventory.cEnglishNameColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerStepThrough()]
            public bool IsbPropertyCheckNull() {
                return this.IsNull(this.tableInventory.bPropertyCheckColumn);
            }
            
            [global::System.Diagnostics.DebuggerStepThrough()]
            public void SetbPropertyCheckNull() {
                this[this.tableInventory.bPropertyCheckColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerStepThrough()]
            public bool IscPreparationTypeNull() {
                return this.IsNull(this.tableInventory.cPreparationTypeColumn);
            }
            
            [global::System.Diagnostics.DebuggerStepThrough()]
            public void SetcPreparationTypeNull() {
                this[this.tableInventory.cPreparationTypeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerStepThrough()]
            public bool IscCommodityNull() {
                return this.IsNull(this.tableInventory.cCommodityColumn);
            }
            
            [global::System.Diagnostics.DebuggerStepThrough()]
            public void SetcCommodityNull() {
                this[this.tableInventory.cCommodityColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerStepThrough()]
            public bool IsiRecipeBatchNull() {
                return this.IsNull(this.tableInventory.iRecipeBatchColumn);
            }
            
            [global::System.Diagnostics.DebuggerStepThrough()]
            public void SetiRecipeBatchNull() {
                this[this.tableInventory.iRecipeBatchColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerStepThrough()]
            public bool IscNotPatentNameNull() {
                return this.IsNull(this.tableInventory.cNotPatentNameColumn);
            }
            
            [global::System.Diagnostics.DebuggerStepThrough()]
            public void SetcNotPatentNameNull() {
                this[this.tableInventory.cNotPatentNameColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerStepThrough()]
            public bool IspubuftsNull() {
                return this.IsNull(this.tableInventory.pubuftsColumn);
            }
            
            [global::System.Diagnostics.DebuggerStepThrough()]
            public void SetpubuftsNull() {
                this[this.tableInventory.pubuftsColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerStepThrough()]
            public bool IsbPromotSalesNull() {
                return this.IsNull(this.tableInventory.bPromotSalesColumn);
            }
            
            [global::System.Diagnostics.DebuggerStepThrough()]
            public void SetbPromotSalesNull() {
                this[this.tableInventory.bPromotSalesColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerStepThrough()]
            public bool IsiPlanPolicyNull() {
                return this.IsNull(this.tableInventory.iPlanPolicyColumn);
            }
            
            [global::System.Diagnostics.DebuggerStepThrough()]
            public void SetiPlanPolicyNull() {
                this[this.tableInventory.iPlanPolicyColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerStepThrough()]
            public bool IsiROPMethodNull() {
                return this.IsNull(this.tableInventory.iROPMethodColumn);
            }
            
            [global::System.Diagnostics.DebuggerStepThrough()]
            public void SetiROPMethodNull() {
                this[this.tableInventory.iROPMethodColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerStepThrough()]
            public bool IsiBatchRuleNull() {
                return this.IsNull(this.tableInventory.iBatchRuleColumn);
            }
            
            [global::System.Diagnostics.DebuggerStepThrough()]
            public void SetiBatchRuleNull() {
                this[this.tableInventory.iBatchRuleColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerStepThrough()]
            public bool IsfBatchIncrementNull() {
                return this.IsNull(this.tableInventory.fBatchIncrementColumn);
            }
            
            [global::System.Diagnostics.DebuggerStepThrough()]
            public void SetfBatchIncrementNull() {
                this[this.tableInventory.fBatchIncrementColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerStepThrough()]
            public bool IsiAssureProvideDaysNull() {
                return this.IsNull(this.tableInventory.iAssureProvideDaysColumn);
            }
            
            [global::System.Diagnostics.DebuggerStepThrough()]
            public void SetiAssureProvideDaysNull() {
                this[this.tableInventory.iAssureProvideDaysColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerStepThrough()]
            public bool IsiTestStyleNull() {
                return this.IsNull(this.tableInventory.iTestStyleColumn);
            }
            
            [global::System.Diagnostics.DebuggerStepThrough()]
            public void SetiTestStyleNull() {
                this[this.tableInventory.iTestStyleColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerStepThrough()]
            public bool IsiDTMethodNull() {
                return this.IsNull(this.tableInventory.iDTMethodColumn);
            }
            
            [global::System.Diagnostics.DebuggerStepThrough()]
            public void SetiDTMethodNull() {
                this[this.tableInventory.iDTMethodColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerStepThrough()]
            public bool IsfDTRateNull() {
                return this.IsNull(this.tableInventory.fDTRateColumn);
            }
            
            [global::System.Diagnostics.DebuggerStepThrough()]
            public void SetfDTRateNull() {
                this[this.tableInventory.fDTRateColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerStepThrough()]
            public bool IsfDTNumNull() {
                return this.IsNull(this.tableInventory.fDTNumColumn);
            }
            
            [global::System.Diagnostics.DebuggerStepThrough()]
            public void SetfDTNumNull() {
                this[this.tableInventory.fDTNumColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerStepThrough()]
            public bool IscDTUnitNull() {
                return this.IsNull(this.tableInventory.cDTUnitColumn);
            }
            
            [global::System.Diagnostics.DebuggerStepThrough()]
            public void SetcDTUnitNull() {
                this[this.tableInventory.cDTUnitColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerStepThrough()]
            public bool IsiDTStyleNull() {
                return this.IsNull(this.tableInventory.iDTStyleColumn);
            }
            
            [global::System.Diagnostics.DebuggerStepThrough()]
            public void SetiDTStyleNull() {
                this[this.tableInventory.iDTStyleColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerStepThrough()]
            public bool IsiQTMethodNull() {
                return this.IsNull(this.tableInventory.iQTMethodColumn);
            }
            
            [global::System.Diagnostics.DebuggerStepThrough()]
            public void SetiQTMethodNull() {
                this[this.tableInventory.iQTMethodColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerStepThrough()]
            public bool IsPictureGUIDNull() {
                return this.IsNull(this.tableInventory.PictureGUIDColumn);
            }
            
            [global::System.Diagnostics.DebuggerStepThrough()]
            public void SetPictureGUIDNull() {
                this[this.tableInventory.PictureGUIDColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerStepThrough()]
            public bool IsbPlanInvNull() {
                return this.IsNull(this.tableInventory.bPlanInvColumn);
            }
            
            [global::System.Diagnostics.DebuggerStepThrough()]
            public void SetbPlanInvNull() {
                this[this.tableInventory.bPlanInvColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerStepThrough()]
            public bool IsbProxyForeignNull() {
                return this.IsNull(this.tableInventory.bProxyForeignColumn);
            }
            
            [global::System.Diagnostics.DebuggerStepThrough()]
            public void SetbProxyForeignNull() {
                this[this.tableInventory.bProxyForeignColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerStepThrough()]
            public bool IsbATOModelNull() {
                return this.IsNull(this.tableInventory.bATOModelColumn);
            }
            
            [global::System.Diagnostics.DebuggerStepThrough()]
            public void SetbATOModelNull() {
                this[this.tableInventory.bATOModelColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerStepThrough()]
            public bool IsbCheckItemNull() {
                return this.IsNull(this.tableInventory.bCheckItemColumn);
            }
            
            [global::System.Diagnostics.DebuggerStepThrough()]
            public void SetbCheckItemNull() {
                this[this.tableInventory.bCheckItemColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerStepThrough()]
            public bool IsbPTOModelNull() {
                return this.IsNull(this.tableInventory.bPTOModelColumn);
            }
            
            [global::System.Diagnostics.DebuggerStepThrough()]
            public void SetbPTOModelNull() {
                this[this.tableInventory.bPTOModelColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerStepThrough()]
            public bool IsbEquipmentNull() {
                return this.IsNull(this.tableInventory.bEquipmentColumn);
            }
            
            [global::System.Diagnostics.DebuggerStepThrough()]
            public void SetbEquipmentNull() {
                this[this.tableInventory.bEquipmentColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerStepThrough()]
            public bool IscProductUnitNull() {
                return this.IsNull(this.tableInventory.cProductUnitColumn);
            }
            
            [global::System.Diagnostics.DebuggerStepThrough()]
            public void SetcProductUnitNull() {
                this[this.tableInventory.cProductUnitColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerStepThrough()]
            public bool IsfOrderUpLimitNull() {
                return this.IsNull(this.tableInventory.fOrderUpLimitColumn);
            }
            
            [global::System.Diagnostics.DebuggerStepThrough()]
            public void SetfOrderUpLimitNull() {
                this[this.tableInventory.fOrderUpLimitColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerStepThrough()]
            public bool IscMassUnitNull() {
                return this.IsNull(this.tableInventory.cMassUnitColumn);
            }
            
            [global::System.Diagnostics.DebuggerStepThrough()]
            public void SetcMassUnitNull() {
                this[this.tableInventory.cMassUnitColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerStepThrough()]
            public bool IsfRetailPriceNull() {
                return this.IsNull(this.tableInventory.fRetailPriceColumn);
            }
            
            [global::System.Diagnostics.DebuggerStepThrough()]
            public void SetfRetailPriceNull() {
                this[this.tableInventory.fRetailPriceColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerStepThrough()]
            public bool IscInvDepCodeNull() {
                return this.IsNull(this.tableInventory.cInvDepCodeColumn);
            }
            
            [global::System.Diagnostics.DebuggerStepThrough()]
            public void SetcInvDepCodeNull() {
                this[this.tableInventory.cInvDepCodeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerStepThrough()]
            public bool IsiAlterAdvanceNull() {
                return this.IsNull(this.tableInventory.iAlterAdvanceColumn);
            }
            
            [global::System.Diagnostics.DebuggerStepThrough()]
            public void SetiAlterAdvanceNull() {
                this[this.tableInventory.iAlterAdvanceColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerStepThrough()]
            public bool IsfAlterBaseNumNull() {
                return this.IsNull(this.tableInventory.fAlterBaseNumColumn);
            }
            
            [global::System.Diagnostics.DebuggerStepThrough()]
            public void SetfAlterBaseNumNull() {
                this[this.tableInventory.fAlterBaseNumColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerStepThrough()]
            public bool IscPlanMethodNull() {
                return this.IsNull(this.tableInventory.cPlanMethodColumn);
            }
            
            [global::System.Diagnostics.DebuggerStepThrough()]
            public void SetcPlanMethodNull() {
                this[this.tableInventory.cPlanMethodColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerStepThrough()]
            public bool IsbMPSNull() {
                return this.IsNull(this.tableInventory.bMPSColumn);
            }
            
            [global::System.Diagnostics.DebuggerStepThrough()]
            public void SetbMPSNull() {
                this[this.tableInventory.bMPSColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerStepThrough()]
            public bool IsbROPNull() {
                return this.IsNull(this.tableInventory.bROPColumn);
            }
            
            [global::System.Diagnostics.DebuggerStepThrough()]
            public void SetbROPNull() {
                this[this.tableInventory.bROPColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerStepThrough()]
            public bool IsbRePlanNull() {
                return this.IsNull(this.tableInventory.bRePlanColumn);
            }
            
            [global::System.Diagnostics.DebuggerStepThrough()]
            public void SetbRePlanNull() {
                this[this.tableInventory.bRePlanColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerStepThrough()]
            public bool IscSRPolicyNull() {
                return this.IsNull(this.tableInventory.cSRPolicyColumn);
            }
            
            [global::System.Diagnostics.DebuggerStepThrough()]
            public void SetcSRPolicyNull() {
                this[this.tableInventory.cSRPolicyColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerStepThrough()]
            public bool IsbBillUniteNull() {
                return this.IsNull(this.tableInventory.bBillUniteColumn);
            }
            
            [global::System.Diagnostics.DebuggerStepThrough()]
            public void SetbBillUniteNull() {
                this[this.tableInventory.bBillUniteColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerStepThrough()]
            public bool IsiSupplyDayNull() {
                return this.IsNull(this.tableInventory.iSupplyDayColumn);
            }
            
            [global::System.Diagnostics.DebuggerStepThrough()]
            public void SetiSupplyDayNull() {
                this[this.tableInventory.iSupplyDayColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerStepThrough()]
            public bool IsfSupplyMultiNull() {
                return this.IsNull(this.tableInventory.fSupplyMultiColumn);
            }
            
            [global::System.Diagnostics.DebuggerStepThrough()]
            public void SetfSupplyMultiNull() {
                this[this.tableInventory.fSupplyMultiColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerStepThrough()]
            public bool IsfMinSupplyNull() {
                return this.IsNull(this.tableInventory.fMinSupplyColumn);
            }
            
            [global::System.Diagnostics.DebuggerStepThrough()]
            public void SetfMinSupplyNull() {
                this[this.tableInventory.fMinSupplyColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerStepThrough()]
            public bool IsbCutMantissaNull() {
                return this.IsNull(this.tableInventory.bCutMantissaColumn);
            }
            
            [global::System.Diagnostics.DebuggerStepThrough()]
            public void SetbCutMantissaNull() {
                this[this.tableInventory.bCutMantissaColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerStepThrough()]
            public bool IscInvPersonCodeNull() {
                return this.IsNull(this.tableInventory.cInvPersonCodeColumn);
            }
            
            [global::System.Diagnostics.DebuggerStepThrough()]
            public void SetcInvPersonCodeNull() {
                this[this.tableInventory.cInvPersonCodeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerStepThrough()]
            public bool IsiInvTfIdNull() {
                return this.IsNull(this.tableInventory.iInvTfIdColumn);
            }
            
            [global::System.Diagnostics.DebuggerStepThrough()]
            public void SetiInvTfIdNull() {
                this[this.tableInventory.iInvTfIdColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerStepThrough()]
            public bool IscEngineerFigNoNull() {
                return this.IsNull(this.tableInventory.cEngineerFigNoColumn);
            }
            
            [global::System.Diagnostics.DebuggerStepThrough()]
            public void SetcEngineerFigNoNull() {
                this[this.tableInventory.cEngineerFigNoColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerStepThrough()]
            public bool IsbInTotalCostNull() {
                return this.IsNull(this.tableInventory.bInTotalCostColumn);
            }
            
            [global::System.Diagnostics.DebuggerStepThrough()]
            public void SetbInTotalCostNull() {
                this[this.tableInventory.bInTotalCostColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerStepThrough()]
            public bool IsiSupplyTypeNull() {
                return this.IsNull(this.tableInventory.iSupplyTypeColumn);
            }
            
            [global::System.Diagnostics.DebuggerStepThrough()]
            public void SetiSupplyTypeNull() {
                this[this.tableInventory.iSupplyTypeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerStepThrough()]
            public bool IsbConfigFree1Null() {
                return this.IsNull(this.tableInventory.bConfigFree1Column);
            }
            
            [global::System.Diagnostics.DebuggerStepThrough()]
            public void SetbConfigFree1Null() {
                this[this.tableInventory.bConfigFree1Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerStepThrough()]
            public bool IsbConfigFree2Null() {
                return this.IsNull(this.tableInventory.bConfigFree2Column);
            }
            
            [global::System.Diagnostics.DebuggerStepThrough()]
            public void SetbConfigFree2Null() {
                this[this.tableInventory.bConfigFree2Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerStepThrough()]
            public bool IsbConfigFree3Null() {
                return this.IsNull(this.tableInventory.bConfigFree3Column);
            }
            
            [global::System.Diagnostics.DebuggerStepThrough()]
            public void SetbConfigFree3Null() {
                this[this.tableInventory.bConfigFree3Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerStepThrough()]
            public bool IsbConfigFree4Null() {
                return this.IsNull(this.tableInventory.bConfigFree4Column);
            }
            
            [global::System.Diagnostics.DebuggerStepThrough()]
            public void SetbConfigFree4Null() {
                this[this.tableInventory.bConfigFree4Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerStepThrough()]
            public bool IsbConfigFree5Null() {
                return this.IsNull(this.tableInventory.bConfigFree5Column);
            }
            
            [global::System.Diagnostics.DebuggerStepThrough()]
            public void SetbConfigFree5Null() {
                this[this.tableInventory.bConfigFree5Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerStepThrough()]
            public bool IsbConfigFree6Null() {
                return this.IsNull(this.tableInventory.bConfigFree6Column);
            }
            
            [global::System.Diagnostics.DebuggerStepThrough()]
            public void SetbConfigFree6Null() {
                this[this.tableInventory.bConfigFree6Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerStepThrough()]
            public bool IsbConfigFree7Null() {
                return this.IsNull(this.tableInventory.bConfigFree7Column);
            }
            
            [global::System.Diagnostics.DebuggerStepThrough()]
            public void SetbConfigFree7Null() {
                this[this.tableInventory.bConfigFree7Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerStepThrough()]
            public bool IsbConfigFree8Null() {
                return this.IsNull(this.tableInventory.bConfigFree8Column);
            }
            
            [global::System.Diagnostics.DebuggerStepThrough()]
            public void SetbConfigFree8Null() {
                this[this.tableInventory.bConfigFree8Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerStepThrough()]
            public bool IsbConfigFree9Null() {
                return this.IsNull(this.tableInventory.bConfigFree9Column);
            }
            
            [global::System.Diagnostics.DebuggerStepThrough()]
            public void SetbConfigFree9Null() {
                this[this.tableInventory.bConfigFree9Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerStepThrough()]
            public bool IsbConfigFree10Null() {
                return this.IsNull(this.tableInventory.bConfigFree10Column);
            }
            
            [global::System.Diagnostics.DebuggerStepThrough()]
            public void SetbConfigFree10Null() {
                this[this.tableInventory.bConfigFree10Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerStepThrough()]
            public bool IsiDTLevelNull() {
                return this.IsNull(this.tableInventory.iDTLevelColumn);
            }
            
            [global::System.Diagnostics.DebuggerStepThrough()]
            public void SetiDTLevelNull() {
                this[this.tableInventory.iDTLevelColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerStepThrough()]
            public bool IscDTAQLNull() {
                return this.IsNull(this.tableInventory.cDTAQLColumn);
            }
            
            [global::System.Diagnostics.DebuggerStepThrough()]
            public void SetcDTAQLNull() {
                this[this.tableInventory.cDTAQLColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerStepThrough()]
            public bool IsbPeriodDTNull() {
                return this.IsNull(this.tableInventory.bPeriodDTColumn);
            }
            
            [global::System.Diagnostics.DebuggerStepThrough()]
            public void SetbPeriodDTNull() {
                this[this.tableInventory.bPeriodDTColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerStepThrough()]
            public bool IscDTPeriodNull() {
                return this.IsNull(this.tableInventory.cDTPeriodColumn);
            }
            
            [global::System.Diagnostics.DebuggerStepThrough()]
            public void SetcDTPeriodNull() {
                this[this.tableInventory.cDTPeriodColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerStepThrough()]
            public bool IsiBigMonthNull() {
                return this.IsNull(this.tableInventory.iBigMonthColumn);
            }
            
            [global::System.Diagnostics.DebuggerStepThrough()]
            public void SetiBigMonthNull() {
                this[this.tableInventory.iBigMonthColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerStepThrough()]
            public bool IsiBigDayNull() {
                return this.IsNull(this.tableInventory.iBigDayColumn);
            }
            
            [global::System.Diagnostics.DebuggerStepThrough()]
            public void SetiBigDayNull() {
                this[this.tableInventory.iBigDayColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerStepThrough()]
            public bool IsiSmallMonthNull() {
                return this.IsNull(this.tableInventory.iSmallMonthColumn);
            }
            
            [global::System.Diagnostics.DebuggerStepThrough()]
            public void SetiSmallMonthNull() {
                this[this.tableInventory.iSmallMonthColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerStepThrough()]
            public bool IsiSmallDayNull() {
                return this.IsNull(this.tableInventory.iSmallDayColumn);
            }
            
            [global::System.Diagnostics.DebuggerStepThrough()]
            public void SetiSmallDayNull() {
                this[this.tableInventory.iSmallDayColumn] = global::System.Convert.DBNull;
            }
        }
    }
}

namespace SelsaRo.U8.Variation.History.SA {
    using System;
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class HistorySA : global::System.Data.DataSet
    {
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        
        public partial class SO_SODetailsHistoryRow : global::System.Data.DataRow
        {

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetiNatMoneyNull() {
                this[this.tableSO_SODetailsHistory.iNatMoneyColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsiNatTaxNull() {
                return this.IsNull(this.tableSO_SODetailsHistory.iNatTaxColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetiNatTaxNull() {
                this[this.tableSO_SODetailsHistory.iNatTaxColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsiNatSumNull() {
                return this.IsNull(this.tableSO_SODetailsHistory.iNatSumColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetiNatSumNull() {
                this[this.tableSO_SODetailsHistory.iNatSumColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsiNatDisCountNull() {
                return this.IsNull(this.tableSO_SODetailsHistory.iNatDisCountColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetiNatDisCountNull() {
                this[this.tableSO_SODetailsHistory.iNatDisCountColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsiFHNumNull() {
                return this.IsNull(this.tableSO_SODetailsHistory.iFHNumColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetiFHNumNull() {
                this[this.tableSO_SODetailsHistory.iFHNumColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsiFHQuantityNull() {
                return this.IsNull(this.tableSO_SODetailsHistory.iFHQuantityColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetiFHQuantityNull() {
                this[this.tableSO_SODetailsHistory.iFHQuantityColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsiFHMoneyNull() {
                return this.IsNull(this.tableSO_SODetailsHistory.iFHMoneyColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetiFHMoneyNull() {
                this[this.tableSO_SODetailsHistory.iFHMoneyColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsiKPQuantityNull() {
                return this.IsNull(this.tableSO_SODetailsHistory.iKPQuantityColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetiKPQuantityNull() {
                this[this.tableSO_SODetailsHistory.iKPQuantityColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsiKPNumNull() {
                return this.IsNull(this.tableSO_SODetailsHistory.iKPNumColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetiKPNumNull() {
                this[this.tableSO_SODetailsHistory.iKPNumColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsiKPMoneyNull() {
                return this.IsNull(this.tableSO_SODetailsHistory.iKPMoneyColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetiKPMoneyNull() {
                this[this.tableSO_SODetailsHistory.iKPMoneyColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IscMemoNull() {
                return this.IsNull(this.tableSO_SODetailsHistory.cMemoColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetcMemoNull() {
                this[this.tableSO_SODetailsHistory.cMemoColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IscFree1Null() {
                return this.IsNull(this.tableSO_SODetailsHistory.cFree1Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetcFree1Null() {
                this[this.tableSO_SODetailsHistory.cFree1Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IscFree2Null() {
                return this.IsNull(this.tableSO_SODetailsHistory.cFree2Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetcFree2Null() {
                this[this.tableSO_SODetailsHistory.cFree2Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsbFHNull() {
                return this.IsNull(this.tableSO_SODetailsHistory.bFHColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetbFHNull() {
                this[this.tableSO_SODetailsHistory.bFHColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsKLNull() {
                return this.IsNull(this.tableSO_SODetailsHistory.KLColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetKLNull() {
                this[this.tableSO_SODetailsHistory.KLColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsKL2Null() {
                return this.IsNull(this.tableSO_SODetailsHistory.KL2Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetKL2Null() {
                this[this.tableSO_SODetailsHistory.KL2Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IscInvNameNull() {
                return this.IsNull(this.tableSO_SODetailsHistory.cInvNameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetcInvNameNull() {
                this[this.tableSO_SODetailsHistory.cInvNameColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsiTaxRateNull() {
                return this.IsNull(this.tableSO_SODetailsHistory.iTaxRateColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetiTaxRateNull() {
                this[this.tableSO_SODetailsHistory.iTaxRateColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IscDefine22Null() {
                return this.IsNull(this.tableSO_SODetailsHistory.cDefine22Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetcDefine22Null() {
                this[this.tableSO_SODetailsHistory.cDefine22Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IscDefine23Null() {
                return this.IsNull(this.tableSO_SODetailsHistory.cDefine23Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetcDefine23Null() {
                this[this.tableSO_SODetailsHistory.cDefine23Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IscDefine24Null() {
                return this.IsNull(this.tableSO_SODetailsHistory.cDefine24Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetcDefine24Null() {
                this[this.tableSO_SODetailsHistory.cDefine24Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IscDefine25Null() {
                return this.IsNull(this.tableSO_SODetailsHistory.cDefine25Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetcDefine25Null() {
                this[this.tableSO_SODetailsHistory.cDefine25Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IscDefine26Null() {
                return this.IsNull(this.tableSO_SODetailsHistory.cDefine26Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetcDefine26Null() {
                this[this.tableSO_SODetailsHistory.cDefine26Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IscDefine27Null() {
                return this.IsNull(this.tableSO_SODetailsHistory.cDefine27Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetcDefine27Null() {
                this[this.tableSO_SODetailsHistory.cDefine27Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IscItemCodeNull() {
                return this.IsNull(this.tableSO_SODetailsHistory.cItemCodeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetcItemCodeNull() {
                this[this.tableSO_SODetailsHistory.cItemCodeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IscItem_classNull() {
                return this.IsNull(this.tableSO_SODetailsHistory.cItem_classColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetcItem_classNull() {
                this[this.tableSO_SODetailsHistory.cItem_classColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IscItemNameNull() {
                return this.IsNull(this.tableSO_SODetailsHistory.cItemNameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetcItemNameNull() {
                this[this.tableSO_SODetailsHistory.cItemNameColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IscItem_CNameNull() {
                return this.IsNull(this.tableSO_SODetailsHistory.cItem_CNameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetcItem_CNameNull() {
                this[this.tableSO_SODetailsHistory.cItem_CNameColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IscFree3Null() {
                return this.IsNull(this.tableSO_SODetailsHistory.cFree3Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetcFree3Null() {
                this[this.tableSO_SODetailsHistory.cFree3Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IscFree4Null() {
                return this.IsNull(this.tableSO_SODetailsHistory.cFree4Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetcFree4Null() {
                this[this.tableSO_SODetailsHistory.cFree4Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IscFree5Null() {
                return this.IsNull(this.tableSO_SODetailsHistory.cFree5Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetcFree5Null() {
                this[this.tableSO_SODetailsHistory.cFree5Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IscFree6Null() {
                return this.IsNull(this.tableSO_SODetailsHistory.cFree6Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetcFree6Null() {
                this[this.tableSO_SODetailsHistory.cFree6Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IscFree7Null() {
                return this.IsNull(this.tableSO_SODetailsHistory.cFree7Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetcFree7Null() {
                this[this.tableSO_SODetailsHistory.cFree7Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IscFree8Null() {
                return this.IsNull(this.tableSO_SODetailsHistory.cFree8Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetcFree8Null() {
                this[this.tableSO_SODetailsHistory.cFree8Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IscFree9Null() {
                return this.IsNull(this.tableSO_SODetailsHistory.cFree9Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetcFree9Null() {
                this[this.tableSO_SODetailsHistory.cFree9Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IscFree10Null() {
                return this.IsNull(this.tableSO_SODetailsHistory.cFree10Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetcFree10Null() {
                this[this.tableSO_SODetailsHistory.cFree10Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsiInvExchRateNull() {
                return this.IsNull(this.tableSO_SODetailsHistory.iInvExchRateColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetiInvExchRateNull() {
                this[this.tableSO_SODetailsHistory.iInvExchRateColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IscUnitIDNull() {
                return this.IsNull(this.tableSO_SODetailsHistory.cUnitIDColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetcUnitIDNull() {
                this[this.tableSO_SODetailsHistory.cUnitIDColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsIDNull() {
                return this.IsNull(this.tableSO_SODetailsHistory.IDColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetIDNull() {
                this[this.tableSO_SODetailsHistory.IDColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IscDefine28Null() {
                return this.IsNull(this.tableSO_SODetailsHistory.cDefine28Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetcDefine28Null() {
                this[this.tableSO_SODetailsHistory.cDefine28Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IscDefine29Null() {
                return this.IsNull(this.tableSO_SODetailsHistory.cDefine29Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetcDefine29Null() {
                this[this.tableSO_SODetailsHistory.cDefine29Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IscDefine30Null() {
                return this.IsNull(this.tableSO_SODetailsHistory.cDefine30Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetcDefine30Null() {
                this[this.tableSO_SODetailsHistory.cDefine30Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IscDefine31Null() {
                return this.IsNull(this.tableSO_SODetailsHistory.cDefine31Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetcDefine31Null() {
                this[this.tableSO_SODetailsHistory.cDefine31Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IscDefine32Null() {
                return this.IsNull(this.tableSO_SODetailsHistory.cDefine32Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetcDefine32Null() {
                this[this.tableSO_SODetailsHistory.cDefine32Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IscDefine33Null() {
                return this.IsNull(this.tableSO_SODetailsHistory.cDefine33Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetcDefine33Null() {
                this[this.tableSO_SODetailsHistory.cDefine33Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IscDefine34Null() {
                return this.IsNull(this.tableSO_SODetailsHistory.cDefine34Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetcDefine34Null() {
                this[this.tableSO_SODetailsHistory.cDefine34Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IscDefine35Null() {
                return this.IsNull(this.tableSO_SODetailsHistory.cDefine35Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetcDefine35Null() {
                this[this.tableSO_SODetailsHistory.cDefine35Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IscDefine36Null() {
                return this.IsNull(this.tableSO_SODetailsHistory.cDefine36Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetcDefine36Null() {
                this[this.tableSO_SODetailsHistory.cDefine36Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IscDefine37Null() {
                return this.IsNull(this.tableSO_SODetailsHistory.cDefine37Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetcDefine37Null() {
                this[this.tableSO_SODetailsHistory.cDefine37Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsFPurQuanNull() {
                return this.IsNull(this.tableSO_SODetailsHistory.FPurQuanColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetFPurQuanNull() {
                this[this.tableSO_SODetailsHistory.FPurQuanColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsfSaleCostNull() {
                return this.IsNull(this.tableSO_SODetailsHistory.fSaleCostColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetfSaleCostNull() {
                this[this.tableSO_SODetailsHistory.fSaleCostColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsfSalePriceNull() {
                return this.IsNull(this.tableSO_SODetailsHistory.fSalePriceColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetfSalePriceNull() {
                this[this.tableSO_SODetailsHistory.fSalePriceColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IscQuoCodeNull() {
                return this.IsNull(this.tableSO_SODetailsHistory.cQuoCodeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetcQuoCodeNull() {
                this[this.tableSO_SODetailsHistory.cQuoCodeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsiQuoIDNull() {
                return this.IsNull(this.tableSO_SODetailsHistory.iQuoIDColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetiQuoIDNull() {
                this[this.tableSO_SODetailsHistory.iQuoIDColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IscSCloserNull() {
                return this.IsNull(this.tableSO_SODetailsHistory.cSCloserColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetcSCloserNull() {
                this[this.tableSO_SODetailsHistory.cSCloserColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsdPreMoDateNull() {
                return this.IsNull(this.tableSO_SODetailsHistory.dPreMoDateColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetdPreMoDateNull() {
                this[this.tableSO_SODetailsHistory.dPreMoDateColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsiRowNoNull() {
                return this.IsNull(this.tableSO_SODetailsHistory.iRowNoColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetiRowNoNull() {
                this[this.tableSO_SODetailsHistory.iRowNoColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsiCusBomIDNull() {
                return this.IsNull(this.tableSO_SODetailsHistory.iCusBomIDColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetiCusBomIDNull() {
                this[this.tableSO_SODetailsHistory.iCusBomIDColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsiMoQuantityNull() {
                return this.IsNull(this.tableSO_SODetailsHistory.iMoQuantityColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetiMoQuantityNull() {
                this[this.tableSO_SODetailsHistory.iMoQuantityColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IscContractIDNull() {
                return this.IsNull(this.tableSO_SODetailsHistory.cContractIDColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetcContractIDNull() {
                this[this.tableSO_SODetailsHistory.cContractIDColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IscContractTagCodeNull() {
                return this.IsNull(this.tableSO_SODetailsHistory.cContractTagCodeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetcContractTagCodeNull() {
                this[this.tableSO_SODetailsHistory.cContractTagCodeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IscContractRowGuidNull() {
                return this.IsNull(this.tableSO_SODetailsHistory.cContractRowGuidColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetcContractRowGuidNull() {
                this[this.tableSO_SODetailsHistory.cContractRowGuidColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsiPPartSeqIDNull() {
                return this.IsNull(this.tableSO_SODetailsHistory.iPPartSeqIDColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetiPPartSeqIDNull() {
                this[this.tableSO_SODetailsHistory.iPPartSeqIDColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsiPPartIDNull() {
                return this.IsNull(this.tableSO_SODetailsHistory.iPPartIDColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetiPPartIDNull() {
                this[this.tableSO_SODetailsHistory.iPPartIDColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsiPPartQtyNull() {
                return this.IsNull(this.tableSO_SODetailsHistory.iPPartQtyColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetiPPartQtyNull() {
                this[this.tableSO_SODetailsHistory.iPPartQtyColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IscCusInvCodeNull() {
                return this.IsNull(this.tableSO_SODetailsHistory.cCusInvCodeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetcCusInvCodeNull() {
                this[this.tableSO_SODetailsHistory.cCusInvCodeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IscCusInvNameNull() {
                return this.IsNull(this.tableSO_SODetailsHistory.cCusInvNameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetcCusInvNameNull() {
                this[this.tableSO_SODetailsHistory.cCusInvNameColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsiPreKeepQuantityNull() {
                return this.IsNull(this.tableSO_SODetailsHistory.iPreKeepQuantityColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetiPreKeepQuantityNull() {
                this[this.tableSO_SODetailsHistory.iPreKeepQuantityColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsiPreKeepNumNull() {
                return this.IsNull(this.tableSO_SODetailsHistory.iPreKeepNumColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetiPreKeepNumNull() {
                this[this.tableSO_SODetailsHistory.iPreKeepNumColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsiPreKeepTotQuantityNull() {
                return this.IsNull(this.tableSO_SODetailsHistory.iPreKeepTotQuantityColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetiPreKeepTotQuantityNull() {
                this[this.tableSO_SODetailsHistory.iPreKeepTotQuantityColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsiPreKeepTotNumNull() {
                return this.IsNull(this.tableSO_SODetailsHistory.iPreKeepTotNumColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetiPreKeepTotNumNull() {
                this[this.tableSO_SODetailsHistory.iPreKeepTotNumColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsdreleasedateNull() {
                return this.IsNull(this.tableSO_SODetailsHistory.dreleasedateColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetdreleasedateNull() {
                this[this.tableSO_SODetailsHistory.dreleasedateColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsfcusminpriceNull() {
                return this.IsNull(this.tableSO_SODetailsHistory.fcusminpriceColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetfcusminpriceNull() {
                this[this.tableSO_SODetailsHistory.fcusminpriceColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsfimquantityNull() {
                return this.IsNull(this.tableSO_SODetailsHistory.fimquantityColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetfimquantityNull() {
                this[this.tableSO_SODetailsHistory.fimquantityColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsfomquantityNull() {
                return this.IsNull(this.tableSO_SODetailsHistory.fomquantityColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetfomquantityNull() {
                this[this.tableSO_SODetailsHistory.fomquantityColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsballpurchaseNull() {
                return this.IsNull(this.tableSO_SODetailsHistory.ballpurchaseColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetballpurchaseNull() {
                this[this.tableSO_SODetailsHistory.ballpurchaseColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsVariationActionNull() {
                return this.IsNull(this.tableSO_SODetailsHistory.VariationActionColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetVariationActionNull() {
                this[this.tableSO_SODetailsHistory.VariationActionColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsVariationLogIdNull() {
                return this.IsNull(this.tableSO_SODetailsHistory.VariationLogIdColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetVariationLogIdNull() {
                this[this.tableSO_SODetailsHistory.VariationLogIdColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSubVariationActionNull() {
                return this.IsNull(this.tableSO_SODetailsHistory.SubVariationActionColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSubVariationActionNull() {
                this[this.tableSO_SODetailsHistory.SubVariationActionColumn] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Row event argument class
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        [global::System.Runtime.InteropServices.ComVisible(false)]
        public class SO_SOMainHistoryRowChangeEvent : global::System.EventArgs
        {
            
            private SO_SOMainHistoryRow eventRow;
            
            private global::System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public SO_SOMainHistoryRowChangeEvent(SO_SOMainHistoryRow row, global::System.Data.DataRowAction action)
            {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public SO_SOMainHistoryRow Row
            {
                get
                {
                    return this.eventRow;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataRowAction Action
            {
                get
                {
                    return this.eventAction;
                }
            }
        }
        
        /// <summary>
        ///Row event argument class
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        [global::System.Runtime.InteropServices.ComVisible(false)]
        public partial class SO_SODetailsHistoryRowChangeEvent : global::System.EventArgs
        {
            
            private SO_SODetailsHistoryRow eventRow;
            
            private global::System.Data.DataRowAction eventAction;
        }
    }
}

#pragma warning restore 1591

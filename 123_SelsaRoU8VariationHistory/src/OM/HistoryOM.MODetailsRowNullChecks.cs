/*
 * Gives each OM_MODetailsHistory row one pair of null helpers per nullable column. The Is…Null
 * test asks DataRow.IsNull about that column, and the Set…Null method stores System.Convert.DBNull
 * into it through the row indexer. Both reach their column through the row's
 * tableOM_MODetailsHistory field, so they work only on a row bound to that table. The file also
 * declares the handler delegates and event-argument classes that report row changes for the
 * OM_MOMainHistory and OM_MODetailsHistory tables; each argument object pairs a typed row with the
 * DataRowAction applied to it. After a Set…Null call, the matching Is…Null test returns true until
 * another value is written.
 */
namespace SelsaRo.U8.Variation.History.OM {
    using System;
    using System.Data;
    
    
    public partial class HistoryOM : System.Data.DataSet {
        /// <summary>
        /// Handler signature for change notifications on OM_MODetailsHistory rows; e carries the
        /// affected row and the DataRowAction applied to it.
        /// </summary>
        public delegate void OM_MODetailsHistoryRowChangeEventHandler(object sender, OM_MODetailsHistoryRowChangeEvent e);

        /// <summary>
        /// Counterpart for OM_MOMainHistory rows; its argument type differs from the details
        /// handler's, so the two delegate types are not interchangeable.
        /// </summary>
        public delegate void OM_MOMainHistoryRowChangeEventHandler(object sender, OM_MOMainHistoryRowChangeEvent e);
        
        public partial class OM_MODetailsHistoryRow : System.Data.DataRow {

            /// <summary>
            /// Writing DBNull through the indexer follows the normal DataRow set path, so
            /// column-change events fire and an attached, unchanged row becomes Modified. If the
            /// column disallows nulls or is read-only, the write is rejected with an exception
            /// instead of being stored.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetiNatSumNull() {
                this[this.tableOM_MODetailsHistory.iNatSumColumn] = System.Convert.DBNull;
            }

            /// <summary>
            /// Returns true when iNatDisCount holds DBNull, for example right after
            /// SetiNatDisCountNull; a stored 0 counts as a value and gives false.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsiNatDisCountNull() {
                return this.IsNull(this.tableOM_MODetailsHistory.iNatDisCountColumn);
            }

            /// <summary>
            /// Clears iNatDisCount with System.Convert.DBNull, which is the same object as
            /// DBNull.Value, so IsiNatDisCountNull reports true afterwards.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetiNatDisCountNull() {
                this[this.tableOM_MODetailsHistory.iNatDisCountColumn] = System.Convert.DBNull;
            }

            /// <summary>
            /// A new row gets each column's DefaultValue, which is DBNull unless the column sets
            /// one, so a fresh row with no dStartDate assigned answers true here.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsdStartDateNull() {
                return this.IsNull(this.tableOM_MODetailsHistory.dStartDateColumn);
            }
            
            /// <summary>
            /// Only the dStartDate cell is cleared; dArriveDate and every other column in the row
            /// keep their values.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetdStartDateNull() {
                this[this.tableOM_MODetailsHistory.dStartDateColumn] = System.Convert.DBNull;
            }

            /// <summary>
            /// Pairs with SetdArriveDateNull: both address dArriveDateColumn, so a value cleared
            /// there reads as null here until a new date is written.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsdArriveDateNull() {
                return this.IsNull(this.tableOM_MODetailsHistory.dArriveDateColumn);
            }
            
            /// <summary>
            /// With Just My Code enabled, the DebuggerNonUserCode attribute makes the debugger step
            /// over this method, as it does for every helper in this class.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetdArriveDateNull() {
                this[this.tableOM_MODetailsHistory.dArriveDateColumn] = System.Convert.DBNull;
            }

            /// <summary>
            /// DataRow.IsNull reads the row's default version, so while the row is inside BeginEdit
            /// the proposed iReceivedQTY is tested, not the committed one.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsiReceivedQTYNull() {
                return this.IsNull(this.tableOM_MODetailsHistory.iReceivedQTYColumn);
            }
            
            /// <summary>
            /// If iReceivedQTY is configured with AllowDBNull false, this write is rejected with an
            /// exception rather than clearing the value.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetiReceivedQTYNull() {
                this[this.tableOM_MODetailsHistory.iReceivedQTYColumn] = System.Convert.DBNull;
            }

            /// <summary>
            /// Independent of IsiReceivedQTYNull: one column can be null while the other holds a
            /// number, so each column that is read must be tested on its own.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsiReceivedNumNull() {
                return this.IsNull(this.tableOM_MODetailsHistory.iReceivedNumColumn);
            }
            
            /// <summary>
            /// Setting the cell to DBNull raises ColumnChanging and then ColumnChanged for
            /// iReceivedNum on the owning table.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetiReceivedNumNull() {
                this[this.tableOM_MODetailsHistory.iReceivedNumColumn] = System.Convert.DBNull;
            }

            /// <summary>
            /// Zero and DBNull differ: an iReceivedMoney of 0 returns false, and only a cell that
            /// was cleared or never given a value returns true.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsiReceivedMoneyNull() {
                return this.IsNull(this.tableOM_MODetailsHistory.iReceivedMoneyColumn);
            }
            
            /// <summary>
            /// Clears iReceivedMoney alone; iReceivedQTY and iReceivedNum need their own setters to
            /// be cleared too.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetiReceivedMoneyNull() {
                this[this.tableOM_MODetailsHistory.iReceivedMoneyColumn] = System.Convert.DBNull;
            }

            /// <summary>
            /// Checks the iInvQTY cell through the column object rather than by name, which avoids
            /// a lookup by string.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsiInvQTYNull() {
                return this.IsNull(this.tableOM_MODetailsHistory.iInvQTYColumn);
            }
            
            /// <summary>
            /// For an attached row, AcceptChanges makes the cleared iInvQTY the committed value,
            /// while RejectChanges before that restores the earlier one.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetiInvQTYNull() {
                this[this.tableOM_MODetailsHistory.iInvQTYColumn] = System.Convert.DBNull;
            }

            /// <summary>
            /// Example: after SetiInvNumNull this call returns true; writing 5 into iInvNum makes
            /// it return false again.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsiInvNumNull() {
                return this.IsNull(this.tableOM_MODetailsHistory.iInvNumColumn);
            }
            
            /// <summary>
            /// An Unchanged attached row becomes Modified after this call; a row in the Added state
            /// stays Added.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetiInvNumNull() {
                this[this.tableOM_MODetailsHistory.iInvNumColumn] = System.Convert.DBNull;
            }

            /// <summary>
            /// True when iInvMoney holds DBNull, which is distinct from an amount of 0.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsiInvMoneyNull() {
                return this.IsNull(this.tableOM_MODetailsHistory.iInvMoneyColumn);
            }
            
            /// <summary>
            /// Clears iInvMoney; inside a BeginEdit block the change stays pending until EndEdit or
            /// CancelEdit.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetiInvMoneyNull() {
                this[this.tableOM_MODetailsHistory.iInvMoneyColumn] = System.Convert.DBNull;
            }

            /// <summary>
            /// For text columns such as cFree1, only DBNull counts; any stored string, including
            /// whitespace, gives false.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IscFree1Null() {
                return this.IsNull(this.tableOM_MODetailsHistory.cFree1Column);
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetcFree1Null() {
                this[this.tableOM_MODetailsHistory.cFree1Column] = System.Convert.DBNull;
            }

            /// <summary>
            /// Looks only at cFree2; a cFree1 value has no bearing on the result.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IscFree2Null() {
                return this.IsNull(this.tableOM_MODetailsHistory.cFree2Column);
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetcFree2Null() {
                this[this.tableOM_MODetailsHistory.cFree2Column] = System.Convert.DBNull;
            }

            /// <summary>
            /// Tests iNatInvMoney on its own and does not look at iInvMoney, so the two can differ
            /// in nullness.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsiNatInvMoneyNull() {
                return this.IsNull(this.tableOM_MODetailsHistory.iNatInvMoneyColumn);
            }
            
            /// <summary>
            /// Clears iNatInvMoney and leaves iInvMoney as it was.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetiNatInvMoneyNull() {
                this[this.tableOM_MODetailsHistory.iNatInvMoneyColumn] = System.Convert.DBNull;
            }

            /// <summary>
            /// Reports DBNull in iOriTotal only; iTotal is tested separately by IsiTotalNull.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsiOriTotalNull() {
                return this.IsNull(this.tableOM_MODetailsHistory.iOriTotalColumn);
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetiOriTotalNull() {
                this[this.tableOM_MODetailsHistory.iOriTotalColumn] = System.Convert.DBNull;
            }

            /// <summary>
            /// Example: a row with an iTotal of 120 returns false; after SetiTotalNull the same
            /// call returns true.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsiTotalNull() {
                return this.IsNull(this.tableOM_MODetailsHistory.iTotalColumn);
            }
            
            /// <summary>
            /// Clears iTotal only; iOriTotal keeps its value.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetiTotalNull() {
                this[this.tableOM_MODetailsHistory.iTotalColumn] = System.Convert.DBNull;
            }

            /// <summary>
            /// A rate of 0 is a stored value and makes this false; only DBNull makes it true.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsiPerTaxRateNull() {
                return this.IsNull(this.tableOM_MODetailsHistory.iPerTaxRateColumn);
            }
            
            /// <summary>
            /// Clears the tax rate cell; price and total columns such as iTaxPrice and iTotal are
            /// left as they were.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetiPerTaxRateNull() {
                this[this.tableOM_MODetailsHistory.iPerTaxRateColumn] = System.Convert.DBNull;
            }

            /// <summary>
            /// Each cDefine column from 22 to 37 has its own Is/Set pair here, and none of them
            /// affects another cDefine cell.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IscDefine22Null() {
                return this.IsNull(this.tableOM_MODetailsHistory.cDefine22Column);
            }
            
            /// <summary>
            /// Clears cDefine22 only; to reset several of these columns, each setter must be
            /// called.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetcDefine22Null() {
                this[this.tableOM_MODetailsHistory.cDefine22Column] = System.Convert.DBNull;
            }

            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IscDefine23Null() {
                return this.IsNull(this.tableOM_MODetailsHistory.cDefine23Column);
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetcDefine23Null() {
                this[this.tableOM_MODetailsHistory.cDefine23Column] = System.Convert.DBNull;
            }

            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IscDefine24Null() {
                return this.IsNull(this.tableOM_MODetailsHistory.cDefine24Column);
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetcDefine24Null() {
                this[this.tableOM_MODetailsHistory.cDefine24Column] = System.Convert.DBNull;
            }

            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IscDefine25Null() {
                return this.IsNull(this.tableOM_MODetailsHistory.cDefine25Column);
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetcDefine25Null() {
                this[this.tableOM_MODetailsHistory.cDefine25Column] = System.Convert.DBNull;
            }

            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IscDefine26Null() {
                return this.IsNull(this.tableOM_MODetailsHistory.cDefine26Column);
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetcDefine26Null() {
                this[this.tableOM_MODetailsHistory.cDefine26Column] = System.Convert.DBNull;
            }

            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IscDefine27Null() {
                return this.IsNull(this.tableOM_MODetailsHistory.cDefine27Column);
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetcDefine27Null() {
                this[this.tableOM_MODetailsHistory.cDefine27Column] = System.Convert.DBNull;
            }

            /// <summary>
            /// Distinguishes a missing iflag from any stored flag value, including 0.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsiflagNull() {
                return this.IsNull(this.tableOM_MODetailsHistory.iflagColumn);
            }
            
            /// <summary>
            /// Clears iflag to DBNull rather than to 0, so IsiflagNull then returns true.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetiflagNull() {
                this[this.tableOM_MODetailsHistory.iflagColumn] = System.Convert.DBNull;
            }

            /// <summary>
            /// Tests ufts like any other column; no special handling is given to it here.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsuftsNull() {
                return this.IsNull(this.tableOM_MODetailsHistory.uftsColumn);
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetuftsNull() {
                this[this.tableOM_MODetailsHistory.uftsColumn] = System.Convert.DBNull;
            }

            /// <summary>
            /// Checks cItemCode in isolation; cItemName and cItem_class can still be null or set
            /// independently.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IscItemCodeNull() {
                return this.IsNull(this.tableOM_MODetailsHistory.cItemCodeColumn);
            }
            
            /// <summary>
            /// Clears cItemCode; cItemName and cItem_class stay as they are.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetcItemCodeNull() {
                this[this.tableOM_MODetailsHistory.cItemCodeColumn] = System.Convert.DBNull;
            }

            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IscItem_classNull() {
                return this.IsNull(this.tableOM_MODetailsHistory.cItem_classColumn);
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetcItem_classNull() {
                this[this.tableOM_MODetailsHistory.cItem_classColumn] = System.Convert.DBNull;
            }

            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IscItemNameNull() {
                return this.IsNull(this.tableOM_MODetailsHistory.cItemNameColumn);
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetcItemNameNull() {
                this[this.tableOM_MODetailsHistory.cItemNameColumn] = System.Convert.DBNull;
            }

            /// <summary>
            /// cFree1 through cFree10 each have their own pair, and cFree3 to cFree10 follow the
            /// same IsNull and DBNull pattern as cFree1 and cFree2.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IscFree3Null() {
                return this.IsNull(this.tableOM_MODetailsHistory.cFree3Column);
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetcFree3Null() {
                this[this.tableOM_MODetailsHistory.cFree3Column] = System.Convert.DBNull;
            }

            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IscFree4Null() {
                return this.IsNull(this.tableOM_MODetailsHistory.cFree4Column);
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetcFree4Null() {
                this[this.tableOM_MODetailsHistory.cFree4Column] = System.Convert.DBNull;
            }

            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IscFree5Null() {
                return this.IsNull(this.tableOM_MODetailsHistory.cFree5Column);
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetcFree5Null() {
                this[this.tableOM_MODetailsHistory.cFree5Column] = System.Convert.DBNull;
            }

            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IscFree6Null() {
                return this.IsNull(this.tableOM_MODetailsHistory.cFree6Column);
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetcFree6Null() {
                this[this.tableOM_MODetailsHistory.cFree6Column] = System.Convert.DBNull;
            }

            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IscFree7Null() {
                return this.IsNull(this.tableOM_MODetailsHistory.cFree7Column);
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetcFree7Null() {
                this[this.tableOM_MODetailsHistory.cFree7Column] = System.Convert.DBNull;
            }

            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IscFree8Null() {
                return this.IsNull(this.tableOM_MODetailsHistory.cFree8Column);
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetcFree8Null() {
                this[this.tableOM_MODetailsHistory.cFree8Column] = System.Convert.DBNull;
            }

            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IscFree9Null() {
                return this.IsNull(this.tableOM_MODetailsHistory.cFree9Column);
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetcFree9Null() {
                this[this.tableOM_MODetailsHistory.cFree9Column] = System.Convert.DBNull;
            }

            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IscFree10Null() {
                return this.IsNull(this.tableOM_MODetailsHistory.cFree10Column);
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetcFree10Null() {
                this[this.tableOM_MODetailsHistory.cFree10Column] = System.Convert.DBNull;
            }

            /// <summary>
            /// A boolean column can hold true, false or DBNull; this returns true only for the
            /// third, so false is not treated as missing.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsbGspNull() {
                return this.IsNull(this.tableOM_MODetailsHistory.bGspColumn);
            }
            
            /// <summary>
            /// Puts bGsp into the third state, neither true nor false.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetbGspNull() {
                this[this.tableOM_MODetailsHistory.bGspColumn] = System.Convert.DBNull;
            }

            /// <summary>
            /// Returns true only when cUnitID holds DBNull.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IscUnitIDNull() {
                return this.IsNull(this.tableOM_MODetailsHistory.cUnitIDColumn);
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetcUnitIDNull() {
                this[this.tableOM_MODetailsHistory.cUnitIDColumn] = System.Convert.DBNull;
            }

            /// <summary>
            /// Returns false for any stored price, negative values included; only DBNull makes it
            /// true.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsiTaxPriceNull() {
                return this.IsNull(this.tableOM_MODetailsHistory.iTaxPriceColumn);
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetiTaxPriceNull() {
                this[this.tableOM_MODetailsHistory.iTaxPriceColumn] = System.Convert.DBNull;
            }

            /// <summary>
            /// iArrQTY, iArrNum, iArrMoney and iNatArrMoney are four separate columns, each checked
            /// by its own method.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsiArrQTYNull() {
                return this.IsNull(this.tableOM_MODetailsHistory.iArrQTYColumn);
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetiArrQTYNull() {
                this[this.tableOM_MODetailsHistory.iArrQTYColumn] = System.Convert.DBNull;
            }

            /// <summary>
            /// Example: an iArrNum of 3 gives false; after SetiArrNumNull it gives true.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsiArrNumNull() {
                return this.IsNull(this.tableOM_MODetailsHistory.iArrNumColumn);
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetiArrNumNull() {
                this[this.tableOM_MODetailsHistory.iArrNumColumn] = System.Convert.DBNull;
            }

            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsiArrMoneyNull() {
                return this.IsNull(this.tableOM_MODetailsHistory.iArrMoneyColumn);
            }
            
            /// <summary>
            /// Clears iArrMoney only; iNatArrMoney keeps its value and has its own setter.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetiArrMoneyNull() {
                this[this.tableOM_MODetailsHistory.iArrMoneyColumn] = System.Convert.DBNull;
            }

            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsiNatArrMoneyNull() {
                return this.IsNull(this.tableOM_MODetailsHistory.iNatArrMoneyColumn);
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetiNatArrMoneyNull() {
                this[this.tableOM_MODetailsHistory.iNatArrMoneyColumn] = System.Convert.DBNull;
            }

            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IscDefine28Null() {
                return this.IsNull(this.tableOM_MODetailsHistory.cDefine28Column);
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetcDefine28Null() {
                this[this.tableOM_MODetailsHistory.cDefine28Column] = System.Convert.DBNull;
            }

            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IscDefine29Null() {
                return this.IsNull(this.tableOM_MODetailsHistory.cDefine29Column);
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetcDefine29Null() {
                this[this.tableOM_MODetailsHistory.cDefine29Column] = System.Convert.DBNull;
            }

            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IscDefine30Null() {
                return this.IsNull(this.tableOM_MODetailsHistory.cDefine30Column);
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetcDefine30Null() {
                this[this.tableOM_MODetailsHistory.cDefine30Column] = System.Convert.DBNull;
            }

            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IscDefine31Null() {
                return this.IsNull(this.tableOM_MODetailsHistory.cDefine31Column);
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetcDefine31Null() {
                this[this.tableOM_MODetailsHistory.cDefine31Column] = System.Convert.DBNull;
            }

            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IscDefine32Null() {
                return this.IsNull(this.tableOM_MODetailsHistory.cDefine32Column);
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetcDefine32Null() {
                this[this.tableOM_MODetailsHistory.cDefine32Column] = System.Convert.DBNull;
            }

            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IscDefine33Null() {
                return this.IsNull(this.tableOM_MODetailsHistory.cDefine33Column);
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetcDefine33Null() {
                this[this.tableOM_MODetailsHistory.cDefine33Column] = System.Convert.DBNull;
            }

            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IscDefine34Null() {
                return this.IsNull(this.tableOM_MODetailsHistory.cDefine34Column);
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetcDefine34Null() {
                this[this.tableOM_MODetailsHistory.cDefine34Column] = System.Convert.DBNull;
            }

            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IscDefine35Null() {
                return this.IsNull(this.tableOM_MODetailsHistory.cDefine35Column);
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetcDefine35Null() {
                this[this.tableOM_MODetailsHistory.cDefine35Column] = System.Convert.DBNull;
            }

            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IscDefine36Null() {
                return this.IsNull(this.tableOM_MODetailsHistory.cDefine36Column);
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetcDefine36Null() {
                this[this.tableOM_MODetailsHistory.cDefine36Column] = System.Convert.DBNull;
            }

            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IscDefine37Null() {
                return this.IsNull(this.tableOM_MODetailsHistory.cDefine37Column);
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetcDefine37Null() {
                this[this.tableOM_MODetailsHistory.cDefine37Column] = System.Convert.DBNull;
            }

            /// <summary>
            /// As with bGsp, a stored false gives false here; only an unset bTaxCost cell returns
            /// true.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsbTaxCostNull() {
                return this.IsNull(this.tableOM_MODetailsHistory.bTaxCostColumn);
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetbTaxCostNull() {
                this[this.tableOM_MODetailsHistory.bTaxCostColumn] = System.Convert.DBNull;
            }

            /// <summary>
            /// Checks the cSource cell for DBNull; any stored text gives false.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IscSourceNull() {
                return this.IsNull(this.tableOM_MODetailsHistory.cSourceColumn);
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetcSourceNull() {
                this[this.tableOM_MODetailsHistory.cSourceColumn] = System.Convert.DBNull;
            }

            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IscbCloserNull() {
                return this.IsNull(this.tableOM_MODetailsHistory.cbCloserColumn);
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetcbCloserNull() {
                this[this.tableOM_MODetailsHistory.cbCloserColumn] = System.Convert.DBNull;
            }

            /// <summary>
            /// A row can carry an OrderType while OrderDId is null, or the reverse, because each
            /// column is tested on its own.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsOrderTypeNull() {
                return this.IsNull(this.tableOM_MODetailsHistory.OrderTypeColumn);
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetOrderTypeNull() {
                this[this.tableOM_MODetailsHistory.OrderTypeColumn] = System.Convert.DBNull;
            }

            /// <summary>
            /// Returns true when OrderDId holds DBNull, including on a new row where no value or
            /// default was given.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsOrderDIdNull() {
                return this.IsNull(this.tableOM_MODetailsHistory.OrderDIdColumn);
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetOrderDIdNull() {
                this[this.tableOM_MODetailsHistory.OrderDIdColumn] = System.Convert.DBNull;
            }

            /// <summary>
            /// An ID of 0 is still a stored value; this returns true only when BomID holds DBNull.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsBomIDNull() {
                return this.IsNull(this.tableOM_MODetailsHistory.BomIDColumn);
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetBomIDNull() {
                this[this.tableOM_MODetailsHistory.BomIDColumn] = System.Convert.DBNull;
            }

            /// <summary>
            /// Tests mrpdetailsID for DBNull; a stored ID of any value, 0 included, returns false.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsmrpdetailsIDNull() {
                return this.IsNull(this.tableOM_MODetailsHistory.mrpdetailsIDColumn);
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetmrpdetailsIDNull() {
                this[this.tableOM_MODetailsHistory.mrpdetailsIDColumn] = System.Convert.DBNull;
            }

            /// <summary>
            /// Returns true only for DBNull in fParentScrp; a value of 0 or 0.0 is reported as
            /// present.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsfParentScrpNull() {
                return this.IsNull(this.tableOM_MODetailsHistory.fParentScrpColumn);
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetfParentScrpNull() {
                this[this.tableOM_MODetailsHistory.fParentScrpColumn] = System.Convert.DBNull;
            }

            /// <summary>
            /// Distinguishes an unset iMaterialSendQty from a quantity of 0.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsiMaterialSendQtyNull() {
                return this.IsNull(this.tableOM_MODetailsHistory.iMaterialSendQtyColumn);
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetiMaterialSendQtyNull() {
                this[this.tableOM_MODetailsHistory.iMaterialSendQtyColumn] = System.Convert.DBNull;
            }

            /// <summary>
            /// Returns true only when Tbaseqtyd holds DBNull.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsTbaseqtydNull() {
                return this.IsNull(this.tableOM_MODetailsHistory.TbaseqtydColumn);
            }
            
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetTbaseqtydNull() {
                this[this.tableOM_MODetailsHistory.TbaseqtydColumn] = System.Convert.DBNull;
            }

            /// <summary>
            /// VariationAction and SubVariationAction are separate cells, so a row can have one set
            /// and the other null.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsVariationActionNull() {
                return this.IsNull(this.tableOM_MODetailsHistory.VariationActionColumn);
            }
            
            /// <summary>
            /// Clearing VariationAction leaves SubVariationAction unchanged;
            /// SetSubVariationActionNull clears that one.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetVariationActionNull() {
                this[this.tableOM_MODetailsHistory.VariationActionColumn] = System.Convert.DBNull;
            }

            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSubVariationActionNull() {
                return this.IsNull(this.tableOM_MODetailsHistory.SubVariationActionColumn);
            }
            
            /// <summary>
            /// Calling it on a cell that is already DBNull leaves it DBNull.
            /// </summary>
            [System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSubVariationActionNull() {
                this[this.tableOM_MODetailsHistory.SubVariationActionColumn] = System.Convert.DBNull;
            }
        }
        
        /// <summary>
        /// Argument object for main-history row changes: the constructor stores the row and action
        /// once, and only getters expose them, so handlers cannot replace either.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class OM_MOMainHistoryRowChangeEvent : System.EventArgs {
            
            /// <summary>
            /// Held exactly as passed; the constructor does not check it for null, so Row can
            /// return null.
            /// </summary>
            private OM_MOMainHistoryRow eventRow;

            /// <summary>
            /// One of the DataRowAction values, for example Add when a row is inserted or Change
            /// when an existing row's values are altered.
            /// </summary>
            private System.Data.DataRowAction eventAction;
            
            /// <summary>
            /// Both values are kept as passed; neither is checked, so a null row or any
            /// DataRowAction value is accepted.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public OM_MOMainHistoryRowChangeEvent(OM_MOMainHistoryRow row, System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            /// <summary>
            /// Returns the same row object given to the constructor, not a copy, so writes made
            /// through it change that row.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public OM_MOMainHistoryRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            /// <summary>
            /// When Action is Delete, the row may already be in the Deleted state, and reading its
            /// current values then throws DeletedRowInaccessibleException.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }
        
        /// <summary>
        /// Details-history counterpart of OM_MOMainHistoryRowChangeEvent, carrying an
        /// OM_MODetailsHistoryRow instead of a main-history row.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class OM_MODetailsHistoryRowChangeEvent : System.EventArgs {
            
            /// <summary>
            /// Stored as given with no null check, so Row returns null if null was passed.
            /// </summary>
            private OM_MODetailsHistoryRow eventRow;

            /// <summary>
            /// Set once in the constructor and never changed afterwards, since no setter exists.
            /// </summary>
            private System.Data.DataRowAction eventAction;
            
            /// <summary>
            /// Stores the row and action as given, without checks.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public OM_MODetailsHistoryRowChangeEvent(OM_MODetailsHistoryRow row, System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            /// <summary>
            /// Returns the row object passed to the constructor, so reading or writing through it
            /// acts on that same row.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public OM_MODetailsHistoryRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            /// <summary>
            /// Check for DataRowAction.Delete before reading current values, because a deleted
            /// row's current version throws DeletedRowInaccessibleException.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }
    }
}

namespace SelsaRo.U8.IM.Framework.DataModle {
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class Inventorys : global::System.Data.DataSet {

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class InventoryRow : global::System.Data.DataRow {

            public bool IsbOutInvDTNull() {
                return this.IsNull(this.tableInventory.bOutInvDTColumn);
            }

            public void SetbOutInvDTNull() {
                this[this.tableInventory.bOutInvDTColumn] = global::System.Convert.DBNull;
            }

            public bool IsbBackInvDTNull() {
                return this.IsNull(this.tableInventory.bBackInvDTColumn);
            }

            public void SetbBackInvDTNull() {
                this[this.tableInventory.bBackInvDTColumn] = global::System.Convert.DBNull;
            }

            public bool IsiEndDTStyleNull() {
                return this.IsNull(this.tableInventory.iEndDTStyleColumn);
            }

            public void SetiEndDTStyleNull() {
                this[this.tableInventory.iEndDTStyleColumn] = global::System.Convert.DBNull;
            }

            public bool IsbDTWarnInvNull() {
                return this.IsNull(this.tableInventory.bDTWarnInvColumn);
            }

            public void SetbDTWarnInvNull() {
                this[this.tableInventory.bDTWarnInvColumn] = global::System.Convert.DBNull;
            }

            public bool IsfBackTaxRateNull() {
                return this.IsNull(this.tableInventory.fBackTaxRateColumn);
            }

            public void SetfBackTaxRateNull() {
                this[this.tableInventory.fBackTaxRateColumn] = global::System.Convert.DBNull;
            }

            public bool IscCIQCodeNull() {
                return this.IsNull(this.tableInventory.cCIQCodeColumn);
            }

            public void SetcCIQCodeNull() {
                this[this.tableInventory.cCIQCodeColumn] = global::System.Convert.DBNull;
            }

            public bool IscWGroupCodeNull() {
                return this.IsNull(this.tableInventory.cWGroupCodeColumn);
            }

            public void SetcWGroupCodeNull() {
                this[this.tableInventory.cWGroupCodeColumn] = global::System.Convert.DBNull;
            }

            public bool IscWUnitNull() {
                return this.IsNull(this.tableInventory.cWUnitColumn);
            }

            public void SetcWUnitNull() {
                this[this.tableInventory.cWUnitColumn] = global::System.Convert.DBNull;
            }

            public bool IsfGrossWNull() {
                return this.IsNull(this.tableInventory.fGrossWColumn);
            }

            public void SetfGrossWNull() {
                this[this.tableInventory.fGrossWColumn] = global::System.Convert.DBNull;
            }

            public bool IscVGroupCodeNull() {
                return this.IsNull(this.tableInventory.cVGroupCodeColumn);
            }

            public void SetcVGroupCodeNull() {
                this[this.tableInventory.cVGroupCodeColumn] = global::System.Convert.DBNull;
            }

            public bool IscVUnitNull() {
                return this.IsNull(this.tableInventory.cVUnitColumn);
            }

            public void SetcVUnitNull() {
                this[this.tableInventory.cVUnitColumn] = global::System.Convert.DBNull;
            }

            public bool IsfLengthNull() {
                return this.IsNull(this.tableInventory.fLengthColumn);
            }

            public void SetfLengthNull() {
                this[this.tableInventory.fLengthColumn] = global::System.Convert.DBNull;
            }

            public bool IsfWidthNull() {
                return this.IsNull(this.tableInventory.fWidthColumn);
            }

            public void SetfWidthNull() {
                this[this.tableInventory.fWidthColumn] = global::System.Convert.DBNull;
            }

            public bool IsfHeightNull() {
                return this.IsNull(this.tableInventory.fHeightColumn);
            }

            public void SetfHeightNull() {
                this[this.tableInventory.fHeightColumn] = global::System.Convert.DBNull;
            }

            public bool IsiDTUCounterNull() {
                return this.IsNull(this.tableInventory.iDTUCounterColumn);
            }

            public void SetiDTUCounterNull() {
                this[this.tableInventory.iDTUCounterColumn] = global::System.Convert.DBNull;
            }

            public bool IsiDTDCounterNull() {
                return this.IsNull(this.tableInventory.iDTDCounterColumn);
            }

            public void SetiDTDCounterNull() {
                this[this.tableInventory.iDTDCounterColumn] = global::System.Convert.DBNull;
            }

            public bool IsiBatchCounterNull() {
                return this.IsNull(this.tableInventory.iBatchCounterColumn);
            }

            public void SetiBatchCounterNull() {
                this[this.tableInventory.iBatchCounterColumn] = global::System.Convert.DBNull;
            }

            public bool IscShopUnitNull() {
                return this.IsNull(this.tableInventory.cShopUnitColumn);
            }

            public void SetcShopUnitNull() {
                this[this.tableInventory.cShopUnitColumn] = global::System.Convert.DBNull;
            }

            public bool IscPurPersonCodeNull() {
                return this.IsNull(this.tableInventory.cPurPersonCodeColumn);
            }

            public void SetcPurPersonCodeNull() {
                this[this.tableInventory.cPurPersonCodeColumn] = global::System.Convert.DBNull;
            }

            public bool IsbImportMedicineNull() {
                return this.IsNull(this.tableInventory.bImportMedicineColumn);
            }

            public void SetbImportMedicineNull() {
                this[this.tableInventory.bImportMedicineColumn] = global::System.Convert.DBNull;
            }

            public bool IsbFirstBusiMedicineNull() {
                return this.IsNull(this.tableInventory.bFirstBusiMedicineColumn);
            }

            public void SetbFirstBusiMedicineNull() {
                this[this.tableInventory.bFirstBusiMedicineColumn] = global::System.Convert.DBNull;
            }

            public bool IsbForeExplandNull() {
                return this.IsNull(this.tableInventory.bForeExplandColumn);
            }

            public void SetbForeExplandNull() {
                this[this.tableInventory.bForeExplandColumn] = global::System.Convert.DBNull;
            }

            public bool IscInvPlanCodeNull() {
                return this.IsNull(this.tableInventory.cInvPlanCodeColumn);
            }

            public void SetcInvPlanCodeNull() {
                this[this.tableInventory.cInvPlanCodeColumn] = global::System.Convert.DBNull;
            }

            public bool IsfConvertRateNull() {
                return this.IsNull(this.tableInventory.fConvertRateColumn);
            }

            public void SetfConvertRateNull() {
                this[this.tableInventory.fConvertRateColumn] = global::System.Convert.DBNull;
            }

            public bool IsdReplaceDateNull() {
                return this.IsNull(this.tableInventory.dReplaceDateColumn);
            }

            public void SetdReplaceDateNull() {
                this[this.tableInventory.dReplaceDateColumn] = global::System.Convert.DBNull;
            }

            public bool IsbInvModelNull() {
                return this.IsNull(this.tableInventory.bInvModelColumn);
            }

            public void SetbInvModelNull() {
                this[this.tableInventory.bInvModelColumn] = global::System.Convert.DBNull;
            }

            public bool IsbKCCutMantissaNull() {
                return this.IsNull(this.tableInventory.bKCCutMantissaColumn);
            }
            
            public void SetbKCCutMantissaNull() {
                this[this.tableInventory.bKCCutMantissaColumn] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Row event argument class
        ///</summary>
        [global::System.Diagnostics.DebuggerStepThrough()]
        public class InventoryRowChangeEvent : global::System.EventArgs {
            
            private InventoryRow eventRow;

            private global::System.Data.DataRowAction eventAction;

            public InventoryRowChangeEvent(InventoryRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            public InventoryRow Row {
                get {
                    return this.eventRow;
                }
            }

            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }

        public delegate void InventoryRowChangeEventHandler(object sender, InventoryRowChangeEvent e);
    }
}

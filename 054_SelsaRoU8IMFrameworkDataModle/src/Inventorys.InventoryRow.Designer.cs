namespace SelsaRo.U8.IM.Framework.DataModle {
    using System;
    
    
    public partial class Inventorys : global::System.Data.DataSet {
        public partial class InventoryDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            private InventoryRowChangeEventHandler InventoryRowChangingEvent;
            
            private InventoryRowChangeEventHandler InventoryRowChangedEvent;
            
            private InventoryRowChangeEventHandler InventoryRowDeletingEvent;
            
            private InventoryRowChangeEventHandler InventoryRowDeletedEvent;

            /// <summary>
            ///Creates a new Inventory row.
            ///</summary>
            public InventoryRow NewInventoryRow() {
                return ((InventoryRow)(this.NewRow()));
            }
            
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new InventoryRow(builder);
            }
            
            protected override global::System.Type GetRowType() {
                return typeof(InventoryRow);
            }
            
            /// <summary>
            ///Handles row changed event by invoking delegate(s) (if any) that subscribed to the event.
            ///</summary>
            /// <param name="e">A DataRowChangeEventArgs that contains the event data.</param>
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.InventoryRowChangedEvent != null)) {
                    this.InventoryRowChangedEvent(this, new InventoryRowChangeEvent(((InventoryRow)(e.Row)), e.Action));
                }
            }
            
            /// <summary>
            ///Handles row changing event by invoking delegate(s) (if any) that subscribed to the event.
            ///</summary>
            /// <param name="e">A DataRowChangeEventArgs that contains the event data.</param>
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.InventoryRowChangingEvent != null)) {
                    this.InventoryRowChangingEvent(this, new InventoryRowChangeEvent(((InventoryRow)(e.Row)), e.Action));
                }
            }
            
            /// <summary>
            ///Handles row deleted event by invoking delegate(s) (if any) that subscribed to the event.
            ///</summary>
            /// <param name="e">A DataRowChangeEventArgs that contains the event data.</param>
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.InventoryRowDeletedEvent != null)) {
                    this.InventoryRowDeletedEvent(this, new InventoryRowChangeEvent(((InventoryRow)(e.Row)), e.Action));
                }
            }
            
            /// <summary>
            ///Handles row deleting event by invoking delegate(s) (if any) that subscribed to the event.
            ///</summary>
            /// <param name="e">A DataRowChangeEventArgs that contains the event data.</param>
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.InventoryRowDeletingEvent != null)) {
                    this.InventoryRowDeletingEvent(this, new InventoryRowChangeEvent(((InventoryRow)(e.Row)), e.Action));
                }
            }
            
            /// <summary>
            ///Removes a Inventory row from the table.
            ///</summary>
            public void RemoveInventoryRow(InventoryRow row) {
                this.Rows.Remove(row);
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.Diagnostics.DebuggerStepThroughAttribute()]
        public partial class InventoryRow : global::System.Data.DataRow {
            
            private InventoryDataTable tableInventory;
            
            internal InventoryRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableInventory = ((InventoryDataTable)(this.Table));
            }
            
            public string cInvCode {
                get {
                    try {
                        return ((string)(this[this.tableInventory.cInvCodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInventory.cInvCodeColumn] = value;
                }
            }
            
            public string cInvAddCode {
                get {
                    try {
                        return ((string)(this[this.tableInventory.cInvAddCodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInventory.cInvAddCodeColumn] = value;
                }
            }
            
            public string cInvName {
                get {
                    try {
                        return ((string)(this[this.tableInventory.cInvNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInventory.cInvNameColumn] = value;
                }
            }
            
            public string cInvStd {
                get {
                    try {
                        return ((string)(this[this.tableInventory.cInvStdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInventory.cInvStdColumn] = value;
                }
            }
            
            public string cInvCCode {
                get {
                    try {
                        return ((string)(this[this.tableInventory.cInvCCodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInventory.cInvCCodeColumn] = value;
                }
            }
            
            public string cVenCode {
                get {
                    try {
                        return ((string)(this[this.tableInventory.cVenCodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInventory.cVenCodeColumn] = value;
                }
            }
            
            public string cReplaceItem {
                get {
                    try {
                        return ((string)(this[this.tableInventory.cReplaceItemColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInventory.cReplaceItemColumn] = value;
                }
            }
            
            public string cPosition {
                get {
                    try {
                        return ((string)(this[this.tableInventory.cPositionColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInventory.cPositionColumn] = value;
                }
            }
            
            public bool bSale {
                get {
                    try {
                        return ((bool)(this[this.tableInventory.bSaleColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInventory.bSaleColumn] = value;
                }
            }
            
            public bool bPurchase {
                get {
                    try {
                        return ((bool)(this[this.tableInventory.bPurchaseColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInventory.bPurchaseColumn] = value;
                }
            }
            
            public bool bSelf {
                get {
                    try {
                        return ((bool)(this[this.tableInventory.bSelfColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInventory.bSelfColumn] = value;
                }
            }
            
            public bool bComsume {
                get {
                    try {
                        return ((bool)(this[this.tableInventory.bComsumeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInventory.bComsumeColumn] = value;
                }
            }
            
            public bool bProducing {
                get {
                    try {
                        return ((bool)(this[this.tableInventory.bProducingColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInventory.bProducingColumn] = value;
                }
            }
            
            public bool bService {
                get {
                    try {
                        return ((bool)(this[this.tableInventory.bServiceColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInventory.bServiceColumn] = value;
                }
            }
            
            public bool bAccessary {
                get {
                    try {
                        return ((bool)(this[this.tableInventory.bAccessaryColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInventory.bAccessaryColumn] = value;
                }
            }
            
            public double iTaxRate {
                get {
                    try {
                        return ((double)(this[this.tableInventory.iTaxRateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInventory.iTaxRateColumn] = value;
                }
            }
            
            public double iInvWeight {
                get {
                    try {
                        return ((double)(this[this.tableInventory.iInvWeightColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInventory.iInvWeightColumn] = value;
                }
            }
            
            public double iVolume {
                get {
                    try {
                        return ((double)(this[this.tableInventory.iVolumeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInventory.iVolumeColumn] = value;
                }
            }
            
            public double iInvRCost {
                get {
                    try {
                        return ((double)(this[this.tableInventory.iInvRCostColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInventory.iInvRCostColumn] = value;
                }
            }
            
            public double iInvSPrice {
                get {
                    try {
                        return ((double)(this[this.tableInventory.iInvSPriceColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInventory.iInvSPriceColumn] = value;
                }
            }
            
            public double iInvSCost {
                get {
                    try {
                        return ((double)(this[this.tableInventory.iInvSCostColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInventory.iInvSCostColumn] = value;
                }
            }
            
            public double iInvLSCost {
                get {
                    try {
                        return ((double)(this[this.tableInventory.iInvLSCostColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInventory.iInvLSCostColumn] = value;
                }
            }
            
            public double iInvNCost {
                get {
                    try {
                        return ((double)(this[this.tableInventory.iInvNCostColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInventory.iInvNCostColumn] = value;
                }
            }
            
            public double iInvAdvance {
                get {
                    try {
                        return ((double)(this[this.tableInventory.iInvAdvanceColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInventory.iInvAdvanceColumn] = value;
                }
            }
            
            public double iInvBatch {
                get {
                    try {
                        return ((double)(this[this.tableInventory.iInvBatchColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInventory.iInvBatchColumn] = value;
                }
            }
            
            public double iSafeNum {
                get {
                    try {
                        return ((double)(this[this.tableInventory.iSafeNumColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInventory.iSafeNumColumn] = value;
                }
            }
            
            public double iTopSum {
                get {
                    try {
                        return ((double)(this[this.tableInventory.iTopSumColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInventory.iTopSumColumn] = value;
                }
            }
            
            public double iLowSum {
                get {
                    try {
                        return ((double)(this[this.tableInventory.iLowSumColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInventory.iLowSumColumn] = value;
                }
            }
            
            public double iOverStock {
                get {
                    try {
                        return ((double)(this[this.tableInventory.iOverStockColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInventory.iOverStockColumn] = value;
                }
            }
            
            public string cInvABC {
                get {
                    try {
                        return ((string)(this[this.tableInventory.cInvABCColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInventory.cInvABCColumn] = value;
                }
            }
            
            public bool bInvQuality {
                get {
                    try {
                        return ((bool)(this[this.tableInventory.bInvQualityColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInventory.bInvQualityColumn] = value;
                }
            }
            
            public bool bInvBatch {
                get {
                    try {
                        return ((bool)(this[this.tableInventory.bInvBatchColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInventory.bInvBatchColumn] = value;
                }
            }
            
            public bool bInvEntrust {
                get {
                    try {
                        return ((bool)(this[this.tableInventory.bInvEntrustColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInventory.bInvEntrustColumn] = value;
                }
            }
            
            public bool bInvOverStock {
                get {
                    try {
                        return ((bool)(this[this.tableInventory.bInvOverStockColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInventory.bInvOverStockColumn] = value;
                }
            }
            
            public System.DateTime dSDate {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableInventory.dSDateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInventory.dSDateColumn] = value;
                }
            }
            
            public System.DateTime dEDate {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableInventory.dEDateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInventory.dEDateColumn] = value;
                }
            }
            
            public bool bFree1 {
                get {
                    try {
                        return ((bool)(this[this.tableInventory.bFree1Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInventory.bFree1Column] = value;
                }
            }
            
            public bool bFree2 {
                get {
                    try {
                        return ((bool)(this[this.tableInventory.bFree2Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInventory.bFree2Column] = value;
                }
            }
            
            public string cInvDefine1 {
                get {
                    try {
                        return ((string)(this[this.tableInventory.cInvDefine1Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInventory.cInvDefine1Column] = value;
                }
            }
            
            public string cInvDefine2 {
                get {
                    try {
                        return ((string)(this[this.tableInventory.cInvDefine2Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInventory.cInvDefine2Column] = value;
                }
            }
            
            public string cInvDefine3 {
                get {
                    try {
                        return ((string)(this[this.tableInventory.cInvDefine3Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInventory.cInvDefine3Column] = value;
                }
            }
            
            public int I_id {
                get {
                    try {
                        return ((int)(this[this.tableInventory.I_idColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInventory.I_idColumn] = value;
                }
            }
            
            public bool bInvType {
                get {
                    try {
                        return ((bool)(this[this.tableInventory.bInvTypeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInventory.bInvTypeColumn] = value;
                }
            }
            
            public double iInvMPCost {
                get {
                    try {
                        return ((double)(this[this.tableInventory.iInvMPCostColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInventory.iInvMPCostColumn] = value;
                }
            }
            
            public string cQuality {
                get {
                    try {
                        return ((string)(this[this.tableInventory.cQualityColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInventory.cQualityColumn] = value;
                }
            }
            
            public double iInvSaleCost {
                get {
                    try {
                        return ((double)(this[this.tableInventory.iInvSaleCostColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInventory.iInvSaleCostColumn] = value;
                }
            }
            
            public double iInvSCost1 {
                get {
                    try {
                        return ((double)(this[this.tableInventory.iInvSCost1Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInventory.iInvSCost1Column] = value;
                }
            }
            
            public double iInvSCost2 {
                get {
                    try {
                        return ((double)(this[this.tableInventory.iInvSCost2Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInventory.iInvSCost2Column] = value;
                }
            }
            
            public double iInvSCost3 {
                get {
                    try {
                        return ((double)(this[this.tableInventory.iInvSCost3Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInventory.iInvSCost3Column] = value;
                }
            }
            
            public bool bFree3 {
                get {
                    try {
                        return ((bool)(this[this.tableInventory.bFree3Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInventory.bFree3Column] = value;
                }
            }
            
            public bool bFree4 {
                get {
                    try {
                        return ((bool)(this[this.tableInventory.bFree4Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInventory.bFree4Column] = value;
                }
            }
            
            public bool bFree5 {
                get {
                    try {
                        return ((bool)(this[this.tableInventory.bFree5Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInventory.bFree5Column] = value;
                }
            }
            
            public bool bFree6 {
                get {
                    try {
                        return ((bool)(this[this.tableInventory.bFree6Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInventory.bFree6Column] = value;
                }
            }
            
            public bool bFree7 {
                get {
                    try {
                        return ((bool)(this[this.tableInventory.bFree7Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInventory.bFree7Column] = value;
                }
            }
            
            public bool bFree8 {
                get {
                    try {
                        return ((bool)(this[this.tableInventory.bFree8Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInventory.bFree8Column] = value;
                }
            }
            
            public bool bFree9 {
                get {
                    try {
                        return ((bool)(this[this.tableInventory.bFree9Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInventory.bFree9Column] = value;
                }
            }
            
            public bool bFree10 {
                get {
                    try {
                        return ((bool)(this[this.tableInventory.bFree10Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInventory.bFree10Column] = value;
                }
            }
            
            public string cCreatePerson {
                get {
                    try {
                        return ((string)(this[this.tableInventory.cCreatePersonColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInventory.cCreatePersonColumn] = value;
                }
            }
            
            public string cModifyPerson {
                get {
                    try {
                        return ((string)(this[this.tableInventory.cModifyPersonColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInventory.cModifyPersonColumn] = value;
                }
            }
            
            public System.DateTime dModifyDate {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableInventory.dModifyDateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInventory.dModifyDateColumn] = value;
                }
            }
            
            public double fSubscribePoint {
                get {
                    try {
                        return ((double)(this[this.tableInventory.fSubscribePointColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInventory.fSubscribePointColumn] = value;
                }
            }
            
            public double fVagQuantity {
                get {
                    try {
                        return ((double)(this[this.tableInventory.fVagQuantityColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInventory.fVagQuantityColumn] = value;
                }
            }
            
            public string cValueType {
                get {
                    try {
                        return ((string)(this[this.tableInventory.cValueTypeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInventory.cValueTypeColumn] = value;
                }
            }
            
            public bool bFixExch {
                get {
                    try {
                        return ((bool)(this[this.tableInventory.bFixExchColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInventory.bFixExchColumn] = value;
                }
            }
            
            public double fOutExcess {
                get {
                    try {
                        return ((double)(this[this.tableInventory.fOutExcessColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInventory.fOutExcessColumn] = value;
                }
            }
            
            public double fInExcess {
                get {
                    try {
                        return ((double)(this[this.tableInventory.fInExcessColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInventory.fInExcessColumn] = value;
                }
            }
            
            public short iMassDate {
                get {
                    try {
                        return ((short)(this[this.tableInventory.iMassDateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInventory.iMassDateColumn] = value;
                }
            }
            
            public short iWarnDays {
                get {
                    try {
                        return ((short)(this[this.tableInventory.iWarnDaysColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInventory.iWarnDaysColumn] = value;
                }
            }
            
            public double fExpensesExch {
                get {
                    try {
                        return ((double)(this[this.tableInventory.fExpensesExchColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInventory.fExpensesExchColumn] = value;
                }
            }
            
            public bool bTrack {
                get {
                    try {
                        return ((bool)(this[this.tableInventory.bTrackColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInventory.bTrackColumn] = value;
                }
            }
            
            public bool bSerial {
                get {
                    try {
                        return ((bool)(this[this.tableInventory.bSerialColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInventory.bSerialColumn] = value;
                }
            }
            
            public bool bBarCode {
                get {
                    try {
                        return ((bool)(this[this.tableInventory.bBarCodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInventory.bBarCodeColumn] = value;
                }
            }
            
            public int iId {
                get {
                    try {
                        return ((int)(this[this.tableInventory.iIdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInventory.iIdColumn] = value;
                }
            }
            
            public string cBarCode {
                get {
                    try {
                        return ((string)(this[this.tableInventory.cBarCodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInventory.cBarCodeColumn] = value;
                }
            }
            
            public string cInvDefine4 {
                get {
                    try {
                        return ((string)(this[this.tableInventory.cInvDefine4Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInventory.cInvDefine4Column] = value;
                }
            }
            
            public string cInvDefine5 {
                get {
                    try {
                        return ((string)(this[this.tableInventory.cInvDefine5Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInventory.cInvDefine5Column] = value;
                }
            }
            
            public string cInvDefine6 {
                get {
                    try {
                        return ((string)(this[this.tableInventory.cInvDefine6Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInventory.cInvDefine6Column] = value;
                }
            }
            
            public string cInvDefine7 {
                get {
                    try {
                        return ((string)(this[this.tableInventory.cInvDefine7Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInventory.cInvDefine7Column] = value;
                }
            }
            
            public string cInvDefine8 {
                get {
                    try {
                        return ((string)(this[this.tableInventory.cInvDefine8Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInventory.cInvDefine8Column] = value;
                }
            }
            
            public string cInvDefine9 {
                get {
                    try {
                        return ((string)(this[this.tableInventory.cInvDefine9Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInventory.cInvDefine9Column] = value;
                }
            }
        }
    }
}

#pragma warning restore 1591

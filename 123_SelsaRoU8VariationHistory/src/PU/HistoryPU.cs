/*
 * Part of a strongly typed DataSet for purchase-order history. The nested detail row type gives
 * each nullable column a pair of methods: one asks the row whether that column currently holds
 * DBNull, and the other stores DBNull into it. Both reach the column through the row's table
 * reference rather than by column name. Two event argument classes each pair a typed row with the
 * DataRowAction that happened to it, and the two delegates fix the signature of handlers that
 * receive them. IsXNull is the check to make before treating a column as holding data, and
 * SetXNull is how a value is cleared.
 */
using System;
using System.Data;
using System.ComponentModel;

namespace SelsaRo.U8.Variation.History.PU {
	/// <summary>
	///Represents a strongly typed in-memory cache of data.
	///</summary>
	[global::System.Serializable()]
	[global::System.ComponentModel.DesignerCategoryAttribute("code")]
	[global::System.ComponentModel.ToolboxItem(true)]
	[global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedDataSetSchema")]
	[global::System.Xml.Serialization.XmlRootAttribute("HistoryPU")]
	[global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.DataSet")]
	[global::System.Runtime.InteropServices.ComVisible(false)]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
	public partial class HistoryPU : DataSet {
		
		/// <summary>
		///Represents strongly named DataRow class.
		///</summary>
		public partial class PO_PodetailsHistoryRow : DataRow {

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public bool IscDefine35Null() {
				// Every IsXNull method in this row works the same way. DataRow.IsNull, given the
				// column object from the row's table, returns true only when the value read for
				// that column is DBNull. Passing the DataColumn instead of its name avoids a
				// lookup by name.
				return this.IsNull(this.tablePO_PodetailsHistory.cDefine35Column);
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public void SetcDefine35Null() {
				// Convert.DBNull is DBNull.Value. The write goes through the DataRow indexer, so
				// it counts as an ordinary edit: outside BeginEdit an Unchanged row becomes
				// Modified, and RejectChanges can bring the old value back. If the column has
				// AllowDBNull set to false, the assignment throws NoNullAllowedException.
				this[this.tablePO_PodetailsHistory.cDefine35Column] = System.Convert.DBNull;
			}

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public bool IscDefine36Null() {
				return this.IsNull(this.tablePO_PodetailsHistory.cDefine36Column);
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public void SetcDefine36Null() {
				this[this.tablePO_PodetailsHistory.cDefine36Column] = System.Convert.DBNull;
			}

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public bool IscDefine37Null() {
				return this.IsNull(this.tablePO_PodetailsHistory.cDefine37Column);
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public void SetcDefine37Null() {
				this[this.tablePO_PodetailsHistory.cDefine37Column] = System.Convert.DBNull;
			}

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public bool IsiSOsIDNull() {
                // Example: after SetiSOsIDNull(), the next IsiSOsIDNull() returns true, and it
                // stays true until a non-DBNull value is stored in iSOsIDColumn.
                return this.IsNull(this.tablePO_PodetailsHistory.iSOsIDColumn);
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public void SetiSOsIDNull() {
                this[this.tablePO_PodetailsHistory.iSOsIDColumn] = System.Convert.DBNull;
			}

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public bool IsbTaxCostNull() {
				// Between BeginEdit and EndEdit this reads the proposed value, so a
				// SetbTaxCostNull() made in the same edit already reports true here.
				return this.IsNull(this.tablePO_PodetailsHistory.bTaxCostColumn);
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public void SetbTaxCostNull() {
				// Only this column is cleared; every other column of the row keeps its value.
				this[this.tablePO_PodetailsHistory.bTaxCostColumn] = System.Convert.DBNull;
			}

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public bool IscSourceNull() {
				return this.IsNull(this.tablePO_PodetailsHistory.cSourceColumn);
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public void SetcSourceNull() {
				this[this.tablePO_PodetailsHistory.cSourceColumn] = System.Convert.DBNull;
			}

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public bool IscbCloserNull() {
				return this.IsNull(this.tablePO_PodetailsHistory.cbCloserColumn);
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public void SetcbCloserNull() {
				this[this.tablePO_PodetailsHistory.cbCloserColumn] = System.Convert.DBNull;
			}

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public bool IsiPPartIdNull() {
				return this.IsNull(this.tablePO_PodetailsHistory.iPPartIdColumn);
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public void SetiPPartIdNull() {
				this[this.tablePO_PodetailsHistory.iPPartIdColumn] = System.Convert.DBNull;
			}

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public bool IsiPQuantityNull() {
				return this.IsNull(this.tablePO_PodetailsHistory.iPQuantityColumn);
			}
			
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public void SetiPQuantityNull() {
                // DBNull is not zero: after a quantity of 0 is stored, IsiPQuantityNull() returns
                // false, and only this setter makes it true.
                this[this.tablePO_PodetailsHistory.iPQuantityColumn] = System.Convert.DBNull;
			}

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public bool IsiPTOSeqNull() {
				return this.IsNull(this.tablePO_PodetailsHistory.iPTOSeqColumn);
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public void SetiPTOSeqNull() {
				this[this.tablePO_PodetailsHistory.iPTOSeqColumn] = System.Convert.DBNull;
			}

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public bool IsOrderTypeNull() {
				return this.IsNull(this.tablePO_PodetailsHistory.OrderTypeColumn);
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public void SetOrderTypeNull() {
				this[this.tablePO_PodetailsHistory.OrderTypeColumn] = System.Convert.DBNull;
			}

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public bool IsOrderDIdNull() {
				return this.IsNull(this.tablePO_PodetailsHistory.OrderDIdColumn);
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public void SetOrderDIdNull() {
				this[this.tablePO_PodetailsHistory.OrderDIdColumn] = System.Convert.DBNull;
			}

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public bool IsContractRowGUIDNull() {
				return this.IsNull(this.tablePO_PodetailsHistory.ContractRowGUIDColumn);
			}
			
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public void SetContractRowGUIDNull() {
                this[this.tablePO_PodetailsHistory.ContractRowGUIDColumn] = System.Convert.DBNull;
			}

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public bool IscupOrderCodeNull() {
				return this.IsNull(this.tablePO_PodetailsHistory.cupOrderCodeColumn);
			}
			
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public void SetcupOrderCodeNull() {
                this[this.tablePO_PodetailsHistory.cupOrderCodeColumn] = System.Convert.DBNull;
			}

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public bool IsiInvMPCostNull() {
				return this.IsNull(this.tablePO_PodetailsHistory.iInvMPCostColumn);
			}
			
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public void SetiInvMPCostNull() {
                this[this.tablePO_PodetailsHistory.iInvMPCostColumn] = System.Convert.DBNull;
			}

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public bool IsVariationActionNull() {
				return this.IsNull(this.tablePO_PodetailsHistory.VariationActionColumn);
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public void SetVariationActionNull() {
				// VariationLogId and SubVariationAction are left as they are; each column has its
				// own pair of methods and must be cleared separately.
				this[this.tablePO_PodetailsHistory.VariationActionColumn] = System.Convert.DBNull;
			}

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public bool IsVariationLogIdNull() {
				return this.IsNull(this.tablePO_PodetailsHistory.VariationLogIdColumn);
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public void SetVariationLogIdNull() {
				this[this.tablePO_PodetailsHistory.VariationLogIdColumn] = System.Convert.DBNull;
			}

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public bool IsSubVariationActionNull() {
				return this.IsNull(this.tablePO_PodetailsHistory.SubVariationActionColumn);
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public void SetSubVariationActionNull() {
				this[this.tablePO_PodetailsHistory.SubVariationActionColumn] = System.Convert.DBNull;
			}

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public bool IsContractCodeNull() {
				return this.IsNull(this.tablePO_PodetailsHistory.ContractCodeColumn);
			}
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public void SetContractCodeNull() {
				this[this.tablePO_PodetailsHistory.ContractCodeColumn] = System.Convert.DBNull;
			}

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public bool IsContractRowNoNull() {
				return this.IsNull(this.tablePO_PodetailsHistory.ContractRowNoColumn);
			}
			
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public void SetContractRowNoNull() {
                // If AcceptChanges runs after this call, DBNull becomes the original value, and
                // RejectChanges will no longer restore the earlier one.
                this[this.tablePO_PodetailsHistory.ContractRowNoColumn] = System.Convert.DBNull;
			}
		}
		
		/// <summary>
		///Row event argument class
		///</summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
		public class PO_PomainHistoryRowChangeEvent : EventArgs {
			
			/// <summary>
			/// The typed row this event is about. The constructor stores whatever reference it is
			/// given, including null.
			/// </summary>
			private PO_PomainHistoryRow eventRow;

            /// <summary>
            /// What happened to the row, as a DataRowAction value such as Add, Change, Delete,
            /// Commit or Rollback.
            /// </summary>
            private DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public PO_PomainHistoryRowChangeEvent(PO_PomainHistoryRow row, DataRowAction action)
            {
                this.eventRow = row;
                this.eventAction = action;
            }
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public PO_PomainHistoryRow Row {
				get {
					// Returns the stored reference, so handlers work on the live row passed to the
					// constructor, not on a snapshot.
					return this.eventRow;
				}
			}

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public DataRowAction Action {
				get {
					return this.eventAction;
				}
			}
		}
		
		/// <summary>
		///Row event argument class
		///</summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
		public class PO_PodetailsHistoryRowChangeEvent : EventArgs {
			
			/// <summary>
			/// Same shape as the main-row event class, but it carries a detail row.
			/// </summary>
			private PO_PodetailsHistoryRow eventRow;

            private DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public PO_PodetailsHistoryRowChangeEvent(PO_PodetailsHistoryRow row, DataRowAction action)
            {
                this.eventRow = row;
                this.eventAction = action;
            }
			
			[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public PO_PodetailsHistoryRow Row {
				get {
					return this.eventRow;
				}
			}

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
			public DataRowAction Action {
				get {
					return this.eventAction;
				}
			}
		}
		
		/// <summary>
		/// Handler signature for main-row change events. The sender is typed as object, so a
		/// handler that needs the source must cast it.
		/// </summary>
		public delegate void PO_PomainHistoryRowChangeEventHandler(object sender, PO_PomainHistoryRowChangeEvent e);
		
        /// <summary>
        /// The detail-row counterpart, which receives the detail event argument type.
        /// </summary>
        public delegate void PO_PodetailsHistoryRowChangeEventHandler(object sender, PO_PodetailsHistoryRowChangeEvent e);
    }
}

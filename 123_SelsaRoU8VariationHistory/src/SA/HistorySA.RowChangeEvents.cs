/*
 * Declares the handler delegates and event argument type that the typed dataset uses to report
 * changes to its sales order detail and main history rows. Each argument object keeps the changed
 * row and the DataRowAction given to its constructor, and exposes both read-only.
 */
namespace SelsaRo.U8.Variation.History.SA {
    using System;
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class HistorySA : global::System.Data.DataSet {
        
        /// <summary>
        /// Handlers receive the sender and an argument carrying the detail history row and the kind
        /// of change made to it.
        /// </summary>
        [global::System.Runtime.InteropServices.ComVisibleAttribute(false)]
        public delegate void SO_SODetailsHistoryRowChangeEventHandler(object sender, SO_SODetailsHistoryRowChangeEvent e);
        
        /// <summary>
        /// Same shape as the detail handler, but for main history rows.
        /// </summary>
        [global::System.Runtime.InteropServices.ComVisibleAttribute(false)]
        public delegate void SO_SOMainHistoryRowChangeEventHandler(object sender, SO_SOMainHistoryRowChangeEvent e);
        
        /// <summary>
        ///Row event argument class
        ///</summary>
        public partial class SO_SODetailsHistoryRowChangeEvent : global::System.EventArgs {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public SO_SODetailsHistoryRowChangeEvent(SO_SODetailsHistoryRow row, global::System.Data.DataRowAction action) {
                // Both values are fixed here and have no setters, so a handler cannot swap the row
                // or the action.
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public SO_SODetailsHistoryRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }
    }
}

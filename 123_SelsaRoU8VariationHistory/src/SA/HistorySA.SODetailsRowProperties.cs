/*
 * Gives typed read and write access to the cells of one row in the SO_SODetailsHistory table of
 * the HistorySA DataSet. Each property reads or writes one cell through the DataRow indexer. The
 * key is a DataColumn taken from the row's table object, tableSO_SODetailsHistory, so the row and
 * that table share one set of column objects. Getters unbox the stored object to the property's
 * CLR type. An empty cell holds DBNull, so that cast fails, and every getter except HistoryId
 * turns the failure into a StrongTypingException. The IsXNull and SetXNull pairs at the end let
 * callers test for an empty cell, or store one, before any typed read.
 */
namespace SelsaRo.U8.Variation.History.SA {
    /// <summary>
    ///表示来自数据源的强类型数据集。
    ///</summary>
    public partial class HistorySA : global::System.Data.DataSet {
        /// <summary>
        ///表示来自“SO_SODetailsHistory”表的强类型 DataRow。
        ///</summary>
        public partial class SO_SODetailsHistoryRow : global::System.Data.DataRow {

            /// <summary>
            /// Reads and writes the cFree3 cell as a string. The DebuggerNonUserCode attribute
            /// makes the debugger treat the accessor as non-user code, so Just My Code stepping
            /// passes over it. The same holds for every member in this class that carries the
            /// attribute.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string cFree3 {
                get {
                    // The cast sits inside try because an empty cell holds DBNull.Value, not null.
                    // Casting that object to string throws InvalidCastException, so an empty cell
                    // never reads back as a null string.
                    try {
                        return ((string)(this[this.tableSO_SODetailsHistory.cFree3Column]));
                    } catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“SO_SODetailsHistory”中列“cFree3”的值为 DBNull。", e);
                    }
                }
                // Assigning goes through the DataRow indexer, so it follows the row's state rules.
                // On a deleted row it throws DeletedRowInaccessibleException. On a read-only
                // column of an existing row it throws ReadOnlyException. It also raises the
                // table's ColumnChanging and ColumnChanged events.
                set {
                    // Example: outside BeginEdit, row.cFree3 = "A1" stores the string and moves an
                    // Unchanged row to Modified. The row then appears in the DataSet's GetChanges
                    // result, and RejectChanges would restore the earlier value.
                    this[this.tableSO_SODetailsHistory.cFree3Column] = value;
                }
            }
            
            /// <summary>
            /// Same string accessor as cFree3, keyed by the cFree4 column. An empty cell throws
            /// StrongTypingException on read, and a write goes through the indexer with the same
            /// row-state effects.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string cFree4 {
                get {
                    try {
                        return ((string)(this[this.tableSO_SODetailsHistory.cFree4Column]));
                    } catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“SO_SODetailsHistory”中列“cFree4”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableSO_SODetailsHistory.cFree4Column] = value;
                }
            }
            
            /// <summary>
            /// The cFree5 accessor differs from the cFree3 and cFree4 accessors only in its column
            /// key. The cFree6 through cFree10 accessors below repeat the same pattern.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string cFree5 {
                get {
                    try {
                        return ((string)(this[this.tableSO_SODetailsHistory.cFree5Column]));
                    } catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“SO_SODetailsHistory”中列“cFree5”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableSO_SODetailsHistory.cFree5Column] = value;
                }
            }
            
            /// <summary>
            /// String accessor for cFree6. As with the others, a caller that may meet an empty cell
            /// has to test it with IsNull on the column before reading, or catch
            /// StrongTypingException.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string cFree6 {
                get {
                    try {
                        return ((string)(this[this.tableSO_SODetailsHistory.cFree6Column]));
                    } catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“SO_SODetailsHistory”中列“cFree6”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableSO_SODetailsHistory.cFree6Column] = value;
                }
            }
            
            /// <summary>
            /// String accessor for cFree7, keyed by cFree7Column on the table object.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string cFree7 {
                get {
                    try {
                        return ((string)(this[this.tableSO_SODetailsHistory.cFree7Column]));
                    } catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“SO_SODetailsHistory”中列“cFree7”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableSO_SODetailsHistory.cFree7Column] = value;
                }
            }
            
            /// <summary>
            /// String accessor for cFree8. The column key is the only difference from the
            /// neighbouring cFree properties.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string cFree8 {
                get {
                    try {
                        return ((string)(this[this.tableSO_SODetailsHistory.cFree8Column]));
                    } catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“SO_SODetailsHistory”中列“cFree8”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableSO_SODetailsHistory.cFree8Column] = value;
                }
            }
            
            /// <summary>
            /// String accessor for cFree9.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string cFree9 {
                get {
                    try {
                        return ((string)(this[this.tableSO_SODetailsHistory.cFree9Column]));
                    } catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“SO_SODetailsHistory”中列“cFree9”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableSO_SODetailsHistory.cFree9Column] = value;
                }
            }
            
            /// <summary>
            /// String accessor for cFree10, the last of the cFree string columns in this class.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string cFree10 {
                get {
                    try {
                        return ((string)(this[this.tableSO_SODetailsHistory.cFree10Column]));
                    } catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“SO_SODetailsHistory”中列“cFree10”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableSO_SODetailsHistory.cFree10Column] = value;
                }
            }
            
            /// <summary>
            /// Reads the cell by unboxing it to decimal. This needs the boxed object to be a
            /// decimal exactly, which holds when the column's DataType is decimal, because the row
            /// stores values in that type. Example: a stored 6.8 returns 6.8m, and an empty cell
            /// throws StrongTypingException.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal iInvExchRate {
                get {
                    try {
                        return ((decimal)(this[this.tableSO_SODetailsHistory.iInvExchRateColumn]));
                    } catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“SO_SODetailsHistory”中列“iInvExchRate”的值为 DBNull。", e);
                    }
                }
                // The setter boxes the decimal. If the column's DataType differs, the indexer
                // converts the value, and it throws ArgumentException when no conversion exists.
                set {
                    this[this.tableSO_SODetailsHistory.iInvExchRateColumn] = value;
                }
            }
            
            /// <summary>
            /// String accessor for cUnitID, using the same empty-cell handling as the cFree
            /// columns.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string cUnitID {
                get {
                    try {
                        return ((string)(this[this.tableSO_SODetailsHistory.cUnitIDColumn]));
                    } catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“SO_SODetailsHistory”中列“cUnitID”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableSO_SODetailsHistory.cUnitIDColumn] = value;
                }
            }

            /// <summary>
            /// Returns the ID cell as int. An empty cell throws StrongTypingException rather than
            /// yielding 0, so code that wants a default has to check for DBNull first, for example
            /// with IsNull on IDColumn.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int ID {
                get {
                    try {
                        return ((int)(this[this.tableSO_SODetailsHistory.IDColumn]));
                    } catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“SO_SODetailsHistory”中列“ID”的值为 DBNull。", e);
                    }
                }
                // If IDColumn is part of a unique constraint and constraints are enforced,
                // assigning a value already held by another row makes this assignment throw
                // ConstraintException.
                set {
                    this[this.tableSO_SODetailsHistory.IDColumn] = value;
                }
            }
            
            /// <summary>
            /// String accessor for cDefine28. The cDefine29 through cDefine33 accessors that follow
            /// are strings too.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string cDefine28 {
                get {
                    try {
                        return ((string)(this[this.tableSO_SODetailsHistory.cDefine28Column]));
                    } catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“SO_SODetailsHistory”中列“cDefine28”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableSO_SODetailsHistory.cDefine28Column] = value;
                }
            }
            
            /// <summary>
            /// String accessor for cDefine29.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string cDefine29 {
                get {
                    try {
                        return ((string)(this[this.tableSO_SODetailsHistory.cDefine29Column]));
                    } catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“SO_SODetailsHistory”中列“cDefine29”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableSO_SODetailsHistory.cDefine29Column] = value;
                }
            }
            
            /// <summary>
            /// String accessor for cDefine30.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string cDefine30 {
                get {
                    try {
                        return ((string)(this[this.tableSO_SODetailsHistory.cDefine30Column]));
                    } catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“SO_SODetailsHistory”中列“cDefine30”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableSO_SODetailsHistory.cDefine30Column] = value;
                }
            }
            
            /// <summary>
            /// String accessor for cDefine31.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string cDefine31 {
                get {
                    try {
                        return ((string)(this[this.tableSO_SODetailsHistory.cDefine31Column]));
                    } catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“SO_SODetailsHistory”中列“cDefine31”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableSO_SODetailsHistory.cDefine31Column] = value;
                }
            }
            
            /// <summary>
            /// String accessor for cDefine32.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string cDefine32 {
                get {
                    try {
                        return ((string)(this[this.tableSO_SODetailsHistory.cDefine32Column]));
                    } catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“SO_SODetailsHistory”中列“cDefine32”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableSO_SODetailsHistory.cDefine32Column] = value;
                }
            }
            
            /// <summary>
            /// String accessor for cDefine33, the last string-typed accessor in the cDefine run.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string cDefine33 {
                get {
                    try {
                        return ((string)(this[this.tableSO_SODetailsHistory.cDefine33Column]));
                    } catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“SO_SODetailsHistory”中列“cDefine33”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableSO_SODetailsHistory.cDefine33Column] = value;
                }
            }
            
            /// <summary>
            /// Unlike cDefine28 to cDefine33, cDefine34 and cDefine35 read as int. A cell holding 7
            /// returns 7, and an empty cell throws StrongTypingException rather than returning 0.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int cDefine34 {
                get {
                    try {
                        // Unboxing to int requires a boxed Int32; a boxed Int64 or decimal would
                        // also land in the catch below, because unboxing never widens or narrows.
                        return ((int)(this[this.tableSO_SODetailsHistory.cDefine34Column]));
                    } catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“SO_SODetailsHistory”中列“cDefine34”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableSO_SODetailsHistory.cDefine34Column] = value;
                }
            }
            
            /// <summary>
            /// Int accessor for cDefine35, matching cDefine34.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int cDefine35 {
                get {
                    try {
                        return ((int)(this[this.tableSO_SODetailsHistory.cDefine35Column]));
                    } catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“SO_SODetailsHistory”中列“cDefine35”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableSO_SODetailsHistory.cDefine35Column] = value;
                }
            }
            
            /// <summary>
            /// cDefine36 and cDefine37 read as DateTime. DateTime is a struct, so an empty cell
            /// cannot come back as null or as a placeholder date; the getter throws
            /// StrongTypingException instead.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime cDefine36 {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableSO_SODetailsHistory.cDefine36Column]));
                    } catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“SO_SODetailsHistory”中列“cDefine36”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableSO_SODetailsHistory.cDefine36Column] = value;
                }
            }
            
            /// <summary>
            /// DateTime accessor for cDefine37, with the same empty-cell rule as cDefine36.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime cDefine37 {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableSO_SODetailsHistory.cDefine37Column]));
                    } catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“SO_SODetailsHistory”中列“cDefine37”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableSO_SODetailsHistory.cDefine37Column] = value;
                }
            }
            
            /// <summary>
            /// Decimal accessor for FPurQuan. The decimal type keeps arithmetic with the other
            /// decimal properties, such as iMoQuantity or iPPartQty, free of casts.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal FPurQuan {
                get {
                    try {
                        return ((decimal)(this[this.tableSO_SODetailsHistory.FPurQuanColumn]));
                    } catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“SO_SODetailsHistory”中列“FPurQuan”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableSO_SODetailsHistory.FPurQuanColumn] = value;
                }
            }
            
            /// <summary>
            /// fSaleCost and fSalePrice are double, not decimal, so C# will not combine them with
            /// the decimal properties here without an explicit conversion. For example, fSalePrice
            /// * (double)FPurQuan compiles, but fSalePrice * FPurQuan does not.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double fSaleCost {
                get {
                    try {
                        // Unboxing to double requires a boxed Double, so a column holding decimal
                        // would fail here and be reported as StrongTypingException.
                        return ((double)(this[this.tableSO_SODetailsHistory.fSaleCostColumn]));
                    } catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“SO_SODetailsHistory”中列“fSaleCost”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableSO_SODetailsHistory.fSaleCostColumn] = value;
                }
            }
            
            /// <summary>
            /// Double accessor for fSalePrice, paired with fSaleCost above.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double fSalePrice {
                get {
                    try {
                        return ((double)(this[this.tableSO_SODetailsHistory.fSalePriceColumn]));
                    } catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“SO_SODetailsHistory”中列“fSalePrice”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableSO_SODetailsHistory.fSalePriceColumn] = value;
                }
            }
            
            /// <summary>
            /// String accessor for cQuoCode.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string cQuoCode {
                get {
                    try {
                        return ((string)(this[this.tableSO_SODetailsHistory.cQuoCodeColumn]));
                    } catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“SO_SODetailsHistory”中列“cQuoCode”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableSO_SODetailsHistory.cQuoCodeColumn] = value;
                }
            }
            
            /// <summary>
            /// Int accessor for iQuoID. An empty cell throws StrongTypingException, so a row with
            /// no value in this column has to be recognized through IsNull before reading.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int iQuoID {
                get {
                    try {
                        return ((int)(this[this.tableSO_SODetailsHistory.iQuoIDColumn]));
                    } catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“SO_SODetailsHistory”中列“iQuoID”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableSO_SODetailsHistory.iQuoIDColumn] = value;
                }
            }
            
            /// <summary>
            /// String accessor for cSCloser.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string cSCloser {
                get {
                    try {
                        return ((string)(this[this.tableSO_SODetailsHistory.cSCloserColumn]));
                    } catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“SO_SODetailsHistory”中列“cSCloser”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableSO_SODetailsHistory.cSCloserColumn] = value;
                }
            }
            
            /// <summary>
            /// DateTime accessor for dPreMoDate. It returns the stored value as is; an empty cell
            /// throws StrongTypingException.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime dPreMoDate {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableSO_SODetailsHistory.dPreMoDateColumn]));
                    } catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“SO_SODetailsHistory”中列“dPreMoDate”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableSO_SODetailsHistory.dPreMoDateColumn] = value;
                }
            }
            
            /// <summary>
            /// Int accessor for iRowNo. Example: a cell holding 3 reads back as 3, and assigning 4
            /// stores a boxed 4 through the indexer and raises the column-change events.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int iRowNo {
                get {
                    try {
                        return ((int)(this[this.tableSO_SODetailsHistory.iRowNoColumn]));
                    } catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“SO_SODetailsHistory”中列“iRowNo”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableSO_SODetailsHistory.iRowNoColumn] = value;
                }
            }
            
            /// <summary>
            /// Int accessor for iCusBomID.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int iCusBomID {
                get {
                    try {
                        return ((int)(this[this.tableSO_SODetailsHistory.iCusBomIDColumn]));
                    } catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“SO_SODetailsHistory”中列“iCusBomID”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableSO_SODetailsHistory.iCusBomIDColumn] = value;
                }
            }
            
            /// <summary>
            /// Decimal accessor for iMoQuantity.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal iMoQuantity {
                get {
                    try {
                        return ((decimal)(this[this.tableSO_SODetailsHistory.iMoQuantityColumn]));
                    } catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“SO_SODetailsHistory”中列“iMoQuantity”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableSO_SODetailsHistory.iMoQuantityColumn] = value;
                }
            }
            
            /// <summary>
            /// String accessor for cContractID.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string cContractID {
                get {
                    try {
                        return ((string)(this[this.tableSO_SODetailsHistory.cContractIDColumn]));
                    } catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“SO_SODetailsHistory”中列“cContractID”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableSO_SODetailsHistory.cContractIDColumn] = value;
                }
            }
            
            /// <summary>
            /// String accessor for cContractTagCode.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string cContractTagCode {
                get {
                    try {
                        return ((string)(this[this.tableSO_SODetailsHistory.cContractTagCodeColumn]));
                    } catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“SO_SODetailsHistory”中列“cContractTagCode”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableSO_SODetailsHistory.cContractTagCodeColumn] = value;
                }
            }
            
            /// <summary>
            /// Reads the cell as a Guid. Guid is a value type, so the getter cannot report a
            /// missing value as null; an empty cell throws StrongTypingException.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.Guid cContractRowGuid {
                get {
                    try {
                        // Unboxing needs a boxed System.Guid. A string holding a Guid's text would
                        // not unbox here and would also end in the catch.
                        return ((global::System.Guid)(this[this.tableSO_SODetailsHistory.cContractRowGuidColumn]));
                    } catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“SO_SODetailsHistory”中列“cContractRowGuid”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableSO_SODetailsHistory.cContractRowGuidColumn] = value;
                }
            }
            
            /// <summary>
            /// Int accessor for iPPartSeqID.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int iPPartSeqID {
                get {
                    try {
                        return ((int)(this[this.tableSO_SODetailsHistory.iPPartSeqIDColumn]));
                    } catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“SO_SODetailsHistory”中列“iPPartSeqID”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableSO_SODetailsHistory.iPPartSeqIDColumn] = value;
                }
            }
            
            /// <summary>
            /// Int accessor for iPPartID.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int iPPartID {
                get {
                    try {
                        return ((int)(this[this.tableSO_SODetailsHistory.iPPartIDColumn]));
                    } catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“SO_SODetailsHistory”中列“iPPartID”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableSO_SODetailsHistory.iPPartIDColumn] = value;
                }
            }
            
            /// <summary>
            /// Decimal accessor for iPPartQty.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal iPPartQty {
                get {
                    try {
                        return ((decimal)(this[this.tableSO_SODetailsHistory.iPPartQtyColumn]));
                    } catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“SO_SODetailsHistory”中列“iPPartQty”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableSO_SODetailsHistory.iPPartQtyColumn] = value;
                }
            }
            
            /// <summary>
            /// String accessor for cCusInvCode.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string cCusInvCode {
                get {
                    try {
                        return ((string)(this[this.tableSO_SODetailsHistory.cCusInvCodeColumn]));
                    } catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“SO_SODetailsHistory”中列“cCusInvCode”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableSO_SODetailsHistory.cCusInvCodeColumn] = value;
                }
            }
            
            /// <summary>
            /// String accessor for cCusInvName.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string cCusInvName {
                get {
                    try {
                        return ((string)(this[this.tableSO_SODetailsHistory.cCusInvNameColumn]));
                    } catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“SO_SODetailsHistory”中列“cCusInvName”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableSO_SODetailsHistory.cCusInvNameColumn] = value;
                }
            }
            
            /// <summary>
            /// Decimal accessor for iPreKeepQuantity. This and the three iPreKeep properties after
            /// it share one pattern and differ only in their column keys.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal iPreKeepQuantity {
                get {
                    try {
                        return ((decimal)(this[this.tableSO_SODetailsHistory.iPreKeepQuantityColumn]));
                    } catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“SO_SODetailsHistory”中列“iPreKeepQuantity”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableSO_SODetailsHistory.iPreKeepQuantityColumn] = value;
                }
            }
            
            /// <summary>
            /// Decimal accessor for iPreKeepNum.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal iPreKeepNum {
                get {
                    try {
                        return ((decimal)(this[this.tableSO_SODetailsHistory.iPreKeepNumColumn]));
                    } catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“SO_SODetailsHistory”中列“iPreKeepNum”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableSO_SODetailsHistory.iPreKeepNumColumn] = value;
                }
            }
            
            /// <summary>
            /// Decimal accessor for iPreKeepTotQuantity.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal iPreKeepTotQuantity {
                get {
                    try {
                        return ((decimal)(this[this.tableSO_SODetailsHistory.iPreKeepTotQuantityColumn]));
                    } catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“SO_SODetailsHistory”中列“iPreKeepTotQuantity”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableSO_SODetailsHistory.iPreKeepTotQuantityColumn] = value;
                }
            }
            
            /// <summary>
            /// Decimal accessor for iPreKeepTotNum.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal iPreKeepTotNum {
                get {
                    try {
                        return ((decimal)(this[this.tableSO_SODetailsHistory.iPreKeepTotNumColumn]));
                    } catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“SO_SODetailsHistory”中列“iPreKeepTotNum”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableSO_SODetailsHistory.iPreKeepTotNumColumn] = value;
                }
            }
            
            /// <summary>
            /// DateTime accessor for dreleasedate. An empty cell throws StrongTypingException
            /// rather than returning a default date.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime dreleasedate {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableSO_SODetailsHistory.dreleasedateColumn]));
                    } catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“SO_SODetailsHistory”中列“dreleasedate”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableSO_SODetailsHistory.dreleasedateColumn] = value;
                }
            }
            
            /// <summary>
            /// Though its prefix matches fSaleCost, fcusminprice is typed decimal. It therefore
            /// mixes with FPurQuan without a cast, but needs a conversion to combine with
            /// fSalePrice.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal fcusminprice {
                get {
                    try {
                        return ((decimal)(this[this.tableSO_SODetailsHistory.fcusminpriceColumn]));
                    } catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“SO_SODetailsHistory”中列“fcusminprice”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableSO_SODetailsHistory.fcusminpriceColumn] = value;
                }
            }
            
            /// <summary>
            /// Decimal accessor for fimquantity.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal fimquantity {
                get {
                    try {
                        return ((decimal)(this[this.tableSO_SODetailsHistory.fimquantityColumn]));
                    } catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“SO_SODetailsHistory”中列“fimquantity”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableSO_SODetailsHistory.fimquantityColumn] = value;
                }
            }
            
            /// <summary>
            /// Decimal accessor for fomquantity, typed like fimquantity.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal fomquantity {
                get {
                    try {
                        return ((decimal)(this[this.tableSO_SODetailsHistory.fomquantityColumn]));
                    } catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“SO_SODetailsHistory”中列“fomquantity”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableSO_SODetailsHistory.fomquantityColumn] = value;
                }
            }
            
            /// <summary>
            /// Reads the cell as bool. An empty cell is neither true nor false here and throws
            /// StrongTypingException, so a three-way check (true, false, empty) needs IsNull on
            /// ballpurchaseColumn first.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool ballpurchase {
                get {
                    try {
                        return ((bool)(this[this.tableSO_SODetailsHistory.ballpurchaseColumn]));
                    } catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“SO_SODetailsHistory”中列“ballpurchase”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableSO_SODetailsHistory.ballpurchaseColumn] = value;
                }
            }
            
            /// <summary>
            /// This is the only getter in this class without a try/catch. An empty cell surfaces as
            /// a bare InvalidCastException, which a handler for StrongTypingException does not
            /// catch.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public long HistoryId {
                get {
                    // Unboxing requires a boxed Int64. A boxed Int32 would also throw
                    // InvalidCastException here, because unboxing does not widen to long.
                    return ((long)(this[this.tableSO_SODetailsHistory.HistoryIdColumn]));
                }
                set {
                    this[this.tableSO_SODetailsHistory.HistoryIdColumn] = value;
                }
            }
            
            /// <summary>
            /// Unboxes the cell to byte, so the stored value must be a boxed Byte; a stored 3 reads
            /// back as (byte)3. Assigning an int variable needs an explicit cast, while a constant
            /// from 0 to 255 converts implicitly.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public byte VariationAction {
                get {
                    try {
                        return ((byte)(this[this.tableSO_SODetailsHistory.VariationActionColumn]));
                    } catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“SO_SODetailsHistory”中列“VariationAction”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableSO_SODetailsHistory.VariationActionColumn] = value;
                }
            }
            
            /// <summary>
            /// Int accessor for VariationLogId. An empty cell is wrapped into StrongTypingException
            /// like the other typed reads.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int VariationLogId {
                get {
                    try {
                        return ((int)(this[this.tableSO_SODetailsHistory.VariationLogIdColumn]));
                    } catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“SO_SODetailsHistory”中列“VariationLogId”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableSO_SODetailsHistory.VariationLogIdColumn] = value;
                }
            }
            
            /// <summary>
            /// Byte accessor for SubVariationAction, following the same rules as VariationAction.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public byte SubVariationAction {
                get {
                    try {
                        return ((byte)(this[this.tableSO_SODetailsHistory.SubVariationActionColumn]));
                    } catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“SO_SODetailsHistory”中列“SubVariationAction”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableSO_SODetailsHistory.SubVariationActionColumn] = value;
                }
            }
            
            /// <summary>
            /// Returns true when the cOrderCode cell holds DBNull. Calling it before a typed read
            /// of that column avoids a StrongTypingException.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IscOrderCodeNull() {
                // IsNull(DataColumn) checks the row's default version, so on a deleted row it
                // throws DeletedRowInaccessibleException rather than returning a result.
                return this.IsNull(this.tableSO_SODetailsHistory.cOrderCodeColumn);
            }
            
            /// <summary>
            /// Marks the cOrderCode cell as empty; afterwards IscOrderCodeNull returns true until
            /// another value is assigned.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetcOrderCodeNull() {
                // Convert.DBNull is DBNull.Value. The write uses the same indexer as the typed
                // setters, so it changes RowState and fires the column-change events just as
                // assigning a value does.
                this[this.tableSO_SODetailsHistory.cOrderCodeColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Tests whether the dPreDate cell is empty, using the same IsNull check as
            /// IscOrderCodeNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsdPreDateNull() {
                return this.IsNull(this.tableSO_SODetailsHistory.dPreDateColumn);
            }
            
            /// <summary>
            /// Stores DBNull in dPreDate. RejectChanges on the row would bring back the previous
            /// value.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetdPreDateNull() {
                this[this.tableSO_SODetailsHistory.dPreDateColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Tests the iQuantity cell for DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsiQuantityNull() {
                return this.IsNull(this.tableSO_SODetailsHistory.iQuantityColumn);
            }
            
            /// <summary>
            /// Example: after SetiQuantityNull(), IsiQuantityNull() returns true. Assigning a
            /// number to iQuantityColumn through the indexer makes it false again.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetiQuantityNull() {
                this[this.tableSO_SODetailsHistory.iQuantityColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Tests the iNum cell for DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsiNumNull() {
                return this.IsNull(this.tableSO_SODetailsHistory.iNumColumn);
            }
            
            /// <summary>
            /// Stores DBNull in the iNum cell.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetiNumNull() {
                this[this.tableSO_SODetailsHistory.iNumColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Tests the iQuotedPrice cell for DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsiQuotedPriceNull() {
                return this.IsNull(this.tableSO_SODetailsHistory.iQuotedPriceColumn);
            }
            
            /// <summary>
            /// Stores DBNull in the iQuotedPrice cell.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetiQuotedPriceNull() {
                this[this.tableSO_SODetailsHistory.iQuotedPriceColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Tests the iUnitPrice cell for DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsiUnitPriceNull() {
                return this.IsNull(this.tableSO_SODetailsHistory.iUnitPriceColumn);
            }
            
            /// <summary>
            /// Stores DBNull in the iUnitPrice cell.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetiUnitPriceNull() {
                this[this.tableSO_SODetailsHistory.iUnitPriceColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Tests the iTaxUnitPrice cell for DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsiTaxUnitPriceNull() {
                return this.IsNull(this.tableSO_SODetailsHistory.iTaxUnitPriceColumn);
            }
            
            /// <summary>
            /// Stores DBNull in the iTaxUnitPrice cell.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetiTaxUnitPriceNull() {
                this[this.tableSO_SODetailsHistory.iTaxUnitPriceColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Tests the iMoney cell for DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsiMoneyNull() {
                return this.IsNull(this.tableSO_SODetailsHistory.iMoneyColumn);
            }
            
            /// <summary>
            /// Stores DBNull in the iMoney cell.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetiMoneyNull() {
                this[this.tableSO_SODetailsHistory.iMoneyColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Tests the iTax cell for DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsiTaxNull() {
                return this.IsNull(this.tableSO_SODetailsHistory.iTaxColumn);
            }
            
            /// <summary>
            /// Stores DBNull in the iTax cell.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetiTaxNull() {
                this[this.tableSO_SODetailsHistory.iTaxColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Tests the iSum cell for DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsiSumNull() {
                return this.IsNull(this.tableSO_SODetailsHistory.iSumColumn);
            }
            
            /// <summary>
            /// Stores DBNull in the iSum cell.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetiSumNull() {
                this[this.tableSO_SODetailsHistory.iSumColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Tests the iDisCount cell for DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsiDisCountNull() {
                return this.IsNull(this.tableSO_SODetailsHistory.iDisCountColumn);
            }
            
            /// <summary>
            /// Stores DBNull in the iDisCount cell.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetiDisCountNull() {
                this[this.tableSO_SODetailsHistory.iDisCountColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Tests the iNatUnitPrice cell for DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsiNatUnitPriceNull() {
                return this.IsNull(this.tableSO_SODetailsHistory.iNatUnitPriceColumn);
            }
            
            /// <summary>
            /// Stores DBNull in the iNatUnitPrice cell.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetiNatUnitPriceNull() {
                this[this.tableSO_SODetailsHistory.iNatUnitPriceColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Tests the iNatMoney cell for DBNull. Like the other checks, it reads the row's
            /// default version.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsiNatMoneyNull() {
                return this.IsNull(this.tableSO_SODetailsHistory.iNatMoneyColumn);
            }
        }
    }
}
#pragma warning restore 1591

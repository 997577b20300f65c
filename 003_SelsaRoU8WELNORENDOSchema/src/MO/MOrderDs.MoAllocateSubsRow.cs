/*
 * Suppresses the missing XML documentation warning for the public members below until it is
 * restored at the end. The code gives typed access to one row of the MoAllocateSubs table in the
 * MOrderDs data set, and defines the event-argument types and handler delegates that report row
 * changes for four of the data set's tables. Each typed property reads or writes its cell through
 * the DataRow indexer, using a column object taken from the row's tableMoAllocateSubs field. A
 * DBNull cell makes the getter's cast fail, and the getter rethrows that failure as a
 * StrongTypingException. Paired IsXNull and SetXNull methods test for DBNull or store it, so
 * callers test before they read a cell that may be empty. The MoAllocatesRow property follows a
 * named parent relation, and an explicit IDataRow implementation forwards its members to the
 * DataRow base so that code holding only the interface can work with the row.
 */
#pragma warning disable 1591

namespace SelsaRo.U8.WELNOREN.DOSchema.MO {
    using System;
    using System.Data;
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class MOrderDs : System.Data.DataSet, IOrderDs {
        /// <summary>
        /// Handler signature for MoAllocateSubs row-change notifications; the argument carries the
        /// affected row and the DataRowAction that was applied to it.
        /// </summary>
        public delegate void MoAllocateSubsRowChangeEventHandler(object sender, MoAllocateSubsRowChangeEvent e);
        /// <summary>
        /// Handler signature for MOrderDetails row-change notifications, paired with
        /// MOrderDetailsRowChangeEvent below.
        /// </summary>
        public delegate void MOrderDetailsRowChangeEventHandler(object sender, MOrderDetailsRowChangeEvent e);
        /// <summary>
        /// Handler signature for MoAllocates row-change notifications, paired with
        /// MoAllocatesRowChangeEvent below.
        /// </summary>
        public delegate void MoAllocatesRowChangeEventHandler(object sender, MoAllocatesRowChangeEvent e);
        /// <summary>
        /// Handler signature for Order row-change notifications, paired with OrderRowChangeEvent
        /// below.
        /// </summary>
        public delegate void OrderRowChangeEventHandler(object sender, OrderRowChangeEvent e);

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class MoAllocateSubsRow : System.Data.DataRow, IMoAllocateSubsRow, IDataRow {
            /// <summary>
            /// Binary cell. When the cell holds DBNull, the byte[] cast fails, so the getter throws
            /// instead of returning null; check IsUftsNull first.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public byte[] Ufts {
                get {
                    try {
                        return ((byte[])(this[this.tableMoAllocateSubs.UftsColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        // The message names the table and the column and states that the value is
                        // DBNull. The original InvalidCastException is kept as the inner
                        // exception.
                        throw new global::System.Data.StrongTypingException("表“MoAllocateSubs”中列“Ufts”的值为 DBNull。", e);
                    }
                }
                set {
                    // Writes go through the DataRow indexer, which checks the value against the
                    // column's DataType and raises ColumnChanging and ColumnChanged. To empty the
                    // cell, use SetUftsNull.
                    this[this.tableMoAllocateSubs.UftsColumn] = value;
                }
            }
            
            /// <summary>
            /// String cell with the same rule as the others: a DBNull cell throws
            /// StrongTypingException rather than returning null.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define22 {
                get {
                    try {
                        return ((string)(this[this.tableMoAllocateSubs.Define22Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        // The same message pattern is repeated for every typed getter, with only
                        // the column name changed.
                        throw new global::System.Data.StrongTypingException("表“MoAllocateSubs”中列“Define22”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMoAllocateSubs.Define22Column] = value;
                }
            }
            
            /// <summary>
            /// String cell; read it only after IsDefine23Null returns false.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define23 {
                get {
                    try {
                        return ((string)(this[this.tableMoAllocateSubs.Define23Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MoAllocateSubs”中列“Define23”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMoAllocateSubs.Define23Column] = value;
                }
            }
            
            /// <summary>
            /// String cell; read it only after IsDefine24Null returns false.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define24 {
                get {
                    try {
                        return ((string)(this[this.tableMoAllocateSubs.Define24Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MoAllocateSubs”中列“Define24”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMoAllocateSubs.Define24Column] = value;
                }
            }
            
            /// <summary>
            /// String cell; read it only after IsDefine25Null returns false.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define25 {
                get {
                    try {
                        return ((string)(this[this.tableMoAllocateSubs.Define25Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MoAllocateSubs”中列“Define25”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMoAllocateSubs.Define25Column] = value;
                }
            }
            
            /// <summary>
            /// Double cell. Unboxing needs the stored object to be a boxed double. DBNull fails the
            /// unbox, so a missing value never reads back as 0; it throws StrongTypingException
            /// instead.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double Define26 {
                get {
                    try {
                        return ((double)(this[this.tableMoAllocateSubs.Define26Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MoAllocateSubs”中列“Define26”的值为 DBNull。", e);
                    }
                }
                set {
                    // The double is boxed when it is stored. The column's DataType decides whether
                    // the value is accepted or converted.
                    this[this.tableMoAllocateSubs.Define26Column] = value;
                }
            }
            
            /// <summary>
            /// Double cell with the same unboxing rule as Define26.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double Define27 {
                get {
                    try {
                        return ((double)(this[this.tableMoAllocateSubs.Define27Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MoAllocateSubs”中列“Define27”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMoAllocateSubs.Define27Column] = value;
                }
            }
            
            /// <summary>
            /// String cell; read it only after IsDefine28Null returns false.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define28 {
                get {
                    try {
                        return ((string)(this[this.tableMoAllocateSubs.Define28Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MoAllocateSubs”中列“Define28”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMoAllocateSubs.Define28Column] = value;
                }
            }
            
            /// <summary>
            /// String cell; read it only after IsDefine29Null returns false.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define29 {
                get {
                    try {
                        return ((string)(this[this.tableMoAllocateSubs.Define29Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MoAllocateSubs”中列“Define29”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMoAllocateSubs.Define29Column] = value;
                }
            }
            
            /// <summary>
            /// String cell. It sits before Define30 in this class, but each property is bound to
            /// its own column object, so the order has no effect on behaviour.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define31 {
                get {
                    try {
                        return ((string)(this[this.tableMoAllocateSubs.Define31Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MoAllocateSubs”中列“Define31”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMoAllocateSubs.Define31Column] = value;
                }
            }
            
            /// <summary>
            /// String cell; read it only after IsDefine30Null returns false.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define30 {
                get {
                    try {
                        return ((string)(this[this.tableMoAllocateSubs.Define30Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MoAllocateSubs”中列“Define30”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMoAllocateSubs.Define30Column] = value;
                }
            }
            
            /// <summary>
            /// String cell; read it only after IsDefine32Null returns false.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define32 {
                get {
                    try {
                        return ((string)(this[this.tableMoAllocateSubs.Define32Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MoAllocateSubs”中列“Define32”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMoAllocateSubs.Define32Column] = value;
                }
            }
            
            /// <summary>
            /// String cell; read it only after IsDefine33Null returns false.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define33 {
                get {
                    try {
                        return ((string)(this[this.tableMoAllocateSubs.Define33Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MoAllocateSubs”中列“Define33”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMoAllocateSubs.Define33Column] = value;
                }
            }
            
            /// <summary>
            /// Integer cell. A cell holding a boxed 5 returns 5. A DBNull cell fails the unbox and
            /// surfaces as StrongTypingException, never as 0.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Define34 {
                get {
                    try {
                        return ((int)(this[this.tableMoAllocateSubs.Define34Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MoAllocateSubs”中列“Define34”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMoAllocateSubs.Define34Column] = value;
                }
            }
            
            /// <summary>
            /// Integer cell with the same unboxing rule as Define34.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Define35 {
                get {
                    try {
                        return ((int)(this[this.tableMoAllocateSubs.Define35Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MoAllocateSubs”中列“Define35”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMoAllocateSubs.Define35Column] = value;
                }
            }
            
            /// <summary>
            /// DateTime cell. There is no fallback such as DateTime.MinValue: a DBNull cell throws,
            /// so test IsDefine36Null first.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime Define36 {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableMoAllocateSubs.Define36Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MoAllocateSubs”中列“Define36”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMoAllocateSubs.Define36Column] = value;
                }
            }
            
            /// <summary>
            /// DateTime cell with the same rule as Define36.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime Define37 {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableMoAllocateSubs.Define37Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MoAllocateSubs”中列“Define37”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMoAllocateSubs.Define37Column] = value;
                }
            }
            
            /// <summary>
            /// Navigates the relation named "MoAllocatesMoallocateSubs" from this child row to its
            /// MoAllocates parent. The relation is looked up by name in the table's ParentRelations
            /// on each access.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public MoAllocatesRow MoAllocatesRow {
                get {
                    // GetParentRow returns null when this row's key columns match no parent row,
                    // so the getter can return null.
                    return ((MoAllocatesRow)(this.GetParentRow(this.Table.ParentRelations["MoAllocatesMoallocateSubs"])));
                }
                set {
                    // SetParentRow copies the parent's key values into this row's related columns.
                    // Passing null sets those columns to DBNull, which detaches the row from any
                    // parent.
                    this.SetParentRow(value, this.Table.ParentRelations["MoAllocatesMoallocateSubs"]);
                }
            }
            
            /// <summary>
            /// Tests the current value of the AllocateId cell for DBNull. This is the check to make
            /// before reading a typed value that may be missing.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsAllocateIdNull() {
                return this.IsNull(this.tableMoAllocateSubs.AllocateIdColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetAllocateIdNull() {
                // Convert.DBNull is DBNull.Value. If the column disallows DBNull, the assignment
                // throws NoNullAllowedException.
                this[this.tableMoAllocateSubs.AllocateIdColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Tests the current value of the Sequence cell for DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSequenceNull() {
                return this.IsNull(this.tableMoAllocateSubs.SequenceColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSequenceNull() {
                // Empties the Sequence cell, under the same AllowDBNull rule as the other SetXNull
                // methods.
                this[this.tableMoAllocateSubs.SequenceColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Tests the current value of the PartId cell for DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPartIdNull() {
                return this.IsNull(this.tableMoAllocateSubs.PartIdColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPartIdNull() {
                this[this.tableMoAllocateSubs.PartIdColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Tests the current value of the Factor cell for DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsFactorNull() {
                return this.IsNull(this.tableMoAllocateSubs.FactorColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetFactorNull() {
                this[this.tableMoAllocateSubs.FactorColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// The effective begin and end dates each have their own null test and null setter, so
            /// one can be empty while the other is set.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsEffBegDateNull() {
                return this.IsNull(this.tableMoAllocateSubs.EffBegDateColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetEffBegDateNull() {
                this[this.tableMoAllocateSubs.EffBegDateColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsEffEndDateNull() {
                return this.IsNull(this.tableMoAllocateSubs.EffEndDateColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetEffEndDateNull() {
                this[this.tableMoAllocateSubs.EffEndDateColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Tests the current value of the ReplaceFlag cell for DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsReplaceFlagNull() {
                return this.IsNull(this.tableMoAllocateSubs.ReplaceFlagColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetReplaceFlagNull() {
                this[this.tableMoAllocateSubs.ReplaceFlagColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Guards the Ufts getter, which throws on DBNull instead of returning null.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsUftsNull() {
                return this.IsNull(this.tableMoAllocateSubs.UftsColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetUftsNull() {
                // Stores DBNull in the binary cell. Assigning through the Ufts setter is the other
                // way to write this cell.
                this[this.tableMoAllocateSubs.UftsColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Guards the Define22 getter; the remaining Define pairs below work the same way, one
            /// pair per column.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine22Null() {
                return this.IsNull(this.tableMoAllocateSubs.Define22Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine22Null() {
                this[this.tableMoAllocateSubs.Define22Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine23Null() {
                return this.IsNull(this.tableMoAllocateSubs.Define23Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine23Null() {
                this[this.tableMoAllocateSubs.Define23Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine24Null() {
                return this.IsNull(this.tableMoAllocateSubs.Define24Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine24Null() {
                this[this.tableMoAllocateSubs.Define24Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine25Null() {
                return this.IsNull(this.tableMoAllocateSubs.Define25Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine25Null() {
                this[this.tableMoAllocateSubs.Define25Column] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Guards the Define26 getter, whose double unbox would otherwise throw on DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine26Null() {
                return this.IsNull(this.tableMoAllocateSubs.Define26Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine26Null() {
                this[this.tableMoAllocateSubs.Define26Column] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Guards the Define27 getter, whose double unbox would otherwise throw on DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine27Null() {
                return this.IsNull(this.tableMoAllocateSubs.Define27Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine27Null() {
                this[this.tableMoAllocateSubs.Define27Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine28Null() {
                return this.IsNull(this.tableMoAllocateSubs.Define28Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine28Null() {
                this[this.tableMoAllocateSubs.Define28Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine29Null() {
                return this.IsNull(this.tableMoAllocateSubs.Define29Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine29Null() {
                this[this.tableMoAllocateSubs.Define29Column] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// The Define31 pair comes before the Define30 pair here, but each pair reads only its
            /// own column.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine31Null() {
                return this.IsNull(this.tableMoAllocateSubs.Define31Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine31Null() {
                this[this.tableMoAllocateSubs.Define31Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine30Null() {
                return this.IsNull(this.tableMoAllocateSubs.Define30Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine30Null() {
                this[this.tableMoAllocateSubs.Define30Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine32Null() {
                return this.IsNull(this.tableMoAllocateSubs.Define32Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine32Null() {
                this[this.tableMoAllocateSubs.Define32Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine33Null() {
                return this.IsNull(this.tableMoAllocateSubs.Define33Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine33Null() {
                this[this.tableMoAllocateSubs.Define33Column] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Guards the Define34 getter, whose int unbox would otherwise throw on DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine34Null() {
                return this.IsNull(this.tableMoAllocateSubs.Define34Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine34Null() {
                this[this.tableMoAllocateSubs.Define34Column] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Guards the Define35 getter, whose int unbox would otherwise throw on DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine35Null() {
                return this.IsNull(this.tableMoAllocateSubs.Define35Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine35Null() {
                this[this.tableMoAllocateSubs.Define35Column] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Guards the Define36 DateTime getter.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine36Null() {
                return this.IsNull(this.tableMoAllocateSubs.Define36Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine36Null() {
                this[this.tableMoAllocateSubs.Define36Column] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Guards the Define37 DateTime getter.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine37Null() {
                return this.IsNull(this.tableMoAllocateSubs.Define37Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine37Null() {
                // Empties the last Define cell. Like every setter here, it raises the
                // column-change events of the row's table.
                this[this.tableMoAllocateSubs.Define37Column] = global::System.Convert.DBNull;
            }

            /// <summary>
            /// The IDataRow members below are explicit implementations, so they are reached only
            /// through the interface, and each forwards to the matching DataRow member. For
            /// example, a row just added to its table reports Added, and after AcceptChanges it
            /// reports Unchanged.
            /// </summary>
            global::System.Data.DataRowState IDataRow.RowState {
                get {
                    return base.RowState;
                }
            }

            /// <summary>
            /// Returns the table that owns the row, as a plain DataTable.
            /// </summary>
            System.Data.DataTable IDataRow.Table {
                get {
                    return base.Table;
                }
            }

            /// <summary>
            /// Exposes all column values at once, in column order. Setting it assigns by column
            /// index, and an array longer than the column count throws.
            /// </summary>
            object[] IDataRow.ItemArray {
                get {
                    return base.ItemArray;
                }
                set {
                    base.ItemArray = value;
                }
            }
            
            /// <summary>
            /// Commits the current values as the original ones. A row marked Deleted is removed
            /// from its table at this point.
            /// </summary>
            void IDataRow.AcceptChanges() {
                this.AcceptChanges();
            }

            /// <summary>
            /// A row in the Added state is removed outright. Other rows are marked Deleted and stay
            /// in the table until AcceptChanges.
            /// </summary>
            void IDataRow.Delete() {
                this.Delete();
            }

            /// <summary>
            /// Reports whether the requested version exists. For example, an Added row has no
            /// Original version, so HasVersion(Original) returns false.
            /// </summary>
            bool IDataRow.HasVersion(System.Data.DataRowVersion version) {
                return this.HasVersion(version);
            }

            /// <summary>
            /// Tests a specific version of a cell, such as Original, rather than the current one.
            /// </summary>
            bool IDataRow.IsNull(System.Data.DataColumn column, System.Data.DataRowVersion version) {
                return this.IsNull(column, version);
            }

            /// <summary>
            /// Finds the column by name; an unknown name throws ArgumentException.
            /// </summary>
            bool IDataRow.IsNull(string name) {
                return this.IsNull(name);
            }

            /// <summary>
            /// Tests the current value of the given column object.
            /// </summary>
            bool IDataRow.IsNull(System.Data.DataColumn column) {
                return this.IsNull(column);
            }
            
            /// <summary>
            /// Finds the column by position; an index outside the column range throws.
            /// </summary>
            bool IDataRow.IsNull(int index) {
                return this.IsNull(index);
            }

            /// <summary>
            /// Restores the original values. A row that was only Added is removed from its table.
            /// </summary>
            void IDataRow.RejectChanges() {
                this.RejectChanges();
            }

            /// <summary>
            /// Allowed only for a row in the Unchanged state; any other state throws
            /// InvalidOperationException.
            /// </summary>
            void IDataRow.SetAdded() {
                this.SetAdded();
            }

            /// <summary>
            /// Same rule as SetAdded: only an Unchanged row can be marked Modified.
            /// </summary>
            void IDataRow.SetModified() {
                this.SetModified();
            }

            /// <summary>
            /// Read-only access to one version of a cell. Asking for the Original version of an
            /// Added row throws VersionNotFoundException.
            /// </summary>
            object IDataRow.this[DataColumn column, DataRowVersion version] { 
                get {
                    return this[column, version];
                }
            }

        	/// <summary>
        	/// Same versioned read, with the column found by name.
        	/// </summary>
        	object IDataRow.this[string columnName, DataRowVersion version] { 
                get {
                    return this[columnName, version];
                }
            }

            /// <summary>
            /// Same versioned read, with the column found by position.
            /// </summary>
            object IDataRow.this[int columnIndex, DataRowVersion version] { 
                get {
                    return this[columnIndex, version];
                }
            }

            /// <summary>
            /// Read-write access by column name; writes pass through the same type checks and
            /// events as the typed setters.
            /// </summary>
            object IDataRow.this[string columnName] { 
                get {
                    return this[columnName];
                }
                set {
                    this[columnName] = value;
                }
            }

            /// <summary>
            /// Read-write access by column position.
            /// </summary>
            object IDataRow.this[int columnIndex] { 
                get {
                    return this[columnIndex];
                }
                set {
                    this[columnIndex] = value;
                }
            }

            /// <summary>
            /// Read-write access by column object; the object must belong to this row's table.
            /// </summary>
            object IDataRow.this[System.Data.DataColumn column] { 
                get {
                    return this[column];
                }
                set {
                    this[column] = value;
                }
            }
        }
        
        /// <summary>
        ///Row event argument class
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class OrderRowChangeEvent : global::System.EventArgs {
            private OrderRow eventRow;
            private global::System.Data.DataRowAction eventAction;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public OrderRowChangeEvent(OrderRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public OrderRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            /// <summary>
            /// The kind of change applied to the row, such as Add, Change, Delete or Commit.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }

        /// <summary>
        ///Row event argument class
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class MOrderDetailsRowChangeEvent : global::System.EventArgs {
            private MOrderDetailsRow eventRow;
            private global::System.Data.DataRowAction eventAction;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public MOrderDetailsRowChangeEvent(MOrderDetailsRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public MOrderDetailsRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            /// <summary>
            /// The DataRowAction that was applied to the MOrderDetails row.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }

        /// <summary>
        ///Row event argument class
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class MoAllocatesRowChangeEvent : global::System.EventArgs {
            private MoAllocatesRow eventRow;
            private global::System.Data.DataRowAction eventAction;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public MoAllocatesRowChangeEvent(MoAllocatesRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public MoAllocatesRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            /// <summary>
            /// The DataRowAction that was applied to the MoAllocates row.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }

        /// <summary>
        ///Row event argument class
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class MoAllocateSubsRowChangeEvent : global::System.EventArgs {
            private MoAllocateSubsRow eventRow;
            private global::System.Data.DataRowAction eventAction;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public MoAllocateSubsRowChangeEvent(MoAllocateSubsRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            /// <summary>
            /// The typed row, so handlers can use properties such as Ufts or MoAllocatesRow without
            /// casting.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public MoAllocateSubsRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            /// <summary>
            /// The DataRowAction that was applied to the MoAllocateSubs row.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }
    }
}

#pragma warning restore 1591

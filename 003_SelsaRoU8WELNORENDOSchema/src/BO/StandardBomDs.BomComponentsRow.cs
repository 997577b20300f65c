#pragma warning disable 1591

namespace SelsaRo.U8.WELNOREN.DOSchema.BO {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class StandardBomDs : global::System.Data.DataSet {
        public partial class BomParentRow : global::System.Data.DataRow {

            /// <summary>
            /// Returns true when the BomId cell of this BomParent row holds DBNull. It passes the
            /// column object from the tableBomParent field rather than a column name, so no name
            /// lookup happens on each call.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsBomIdNull() {
                return this.IsNull(this.tableBomParent.BomIdColumn);
            }
            
            /// <summary>
            /// Stores Convert.DBNull, which is the same value as DBNull.Value, so IsBomIdNull
            /// returns true afterwards. If the column disallows nulls, the indexer throws
            /// NoNullAllowedException instead. Like any assignment through the indexer, it counts
            /// as a change for the row's RowState.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetBomIdNull() {
                this[this.tableBomParent.BomIdColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Same test as IsBomIdNull, applied to ParentId. A true result says nothing about the
            /// other columns, because each null flag belongs to a single cell.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsParentIdNull() {
                return this.IsNull(this.tableBomParent.ParentIdColumn);
            }
            
            /// <summary>
            /// Writes DBNull into ParentId alone and leaves the other cells as they were. Until
            /// AcceptChanges, the earlier value stays in the row's original version, so
            /// RejectChanges can bring it back.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetParentIdNull() {
                this[this.tableBomParent.ParentIdColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Tests ParentScrap for DBNull only. A stored zero is a real value, so a ParentScrap
            /// of 0 gives false here.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsParentScrapNull() {
                return this.IsNull(this.tableBomParent.ParentScrapColumn);
            }
            
            /// <summary>
            /// After this call IsParentScrapNull returns true. No default is filled in, so the cell
            /// stays null until a value is written back.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetParentScrapNull() {
                this[this.tableBomParent.ParentScrapColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Reports whether SharingPartId holds DBNull. Between BeginEdit and EndEdit the check
            /// sees the proposed value, so a null set inside an open edit already reads as null.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSharingPartIdNull() {
                return this.IsNull(this.tableBomParent.SharingPartIdColumn);
            }
            
            /// <summary>
            /// Sets SharingPartId to DBNull. Inside an open edit this is only a proposed value
            /// until EndEdit commits it or CancelEdit drops it.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSharingPartIdNull() {
                this[this.tableBomParent.SharingPartIdColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Tests the Ufts cell of the BomParent row for DBNull. A zero-length byte array stored
            /// there is not null, so this returns false for it.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsUftsNull() {
                return this.IsNull(this.tableBomParent.UftsColumn);
            }
            
            /// <summary>
            /// Replaces the BomParent Ufts cell with DBNull. This affects only BomParent; the
            /// BomComponents Ufts cell further down is a different column on a different table.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetUftsNull() {
                this[this.tableBomParent.UftsColumn] = global::System.Convert.DBNull;
            }
        }
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class BomComponentsRow : global::System.Data.DataRow {
            
            /// <summary>
            /// Typed view of the owning table, set once by the constructor and never reassigned in
            /// this class. Every accessor below reads its column objects from this field.
            /// </summary>
            private BomComponentsDataTable tableBomComponents;
            
            /// <summary>
            /// The constructor is internal, so rows are built inside this assembly rather than by
            /// outside callers. The base(rb) call attaches the row to its table, and the body
            /// relies on that.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal BomComponentsRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                // Casts Table once to BomComponentsDataTable so the typed column properties can be
                // reached. If the builder belongs to a different table type, the cast throws
                // InvalidCastException and no row is produced.
                this.tableBomComponents = ((BomComponentsDataTable)(this.Table));
            }
            
            /// <summary>
            /// OpComponentId has no try/catch and no Is/Set null pair in this class. A DBNull cell
            /// therefore makes this getter throw InvalidCastException directly instead of
            /// StrongTypingException.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int OpComponentId {
                get {
                    return ((int)(this[this.tableBomComponents.OpComponentIdColumn]));
                }
                set {
                    // The int is stored boxed in the cell. If a unique or primary key constraint
                    // covers this column and constraints are enforced, a duplicate value raises
                    // ConstraintException on assignment.
                    this[this.tableBomComponents.OpComponentIdColumn] = value;
                }
            }
            
            /// <summary>
            /// Shows the getter pattern used from here on: read the cell by column object, cast it
            /// to the CLR type, and turn the InvalidCastException that a DBNull cell causes into a
            /// StrongTypingException that names the table and column.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int BomId {
                get {
                    // Unboxing DBNull.Value to int is what throws. For a BomId holding 42, the
                    // cast succeeds and returns 42; after SetBomIdNull, the same line fails.
                    try {
                        return ((int)(this[this.tableBomComponents.BomIdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        // The Chinese message says that the BomId value in table BomComponents is
                        // DBNull. The original InvalidCastException is kept as InnerException.
                        throw new global::System.Data.StrongTypingException("表“BomComponents”中列“BomId”的值为 DBNull。", e);
                    }
                }
                set {
                    // The setter has no null branch, because an int can never be DBNull. Clearing
                    // the cell therefore goes through SetBomIdNull.
                    this[this.tableBomComponents.BomIdColumn] = value;
                }
            }
            
            /// <summary>
            /// Code that orders rows by SortSeq through this property should call IsSortSeqNull
            /// first, because a null cell makes the getter throw rather than return a sortable
            /// value.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int SortSeq {
                get {
                    try {
                        return ((int)(this[this.tableBomComponents.SortSeqColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“BomComponents”中列“SortSeq”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableBomComponents.SortSeqColumn] = value;
                }
            }
            
            /// <summary>
            /// A string column still needs the try/catch. Casting DBNull.Value to string is a
            /// reference cast that fails, so a null cell throws instead of returning null. An empty
            /// string is a real value and reads back as empty.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string OpSeq {
                get {
                    try {
                        return ((string)(this[this.tableBomComponents.OpSeqColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“BomComponents”中列“OpSeq”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableBomComponents.OpSeqColumn] = value;
                }
            }
            
            /// <summary>
            /// ComponentId is a non-nullable int in C#, so the unset state can only be seen through
            /// IsComponentIdNull. No int value, not even 0, represents it.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int ComponentId {
                get {
                    try {
                        return ((int)(this[this.tableBomComponents.ComponentIdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“BomComponents”中列“ComponentId”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableBomComponents.ComponentIdColumn] = value;
                }
            }
            
            /// <summary>
            /// Returns the stored DateTime as is, with whatever Kind the column's DateTimeMode
            /// gives it. This getter does no time-zone conversion.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime EffBegDate {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableBomComponents.EffBegDateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“BomComponents”中列“EffBegDate”的值为 DBNull。", e);
                    }
                }
                set {
                    // Nothing here rounds or truncates the time part, so any comparison of begin
                    // and end values includes the time of day.
                    this[this.tableBomComponents.EffBegDateColumn] = value;
                }
            }
            
            /// <summary>
            /// EffEndDate is read and written independently of EffBegDate. This class stores an end
            /// earlier than the begin without any check.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime EffEndDate {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableBomComponents.EffEndDateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“BomComponents”中列“EffEndDate”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableBomComponents.EffEndDateColumn] = value;
                }
            }
            
            /// <summary>
            /// The cast succeeds only when the cell holds a boxed byte, because unboxing needs the
            /// exact type. Values run from 0 to 255.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public byte FVFlag {
                get {
                    try {
                        return ((byte)(this[this.tableBomComponents.FVFlagColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“BomComponents”中列“FVFlag”的值为 DBNull。", e);
                    }
                }
                set {
                    // The setter takes a byte, which keeps the 0 to 255 range. An int such as 300
                    // needs an explicit cast to compile here, and that cast wraps it to 44 (300
                    // minus 256).
                    this[this.tableBomComponents.FVFlagColumn] = value;
                }
            }
            
            /// <summary>
            /// Decimal keeps exact base-10 quantities, so 0.1 set here reads back as exactly 0.1,
            /// unlike the double columns further down.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal BaseQtyN {
                get {
                    try {
                        return ((decimal)(this[this.tableBomComponents.BaseQtyNColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“BomComponents”中列“BaseQtyN”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableBomComponents.BaseQtyNColumn] = value;
                }
            }
            
            /// <summary>
            /// This class does no arithmetic on BaseQtyD, so any value, zero included, is stored
            /// and returned unchanged.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal BaseQtyD {
                get {
                    try {
                        return ((decimal)(this[this.tableBomComponents.BaseQtyDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“BomComponents”中列“BaseQtyD”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableBomComponents.BaseQtyDColumn] = value;
                }
            }
            
            /// <summary>
            /// CompScrap gets no range check here. Negative or very large decimals pass through the
            /// setter and come back from the getter unchanged.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal CompScrap {
                get {
                    try {
                        return ((decimal)(this[this.tableBomComponents.CompScrapColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“BomComponents”中列“CompScrap”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableBomComponents.CompScrapColumn] = value;
                }
            }
            
            /// <summary>
            /// At the row level a bool column has three states: true, false and DBNull. This getter
            /// exposes only the first two and throws for the third, which IsByproductFlagNull
            /// detects.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool ByproductFlag {
                get {
                    try {
                        return ((bool)(this[this.tableBomComponents.ByproductFlagColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“BomComponents”中列“ByproductFlag”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableBomComponents.ByproductFlagColumn] = value;
                }
            }
            
            /// <summary>
            /// OptionsId is written straight into its cell. No existence check on any related row
            /// happens here, beyond whatever constraints the table itself enforces.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int OptionsId {
                get {
                    try {
                        return ((int)(this[this.tableBomComponents.OptionsIdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“BomComponents”中列“OptionsId”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableBomComponents.OptionsIdColumn] = value;
                }
            }
            
            /// <summary>
            /// The cast is a reference cast to byte[]. A zero-length array reads back as a
            /// zero-length array, while a DBNull cell throws StrongTypingException.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public byte[] Ufts {
                get {
                    try {
                        return ((byte[])(this[this.tableBomComponents.UftsColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“BomComponents”中列“Ufts”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableBomComponents.UftsColumn] = value;
                }
            }
            
            /// <summary>
            /// Like the other string properties, AuxUnitCode never returns null. A null cell
            /// surfaces as StrongTypingException, and IsAuxUnitCodeNull is the guard.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string AuxUnitCode {
                get {
                    try {
                        return ((string)(this[this.tableBomComponents.AuxUnitCodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“BomComponents”中列“AuxUnitCode”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableBomComponents.AuxUnitCodeColumn] = value;
                }
            }
            
            /// <summary>
            /// ChangeRate and AuxBaseQtyN are separate cells. Setting one leaves the other as it
            /// was, because no property here derives one value from another.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal ChangeRate {
                get {
                    try {
                        return ((decimal)(this[this.tableBomComponents.ChangeRateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“BomComponents”中列“ChangeRate”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableBomComponents.ChangeRateColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal AuxBaseQtyN {
                get {
                    try {
                        return ((decimal)(this[this.tableBomComponents.AuxBaseQtyNColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“BomComponents”中列“AuxBaseQtyN”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableBomComponents.AuxBaseQtyNColumn] = value;
                }
            }
            
            /// <summary>
            /// Uses the same byte unboxing as FVFlag. The whole 0 to 255 range is accepted, and no
            /// particular value is checked here.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public byte ProductType {
                get {
                    try {
                        return ((byte)(this[this.tableBomComponents.ProductTypeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“BomComponents”中列“ProductType”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableBomComponents.ProductTypeColumn] = value;
                }
            }
            
            /// <summary>
            /// Define22 through Define37 follow one pattern and differ only in CLR type.
            /// Define22–25 and Define28–33 are strings, Define26–27 are doubles, Define34–35 are
            /// ints, and Define36–37 are DateTime. Each getter throws StrongTypingException on
            /// DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define22 {
                get {
                    try {
                        return ((string)(this[this.tableBomComponents.Define22Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“BomComponents”中列“Define22”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableBomComponents.Define22Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define23 {
                get {
                    try {
                        return ((string)(this[this.tableBomComponents.Define23Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“BomComponents”中列“Define23”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableBomComponents.Define23Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define24 {
                get {
                    try {
                        return ((string)(this[this.tableBomComponents.Define24Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“BomComponents”中列“Define24”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableBomComponents.Define24Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define25 {
                get {
                    try {
                        return ((string)(this[this.tableBomComponents.Define25Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“BomComponents”中列“Define25”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableBomComponents.Define25Column] = value;
                }
            }
            
            /// <summary>
            /// A double cell stores binary fractions, so 0.1 set here reads back as the nearest
            /// double, about 0.1000000000000000055. It can also hold NaN and infinity, which
            /// decimal cannot.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double Define26 {
                get {
                    try {
                        return ((double)(this[this.tableBomComponents.Define26Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“BomComponents”中列“Define26”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableBomComponents.Define26Column] = value;
                }
            }
            
            /// <summary>
            /// NaN stored in Define27 is a value, not DBNull, so this getter returns NaN and
            /// IsDefine27Null returns false.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double Define27 {
                get {
                    try {
                        return ((double)(this[this.tableBomComponents.Define27Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“BomComponents”中列“Define27”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableBomComponents.Define27Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define28 {
                get {
                    try {
                        return ((string)(this[this.tableBomComponents.Define28Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“BomComponents”中列“Define28”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableBomComponents.Define28Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define29 {
                get {
                    try {
                        return ((string)(this[this.tableBomComponents.Define29Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“BomComponents”中列“Define29”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableBomComponents.Define29Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define30 {
                get {
                    try {
                        return ((string)(this[this.tableBomComponents.Define30Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“BomComponents”中列“Define30”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableBomComponents.Define30Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define31 {
                get {
                    try {
                        return ((string)(this[this.tableBomComponents.Define31Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“BomComponents”中列“Define31”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableBomComponents.Define31Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define32 {
                get {
                    try {
                        return ((string)(this[this.tableBomComponents.Define32Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“BomComponents”中列“Define32”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableBomComponents.Define32Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define33 {
                get {
                    try {
                        return ((string)(this[this.tableBomComponents.Define33Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“BomComponents”中列“Define33”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableBomComponents.Define33Column] = value;
                }
            }
            
            /// <summary>
            /// As with ComponentId, 0 is a real value here. Only IsDefine34Null can reveal the
            /// unset state.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Define34 {
                get {
                    try {
                        return ((int)(this[this.tableBomComponents.Define34Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“BomComponents”中列“Define34”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableBomComponents.Define34Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Define35 {
                get {
                    try {
                        return ((int)(this[this.tableBomComponents.Define35Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“BomComponents”中列“Define35”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableBomComponents.Define35Column] = value;
                }
            }
            
            /// <summary>
            /// Read as DateTime without conversion. A DBNull cell throws, and this class never maps
            /// DBNull to DateTime.MinValue or any other sentinel.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime Define36 {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableBomComponents.Define36Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“BomComponents”中列“Define36”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableBomComponents.Define36Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime Define37 {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableBomComponents.Define37Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“BomComponents”中列“Define37”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableBomComponents.Define37Column] = value;
                }
            }
            
            /// <summary>
            /// Remark has no length check here. If the column has a MaxLength, the indexer rejects
            /// a longer string with ArgumentException on assignment.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Remark {
                get {
                    try {
                        return ((string)(this[this.tableBomComponents.RemarkColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“BomComponents”中列“Remark”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableBomComponents.RemarkColumn] = value;
                }
            }
            
            /// <summary>
            /// SubFlag behaves like ByproductFlag: false and DBNull are distinct. A caller that
            /// wants to treat a missing flag as false must check IsSubFlagNull and make that choice
            /// itself.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool SubFlag {
                get {
                    try {
                        return ((bool)(this[this.tableBomComponents.SubFlagColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“BomComponents”中列“SubFlag”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableBomComponents.SubFlagColumn] = value;
                }
            }
            
            /// <summary>
            /// Navigates the StandardBomBomComponents relation from this child row to its parent by
            /// matching key values. The relation is looked up by name in the table's
            /// ParentRelations on every access.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public StandardBomRow StandardBomRow {
                get {
                    // GetParentRow returns null when no parent row has matching key values, for
                    // example when the child key cells are DBNull. Callers must therefore handle a
                    // null StandardBomRow.
                    return ((StandardBomRow)(this.GetParentRow(this.Table.ParentRelations["StandardBomBomComponents"])));
                }
                set {
                    // SetParentRow copies the parent's key values into this row's child key
                    // columns. Assigning a different StandardBomRow therefore changes those column
                    // values and the typed properties that read them.
                    this.SetParentRow(value, this.Table.ParentRelations["StandardBomBomComponents"]);
                }
            }
            
            /// <summary>
            /// Works like StandardBomRow but follows the RComponentOption relation. The two links
            /// are independent, so one can be null while the other is set.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ComponentOptionRow ComponentOptionRow {
                get {
                    // A null result from GetParentRow passes through the cast to
                    // ComponentOptionRow unchanged. A non-null parent must be of the typed row
                    // class for the cast to succeed.
                    return ((ComponentOptionRow)(this.GetParentRow(this.Table.ParentRelations["RComponentOption"])));
                }
                set {
                    // Assignment writes key values into this row, so it goes through the same
                    // constraint checks as setting those columns through their own properties.
                    this.SetParentRow(value, this.Table.ParentRelations["RComponentOption"]);
                }
            }

            /// <summary>
            /// The helpers below come in Is/Set pairs, one pair for each typed value property above
            /// except OpComponentId. Call the Is half before a getter that would otherwise throw
            /// StrongTypingException.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsBomIdNull() {
                return this.IsNull(this.tableBomComponents.BomIdColumn);
            }
            
            /// <summary>
            /// Round trip with the BomId property: after SetBomIdNull, IsBomIdNull is true and
            /// BomId throws. After BomId = 7, IsBomIdNull is false and BomId returns 7.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetBomIdNull() {
                this[this.tableBomComponents.BomIdColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSortSeqNull() {
                return this.IsNull(this.tableBomComponents.SortSeqColumn);
            }
            
            /// <summary>
            /// Clearing SortSeq keeps all other cells. Code that sorts through the typed getter
            /// then needs IsSortSeqNull to avoid the exception.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSortSeqNull() {
                this[this.tableBomComponents.SortSeqColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// For the string column OpSeq this is the only way to detect an unset value, because
            /// the getter throws instead of returning null. An empty OpSeq gives false.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsOpSeqNull() {
                return this.IsNull(this.tableBomComponents.OpSeqColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetOpSeqNull() {
                this[this.tableBomComponents.OpSeqColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Returns true only for DBNull. A ComponentId of 0 gives false.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsComponentIdNull() {
                return this.IsNull(this.tableBomComponents.ComponentIdColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetComponentIdNull() {
                this[this.tableBomComponents.ComponentIdColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Either date can be null on its own, so check IsEffBegDateNull and IsEffEndDateNull
            /// separately before comparing the pair.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsEffBegDateNull() {
                return this.IsNull(this.tableBomComponents.EffBegDateColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetEffBegDateNull() {
                this[this.tableBomComponents.EffBegDateColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsEffEndDateNull() {
                return this.IsNull(this.tableBomComponents.EffEndDateColumn);
            }
            
            /// <summary>
            /// Clearing the end date leaves the begin date in place; nothing here keeps the two in
            /// step.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetEffEndDateNull() {
                this[this.tableBomComponents.EffEndDateColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// A byte of 0 stored in FVFlag is a value, so this returns false for it. Only DBNull
            /// gives true.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsFVFlagNull() {
                return this.IsNull(this.tableBomComponents.FVFlagColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetFVFlagNull() {
                this[this.tableBomComponents.FVFlagColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Tests BaseQtyN alone. A row may have BaseQtyN set and BaseQtyD null, or the reverse,
            /// and each needs its own check.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsBaseQtyNNull() {
                return this.IsNull(this.tableBomComponents.BaseQtyNColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetBaseQtyNNull() {
                this[this.tableBomComponents.BaseQtyNColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsBaseQtyDNull() {
                return this.IsNull(this.tableBomComponents.BaseQtyDColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetBaseQtyDNull() {
                this[this.tableBomComponents.BaseQtyDColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCompScrapNull() {
                return this.IsNull(this.tableBomComponents.CompScrapColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCompScrapNull() {
                this[this.tableBomComponents.CompScrapColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// A true result means the flag is neither true nor false yet, a state the typed getter
            /// cannot express.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsByproductFlagNull() {
                return this.IsNull(this.tableBomComponents.ByproductFlagColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetByproductFlagNull() {
                this[this.tableBomComponents.ByproductFlagColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsOptionsIdNull() {
                return this.IsNull(this.tableBomComponents.OptionsIdColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetOptionsIdNull() {
                this[this.tableBomComponents.OptionsIdColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// This is separate from BomParentRow.IsUftsNull. It reads the BomComponents table's
            /// Ufts column through tableBomComponents.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsUftsNull() {
                return this.IsNull(this.tableBomComponents.UftsColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetUftsNull() {
                this[this.tableBomComponents.UftsColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsAuxUnitCodeNull() {
                return this.IsNull(this.tableBomComponents.AuxUnitCodeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetAuxUnitCodeNull() {
                this[this.tableBomComponents.AuxUnitCodeColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Checks ChangeRate only. A null ChangeRate does not make AuxBaseQtyN or AuxUnitCode
            /// null.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsChangeRateNull() {
                return this.IsNull(this.tableBomComponents.ChangeRateColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetChangeRateNull() {
                this[this.tableBomComponents.ChangeRateColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsAuxBaseQtyNNull() {
                return this.IsNull(this.tableBomComponents.AuxBaseQtyNColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetAuxBaseQtyNNull() {
                this[this.tableBomComponents.AuxBaseQtyNColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsProductTypeNull() {
                return this.IsNull(this.tableBomComponents.ProductTypeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetProductTypeNull() {
                this[this.tableBomComponents.ProductTypeColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Each of Define22 through Define37 has its own pair, and clearing one leaves the
            /// others unchanged.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine22Null() {
                return this.IsNull(this.tableBomComponents.Define22Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine22Null() {
                this[this.tableBomComponents.Define22Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine23Null() {
                return this.IsNull(this.tableBomComponents.Define23Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine23Null() {
                this[this.tableBomComponents.Define23Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine24Null() {
                return this.IsNull(this.tableBomComponents.Define24Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine24Null() {
                this[this.tableBomComponents.Define24Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine25Null() {
                return this.IsNull(this.tableBomComponents.Define25Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine25Null() {
                this[this.tableBomComponents.Define25Column] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Checks for DBNull only. A NaN stored in Define26 is a value and gives false.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine26Null() {
                return this.IsNull(this.tableBomComponents.Define26Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine26Null() {
                this[this.tableBomComponents.Define26Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine27Null() {
                return this.IsNull(this.tableBomComponents.Define27Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine27Null() {
                this[this.tableBomComponents.Define27Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine28Null() {
                return this.IsNull(this.tableBomComponents.Define28Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine28Null() {
                this[this.tableBomComponents.Define28Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine29Null() {
                return this.IsNull(this.tableBomComponents.Define29Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine29Null() {
                this[this.tableBomComponents.Define29Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine30Null() {
                return this.IsNull(this.tableBomComponents.Define30Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine30Null() {
                this[this.tableBomComponents.Define30Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine31Null() {
                return this.IsNull(this.tableBomComponents.Define31Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine31Null() {
                this[this.tableBomComponents.Define31Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine32Null() {
                return this.IsNull(this.tableBomComponents.Define32Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine32Null() {
                this[this.tableBomComponents.Define32Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine33Null() {
                return this.IsNull(this.tableBomComponents.Define33Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine33Null() {
                this[this.tableBomComponents.Define33Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine34Null() {
                return this.IsNull(this.tableBomComponents.Define34Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine34Null() {
                this[this.tableBomComponents.Define34Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine35Null() {
                return this.IsNull(this.tableBomComponents.Define35Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine35Null() {
                this[this.tableBomComponents.Define35Column] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Needed before reading Define36, because the getter has no fallback date for a null
            /// cell.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine36Null() {
                return this.IsNull(this.tableBomComponents.Define36Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine36Null() {
                this[this.tableBomComponents.Define36Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine37Null() {
                return this.IsNull(this.tableBomComponents.Define37Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine37Null() {
                this[this.tableBomComponents.Define37Column] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Null and empty differ. If Remark holds an empty string, this returns false and
            /// reading Remark returns the empty string.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsRemarkNull() {
                return this.IsNull(this.tableBomComponents.RemarkColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetRemarkNull() {
                this[this.tableBomComponents.RemarkColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Guards the SubFlag getter. A true result means neither true nor false is stored.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSubFlagNull() {
                return this.IsNull(this.tableBomComponents.SubFlagColumn);
            }

            /// <summary>
            /// Like every Set...Null method in this class, it assigns through the indexer.
            /// Column-changing events fire, and a column that disallows nulls throws
            /// NoNullAllowedException.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSubFlagNull() {
                this[this.tableBomComponents.SubFlagColumn] = global::System.Convert.DBNull;
            }
        }
    }
}

#pragma warning restore 1591

#pragma warning disable 1591

namespace SelsaRo.U8.WELNOREN.DOSchema.MO {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    [global::System.Serializable()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedDataSetSchema")]
    [global::System.Xml.Serialization.XmlRootAttribute("MOProcessDCLData")]
    [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.DataSet")]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
    public partial class MOProcessDCLData : global::System.Data.DataSet {
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedTableSchema")]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class MODCLDataDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            /// <summary>
            /// Builds the complex type that XmlSerializer uses for this table; the serializer finds
            /// the method by the name given in the XmlSchemaProvider attribute on the class. As a
            /// side effect it adds the whole data-set schema to the xs set passed in, so the
            /// returned type can be read against it.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                // The method is static and has no table instance, so a new MOProcessDCLData
                // supplies both the serializable data-set schema and, further down, the Namespace
                // value. The returned type therefore depends on no existing table.
                MOProcessDCLData ds = new MOProcessDCLData();
                // Puts the data-set schema into the caller's set before the type is returned, so
                // whoever reads the type also has the element definitions the serialized rows
                // refer to.
                xs.Add(ds.GetSchemaSerializable());
                // The sequence models the table's XML as zero or more elements from the XML Schema
                // namespace, which is where an inline schema goes, followed by exactly one
                // diffgram element.
                global::System.Xml.Schema.XmlSchemaAny any1 = new global::System.Xml.Schema.XmlSchemaAny();
                any1.Namespace = "http://www.w3.org/2001/XMLSchema";
                // MinOccurs and MaxOccurs are decimals, hence new decimal(0). MaxOccurs set to
                // decimal.MaxValue is how XmlSchemaParticle represents maxOccurs="unbounded", so
                // any number of schema elements, including none, may come first.
                any1.MinOccurs = new decimal(0);
                any1.MaxOccurs = decimal.MaxValue;
                // Lax processing validates these elements only where a matching schema is known
                // and otherwise accepts them without checks, so an inline schema is not rejected
                // for lack of a definition.
                any1.ProcessContents = global::System.Xml.Schema.XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any1);
                global::System.Xml.Schema.XmlSchemaAny any2 = new global::System.Xml.Schema.XmlSchemaAny();
                any2.Namespace = "urn:schemas-microsoft-com:xml-diffgram-v1";
                // MinOccurs 1 together with the default MaxOccurs of 1 means the serialized table
                // carries exactly one diffgram element, which holds the row data.
                any2.MinOccurs = new decimal(1);
                any2.ProcessContents = global::System.Xml.Schema.XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any2);
                global::System.Xml.Schema.XmlSchemaAttribute attribute1 = new global::System.Xml.Schema.XmlSchemaAttribute();
                attribute1.Name = "namespace";
                // FixedValue pins the namespace attribute to the data set's Namespace, read from
                // the new instance. A document that carries any other value for this attribute
                // does not match the type.
                attribute1.FixedValue = ds.Namespace;
                type.Attributes.Add(attribute1);
                global::System.Xml.Schema.XmlSchemaAttribute attribute2 = new global::System.Xml.Schema.XmlSchemaAttribute();
                attribute2.Name = "tableTypeName";
                // The fixed value is a literal copy of the class name. Renaming the class without
                // editing this string leaves the schema pointing at the old name.
                attribute2.FixedValue = "MODCLDataDataTable";
                type.Attributes.Add(attribute2);
                type.Particle = sequence;
                return type;
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class MODCLDataRow : global::System.Data.DataRow {
            
            /// <summary>
            /// Typed view of this.Table, cast once in the constructor. Every property passes one of
            /// its column objects to the row indexer, so reads and writes do not search columns by
            /// name.
            /// </summary>
            private MODCLDataDataTable tableMODCLData;

            /// <summary>
            /// Rows are built by their table, which passes in a DataRowBuilder. Once base(rb)
            /// returns the row knows its table, so the cast can run here. If that table is not a
            /// MODCLDataDataTable the cast throws and no row is produced.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal MODCLDataRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableMODCLData = ((MODCLDataDataTable)(this.Table));
            }

            /// <summary>
            /// Reads by unboxing the column value to int. DBNull.Value is not an int, so the
            /// unboxing throws InvalidCastException, which is rethrown as StrongTypingException
            /// with the original as the inner exception. A null column therefore reaches callers as
            /// an exception and never as 0.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int MoId {
                get {
                    try {
                        return ((int)(this[this.tableMODCLData.MoIdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        // The Chinese message names table MODCLData and column MoId and says the
                        // value is DBNull. The same text appears whatever made the cast fail, for
                        // example a column whose DataType is Int64, because unboxing needs the
                        // exact type.
                        throw new global::System.Data.StrongTypingException("表“MODCLData”中列“MoId”的值为 DBNull。", e);
                    }
                }
                set {
                    // Boxes the value and hands it to the row indexer, which applies the column's
                    // own rules and marks the row as changed. This property cannot put DBNull back
                    // into the column; that needs the row indexer with DBNull.Value.
                    this[this.tableMODCLData.MoIdColumn] = value;
                }
            }

            /// <summary>
            /// This getter casts without a try block, so a DBNull value here surfaces as a bare
            /// InvalidCastException rather than StrongTypingException. Callers that catch only
            /// StrongTypingException must also handle InvalidCastException for this column.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int MoDId {
                get {
                    return ((int)(this[this.tableMODCLData.MoDIdColumn]));
                }
                set {
                    this[this.tableMODCLData.MoDIdColumn] = value;
                }
            }
            
            /// <summary>
            /// String getter. Any stored string is returned as is. Only DBNull, or an object that
            /// is not a string, makes the cast fail and turns into StrongTypingException.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string MoCode {
                get {
                    try {
                        return ((string)(this[this.tableMODCLData.MoCodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MODCLData”中列“MoCode”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMODCLData.MoCodeColumn] = value;
                }
            }
            
            /// <summary>
            /// Integer read in the same way as MoId. Code that may meet rows where this column was
            /// never set should test it with DataRow.IsNull first, because the property has no
            /// value that means "missing".
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int MoSeq {
                get {
                    try {
                        return ((int)(this[this.tableMODCLData.MoSeqColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MODCLData”中列“MoSeq”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMODCLData.MoSeqColumn] = value;
                }
            }
            
            /// <summary>
            /// DateTime is a value type, so the unboxing cast needs a boxed DateTime in the column.
            /// For a missing date the property throws; it never returns DateTime.MinValue in its
            /// place.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime StartDate {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableMODCLData.StartDateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MODCLData”中列“StartDate”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMODCLData.StartDateColumn] = value;
                }
            }
            
            /// <summary>
            /// Read and written independently of StartDate. Nothing in these accessors checks that
            /// DueDate falls on or after StartDate, so any such ordering is up to the code that
            /// sets them.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime DueDate {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableMODCLData.DueDateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MODCLData”中列“DueDate”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMODCLData.DueDateColumn] = value;
                }
            }
            
            /// <summary>
            /// Stored and read separately from DeptName. Setting one leaves the other unchanged, so
            /// code that changes MDept must update DeptName itself if the two are meant to agree.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string MDept {
                get {
                    try {
                        return ((string)(this[this.tableMODCLData.MDeptColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MODCLData”中列“MDept”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMODCLData.MDeptColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string DeptName {
                get {
                    try {
                        return ((string)(this[this.tableMODCLData.DeptNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MODCLData”中列“DeptName”的值为 DBNull。", e);
                    }
                }
                // If the column defines a MaxLength, a longer string makes the indexer throw
                // instead of storing it, and the exception comes from this setter.
                set {
                    this[this.tableMODCLData.DeptNameColumn] = value;
                }
            }
            
            /// <summary>
            /// Define1 through Define16 are typed slots whose CLR types vary: string, DateTime, int
            /// and double. Each accessor must keep the exact type of its column's DataType, or
            /// every read fails in the cast.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define1 {
                get {
                    try {
                        return ((string)(this[this.tableMODCLData.Define1Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MODCLData”中列“Define1”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMODCLData.Define1Column] = value;
                }
            }
            
            /// <summary>
            /// Same string pattern as Define1. The column name appears as a literal only in the
            /// exception text, so renaming the column means editing this message as well.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define2 {
                get {
                    try {
                        return ((string)(this[this.tableMODCLData.Define2Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MODCLData”中列“Define2”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMODCLData.Define2Column] = value;
                }
            }
            
            /// <summary>
            /// String slot. A read fails only for DBNull or a stored object that is not a string.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define3 {
                get {
                    try {
                        return ((string)(this[this.tableMODCLData.Define3Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MODCLData”中列“Define3”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMODCLData.Define3Column] = value;
                }
            }
            
            /// <summary>
            /// DateTime slot placed among string slots. A value set here must already be a
            /// DateTime, so callers that hold dates as text must parse them before assigning.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime Define4 {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableMODCLData.Define4Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MODCLData”中列“Define4”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMODCLData.Define4Column] = value;
                }
            }
            
            /// <summary>
            /// int slot. Assigning a long needs an explicit cast at the call site, and in an
            /// unchecked context that cast wraps silently: 4294967297L becomes 1 before it ever
            /// reaches the row.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Define5 {
                get {
                    try {
                        return ((int)(this[this.tableMODCLData.Define5Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MODCLData”中列“Define5”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMODCLData.Define5Column] = value;
                }
            }
            
            /// <summary>
            /// Second DateTime slot. It is read exactly like Define4 and throws in the same way
            /// when DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime Define6 {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableMODCLData.Define6Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MODCLData”中列“Define6”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMODCLData.Define6Column] = value;
                }
            }
            
            /// <summary>
            /// double slot, stored in binary floating point. For example, 0.1 plus 0.2 read back
            /// gives 0.30000000000000004, whereas the decimal quantity columns give exactly 0.3.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double Define7 {
                get {
                    try {
                        return ((double)(this[this.tableMODCLData.Define7Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MODCLData”中列“Define7”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMODCLData.Define7Column] = value;
                }
            }
            
            /// <summary>
            /// String slot. Define8 through Define14 are seven consecutive string properties whose
            /// accessors differ only in their column and message.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define8 {
                get {
                    try {
                        return ((string)(this[this.tableMODCLData.Define8Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MODCLData”中列“Define8”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMODCLData.Define8Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define9 {
                get {
                    try {
                        return ((string)(this[this.tableMODCLData.Define9Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MODCLData”中列“Define9”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMODCLData.Define9Column] = value;
                }
            }
            
            /// <summary>
            /// String slot with the same shape as Define8. It is read and written through its own
            /// column object.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define10 {
                get {
                    try {
                        return ((string)(this[this.tableMODCLData.Define10Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MODCLData”中列“Define10”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMODCLData.Define10Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define11 {
                get {
                    try {
                        return ((string)(this[this.tableMODCLData.Define11Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MODCLData”中列“Define11”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMODCLData.Define11Column] = value;
                }
            }
            
            /// <summary>
            /// String slot. Reading it on a row where it was never set throws
            /// StrongTypingException, not null.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define12 {
                get {
                    try {
                        return ((string)(this[this.tableMODCLData.Define12Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MODCLData”中列“Define12”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMODCLData.Define12Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define13 {
                get {
                    try {
                        return ((string)(this[this.tableMODCLData.Define13Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MODCLData”中列“Define13”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMODCLData.Define13Column] = value;
                }
            }
            
            /// <summary>
            /// Last of the string slots in the Define group. The next two change type, so copy
            /// loops over these slots cannot treat the group as uniformly string.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define14 {
                get {
                    try {
                        return ((string)(this[this.tableMODCLData.Define14Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MODCLData”中列“Define14”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMODCLData.Define14Column] = value;
                }
            }
            
            /// <summary>
            /// int slot that behaves like Define5, including the StrongTypingException on DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Define15 {
                get {
                    try {
                        return ((int)(this[this.tableMODCLData.Define15Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MODCLData”中列“Define15”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMODCLData.Define15Column] = value;
                }
            }
            
            /// <summary>
            /// double slot. NaN and the infinities are ordinary stored values, so a read can return
            /// double.NaN without any exception; only DBNull throws.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double Define16 {
                get {
                    try {
                        return ((double)(this[this.tableMODCLData.Define16Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MODCLData”中列“Define16”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMODCLData.Define16Column] = value;
                }
            }

            /// <summary>
            /// int id read with the StrongTypingException wrapper, unlike MoDId, so these two id
            /// properties report a null column with different exception types.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int SoDId {
                get {
                    try {
                        return ((int)(this[this.tableMODCLData.SoDIdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MODCLData”中列“SoDId”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMODCLData.SoDIdColumn] = value;
                }
            }
            
            /// <summary>
            /// String code. It is stored and read on its own, with no link to SoDId or SoSeq in
            /// these accessors.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string SoCode {
                get {
                    try {
                        return ((string)(this[this.tableMODCLData.SoCodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MODCLData”中列“SoCode”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMODCLData.SoCodeColumn] = value;
                }
            }
            
            /// <summary>
            /// int read with the same wrapper as MoSeq. Callers should check DBNull first when the
            /// column may be unset.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int SoSeq {
                get {
                    try {
                        return ((int)(this[this.tableMODCLData.SoSeqColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MODCLData”中列“SoSeq”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMODCLData.SoSeqColumn] = value;
                }
            }
            
            /// <summary>
            /// String code read like the other string columns. The accessor does not check the
            /// value against any list of codes.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CheckTypeCode {
                get {
                    try {
                        return ((string)(this[this.tableMODCLData.CheckTypeCodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MODCLData”中列“CheckTypeCode”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMODCLData.CheckTypeCodeColumn] = value;
                }
            }
            
            /// <summary>
            /// bool column. An unset flag is DBNull, and reading it throws instead of returning
            /// false, so code that treats "no flag" as false must test for DBNull before reading.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool QcFlag {
                get {
                    try {
                        return ((bool)(this[this.tableMODCLData.QcFlagColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MODCLData”中列“QcFlag”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMODCLData.QcFlagColumn] = value;
                }
            }
            
            /// <summary>
            /// String column. It is independent of ContractID here, and setting one does not touch
            /// the other.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ContractStrCode {
                get {
                    try {
                        return ((string)(this[this.tableMODCLData.ContractStrCodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MODCLData”中列“ContractStrCode”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMODCLData.ContractStrCodeColumn] = value;
                }
            }
            
            /// <summary>
            /// Typed as string even though its name ends in ID, so values are compared as text:
            /// "007" and "7" are different values.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ContractID {
                get {
                    try {
                        return ((string)(this[this.tableMODCLData.ContractIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MODCLData”中列“ContractID”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMODCLData.ContractIDColumn] = value;
                }
            }
            
            /// <summary>
            /// sbyte holds -128 to 127, and the column must hold a boxed System.SByte for the read
            /// to succeed. An int converted with (sbyte) at the call site wraps when unchecked, for
            /// example 200 becomes -56.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public sbyte UrgentFlag {
                get {
                    try {
                        return ((sbyte)(this[this.tableMODCLData.UrgentFlagColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MODCLData”中列“UrgentFlag”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMODCLData.UrgentFlagColumn] = value;
                }
            }
            
            /// <summary>
            /// Flag typed as int, unlike the sbyte UrgentFlag and the bool QcFlag. Assigning a bool
            /// or an sbyte here needs an explicit conversion by the caller.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int ByProductFlag {
                get {
                    try {
                        return ((int)(this[this.tableMODCLData.ByProductFlagColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MODCLData”中列“ByProductFlag”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMODCLData.ByProductFlagColumn] = value;
                }
            }
            
            /// <summary>
            /// String code that is stored apart from WhName. The accessors do no lookup between the
            /// two.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string WhCode {
                get {
                    try {
                        return ((string)(this[this.tableMODCLData.WhCodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MODCLData”中列“WhCode”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMODCLData.WhCodeColumn] = value;
                }
            }
            
            /// <summary>
            /// String name. Reading it throws StrongTypingException when it is DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string WhName {
                get {
                    try {
                        return ((string)(this[this.tableMODCLData.WhNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MODCLData”中列“WhName”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMODCLData.WhNameColumn] = value;
                }
            }
            
            /// <summary>
            /// short holds -32768 to 32767. A boxed Int32 in this column would fail the (short)
            /// unbox even for a small value such as 5, because unboxing requires the exact type.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public short MassDate {
                get {
                    try {
                        return ((short)(this[this.tableMODCLData.MassDateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MODCLData”中列“MassDate”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMODCLData.MassDateColumn] = value;
                }
            }
            
            /// <summary>
            /// short column read like MassDate, with the same exact-type requirement.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public short MassUnit {
                get {
                    try {
                        return ((short)(this[this.tableMODCLData.MassUnitColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MODCLData”中列“MassUnit”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMODCLData.MassUnitColumn] = value;
                }
            }
            
            /// <summary>
            /// A string column, whereas MassUnit is a short. They are separate columns and neither
            /// accessor converts between them.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string DMassUnit {
                get {
                    try {
                        return ((string)(this[this.tableMODCLData.DMassUnitColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MODCLData”中列“DMassUnit”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMODCLData.DMassUnitColumn] = value;
                }
            }
            
            /// <summary>
            /// int id wrapped in StrongTypingException on DBNull, like SoDId.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int PartId {
                get {
                    try {
                        return ((int)(this[this.tableMODCLData.PartIdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MODCLData”中列“PartId”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMODCLData.PartIdColumn] = value;
                }
            }
            
            /// <summary>
            /// String code. Any stored string is returned unchanged.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string InvCode {
                get {
                    try {
                        return ((string)(this[this.tableMODCLData.InvCodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MODCLData”中列“InvCode”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMODCLData.InvCodeColumn] = value;
                }
            }
            
            /// <summary>
            /// No try block here, so a DBNull InvName throws a bare InvalidCastException, in the
            /// same way as MoDId.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string InvName {
                get {
                    return ((string)(this[this.tableMODCLData.InvNameColumn]));
                }
                set {
                    this[this.tableMODCLData.InvNameColumn] = value;
                }
            }
            
            /// <summary>
            /// String column read with the StrongTypingException wrapper.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string InvStd {
                get {
                    try {
                        return ((string)(this[this.tableMODCLData.InvStdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MODCLData”中列“InvStd”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMODCLData.InvStdColumn] = value;
                }
            }
            
            /// <summary>
            /// String column read with the same wrapper as InvStd.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string InvAddCode {
                get {
                    try {
                        return ((string)(this[this.tableMODCLData.InvAddCodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MODCLData”中列“InvAddCode”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMODCLData.InvAddCodeColumn] = value;
                }
            }
            
            /// <summary>
            /// short column with the Int16 exact-type requirement shared with MassDate and
            /// MassUnit.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public short TestStyle {
                get {
                    try {
                        return ((short)(this[this.tableMODCLData.TestStyleColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MODCLData”中列“TestStyle”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMODCLData.TestStyleColumn] = value;
                }
            }
            
            /// <summary>
            /// String code that is read and written independently of MoCode.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string MoLotCode {
                get {
                    try {
                        return ((string)(this[this.tableMODCLData.MoLotCodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MODCLData”中列“MoLotCode”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMODCLData.MoLotCodeColumn] = value;
                }
            }
            
            /// <summary>
            /// String code stored separately from the short GroupType.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string GroupCode {
                get {
                    try {
                        return ((string)(this[this.tableMODCLData.GroupCodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MODCLData”中列“GroupCode”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMODCLData.GroupCodeColumn] = value;
                }
            }
            
            /// <summary>
            /// short column. A value must be a boxed Int16, so an int read from elsewhere needs a
            /// (short) conversion before assigning.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public short GroupType {
                get {
                    try {
                        return ((short)(this[this.tableMODCLData.GroupTypeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MODCLData”中列“GroupType”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMODCLData.GroupTypeColumn] = value;
                }
            }
            
            /// <summary>
            /// A string column, unlike the int id properties MoId, PartId and SoDId, so its setter
            /// takes text.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string UnitId {
                get {
                    try {
                        return ((string)(this[this.tableMODCLData.UnitIdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MODCLData”中列“UnitId”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMODCLData.UnitIdColumn] = value;
                }
            }
            
            /// <summary>
            /// String column read and written through its own column object.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string UnitCode {
                get {
                    try {
                        return ((string)(this[this.tableMODCLData.UnitCodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MODCLData”中列“UnitCode”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMODCLData.UnitCodeColumn] = value;
                }
            }
            
            /// <summary>
            /// String name stored apart from AuxUnitCode. Neither accessor looks up the other.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string AuxUnitName {
                get {
                    try {
                        return ((string)(this[this.tableMODCLData.AuxUnitNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MODCLData”中列“AuxUnitName”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMODCLData.AuxUnitNameColumn] = value;
                }
            }
            
            /// <summary>
            /// String code. Reading it throws StrongTypingException when it is DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string AuxUnitCode {
                get {
                    try {
                        return ((string)(this[this.tableMODCLData.AuxUnitCodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MODCLData”中列“AuxUnitCode”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMODCLData.AuxUnitCodeColumn] = value;
                }
            }
            
            /// <summary>
            /// decimal keeps base-10 digits exactly, so a rate of 0.1 is stored as 0.1. The read
            /// needs a boxed decimal, and a double in this column would fail the cast.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal ChangeRate {
                get {
                    try {
                        return ((decimal)(this[this.tableMODCLData.ChangeRateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MODCLData”中列“ChangeRate”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMODCLData.ChangeRateColumn] = value;
                }
            }
            
            /// <summary>
            /// Stored apart from AuxQty and ChangeRate. None of these accessors derives one value
            /// from another, so code that changes one must set the others itself.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal Qty {
                get {
                    try {
                        return ((decimal)(this[this.tableMODCLData.QtyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MODCLData”中列“Qty”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMODCLData.QtyColumn] = value;
                }
            }
            
            /// <summary>
            /// decimal quantity read with the StrongTypingException wrapper. It is not computed
            /// from Qty or ChangeRate by these accessors.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal AuxQty {
                get {
                    try {
                        return ((decimal)(this[this.tableMODCLData.AuxQtyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MODCLData”中列“AuxQty”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMODCLData.AuxQtyColumn] = value;
                }
            }
            
            /// <summary>
            /// Decimal arithmetic on these quantities stays exact: Qty 10.5 minus DeclaredQty 3.25
            /// gives 7.25. A result beyond decimal's range throws OverflowException rather than
            /// wrapping.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal DeclaredQty {
                get {
                    try {
                        return ((decimal)(this[this.tableMODCLData.DeclaredQtyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MODCLData”中列“DeclaredQty”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMODCLData.DeclaredQtyColumn] = value;
                }
            }
            
            /// <summary>
            /// decimal column read and written like the other quantities. The accessor does not
            /// compare it with Qty or DeclaredQty.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal QualifiedInQty {
                get {
                    try {
                        return ((decimal)(this[this.tableMODCLData.QualifiedInQtyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MODCLData”中列“QualifiedInQty”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMODCLData.QualifiedInQtyColumn] = value;
                }
            }
            
            /// <summary>
            /// InvFree_1 through InvFree_7 are seven string slots with identical accessors. Only
            /// the column object and the name in the message differ between them.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string InvFree_1 {
                get {
                    try {
                        return ((string)(this[this.tableMODCLData.InvFree_1Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MODCLData”中列“InvFree_1”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMODCLData.InvFree_1Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string InvFree_2 {
                get {
                    try {
                        return ((string)(this[this.tableMODCLData.InvFree_2Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MODCLData”中列“InvFree_2”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMODCLData.InvFree_2Column] = value;
                }
            }
            
            /// <summary>
            /// String slot. Reading it throws StrongTypingException on DBNull, as its neighbours
            /// do.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string InvFree_3 {
                get {
                    try {
                        return ((string)(this[this.tableMODCLData.InvFree_3Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MODCLData”中列“InvFree_3”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMODCLData.InvFree_3Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string InvFree_4 {
                get {
                    try {
                        return ((string)(this[this.tableMODCLData.InvFree_4Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MODCLData”中列“InvFree_4”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMODCLData.InvFree_4Column] = value;
                }
            }
            
            /// <summary>
            /// String slot of the InvFree group, with the same shape as the others.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string InvFree_5 {
                get {
                    try {
                        return ((string)(this[this.tableMODCLData.InvFree_5Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MODCLData”中列“InvFree_5”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMODCLData.InvFree_5Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string InvFree_6 {
                get {
                    try {
                        return ((string)(this[this.tableMODCLData.InvFree_6Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MODCLData”中列“InvFree_6”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMODCLData.InvFree_6Column] = value;
                }
            }
            
            /// <summary>
            /// Last accessor of the row. A new column needs a property of this same shape, with its
            /// own column reference and a message that names it.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string InvFree_7 {
                get {
                    try {
                        return ((string)(this[this.tableMODCLData.InvFree_7Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MODCLData”中列“InvFree_7”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMODCLData.InvFree_7Column] = value;
                }
            }
            
        }
    }
}

#pragma warning restore 1591

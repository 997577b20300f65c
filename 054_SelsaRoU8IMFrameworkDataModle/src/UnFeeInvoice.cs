namespace SelsaRo.U8.IM.Framework.DataModle {
    using System.Xml.Serialization;
    using System.Diagnostics;
    using System.Data;
    using System.ComponentModel;
    using System;
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class UnFeeInvoice : IMDataSet {
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [System.Diagnostics.DebuggerStepThrough()]
        public partial class UnFeeInvoiceHeaderRow : IMDataRow {

            /// <summary>
            ///Gets or sets the nullable value for the 'cscname' column in the 'UnFeeInvoiceheader' table.
            ///</summary>
            public string cscname {
                // Reading a column that holds DBNull throws instead of returning null. Test the
                // column with the row's IsNull before reading it.
                get {
                    try {
                        // Unboxing needs the stored object to be exactly a string. DBNull, or any
                        // other type, raises InvalidCastException, which the catch below rewraps.
                        return ((string)(this[this.tableUnFeeInvoiceHeader.cscnameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        // Every InvalidCastException lands here, not only one caused by DBNull, so
                        // a column whose data type differs from the property type also throws
                        // StrongTypingException with this message. The original exception is kept
                        // as the inner exception.
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    // The assignment goes through the DataRow indexer, so column constraints and
                    // row change events apply. Attaching an unchanged row to a table marks it
                    // Modified.
                    this[this.tableUnFeeInvoiceHeader.cscnameColumn] = value;
                }
            }

            /// <summary>
            ///Gets or sets the nullable value for the 'cscenname' column in the 'UnFeeInvoiceheader' table.
            ///</summary>
            public string cscenname {
                get {
                    try {
                        // Same cast-and-rewrap pattern as cscname. A DBNull column throws rather
                        // than yielding null or an empty string.
                        return ((string)(this[this.tableUnFeeInvoiceHeader.cscennameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableUnFeeInvoiceHeader.cscennameColumn] = value;
                }
            }

            /// <summary>
            ///Gets or sets the nullable value for the 'csscode' column in the 'UnFeeInvoiceheader' table.
            ///</summary>
            public string csscode {
                get {
                    try {
                        // Same rule as the other string columns: the stored value must be a string
                        // or DBNull. Anything else is reported through the same
                        // StrongTypingException.
                        return ((string)(this[this.tableUnFeeInvoiceHeader.csscodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableUnFeeInvoiceHeader.csscodeColumn] = value;
                }
            }

            /// <summary>
            ///Gets or sets the nullable value for the 'cssname' column in the 'UnFeeInvoiceheader' table.
            ///</summary>
            public string cssname {
                get {
                    try {
                        return ((string)(this[this.tableUnFeeInvoiceHeader.cssnameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableUnFeeInvoiceHeader.cssnameColumn] = value;
                }
            }

            /// <summary>
            ///Gets or sets the nullable value for the 'ccancelno' column in the 'UnFeeInvoiceheader' table.
            ///</summary>
            public string ccancelno {
                get {
                    try {
                        // Same cast-and-rewrap pattern as cscname; check IsNull on this column
                        // before reading.
                        return ((string)(this[this.tableUnFeeInvoiceHeader.ccancelnoColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableUnFeeInvoiceHeader.ccancelnoColumn] = value;
                }
            }

            /// <summary>
            ///Gets or sets the nullable value for the 'cdefine1' column in the 'UnFeeInvoiceheader' table.
            ///</summary>
            public string cdefine1 {
                get {
                    try {
                        // The custom text columns share one pattern. A DBNull cell throws
                        // StrongTypingException, so callers must test IsNull first.
                        return ((string)(this[this.tableUnFeeInvoiceHeader.cdefine1Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableUnFeeInvoiceHeader.cdefine1Column] = value;
                }
            }

            /// <summary>
            ///Gets or sets the nullable value for the 'cdefine2' column in the 'UnFeeInvoiceheader' table.
            ///</summary>
            public string cdefine2 {
                get {
                    try {
                        return ((string)(this[this.tableUnFeeInvoiceHeader.cdefine2Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableUnFeeInvoiceHeader.cdefine2Column] = value;
                }
            }

            /// <summary>
            ///Gets or sets the nullable value for the 'cdefine3' column in the 'UnFeeInvoiceheader' table.
            ///</summary>
            public string cdefine3 {
                get {
                    try {
                        return ((string)(this[this.tableUnFeeInvoiceHeader.cdefine3Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableUnFeeInvoiceHeader.cdefine3Column] = value;
                }
            }

            /// <summary>
            ///Gets or sets the nullable value for the 'cdefine4' column in the 'UnFeeInvoiceheader' table.
            ///</summary>
            public System.DateTime cdefine4 {
                get {
                    try {
                        // DateTime is a value type, so this property has no null result at all. A
                        // DBNull cell can only surface as an exception, and IsNull on the column
                        // must be checked before every read.
                        return ((global::System.DateTime)(this[this.tableUnFeeInvoiceHeader.cdefine4Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    // Assigning a DateTime always stores a concrete date. To clear the cell, set
                    // it to DBNull through the column, because this setter cannot express an empty
                    // value.
                    this[this.tableUnFeeInvoiceHeader.cdefine4Column] = value;
                }
            }

            /// <summary>
            ///Gets or sets the nullable value for the 'cdefine5' column in the 'UnFeeInvoiceheader' table.
            ///</summary>
            public int cdefine5 {
                get {
                    try {
                        // The unbox to int needs an exact Int32 in the cell. A boxed Int16 or
                        // Int64 also fails the cast and is reported as StrongTypingException.
                        return ((int)(this[this.tableUnFeeInvoiceHeader.cdefine5Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    // An int setter cannot clear the field. Zero is stored as a real value, not as
                    // empty.
                    this[this.tableUnFeeInvoiceHeader.cdefine5Column] = value;
                }
            }

            /// <summary>
            ///Gets or sets the nullable value for the 'cdefine6' column in the 'UnFeeInvoiceheader' table.
            ///</summary>
            public System.DateTime cdefine6 {
                get {
                    try {
                        // DateTime value type: check the column with IsNull before reading,
                        // otherwise DBNull raises StrongTypingException.
                        return ((global::System.DateTime)(this[this.tableUnFeeInvoiceHeader.cdefine6Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    // Only a concrete date can be written here. Clearing needs DBNull assigned
                    // through the column.
                    this[this.tableUnFeeInvoiceHeader.cdefine6Column] = value;
                }
            }

            /// <summary>
            ///Gets or sets the nullable value for the 'cdefine7' column in the 'UnFeeInvoiceheader' table.
            ///</summary>
            public decimal cdefine7 {
                get {
                    try {
                        // The unbox needs an exact System.Decimal. A double or float held in the
                        // cell throws, even when the number would fit.
                        return ((decimal)(this[this.tableUnFeeInvoiceHeader.cdefine7Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    // Zero written here is a stored amount, distinct from an empty cell.
                    this[this.tableUnFeeInvoiceHeader.cdefine7Column] = value;
                }
            }

            /// <summary>
            ///Gets or sets the nullable value for the 'cdefine8' column in the 'UnFeeInvoiceheader' table.
            ///</summary>
            public string cdefine8 {
                get {
                    try {
                        // String custom column; reading it when empty throws, so guard with
                        // IsNull.
                        return ((string)(this[this.tableUnFeeInvoiceHeader.cdefine8Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableUnFeeInvoiceHeader.cdefine8Column] = value;
                }
            }

            /// <summary>
            ///Gets or sets the nullable value for the 'cdefine9' column in the 'UnFeeInvoiceheader' table.
            ///</summary>
            public string cdefine9 {
                get {
                    try {
                        return ((string)(this[this.tableUnFeeInvoiceHeader.cdefine9Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableUnFeeInvoiceHeader.cdefine9Column] = value;
                }
            }

            /// <summary>
            ///Gets or sets the nullable value for the 'cdefine10' column in the 'UnFeeInvoiceheader' table.
            ///</summary>
            public string cdefine10 {
                get {
                    try {
                        return ((string)(this[this.tableUnFeeInvoiceHeader.cdefine10Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableUnFeeInvoiceHeader.cdefine10Column] = value;
                }
            }

            /// <summary>
            ///Gets or sets the nullable value for the 'cdefine11' column in the 'UnFeeInvoiceheader' table.
            ///</summary>
            public string cdefine11 {
                get {
                    try {
                        return ((string)(this[this.tableUnFeeInvoiceHeader.cdefine11Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableUnFeeInvoiceHeader.cdefine11Column] = value;
                }
            }

            /// <summary>
            ///Gets or sets the nullable value for the 'cdefine12' column in the 'UnFeeInvoiceheader' table.
            ///</summary>
            public string cdefine12 {
                get {
                    try {
                        return ((string)(this[this.tableUnFeeInvoiceHeader.cdefine12Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableUnFeeInvoiceHeader.cdefine12Column] = value;
                }
            }

            /// <summary>
            ///Gets or sets the nullable value for the 'cdefine13' column in the 'UnFeeInvoiceheader' table.
            ///</summary>
            public string cdefine13 {
                get {
                    try {
                        return ((string)(this[this.tableUnFeeInvoiceHeader.cdefine13Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableUnFeeInvoiceHeader.cdefine13Column] = value;
                }
            }

            /// <summary>
            ///Gets or sets the nullable value for the 'cdefine14' column in the 'UnFeeInvoiceheader' table.
            ///</summary>
            public string cdefine14 {
                get {
                    try {
                        return ((string)(this[this.tableUnFeeInvoiceHeader.cdefine14Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableUnFeeInvoiceHeader.cdefine14Column] = value;
                }
            }

            /// <summary>
            ///Gets or sets the nullable value for the 'cdefine15' column in the 'UnFeeInvoiceheader' table.
            ///</summary>
            public int cdefine15 {
                get {
                    try {
                        // Exact Int32 unbox, as with cdefine5; zero and empty are different
                        // states.
                        return ((int)(this[this.tableUnFeeInvoiceHeader.cdefine15Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableUnFeeInvoiceHeader.cdefine15Column] = value;
                }
            }

            /// <summary>
            ///Gets or sets the nullable value for the 'cdefine16' column in the 'UnFeeInvoiceheader' table.
            ///</summary>
            public float cdefine16 {
                get {
                    try {
                        // The unbox needs the boxed object to be exactly a float (Single). A
                        // double in the cell fails with StrongTypingException, even when the
                        // column holds a real number.
                        return ((float)(this[this.tableUnFeeInvoiceHeader.cdefine16Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    // The value is boxed as Single. Precision is limited to about seven
                    // significant digits, so 1234567.89 is stored as 1234568.
                    this[this.tableUnFeeInvoiceHeader.cdefine16Column] = value;
                }
            }

            /// <summary>
            ///Gets or sets the nullable value for the 'cvendefine1' column in the 'UnFeeInvoiceheader' table.
            ///</summary>
            public string cvendefine1 {
                get {
                    try {
                        // The supplier custom text columns follow the same pattern. A DBNull cell
                        // throws on read rather than returning null.
                        return ((string)(this[this.tableUnFeeInvoiceHeader.cvendefine1Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableUnFeeInvoiceHeader.cvendefine1Column] = value;
                }
            }

            /// <summary>
            ///Gets or sets the nullable value for the 'cvendefine2' column in the 'UnFeeInvoiceheader' table.
            ///</summary>
            public string cvendefine2 {
                get {
                    try {
                        return ((string)(this[this.tableUnFeeInvoiceHeader.cvendefine2Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableUnFeeInvoiceHeader.cvendefine2Column] = value;
                }
            }

            /// <summary>
            ///Gets or sets the nullable value for the 'cvendefine3' column in the 'UnFeeInvoiceheader' table.
            ///</summary>
            public string cvendefine3 {
                get {
                    try {
                        return ((string)(this[this.tableUnFeeInvoiceHeader.cvendefine3Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableUnFeeInvoiceHeader.cvendefine3Column] = value;
                }
            }

            /// <summary>
            ///Gets or sets the nullable value for the 'cvendefine4' column in the 'UnFeeInvoiceheader' table.
            ///</summary>
            public string cvendefine4 {
                get {
                    try {
                        return ((string)(this[this.tableUnFeeInvoiceHeader.cvendefine4Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableUnFeeInvoiceHeader.cvendefine4Column] = value;
                }
            }

            /// <summary>
            ///Gets or sets the nullable value for the 'cvendefine5' column in the 'UnFeeInvoiceheader' table.
            ///</summary>
            public string cvendefine5 {
                get {
                    try {
                        return ((string)(this[this.tableUnFeeInvoiceHeader.cvendefine5Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableUnFeeInvoiceHeader.cvendefine5Column] = value;
                }
            }

            /// <summary>
            ///Gets or sets the nullable value for the 'cvendefine6' column in the 'UnFeeInvoiceheader' table.
            ///</summary>
            public string cvendefine6 {
                get {
                    try {
                        return ((string)(this[this.tableUnFeeInvoiceHeader.cvendefine6Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableUnFeeInvoiceHeader.cvendefine6Column] = value;
                }
            }

            /// <summary>
            ///Gets or sets the nullable value for the 'cvendefine7' column in the 'UnFeeInvoiceheader' table.
            ///</summary>
            public string cvendefine7 {
                get {
                    try {
                        return ((string)(this[this.tableUnFeeInvoiceHeader.cvendefine7Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableUnFeeInvoiceHeader.cvendefine7Column] = value;
                }
            }

            /// <summary>
            ///Gets or sets the nullable value for the 'cvendefine8' column in the 'UnFeeInvoiceheader' table.
            ///</summary>
            public string cvendefine8 {
                get {
                    try {
                        return ((string)(this[this.tableUnFeeInvoiceHeader.cvendefine8Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableUnFeeInvoiceHeader.cvendefine8Column] = value;
                }
            }

            /// <summary>
            ///Gets or sets the nullable value for the 'cvendefine9' column in the 'UnFeeInvoiceheader' table.
            ///</summary>
            public string cvendefine9 {
                get {
                    try {
                        return ((string)(this[this.tableUnFeeInvoiceHeader.cvendefine9Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableUnFeeInvoiceHeader.cvendefine9Column] = value;
                }
            }

            /// <summary>
            ///Gets or sets the nullable value for the 'cvendefine10' column in the 'UnFeeInvoiceheader' table.
            ///</summary>
            public string cvendefine10 {
                get {
                    try {
                        return ((string)(this[this.tableUnFeeInvoiceHeader.cvendefine10Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableUnFeeInvoiceHeader.cvendefine10Column] = value;
                }
            }

            /// <summary>
            ///Gets or sets the nullable value for the 'cvendefine11' column in the 'UnFeeInvoiceheader' table.
            ///</summary>
            public int cvendefine11 {
                get {
                    try {
                        // Exact Int32 unbox. A DBNull cell throws, and writing 0 stores a value
                        // rather than clearing.
                        return ((int)(this[this.tableUnFeeInvoiceHeader.cvendefine11Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableUnFeeInvoiceHeader.cvendefine11Column] = value;
                }
            }

            /// <summary>
            ///Gets or sets the nullable value for the 'cvendefine12' column in the 'UnFeeInvoiceheader' table.
            ///</summary>
            public int cvendefine12 {
                get {
                    try {
                        return ((int)(this[this.tableUnFeeInvoiceHeader.cvendefine12Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableUnFeeInvoiceHeader.cvendefine12Column] = value;
                }
            }

            /// <summary>
            ///Gets or sets the nullable value for the 'cvendefine13' column in the 'UnFeeInvoiceheader' table.
            ///</summary>
            public double cvendefine13 {
                get {
                    try {
                        // The unbox needs an exact System.Double. A decimal or float in the cell
                        // throws StrongTypingException.
                        return ((double)(this[this.tableUnFeeInvoiceHeader.cvendefine13Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    // Stored as Double. Writing 0 keeps a value, so clearing needs DBNull.
                    this[this.tableUnFeeInvoiceHeader.cvendefine13Column] = value;
                }
            }

            /// <summary>
            ///Gets or sets the nullable value for the 'cvendefine14' column in the 'UnFeeInvoiceheader' table.
            ///</summary>
            public double cvendefine14 {
                get {
                    try {
                        return ((double)(this[this.tableUnFeeInvoiceHeader.cvendefine14Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableUnFeeInvoiceHeader.cvendefine14Column] = value;
                }
            }

            /// <summary>
            ///Gets or sets the nullable value for the 'cvendefine15' column in the 'UnFeeInvoiceheader' table.
            ///</summary>
            public System.DateTime cvendefine15 {
                get {
                    try {
                        // DateTime value type: a DBNull cell can only be seen through an
                        // exception, so guard with IsNull.
                        return ((global::System.DateTime)(this[this.tableUnFeeInvoiceHeader.cvendefine15Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableUnFeeInvoiceHeader.cvendefine15Column] = value;
                }
            }

            /// <summary>
            ///Gets or sets the nullable value for the 'cvendefine16' column in the 'UnFeeInvoiceheader' table.
            ///</summary>
            public System.DateTime cvendefine16 {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableUnFeeInvoiceHeader.cvendefine16Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableUnFeeInvoiceHeader.cvendefine16Column] = value;
                }
            }

            /// <summary>
            ///Gets or sets the nullable value for the 'dmodifydate' column in the 'UnFeeInvoiceheader' table.
            ///</summary>
            public System.DateTime dmodifydate {
                get {
                    try {
                        // Audit timestamp as a DateTime value type. On a new row that was never
                        // stamped, reading throws unless the column default is set.
                        return ((global::System.DateTime)(this[this.tableUnFeeInvoiceHeader.dmodifydateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    // Whatever DateTime is passed is stored as is. No conversion to another time
                    // zone happens here.
                    this[this.tableUnFeeInvoiceHeader.dmodifydateColumn] = value;
                }
            }

            /// <summary>
            ///Gets or sets the nullable value for the 'cmodifier' column in the 'UnFeeInvoiceheader' table.
            ///</summary>
            public string cmodifier {
                get {
                    try {
                        // Audit text column; empty means DBNull, and reading that throws rather
                        // than returning null.
                        return ((string)(this[this.tableUnFeeInvoiceHeader.cmodifierColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableUnFeeInvoiceHeader.cmodifierColumn] = value;
                }
            }

            /// <summary>
            ///Gets or sets the nullable value for the 'dcreatesystime' column in the 'UnFeeInvoiceheader' table.
            ///</summary>
            public System.DateTime dcreatesystime {
                get {
                    try {
                        // Creation timestamp; guard with IsNull, because DateTime has no null to
                        // fall back on.
                        return ((global::System.DateTime)(this[this.tableUnFeeInvoiceHeader.dcreatesystimeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableUnFeeInvoiceHeader.dcreatesystimeColumn] = value;
                }
            }

            /// <summary>
            ///Gets or sets the nullable value for the 'dmodifysystime' column in the 'UnFeeInvoiceheader' table.
            ///</summary>
            public System.DateTime dmodifysystime {
                get {
                    try {
                        // Modification timestamp with the same DBNull rule as dcreatesystime.
                        return ((global::System.DateTime)(this[this.tableUnFeeInvoiceHeader.dmodifysystimeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableUnFeeInvoiceHeader.dmodifysystimeColumn] = value;
                }
            }
            
            /// <summary>
            ///Gets a value indicating whether the 'id' column of the 'UnFeeInvoiceheader' table is null.
            ///</summary>
            public bool IsidNull() {
                // DataRow.IsNull is true only for DBNull in the cell. An empty string or a zero is
                // not null here.
                return this.IsNull(this.tableUnFeeInvoiceHeader.idColumn);
            }
            
            /// <summary>
            ///Sets the 'id' column of the 'UnFeeInvoiceheader' table to null.
            ///</summary>
            public void SetidNull() {
                // Convert.DBNull is DBNull.Value, so this clears the cell the same way as
                // assigning DBNull directly. It fails if the column disallows nulls.
                this[this.tableUnFeeInvoiceHeader.idColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            ///Gets a value indicating whether the 'guid' column of the 'UnFeeInvoiceheader' table is null.
            ///</summary>
            public bool IsguidNull() {
                // True only when the cell holds DBNull. Use this before reading the column through
                // a typed accessor.
                return this.IsNull(this.tableUnFeeInvoiceHeader.guidColumn);
            }
            
            /// <summary>
            ///Sets the 'guid' column of the 'UnFeeInvoiceheader' table to null.
            ///</summary>
            public void SetguidNull() {
                // Clearing goes through the indexer, so the row state and change events respond as
                // for any assignment.
                this[this.tableUnFeeInvoiceHeader.guidColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            ///Gets a value indicating whether the 'ccode' column of the 'UnFeeInvoiceheader' table is null.
            ///</summary>
            public bool IsccodeNull() {
                // An empty-string code is not null here; only DBNull counts.
                return this.IsNull(this.tableUnFeeInvoiceHeader.ccodeColumn);
            }
            
            /// <summary>
            ///Sets the 'ccode' column of the 'UnFeeInvoiceheader' table to null.
            ///</summary>
            public void SetccodeNull() {
                // A column constraint that disallows DBNull makes this assignment throw.
                this[this.tableUnFeeInvoiceHeader.ccodeColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            ///Gets a value indicating whether the 'ddate' column of the 'UnFeeInvoiceheader' table is null.
            ///</summary>
            public bool IsddateNull() {
                // The only safe check before reading a DateTime column, because the typed read
                // throws on DBNull.
                return this.IsNull(this.tableUnFeeInvoiceHeader.ddateColumn);
            }
            
            /// <summary>
            ///Sets the 'ddate' column of the 'UnFeeInvoiceheader' table to null.
            ///</summary>
            public void SetddateNull() {
                // Writes DBNull; the typed DateTime getter throws afterward until a date is set
                // again.
                this[this.tableUnFeeInvoiceHeader.ddateColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            ///Gets a value indicating whether the 'coriinvno' column of the 'UnFeeInvoiceheader' table is null.
            ///</summary>
            public bool IscoriinvnoNull() {
                return this.IsNull(this.tableUnFeeInvoiceHeader.coriinvnoColumn);
            }
            
            /// <summary>
            ///Sets the 'coriinvno' column of the 'UnFeeInvoiceheader' table to null.
            ///</summary>
            public void SetcoriinvnoNull() {
                this[this.tableUnFeeInvoiceHeader.coriinvnoColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            ///Gets a value indicating whether the 'cgeneralordercode' column of the 'UnFeeInvoiceheader' table is null.
            ///</summary>
            public bool IscgeneralordercodeNull() {
                return this.IsNull(this.tableUnFeeInvoiceHeader.cgeneralordercodeColumn);
            }
            
            /// <summary>
            ///Sets the 'cgeneralordercode' column of the 'UnFeeInvoiceheader' table to null.
            ///</summary>
            public void SetcgeneralordercodeNull() {
                this[this.tableUnFeeInvoiceHeader.cgeneralordercodeColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            ///Gets a value indicating whether the 'dcreatedate' column of the 'UnFeeInvoiceheader' table is null.
            ///</summary>
            public bool IsdcreatedateNull() {
                return this.IsNull(this.tableUnFeeInvoiceHeader.dcreatedateColumn);
            }
            
            /// <summary>
            ///Sets the 'dcreatedate' column of the 'UnFeeInvoiceheader' table to null.
            ///</summary>
            public void SetdcreatedateNull() {
                this[this.tableUnFeeInvoiceHeader.dcreatedateColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            ///Gets a value indicating whether the 'cvencode' column of the 'UnFeeInvoiceheader' table is null.
            ///</summary>
            public bool IscvencodeNull() {
                // Supplier code is tested for DBNull only; an empty or whitespace code still
                // counts as present.
                return this.IsNull(this.tableUnFeeInvoiceHeader.cvencodeColumn);
            }
            
            /// <summary>
            ///Sets the 'cvencode' column of the 'UnFeeInvoiceheader' table to null.
            ///</summary>
            public void SetcvencodeNull() {
                // Clearing the code leaves the related name columns as they are. Each column is
                // cleared on its own.
                this[this.tableUnFeeInvoiceHeader.cvencodeColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            ///Gets a value indicating whether the 'cvenname' column of the 'UnFeeInvoiceheader' table is null.
            ///</summary>
            public bool IscvennameNull() {
                return this.IsNull(this.tableUnFeeInvoiceHeader.cvennameColumn);
            }
            
            /// <summary>
            ///Sets the 'cvenname' column of the 'UnFeeInvoiceheader' table to null.
            ///</summary>
            public void SetcvennameNull() {
                // Clears only the name; the code and the other name columns keep their values.
                this[this.tableUnFeeInvoiceHeader.cvennameColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            ///Gets a value indicating whether the 'cvenabbname' column of the 'UnFeeInvoiceheader' table is null.
            ///</summary>
            public bool IscvenabbnameNull() {
                return this.IsNull(this.tableUnFeeInvoiceHeader.cvenabbnameColumn);
            }
            
            /// <summary>
            ///Sets the 'cvenabbname' column of the 'UnFeeInvoiceheader' table to null.
            ///</summary>
            public void SetcvenabbnameNull() {
                this[this.tableUnFeeInvoiceHeader.cvenabbnameColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            ///Gets a value indicating whether the 'cVenEnName' column of the 'UnFeeInvoiceheader' table is null.
            ///</summary>
            public bool IscVenEnNameNull() {
                return this.IsNull(this.tableUnFeeInvoiceHeader.cVenEnNameColumn);
            }
            
            /// <summary>
            ///Sets the 'cVenEnName' column of the 'UnFeeInvoiceheader' table to null.
            ///</summary>
            public void SetcVenEnNameNull() {
                this[this.tableUnFeeInvoiceHeader.cVenEnNameColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            ///Gets a value indicating whether the 'cinsteadcode' column of the 'UnFeeInvoiceheader' table is null.
            ///</summary>
            public bool IscinsteadcodeNull() {
                return this.IsNull(this.tableUnFeeInvoiceHeader.cinsteadcodeColumn);
            }
            
            /// <summary>
            ///Sets the 'cinsteadcode' column of the 'UnFeeInvoiceheader' table to null.
            ///</summary>
            public void SetcinsteadcodeNull() {
                this[this.tableUnFeeInvoiceHeader.cinsteadcodeColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            ///Gets a value indicating whether the 'cinsteadname' column of the 'UnFeeInvoiceheader' table is null.
            ///</summary>
            public bool IscinsteadnameNull() {
                return this.IsNull(this.tableUnFeeInvoiceHeader.cinsteadnameColumn);
            }
            
            /// <summary>
            ///Sets the 'cinsteadname' column of the 'UnFeeInvoiceheader' table to null.
            ///</summary>
            public void SetcinsteadnameNull() {
                this[this.tableUnFeeInvoiceHeader.cinsteadnameColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            ///Gets a value indicating whether the 'cdepcode' column of the 'UnFeeInvoiceheader' table is null.
            ///</summary>
            public bool IscdepcodeNull() {
                return this.IsNull(this.tableUnFeeInvoiceHeader.cdepcodeColumn);
            }
            
            /// <summary>
            ///Sets the 'cdepcode' column of the 'UnFeeInvoiceheader' table to null.
            ///</summary>
            public void SetcdepcodeNull() {
                this[this.tableUnFeeInvoiceHeader.cdepcodeColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            ///Gets a value indicating whether the 'cdepname' column of the 'UnFeeInvoiceheader' table is null.
            ///</summary>
            public bool IscdepnameNull() {
                return this.IsNull(this.tableUnFeeInvoiceHeader.cdepnameColumn);
            }
            
            /// <summary>
            ///Sets the 'cdepname' column of the 'UnFeeInvoiceheader' table to null.
            ///</summary>
            public void SetcdepnameNull() {
                this[this.tableUnFeeInvoiceHeader.cdepnameColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            ///Gets a value indicating whether the 'cpersoncode' column of the 'UnFeeInvoiceheader' table is null.
            ///</summary>
            public bool IscpersoncodeNull() {
                return this.IsNull(this.tableUnFeeInvoiceHeader.cpersoncodeColumn);
            }
            
            /// <summary>
            ///Sets the 'cpersoncode' column of the 'UnFeeInvoiceheader' table to null.
            ///</summary>
            public void SetcpersoncodeNull() {
                this[this.tableUnFeeInvoiceHeader.cpersoncodeColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            ///Gets a value indicating whether the 'cpersonname' column of the 'UnFeeInvoiceheader' table is null.
            ///</summary>
            public bool IscpersonnameNull() {
                return this.IsNull(this.tableUnFeeInvoiceHeader.cpersonnameColumn);
            }
            
            /// <summary>
            ///Sets the 'cpersonname' column of the 'UnFeeInvoiceheader' table to null.
            ///</summary>
            public void SetcpersonnameNull() {
                this[this.tableUnFeeInvoiceHeader.cpersonnameColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            ///Gets a value indicating whether the 'iimbustype' column of the 'UnFeeInvoiceheader' table is null.
            ///</summary>
            public bool IsiimbustypeNull() {
                // A number 0 in this column is not null; only DBNull makes this true.
                return this.IsNull(this.tableUnFeeInvoiceHeader.iimbustypeColumn);
            }
            
            /// <summary>
            ///Sets the 'iimbustype' column of the 'UnFeeInvoiceheader' table to null.
            ///</summary>
            public void SetiimbustypeNull() {
                // After this call the cell reads as DBNull, which differs from storing zero.
                this[this.tableUnFeeInvoiceHeader.iimbustypeColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            ///Gets a value indicating whether the 'cimbustype' column of the 'UnFeeInvoiceheader' table is null.
            ///</summary>
            public bool IscimbustypeNull() {
                return this.IsNull(this.tableUnFeeInvoiceHeader.cimbustypeColumn);
            }
            
            /// <summary>
            ///Sets the 'cimbustype' column of the 'UnFeeInvoiceheader' table to null.
            ///</summary>
            public void SetcimbustypeNull() {
                this[this.tableUnFeeInvoiceHeader.cimbustypeColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            ///Gets a value indicating whether the 'cptcode' column of the 'UnFeeInvoiceheader' table is null.
            ///</summary>
            public bool IscptcodeNull() {
                return this.IsNull(this.tableUnFeeInvoiceHeader.cptcodeColumn);
            }
            
            /// <summary>
            ///Sets the 'cptcode' column of the 'UnFeeInvoiceheader' table to null.
            ///</summary>
            public void SetcptcodeNull() {
                this[this.tableUnFeeInvoiceHeader.cptcodeColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            ///Gets a value indicating whether the 'cptname' column of the 'UnFeeInvoiceheader' table is null.
            ///</summary>
            public bool IscptnameNull() {
                return this.IsNull(this.tableUnFeeInvoiceHeader.cptnameColumn);
            }
            
            /// <summary>
            ///Sets the 'cptname' column of the 'UnFeeInvoiceheader' table to null.
            ///</summary>
            public void SetcptnameNull() {
                this[this.tableUnFeeInvoiceHeader.cptnameColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            ///Gets a value indicating whether the 'cinvoicetypecode' column of the 'UnFeeInvoiceheader' table is null.
            ///</summary>
            public bool IscinvoicetypecodeNull() {
                return this.IsNull(this.tableUnFeeInvoiceHeader.cinvoicetypecodeColumn);
            }
            
            /// <summary>
            ///Sets the 'cinvoicetypecode' column of the 'UnFeeInvoiceheader' table to null.
            ///</summary>
            public void SetcinvoicetypecodeNull() {
                this[this.tableUnFeeInvoiceHeader.cinvoicetypecodeColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            ///Gets a value indicating whether the 'cinvoicetypename' column of the 'UnFeeInvoiceheader' table is null.
            ///</summary>
            public bool IscinvoicetypenameNull() {
                return this.IsNull(this.tableUnFeeInvoiceHeader.cinvoicetypenameColumn);
            }
            
            /// <summary>
            ///Sets the 'cinvoicetypename' column of the 'UnFeeInvoiceheader' table to null.
            ///</summary>
            public void SetcinvoicetypenameNull() {
                this[this.tableUnFeeInvoiceHeader.cinvoicetypenameColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            ///Gets a value indicating whether the 'ctmcode' column of the 'UnFeeInvoiceheader' table is null.
            ///</summary>
            public bool IsctmcodeNull() {
                return this.IsNull(this.tableUnFeeInvoiceHeader.ctmcodeColumn);
            }
            
            /// <summary>
            ///Sets the 'ctmcode' column of the 'UnFeeInvoiceheader' table to null.
            ///</summary>
            public void SetctmcodeNull() {
                this[this.tableUnFeeInvoiceHeader.ctmcodeColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            ///Gets a value indicating whether the 'ctmname' column of the 'UnFeeInvoiceheader' table is null.
            ///</summary>
            public bool IsctmnameNull() {
                return this.IsNull(this.tableUnFeeInvoiceHeader.ctmnameColumn);
            }
            
            /// <summary>
            ///Sets the 'ctmname' column of the 'UnFeeInvoiceheader' table to null.
            ///</summary>
            public void SetctmnameNull() {
                this[this.tableUnFeeInvoiceHeader.ctmnameColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            ///Gets a value indicating whether the 'ctransordercode' column of the 'UnFeeInvoiceheader' table is null.
            ///</summary>
            public bool IsctransordercodeNull() {
                return this.IsNull(this.tableUnFeeInvoiceHeader.ctransordercodeColumn);
            }
            
            /// <summary>
            ///Sets the 'ctransordercode' column of the 'UnFeeInvoiceheader' table to null.
            ///</summary>
            public void SetctransordercodeNull() {
                this[this.tableUnFeeInvoiceHeader.ctransordercodeColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            ///Gets a value indicating whether the 'cincotermcode' column of the 'UnFeeInvoiceheader' table is null.
            ///</summary>
            public bool IscincotermcodeNull() {
                return this.IsNull(this.tableUnFeeInvoiceHeader.cincotermcodeColumn);
            }
            
            /// <summary>
            ///Sets the 'cincotermcode' column of the 'UnFeeInvoiceheader' table to null.
            ///</summary>
            public void SetcincotermcodeNull() {
                this[this.tableUnFeeInvoiceHeader.cincotermcodeColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            ///Gets a value indicating whether the 'ccreditcode' column of the 'UnFeeInvoiceheader' table is null.
            ///</summary>
            public bool IsccreditcodeNull() {
                return this.IsNull(this.tableUnFeeInvoiceHeader.ccreditcodeColumn);
            }
            
            /// <summary>
            ///Sets the 'ccreditcode' column of the 'UnFeeInvoiceheader' table to null.
            ///</summary>
            public void SetccreditcodeNull() {
                this[this.tableUnFeeInvoiceHeader.ccreditcodeColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            ///Gets a value indicating whether the 'dcreditdate' column of the 'UnFeeInvoiceheader' table is null.
            ///</summary>
            public bool IsdcreditdateNull() {
                // Guard for the date column; an unset date is DBNull, never a default DateTime.
                return this.IsNull(this.tableUnFeeInvoiceHeader.dcreditdateColumn);
            }
            
            /// <summary>
            ///Sets the 'dcreditdate' column of the 'UnFeeInvoiceheader' table to null.
            ///</summary>
            public void SetdcreditdateNull() {
                this[this.tableUnFeeInvoiceHeader.dcreditdateColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            ///Gets a value indicating whether the 'ccreditbankaccount' column of the 'UnFeeInvoiceheader' table is null.
            ///</summary>
            public bool IsccreditbankaccountNull() {
                return this.IsNull(this.tableUnFeeInvoiceHeader.ccreditbankaccountColumn);
            }
            
            /// <summary>
            ///Sets the 'ccreditbankaccount' column of the 'UnFeeInvoiceheader' table to null.
            ///</summary>
            public void SetccreditbankaccountNull() {
                this[this.tableUnFeeInvoiceHeader.ccreditbankaccountColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            ///Gets a value indicating whether the 'cpaycode' column of the 'UnFeeInvoiceheader' table is null.
            ///</summary>
            public bool IscpaycodeNull() {
                return this.IsNull(this.tableUnFeeInvoiceHeader.cpaycodeColumn);
            }
            
            /// <summary>
            ///Sets the 'cpaycode' column of the 'UnFeeInvoiceheader' table to null.
            ///</summary>
            public void SetcpaycodeNull() {
                this[this.tableUnFeeInvoiceHeader.cpaycodeColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            ///Gets a value indicating whether the 'cpayname' column of the 'UnFeeInvoiceheader' table is null.
            ///</summary>
            public bool IscpaynameNull() {
                return this.IsNull(this.tableUnFeeInvoiceHeader.cpaynameColumn);
            }
            
            /// <summary>
            ///Sets the 'cpayname' column of the 'UnFeeInvoiceheader' table to null.
            ///</summary>
            public void SetcpaynameNull() {
                this[this.tableUnFeeInvoiceHeader.cpaynameColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            ///Gets a value indicating whether the 'cgatheringplan' column of the 'UnFeeInvoiceheader' table is null.
            ///</summary>
            public bool IscgatheringplanNull() {
                return this.IsNull(this.tableUnFeeInvoiceHeader.cgatheringplanColumn);
            }
            
            /// <summary>
            ///Sets the 'cgatheringplan' column of the 'UnFeeInvoiceheader' table to null.
            ///</summary>
            public void SetcgatheringplanNull() {
                this[this.tableUnFeeInvoiceHeader.cgatheringplanColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            ///Gets a value indicating whether the 'icreditdays' column of the 'UnFeeInvoiceheader' table is null.
            ///</summary>
            public bool IsicreditdaysNull() {
                // A count of 0 days is a stored value and returns false here.
                return this.IsNull(this.tableUnFeeInvoiceHeader.icreditdaysColumn);
            }
            
            /// <summary>
            ///Sets the 'icreditdays' column of the 'UnFeeInvoiceheader' table to null.
            ///</summary>
            public void SeticreditdaysNull() {
                // Makes the day count empty rather than zero.
                this[this.tableUnFeeInvoiceHeader.icreditdaysColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            ///Gets a value indicating whether the 'dcreditstart' column of the 'UnFeeInvoiceheader' table is null.
            ///</summary>
            public bool IsdcreditstartNull() {
                return this.IsNull(this.tableUnFeeInvoiceHeader.dcreditstartColumn);
            }
            
            /// <summary>
            ///Sets the 'dcreditstart' column of the 'UnFeeInvoiceheader' table to null.
            ///</summary>
            public void SetdcreditstartNull() {
                this[this.tableUnFeeInvoiceHeader.dcreditstartColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            ///Gets a value indicating whether the 'dgatheringdate' column of the 'UnFeeInvoiceheader' table is null.
            ///</summary>
            public bool IsdgatheringdateNull() {
                return this.IsNull(this.tableUnFeeInvoiceHeader.dgatheringdateColumn);
            }
            
            /// <summary>
            ///Sets the 'dgatheringdate' column of the 'UnFeeInvoiceheader' table to null.
            ///</summary>
            public void SetdgatheringdateNull() {
                this[this.tableUnFeeInvoiceHeader.dgatheringdateColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            ///Gets a value indicating whether the 'dportdate' column of the 'UnFeeInvoiceheader' table is null.
            ///</summary>
            public bool IsdportdateNull() {
                return this.IsNull(this.tableUnFeeInvoiceHeader.dportdateColumn);
            }
            
            /// <summary>
            ///Sets the 'dportdate' column of the 'UnFeeInvoiceheader' table to null.
            ///</summary>
            public void SetdportdateNull() {
                this[this.tableUnFeeInvoiceHeader.dportdateColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            ///Gets a value indicating whether the 'cexch_code' column of the 'UnFeeInvoiceheader' table is null.
            ///</summary>
            public bool Iscexch_codeNull() {
                return this.IsNull(this.tableUnFeeInvoiceHeader.cexch_codeColumn);
            }
            
            /// <summary>
            ///Sets the 'cexch_code' column of the 'UnFeeInvoiceheader' table to null.
            ///</summary>
            public void Setcexch_codeNull() {
                this[this.tableUnFeeInvoiceHeader.cexch_codeColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            ///Gets a value indicating whether the 'cexch_name' column of the 'UnFeeInvoiceheader' table is null.
            ///</summary>
            public bool Iscexch_nameNull() {
                return this.IsNull(this.tableUnFeeInvoiceHeader.cexch_nameColumn);
            }
            
            /// <summary>
            ///Sets the 'cexch_name' column of the 'UnFeeInvoiceheader' table to null.
            ///</summary>
            public void Setcexch_nameNull() {
                this[this.tableUnFeeInvoiceHeader.cexch_nameColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            ///Gets a value indicating whether the 'fexchrate' column of the 'UnFeeInvoiceheader' table is null.
            ///</summary>
            public bool IsfexchrateNull() {
                // A rate of 0 is a stored value, so this returns false. Only DBNull makes it true.
                return this.IsNull(this.tableUnFeeInvoiceHeader.fexchrateColumn);
            }
            
            /// <summary>
            ///Sets the 'fexchrate' column of the 'UnFeeInvoiceheader' table to null.
            ///</summary>
            public void SetfexchrateNull() {
                // Clears the rate. Code that multiplies by the rate must check IsNull first rather
                // than assume 0 or 1.
                this[this.tableUnFeeInvoiceHeader.fexchrateColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            ///Gets a value indicating whether the 'idec' column of the 'UnFeeInvoiceheader' table is null.
            ///</summary>
            public bool IsidecNull() {
                // Zero in this column is distinct from an empty cell.
                return this.IsNull(this.tableUnFeeInvoiceHeader.idecColumn);
            }
            
            /// <summary>
            ///Sets the 'idec' column of the 'UnFeeInvoiceheader' table to null.
            ///</summary>
            public void SetidecNull() {
                this[this.tableUnFeeInvoiceHeader.idecColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            ///Gets a value indicating whether the 'bcal' column of the 'UnFeeInvoiceheader' table is null.
            ///</summary>
            public bool IsbcalNull() {
                // For a flag column, false is a stored value; only DBNull makes this true.
                return this.IsNull(this.tableUnFeeInvoiceHeader.bcalColumn);
            }
            
            /// <summary>
            ///Sets the 'bcal' column of the 'UnFeeInvoiceheader' table to null.
            ///</summary>
            public void SetbcalNull() {
                // Leaves the flag neither true nor false, so readers must test IsNull before any
                // typed read.
                this[this.tableUnFeeInvoiceHeader.bcalColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            ///Gets a value indicating whether the 'bcostsettle' column of the 'UnFeeInvoiceheader' table is null.
            ///</summary>
            public bool IsbcostsettleNull() {
                // A stored false is not null; only DBNull counts.
                return this.IsNull(this.tableUnFeeInvoiceHeader.bcostsettleColumn);
            }
            
            /// <summary>
            ///Sets the 'bcostsettle' column of the 'UnFeeInvoiceheader' table to null.
            ///</summary>
            public void SetbcostsettleNull() {
                this[this.tableUnFeeInvoiceHeader.bcostsettleColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            ///Gets a value indicating whether the 'ccostsettle' column of the 'UnFeeInvoiceheader' table is null.
            ///</summary>
            public bool IsccostsettleNull() {
                return this.IsNull(this.tableUnFeeInvoiceHeader.ccostsettleColumn);
            }
            
            /// <summary>
            ///Sets the 'ccostsettle' column of the 'UnFeeInvoiceheader' table to null.
            ///</summary>
            public void SetccostsettleNull() {
                this[this.tableUnFeeInvoiceHeader.ccostsettleColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            ///Gets a value indicating whether the 'csportcode' column of the 'UnFeeInvoiceheader' table is null.
            ///</summary>
            public bool IscsportcodeNull() {
                return this.IsNull(this.tableUnFeeInvoiceHeader.csportcodeColumn);
            }
            
            /// <summary>
            ///Sets the 'csportcode' column of the 'UnFeeInvoiceheader' table to null.
            ///</summary>
            public void SetcsportcodeNull() {
                this[this.tableUnFeeInvoiceHeader.csportcodeColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            ///Gets a value indicating whether the 'csportname' column of the 'UnFeeInvoiceheader' table is null.
            ///</summary>
            public bool IscsportnameNull() {
                return this.IsNull(this.tableUnFeeInvoiceHeader.csportnameColumn);
            }
            
            /// <summary>
            ///Sets the 'csportname' column of the 'UnFeeInvoiceheader' table to null.
            ///</summary>
            public void SetcsportnameNull() {
                this[this.tableUnFeeInvoiceHeader.csportnameColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            ///Gets a value indicating whether the 'isportid' column of the 'UnFeeInvoiceheader' table is null.
            ///</summary>
            public bool IsisportidNull() {
                // Numeric id column: 0 is a stored value, not empty.
                return this.IsNull(this.tableUnFeeInvoiceHeader.isportidColumn);
            }
            
            /// <summary>
            ///Sets the 'isportid' column of the 'UnFeeInvoiceheader' table to null.
            ///</summary>
            public void SetisportidNull() {
                // Clears the id only; the port code and name columns are left untouched.
                this[this.tableUnFeeInvoiceHeader.isportidColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            ///Gets a value indicating whether the 'csportenglish' column of the 'UnFeeInvoiceheader' table is null.
            ///</summary>
            public bool IscsportenglishNull() {
                return this.IsNull(this.tableUnFeeInvoiceHeader.csportenglishColumn);
            }
            
            /// <summary>
            ///Sets the 'csportenglish' column of the 'UnFeeInvoiceheader' table to null.
            ///</summary>
            public void SetcsportenglishNull() {
                this[this.tableUnFeeInvoiceHeader.csportenglishColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            ///Gets a value indicating whether the 'caportcode' column of the 'UnFeeInvoiceheader' table is null.
            ///</summary>
            public bool IscaportcodeNull() {
                return this.IsNull(this.tableUnFeeInvoiceHeader.caportcodeColumn);
            }
            
            /// <summary>
            ///Sets the 'caportcode' column of the 'UnFeeInvoiceheader' table to null.
            ///</summary>
            public void SetcaportcodeNull() {
                this[this.tableUnFeeInvoiceHeader.caportcodeColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            ///Gets a value indicating whether the 'caportname' column of the 'UnFeeInvoiceheader' table is null.
            ///</summary>
            public bool IscaportnameNull() {
                return this.IsNull(this.tableUnFeeInvoiceHeader.caportnameColumn);
            }
            
            /// <summary>
            ///Sets the 'caportname' column of the 'UnFeeInvoiceheader' table to null.
            ///</summary>
            public void SetcaportnameNull() {
                this[this.tableUnFeeInvoiceHeader.caportnameColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            ///Gets a value indicating whether the 'iaportid' column of the 'UnFeeInvoiceheader' table is null.
            ///</summary>
            public bool IsiaportidNull() {
                // Same rule as isportid: only DBNull counts as null.
                return this.IsNull(this.tableUnFeeInvoiceHeader.iaportidColumn);
            }
            
            /// <summary>
            ///Sets the 'iaportid' column of the 'UnFeeInvoiceheader' table to null.
            ///</summary>
            public void SetiaportidNull() {
                // Clears this id alone; the related code and name columns keep their values.
                this[this.tableUnFeeInvoiceHeader.iaportidColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            ///Gets a value indicating whether the 'caportenglish' column of the 'UnFeeInvoiceheader' table is null.
            ///</summary>
            public bool IscaportenglishNull() {
                return this.IsNull(this.tableUnFeeInvoiceHeader.caportenglishColumn);
            }
            
            /// <summary>
            ///Sets the 'caportenglish' column of the 'UnFeeInvoiceheader' table to null.
            ///</summary>
            public void SetcaportenglishNull() {
                this[this.tableUnFeeInvoiceHeader.caportenglishColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            ///Gets a value indicating whether the 'carrivalplace' column of the 'UnFeeInvoiceheader' table is null.
            ///</summary>
            public bool IscarrivalplaceNull() {
                return this.IsNull(this.tableUnFeeInvoiceHeader.carrivalplaceColumn);
            }
            
            /// <summary>
            ///Sets the 'carrivalplace' column of the 'UnFeeInvoiceheader' table to null.
            ///</summary>
            public void SetcarrivalplaceNull() {
                this[this.tableUnFeeInvoiceHeader.carrivalplaceColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            ///Gets a value indicating whether the 'cmemo' column of the 'UnFeeInvoiceheader' table is null.
            ///</summary>
            public bool IscmemoNull() {
                // A memo holding an empty string is not null here; only DBNull returns true.
                return this.IsNull(this.tableUnFeeInvoiceHeader.cmemoColumn);
            }
        }
    }
}
#pragma warning restore 1591

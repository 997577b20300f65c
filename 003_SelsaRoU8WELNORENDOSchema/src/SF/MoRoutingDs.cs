/*
 * Two nested row types give typed access to the columns of a DataSet subclass, with each property
 * reading or writing one column through DataRow's indexer and the column objects held by the row's
 * table. Getters cast the stored object to the property's type. Where a getter sits in a try
 * block, the InvalidCastException that a DBNull value causes is rethrown as StrongTypingException,
 * so callers check the matching IsXxxNull method before reading. SetXxxNull methods write
 * Convert.DBNull, after which the matching getter throws. Rows reach related rows only through
 * named relations: a Morouting row fetches its detail children, and a MoroutingShift row gets or
 * sets its detail parent.
 */
namespace SelsaRo.U8.WELNOREN.DOSchema.SF {
    /// <summary>
    ///表示类型化数据集。
    ///</summary>
    public partial class MoRoutingDs : global::System.Data.DataSet {
        
        #region DataRow Accessor Methods
        ///<summary>
        ///表示代码生成器生成的类型化 DataRow“Morouting”。
        ///</summary>
        public partial class MoroutingRow : global::System.Data.DataRow {
            
            ///<summary>
            ///获取或设置此列中存储的值。
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define3 {
                // The getter reads the boxed value through the row indexer and casts it to string.
                // When the column holds text such as "A01", that text comes back. When it holds
                // DBNull, the cast fails because DBNull is not a string. The resulting
                // InvalidCastException is replaced by a StrongTypingException whose message names
                // the table and the column. Null is never returned here, so callers who want
                // optional text should call IsDefine3Null first.
                get {
                    try {
                        return ((string)(this[this.tableMorouting.Define3Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        // The original exception is passed as the inner exception, so its stack
                        // trace survives for diagnosis. Only InvalidCastException is translated.
                        // Any other exception from the indexer passes through unchanged.
                        throw new global::System.Data.StrongTypingException("表“Morouting”中列“Define3”的值为 DBNull。", e);
                    }
                }
                // Writing goes through DataRow's indexer, so the table's column-change events fire
                // for this assignment just as they would for an untyped write. To clear the
                // column, use SetDefine3Null, which stores DBNull rather than relying on what a
                // null string does.
                set {
                    this[this.tableMorouting.Define3Column] = value;
                }
            }
            
            ///<summary>
            ///获取或设置此列中存储的值。
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime Define4 {
                // This getter unboxes the stored object to DateTime. A stored DBNull makes the
                // unbox throw InvalidCastException, which is reported as a StrongTypingException.
                // A non-nullable DateTime has no way to express "no value", so IsDefine4Null is
                // the only way to learn that the column is empty without catching the exception.
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableMorouting.Define4Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Morouting”中列“Define4”的值为 DBNull。", e);
                    }
                }
                // The setter boxes the DateTime and stores it. An empty state cannot be written
                // through this property; SetDefine4Null is the path that stores DBNull.
                set {
                    this[this.tableMorouting.Define4Column] = value;
                }
            }
            
            ///<summary>
            ///获取或设置此列中存储的值。
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Define5 {
                // Unboxing to int succeeds only when the stored object is exactly a boxed Int32. A
                // value stored as another numeric type would also throw InvalidCastException here.
                // That case is reported with the same DBNull message, so the message alone does
                // not prove the column was empty.
                get {
                    try {
                        return ((int)(this[this.tableMorouting.Define5Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Morouting”中列“Define5”的值为 DBNull。", e);
                    }
                }
                // The int is boxed and stored through the indexer. Clearing the value needs
                // SetDefine5Null, because 0 is stored as a real value and IsDefine5Null then
                // returns false.
                set {
                    this[this.tableMorouting.Define5Column] = value;
                }
            }
            
            ///<summary>
            ///获取或设置此列中存储的值。
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime Define6 {
                // This getter works like Define4: an unbox to DateTime, with DBNull surfacing as
                // StrongTypingException. Check IsDefine6Null first when the column may be empty.
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableMorouting.Define6Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Morouting”中列“Define6”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMorouting.Define6Column] = value;
                }
            }
            
            ///<summary>
            ///获取或设置此列中存储的值。
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double Define7 {
                // The unbox requires a boxed double. A DBNull in the column, or a boxed float or
                // decimal, fails the cast and is rethrown with the DBNull message.
                get {
                    try {
                        return ((double)(this[this.tableMorouting.Define7Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Morouting”中列“Define7”的值为 DBNull。", e);
                    }
                }
                // Storing 0.0 here is distinct from storing DBNull. Only SetDefine7Null makes
                // IsDefine7Null return true.
                set {
                    this[this.tableMorouting.Define7Column] = value;
                }
            }
            
            ///<summary>
            ///获取或设置此列中存储的值。
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define8 {
                // This string getter follows the same pattern as Define3: the text is returned,
                // and DBNull becomes a StrongTypingException rather than a null result.
                get {
                    try {
                        return ((string)(this[this.tableMorouting.Define8Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Morouting”中列“Define8”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMorouting.Define8Column] = value;
                }
            }
            
            ///<summary>
            ///获取或设置此列中存储的值。
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define9 {
                // Same string pattern as Define3. Guard reads with IsDefine9Null when the column
                // may hold DBNull.
                get {
                    try {
                        return ((string)(this[this.tableMorouting.Define9Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Morouting”中列“Define9”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMorouting.Define9Column] = value;
                }
            }
            
            ///<summary>
            ///获取或设置此列中存储的值。
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define10 {
                // Same string pattern. An empty string stored in the column is returned as-is;
                // only DBNull triggers the exception.
                get {
                    try {
                        return ((string)(this[this.tableMorouting.Define10Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Morouting”中列“Define10”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMorouting.Define10Column] = value;
                }
            }
            
            ///<summary>
            ///获取或设置此列中存储的值。
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define11 {
                // Same string pattern. The exception message names Define11 so a failing read can
                // be traced to this column.
                get {
                    try {
                        return ((string)(this[this.tableMorouting.Define11Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Morouting”中列“Define11”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMorouting.Define11Column] = value;
                }
            }
            
            ///<summary>
            ///获取或设置此列中存储的值。
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define12 {
                // Same string pattern as the other text columns, so a DBNull Define12 throws
                // rather than returning null.
                get {
                    try {
                        return ((string)(this[this.tableMorouting.Define12Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Morouting”中列“Define12”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMorouting.Define12Column] = value;
                }
            }
            
            ///<summary>
            ///获取或设置此列中存储的值。
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define13 {
                // Same string pattern, with a DBNull Define13 surfacing as StrongTypingException.
                get {
                    try {
                        return ((string)(this[this.tableMorouting.Define13Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Morouting”中列“Define13”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMorouting.Define13Column] = value;
                }
            }
            
            ///<summary>
            ///获取或设置此列中存储的值。
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define14 {
                // Same string pattern. Callers that treat a missing value as empty text must check
                // IsDefine14Null themselves.
                get {
                    try {
                        return ((string)(this[this.tableMorouting.Define14Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Morouting”中列“Define14”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMorouting.Define14Column] = value;
                }
            }
            
            ///<summary>
            ///获取或设置此列中存储的值。
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Define15 {
                // This getter unboxes exactly Int32, like Define5. DBNull or a differently typed
                // boxed number both end in StrongTypingException.
                get {
                    try {
                        return ((int)(this[this.tableMorouting.Define15Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Morouting”中列“Define15”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMorouting.Define15Column] = value;
                }
            }
            
            ///<summary>
            ///获取或设置此列中存储的值。
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double Define16 {
                // This getter unboxes exactly double, like Define7. Call IsDefine16Null before
                // reading a column that may be empty.
                get {
                    try {
                        return ((double)(this[this.tableMorouting.Define16Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Morouting”中列“Define16”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMorouting.Define16Column] = value;
                }
            }
            
            ///<summary>
            ///获取或设置此列中存储的值。
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int VTid {
                // VTid is read as an Int32 unbox. A DBNull here throws, so IsVTidNull guards the
                // read and SetVTidNull clears it.
                get {
                    try {
                        return ((int)(this[this.tableMorouting.VTidColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Morouting”中列“VTid”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMorouting.VTidColumn] = value;
                }
            }
            
            ///<summary>
            ///获取或设置此列中存储的值。
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime CreateTime {
                // CreateTime is unboxed to DateTime. An empty column throws StrongTypingException
                // rather than yielding DateTime.MinValue.
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableMorouting.CreateTimeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Morouting”中列“CreateTime”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMorouting.CreateTimeColumn] = value;
                }
            }
            
            ///<summary>
            ///获取或设置此列中存储的值。
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime ModifyTime {
                // ModifyTime behaves like CreateTime: the unbox to DateTime throws on DBNull, and
                // IsModifyTimeNull is the guard.
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableMorouting.ModifyTimeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Morouting”中列“ModifyTime”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMorouting.ModifyTimeColumn] = value;
                }
            }
            
            ///<summary>
            ///获取或设置此列中存储的值。
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal Qty {
                // Qty unboxes exactly decimal. A quantity stored as double or int would fail the
                // cast and be reported with the DBNull message.
                get {
                    try {
                        return ((decimal)(this[this.tableMorouting.QtyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“Morouting”中列“Qty”的值为 DBNull。", e);
                    }
                }
                // The decimal is boxed as decimal, which matches the getter's unbox, so a value
                // written here reads back without conversion.
                set {
                    this[this.tableMorouting.QtyColumn] = value;
                }
            }
            
            ///<summary>
            ///指示“MoId”列中的值是否为 DBNull。
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsMoIdNull() {
                // DataRow.IsNull returns true when the column's current value is DBNull. This is
                // the check to make before reading a typed MoId value.
                return this.IsNull(this.tableMorouting.MoIdColumn);
            }
            
            ///<summary>
            ///将“MoId”列中的值作为 DBNull 存储。
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetMoIdNull() {
                // Convert.DBNull is DBNull.Value. Writing it through the indexer fires the same
                // column-change events as any other write, and afterwards IsMoIdNull returns true.
                this[this.tableMorouting.MoIdColumn] = global::System.Convert.DBNull;
            }
            
            ///<summary>
            ///指示“MoDId”列中的值是否为 DBNull。
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsMoDIdNull() {
                // This check and SetMoDIdNull follow the MoId pair, testing and clearing the MoDId
                // column on this row.
                return this.IsNull(this.tableMorouting.MoDIdColumn);
            }
            
            ///<summary>
            ///将“MoDId”列中的值作为 DBNull 存储。
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetMoDIdNull() {
                this[this.tableMorouting.MoDIdColumn] = global::System.Convert.DBNull;
            }
            
            ///<summary>
            ///指示“CreateDate”列中的值是否为 DBNull。
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCreateDateNull() {
                // This check returns true only for DBNull. A stored default date still counts as a
                // value.
                return this.IsNull(this.tableMorouting.CreateDateColumn);
            }
            
            ///<summary>
            ///将“CreateDate”列中的值作为 DBNull 存储。
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCreateDateNull() {
                // Clearing CreateDate stores DBNull, which a nullable database column can accept
                // when the row is saved. A sentinel date would instead be stored as real data.
                this[this.tableMorouting.CreateDateColumn] = global::System.Convert.DBNull;
            }
            
            ///<summary>
            ///指示“CreateUser”列中的值是否为 DBNull。
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCreateUserNull() {
                // This check tests CreateUser for DBNull. An empty string would return false here.
                return this.IsNull(this.tableMorouting.CreateUserColumn);
            }
            
            ///<summary>
            ///将“CreateUser”列中的值作为 DBNull 存储。
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCreateUserNull() {
                this[this.tableMorouting.CreateUserColumn] = global::System.Convert.DBNull;
            }
            
            ///<summary>
            ///指示“ModifyDate”列中的值是否为 DBNull。
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsModifyDateNull() {
                // This check tests ModifyDate on this row the same way the CreateDate check does.
                return this.IsNull(this.tableMorouting.ModifyDateColumn);
            }
            
            ///<summary>
            ///将“ModifyDate”列中的值作为 DBNull 存储。
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetModifyDateNull() {
                this[this.tableMorouting.ModifyDateColumn] = global::System.Convert.DBNull;
            }
            
            ///<summary>
            ///指示“ModifyUser”列中的值是否为 DBNull。
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsModifyUserNull() {
                return this.IsNull(this.tableMorouting.ModifyUserColumn);
            }
            
            ///<summary>
            ///将“ModifyUser”列中的值作为 DBNull 存储。
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetModifyUserNull() {
                this[this.tableMorouting.ModifyUserColumn] = global::System.Convert.DBNull;
            }
            
            ///<summary>
            ///指示“UpdCount”列中的值是否为 DBNull。
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsUpdCountNull() {
                // This check tests only for DBNull, so an UpdCount of 0 is a real value and
                // returns false.
                return this.IsNull(this.tableMorouting.UpdCountColumn);
            }
            
            ///<summary>
            ///将“UpdCount”列中的值作为 DBNull 存储。
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetUpdCountNull() {
                // SetUpdCountNull stores DBNull rather than zero. Code that treats a missing count
                // as zero must do that mapping itself.
                this[this.tableMorouting.UpdCountColumn] = global::System.Convert.DBNull;
            }
            
            ///<summary>
            ///指示“ufts”列中的值是否为 DBNull。
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsUftsNull() {
                // This check tests the column the table exposes as UftsColumn, in the same way as
                // the other checks.
                return this.IsNull(this.tableMorouting.UftsColumn);
            }
            
            ///<summary>
            ///将“ufts”列中的值作为 DBNull 存储。
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetUftsNull() {
                this[this.tableMorouting.UftsColumn] = global::System.Convert.DBNull;
            }
            
            ///<summary>
            ///指示“Define1”列中的值是否为 DBNull。
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine1Null() {
                return this.IsNull(this.tableMorouting.Define1Column);
            }
            
            ///<summary>
            ///将“Define1”列中的值作为 DBNull 存储。
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine1Null() {
                // The Define1 through Define16 set methods all write Convert.DBNull. After any of
                // them, the matching typed getter throws StrongTypingException until a value is
                // assigned again.
                this[this.tableMorouting.Define1Column] = global::System.Convert.DBNull;
            }
            
            ///<summary>
            ///指示“Define2”列中的值是否为 DBNull。
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine2Null() {
                return this.IsNull(this.tableMorouting.Define2Column);
            }
            
            ///<summary>
            ///将“Define2”列中的值作为 DBNull 存储。
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine2Null() {
                this[this.tableMorouting.Define2Column] = global::System.Convert.DBNull;
            }
            
            ///<summary>
            ///指示“Define3”列中的值是否为 DBNull。
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine3Null() {
                return this.IsNull(this.tableMorouting.Define3Column);
            }
            
            ///<summary>
            ///将“Define3”列中的值作为 DBNull 存储。
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine3Null() {
                this[this.tableMorouting.Define3Column] = global::System.Convert.DBNull;
            }
            
            ///<summary>
            ///指示“Define4”列中的值是否为 DBNull。
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine4Null() {
                // This check is needed before reading Define4, because its DateTime getter cannot
                // report emptiness any other way.
                return this.IsNull(this.tableMorouting.Define4Column);
            }
            
            ///<summary>
            ///将“Define4”列中的值作为 DBNull 存储。
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine4Null() {
                this[this.tableMorouting.Define4Column] = global::System.Convert.DBNull;
            }
            
            ///<summary>
            ///指示“Define5”列中的值是否为 DBNull。
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine5Null() {
                // IsDefine5Null tells a stored 0 apart from an empty column. The int getter alone
                // cannot make that distinction.
                return this.IsNull(this.tableMorouting.Define5Column);
            }
            
            ///<summary>
            ///将“Define5”列中的值作为 DBNull 存储。
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine5Null() {
                this[this.tableMorouting.Define5Column] = global::System.Convert.DBNull;
            }
            
            ///<summary>
            ///指示“Define6”列中的值是否为 DBNull。
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine6Null() {
                return this.IsNull(this.tableMorouting.Define6Column);
            }
            
            ///<summary>
            ///将“Define6”列中的值作为 DBNull 存储。
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine6Null() {
                this[this.tableMorouting.Define6Column] = global::System.Convert.DBNull;
            }
            
            ///<summary>
            ///指示“Define7”列中的值是否为 DBNull。
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine7Null() {
                // Because Define7 unboxes to double, a true result here means reading it would
                // throw.
                return this.IsNull(this.tableMorouting.Define7Column);
            }
            
            ///<summary>
            ///将“Define7”列中的值作为 DBNull 存储。
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine7Null() {
                this[this.tableMorouting.Define7Column] = global::System.Convert.DBNull;
            }
            
            ///<summary>
            ///指示“Define8”列中的值是否为 DBNull。
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine8Null() {
                return this.IsNull(this.tableMorouting.Define8Column);
            }
            
            ///<summary>
            ///将“Define8”列中的值作为 DBNull 存储。
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine8Null() {
                this[this.tableMorouting.Define8Column] = global::System.Convert.DBNull;
            }
            
            ///<summary>
            ///指示“Define9”列中的值是否为 DBNull。
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine9Null() {
                return this.IsNull(this.tableMorouting.Define9Column);
            }
            
            ///<summary>
            ///将“Define9”列中的值作为 DBNull 存储。
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine9Null() {
                this[this.tableMorouting.Define9Column] = global::System.Convert.DBNull;
            }
            
            ///<summary>
            ///指示“Define10”列中的值是否为 DBNull。
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine10Null() {
                return this.IsNull(this.tableMorouting.Define10Column);
            }
            
            ///<summary>
            ///将“Define10”列中的值作为 DBNull 存储。
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine10Null() {
                this[this.tableMorouting.Define10Column] = global::System.Convert.DBNull;
            }
            
            ///<summary>
            ///指示“Define11”列中的值是否为 DBNull。
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine11Null() {
                return this.IsNull(this.tableMorouting.Define11Column);
            }
            
            ///<summary>
            ///将“Define11”列中的值作为 DBNull 存储。
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine11Null() {
                this[this.tableMorouting.Define11Column] = global::System.Convert.DBNull;
            }
            
            ///<summary>
            ///指示“Define12”列中的值是否为 DBNull。
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine12Null() {
                return this.IsNull(this.tableMorouting.Define12Column);
            }
            
            ///<summary>
            ///将“Define12”列中的值作为 DBNull 存储。
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine12Null() {
                this[this.tableMorouting.Define12Column] = global::System.Convert.DBNull;
            }
            
            ///<summary>
            ///指示“Define13”列中的值是否为 DBNull。
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine13Null() {
                return this.IsNull(this.tableMorouting.Define13Column);
            }
            
            ///<summary>
            ///将“Define13”列中的值作为 DBNull 存储。
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine13Null() {
                this[this.tableMorouting.Define13Column] = global::System.Convert.DBNull;
            }
            
            ///<summary>
            ///指示“Define14”列中的值是否为 DBNull。
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine14Null() {
                return this.IsNull(this.tableMorouting.Define14Column);
            }
            
            ///<summary>
            ///将“Define14”列中的值作为 DBNull 存储。
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine14Null() {
                this[this.tableMorouting.Define14Column] = global::System.Convert.DBNull;
            }
            
            ///<summary>
            ///指示“Define15”列中的值是否为 DBNull。
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine15Null() {
                // This check guards the int-typed Define15 getter.
                return this.IsNull(this.tableMorouting.Define15Column);
            }
            
            ///<summary>
            ///将“Define15”列中的值作为 DBNull 存储。
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine15Null() {
                this[this.tableMorouting.Define15Column] = global::System.Convert.DBNull;
            }
            
            ///<summary>
            ///指示“Define16”列中的值是否为 DBNull。
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine16Null() {
                return this.IsNull(this.tableMorouting.Define16Column);
            }
            
            ///<summary>
            ///将“Define16”列中的值作为 DBNull 存储。
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine16Null() {
                this[this.tableMorouting.Define16Column] = global::System.Convert.DBNull;
            }
            
            ///<summary>
            ///指示“VTid”列中的值是否为 DBNull。
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsVTidNull() {
                // Call this check before reading VTid, since its int getter throws on DBNull.
                return this.IsNull(this.tableMorouting.VTidColumn);
            }
            
            ///<summary>
            ///将“VTid”列中的值作为 DBNull 存储。
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetVTidNull() {
                this[this.tableMorouting.VTidColumn] = global::System.Convert.DBNull;
            }
            
            ///<summary>
            ///指示“CreateTime”列中的值是否为 DBNull。
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCreateTimeNull() {
                return this.IsNull(this.tableMorouting.CreateTimeColumn);
            }
            
            ///<summary>
            ///将“CreateTime”列中的值作为 DBNull 存储。
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCreateTimeNull() {
                this[this.tableMorouting.CreateTimeColumn] = global::System.Convert.DBNull;
            }
            
            ///<summary>
            ///指示“ModifyTime”列中的值是否为 DBNull。
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsModifyTimeNull() {
                return this.IsNull(this.tableMorouting.ModifyTimeColumn);
            }
            
            ///<summary>
            ///将“ModifyTime”列中的值作为 DBNull 存储。
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetModifyTimeNull() {
                this[this.tableMorouting.ModifyTimeColumn] = global::System.Convert.DBNull;
            }
            
            ///<summary>
            ///指示“Qty”列中的值是否为 DBNull。
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsQtyNull() {
                // This check guards the decimal Qty getter. Zero and DBNull are distinct states of
                // the column.
                return this.IsNull(this.tableMorouting.QtyColumn);
            }
            
            ///<summary>
            ///将“Qty”列中的值作为 DBNull 存储。
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetQtyNull() {
                // After this call, Qty is DBNull, so reading the Qty property throws until a
                // decimal is assigned.
                this[this.tableMorouting.QtyColumn] = global::System.Convert.DBNull;
            }
            
            ///<summary>
            ///获取与“MoroutingDetail”表中的行相关的子行。
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public MoroutingDetailRow[] GetMoroutingDetailRows() {
                // The child rows are found through the table's child relation named
                // "MoroutingMoroutingDetail", and GetChildRows returns the current rows in the
                // related table whose key columns match this row's. A row with no children gives
                // an empty array. The cast to MoroutingDetailRow[] works only when the returned
                // array's runtime type is that row type, otherwise it throws InvalidCastException.
                return ((MoroutingDetailRow[])(this.GetChildRows(this.Table.ChildRelations["MoroutingMoroutingDetail"])));
            }
        }
        
        ///<summary>
        ///表示代码生成器生成的类型化 DataRow“MoroutingShift”。
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class MoroutingShiftRow : global::System.Data.DataRow {
            
            /// <summary>
            /// Set once in the constructor, this field gives every property direct access to the
            /// table's typed column objects without recasting Table on each call.
            /// </summary>
            private MoroutingShiftDataTable tableMoroutingShift;
            
            /// <summary>
            /// The constructor is internal and takes a DataRowBuilder, so rows are normally
            /// obtained from the table rather than created directly.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal MoroutingShiftRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                // The cast requires the owning table to be a MoroutingShiftDataTable. Any other
                // table type makes construction throw InvalidCastException.
                this.tableMoroutingShift = ((MoroutingShiftDataTable)(this.Table));
            }
            
            ///<summary>
            ///获取或设置此列中存储的值。
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int MoRoutingShiftId {
                // This getter has no try block and the class has no IsNull method for this column,
                // so the column is expected to always hold an Int32. A DBNull here would surface
                // as a raw InvalidCastException rather than a StrongTypingException.
                get {
                    return ((int)(this[this.tableMoroutingShift.MoRoutingShiftIdColumn]));
                }
                set {
                    this[this.tableMoroutingShift.MoRoutingShiftIdColumn] = value;
                }
            }
            
            ///<summary>
            ///获取或设置此列中存储的值。
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int MoRoutingDId {
                // Like MoRoutingShiftId, this getter is an unguarded Int32 unbox, and there is no
                // matching null check in this class.
                get {
                    return ((int)(this[this.tableMoroutingShift.MoRoutingDIdColumn]));
                }
                set {
                    this[this.tableMoroutingShift.MoRoutingDIdColumn] = value;
                }
            }
            
            ///<summary>
            ///获取或设置此列中存储的值。
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int SortSeq {
                // SortSeq is also read without exception translation. An empty value would escape
                // as InvalidCastException.
                get {
                    return ((int)(this[this.tableMoroutingShift.SortSeqColumn]));
                }
                set {
                    this[this.tableMoroutingShift.SortSeqColumn] = value;
                }
            }
            
            ///<summary>
            ///获取或设置此列中存储的值。
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int WorkShiftId {
                // WorkShiftId uses the guarded pattern: a DBNull becomes StrongTypingException,
                // and IsWorkShiftIdNull and SetWorkShiftIdNull handle the empty state.
                get {
                    try {
                        return ((int)(this[this.tableMoroutingShift.WorkShiftIdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MoroutingShift”中列“WorkShiftId”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMoroutingShift.WorkShiftIdColumn] = value;
                }
            }
            
            ///<summary>
            ///获取或设置此列中存储的值。
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal Qty {
                // The shift Qty unboxes exactly decimal. DBNull is reported through
                // StrongTypingException, and IsQtyNull is the guard.
                get {
                    try {
                        return ((decimal)(this[this.tableMoroutingShift.QtyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MoroutingShift”中列“Qty”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMoroutingShift.QtyColumn] = value;
                }
            }
            
            ///<summary>
            ///获取或设置此列中存储的值。
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal CompletedQty {
                // CompletedQty also unboxes exactly decimal. A completed quantity of 0 is stored
                // as a value and differs from DBNull, which IsCompletedQtyNull detects.
                get {
                    try {
                        return ((decimal)(this[this.tableMoroutingShift.CompletedQtyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MoroutingShift”中列“CompletedQty”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMoroutingShift.CompletedQtyColumn] = value;
                }
            }
            
            ///<summary>
            ///获取或设置此列中存储的值。
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public byte[] Ufts {
                // This getter casts the stored object to byte[] and returns that reference. A
                // DBNull in the column fails the cast and is rethrown as StrongTypingException.
                get {
                    try {
                        return ((byte[])(this[this.tableMoroutingShift.UftsColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MoroutingShift”中列“Ufts”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMoroutingShift.UftsColumn] = value;
                }
            }
            
            ///<summary>
            ///获取或设置此列中存储的值。
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string EmployCode {
                // Same string pattern as the other text columns: DBNull throws
                // StrongTypingException instead of returning null.
                get {
                    try {
                        return ((string)(this[this.tableMoroutingShift.EmployCodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MoroutingShift”中列“EmployCode”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMoroutingShift.EmployCodeColumn] = value;
                }
            }
            
            ///<summary>
            ///获取或设置此列中存储的值。
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int EQId {
                // EQId unboxes exactly Int32, and an empty column raises StrongTypingException.
                get {
                    try {
                        return ((int)(this[this.tableMoroutingShift.EQIdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MoroutingShift”中列“EQId”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMoroutingShift.EQIdColumn] = value;
                }
            }
            
            ///<summary>
            ///获取或设置此列中存储的值。
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Remark {
                // Same string pattern: an empty Remark stored as DBNull throws, while an empty
                // string is returned normally.
                get {
                    try {
                        return ((string)(this[this.tableMoroutingShift.RemarkColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MoroutingShift”中列“Remark”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMoroutingShift.RemarkColumn] = value;
                }
            }
            
            ///<summary>
            ///获取或设置此列中存储的值。
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal AuxQty {
                // AuxQty unboxes exactly decimal, like Qty. Boxed values of other numeric types
                // fail the cast with the DBNull message.
                get {
                    try {
                        return ((decimal)(this[this.tableMoroutingShift.AuxQtyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MoroutingShift”中列“AuxQty”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMoroutingShift.AuxQtyColumn] = value;
                }
            }
            
            ///<summary>
            ///获取或设置此列中存储的值。
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define22 {
                // Define22 through Define25 and Define28 through Define33 share the text pattern:
                // return the string, or throw StrongTypingException on DBNull.
                get {
                    try {
                        return ((string)(this[this.tableMoroutingShift.Define22Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MoroutingShift”中列“Define22”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMoroutingShift.Define22Column] = value;
                }
            }
            
            ///<summary>
            ///获取或设置此列中存储的值。
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define23 {
                get {
                    try {
                        return ((string)(this[this.tableMoroutingShift.Define23Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MoroutingShift”中列“Define23”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMoroutingShift.Define23Column] = value;
                }
            }
            
            ///<summary>
            ///获取或设置此列中存储的值。
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define24 {
                get {
                    try {
                        return ((string)(this[this.tableMoroutingShift.Define24Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MoroutingShift”中列“Define24”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMoroutingShift.Define24Column] = value;
                }
            }
            
            ///<summary>
            ///获取或设置此列中存储的值。
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define25 {
                get {
                    try {
                        return ((string)(this[this.tableMoroutingShift.Define25Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MoroutingShift”中列“Define25”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMoroutingShift.Define25Column] = value;
                }
            }
            
            ///<summary>
            ///获取或设置此列中存储的值。
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double Define26 {
                // This getter unboxes exactly double, so DBNull or a boxed float or decimal ends
                // in StrongTypingException.
                get {
                    try {
                        return ((double)(this[this.tableMoroutingShift.Define26Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MoroutingShift”中列“Define26”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMoroutingShift.Define26Column] = value;
                }
            }
            
            ///<summary>
            ///获取或设置此列中存储的值。
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double Define27 {
                // Same double unbox as Define26.
                get {
                    try {
                        return ((double)(this[this.tableMoroutingShift.Define27Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MoroutingShift”中列“Define27”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMoroutingShift.Define27Column] = value;
                }
            }
            
            ///<summary>
            ///获取或设置此列中存储的值。
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define28 {
                get {
                    try {
                        return ((string)(this[this.tableMoroutingShift.Define28Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MoroutingShift”中列“Define28”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMoroutingShift.Define28Column] = value;
                }
            }
            
            ///<summary>
            ///获取或设置此列中存储的值。
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define29 {
                get {
                    try {
                        return ((string)(this[this.tableMoroutingShift.Define29Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MoroutingShift”中列“Define29”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMoroutingShift.Define29Column] = value;
                }
            }
            
            ///<summary>
            ///获取或设置此列中存储的值。
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define30 {
                get {
                    try {
                        return ((string)(this[this.tableMoroutingShift.Define30Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MoroutingShift”中列“Define30”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMoroutingShift.Define30Column] = value;
                }
            }
            
            ///<summary>
            ///获取或设置此列中存储的值。
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define31 {
                get {
                    try {
                        return ((string)(this[this.tableMoroutingShift.Define31Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MoroutingShift”中列“Define31”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMoroutingShift.Define31Column] = value;
                }
            }
            
            ///<summary>
            ///获取或设置此列中存储的值。
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define32 {
                get {
                    try {
                        return ((string)(this[this.tableMoroutingShift.Define32Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MoroutingShift”中列“Define32”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMoroutingShift.Define32Column] = value;
                }
            }
            
            ///<summary>
            ///获取或设置此列中存储的值。
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define33 {
                get {
                    try {
                        return ((string)(this[this.tableMoroutingShift.Define33Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MoroutingShift”中列“Define33”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMoroutingShift.Define33Column] = value;
                }
            }
            
            ///<summary>
            ///获取或设置此列中存储的值。
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Define34 {
                // Define34 and Define35 unbox exactly Int32 and throw StrongTypingException on
                // DBNull.
                get {
                    try {
                        return ((int)(this[this.tableMoroutingShift.Define34Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MoroutingShift”中列“Define34”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMoroutingShift.Define34Column] = value;
                }
            }
            
            ///<summary>
            ///获取或设置此列中存储的值。
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Define35 {
                get {
                    try {
                        return ((int)(this[this.tableMoroutingShift.Define35Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MoroutingShift”中列“Define35”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMoroutingShift.Define35Column] = value;
                }
            }
            
            ///<summary>
            ///获取或设置此列中存储的值。
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime Define36 {
                // Define36 and Define37 unbox DateTime. An empty column cannot be read through
                // these properties without an exception.
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableMoroutingShift.Define36Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MoroutingShift”中列“Define36”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMoroutingShift.Define36Column] = value;
                }
            }
            
            ///<summary>
            ///获取或设置此列中存储的值。
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime Define37 {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableMoroutingShift.Define37Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MoroutingShift”中列“Define37”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMoroutingShift.Define37Column] = value;
                }
            }
            
            ///<summary>
            ///获取或设置此列中存储的值。
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public MoroutingDetailRow MoroutingDetailRow {
                get {
                    // GetParentRow follows the relation named "MoroutingDetailMoroutingShift" and
                    // returns the detail row whose key matches this row's foreign-key columns, or
                    // null when none matches. The cast then gives the typed row.
                    return ((MoroutingDetailRow)(this.GetParentRow(this.Table.ParentRelations["MoroutingDetailMoroutingShift"])));
                }
                set {
                    // SetParentRow copies the parent's key values into this row's child key
                    // columns, so assigning a detail row re-links this shift row to that detail.
                    this.SetParentRow(value, this.Table.ParentRelations["MoroutingDetailMoroutingShift"]);
                }
            }
            
            ///<summary>
            ///指示“WorkShiftId”列中的值是否为 DBNull。
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsWorkShiftIdNull() {
                // WorkShiftId is one of the few columns in this class with a null check. Call it
                // before reading the int property to avoid the exception.
                return this.IsNull(this.tableMoroutingShift.WorkShiftIdColumn);
            }
            
            ///<summary>
            ///将“WorkShiftId”列中的值作为 DBNull 存储。
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetWorkShiftIdNull() {
                // Storing DBNull here makes the WorkShiftId getter throw until a new id is
                // assigned.
                this[this.tableMoroutingShift.WorkShiftIdColumn] = global::System.Convert.DBNull;
            }
            
            ///<summary>
            ///指示“Qty”列中的值是否为 DBNull。
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsQtyNull() {
                // This check tells an empty shift quantity apart from zero before the decimal
                // getter is called.
                return this.IsNull(this.tableMoroutingShift.QtyColumn);
            }
            
            ///<summary>
            ///将“Qty”列中的值作为 DBNull 存储。
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetQtyNull() {
                // After this call, Qty holds DBNull and IsQtyNull returns true.
                this[this.tableMoroutingShift.QtyColumn] = global::System.Convert.DBNull;
            }
            
            ///<summary>
            ///指示“CompletedQty”列中的值是否为 DBNull。
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCompletedQtyNull() {
                // This check guards the CompletedQty getter, which unboxes decimal and throws on
                // DBNull.
                return this.IsNull(this.tableMoroutingShift.CompletedQtyColumn);
            }
            
            ///<summary>
            ///将“CompletedQty”列中的值作为 DBNull 存储。
            ///</summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCompletedQtyNull() {
                // Clearing CompletedQty stores DBNull, not zero. Code that sums completed
                // quantities across rows must skip or map such rows, or the getter throws.
                this[this.tableMoroutingShift.CompletedQtyColumn] = global::System.Convert.DBNull;
            }
        }
        #endregion
    }
}

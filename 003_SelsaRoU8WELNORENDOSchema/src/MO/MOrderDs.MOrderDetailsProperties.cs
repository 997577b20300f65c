/*
 * Gives each column of an MOrderDetails row a typed property that reads and writes the row's own
 * storage through the DataRow indexer. Every getter looks up its column on the tableMOrderDetails
 * object the row holds, casts the stored object to the property's type, and wraps any
 * InvalidCastException in a StrongTypingException naming the table and column; a DBNull.Value in
 * the column is what normally raises that exception. Every setter writes straight back through the
 * same indexer, so the DataRow itself applies column checks, raises change events and updates row
 * state. The properties keep no state of their own beyond the row's values, so they can be read
 * and written in any order.
 */
using System;
using System.Data;

namespace SelsaRo.U8.WELNOREN.DOSchema.MO {
    public partial class MOrderDs : DataSet, IOrderDs
    {

        public partial class MOrderDetailsRow : DataRow, IOrderDetailsRow, IDataRow
        {

            /// <summary>
            /// BomId reads and writes an int column. Like every property below, the
            /// DebuggerNonUserCode attribute makes a debugger running with Just My Code step over
            /// the accessor instead of into it, so a failed read breaks in the calling code.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int BomId
            {
                // The getter has no null check of its own. It relies on the cast failing to detect
                // DBNull, so a read costs one column lookup and one cast.
                get
                {
                    // The try covers only the lookup-and-cast expression. Any exception from the
                    // indexer other than an InvalidCastException reaches the caller unwrapped.
                    try
                    {
                        // Unboxing to int needs the stored object to be exactly a boxed int. If
                        // the column holds DBNull.Value, for example after a fill where the source
                        // value was null, the cast throws InvalidCastException and the catch below
                        // takes over.
                        return ((int)(this[this.tableMOrderDetails.BomIdColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        // The message, written in Chinese, says that the BomId value in table
                        // MOrderDetails is DBNull. The original InvalidCastException is passed as
                        // the inner exception, so the failed cast stays visible. The catch gives
                        // this same message to every InvalidCastException from the cast, whatever
                        // object was stored.
                        throw new StrongTypingException("表“MOrderDetails”中列“BomId”的值为 DBNull。", e);
                    }
                }
                // Because the property type is int, this setter cannot write DBNull. To clear the
                // column, use the untyped indexer with DBNull.Value.
                set
                {
                    // Assigning through the DataRow indexer lets the row check the value against
                    // the column and raise ColumnChanging and ColumnChanged. For a row already in
                    // a table, the change moves an Unchanged row to Modified, and while BeginEdit
                    // is open the value is only proposed.
                    this[this.tableMOrderDetails.BomIdColumn] = value;
                }
            }

            /// <summary>
            /// RoutingId uses the same int pattern as BomId. A DBNull column becomes a
            /// StrongTypingException on read, and any int can be written.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int RoutingId
            {
                get
                {
                    try
                    {
                        // The indexer returns the row's default version, which is the proposed
                        // value while an edit is open and the current value otherwise. This getter
                        // therefore sees a value set earlier in the same edit.
                        return ((int)(this[this.tableMOrderDetails.RoutingIdColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("表“MOrderDetails”中列“RoutingId”的值为 DBNull。", e);
                    }
                }
                set
                {
                    this[this.tableMOrderDetails.RoutingIdColumn] = value;
                }
            }

            /// <summary>
            /// CustBomId is an int column. Reading it when the column is DBNull throws instead of
            /// returning 0. Code that treats a missing id as zero must test the column first, for
            /// example with DataRow.IsNull on tableMOrderDetails.CustBomIdColumn.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int CustBomId
            {
                get
                {
                    try
                    {
                        return ((int)(this[this.tableMOrderDetails.CustBomIdColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("表“MOrderDetails”中列“CustBomId”的值为 DBNull。", e);
                    }
                }
                set
                {
                    this[this.tableMOrderDetails.CustBomIdColumn] = value;
                }
            }

            /// <summary>
            /// DemandId is read and written as an int. The exception message names DemandId, so a
            /// failed read can be traced to this one column.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int DemandId
            {
                get
                {
                    try
                    {
                        return ((int)(this[this.tableMOrderDetails.DemandIdColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("表“MOrderDetails”中列“DemandId”的值为 DBNull。", e);
                    }
                }
                set
                {
                    this[this.tableMOrderDetails.DemandIdColumn] = value;
                }
            }

            /// <summary>
            /// PlanCode is the first string column. A DBNull column never reads as a null string
            /// here, because (string)DBNull.Value is a failed reference cast and throws
            /// InvalidCastException.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string PlanCode
            {
                get
                {
                    try
                    {
                        // The string cast succeeds for any stored string, including an empty one.
                        // Only a non-string object such as DBNull.Value fails here.
                        return ((string)(this[this.tableMOrderDetails.PlanCodeColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("表“MOrderDetails”中列“PlanCode”的值为 DBNull。", e);
                    }
                }
                set
                {
                    // A string written here goes to the column unchanged; this setter does no
                    // trimming or length check.
                    this[this.tableMOrderDetails.PlanCodeColumn] = value;
                }
            }

            /// <summary>
            /// PartId is an int column. A boxed long or short stored in it fails the exact-type
            /// unbox just as DBNull does, and is reported with the same DBNull message.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int PartId
            {
                get
                {
                    try
                    {
                        return ((int)(this[this.tableMOrderDetails.PartIdColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("表“MOrderDetails”中列“PartId”的值为 DBNull。", e);
                    }
                }
                set
                {
                    this[this.tableMOrderDetails.PartIdColumn] = value;
                }
            }

            /// <summary>
            /// InvCode is a string column. It follows the same rule as PlanCode: reading throws
            /// when the column is DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string InvCode
            {
                get
                {
                    try
                    {
                        return ((string)(this[this.tableMOrderDetails.InvCodeColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("表“MOrderDetails”中列“InvCode”的值为 DBNull。", e);
                    }
                }
                set
                {
                    this[this.tableMOrderDetails.InvCodeColumn] = value;
                }
            }

            /// <summary>
            /// Free1 through Free10 are ten string columns with identical accessors. They differ
            /// only in the column object and in the column name inside the message, so a change to
            /// the pattern has to be made in all ten.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Free1
            {
                get
                {
                    try
                    {
                        // For Free1, as for each Free column, the only way to get a non-throwing
                        // read of an empty value is to store an empty string rather than leave
                        // DBNull.
                        return ((string)(this[this.tableMOrderDetails.Free1Column]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("表“MOrderDetails”中列“Free1”的值为 DBNull。", e);
                    }
                }
                set
                {
                    this[this.tableMOrderDetails.Free1Column] = value;
                }
            }

            /// <summary>
            /// Free2 is a string column. The column object is fetched from tableMOrderDetails on
            /// each access, and no value is cached in the property.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Free2
            {
                get
                {
                    try
                    {
                        return ((string)(this[this.tableMOrderDetails.Free2Column]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("表“MOrderDetails”中列“Free2”的值为 DBNull。", e);
                    }
                }
                set
                {
                    this[this.tableMOrderDetails.Free2Column] = value;
                }
            }

            /// <summary>
            /// Free3 is a string column read and written like Free1. Any length limit set on the
            /// column is enforced by the DataRow when the value is assigned, not by this setter.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Free3
            {
                get
                {
                    try
                    {
                        return ((string)(this[this.tableMOrderDetails.Free3Column]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("表“MOrderDetails”中列“Free3”的值为 DBNull。", e);
                    }
                }
                set
                {
                    this[this.tableMOrderDetails.Free3Column] = value;
                }
            }

            /// <summary>
            /// Free4 is a string column with the Free1 accessor shape.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Free4
            {
                get
                {
                    try
                    {
                        return ((string)(this[this.tableMOrderDetails.Free4Column]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("表“MOrderDetails”中列“Free4”的值为 DBNull。", e);
                    }
                }
                set
                {
                    this[this.tableMOrderDetails.Free4Column] = value;
                }
            }

            /// <summary>
            /// Free5 is a string column. Its read throws a StrongTypingException naming Free5 when
            /// the column is DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Free5
            {
                get
                {
                    try
                    {
                        return ((string)(this[this.tableMOrderDetails.Free5Column]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("表“MOrderDetails”中列“Free5”的值为 DBNull。", e);
                    }
                }
                set
                {
                    this[this.tableMOrderDetails.Free5Column] = value;
                }
            }

            /// <summary>
            /// Free6 is a string column with the same cast-and-wrap getter.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Free6
            {
                get
                {
                    try
                    {
                        return ((string)(this[this.tableMOrderDetails.Free6Column]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("表“MOrderDetails”中列“Free6”的值为 DBNull。", e);
                    }
                }
                set
                {
                    this[this.tableMOrderDetails.Free6Column] = value;
                }
            }

            /// <summary>
            /// Free7 is a string column written straight through the indexer.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Free7
            {
                get
                {
                    try
                    {
                        return ((string)(this[this.tableMOrderDetails.Free7Column]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("表“MOrderDetails”中列“Free7”的值为 DBNull。", e);
                    }
                }
                set
                {
                    this[this.tableMOrderDetails.Free7Column] = value;
                }
            }

            /// <summary>
            /// Free8 is a string column read and written like the other Free columns.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Free8
            {
                get
                {
                    try
                    {
                        return ((string)(this[this.tableMOrderDetails.Free8Column]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("表“MOrderDetails”中列“Free8”的值为 DBNull。", e);
                    }
                }
                set
                {
                    this[this.tableMOrderDetails.Free8Column] = value;
                }
            }

            /// <summary>
            /// Free9 is a string column. Its message names Free9, so a failed read can be told
            /// apart from the other Free columns.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Free9
            {
                get
                {
                    try
                    {
                        return ((string)(this[this.tableMOrderDetails.Free9Column]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("表“MOrderDetails”中列“Free9”的值为 DBNull。", e);
                    }
                }
                set
                {
                    this[this.tableMOrderDetails.Free9Column] = value;
                }
            }

            /// <summary>
            /// Free10 is the last of the ten Free string columns. It has the same accessors as
            /// Free1.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Free10
            {
                get
                {
                    try
                    {
                        return ((string)(this[this.tableMOrderDetails.Free10Column]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("表“MOrderDetails”中列“Free10”的值为 DBNull。", e);
                    }
                }
                set
                {
                    this[this.tableMOrderDetails.Free10Column] = value;
                }
            }

            /// <summary>
            /// IsSfc is the first bool column. The getter unboxes to bool, so the stored object
            /// must be a boxed bool; a DBNull column throws instead of reading as false.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSfc
            {
                get
                {
                    try
                    {
                        // No default applies to a missing flag. A caller that wants false for
                        // DBNull must check the column before reading.
                        return ((bool)(this[this.tableMOrderDetails.IsSfcColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("表“MOrderDetails”中列“IsSfc”的值为 DBNull。", e);
                    }
                }
                set
                {
                    this[this.tableMOrderDetails.IsSfcColumn] = value;
                }
            }

            /// <summary>
            /// IsCrp is a bool flag with the same unbox-or-throw read and direct write as IsSfc.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCrp
            {
                get
                {
                    try
                    {
                        return ((bool)(this[this.tableMOrderDetails.IsCrpColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("表“MOrderDetails”中列“IsCrp”的值为 DBNull。", e);
                    }
                }
                set
                {
                    this[this.tableMOrderDetails.IsCrpColumn] = value;
                }
            }

            /// <summary>
            /// IsQc is a bool flag. Setting it to false stores an explicit false, which is a
            /// different state from leaving the column DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsQc
            {
                get
                {
                    try
                    {
                        return ((bool)(this[this.tableMOrderDetails.IsQcColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("表“MOrderDetails”中列“IsQc”的值为 DBNull。", e);
                    }
                }
                set
                {
                    this[this.tableMOrderDetails.IsQcColumn] = value;
                }
            }

            /// <summary>
            /// CloseDate is a DateTime column. A DBNull value throws on read instead of returning
            /// DateTime.MinValue, so this property cannot mistake an unset date for a real one.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime CloseDate
            {
                get
                {
                    try
                    {
                        // Unboxing to DateTime needs a boxed DateTime. The value's Kind is
                        // whatever was stored, because the getter does no conversion.
                        return ((global::System.DateTime)(this[this.tableMOrderDetails.CloseDateColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("表“MOrderDetails”中列“CloseDate”的值为 DBNull。", e);
                    }
                }
                set
                {
                    this[this.tableMOrderDetails.CloseDateColumn] = value;
                }
            }

            /// <summary>
            /// Ufts1 holds a byte array. The cast is a reference cast, so a stored byte[] of any
            /// length, including zero, passes; only a non-array object such as DBNull.Value throws.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public byte[] Ufts1
            {
                get
                {
                    try
                    {
                        return ((byte[])(this[this.tableMOrderDetails.Ufts1Column]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("表“MOrderDetails”中列“Ufts1”的值为 DBNull。", e);
                    }
                }
                set
                {
                    this[this.tableMOrderDetails.Ufts1Column] = value;
                }
            }

            /// <summary>
            /// Define22 through Define25 are string columns with the same accessor shape as the
            /// Free columns.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define22
            {
                get
                {
                    try
                    {
                        return ((string)(this[this.tableMOrderDetails.Define22Column]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("表“MOrderDetails”中列“Define22”的值为 DBNull。", e);
                    }
                }
                set
                {
                    this[this.tableMOrderDetails.Define22Column] = value;
                }
            }

            /// <summary>
            /// Define23 is a string column. It throws a StrongTypingException naming Define23 when
            /// the column is DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define23
            {
                get
                {
                    try
                    {
                        return ((string)(this[this.tableMOrderDetails.Define23Column]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("表“MOrderDetails”中列“Define23”的值为 DBNull。", e);
                    }
                }
                set
                {
                    this[this.tableMOrderDetails.Define23Column] = value;
                }
            }

            /// <summary>
            /// Define24 is a string column read by reference cast and written through the indexer.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define24
            {
                get
                {
                    try
                    {
                        return ((string)(this[this.tableMOrderDetails.Define24Column]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("表“MOrderDetails”中列“Define24”的值为 DBNull。", e);
                    }
                }
                set
                {
                    this[this.tableMOrderDetails.Define24Column] = value;
                }
            }

            /// <summary>
            /// Define25 is the last string column before the two double columns.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define25
            {
                get
                {
                    try
                    {
                        return ((string)(this[this.tableMOrderDetails.Define25Column]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("表“MOrderDetails”中列“Define25”的值为 DBNull。", e);
                    }
                }
                set
                {
                    this[this.tableMOrderDetails.Define25Column] = value;
                }
            }

            /// <summary>
            /// Define26 and Define27 are double columns. Unboxing needs a boxed double, so a
            /// decimal or float stored there fails the cast and is reported with the DBNull
            /// message.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double Define26
            {
                get
                {
                    try
                    {
                        // Example: if the column held a boxed 1.5m, this line would throw, because
                        // unboxing does no numeric conversion, even though the value is numeric.
                        return ((double)(this[this.tableMOrderDetails.Define26Column]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("表“MOrderDetails”中列“Define26”的值为 DBNull。", e);
                    }
                }
                set
                {
                    this[this.tableMOrderDetails.Define26Column] = value;
                }
            }

            /// <summary>
            /// Define27 is a double column with the same exact-type rule as Define26. Writing a
            /// double always boxes a double, so values set through this setter read back without
            /// cast trouble.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double Define27
            {
                get
                {
                    try
                    {
                        return ((double)(this[this.tableMOrderDetails.Define27Column]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("表“MOrderDetails”中列“Define27”的值为 DBNull。", e);
                    }
                }
                set
                {
                    this[this.tableMOrderDetails.Define27Column] = value;
                }
            }

            /// <summary>
            /// Define28 through Define33 are string columns with the same read and write as
            /// Define22.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define28
            {
                get
                {
                    try
                    {
                        return ((string)(this[this.tableMOrderDetails.Define28Column]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("表“MOrderDetails”中列“Define28”的值为 DBNull。", e);
                    }
                }
                set
                {
                    this[this.tableMOrderDetails.Define28Column] = value;
                }
            }

            /// <summary>
            /// Define29 is a string column. Its message names Define29.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define29
            {
                get
                {
                    try
                    {
                        return ((string)(this[this.tableMOrderDetails.Define29Column]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("表“MOrderDetails”中列“Define29”的值为 DBNull。", e);
                    }
                }
                set
                {
                    this[this.tableMOrderDetails.Define29Column] = value;
                }
            }

            /// <summary>
            /// Define30 is a string column read by reference cast.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define30
            {
                get
                {
                    try
                    {
                        return ((string)(this[this.tableMOrderDetails.Define30Column]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("表“MOrderDetails”中列“Define30”的值为 DBNull。", e);
                    }
                }
                set
                {
                    this[this.tableMOrderDetails.Define30Column] = value;
                }
            }

            /// <summary>
            /// Define31 is a string column written straight through the indexer.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define31
            {
                get
                {
                    try
                    {
                        return ((string)(this[this.tableMOrderDetails.Define31Column]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("表“MOrderDetails”中列“Define31”的值为 DBNull。", e);
                    }
                }
                set
                {
                    this[this.tableMOrderDetails.Define31Column] = value;
                }
            }

            /// <summary>
            /// Define32 is a string column with the shared cast-and-wrap getter.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define32
            {
                get
                {
                    try
                    {
                        return ((string)(this[this.tableMOrderDetails.Define32Column]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("表“MOrderDetails”中列“Define32”的值为 DBNull。", e);
                    }
                }
                set
                {
                    this[this.tableMOrderDetails.Define32Column] = value;
                }
            }

            /// <summary>
            /// Define33 is the last string column in the Define run before the int columns.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define33
            {
                get
                {
                    try
                    {
                        return ((string)(this[this.tableMOrderDetails.Define33Column]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("表“MOrderDetails”中列“Define33”的值为 DBNull。", e);
                    }
                }
                set
                {
                    this[this.tableMOrderDetails.Define33Column] = value;
                }
            }

            /// <summary>
            /// Define34 and Define35 are int columns. Each needs a boxed int on read and throws on
            /// DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Define34
            {
                get
                {
                    try
                    {
                        return ((int)(this[this.tableMOrderDetails.Define34Column]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("表“MOrderDetails”中列“Define34”的值为 DBNull。", e);
                    }
                }
                set
                {
                    this[this.tableMOrderDetails.Define34Column] = value;
                }
            }

            /// <summary>
            /// Define35 is an int column. Any int value, including negatives, is written as given.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Define35
            {
                get
                {
                    try
                    {
                        return ((int)(this[this.tableMOrderDetails.Define35Column]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("表“MOrderDetails”中列“Define35”的值为 DBNull。", e);
                    }
                }
                set
                {
                    this[this.tableMOrderDetails.Define35Column] = value;
                }
            }

            /// <summary>
            /// Define36 and Define37 are DateTime columns. They follow the same read rule as
            /// CloseDate.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime Define36
            {
                get
                {
                    try
                    {
                        return ((global::System.DateTime)(this[this.tableMOrderDetails.Define36Column]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("表“MOrderDetails”中列“Define36”的值为 DBNull。", e);
                    }
                }
                set
                {
                    this[this.tableMOrderDetails.Define36Column] = value;
                }
            }

            /// <summary>
            /// Define37 is a DateTime column. Reading it when unset throws instead of yielding a
            /// default date.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime Define37
            {
                get
                {
                    try
                    {
                        return ((global::System.DateTime)(this[this.tableMOrderDetails.Define37Column]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("表“MOrderDetails”中列“Define37”的值为 DBNull。", e);
                    }
                }
                set
                {
                    this[this.tableMOrderDetails.Define37Column] = value;
                }
            }

            /// <summary>
            /// LeadTime is an int column. The getter does no range check, so a negative value comes
            /// back exactly as stored.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int LeadTime
            {
                get
                {
                    try
                    {
                        return ((int)(this[this.tableMOrderDetails.LeadTimeColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("表“MOrderDetails”中列“LeadTime”的值为 DBNull。", e);
                    }
                }
                set
                {
                    this[this.tableMOrderDetails.LeadTimeColumn] = value;
                }
            }

            /// <summary>
            /// StartDate is a DateTime column that is read and written on its own.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime StartDate
            {
                get
                {
                    try
                    {
                        return ((global::System.DateTime)(this[this.tableMOrderDetails.StartDateColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("表“MOrderDetails”中列“StartDate”的值为 DBNull。", e);
                    }
                }
                set
                {
                    this[this.tableMOrderDetails.StartDateColumn] = value;
                }
            }

            /// <summary>
            /// DueDate is a DateTime column. No ordering against StartDate is enforced here, and
            /// either date can be written without the other.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime DueDate
            {
                get
                {
                    try
                    {
                        return ((global::System.DateTime)(this[this.tableMOrderDetails.DueDateColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("表“MOrderDetails”中列“DueDate”的值为 DBNull。", e);
                    }
                }
                set
                {
                    this[this.tableMOrderDetails.DueDateColumn] = value;
                }
            }

            /// <summary>
            /// Ufts2 is a byte[] column. It is cast and wrapped the same way as Ufts1.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public byte[] Ufts2
            {
                get
                {
                    try
                    {
                        return ((byte[])(this[this.tableMOrderDetails.Ufts2Column]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("表“MOrderDetails”中列“Ufts2”的值为 DBNull。", e);
                    }
                }
                set
                {
                    this[this.tableMOrderDetails.Ufts2Column] = value;
                }
            }

            /// <summary>
            /// OrdFlag is a bool column. The stored object must be a boxed bool, and DBNull throws
            /// on read.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool OrdFlag
            {
                get
                {
                    try
                    {
                        return ((bool)(this[this.tableMOrderDetails.OrdFlagColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("表“MOrderDetails”中列“OrdFlag”的值为 DBNull。", e);
                    }
                }
                set
                {
                    this[this.tableMOrderDetails.OrdFlagColumn] = value;
                }
            }

            /// <summary>
            /// RelsDate is a DateTime column. It is set separately from RelsTime and RelsUser, and
            /// none of the three setters writes the others.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime RelsDate
            {
                get
                {
                    try
                    {
                        return ((global::System.DateTime)(this[this.tableMOrderDetails.RelsDateColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("表“MOrderDetails”中列“RelsDate”的值为 DBNull。", e);
                    }
                }
                set
                {
                    this[this.tableMOrderDetails.RelsDateColumn] = value;
                }
            }

            /// <summary>
            /// RelsUser is a string column. A DBNull here throws on read like every other string
            /// column.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string RelsUser
            {
                get
                {
                    try
                    {
                        return ((string)(this[this.tableMOrderDetails.RelsUserColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("表“MOrderDetails”中列“RelsUser”的值为 DBNull。", e);
                    }
                }
                set
                {
                    this[this.tableMOrderDetails.RelsUserColumn] = value;
                }
            }

            /// <summary>
            /// OpScheduleType is a byte column. Unboxing needs a boxed byte, and writes can only
            /// carry 0 to 255, as the byte type allows.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public byte OpScheduleType
            {
                get
                {
                    try
                    {
                        // Example: a stored boxed int 1 fails this cast, even though 1 fits in a
                        // byte. It is then reported with the DBNull message.
                        return ((byte)(this[this.tableMOrderDetails.OpScheduleTypeColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("表“MOrderDetails”中列“OpScheduleType”的值为 DBNull。", e);
                    }
                }
                set
                {
                    this[this.tableMOrderDetails.OpScheduleTypeColumn] = value;
                }
            }

            /// <summary>
            /// MpsUfts is a string column, unlike Ufts1 and Ufts2, which are byte[]. Its getter
            /// uses a string reference cast.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string MpsUfts
            {
                get
                {
                    try
                    {
                        return ((string)(this[this.tableMOrderDetails.MpsUftsColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("表“MOrderDetails”中列“MpsUfts”的值为 DBNull。", e);
                    }
                }
                set
                {
                    this[this.tableMOrderDetails.MpsUftsColumn] = value;
                }
            }

            /// <summary>
            /// IsAllocateIss is a bool column with the same unbox-or-throw read as the other flags.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsAllocateIss
            {
                get
                {
                    try
                    {
                        return ((bool)(this[this.tableMOrderDetails.IsAllocateIssColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("表“MOrderDetails”中列“IsAllocateIss”的值为 DBNull。", e);
                    }
                }
                set
                {
                    this[this.tableMOrderDetails.IsAllocateIssColumn] = value;
                }
            }

            /// <summary>
            /// WIPType is a byte column. It follows the same exact-type rule as OpScheduleType.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public byte WIPType
            {
                get
                {
                    try
                    {
                        return ((byte)(this[this.tableMOrderDetails.WIPTypeColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("表“MOrderDetails”中列“WIPType”的值为 DBNull。", e);
                    }
                }
                set
                {
                    this[this.tableMOrderDetails.WIPTypeColumn] = value;
                }
            }

            /// <summary>
            /// SupplyWhCode is a string column. Its read throws when the column is DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string SupplyWhCode
            {
                get
                {
                    try
                    {
                        return ((string)(this[this.tableMOrderDetails.SupplyWhCodeColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("表“MOrderDetails”中列“SupplyWhCode”的值为 DBNull。", e);
                    }
                }
                set
                {
                    this[this.tableMOrderDetails.SupplyWhCodeColumn] = value;
                }
            }

            /// <summary>
            /// ReasonCode is a string column read and written like Remark.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ReasonCode
            {
                get
                {
                    try
                    {
                        return ((string)(this[this.tableMOrderDetails.ReasonCodeColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("表“MOrderDetails”中列“ReasonCode”的值为 DBNull。", e);
                    }
                }
                set
                {
                    this[this.tableMOrderDetails.ReasonCodeColumn] = value;
                }
            }

            /// <summary>
            /// iVerifyState is a short column. Unboxing needs a boxed short, so a boxed int or byte
            /// fails, and writes are limited to -32768 through 32767.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public short iVerifyState
            {
                get
                {
                    try
                    {
                        // Example: a stored boxed short 2 reads as 2, while a boxed int 2 throws
                        // here and surfaces as a StrongTypingException.
                        return ((short)(this[this.tableMOrderDetails.iVerifyStateColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("表“MOrderDetails”中列“iVerifyState”的值为 DBNull。", e);
                    }
                }
                set
                {
                    this[this.tableMOrderDetails.iVerifyStateColumn] = value;
                }
            }

            /// <summary>
            /// iReturnCount is an int column. Whatever count is stored is returned unchanged.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int iReturnCount
            {
                get
                {
                    try
                    {
                        return ((int)(this[this.tableMOrderDetails.iReturnCountColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("表“MOrderDetails”中列“iReturnCount”的值为 DBNull。", e);
                    }
                }
                set
                {
                    this[this.tableMOrderDetails.iReturnCountColumn] = value;
                }
            }

            /// <summary>
            /// IsWFControlled is declared as int, not bool. The stored object must therefore be a
            /// boxed int, and callers compare it as a number.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int IsWFControlled
            {
                get
                {
                    try
                    {
                        return ((int)(this[this.tableMOrderDetails.IsWFControlledColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("表“MOrderDetails”中列“IsWFControlled”的值为 DBNull。", e);
                    }
                }
                set
                {
                    this[this.tableMOrderDetails.IsWFControlledColumn] = value;
                }
            }

            /// <summary>
            /// Remark is a string column. An empty string reads back normally, while DBNull throws.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Remark
            {
                get
                {
                    try
                    {
                        return ((string)(this[this.tableMOrderDetails.RemarkColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("表“MOrderDetails”中列“Remark”的值为 DBNull。", e);
                    }
                }
                set
                {
                    this[this.tableMOrderDetails.RemarkColumn] = value;
                }
            }

            /// <summary>
            /// CopyMoDId, CopyBomId and CopyRoutingId are three int columns. Each is read and
            /// written independently.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int CopyMoDId
            {
                get
                {
                    try
                    {
                        return ((int)(this[this.tableMOrderDetails.CopyMoDIdColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("表“MOrderDetails”中列“CopyMoDId”的值为 DBNull。", e);
                    }
                }
                set
                {
                    this[this.tableMOrderDetails.CopyMoDIdColumn] = value;
                }
            }

            /// <summary>
            /// CopyBomId is an int column with the shared unbox-or-throw getter.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int CopyBomId
            {
                get
                {
                    try
                    {
                        return ((int)(this[this.tableMOrderDetails.CopyBomIdColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("表“MOrderDetails”中列“CopyBomId”的值为 DBNull。", e);
                    }
                }
                set
                {
                    this[this.tableMOrderDetails.CopyBomIdColumn] = value;
                }
            }

            /// <summary>
            /// CopyRoutingId is an int column. Its message names CopyRoutingId.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int CopyRoutingId
            {
                get
                {
                    try
                    {
                        return ((int)(this[this.tableMOrderDetails.CopyRoutingIdColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("表“MOrderDetails”中列“CopyRoutingId”的值为 DBNull。", e);
                    }
                }
                set
                {
                    this[this.tableMOrderDetails.CopyRoutingIdColumn] = value;
                }
            }

            /// <summary>
            /// OrgClsTime is a DateTime column. It needs a boxed DateTime on read.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime OrgClsTime
            {
                get
                {
                    try
                    {
                        return ((global::System.DateTime)(this[this.tableMOrderDetails.OrgClsTimeColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("表“MOrderDetails”中列“OrgClsTime”的值为 DBNull。", e);
                    }
                }
                set
                {
                    this[this.tableMOrderDetails.OrgClsTimeColumn] = value;
                }
            }

            /// <summary>
            /// CloseTime is a DateTime column distinct from CloseDate. Writing one does not change
            /// the other.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime CloseTime
            {
                get
                {
                    try
                    {
                        return ((global::System.DateTime)(this[this.tableMOrderDetails.CloseTimeColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("表“MOrderDetails”中列“CloseTime”的值为 DBNull。", e);
                    }
                }
                set
                {
                    this[this.tableMOrderDetails.CloseTimeColumn] = value;
                }
            }

            /// <summary>
            /// CloseUser is a string column. It throws on read when unset.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CloseUser
            {
                get
                {
                    try
                    {
                        return ((string)(this[this.tableMOrderDetails.CloseUserColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("表“MOrderDetails”中列“CloseUser”的值为 DBNull。", e);
                    }
                }
                set
                {
                    this[this.tableMOrderDetails.CloseUserColumn] = value;
                }
            }

            /// <summary>
            /// RelsTime is a DateTime column, separate from RelsDate.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime RelsTime
            {
                get
                {
                    try
                    {
                        return ((global::System.DateTime)(this[this.tableMOrderDetails.RelsTimeColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("表“MOrderDetails”中列“RelsTime”的值为 DBNull。", e);
                    }
                }
                set
                {
                    this[this.tableMOrderDetails.RelsTimeColumn] = value;
                }
            }

            /// <summary>
            /// SourceQCDId and SourceQCId are int columns. Each throws on read when DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int SourceQCDId
            {
                get
                {
                    try
                    {
                        return ((int)(this[this.tableMOrderDetails.SourceQCDIdColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("表“MOrderDetails”中列“SourceQCDId”的值为 DBNull。", e);
                    }
                }
                set
                {
                    this[this.tableMOrderDetails.SourceQCDIdColumn] = value;
                }
            }

            /// <summary>
            /// SourceQCId is an int column read by exact unboxing.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int SourceQCId
            {
                get
                {
                    try
                    {
                        return ((int)(this[this.tableMOrderDetails.SourceQCIdColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("表“MOrderDetails”中列“SourceQCId”的值为 DBNull。", e);
                    }
                }
                set
                {
                    this[this.tableMOrderDetails.SourceQCIdColumn] = value;
                }
            }

            /// <summary>
            /// SourceQCCode is a string column. It is read by reference cast and written directly.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string SourceQCCode
            {
                get
                {
                    try
                    {
                        return ((string)(this[this.tableMOrderDetails.SourceQCCodeColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("表“MOrderDetails”中列“SourceQCCode”的值为 DBNull。", e);
                    }
                }
                set
                {
                    this[this.tableMOrderDetails.SourceQCCodeColumn] = value;
                }
            }

            /// <summary>
            /// SourceMoDId is the last int column. It uses the same pattern as BomId: unbox on
            /// read, wrap the cast failure, write through the indexer.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int SourceMoDId
            {
                get
                {
                    try
                    {
                        return ((int)(this[this.tableMOrderDetails.SourceMoDIdColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("表“MOrderDetails”中列“SourceMoDId”的值为 DBNull。", e);
                    }
                }
                set
                {
                    // As with every setter here, the value goes straight into the row. Any column
                    // check or event comes from the DataRow, not from this property.
                    this[this.tableMOrderDetails.SourceMoDIdColumn] = value;
                }
            }
        }
    }
}

/*
 * Defines the header table of an in-memory arrival data set and its typed row class. The table
 * builds its columns once in InitClass, in a fixed order, and keeps each DataColumn in a field;
 * the row class keeps a reference to its owning table and reads and writes cells through those
 * column fields. The table creates its rows through NewRowFromBuilder, so rows it creates are
 * ArrivalHeaderRow objects, and the casts in the table's methods and events rely on that. Each row
 * change or deletion raised by the base DataTable is passed on as a typed event after the base
 * handling has run.
 */
namespace SelsaRo.U8.IM.Framework.DataModle {
    using System;
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class Arrival : IMDataSet {
        
        public partial class ArrivalHeaderDataTable : IMDataTable, global::System.Collections.IEnumerable {
            
            /// <summary>
            /// Creates the column objects and adds them to the Columns collection one at a time, so
            /// each column's position in the table follows the order of these statements; ItemArray
            /// and index-based access depend on that order. Each column is built with a null
            /// expression, so its values are stored rather than computed, and with
            /// MappingType.Element, so XML written from the data set puts each value in a child
            /// element. The fields assigned here are the ones the row accessors pass to the row
            /// indexer, so a field left unassigned would hand that indexer a null column.
            /// </summary>
            private void InitClass() {
                // The guid column holds strings, not System.Guid values, so the row getter casts
                // to string and any text can be stored in it.
                this.columnguid = new global::System.Data.DataColumn("guid", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnguid);
                // id is an int column; its getter unboxes with (int), so the column type here and
                // the getter's cast have to change together.
                this.columnid = new global::System.Data.DataColumn("id", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnid);
                // The code and name columns from here on are plain strings with no length limit or
                // uniqueness constraint set on them.
                this.columnccode = new global::System.Data.DataColumn("ccode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnccode);
                this.columncgeneralordercode = new global::System.Data.DataColumn("cgeneralordercode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncgeneralordercode);
                // ddate is the first DateTime column. No column here sets a default value, so a
                // freshly created row holds DBNull in every cell until it is assigned, and reading
                // such a cell through a typed getter throws.
                this.columnddate = new global::System.Data.DataColumn("ddate", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnddate);
                this.columncvouchtype = new global::System.Data.DataColumn("cvouchtype", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncvouchtype);
                this.columncvencode = new global::System.Data.DataColumn("cvencode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncvencode);
                this.columncvenname = new global::System.Data.DataColumn("cvenname", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncvenname);
                this.columncvenabbname = new global::System.Data.DataColumn("cvenabbname", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncvenabbname);
                // ivenauthid is stored as int, so its getter unboxes to int and fails on DBNull
                // like the other value-type accessors.
                this.columnivenauthid = new global::System.Data.DataColumn("ivenauthid", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnivenauthid);
                this.columncdepcode = new global::System.Data.DataColumn("cdepcode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncdepcode);
                this.columncdepname = new global::System.Data.DataColumn("cdepname", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncdepname);
                this.columncpersoncode = new global::System.Data.DataColumn("cpersoncode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncpersoncode);
                this.columncpersonname = new global::System.Data.DataColumn("cpersonname", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncpersonname);
                this.columncbustype = new global::System.Data.DataColumn("cbustype", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncbustype);
                this.columncptcode = new global::System.Data.DataColumn("cptcode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncptcode);
                this.columncptname = new global::System.Data.DataColumn("cptname", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncptname);
                this.columnctmcode = new global::System.Data.DataColumn("ctmcode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnctmcode);
                this.columnctmname = new global::System.Data.DataColumn("ctmname", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnctmname);
                this.columncincotermcode = new global::System.Data.DataColumn("cincotermcode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncincotermcode);
                this.columncexch_name = new global::System.Data.DataColumn("cexch_name", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncexch_name);
                this.columncexch_code = new global::System.Data.DataColumn("cexch_code", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncexch_code);
                // fexchrate is stored as double; the getter's (double) unbox only succeeds on a
                // boxed double, so giving this column another numeric type would make every read
                // end in StrongTypingException.
                this.columnfexchrate = new global::System.Data.DataColumn("fexchrate", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnfexchrate);
                // idec is an int column, read back with an (int) unbox.
                this.columnidec = new global::System.Data.DataColumn("idec", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidec);
                // bcal is the only bool column added in this method; its getter unboxes to bool.
                this.columnbcal = new global::System.Data.DataColumn("bcal", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnbcal);
                this.columnctransordercode = new global::System.Data.DataColumn("ctransordercode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnctransordercode);
                // dportdate is another DateTime column and starts as DBNull on a new row.
                this.columndportdate = new global::System.Data.DataColumn("dportdate", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndportdate);
                this.columncsportcode = new global::System.Data.DataColumn("csportcode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncsportcode);
                this.columncsportname = new global::System.Data.DataColumn("csportname", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncsportname);
                this.columncaportcode = new global::System.Data.DataColumn("caportcode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncaportcode);
                this.columncaportname = new global::System.Data.DataColumn("caportname", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncaportname);
                this.columncsvencode = new global::System.Data.DataColumn("csvencode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncsvencode);
                this.columncsvenname = new global::System.Data.DataColumn("csvenname", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncsvenname);
                this.columncsccode = new global::System.Data.DataColumn("csccode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncsccode);
                this.columncscname = new global::System.Data.DataColumn("cscname", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncscname);
                this.columncarrivalplace = new global::System.Data.DataColumn("carrivalplace", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncarrivalplace);
                this.columncmemo = new global::System.Data.DataColumn("cmemo", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncmemo);
                this.columncmaker = new global::System.Data.DataColumn("cmaker", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncmaker);
                this.columnccloser = new global::System.Data.DataColumn("ccloser", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnccloser);
                // dclosedate is a DateTime column; like the other date columns it reads back
                // through a (DateTime) unbox.
                this.columndclosedate = new global::System.Data.DataColumn("dclosedate", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndclosedate);
                // The cdefine columns do not share one type: numbers 1 to 3 and 8 to 14 are
                // strings, 4 and 6 are DateTime, 5 and 15 are int, 7 and 16 are double, so any
                // typed accessor for one of them must cast to its own type.
                this.columncdefine1 = new global::System.Data.DataColumn("cdefine1", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncdefine1);
                this.columncdefine2 = new global::System.Data.DataColumn("cdefine2", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncdefine2);
                this.columncdefine3 = new global::System.Data.DataColumn("cdefine3", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncdefine3);
                this.columncdefine4 = new global::System.Data.DataColumn("cdefine4", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncdefine4);
                this.columncdefine5 = new global::System.Data.DataColumn("cdefine5", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncdefine5);
                this.columncdefine6 = new global::System.Data.DataColumn("cdefine6", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncdefine6);
                this.columncdefine7 = new global::System.Data.DataColumn("cdefine7", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncdefine7);
                this.columncdefine8 = new global::System.Data.DataColumn("cdefine8", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncdefine8);
                this.columncdefine9 = new global::System.Data.DataColumn("cdefine9", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncdefine9);
                this.columncdefine10 = new global::System.Data.DataColumn("cdefine10", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncdefine10);
                this.columncdefine11 = new global::System.Data.DataColumn("cdefine11", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncdefine11);
                this.columncdefine12 = new global::System.Data.DataColumn("cdefine12", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncdefine12);
                this.columncdefine13 = new global::System.Data.DataColumn("cdefine13", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncdefine13);
                this.columncdefine14 = new global::System.Data.DataColumn("cdefine14", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncdefine14);
                this.columncdefine15 = new global::System.Data.DataColumn("cdefine15", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncdefine15);
                this.columncdefine16 = new global::System.Data.DataColumn("cdefine16", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncdefine16);
                // The cvendefine columns are typed by position too: numbers 1 to 10 are strings,
                // 11 and 12 are int, 13 and 14 are double, and 15 and 16 are DateTime.
                this.columncvendefine1 = new global::System.Data.DataColumn("cvendefine1", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncvendefine1);
                this.columncvendefine2 = new global::System.Data.DataColumn("cvendefine2", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncvendefine2);
                this.columncvendefine3 = new global::System.Data.DataColumn("cvendefine3", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncvendefine3);
                this.columncvendefine4 = new global::System.Data.DataColumn("cvendefine4", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncvendefine4);
                this.columncvendefine5 = new global::System.Data.DataColumn("cvendefine5", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncvendefine5);
                this.columncvendefine6 = new global::System.Data.DataColumn("cvendefine6", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncvendefine6);
                this.columncvendefine7 = new global::System.Data.DataColumn("cvendefine7", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncvendefine7);
                this.columncvendefine8 = new global::System.Data.DataColumn("cvendefine8", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncvendefine8);
                this.columncvendefine9 = new global::System.Data.DataColumn("cvendefine9", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncvendefine9);
                this.columncvendefine10 = new global::System.Data.DataColumn("cvendefine10", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncvendefine10);
                this.columncvendefine11 = new global::System.Data.DataColumn("cvendefine11", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncvendefine11);
                this.columncvendefine12 = new global::System.Data.DataColumn("cvendefine12", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncvendefine12);
                this.columncvendefine13 = new global::System.Data.DataColumn("cvendefine13", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncvendefine13);
                this.columncvendefine14 = new global::System.Data.DataColumn("cvendefine14", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncvendefine14);
                this.columncvendefine15 = new global::System.Data.DataColumn("cvendefine15", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncvendefine15);
                this.columncvendefine16 = new global::System.Data.DataColumn("cvendefine16", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncvendefine16);
                // bnegative is created as an int column, unlike bcal which is bool, so it holds
                // any integer and must be read with an int cast.
                this.columnbnegative = new global::System.Data.DataColumn("bnegative", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnbnegative);
                this.columnivtid = new global::System.Data.DataColumn("ivtid", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnivtid);
                // ufts is kept as a string column.
                this.columnufts = new global::System.Data.DataColumn("ufts", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnufts);
                // ibilltype is a byte column, so it can only hold values from 0 to 255.
                this.columnibilltype = new global::System.Data.DataColumn("ibilltype", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnibilltype);
                // dmodifydate, dcreatesystime and dmodifysystime are all DateTime columns and
                // start as DBNull on new rows.
                this.columndmodifydate = new global::System.Data.DataColumn("dmodifydate", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndmodifydate);
                // cmodifier is a string column placed between the DateTime columns, so column
                // indexes around it mix types.
                this.columncmodifier = new global::System.Data.DataColumn("cmodifier", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncmodifier);
                this.columndcreatesystime = new global::System.Data.DataColumn("dcreatesystime", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndcreatesystime);
                this.columndmodifysystime = new global::System.Data.DataColumn("dmodifysystime", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                // dmodifysystime is the 80th and last column added here, so it has the highest
                // index of the columns this method creates.
                base.Columns.Add(this.columndmodifysystime);
            }
            
            /// <summary>
            /// Returns a detached row that carries the table's schema; it is not part of Rows until
            /// it is added, for example through Rows.Add. The cast cannot fail for rows made this
            /// way because NewRow obtains its row from NewRowFromBuilder below.
            /// </summary>
            public ArrivalHeaderRow NewArrivalHeaderRow() {
                return ((ArrivalHeaderRow)(this.NewRow()));
            }
            
            /// <summary>
            /// Called by the DataTable machinery whenever the table needs a new row object, both
            /// for NewRow and when rows are loaded; returning the typed row here is what lets the
            /// casts in NewArrivalHeaderRow and in the event methods succeed.
            /// </summary>
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new ArrivalHeaderRow(builder);
            }
            
            /// <summary>
            /// Reports the row type to the base table, which uses it when it builds arrays of rows;
            /// it has to agree with the type NewRowFromBuilder returns.
            /// </summary>
            protected override global::System.Type GetRowType() {
                return typeof(ArrivalHeaderRow);
            }
            
            /// <summary>
            /// Runs the base handler first, so the untyped RowChanged event fires before the typed
            /// one, then raises ArrivalHeaderRowChanged with the same action, such as Add, Change
            /// or Commit, and the row cast to ArrivalHeaderRow. With no subscribers the null check
            /// skips creating the event object.
            /// </summary>
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.ArrivalHeaderRowChanged != null)) {
                    this.ArrivalHeaderRowChanged(this, new ArrivalHeaderRowChangeEvent(((ArrivalHeaderRow)(e.Row)), e.Action));
                }
            }
            
            /// <summary>
            /// Same pattern before a change is applied: the base RowChanging event fires first,
            /// then ArrivalHeaderRowChanging receives the typed row and the pending action.
            /// </summary>
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.ArrivalHeaderRowChanging != null)) {
                    this.ArrivalHeaderRowChanging(this, new ArrivalHeaderRowChangeEvent(((ArrivalHeaderRow)(e.Row)), e.Action));
                }
            }
            
            /// <summary>
            /// Raised after a row has been marked deleted; base handling runs first, then
            /// ArrivalHeaderRowDeleted gets the typed row with the Delete action.
            /// </summary>
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.ArrivalHeaderRowDeleted != null)) {
                    this.ArrivalHeaderRowDeleted(this, new ArrivalHeaderRowChangeEvent(((ArrivalHeaderRow)(e.Row)), e.Action));
                }
            }
            
            /// <summary>
            /// Raised before a row is marked deleted, while its current values are still readable;
            /// the base event fires first, then the typed ArrivalHeaderRowDeleting event.
            /// </summary>
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.ArrivalHeaderRowDeleting != null)) {
                    this.ArrivalHeaderRowDeleting(this, new ArrivalHeaderRowChangeEvent(((ArrivalHeaderRow)(e.Row)), e.Action));
                }
            }
            
            /// <summary>
            /// Rows.Remove takes the row out of the collection at once instead of marking it
            /// Deleted the way row.Delete does, so no pending deletion is left for a later update
            /// to a database to act on.
            /// </summary>
            public void RemoveArrivalHeaderRow(ArrivalHeaderRow row) {
                this.Rows.Remove(row);
            }
        }
        
        [global::System.Diagnostics.DebuggerStepThroughAttribute()]
        public partial class ArrivalHeaderRow : IMDataRow {
            
            /// <summary>
            /// Typed reference to the owning table, cached once in the constructor so every
            /// accessor can reach the column fields without casting Table on each read or write.
            /// </summary>
            private ArrivalHeaderDataTable tableArrivalHeader;
            
            /// <summary>
            /// Internal, so rows are normally obtained from the table's builder path; the base
            /// constructor binds the row to its table, which is why Table can be read on the next
            /// line.
            /// </summary>
            internal ArrivalHeaderRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                // Stores the owning table as ArrivalHeaderDataTable; the accessors below all go
                // through this field.
                this.tableArrivalHeader = ((ArrivalHeaderDataTable)(this.Table));
            }
            
            /// <summary>
            /// Reads the guid cell as a string. When the cell holds DBNull the cast throws
            /// InvalidCastException, which is rethrown as StrongTypingException with the original
            /// exception kept as the inner exception, so callers never receive null from this
            /// getter.
            /// </summary>
            public string guid {
                get {
                    try {
                        return ((string)(this[this.tableArrivalHeader.guidColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        // Every getter in this class throws with this same fixed message, and any
                        // InvalidCastException caught here is reported with it, whatever caused
                        // the cast to fail.
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                // Writes through the row indexer, so the base row's change tracking runs and the
                // Changing and Changed events above fire; inside BeginEdit the value is held as a
                // proposed value until EndEdit.
                set {
                    this[this.tableArrivalHeader.guidColumn] = value;
                }
            }
            
            /// <summary>
            /// Unboxes the id cell to int. A DBNull cell fails the unbox and surfaces as
            /// StrongTypingException, so code reading a row whose id may be unset has to test the
            /// cell for DBNull before calling this getter.
            /// </summary>
            public int id {
                get {
                    try {
                        return ((int)(this[this.tableArrivalHeader.idColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                // Assigning boxes the int and stores it in the id column.
                set {
                    this[this.tableArrivalHeader.idColumn] = value;
                }
            }
            
            /// <summary>
            /// String accessor for the ccode column; a DBNull cell throws StrongTypingException
            /// instead of returning null.
            /// </summary>
            public string ccode {
                get {
                    try {
                        return ((string)(this[this.tableArrivalHeader.ccodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                // Stores the given string in the ccode cell through the row indexer.
                set {
                    this[this.tableArrivalHeader.ccodeColumn] = value;
                }
            }
            
            /// <summary>
            /// Reads cgeneralordercode as a string, with the same DBNull-to-StrongTypingException
            /// rule as the other getters.
            /// </summary>
            public string cgeneralordercode {
                get {
                    try {
                        return ((string)(this[this.tableArrivalHeader.cgeneralordercodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableArrivalHeader.cgeneralordercodeColumn] = value;
                }
            }
            
            /// <summary>
            /// Unboxes the ddate cell to DateTime. Because the column has no default, a new row
            /// whose ddate was never set still holds DBNull, and reading it before assignment
            /// throws.
            /// </summary>
            public System.DateTime ddate {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableArrivalHeader.ddateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                // Assigning a DateTime boxes it and writes it to the ddate cell, after which reads
                // succeed.
                set {
                    this[this.tableArrivalHeader.ddateColumn] = value;
                }
            }
            
            /// <summary>
            /// String accessor for cvouchtype; it throws on DBNull rather than returning null or an
            /// empty string.
            /// </summary>
            public string cvouchtype {
                get {
                    try {
                        return ((string)(this[this.tableArrivalHeader.cvouchtypeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableArrivalHeader.cvouchtypeColumn] = value;
                }
            }
            
            /// <summary>
            /// Reads the cvencode cell as a string, throwing StrongTypingException when the cell is
            /// DBNull.
            /// </summary>
            public string cvencode {
                get {
                    try {
                        return ((string)(this[this.tableArrivalHeader.cvencodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableArrivalHeader.cvencodeColumn] = value;
                }
            }
            
            /// <summary>
            /// String accessor for cvenname, following the same cast-and-rethrow pattern as guid.
            /// </summary>
            public string cvenname {
                get {
                    try {
                        return ((string)(this[this.tableArrivalHeader.cvennameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableArrivalHeader.cvennameColumn] = value;
                }
            }
            
            /// <summary>
            /// Reads cvenabbname as a string; an unset cell raises StrongTypingException.
            /// </summary>
            public string cvenabbname {
                get {
                    try {
                        return ((string)(this[this.tableArrivalHeader.cvenabbnameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableArrivalHeader.cvenabbnameColumn] = value;
                }
            }
            
            /// <summary>
            /// Unboxes ivenauthid to int; an unassigned cell is DBNull, so the read throws instead
            /// of yielding 0.
            /// </summary>
            public int ivenauthid {
                get {
                    try {
                        return ((int)(this[this.tableArrivalHeader.ivenauthidColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                // Writes the int value, boxed, into the ivenauthid column.
                set {
                    this[this.tableArrivalHeader.ivenauthidColumn] = value;
                }
            }
            
            /// <summary>
            /// String accessor for cdepcode; DBNull leads to StrongTypingException.
            /// </summary>
            public string cdepcode {
                get {
                    try {
                        return ((string)(this[this.tableArrivalHeader.cdepcodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableArrivalHeader.cdepcodeColumn] = value;
                }
            }
            
            /// <summary>
            /// Reads cdepname as a string, with the shared DBNull handling.
            /// </summary>
            public string cdepname {
                get {
                    try {
                        return ((string)(this[this.tableArrivalHeader.cdepnameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableArrivalHeader.cdepnameColumn] = value;
                }
            }
            
            /// <summary>
            /// String accessor for cpersoncode; callers must assign it or test for DBNull before
            /// reading.
            /// </summary>
            public string cpersoncode {
                get {
                    try {
                        return ((string)(this[this.tableArrivalHeader.cpersoncodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableArrivalHeader.cpersoncodeColumn] = value;
                }
            }
            
            /// <summary>
            /// Reads cpersonname as a string through the cached column field.
            /// </summary>
            public string cpersonname {
                get {
                    try {
                        return ((string)(this[this.tableArrivalHeader.cpersonnameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableArrivalHeader.cpersonnameColumn] = value;
                }
            }
            
            /// <summary>
            /// String accessor for cbustype, throwing StrongTypingException on DBNull.
            /// </summary>
            public string cbustype {
                get {
                    try {
                        return ((string)(this[this.tableArrivalHeader.cbustypeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableArrivalHeader.cbustypeColumn] = value;
                }
            }
            
            /// <summary>
            /// Reads cptcode as a string; an unset cell throws.
            /// </summary>
            public string cptcode {
                get {
                    try {
                        return ((string)(this[this.tableArrivalHeader.cptcodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableArrivalHeader.cptcodeColumn] = value;
                }
            }
            
            /// <summary>
            /// String accessor for cptname using the shared cast-and-rethrow pattern.
            /// </summary>
            public string cptname {
                get {
                    try {
                        return ((string)(this[this.tableArrivalHeader.cptnameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableArrivalHeader.cptnameColumn] = value;
                }
            }
            
            /// <summary>
            /// Reads ctmcode as a string, throwing on DBNull.
            /// </summary>
            public string ctmcode {
                get {
                    try {
                        return ((string)(this[this.tableArrivalHeader.ctmcodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableArrivalHeader.ctmcodeColumn] = value;
                }
            }
            
            /// <summary>
            /// String accessor for ctmname.
            /// </summary>
            public string ctmname {
                get {
                    try {
                        return ((string)(this[this.tableArrivalHeader.ctmnameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableArrivalHeader.ctmnameColumn] = value;
                }
            }
            
            /// <summary>
            /// Reads cincotermcode as a string; DBNull leads to StrongTypingException.
            /// </summary>
            public string cincotermcode {
                get {
                    try {
                        return ((string)(this[this.tableArrivalHeader.cincotermcodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableArrivalHeader.cincotermcodeColumn] = value;
                }
            }
            
            /// <summary>
            /// String accessor for cexch_name, with the same DBNull rule.
            /// </summary>
            public string cexch_name {
                get {
                    try {
                        return ((string)(this[this.tableArrivalHeader.cexch_nameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableArrivalHeader.cexch_nameColumn] = value;
                }
            }
            
            /// <summary>
            /// Reads cexch_code as a string through the cached column field.
            /// </summary>
            public string cexch_code {
                get {
                    try {
                        return ((string)(this[this.tableArrivalHeader.cexch_codeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableArrivalHeader.cexch_codeColumn] = value;
                }
            }
            
            /// <summary>
            /// Unboxes fexchrate to double. The setter below passes a double, matching the column
            /// type, so a value written through it reads back unchanged; a DBNull cell throws
            /// instead of returning 0.
            /// </summary>
            public double fexchrate {
                get {
                    try {
                        return ((double)(this[this.tableArrivalHeader.fexchrateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                // Boxes the double and stores it in the fexchrate cell.
                set {
                    this[this.tableArrivalHeader.fexchrateColumn] = value;
                }
            }
            
            /// <summary>
            /// Reads idec with an int unbox; unset cells throw StrongTypingException.
            /// </summary>
            public int idec {
                get {
                    try {
                        return ((int)(this[this.tableArrivalHeader.idecColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableArrivalHeader.idecColumn] = value;
                }
            }
            
            /// <summary>
            /// Unboxes bcal to bool. A DBNull cell does not read as false; it throws, so an unset
            /// flag has to be checked for DBNull first.
            /// </summary>
            public bool bcal {
                get {
                    try {
                        return ((bool)(this[this.tableArrivalHeader.bcalColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                // Stores the bool, boxed, in the bcal column.
                set {
                    this[this.tableArrivalHeader.bcalColumn] = value;
                }
            }
            
            /// <summary>
            /// String accessor for ctransordercode.
            /// </summary>
            public string ctransordercode {
                get {
                    try {
                        return ((string)(this[this.tableArrivalHeader.ctransordercodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableArrivalHeader.ctransordercodeColumn] = value;
                }
            }
            
            /// <summary>
            /// Unboxes dportdate to DateTime; like ddate, it throws on a row where the value was
            /// never assigned.
            /// </summary>
            public System.DateTime dportdate {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableArrivalHeader.dportdateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                // Assigning a DateTime replaces any DBNull in the dportdate cell.
                set {
                    this[this.tableArrivalHeader.dportdateColumn] = value;
                }
            }
            
            /// <summary>
            /// Reads csportcode as a string; DBNull leads to StrongTypingException.
            /// </summary>
            public string csportcode {
                get {
                    try {
                        return ((string)(this[this.tableArrivalHeader.csportcodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableArrivalHeader.csportcodeColumn] = value;
                }
            }
            
            /// <summary>
            /// String accessor for csportname.
            /// </summary>
            public string csportname {
                get {
                    try {
                        return ((string)(this[this.tableArrivalHeader.csportnameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableArrivalHeader.csportnameColumn] = value;
                }
            }
            
            /// <summary>
            /// Reads caportcode as a string, with the shared DBNull handling.
            /// </summary>
            public string caportcode {
                get {
                    try {
                        return ((string)(this[this.tableArrivalHeader.caportcodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableArrivalHeader.caportcodeColumn] = value;
                }
            }
            
            /// <summary>
            /// String accessor for caportname.
            /// </summary>
            public string caportname {
                get {
                    try {
                        return ((string)(this[this.tableArrivalHeader.caportnameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableArrivalHeader.caportnameColumn] = value;
                }
            }
            
            /// <summary>
            /// Reads csvencode as a string; an unset cell throws.
            /// </summary>
            public string csvencode {
                get {
                    try {
                        return ((string)(this[this.tableArrivalHeader.csvencodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableArrivalHeader.csvencodeColumn] = value;
                }
            }
            
            /// <summary>
            /// String accessor for csvenname.
            /// </summary>
            public string csvenname {
                get {
                    try {
                        return ((string)(this[this.tableArrivalHeader.csvennameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableArrivalHeader.csvennameColumn] = value;
                }
            }
            
            /// <summary>
            /// Reads csccode as a string through the cached column field.
            /// </summary>
            public string csccode {
                get {
                    try {
                        return ((string)(this[this.tableArrivalHeader.csccodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableArrivalHeader.csccodeColumn] = value;
                }
            }
            
            /// <summary>
            /// String accessor for cscname, throwing on DBNull.
            /// </summary>
            public string cscname {
                get {
                    try {
                        return ((string)(this[this.tableArrivalHeader.cscnameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableArrivalHeader.cscnameColumn] = value;
                }
            }
            
            /// <summary>
            /// Reads carrivalplace as a string; DBNull leads to StrongTypingException.
            /// </summary>
            public string carrivalplace {
                get {
                    try {
                        return ((string)(this[this.tableArrivalHeader.carrivalplaceColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableArrivalHeader.carrivalplaceColumn] = value;
                }
            }
            
            /// <summary>
            /// String accessor for cmemo; an empty memo must be stored as a value for reads to
            /// succeed, since DBNull throws here.
            /// </summary>
            public string cmemo {
                get {
                    try {
                        return ((string)(this[this.tableArrivalHeader.cmemoColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableArrivalHeader.cmemoColumn] = value;
                }
            }
            
            /// <summary>
            /// Reads cmaker as a string, with the same DBNull rule.
            /// </summary>
            public string cmaker {
                get {
                    try {
                        return ((string)(this[this.tableArrivalHeader.cmakerColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableArrivalHeader.cmakerColumn] = value;
                }
            }
            
            /// <summary>
            /// String accessor for ccloser; a row without a stored value throws on read.
            /// </summary>
            public string ccloser {
                get {
                    try {
                        return ((string)(this[this.tableArrivalHeader.ccloserColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableArrivalHeader.ccloserColumn] = value;
                }
            }
            
            /// <summary>
            /// Unboxes dclosedate to DateTime; reading it on a row where no date was stored throws
            /// StrongTypingException rather than returning DateTime.MinValue.
            /// </summary>
            public System.DateTime dclosedate {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableArrivalHeader.dclosedateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                // Boxes the DateTime and writes it to the dclosedate cell.
                set {
                    this[this.tableArrivalHeader.dclosedateColumn] = value;
                }
            }
            
            /// <summary>
            /// Reads cdefine1 as a string, matching the string type given to that column in
            /// InitClass.
            /// </summary>
            public string cdefine1 {
                get {
                    try {
                        return ((string)(this[this.tableArrivalHeader.cdefine1Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                // Stores the string in the cdefine1 cell through the row indexer.
                set {
                    this[this.tableArrivalHeader.cdefine1Column] = value;
                }
            }
            
            /// <summary>
            /// Reads cdefine2 as a string; like cdefine1 it is a string column, so the cast only
            /// fails on DBNull.
            /// </summary>
            public string cdefine2 {
                get {
                    try {
                        return ((string)(this[this.tableArrivalHeader.cdefine2Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                // Writes the given string into the cdefine2 cell.
                set {
                    this[this.tableArrivalHeader.cdefine2Column] = value;
                }
            }
        }
    }
}

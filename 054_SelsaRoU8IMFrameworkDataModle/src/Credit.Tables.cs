// The parts of the typed DataSet Credit that its shipped pieces lack (the DataSet body, table
// constructors, column fields and properties, events and the accessors a table has no piece for),
// written in the plain form of the generated code from the columns its InitClass adds.
namespace SelsaRo.U8.IM.Framework.DataModle {
    
    
    public partial class Credit {
        
        /// <summary>
        /// The table object that the CreditDetail property hands out. InitClass creates it and adds
        /// it to Tables, and InitVars later re-reads it from Tables by the name "CreditDetail". The
        /// field and the collection entry must therefore stay the same object; if they drift apart,
        /// code using the property works on a table the set no longer holds.
        /// </summary>
        private CreditDetailDataTable tableCreditDetail;
        
        /// <summary>
        /// Same role for the header table: InitClass sets it when the set is built, and InitVars
        /// re-reads it under the name "CreditHeader", so the CreditHeader property and
        /// Tables["CreditHeader"] refer to one object.
        /// </summary>
        private CreditHeaderDataTable tableCreditHeader;
        
        /// <summary>
        /// Builds an empty set that already holds both tables. BeginInit and EndInit come from the
        /// DataSet's ISupportInitialize support and bracket InitClass, so any work the DataSet
        /// defers during initialization is completed at EndInit, after the tables exist. A new
        /// instance holds no rows; callers fill it afterwards.
        /// </summary>
        public Credit() {
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }
        
        /// <summary>
        /// Browsable(false) keeps this table out of property grids and designer browsing, while
        /// code can still use it. The getter returns the cached field without a lookup, so it is
        /// null when InitVars found no table named "CreditDetail".
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        public CreditDetailDataTable CreditDetail {
            get {
                return this.tableCreditDetail;
            }
        }
        
        /// <summary>
        /// Returns the cached header table in the same way as CreditDetail: hidden from property
        /// browsing, and null when InitVars found no table named "CreditHeader".
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        public CreditHeaderDataTable CreditHeader {
            get {
                return this.tableCreditHeader;
            }
        }
        
        /// <summary>
        /// base.Clone copies the schema (tables, columns, constraints, relations) but no rows. It
        /// also builds the copy's tables itself instead of keeping the ones the copy's constructor
        /// made. The copy's typed fields therefore have to be rebound, which is why InitVars runs
        /// before the copy is returned. Without it, CreditDetail and CreditHeader on the copy would
        /// point at tables outside its Tables collection. Example: cloning a set that holds 10
        /// detail rows gives a set whose CreditDetail.Count is 0.
        /// </summary>
        public override global::System.Data.DataSet Clone() {
            Credit cln = ((Credit)(base.Clone()));
            cln.InitVars();
            return cln;
        }
        
        /// <summary>
        /// Rebinds the typed table fields, by name, to whatever tables the set currently holds,
        /// then has each table it finds rebind its own column fields. Clone in this class calls it.
        /// Any code that swaps the tables inside Tables needs it as well, or the typed properties
        /// keep pointing at the old objects. A missing table leaves its field null and is skipped.
        /// </summary>
        internal void InitVars() {
            // DataTableCollection's string indexer returns null for an unknown name, so a null
            // result is not an error here. If a table of that name exists but is a plain DataTable
            // rather than a CreditDetailDataTable, the cast throws InvalidCastException.
            this.tableCreditDetail = ((CreditDetailDataTable)(base.Tables["CreditDetail"]));
            // The guard lets a set without this table finish InitVars; the header lookup below
            // runs either way.
            if ((this.tableCreditDetail != null)) {
                this.tableCreditDetail.InitVars();
            }
            // Same lookup for the header table, done after the detail table. The two are
            // independent, so one field may be null while the other is bound.
            this.tableCreditHeader = ((CreditHeaderDataTable)(base.Tables["CreditHeader"]));
            if ((this.tableCreditHeader != null)) {
                this.tableCreditHeader.InitVars();
            }
        }
        
        /// <summary>
        /// Called once from the constructor, between BeginInit and EndInit. It sets the set-wide
        /// properties first and then creates and adds the two typed tables. The detail table is
        /// added first, so in Tables it sits at index 0 and the header at index 1.
        /// </summary>
        private void InitClass() {
            // DataSetName is the root element name used when the set is written to or read from
            // XML, so changing it changes the XML shape that other code reading or writing this
            // set sees.
            this.DataSetName = "Credit";
            // An empty Prefix means the set's XML elements are written without a namespace prefix.
            this.Prefix = "";
            // The zh-CN culture governs string comparison and case handling in this set, for
            // example in Select filters, sorting and unique-key checks. Tables that do not set
            // their own Locale use it. Two strings that compare equal under this culture, given
            // the table's CaseSensitive setting, count as duplicates under a unique constraint.
            this.Locale = new global::System.Globalization.CultureInfo("zh-CN");
            // With EnforceConstraints true, unique and foreign-key constraints are checked as rows
            // change. If the set holds violating data when this is switched back on later, the
            // setter throws ConstraintException. Set here, before any table exists, it has nothing
            // to check yet.
            this.EnforceConstraints = true;
            // The table's own constructor runs first, so the table already carries the name
            // "CreditDetail" when it is added. Tables.Add throws DuplicateNameException for a
            // second table with the same name, which is why the two tables need distinct names.
            this.tableCreditDetail = new CreditDetailDataTable();
            // Adding also makes this set the table's DataSet. A table can belong to only one
            // DataSet, so adding the same table object to another set throws ArgumentException.
            base.Tables.Add(this.tableCreditDetail);
            // Same steps for the header table; its constructor gives it the name "CreditHeader"
            // before it is added.
            this.tableCreditHeader = new CreditHeaderDataTable();
            base.Tables.Add(this.tableCreditHeader);
        }
        
        public partial class CreditDetailDataTable {
            
            /// <summary>
            /// Column handles of the detail table. InitVars sets each one from base.Columns using
            /// the name that follows the "column" prefix (columnid from "id", columnCFree1 from
            /// "CFree1"), and the matching xxxColumn property returns it unchanged. A field stays
            /// null when the table has no column of that name.
            /// </summary>
            private global::System.Data.DataColumn columnid;
            
            private global::System.Data.DataColumn columnguids;
            
            private global::System.Data.DataColumn columnautoid;
            
            private global::System.Data.DataColumn columncordercode;
            
            private global::System.Data.DataColumn columnirowno;
            
            private global::System.Data.DataColumn columncinvcode;
            
            /// <summary>
            /// CFree1 to CFree10 are ten separate fields, each bound by its own line in InitVars;
            /// no loop or array is involved. Another such column would need a field, a property and
            /// an InitVars line of its own.
            /// </summary>
            private global::System.Data.DataColumn columnCFree1;
            
            private global::System.Data.DataColumn columnCFree2;
            
            private global::System.Data.DataColumn columnCFree3;
            
            private global::System.Data.DataColumn columnCFree4;
            
            private global::System.Data.DataColumn columnCFree5;
            
            private global::System.Data.DataColumn columnCFree6;
            
            private global::System.Data.DataColumn columnCFree7;
            
            private global::System.Data.DataColumn columnCFree8;
            
            private global::System.Data.DataColumn columnCFree9;
            
            private global::System.Data.DataColumn columnCFree10;
            
            /// <summary>
            /// These are declared in the order 22, 23, 26, 25, 24 and then 27 to 37. Declaration
            /// order has no effect on binding, because InitVars pairs each field with its column by
            /// name, not by position.
            /// </summary>
            private global::System.Data.DataColumn columnCDefine22;
            
            private global::System.Data.DataColumn columnCDefine23;
            
            private global::System.Data.DataColumn columnCDefine26;
            
            private global::System.Data.DataColumn columnCDefine25;
            
            private global::System.Data.DataColumn columnCDefine24;
            
            private global::System.Data.DataColumn columnCDefine27;
            
            private global::System.Data.DataColumn columnCDefine28;
            
            private global::System.Data.DataColumn columnCDefine29;
            
            private global::System.Data.DataColumn columnCDefine30;
            
            private global::System.Data.DataColumn columnCDefine31;
            
            private global::System.Data.DataColumn columnCDefine32;
            
            private global::System.Data.DataColumn columnCDefine33;
            
            private global::System.Data.DataColumn columnCDefine34;
            
            private global::System.Data.DataColumn columnCDefine35;
            
            private global::System.Data.DataColumn columnCDefine36;
            
            private global::System.Data.DataColumn columnCDefine37;
            
            /// <summary>
            /// Each field holds only a reference to a column object. The values themselves live in
            /// the rows and are read per row through the row's indexer with this column, for
            /// example row[table.fquantityColumn], which returns DBNull.Value for an empty cell.
            /// </summary>
            private global::System.Data.DataColumn columnfquantity;
            
            private global::System.Data.DataColumn columncpucomunitcode;
            
            private global::System.Data.DataColumn columnfchangrate;
            
            private global::System.Data.DataColumn columnfnum;
            
            private global::System.Data.DataColumn columnfoverflowrange;
            
            private global::System.Data.DataColumn columncpackinfo;
            
            private global::System.Data.DataColumn columnftaxprice;
            
            private global::System.Data.DataColumn columnftaxmoney;
            
            private global::System.Data.DataColumn columnfnattaxprice;
            
            private global::System.Data.DataColumn columnfnattaxmoney;
            
            private global::System.Data.DataColumn columncitem_class;
            
            private global::System.Data.DataColumn columncitem_cname;
            
            private global::System.Data.DataColumn columncitemcode;
            
            private global::System.Data.DataColumn columncitemname;
            
            private global::System.Data.DataColumn columncmemo;
            
            private global::System.Data.DataColumn columndshippingdate;
            
            private global::System.Data.DataColumn columnobjectid_source;
            
            private global::System.Data.DataColumn columnautoid_source;
            
            private global::System.Data.DataColumn columnufts_source;
            
            private global::System.Data.DataColumn columniid;
            
            private global::System.Data.DataColumn columncinvname;
            
            private global::System.Data.DataColumn columncinvaddcode;
            
            private global::System.Data.DataColumn columncInvStd;
            
            private global::System.Data.DataColumn columncenglishname;
            
            /// <summary>
            /// cinvdefine1 to cinvdefine16 are lower-case, unlike CFree and CDefine above. The
            /// lookup in InitVars tries an exact-case match first and then a case-insensitive one.
            /// A column whose name differs from the expected one only in case therefore still
            /// binds, but if two columns differ from each other only in case the lookup throws.
            /// </summary>
            private global::System.Data.DataColumn columncinvdefine1;
            
            private global::System.Data.DataColumn columncinvdefine2;
            
            private global::System.Data.DataColumn columncinvdefine3;
            
            private global::System.Data.DataColumn columncinvdefine4;
            
            private global::System.Data.DataColumn columncinvdefine5;
            
            private global::System.Data.DataColumn columncinvdefine6;
            
            private global::System.Data.DataColumn columncinvdefine7;
            
            private global::System.Data.DataColumn columncinvdefine8;
            
            private global::System.Data.DataColumn columncinvdefine9;
            
            private global::System.Data.DataColumn columncinvdefine10;
            
            private global::System.Data.DataColumn columncinvdefine11;
            
            private global::System.Data.DataColumn columncinvdefine12;
            
            private global::System.Data.DataColumn columncinvdefine13;
            
            private global::System.Data.DataColumn columncinvdefine14;
            
            private global::System.Data.DataColumn columncinvdefine15;
            
            private global::System.Data.DataColumn columncinvdefine16;
            
            private global::System.Data.DataColumn columnigrouptype;
            
            private global::System.Data.DataColumn columnbinvtype;
            
            private global::System.Data.DataColumn columncComunitCode;
            
            private global::System.Data.DataColumn columncComUnitName;
            
            private global::System.Data.DataColumn columncEnSingular;
            
            private global::System.Data.DataColumn columncEnPlural;
            
            private global::System.Data.DataColumn columncpuComUnitName;
            
            private global::System.Data.DataColumn columncpuEnSingular;
            
            private global::System.Data.DataColumn columncpuEnPlural;
            
            /// <summary>
            /// Four field-like events that share CreditDetailRowChangeEventHandler. Each keeps its
            /// own per-instance delegate list, which is null until something subscribes. They are
            /// separate members from the RowChanging, RowChanged, RowDeleting and RowDeleted events
            /// that the DataTable base class already has.
            /// </summary>
            public event CreditDetailRowChangeEventHandler CreditDetailRowChanging;
            
            public event CreditDetailRowChangeEventHandler CreditDetailRowChanged;
            
            public event CreditDetailRowChangeEventHandler CreditDetailRowDeleting;
            
            public event CreditDetailRowChangeEventHandler CreditDetailRowDeleted;
            
            /// <summary>
            /// The name is set before InitClass and before the table joins a DataSet, so Tables.Add
            /// in Credit.InitClass registers it as "CreditDetail", the key Credit.InitVars later
            /// looks up. The DataTable's own BeginInit and EndInit bracket InitClass, so any
            /// initialization the table defers finishes at EndInit.
            /// </summary>
            public CreditDetailDataTable() {
                this.TableName = "CreditDetail";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            /// <summary>
            /// Returns the cached DataColumn. After InitVars it is the same object as
            /// Columns["id"], so code that indexes rows by this column skips a name lookup on each
            /// access. This property, and every other column property in this class, returns null
            /// if InitVars found no column of that name.
            /// </summary>
            public global::System.Data.DataColumn idColumn {
                get {
                    return this.columnid;
                }
            }
            
            public global::System.Data.DataColumn guidsColumn {
                get {
                    return this.columnguids;
                }
            }
            
            public global::System.Data.DataColumn autoidColumn {
                get {
                    return this.columnautoid;
                }
            }
            
            public global::System.Data.DataColumn cordercodeColumn {
                get {
                    return this.columncordercode;
                }
            }
            
            public global::System.Data.DataColumn irownoColumn {
                get {
                    return this.columnirowno;
                }
            }
            
            public global::System.Data.DataColumn cinvcodeColumn {
                get {
                    return this.columncinvcode;
                }
            }
            
            public global::System.Data.DataColumn CFree1Column {
                get {
                    return this.columnCFree1;
                }
            }
            
            public global::System.Data.DataColumn CFree2Column {
                get {
                    return this.columnCFree2;
                }
            }
            
            public global::System.Data.DataColumn CFree3Column {
                get {
                    return this.columnCFree3;
                }
            }
            
            public global::System.Data.DataColumn CFree4Column {
                get {
                    return this.columnCFree4;
                }
            }
            
            public global::System.Data.DataColumn CFree5Column {
                get {
                    return this.columnCFree5;
                }
            }
            
            public global::System.Data.DataColumn CFree6Column {
                get {
                    return this.columnCFree6;
                }
            }
            
            public global::System.Data.DataColumn CFree7Column {
                get {
                    return this.columnCFree7;
                }
            }
            
            public global::System.Data.DataColumn CFree8Column {
                get {
                    return this.columnCFree8;
                }
            }
            
            public global::System.Data.DataColumn CFree9Column {
                get {
                    return this.columnCFree9;
                }
            }
            
            public global::System.Data.DataColumn CFree10Column {
                get {
                    return this.columnCFree10;
                }
            }
            
            /// <summary>
            /// Reading through the column object needs the row to belong to this table: passing a
            /// CreditDetail column to a CreditHeader row throws ArgumentException, even when the
            /// column names match.
            /// </summary>
            public global::System.Data.DataColumn CDefine22Column {
                get {
                    return this.columnCDefine22;
                }
            }
            
            public global::System.Data.DataColumn CDefine23Column {
                get {
                    return this.columnCDefine23;
                }
            }
            
            public global::System.Data.DataColumn CDefine26Column {
                get {
                    return this.columnCDefine26;
                }
            }
            
            public global::System.Data.DataColumn CDefine25Column {
                get {
                    return this.columnCDefine25;
                }
            }
            
            public global::System.Data.DataColumn CDefine24Column {
                get {
                    return this.columnCDefine24;
                }
            }
            
            public global::System.Data.DataColumn CDefine27Column {
                get {
                    return this.columnCDefine27;
                }
            }
            
            public global::System.Data.DataColumn CDefine28Column {
                get {
                    return this.columnCDefine28;
                }
            }
            
            public global::System.Data.DataColumn CDefine29Column {
                get {
                    return this.columnCDefine29;
                }
            }
            
            public global::System.Data.DataColumn CDefine30Column {
                get {
                    return this.columnCDefine30;
                }
            }
            
            public global::System.Data.DataColumn CDefine31Column {
                get {
                    return this.columnCDefine31;
                }
            }
            
            public global::System.Data.DataColumn CDefine32Column {
                get {
                    return this.columnCDefine32;
                }
            }
            
            public global::System.Data.DataColumn CDefine33Column {
                get {
                    return this.columnCDefine33;
                }
            }
            
            public global::System.Data.DataColumn CDefine34Column {
                get {
                    return this.columnCDefine34;
                }
            }
            
            public global::System.Data.DataColumn CDefine35Column {
                get {
                    return this.columnCDefine35;
                }
            }
            
            public global::System.Data.DataColumn CDefine36Column {
                get {
                    return this.columnCDefine36;
                }
            }
            
            public global::System.Data.DataColumn CDefine37Column {
                get {
                    return this.columnCDefine37;
                }
            }
            
            /// <summary>
            /// The getter does no conversion and no check; any type or null-ness rules belong to
            /// the DataColumn itself, so callers read AllowDBNull or DataType from the returned
            /// object when they need them.
            /// </summary>
            public global::System.Data.DataColumn fquantityColumn {
                get {
                    return this.columnfquantity;
                }
            }
            
            public global::System.Data.DataColumn cpucomunitcodeColumn {
                get {
                    return this.columncpucomunitcode;
                }
            }
            
            public global::System.Data.DataColumn fchangrateColumn {
                get {
                    return this.columnfchangrate;
                }
            }
            
            public global::System.Data.DataColumn fnumColumn {
                get {
                    return this.columnfnum;
                }
            }
            
            public global::System.Data.DataColumn foverflowrangeColumn {
                get {
                    return this.columnfoverflowrange;
                }
            }
            
            public global::System.Data.DataColumn cpackinfoColumn {
                get {
                    return this.columncpackinfo;
                }
            }
            
            public global::System.Data.DataColumn ftaxpriceColumn {
                get {
                    return this.columnftaxprice;
                }
            }
            
            public global::System.Data.DataColumn ftaxmoneyColumn {
                get {
                    return this.columnftaxmoney;
                }
            }
            
            public global::System.Data.DataColumn fnattaxpriceColumn {
                get {
                    return this.columnfnattaxprice;
                }
            }
            
            public global::System.Data.DataColumn fnattaxmoneyColumn {
                get {
                    return this.columnfnattaxmoney;
                }
            }
            
            public global::System.Data.DataColumn citem_classColumn {
                get {
                    return this.columncitem_class;
                }
            }
            
            public global::System.Data.DataColumn citem_cnameColumn {
                get {
                    return this.columncitem_cname;
                }
            }
            
            public global::System.Data.DataColumn citemcodeColumn {
                get {
                    return this.columncitemcode;
                }
            }
            
            public global::System.Data.DataColumn citemnameColumn {
                get {
                    return this.columncitemname;
                }
            }
            
            public global::System.Data.DataColumn cmemoColumn {
                get {
                    return this.columncmemo;
                }
            }
            
            public global::System.Data.DataColumn dshippingdateColumn {
                get {
                    return this.columndshippingdate;
                }
            }
            
            /// <summary>
            /// objectid_source, autoid_source and ufts_source are plain getters like the others.
            /// The three columns are bound independently, so one can be null while the others
            /// resolve.
            /// </summary>
            public global::System.Data.DataColumn objectid_sourceColumn {
                get {
                    return this.columnobjectid_source;
                }
            }
            
            public global::System.Data.DataColumn autoid_sourceColumn {
                get {
                    return this.columnautoid_source;
                }
            }
            
            public global::System.Data.DataColumn ufts_sourceColumn {
                get {
                    return this.columnufts_source;
                }
            }
            
            public global::System.Data.DataColumn iidColumn {
                get {
                    return this.columniid;
                }
            }
            
            public global::System.Data.DataColumn cinvnameColumn {
                get {
                    return this.columncinvname;
                }
            }
            
            public global::System.Data.DataColumn cinvaddcodeColumn {
                get {
                    return this.columncinvaddcode;
                }
            }
            
            public global::System.Data.DataColumn cInvStdColumn {
                get {
                    return this.columncInvStd;
                }
            }
            
            public global::System.Data.DataColumn cenglishnameColumn {
                get {
                    return this.columncenglishname;
                }
            }
            
            public global::System.Data.DataColumn cinvdefine1Column {
                get {
                    return this.columncinvdefine1;
                }
            }
            
            public global::System.Data.DataColumn cinvdefine2Column {
                get {
                    return this.columncinvdefine2;
                }
            }
            
            public global::System.Data.DataColumn cinvdefine3Column {
                get {
                    return this.columncinvdefine3;
                }
            }
            
            public global::System.Data.DataColumn cinvdefine4Column {
                get {
                    return this.columncinvdefine4;
                }
            }
            
            public global::System.Data.DataColumn cinvdefine5Column {
                get {
                    return this.columncinvdefine5;
                }
            }
            
            public global::System.Data.DataColumn cinvdefine6Column {
                get {
                    return this.columncinvdefine6;
                }
            }
            
            public global::System.Data.DataColumn cinvdefine7Column {
                get {
                    return this.columncinvdefine7;
                }
            }
            
            public global::System.Data.DataColumn cinvdefine8Column {
                get {
                    return this.columncinvdefine8;
                }
            }
            
            public global::System.Data.DataColumn cinvdefine9Column {
                get {
                    return this.columncinvdefine9;
                }
            }
            
            public global::System.Data.DataColumn cinvdefine10Column {
                get {
                    return this.columncinvdefine10;
                }
            }
            
            public global::System.Data.DataColumn cinvdefine11Column {
                get {
                    return this.columncinvdefine11;
                }
            }
            
            public global::System.Data.DataColumn cinvdefine12Column {
                get {
                    return this.columncinvdefine12;
                }
            }
            
            public global::System.Data.DataColumn cinvdefine13Column {
                get {
                    return this.columncinvdefine13;
                }
            }
            
            public global::System.Data.DataColumn cinvdefine14Column {
                get {
                    return this.columncinvdefine14;
                }
            }
            
            public global::System.Data.DataColumn cinvdefine15Column {
                get {
                    return this.columncinvdefine15;
                }
            }
            
            public global::System.Data.DataColumn cinvdefine16Column {
                get {
                    return this.columncinvdefine16;
                }
            }
            
            public global::System.Data.DataColumn igrouptypeColumn {
                get {
                    return this.columnigrouptype;
                }
            }
            
            public global::System.Data.DataColumn binvtypeColumn {
                get {
                    return this.columnbinvtype;
                }
            }
            
            public global::System.Data.DataColumn cComunitCodeColumn {
                get {
                    return this.columncComunitCode;
                }
            }
            
            public global::System.Data.DataColumn cComUnitNameColumn {
                get {
                    return this.columncComUnitName;
                }
            }
            
            public global::System.Data.DataColumn cEnSingularColumn {
                get {
                    return this.columncEnSingular;
                }
            }
            
            public global::System.Data.DataColumn cEnPluralColumn {
                get {
                    return this.columncEnPlural;
                }
            }
            
            public global::System.Data.DataColumn cpuComUnitNameColumn {
                get {
                    return this.columncpuComUnitName;
                }
            }
            
            public global::System.Data.DataColumn cpuEnSingularColumn {
                get {
                    return this.columncpuEnSingular;
                }
            }
            
            public global::System.Data.DataColumn cpuEnPluralColumn {
                get {
                    return this.columncpuEnPlural;
                }
            }
            
            /// <summary>
            /// Reads Rows.Count on each call, so it always matches the current rows. Rows marked
            /// Deleted stay in Rows until AcceptChanges and are still counted. Example: with 5 rows
            /// of which 1 is deleted, Count is 5, and it becomes 4 once AcceptChanges removes that
            /// row.
            /// </summary>
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            /// <summary>
            /// Returns the row at that position in Rows, cast to CreditDetailRow. An index below 0
            /// or at least Count makes Rows throw IndexOutOfRangeException, and the cast throws
            /// InvalidCastException if that row is not a CreditDetailRow. Example: with 3 rows,
            /// this[2] is the last row and this[3] throws.
            /// </summary>
            public CreditDetailRow this[int index] {
                get {
                    return ((CreditDetailRow)(this.Rows[index]));
                }
            }
            
            /// <summary>
            /// Appends an existing row object. Rows.Add throws ArgumentNullException for null and
            /// ArgumentException when the row already belongs to this or another table. While
            /// constraints are enforced, a duplicate key throws ConstraintException and the row is
            /// not added.
            /// </summary>
            public void AddCreditDetailRow(CreditDetailRow row) {
                this.Rows.Add(row);
            }
            
            /// <summary>
            /// Enumerates Rows in their current order through the non-generic IEnumerator, so each
            /// element comes out as object. A foreach that declares CreditDetailRow as its variable
            /// casts each element. The method is virtual, so a derived table can supply another
            /// enumerator.
            /// </summary>
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            /// <summary>
            /// base.Clone copies the columns and constraints, but no rows, into a new instance that
            /// it builds through CreateInstance below, and it rebuilds that instance's columns
            /// itself. InitVars then rebinds the copy's column fields by name; without it, the
            /// copy's xxxColumn properties would not refer to the copy's own columns.
            /// </summary>
            public override global::System.Data.DataTable Clone() {
                CreditDetailDataTable cln = ((CreditDetailDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            /// <summary>
            /// The base class calls this when it needs a fresh table of the same kind, as in Clone
            /// and Copy. Returning the typed class here makes those results CreditDetailDataTable
            /// objects rather than plain DataTables, which the cast in Clone depends on.
            /// </summary>
            protected override global::System.Data.DataTable CreateInstance() {
                return new CreditDetailDataTable();
            }
            
            /// <summary>
            /// Rebinds every column field by name from base.Columns. Clone calls it, and so does
            /// the owning set's InitVars. Each line is independent: an absent name sets only that
            /// field to null and the remaining fields still bind, so nothing here reports a missing
            /// column.
            /// </summary>
            internal void InitVars() {
                // DataColumnCollection's string indexer prefers an exact-case match, falls back to
                // a case-insensitive one, and returns null when neither exists. It throws only
                // when the case-insensitive match is ambiguous.
                this.columnid = base.Columns["id"];
                this.columnguids = base.Columns["guids"];
                this.columnautoid = base.Columns["autoid"];
                this.columncordercode = base.Columns["cordercode"];
                this.columnirowno = base.Columns["irowno"];
                this.columncinvcode = base.Columns["cinvcode"];
                this.columnCFree1 = base.Columns["CFree1"];
                this.columnCFree2 = base.Columns["CFree2"];
                this.columnCFree3 = base.Columns["CFree3"];
                this.columnCFree4 = base.Columns["CFree4"];
                this.columnCFree5 = base.Columns["CFree5"];
                this.columnCFree6 = base.Columns["CFree6"];
                this.columnCFree7 = base.Columns["CFree7"];
                this.columnCFree8 = base.Columns["CFree8"];
                this.columnCFree9 = base.Columns["CFree9"];
                this.columnCFree10 = base.Columns["CFree10"];
                // These follow the field order 22, 23, 26, 25, 24. Any order gives the same
                // result, because each line looks up its own name.
                this.columnCDefine22 = base.Columns["CDefine22"];
                this.columnCDefine23 = base.Columns["CDefine23"];
                this.columnCDefine26 = base.Columns["CDefine26"];
                this.columnCDefine25 = base.Columns["CDefine25"];
                this.columnCDefine24 = base.Columns["CDefine24"];
                this.columnCDefine27 = base.Columns["CDefine27"];
                this.columnCDefine28 = base.Columns["CDefine28"];
                this.columnCDefine29 = base.Columns["CDefine29"];
                this.columnCDefine30 = base.Columns["CDefine30"];
                this.columnCDefine31 = base.Columns["CDefine31"];
                this.columnCDefine32 = base.Columns["CDefine32"];
                this.columnCDefine33 = base.Columns["CDefine33"];
                this.columnCDefine34 = base.Columns["CDefine34"];
                this.columnCDefine35 = base.Columns["CDefine35"];
                this.columnCDefine36 = base.Columns["CDefine36"];
                this.columnCDefine37 = base.Columns["CDefine37"];
                this.columnfquantity = base.Columns["fquantity"];
                this.columncpucomunitcode = base.Columns["cpucomunitcode"];
                this.columnfchangrate = base.Columns["fchangrate"];
                this.columnfnum = base.Columns["fnum"];
                this.columnfoverflowrange = base.Columns["foverflowrange"];
                this.columncpackinfo = base.Columns["cpackinfo"];
                this.columnftaxprice = base.Columns["ftaxprice"];
                this.columnftaxmoney = base.Columns["ftaxmoney"];
                this.columnfnattaxprice = base.Columns["fnattaxprice"];
                this.columnfnattaxmoney = base.Columns["fnattaxmoney"];
                this.columncitem_class = base.Columns["citem_class"];
                this.columncitem_cname = base.Columns["citem_cname"];
                this.columncitemcode = base.Columns["citemcode"];
                this.columncitemname = base.Columns["citemname"];
                this.columncmemo = base.Columns["cmemo"];
                this.columndshippingdate = base.Columns["dshippingdate"];
                this.columnobjectid_source = base.Columns["objectid_source"];
                this.columnautoid_source = base.Columns["autoid_source"];
                this.columnufts_source = base.Columns["ufts_source"];
                // id and iid are different names and bind to different columns; the lookup matches
                // whole names, not prefixes or suffixes.
                this.columniid = base.Columns["iid"];
                this.columncinvname = base.Columns["cinvname"];
                this.columncinvaddcode = base.Columns["cinvaddcode"];
                this.columncInvStd = base.Columns["cInvStd"];
                this.columncenglishname = base.Columns["cenglishname"];
                this.columncinvdefine1 = base.Columns["cinvdefine1"];
                this.columncinvdefine2 = base.Columns["cinvdefine2"];
                this.columncinvdefine3 = base.Columns["cinvdefine3"];
                this.columncinvdefine4 = base.Columns["cinvdefine4"];
                this.columncinvdefine5 = base.Columns["cinvdefine5"];
                this.columncinvdefine6 = base.Columns["cinvdefine6"];
                this.columncinvdefine7 = base.Columns["cinvdefine7"];
                this.columncinvdefine8 = base.Columns["cinvdefine8"];
                this.columncinvdefine9 = base.Columns["cinvdefine9"];
                this.columncinvdefine10 = base.Columns["cinvdefine10"];
                this.columncinvdefine11 = base.Columns["cinvdefine11"];
                this.columncinvdefine12 = base.Columns["cinvdefine12"];
                this.columncinvdefine13 = base.Columns["cinvdefine13"];
                this.columncinvdefine14 = base.Columns["cinvdefine14"];
                this.columncinvdefine15 = base.Columns["cinvdefine15"];
                this.columncinvdefine16 = base.Columns["cinvdefine16"];
                this.columnigrouptype = base.Columns["igrouptype"];
                this.columnbinvtype = base.Columns["binvtype"];
                this.columncComunitCode = base.Columns["cComunitCode"];
                this.columncComUnitName = base.Columns["cComUnitName"];
                this.columncEnSingular = base.Columns["cEnSingular"];
                this.columncEnPlural = base.Columns["cEnPlural"];
                this.columncpuComUnitName = base.Columns["cpuComUnitName"];
                this.columncpuEnSingular = base.Columns["cpuEnSingular"];
                // Last binding. By this point every column field above has been set, either to a
                // column or to null.
                this.columncpuEnPlural = base.Columns["cpuEnPlural"];
            }
            
        }
        
        public partial class CreditDetailRow {
            
        }
        
        public partial class CreditHeaderDataTable {
            
            /// <summary>
            /// Column handles of the header table, one per column name (columnguid stands for
            /// "guid"). Each property below returns its field unchanged. Like any reference field,
            /// each starts as null until it is assigned.
            /// </summary>
            private global::System.Data.DataColumn columnguid;
            
            /// <summary>
            /// A separate field from CreditDetailDataTable's columnid. The two tables hold
            /// different DataColumn objects named "id", and each object works only with the rows of
            /// its own table.
            /// </summary>
            private global::System.Data.DataColumn columnid;
            
            private global::System.Data.DataColumn columncgeneralordercode;
            
            private global::System.Data.DataColumn columnccreditoutercode;
            
            private global::System.Data.DataColumn columnccreditcode;
            
            private global::System.Data.DataColumn columndcreditdate;
            
            private global::System.Data.DataColumn columnccreditbank;
            
            private global::System.Data.DataColumn columnccreditbankaccount;
            
            private global::System.Data.DataColumn columnccreditbankaddr;
            
            /// <summary>
            /// The four numbered address fields are independent columns; nothing in this class
            /// joins, orders or validates them.
            /// </summary>
            private global::System.Data.DataColumn columnccreditbankenaddr1;
            
            private global::System.Data.DataColumn columnccreditbankenaddr2;
            
            private global::System.Data.DataColumn columnccreditbankenaddr3;
            
            private global::System.Data.DataColumn columnccreditbankenaddr4;
            
            private global::System.Data.DataColumn columnccreditbackensure;
            
            private global::System.Data.DataColumn columnccreditman;
            
            private global::System.Data.DataColumn columnccreditmanaddr;
            
            private global::System.Data.DataColumn columnccreditmanebaddr1;
            
            private global::System.Data.DataColumn columnccreditmanebaddr2;
            
            private global::System.Data.DataColumn columnccreditmanebaddr3;
            
            private global::System.Data.DataColumn columnccreditmanebaddr4;
            
            private global::System.Data.DataColumn columncbeneficiary;
            
            private global::System.Data.DataColumn columncbeneficiaryaddr;
            
            private global::System.Data.DataColumn columncbeneficiaryenaddr1;
            
            private global::System.Data.DataColumn columncbeneficiaryenaddr2;
            
            private global::System.Data.DataColumn columncbeneficiaryenaddr3;
            
            private global::System.Data.DataColumn columncbeneficiaryenaddr4;
            
            private global::System.Data.DataColumn columncinformbank;
            
            private global::System.Data.DataColumn columncbname;
            
            private global::System.Data.DataColumn columncbcode;
            
            private global::System.Data.DataColumn columncbaccount;
            
            private global::System.Data.DataColumn columncpaybank;
            
            private global::System.Data.DataColumn columncpaybankaccount;
            
            private global::System.Data.DataColumn columncpayperson;
            
            private global::System.Data.DataColumn columndcreditvaliddate;
            
            private global::System.Data.DataColumn columnccreditvaliddesc;
            
            private global::System.Data.DataColumn columnccreditvalidsite;
            
            private global::System.Data.DataColumn columndsubmitdate;
            
            private global::System.Data.DataColumn columnfcreditmoney;
            
            private global::System.Data.DataColumn columncenglishcreditmoney;
            
            private global::System.Data.DataColumn columnipaystyle;
            
            private global::System.Data.DataColumn columnipayday;
            
            private global::System.Data.DataColumn columnicancelid;
            
            private global::System.Data.DataColumn columniconvertid;
            
            private global::System.Data.DataColumn columncsccode;
            
            private global::System.Data.DataColumn columncsportcode;
            
            private global::System.Data.DataColumn columncaportcode;
            
            private global::System.Data.DataColumn columnctportcode;
            
            private global::System.Data.DataColumn columnibatchshippingid;
            
            private global::System.Data.DataColumn columnitransportid;
            
            private global::System.Data.DataColumn columndlastedshippingdate;
            
            private global::System.Data.DataColumn columncvouchitem;
            
            private global::System.Data.DataColumn columncotheritem;
            
            private global::System.Data.DataColumn columncincotermcode;
            
            private global::System.Data.DataColumn columncvencode;
            
            private global::System.Data.DataColumn columnctmcode;
            
            private global::System.Data.DataColumn columniimbustype;
            
            private global::System.Data.DataColumn columncptcode;
            
            private global::System.Data.DataColumn columncexch_name;
            
            private global::System.Data.DataColumn columnfexchrate;
            
            private global::System.Data.DataColumn columnfensuremoney;
            
            private global::System.Data.DataColumn columncdepcode;
            
            private global::System.Data.DataColumn columncpersoncode;
            
            private global::System.Data.DataColumn columncsvencode;
            
            /// <summary>
            /// cdefine1 to cdefine16 here belong to the header table, while CDefine22 to CDefine37
            /// belong to the detail table. Column names only have to be unique within one table, so
            /// the two sets of names do not clash.
            /// </summary>
            private global::System.Data.DataColumn columncdefine1;
            
            private global::System.Data.DataColumn columncdefine2;
            
            private global::System.Data.DataColumn columncdefine3;
            
            private global::System.Data.DataColumn columncdefine4;
            
            private global::System.Data.DataColumn columncdefine5;
            
            private global::System.Data.DataColumn columncdefine6;
            
            private global::System.Data.DataColumn columncdefine7;
            
            private global::System.Data.DataColumn columncdefine8;
            
            private global::System.Data.DataColumn columncdefine9;
            
            private global::System.Data.DataColumn columncdefine10;
            
            private global::System.Data.DataColumn columncdefine11;
            
            private global::System.Data.DataColumn columncdefine12;
            
            private global::System.Data.DataColumn columncdefine13;
            
            private global::System.Data.DataColumn columncdefine14;
            
            private global::System.Data.DataColumn columncdefine15;
            
            private global::System.Data.DataColumn columncdefine16;
            
            private global::System.Data.DataColumn columncmemos;
            
            private global::System.Data.DataColumn columncinvgeneraldesc;
            
            private global::System.Data.DataColumn columnfsummoney;
            
            private global::System.Data.DataColumn columncchinesesummoney;
            
            private global::System.Data.DataColumn columncenglishsummoney;
            
            private global::System.Data.DataColumn columnfnatsummoney;
            
            private global::System.Data.DataColumn columnfexsettleupmoney;
            
            private global::System.Data.DataColumn columndexsettleupdate;
            
            private global::System.Data.DataColumn columnddate;
            
            private global::System.Data.DataColumn columncmaker;
            
            private global::System.Data.DataColumn columnccloser;
            
            private global::System.Data.DataColumn columncverifier;
            
            private global::System.Data.DataColumn columndverifierdate;
            
            private global::System.Data.DataColumn columniverifystate;
            
            private global::System.Data.DataColumn columniflowstate;
            
            private global::System.Data.DataColumn columnireturncount;
            
            private global::System.Data.DataColumn columncalter;
            
            private global::System.Data.DataColumn columndalterdate;
            
            private global::System.Data.DataColumn columnufts;
            
            private global::System.Data.DataColumn columnivtid;
            
            private global::System.Data.DataColumn columncvouchtype;
            
            private global::System.Data.DataColumn columnidec;
            
            private global::System.Data.DataColumn columnbcal;
            
            private global::System.Data.DataColumn columniswfcontrolled;
            
            private global::System.Data.DataColumn columndclosedate;
            
            private global::System.Data.DataColumn columncpaystyle;
            
            private global::System.Data.DataColumn columncpayday;
            
            private global::System.Data.DataColumn columnccancel;
            
            private global::System.Data.DataColumn columncconvert;
            
            private global::System.Data.DataColumn columncscname;
            
            private global::System.Data.DataColumn columncSCEnName;
            
            private global::System.Data.DataColumn columnisportid;
            
            private global::System.Data.DataColumn columncsportname;
            
            private global::System.Data.DataColumn columncsportenglish;
            
            private global::System.Data.DataColumn columniaportid;
            
            private global::System.Data.DataColumn columncaportname;
            
            private global::System.Data.DataColumn columncaportenglish;
            
            private global::System.Data.DataColumn columnitportid;
            
            private global::System.Data.DataColumn columnctportname;
            
            private global::System.Data.DataColumn columnctportenglish;
            
            private global::System.Data.DataColumn columncbatchshipping;
            
            private global::System.Data.DataColumn columnctransport;
            
            private global::System.Data.DataColumn columniincotermid;
            
            private global::System.Data.DataColumn columncVenName;
            
            private global::System.Data.DataColumn columncVenAbbName;
            
            private global::System.Data.DataColumn columncVenEnName;
            
            /// <summary>
            /// Sixteen separate fields, one per column, with no array behind them; each is reached
            /// only through its own property.
            /// </summary>
            private global::System.Data.DataColumn columncVenDefine1;
            
            private global::System.Data.DataColumn columncVenDefine2;
            
            private global::System.Data.DataColumn columncVenDefine3;
            
            private global::System.Data.DataColumn columncVenDefine4;
            
            private global::System.Data.DataColumn columncVenDefine5;
            
            private global::System.Data.DataColumn columncVenDefine6;
            
            private global::System.Data.DataColumn columncVenDefine7;
            
            private global::System.Data.DataColumn columncVenDefine8;
            
            private global::System.Data.DataColumn columncVenDefine9;
            
            private global::System.Data.DataColumn columncVenDefine10;
            
            private global::System.Data.DataColumn columncVenDefine11;
            
            private global::System.Data.DataColumn columncVenDefine12;
            
            private global::System.Data.DataColumn columncVenDefine13;
            
            private global::System.Data.DataColumn columncVenDefine14;
            
            private global::System.Data.DataColumn columncVenDefine15;
            
            private global::System.Data.DataColumn columncVenDefine16;
            
            private global::System.Data.DataColumn columnctmname;
            
            private global::System.Data.DataColumn columnitmid;
            
            private global::System.Data.DataColumn columncimbustype;
            
            private global::System.Data.DataColumn columncptname;
            
            private global::System.Data.DataColumn columncexch_code;
            
            private global::System.Data.DataColumn columncdepname;
            
            private global::System.Data.DataColumn columncpersonname;
            
            private global::System.Data.DataColumn columncsvenname;
            
            private global::System.Data.DataColumn columncverifystate;
            
            private global::System.Data.DataColumn columnbVerifOrNot;
            
            private global::System.Data.DataColumn columnbCloseOrNot;
            
            private global::System.Data.DataColumn columndmodifydate;
            
            private global::System.Data.DataColumn columndprepaydate;
            
            private global::System.Data.DataColumn columncmodifier;
            
            private global::System.Data.DataColumn columndverifysystime;
            
            private global::System.Data.DataColumn columndcreatesystime;
            
            private global::System.Data.DataColumn columndmodifysystime;
            
            /// <summary>
            /// Delegate-typed fields holding CreditHeaderRowChangeEventHandler values. Because they
            /// are private fields rather than events, they offer no add or remove accessors to
            /// other classes, and each starts as null.
            /// </summary>
            private CreditHeaderRowChangeEventHandler creditHeaderRowChanged;
            
            private CreditHeaderRowChangeEventHandler creditHeaderRowChanging;
            
            private CreditHeaderRowChangeEventHandler creditHeaderRowDeleted;
            
            private CreditHeaderRowChangeEventHandler creditHeaderRowDeleting;
            
            /// <summary>
            /// Sets the name "CreditHeader" before InitClass and before Credit.InitClass adds the
            /// table, so the set registers it under the key that Credit.InitVars looks up.
            /// BeginInit and EndInit bracket the table's own setup so that deferred initialization
            /// finishes at EndInit.
            /// </summary>
            public CreditHeaderDataTable() {
                this.TableName = "CreditHeader";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            /// <summary>
            /// Returns the cached column object without any lookup. Code that indexes header rows
            /// by it avoids a name search on each access; it gets null if nothing has assigned the
            /// field.
            /// </summary>
            public global::System.Data.DataColumn guidColumn {
                get {
                    return this.columnguid;
                }
            }
            
            /// <summary>
            /// Not interchangeable with CreditDetailDataTable.idColumn: using one table's id column
            /// with the other table's rows throws ArgumentException, because a row only accepts
            /// columns of its own table.
            /// </summary>
            public global::System.Data.DataColumn idColumn {
                get {
                    return this.columnid;
                }
            }
            
            public global::System.Data.DataColumn cgeneralordercodeColumn {
                get {
                    return this.columncgeneralordercode;
                }
            }
            
            public global::System.Data.DataColumn ccreditoutercodeColumn {
                get {
                    return this.columnccreditoutercode;
                }
            }
            
            public global::System.Data.DataColumn ccreditcodeColumn {
                get {
                    return this.columnccreditcode;
                }
            }
            
            public global::System.Data.DataColumn dcreditdateColumn {
                get {
                    return this.columndcreditdate;
                }
            }
            
            public global::System.Data.DataColumn ccreditbankColumn {
                get {
                    return this.columnccreditbank;
                }
            }
            
            public global::System.Data.DataColumn ccreditbankaccountColumn {
                get {
                    return this.columnccreditbankaccount;
                }
            }
            
            public global::System.Data.DataColumn ccreditbankaddrColumn {
                get {
                    return this.columnccreditbankaddr;
                }
            }
            
            public global::System.Data.DataColumn ccreditbankenaddr1Column {
                get {
                    return this.columnccreditbankenaddr1;
                }
            }
            
            public global::System.Data.DataColumn ccreditbankenaddr2Column {
                get {
                    return this.columnccreditbankenaddr2;
                }
            }
            
            public global::System.Data.DataColumn ccreditbankenaddr3Column {
                get {
                    return this.columnccreditbankenaddr3;
                }
            }
            
            public global::System.Data.DataColumn ccreditbankenaddr4Column {
                get {
                    return this.columnccreditbankenaddr4;
                }
            }
            
            public global::System.Data.DataColumn ccreditbackensureColumn {
                get {
                    return this.columnccreditbackensure;
                }
            }
            
            public global::System.Data.DataColumn ccreditmanColumn {
                get {
                    return this.columnccreditman;
                }
            }
            
            public global::System.Data.DataColumn ccreditmanaddrColumn {
                get {
                    return this.columnccreditmanaddr;
                }
            }
            
            public global::System.Data.DataColumn ccreditmanebaddr1Column {
                get {
                    return this.columnccreditmanebaddr1;
                }
            }
            
            public global::System.Data.DataColumn ccreditmanebaddr2Column {
                get {
                    return this.columnccreditmanebaddr2;
                }
            }
            
            public global::System.Data.DataColumn ccreditmanebaddr3Column {
                get {
                    return this.columnccreditmanebaddr3;
                }
            }
            
            public global::System.Data.DataColumn ccreditmanebaddr4Column {
                get {
                    return this.columnccreditmanebaddr4;
                }
            }
            
            public global::System.Data.DataColumn cbeneficiaryColumn {
                get {
                    return this.columncbeneficiary;
                }
            }
            
            public global::System.Data.DataColumn cbeneficiaryaddrColumn {
                get {
                    return this.columncbeneficiaryaddr;
                }
            }
            
            public global::System.Data.DataColumn cbeneficiaryenaddr1Column {
                get {
                    return this.columncbeneficiaryenaddr1;
                }
            }
            
            public global::System.Data.DataColumn cbeneficiaryenaddr2Column {
                get {
                    return this.columncbeneficiaryenaddr2;
                }
            }
            
            public global::System.Data.DataColumn cbeneficiaryenaddr3Column {
                get {
                    return this.columncbeneficiaryenaddr3;
                }
            }
            
            public global::System.Data.DataColumn cbeneficiaryenaddr4Column {
                get {
                    return this.columncbeneficiaryenaddr4;
                }
            }
            
            public global::System.Data.DataColumn cinformbankColumn {
                get {
                    return this.columncinformbank;
                }
            }
            
            public global::System.Data.DataColumn cbnameColumn {
                get {
                    return this.columncbname;
                }
            }
            
            public global::System.Data.DataColumn cbcodeColumn {
                get {
                    return this.columncbcode;
                }
            }
            
            public global::System.Data.DataColumn cbaccountColumn {
                get {
                    return this.columncbaccount;
                }
            }
            
            public global::System.Data.DataColumn cpaybankColumn {
                get {
                    return this.columncpaybank;
                }
            }
            
            public global::System.Data.DataColumn cpaybankaccountColumn {
                get {
                    return this.columncpaybankaccount;
                }
            }
            
            public global::System.Data.DataColumn cpaypersonColumn {
                get {
                    return this.columncpayperson;
                }
            }
            
            public global::System.Data.DataColumn dcreditvaliddateColumn {
                get {
                    return this.columndcreditvaliddate;
                }
            }
            
            public global::System.Data.DataColumn ccreditvaliddescColumn {
                get {
                    return this.columnccreditvaliddesc;
                }
            }
            
            public global::System.Data.DataColumn ccreditvalidsiteColumn {
                get {
                    return this.columnccreditvalidsite;
                }
            }
            
            public global::System.Data.DataColumn dsubmitdateColumn {
                get {
                    return this.columndsubmitdate;
                }
            }
            
            /// <summary>
            /// Like every getter here, this hands back the column object and nothing more. A row's
            /// value is read through it, for example row[table.fcreditmoneyColumn], which yields
            /// DBNull.Value when the cell is empty.
            /// </summary>
            public global::System.Data.DataColumn fcreditmoneyColumn {
                get {
                    return this.columnfcreditmoney;
                }
            }
            
            public global::System.Data.DataColumn cenglishcreditmoneyColumn {
                get {
                    return this.columncenglishcreditmoney;
                }
            }
            
            public global::System.Data.DataColumn ipaystyleColumn {
                get {
                    return this.columnipaystyle;
                }
            }
            
            public global::System.Data.DataColumn ipaydayColumn {
                get {
                    return this.columnipayday;
                }
            }
            
            public global::System.Data.DataColumn icancelidColumn {
                get {
                    return this.columnicancelid;
                }
            }
            
            public global::System.Data.DataColumn iconvertidColumn {
                get {
                    return this.columniconvertid;
                }
            }
            
            public global::System.Data.DataColumn csccodeColumn {
                get {
                    return this.columncsccode;
                }
            }
            
            public global::System.Data.DataColumn csportcodeColumn {
                get {
                    return this.columncsportcode;
                }
            }
            
            public global::System.Data.DataColumn caportcodeColumn {
                get {
                    return this.columncaportcode;
                }
            }
            
            public global::System.Data.DataColumn ctportcodeColumn {
                get {
                    return this.columnctportcode;
                }
            }
            
            public global::System.Data.DataColumn ibatchshippingidColumn {
                get {
                    return this.columnibatchshippingid;
                }
            }
            
            public global::System.Data.DataColumn itransportidColumn {
                get {
                    return this.columnitransportid;
                }
            }
            
            public global::System.Data.DataColumn dlastedshippingdateColumn {
                get {
                    return this.columndlastedshippingdate;
                }
            }
            
            public global::System.Data.DataColumn cvouchitemColumn {
                get {
                    return this.columncvouchitem;
                }
            }
            
            public global::System.Data.DataColumn cotheritemColumn {
                get {
                    return this.columncotheritem;
                }
            }
            
            public global::System.Data.DataColumn cincotermcodeColumn {
                get {
                    return this.columncincotermcode;
                }
            }
            
            public global::System.Data.DataColumn cvencodeColumn {
                get {
                    return this.columncvencode;
                }
            }
            
            public global::System.Data.DataColumn ctmcodeColumn {
                get {
                    return this.columnctmcode;
                }
            }
            
            public global::System.Data.DataColumn iimbustypeColumn {
                get {
                    return this.columniimbustype;
                }
            }
            
            public global::System.Data.DataColumn cptcodeColumn {
                get {
                    return this.columncptcode;
                }
            }
            
            public global::System.Data.DataColumn cexch_nameColumn {
                get {
                    return this.columncexch_name;
                }
            }
            
            /// <summary>
            /// Returning the column object lets callers read its DataType, AllowDBNull or
            /// ColumnName at run time instead of hard-coding the name "fexchrate".
            /// </summary>
            public global::System.Data.DataColumn fexchrateColumn {
                get {
                    return this.columnfexchrate;
                }
            }
            
            public global::System.Data.DataColumn fensuremoneyColumn {
                get {
                    return this.columnfensuremoney;
                }
            }
            
            public global::System.Data.DataColumn cdepcodeColumn {
                get {
                    return this.columncdepcode;
                }
            }
            
            public global::System.Data.DataColumn cpersoncodeColumn {
                get {
                    return this.columncpersoncode;
                }
            }
            
            public global::System.Data.DataColumn csvencodeColumn {
                get {
                    return this.columncsvencode;
                }
            }
            
            public global::System.Data.DataColumn cdefine1Column {
                get {
                    return this.columncdefine1;
                }
            }
            
            public global::System.Data.DataColumn cdefine2Column {
                get {
                    return this.columncdefine2;
                }
            }
            
            public global::System.Data.DataColumn cdefine3Column {
                get {
                    return this.columncdefine3;
                }
            }
            
            public global::System.Data.DataColumn cdefine4Column {
                get {
                    return this.columncdefine4;
                }
            }
            
            public global::System.Data.DataColumn cdefine5Column {
                get {
                    return this.columncdefine5;
                }
            }
            
            public global::System.Data.DataColumn cdefine6Column {
                get {
                    return this.columncdefine6;
                }
            }
            
            public global::System.Data.DataColumn cdefine7Column {
                get {
                    return this.columncdefine7;
                }
            }
            
            public global::System.Data.DataColumn cdefine8Column {
                get {
                    return this.columncdefine8;
                }
            }
            
            public global::System.Data.DataColumn cdefine9Column {
                get {
                    return this.columncdefine9;
                }
            }
            
            public global::System.Data.DataColumn cdefine10Column {
                get {
                    return this.columncdefine10;
                }
            }
            
            public global::System.Data.DataColumn cdefine11Column {
                get {
                    return this.columncdefine11;
                }
            }
            
            public global::System.Data.DataColumn cdefine12Column {
                get {
                    return this.columncdefine12;
                }
            }
            
            public global::System.Data.DataColumn cdefine13Column {
                get {
                    return this.columncdefine13;
                }
            }
            
            public global::System.Data.DataColumn cdefine14Column {
                get {
                    return this.columncdefine14;
                }
            }
            
            public global::System.Data.DataColumn cdefine15Column {
                get {
                    return this.columncdefine15;
                }
            }
            
            public global::System.Data.DataColumn cdefine16Column {
                get {
                    return this.columncdefine16;
                }
            }
            
            public global::System.Data.DataColumn cmemosColumn {
                get {
                    return this.columncmemos;
                }
            }
            
            public global::System.Data.DataColumn cinvgeneraldescColumn {
                get {
                    return this.columncinvgeneraldesc;
                }
            }
            
            public global::System.Data.DataColumn fsummoneyColumn {
                get {
                    return this.columnfsummoney;
                }
            }
            
            public global::System.Data.DataColumn cchinesesummoneyColumn {
                get {
                    return this.columncchinesesummoney;
                }
            }
            
            public global::System.Data.DataColumn cenglishsummoneyColumn {
                get {
                    return this.columncenglishsummoney;
                }
            }
            
            public global::System.Data.DataColumn fnatsummoneyColumn {
                get {
                    return this.columnfnatsummoney;
                }
            }
            
            public global::System.Data.DataColumn fexsettleupmoneyColumn {
                get {
                    return this.columnfexsettleupmoney;
                }
            }
            
            public global::System.Data.DataColumn dexsettleupdateColumn {
                get {
                    return this.columndexsettleupdate;
                }
            }
            
            /// <summary>
            /// Sorting or filtering by this column through a DataView or Select uses the column's
            /// name together with the set's zh-CN locale for any string comparison involved.
            /// </summary>
            public global::System.Data.DataColumn ddateColumn {
                get {
                    return this.columnddate;
                }
            }
            
            public global::System.Data.DataColumn cmakerColumn {
                get {
                    return this.columncmaker;
                }
            }
            
            public global::System.Data.DataColumn ccloserColumn {
                get {
                    return this.columnccloser;
                }
            }
            
            public global::System.Data.DataColumn cverifierColumn {
                get {
                    return this.columncverifier;
                }
            }
            
            public global::System.Data.DataColumn dverifierdateColumn {
                get {
                    return this.columndverifierdate;
                }
            }
            
            public global::System.Data.DataColumn iverifystateColumn {
                get {
                    return this.columniverifystate;
                }
            }
            
            public global::System.Data.DataColumn iflowstateColumn {
                get {
                    return this.columniflowstate;
                }
            }
            
            public global::System.Data.DataColumn ireturncountColumn {
                get {
                    return this.columnireturncount;
                }
            }
            
            public global::System.Data.DataColumn calterColumn {
                get {
                    return this.columncalter;
                }
            }
            
            public global::System.Data.DataColumn dalterdateColumn {
                get {
                    return this.columndalterdate;
                }
            }
            
            public global::System.Data.DataColumn uftsColumn {
                get {
                    return this.columnufts;
                }
            }
            
            public global::System.Data.DataColumn ivtidColumn {
                get {
                    return this.columnivtid;
                }
            }
            
            public global::System.Data.DataColumn cvouchtypeColumn {
                get {
                    return this.columncvouchtype;
                }
            }
            
            public global::System.Data.DataColumn idecColumn {
                get {
                    return this.columnidec;
                }
            }
            
            public global::System.Data.DataColumn bcalColumn {
                get {
                    return this.columnbcal;
                }
            }
            
            public global::System.Data.DataColumn iswfcontrolledColumn {
                get {
                    return this.columniswfcontrolled;
                }
            }
            
            public global::System.Data.DataColumn dclosedateColumn {
                get {
                    return this.columndclosedate;
                }
            }
            
            public global::System.Data.DataColumn cpaystyleColumn {
                get {
                    return this.columncpaystyle;
                }
            }
            
            public global::System.Data.DataColumn cpaydayColumn {
                get {
                    return this.columncpayday;
                }
            }
            
            public global::System.Data.DataColumn ccancelColumn {
                get {
                    return this.columnccancel;
                }
            }
            
            public global::System.Data.DataColumn cconvertColumn {
                get {
                    return this.columncconvert;
                }
            }
            
            public global::System.Data.DataColumn cscnameColumn {
                get {
                    return this.columncscname;
                }
            }
            
            public global::System.Data.DataColumn cSCEnNameColumn {
                get {
                    return this.columncSCEnName;
                }
            }
            
            public global::System.Data.DataColumn isportidColumn {
                get {
                    return this.columnisportid;
                }
            }
            
            public global::System.Data.DataColumn csportnameColumn {
                get {
                    return this.columncsportname;
                }
            }
            
            public global::System.Data.DataColumn csportenglishColumn {
                get {
                    return this.columncsportenglish;
                }
            }
            
            public global::System.Data.DataColumn iaportidColumn {
                get {
                    return this.columniaportid;
                }
            }
            
            public global::System.Data.DataColumn caportnameColumn {
                get {
                    return this.columncaportname;
                }
            }
            
            public global::System.Data.DataColumn caportenglishColumn {
                get {
                    return this.columncaportenglish;
                }
            }
            
            public global::System.Data.DataColumn itportidColumn {
                get {
                    return this.columnitportid;
                }
            }
            
            public global::System.Data.DataColumn ctportnameColumn {
                get {
                    return this.columnctportname;
                }
            }
            
            public global::System.Data.DataColumn ctportenglishColumn {
                get {
                    return this.columnctportenglish;
                }
            }
            
            public global::System.Data.DataColumn cbatchshippingColumn {
                get {
                    return this.columncbatchshipping;
                }
            }
            
            public global::System.Data.DataColumn ctransportColumn {
                get {
                    return this.columnctransport;
                }
            }
            
            public global::System.Data.DataColumn iincotermidColumn {
                get {
                    return this.columniincotermid;
                }
            }
            
            /// <summary>
            /// cVenName, cVenAbbName and cVenEnName are three separate columns, each with its own
            /// field and getter.
            /// </summary>
            public global::System.Data.DataColumn cVenNameColumn {
                get {
                    return this.columncVenName;
                }
            }
            
            public global::System.Data.DataColumn cVenAbbNameColumn {
                get {
                    return this.columncVenAbbName;
                }
            }
            
            public global::System.Data.DataColumn cVenEnNameColumn {
                get {
                    return this.columncVenEnName;
                }
            }
            
            public global::System.Data.DataColumn cVenDefine1Column {
                get {
                    return this.columncVenDefine1;
                }
            }
            
            public global::System.Data.DataColumn cVenDefine2Column {
                get {
                    return this.columncVenDefine2;
                }
            }
            
            public global::System.Data.DataColumn cVenDefine3Column {
                get {
                    return this.columncVenDefine3;
                }
            }
            
            public global::System.Data.DataColumn cVenDefine4Column {
                get {
                    return this.columncVenDefine4;
                }
            }
            
            public global::System.Data.DataColumn cVenDefine5Column {
                get {
                    return this.columncVenDefine5;
                }
            }
            
            public global::System.Data.DataColumn cVenDefine6Column {
                get {
                    return this.columncVenDefine6;
                }
            }
            
            public global::System.Data.DataColumn cVenDefine7Column {
                get {
                    return this.columncVenDefine7;
                }
            }
            
            public global::System.Data.DataColumn cVenDefine8Column {
                get {
                    return this.columncVenDefine8;
                }
            }
            
            public global::System.Data.DataColumn cVenDefine9Column {
                get {
                    return this.columncVenDefine9;
                }
            }
            
            public global::System.Data.DataColumn cVenDefine10Column {
                get {
                    return this.columncVenDefine10;
                }
            }
            
            public global::System.Data.DataColumn cVenDefine11Column {
                get {
                    return this.columncVenDefine11;
                }
            }
            
            public global::System.Data.DataColumn cVenDefine12Column {
                get {
                    return this.columncVenDefine12;
                }
            }
            
            public global::System.Data.DataColumn cVenDefine13Column {
                get {
                    return this.columncVenDefine13;
                }
            }
            
            public global::System.Data.DataColumn cVenDefine14Column {
                get {
                    return this.columncVenDefine14;
                }
            }
            
            public global::System.Data.DataColumn cVenDefine15Column {
                get {
                    return this.columncVenDefine15;
                }
            }
            
            public global::System.Data.DataColumn cVenDefine16Column {
                get {
                    return this.columncVenDefine16;
                }
            }
            
            public global::System.Data.DataColumn ctmnameColumn {
                get {
                    return this.columnctmname;
                }
            }
            
            /// <summary>
            /// Returns the cached handle; if the table's columns were rebuilt and this field was
            /// not reassigned, it would still point at the old column object.
            /// </summary>
            public global::System.Data.DataColumn itmidColumn {
                get {
                    return this.columnitmid;
                }
            }
            
            public global::System.Data.DataColumn cimbustypeColumn {
                get {
                    return this.columncimbustype;
                }
            }
            
            public global::System.Data.DataColumn cptnameColumn {
                get {
                    return this.columncptname;
                }
            }
            
            public global::System.Data.DataColumn cexch_codeColumn {
                get {
                    return this.columncexch_code;
                }
            }
            
            public global::System.Data.DataColumn cdepnameColumn {
                get {
                    return this.columncdepname;
                }
            }
            
            public global::System.Data.DataColumn cpersonnameColumn {
                get {
                    return this.columncpersonname;
                }
            }
            
            public global::System.Data.DataColumn csvennameColumn {
                get {
                    return this.columncsvenname;
                }
            }
            
            public global::System.Data.DataColumn cverifystateColumn {
                get {
                    return this.columncverifystate;
                }
            }
            
            public global::System.Data.DataColumn bVerifOrNotColumn {
                get {
                    return this.columnbVerifOrNot;
                }
            }
            
            public global::System.Data.DataColumn bCloseOrNotColumn {
                get {
                    return this.columnbCloseOrNot;
                }
            }
            
            public global::System.Data.DataColumn dmodifydateColumn {
                get {
                    return this.columndmodifydate;
                }
            }
            
            /// <summary>
            /// Reads Rows.Count on each call. Rows marked Deleted but not yet accepted are still
            /// counted: with 4 rows of which 2 are deleted, Count is 4 until AcceptChanges.
            /// </summary>
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
        }
        
        public partial class CreditHeaderRow {
            
            /// <summary>
            /// Stores DBNull in this row's cptname cell through the column handle from the row's
            /// tableCreditHeader reference. It throws NoNullAllowedException if the column
            /// disallows DBNull, and DeletedRowInaccessibleException on a deleted row. Otherwise it
            /// raises the column change events like any other assignment.
            /// </summary>
            public void SetcptnameNull() {
                this[this.tableCreditHeader.cptnameColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// True when the row's default version of cexch_code holds DBNull. DataRow.IsNull reads
            /// the current value, or the proposed one while the row is inside BeginEdit, so a value
            /// set during an edit is seen before EndEdit.
            /// </summary>
            public bool Iscexch_codeNull() {
                return this.IsNull(this.tableCreditHeader.cexch_codeColumn);
            }
            
            /// <summary>
            /// After a successful call, Iscexch_codeNull returns true for this row; the two methods
            /// use the same column handle.
            /// </summary>
            public void Setcexch_codeNull() {
                this[this.tableCreditHeader.cexch_codeColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// The check compares against DBNull only: an empty string stored in cdepname is not
            /// null, so the method returns false for it.
            /// </summary>
            public bool IscdepnameNull() {
                return this.IsNull(this.tableCreditHeader.cdepnameColumn);
            }
            
            /// <summary>
            /// Replacing a non-null value on an Unchanged row makes its RowState Modified. The
            /// earlier value stays readable through DataRowVersion.Original until AcceptChanges or
            /// RejectChanges.
            /// </summary>
            public void SetcdepnameNull() {
                this[this.tableCreditHeader.cdepnameColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// The check passes a column object rather than a name, so no name lookup happens. If
            /// that column handle is null, DataRow.IsNull throws ArgumentNullException instead of
            /// returning false.
            /// </summary>
            public bool IscpersonnameNull() {
                return this.IsNull(this.tableCreditHeader.cpersonnameColumn);
            }
            
            /// <summary>
            /// A row accepts only columns of its own table. If the handle came from another table,
            /// the assignment throws ArgumentException and the cell is left unchanged.
            /// </summary>
            public void SetcpersonnameNull() {
                this[this.tableCreditHeader.cpersonnameColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// A row in the Deleted state has no current version, so this throws
            /// DeletedRowInaccessibleException for it. A loop over Rows that may meet deleted rows
            /// checks RowState before calling it.
            /// </summary>
            public bool IscsvennameNull() {
                return this.IsNull(this.tableCreditHeader.csvennameColumn);
            }
            
            public void SetcsvennameNull() {
                this[this.tableCreditHeader.csvennameColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Works on a detached row as well. Such a row is read through its proposed version, so
            /// a value assigned before the row is added to the table is what this method tests.
            /// </summary>
            public bool IscverifystateNull() {
                return this.IsNull(this.tableCreditHeader.cverifystateColumn);
            }
            
            /// <summary>
            /// The assignment goes through the row's indexer, so any ColumnChanging handler on the
            /// table can see, and reject by throwing, the DBNull value before it is stored.
            /// </summary>
            public void SetcverifystateNull() {
                this[this.tableCreditHeader.cverifystateColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Casting a cell that holds DBNull to a value type such as bool or DateTime throws
            /// InvalidCastException, so callers test with this method before such a cast.
            /// </summary>
            public bool IsbVerifOrNotNull() {
                return this.IsNull(this.tableCreditHeader.bVerifOrNotColumn);
            }
            
            /// <summary>
            /// Sets DBNull rather than false or any other default, so afterwards IsbVerifOrNotNull
            /// returns true and readers can tell "no value" apart from a stored value.
            /// </summary>
            public void SetbVerifOrNotNull() {
                this[this.tableCreditHeader.bVerifOrNotColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Each Is...Null check reads one cell of one row; nothing is cached, so repeated calls
            /// always see the latest value.
            /// </summary>
            public bool IsbCloseOrNotNull() {
                return this.IsNull(this.tableCreditHeader.bCloseOrNotColumn);
            }
            
            /// <summary>
            /// Inside BeginEdit the DBNull goes into the proposed version; CancelEdit discards it
            /// and EndEdit makes it current.
            /// </summary>
            public void SetbCloseOrNotNull() {
                this[this.tableCreditHeader.bCloseOrNotColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Same pattern as the checks above: true only for DBNull in the row's default version
            /// of dmodifydate.
            /// </summary>
            public bool IsdmodifydateNull() {
                return this.IsNull(this.tableCreditHeader.dmodifydateColumn);
            }
            
            /// <summary>
            /// When constraints are enforced and this column is part of a unique constraint,
            /// storing DBNull in a second row counts as a duplicate of an existing DBNull and
            /// throws ConstraintException.
            /// </summary>
            public void SetdmodifydateNull() {
                this[this.tableCreditHeader.dmodifydateColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Reaches the column through the row's tableCreditHeader reference in the same way as
            /// the other checks, so it depends on that reference being set for the row.
            /// </summary>
            public bool IsdprepaydateNull() {
                return this.IsNull(this.tableCreditHeader.dprepaydateColumn);
            }
            
            public void SetdprepaydateNull() {
                this[this.tableCreditHeader.dprepaydateColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Returns false for a row whose cmodifier holds any non-DBNull value, including
            /// whitespace.
            /// </summary>
            public bool IscmodifierNull() {
                return this.IsNull(this.tableCreditHeader.cmodifierColumn);
            }
            
            public void SetcmodifierNull() {
                this[this.tableCreditHeader.cmodifierColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Follows the same default-version rule as the other checks: proposed while editing,
            /// current otherwise.
            /// </summary>
            public bool IsdverifysystimeNull() {
                return this.IsNull(this.tableCreditHeader.dverifysystimeColumn);
            }
            
            public void SetdverifysystimeNull() {
                this[this.tableCreditHeader.dverifysystimeColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// A deleted row throws DeletedRowInaccessibleException here too; a detached row is
            /// read through its proposed version.
            /// </summary>
            public bool IsdcreatesystimeNull() {
                return this.IsNull(this.tableCreditHeader.dcreatesystimeColumn);
            }
            
            public void SetdcreatesystimeNull() {
                this[this.tableCreditHeader.dcreatesystimeColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Last of the null checks. Paired with SetdmodifysystimeNull below, it lets callers
            /// clear the cell and confirm that it is empty.
            /// </summary>
            public bool IsdmodifysystimeNull() {
                return this.IsNull(this.tableCreditHeader.dmodifysystimeColumn);
            }
            
            /// <summary>
            /// Stores DBNull under the same rules as the other setters: NoNullAllowedException when
            /// the column disallows nulls, DeletedRowInaccessibleException on a deleted row, and
            /// change events on success.
            /// </summary>
            public void SetdmodifysystimeNull() {
                this[this.tableCreditHeader.dmodifysystimeColumn] = global::System.Convert.DBNull;
            }
            
        }
        
        /// <summary>
        /// Event data that carries the header row involved and the DataRowAction, such as Add,
        /// Change, Delete or Commit, describing what happened to it. It only stores what it is
        /// given and performs no checks.
        /// </summary>
        public class CreditHeaderRowChangeEvent : global::System.EventArgs {
            
            /// <summary>
            /// Set once by the constructor and never reassigned in this class, so the Row property
            /// keeps returning the object the event was created with.
            /// </summary>
            private CreditHeaderRow eventRow;
            
            /// <summary>
            /// Set once by the constructor; Action reports it unchanged.
            /// </summary>
            private global::System.Data.DataRowAction eventAction;
            
            /// <summary>
            /// Stores both arguments exactly as passed, without validation: a null row is kept as
            /// null, and any DataRowAction value is accepted.
            /// </summary>
            public CreditHeaderRowChangeEvent(CreditHeaderRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            /// <summary>
            /// Returns the same row object that was passed in, not a copy. Changes made through it
            /// therefore change the row inside its table.
            /// </summary>
            public CreditHeaderRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            /// <summary>
            /// Returns the action given to the constructor, which handlers use to tell an add apart
            /// from a change, a delete or a commit.
            /// </summary>
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }
        
    }
}

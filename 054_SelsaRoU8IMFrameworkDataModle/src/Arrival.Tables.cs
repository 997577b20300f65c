// The parts of the typed DataSet Arrival that its shipped pieces lack (the DataSet body, table
// constructors, column fields and properties, events and the accessors a table has no piece for),
// written in the plain form of the generated code from the columns its InitClass adds.
namespace SelsaRo.U8.IM.Framework.DataModle {
    
    
    public partial class Arrival {
        
        /// <summary>
        /// Caches the ArrivalDetail table so the ArrivalDetail property needs no name lookup on
        /// each read. InitClass sets it when the DataSet is built, and InitVars sets it again from
        /// Tables after a Clone. It is null when Tables held no table named ArrivalDetail at the
        /// time InitVars last ran.
        /// </summary>
        private ArrivalDetailDataTable tableArrivalDetail;
        
        /// <summary>
        /// Plays the same role for the ArrivalHeader table. InitClass sets it to the table it
        /// creates and adds, and InitVars resets it to whatever Tables holds under the name
        /// ArrivalHeader.
        /// </summary>
        private ArrivalHeaderDataTable tableArrivalHeader;
        
        /// <summary>
        /// Builds an Arrival whose ArrivalDetail and ArrivalHeader properties are ready to use as
        /// soon as the constructor returns, so rows can be added with no further setup call.
        /// </summary>
        public Arrival() {
            // BeginInit puts the DataSet into its initializing state, in which work the framework
            // would otherwise do as each piece is added is put off until EndInit.
            this.BeginInit();
            // InitClass has to run between the two calls. It sets the DataSet's name, XML prefix,
            // locale and constraint checking, and then creates both tables and adds them to
            // Tables.
            this.InitClass();
            // EndInit leaves the initializing state and completes the setup put off since
            // BeginInit. The table fields were already set directly by InitClass, so no InitVars
            // call is needed here, unlike in Clone.
            this.EndInit();
        }
        
        /// <summary>
        /// Browsable(false) keeps the property out of designer property windows; it has no effect
        /// on reading the property at run time.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        public ArrivalDetailDataTable ArrivalDetail {
            get {
                // Returns the cached field rather than looking in Tables. If a table named
                // ArrivalDetail is later removed from or replaced in Tables, this still returns
                // the old instance until InitVars runs again.
                return this.tableArrivalDetail;
            }
        }
        
        [global::System.ComponentModel.Browsable(false)]
        public ArrivalHeaderDataTable ArrivalHeader {
            // Like ArrivalDetail, this returns the instance cached by InitClass or by the last
            // InitVars. It is null if that InitVars ran on a Tables collection holding no
            // ArrivalHeader table.
            get {
                return this.tableArrivalHeader;
            }
        }
        
        /// <summary>
        /// Copies the structure of this Arrival (its tables, columns and constraints) but none of
        /// the rows. The result is returned as a DataSet, but it is an Arrival underneath.
        /// </summary>
        public override global::System.Data.DataSet Clone() {
            // The cast holds because the base Clone creates the new instance from this object's
            // own runtime type, and then fills it with the copied schema.
            Arrival cln = ((Arrival)(base.Clone()));
            // Re-reads the clone's table fields from the clone's own Tables. Without this,
            // ArrivalDetail and ArrivalHeader on the clone could hand back tables outside its
            // Tables, and rows added through them would not show up in the clone.
            cln.InitVars();
            return cln;
        }
        
        /// <summary>
        /// Re-binds the cached table fields by looking each table up by name in Tables, and then
        /// lets each table found re-bind its own state. Clone calls it on the copy; it needs to run
        /// again whenever Tables has been rebuilt outside InitClass.
        /// </summary>
        internal void InitVars() {
            // The lookup uses the name given in the table's constructor. When no table has that
            // name, the Tables indexer yields null and the cast of null succeeds. A table with
            // that name but of another type would make the cast throw InvalidCastException.
            this.tableArrivalDetail = ((ArrivalDetailDataTable)(base.Tables["ArrivalDetail"]));
            // The null check skips the table's own InitVars when no ArrivalDetail table exists.
            // The field is then left null instead of the call failing.
            if ((this.tableArrivalDetail != null)) {
                this.tableArrivalDetail.InitVars();
            }
            // Uses the same pattern for ArrivalHeader. The two lookups are independent, so one
            // field can be set while the other is null.
            this.tableArrivalHeader = ((ArrivalHeaderDataTable)(base.Tables["ArrivalHeader"]));
            if ((this.tableArrivalHeader != null)) {
                // For the header table this calls ArrivalHeaderDataTable.InitVars, which re-reads
                // each of its column fields by column name from the table's own Columns.
                this.tableArrivalHeader.InitVars();
            }
        }
        
        /// <summary>
        /// Sets the options that apply to the whole DataSet and creates the two tables. The
        /// constructor calls it once, between BeginInit and EndInit; Clone does not call it again.
        /// </summary>
        private void InitClass() {
            // DataSetName is the root element name used when this DataSet is written to or read
            // from XML.
            this.DataSetName = "Arrival";
            // An empty Prefix means the DataSet's elements carry no namespace prefix when written
            // as XML.
            this.Prefix = "";
            // Fixes the culture used for comparing, sorting and filtering strings in these tables
            // to zh-CN, whatever the current thread culture is. Tables that do not set their own
            // Locale take this one.
            this.Locale = new global::System.Globalization.CultureInfo("zh-CN");
            // With EnforceConstraints on, unique and foreign-key constraints in the tables are
            // checked as rows are added or changed. A change that violates one throws a
            // ConstraintException instead of being stored.
            this.EnforceConstraints = true;
            // The table's constructor names it ArrivalDetail before it is added here, which is
            // what lets InitVars find it again by that name after a Clone.
            this.tableArrivalDetail = new ArrivalDetailDataTable();
            // ArrivalDetail is added first, so it becomes Tables[0] and ArrivalHeader becomes
            // Tables[1]. Any code that reads Tables by index relies on this order.
            base.Tables.Add(this.tableArrivalDetail);
            this.tableArrivalHeader = new ArrivalHeaderDataTable();
            // Adding a second table with a name already in Tables throws DuplicateNameException,
            // so InitClass must run only once per instance, as the constructor arranges.
            base.Tables.Add(this.tableArrivalHeader);
        }
        
        public partial class ArrivalDetailDataTable {
            
            /// <summary>
            /// These are the detail table's column fields, one per column. They are read by the
            /// matching Column properties below and, through those properties, by the
            /// ArrivalDetailRow null accessors. A field that was never set gives null to everything
            /// that reads it.
            /// </summary>
            private global::System.Data.DataColumn columnid;
            
            private global::System.Data.DataColumn columnguids;
            
            private global::System.Data.DataColumn columnautoid;
            
            /// <summary>
            /// Like every field here, cwhcode and cwhname hold a DataColumn reference, not a value.
            /// The values for each row live in the DataRow objects and are reached through these
            /// columns.
            /// </summary>
            private global::System.Data.DataColumn columncwhcode;
            
            private global::System.Data.DataColumn columncwhname;
            
            private global::System.Data.DataColumn columncinvcode;
            
            private global::System.Data.DataColumn columncinvname;
            
            private global::System.Data.DataColumn columncenglishname;
            
            private global::System.Data.DataColumn columniid;
            
            private global::System.Data.DataColumn columncinvaddcode;
            
            private global::System.Data.DataColumn columncinvstd;
            
            private global::System.Data.DataColumn columnccomunitcode;
            
            private global::System.Data.DataColumn columnccomunitname;
            
            private global::System.Data.DataColumn columnigrouptype;
            
            private global::System.Data.DataColumn columncpucomunitcode;
            
            private global::System.Data.DataColumn columncpucomunitname;
            
            /// <summary>
            /// The f-prefixed fields from fchangrate onward are plain column references like the
            /// rest. Nothing in this class computes or checks their values, which are read and
            /// written only through rows.
            /// </summary>
            private global::System.Data.DataColumn columnfchangrate;
            
            private global::System.Data.DataColumn columnfquantity;
            
            private global::System.Data.DataColumn columnfnum;
            
            private global::System.Data.DataColumn columnfprice;
            
            private global::System.Data.DataColumn columnfmoney;
            
            private global::System.Data.DataColumn columnfnatprice;
            
            private global::System.Data.DataColumn columnfnatmoney;
            
            private global::System.Data.DataColumn columndpdate;
            
            private global::System.Data.DataColumn columnimassdate;
            
            private global::System.Data.DataColumn columncmassunit;
            
            private global::System.Data.DataColumn columndvdate;
            
            private global::System.Data.DataColumn columncbatch;
            
            private global::System.Data.DataColumn columnbgsp;
            
            private global::System.Data.DataColumn columnbinspect;
            
            private global::System.Data.DataColumn columnfvalidquantity;
            
            private global::System.Data.DataColumn columnfvalidnum;
            
            private global::System.Data.DataColumn columnfinvalidquantity;
            
            private global::System.Data.DataColumn columnfinvalidnum;
            
            private global::System.Data.DataColumn columnfrefusequantity;
            
            private global::System.Data.DataColumn columnfrefusenum;
            
            private global::System.Data.DataColumn columnfrealquantity;
            
            private global::System.Data.DataColumn columnfrealnum;
            
            private global::System.Data.DataColumn columnfsumrefusequantity;
            
            private global::System.Data.DataColumn columnfsumrefusenum;
            
            private global::System.Data.DataColumn columnfinspectquantity;
            
            private global::System.Data.DataColumn columnfinspectnum;
            
            private global::System.Data.DataColumn columnfvalidinquan;
            
            private global::System.Data.DataColumn columnfvalidinnum;
            
            private global::System.Data.DataColumn columnfinvalidinquan;
            
            private global::System.Data.DataColumn columnfinvalidinnum;
            
            private global::System.Data.DataColumn columnfunarrqty;
            
            private global::System.Data.DataColumn columnfunarrnum;
            
            private global::System.Data.DataColumn columnbexigency;
            
            /// <summary>
            /// cdefine22 to cdefine37 are sixteen consecutive fields, each backing the
            /// cdefineNColumn property with the same number.
            /// </summary>
            private global::System.Data.DataColumn columncdefine22;
            
            private global::System.Data.DataColumn columncdefine23;
            
            private global::System.Data.DataColumn columncdefine24;
            
            private global::System.Data.DataColumn columncdefine25;
            
            private global::System.Data.DataColumn columncdefine26;
            
            private global::System.Data.DataColumn columncdefine27;
            
            private global::System.Data.DataColumn columncdefine28;
            
            private global::System.Data.DataColumn columncdefine29;
            
            private global::System.Data.DataColumn columncdefine30;
            
            private global::System.Data.DataColumn columncdefine31;
            
            private global::System.Data.DataColumn columncdefine32;
            
            private global::System.Data.DataColumn columncdefine33;
            
            private global::System.Data.DataColumn columncdefine34;
            
            private global::System.Data.DataColumn columncdefine35;
            
            private global::System.Data.DataColumn columncdefine36;
            
            private global::System.Data.DataColumn columncdefine37;
            
            private global::System.Data.DataColumn columncitem_name;
            
            private global::System.Data.DataColumn columncitem_class;
            
            private global::System.Data.DataColumn columncitemname;
            
            private global::System.Data.DataColumn columncitemcode;
            
            private global::System.Data.DataColumn columncordercode;
            
            private global::System.Data.DataColumn columniorderid;
            
            private global::System.Data.DataColumn columniorderautoid;
            
            private global::System.Data.DataColumn columniorderrowno;
            
            private global::System.Data.DataColumn columnsotype;
            
            private global::System.Data.DataColumn columncsocode;
            
            private global::System.Data.DataColumn columnisorowno;
            
            private global::System.Data.DataColumn columnsodid;
            
            /// <summary>
            /// cinvdefine1 to cinvdefine16 follow the same one-field, one-property pattern as the
            /// cdefine fields above, in number order.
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
            
            /// <summary>
            /// cfree1 to cfree10 back the cfreeNColumn properties. The ArrivalDetailRow accessors
            /// below reach the cfree columns through those properties, so a null field here gives
            /// those accessors a null column.
            /// </summary>
            private global::System.Data.DataColumn columncfree1;
            
            private global::System.Data.DataColumn columncfree2;
            
            private global::System.Data.DataColumn columncfree3;
            
            private global::System.Data.DataColumn columncfree4;
            
            private global::System.Data.DataColumn columncfree5;
            
            private global::System.Data.DataColumn columncfree6;
            
            private global::System.Data.DataColumn columncfree7;
            
            private global::System.Data.DataColumn columncfree8;
            
            private global::System.Data.DataColumn columncfree9;
            
            private global::System.Data.DataColumn columncfree10;
            
            /// <summary>
            /// The four _source fields, like each field after them, back one Column property and
            /// the Is...Null and Set...Null accessors of that name on ArrivalDetailRow.
            /// </summary>
            private global::System.Data.DataColumn columnobjectid_source;
            
            private global::System.Data.DataColumn columnautoid_source;
            
            private global::System.Data.DataColumn columnufts_source;
            
            private global::System.Data.DataColumn columnirowno_source;
            
            private global::System.Data.DataColumn columnclinecloser;
            
            private global::System.Data.DataColumn columndlineclosedate;
            
            private global::System.Data.DataColumn columnicorid;
            
            /// <summary>
            /// The four fdegrade fields are the last column fields of the table, and their columns
            /// are the last ones covered by the row accessors below.
            /// </summary>
            private global::System.Data.DataColumn columnfdegradequantity;
            
            private global::System.Data.DataColumn columnfdegradenum;
            
            private global::System.Data.DataColumn columnfdegradeinquantity;
            
            private global::System.Data.DataColumn columnfdegradeinnum;
            
            /// <summary>
            /// Each handler of these four events has the ArrivalDetailRowChangeEventHandler
            /// signature. It receives a sender and an ArrivalDetailRowChangeEvent carrying a typed
            /// row and the DataRowAction.
            /// </summary>
            public event ArrivalDetailRowChangeEventHandler ArrivalDetailRowChanging;
            
            public event ArrivalDetailRowChangeEventHandler ArrivalDetailRowChanged;
            
            public event ArrivalDetailRowChangeEventHandler ArrivalDetailRowDeleting;
            
            public event ArrivalDetailRowChangeEventHandler ArrivalDetailRowDeleted;
            
            /// <summary>
            /// Builds an empty ArrivalDetail table. The name is set before BeginInit, so it is
            /// already in place when InitClass runs, when the DataSet adds the table, and when
            /// InitVars looks it up by that name.
            /// </summary>
            public ArrivalDetailDataTable() {
                this.TableName = "ArrivalDetail";
                // BeginInit and EndInit bracket the table's InitClass the same way the DataSet's
                // constructor brackets its own, so setup the table would otherwise do as each
                // piece is added waits until EndInit.
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            /// <summary>
            /// Each Column property returns its cached DataColumn, so callers can read or write row
            /// values by column object instead of by a name string. The properties do no lookup;
            /// each returns exactly what its field holds, null included.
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
            
            public global::System.Data.DataColumn cwhcodeColumn {
                get {
                    return this.columncwhcode;
                }
            }
            
            public global::System.Data.DataColumn cwhnameColumn {
                get {
                    return this.columncwhname;
                }
            }
            
            public global::System.Data.DataColumn cinvcodeColumn {
                get {
                    return this.columncinvcode;
                }
            }
            
            public global::System.Data.DataColumn cinvnameColumn {
                get {
                    return this.columncinvname;
                }
            }
            
            public global::System.Data.DataColumn cenglishnameColumn {
                get {
                    return this.columncenglishname;
                }
            }
            
            public global::System.Data.DataColumn iidColumn {
                get {
                    return this.columniid;
                }
            }
            
            public global::System.Data.DataColumn cinvaddcodeColumn {
                get {
                    return this.columncinvaddcode;
                }
            }
            
            public global::System.Data.DataColumn cinvstdColumn {
                get {
                    return this.columncinvstd;
                }
            }
            
            public global::System.Data.DataColumn ccomunitcodeColumn {
                get {
                    return this.columnccomunitcode;
                }
            }
            
            public global::System.Data.DataColumn ccomunitnameColumn {
                get {
                    return this.columnccomunitname;
                }
            }
            
            public global::System.Data.DataColumn igrouptypeColumn {
                get {
                    return this.columnigrouptype;
                }
            }
            
            public global::System.Data.DataColumn cpucomunitcodeColumn {
                get {
                    return this.columncpucomunitcode;
                }
            }
            
            public global::System.Data.DataColumn cpucomunitnameColumn {
                get {
                    return this.columncpucomunitname;
                }
            }
            
            /// <summary>
            /// fchangrateColumn and the f-prefixed properties after it return plain DataColumn
            /// references. Any arithmetic between those columns is done by callers through rows,
            /// not by the table.
            /// </summary>
            public global::System.Data.DataColumn fchangrateColumn {
                get {
                    return this.columnfchangrate;
                }
            }
            
            public global::System.Data.DataColumn fquantityColumn {
                get {
                    return this.columnfquantity;
                }
            }
            
            public global::System.Data.DataColumn fnumColumn {
                get {
                    return this.columnfnum;
                }
            }
            
            public global::System.Data.DataColumn fpriceColumn {
                get {
                    return this.columnfprice;
                }
            }
            
            public global::System.Data.DataColumn fmoneyColumn {
                get {
                    return this.columnfmoney;
                }
            }
            
            public global::System.Data.DataColumn fnatpriceColumn {
                get {
                    return this.columnfnatprice;
                }
            }
            
            public global::System.Data.DataColumn fnatmoneyColumn {
                get {
                    return this.columnfnatmoney;
                }
            }
            
            public global::System.Data.DataColumn dpdateColumn {
                get {
                    return this.columndpdate;
                }
            }
            
            public global::System.Data.DataColumn imassdateColumn {
                get {
                    return this.columnimassdate;
                }
            }
            
            public global::System.Data.DataColumn cmassunitColumn {
                get {
                    return this.columncmassunit;
                }
            }
            
            public global::System.Data.DataColumn dvdateColumn {
                get {
                    return this.columndvdate;
                }
            }
            
            public global::System.Data.DataColumn cbatchColumn {
                get {
                    return this.columncbatch;
                }
            }
            
            public global::System.Data.DataColumn bgspColumn {
                get {
                    return this.columnbgsp;
                }
            }
            
            public global::System.Data.DataColumn binspectColumn {
                get {
                    return this.columnbinspect;
                }
            }
            
            public global::System.Data.DataColumn fvalidquantityColumn {
                get {
                    return this.columnfvalidquantity;
                }
            }
            
            public global::System.Data.DataColumn fvalidnumColumn {
                get {
                    return this.columnfvalidnum;
                }
            }
            
            public global::System.Data.DataColumn finvalidquantityColumn {
                get {
                    return this.columnfinvalidquantity;
                }
            }
            
            public global::System.Data.DataColumn finvalidnumColumn {
                get {
                    return this.columnfinvalidnum;
                }
            }
            
            public global::System.Data.DataColumn frefusequantityColumn {
                get {
                    return this.columnfrefusequantity;
                }
            }
            
            public global::System.Data.DataColumn frefusenumColumn {
                get {
                    return this.columnfrefusenum;
                }
            }
            
            public global::System.Data.DataColumn frealquantityColumn {
                get {
                    return this.columnfrealquantity;
                }
            }
            
            public global::System.Data.DataColumn frealnumColumn {
                get {
                    return this.columnfrealnum;
                }
            }
            
            public global::System.Data.DataColumn fsumrefusequantityColumn {
                get {
                    return this.columnfsumrefusequantity;
                }
            }
            
            public global::System.Data.DataColumn fsumrefusenumColumn {
                get {
                    return this.columnfsumrefusenum;
                }
            }
            
            public global::System.Data.DataColumn finspectquantityColumn {
                get {
                    return this.columnfinspectquantity;
                }
            }
            
            public global::System.Data.DataColumn finspectnumColumn {
                get {
                    return this.columnfinspectnum;
                }
            }
            
            public global::System.Data.DataColumn fvalidinquanColumn {
                get {
                    return this.columnfvalidinquan;
                }
            }
            
            public global::System.Data.DataColumn fvalidinnumColumn {
                get {
                    return this.columnfvalidinnum;
                }
            }
            
            public global::System.Data.DataColumn finvalidinquanColumn {
                get {
                    return this.columnfinvalidinquan;
                }
            }
            
            public global::System.Data.DataColumn finvalidinnumColumn {
                get {
                    return this.columnfinvalidinnum;
                }
            }
            
            public global::System.Data.DataColumn funarrqtyColumn {
                get {
                    return this.columnfunarrqty;
                }
            }
            
            public global::System.Data.DataColumn funarrnumColumn {
                get {
                    return this.columnfunarrnum;
                }
            }
            
            public global::System.Data.DataColumn bexigencyColumn {
                get {
                    return this.columnbexigency;
                }
            }
            
            /// <summary>
            /// cdefine22Column to cdefine37Column carry the same numbers as their fields, so the
            /// property for a given number returns the field with that number.
            /// </summary>
            public global::System.Data.DataColumn cdefine22Column {
                get {
                    return this.columncdefine22;
                }
            }
            
            public global::System.Data.DataColumn cdefine23Column {
                get {
                    return this.columncdefine23;
                }
            }
            
            public global::System.Data.DataColumn cdefine24Column {
                get {
                    return this.columncdefine24;
                }
            }
            
            public global::System.Data.DataColumn cdefine25Column {
                get {
                    return this.columncdefine25;
                }
            }
            
            public global::System.Data.DataColumn cdefine26Column {
                get {
                    return this.columncdefine26;
                }
            }
            
            public global::System.Data.DataColumn cdefine27Column {
                get {
                    return this.columncdefine27;
                }
            }
            
            public global::System.Data.DataColumn cdefine28Column {
                get {
                    return this.columncdefine28;
                }
            }
            
            public global::System.Data.DataColumn cdefine29Column {
                get {
                    return this.columncdefine29;
                }
            }
            
            public global::System.Data.DataColumn cdefine30Column {
                get {
                    return this.columncdefine30;
                }
            }
            
            public global::System.Data.DataColumn cdefine31Column {
                get {
                    return this.columncdefine31;
                }
            }
            
            public global::System.Data.DataColumn cdefine32Column {
                get {
                    return this.columncdefine32;
                }
            }
            
            public global::System.Data.DataColumn cdefine33Column {
                get {
                    return this.columncdefine33;
                }
            }
            
            public global::System.Data.DataColumn cdefine34Column {
                get {
                    return this.columncdefine34;
                }
            }
            
            public global::System.Data.DataColumn cdefine35Column {
                get {
                    return this.columncdefine35;
                }
            }
            
            public global::System.Data.DataColumn cdefine36Column {
                get {
                    return this.columncdefine36;
                }
            }
            
            public global::System.Data.DataColumn cdefine37Column {
                get {
                    return this.columncdefine37;
                }
            }
            
            public global::System.Data.DataColumn citem_nameColumn {
                get {
                    return this.columncitem_name;
                }
            }
            
            public global::System.Data.DataColumn citem_classColumn {
                get {
                    return this.columncitem_class;
                }
            }
            
            public global::System.Data.DataColumn citemnameColumn {
                get {
                    return this.columncitemname;
                }
            }
            
            public global::System.Data.DataColumn citemcodeColumn {
                get {
                    return this.columncitemcode;
                }
            }
            
            public global::System.Data.DataColumn cordercodeColumn {
                get {
                    return this.columncordercode;
                }
            }
            
            public global::System.Data.DataColumn iorderidColumn {
                get {
                    return this.columniorderid;
                }
            }
            
            public global::System.Data.DataColumn iorderautoidColumn {
                get {
                    return this.columniorderautoid;
                }
            }
            
            public global::System.Data.DataColumn iorderrownoColumn {
                get {
                    return this.columniorderrowno;
                }
            }
            
            public global::System.Data.DataColumn sotypeColumn {
                get {
                    return this.columnsotype;
                }
            }
            
            public global::System.Data.DataColumn csocodeColumn {
                get {
                    return this.columncsocode;
                }
            }
            
            public global::System.Data.DataColumn isorownoColumn {
                get {
                    return this.columnisorowno;
                }
            }
            
            public global::System.Data.DataColumn sodidColumn {
                get {
                    return this.columnsodid;
                }
            }
            
            /// <summary>
            /// cinvdefine1Column to cinvdefine16Column are sixteen properties in number order, one
            /// per cinvdefine field.
            /// </summary>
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
            
            /// <summary>
            /// The row accessors for cfree3 onward read their column through these properties on
            /// each call, so they always see the column the field holds at that moment.
            /// </summary>
            public global::System.Data.DataColumn cfree1Column {
                get {
                    return this.columncfree1;
                }
            }
            
            public global::System.Data.DataColumn cfree2Column {
                get {
                    return this.columncfree2;
                }
            }
            
            public global::System.Data.DataColumn cfree3Column {
                get {
                    return this.columncfree3;
                }
            }
            
            public global::System.Data.DataColumn cfree4Column {
                get {
                    return this.columncfree4;
                }
            }
            
            public global::System.Data.DataColumn cfree5Column {
                get {
                    return this.columncfree5;
                }
            }
            
            public global::System.Data.DataColumn cfree6Column {
                get {
                    return this.columncfree6;
                }
            }
            
            public global::System.Data.DataColumn cfree7Column {
                get {
                    return this.columncfree7;
                }
            }
            
            public global::System.Data.DataColumn cfree8Column {
                get {
                    return this.columncfree8;
                }
            }
            
            public global::System.Data.DataColumn cfree9Column {
                get {
                    return this.columncfree9;
                }
            }
            
            public global::System.Data.DataColumn cfree10Column {
                get {
                    return this.columncfree10;
                }
            }
            
            /// <summary>
            /// objectid_sourceColumn and the three other _source properties are used by the
            /// Is...Null and Set...Null pairs of the same name on ArrivalDetailRow.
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
            
            public global::System.Data.DataColumn irowno_sourceColumn {
                get {
                    return this.columnirowno_source;
                }
            }
            
            public global::System.Data.DataColumn clinecloserColumn {
                get {
                    return this.columnclinecloser;
                }
            }
            
            public global::System.Data.DataColumn dlineclosedateColumn {
                get {
                    return this.columndlineclosedate;
                }
            }
            
            public global::System.Data.DataColumn icoridColumn {
                get {
                    return this.columnicorid;
                }
            }
            
            /// <summary>
            /// The fdegrade properties are the last Column properties of the detail table, and each
            /// one is also used by a row accessor pair below.
            /// </summary>
            public global::System.Data.DataColumn fdegradequantityColumn {
                get {
                    return this.columnfdegradequantity;
                }
            }
            
            public global::System.Data.DataColumn fdegradenumColumn {
                get {
                    return this.columnfdegradenum;
                }
            }
            
            public global::System.Data.DataColumn fdegradeinquantityColumn {
                get {
                    return this.columnfdegradeinquantity;
                }
            }
            
            public global::System.Data.DataColumn fdegradeinnumColumn {
                get {
                    return this.columnfdegradeinnum;
                }
            }
            
            /// <summary>
            /// Gives the number of entries in Rows. This includes rows marked Deleted that
            /// AcceptChanges has not yet removed, so it can differ from the number a DataView or
            /// Select returns.
            /// </summary>
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            /// <summary>
            /// Gives typed access by position. The index must lie in 0..Count-1, or the row
            /// collection throws. A row in the Deleted state is returned as well, and reading its
            /// current values then throws DeletedRowInaccessibleException.
            /// </summary>
            public ArrivalDetailRow this[int index] {
                get {
                    // The cast succeeds only for rows that are ArrivalDetailRow objects; any other
                    // row type stored in the table would throw InvalidCastException here.
                    return ((ArrivalDetailRow)(this.Rows[index]));
                }
            }
            
            /// <summary>
            /// Adds a row created for this table that is not yet in any table. Rows.Add throws for
            /// a row that belongs to another table or has already been added. When the table sits
            /// in an Arrival with EnforceConstraints on, a constraint violation also throws.
            /// </summary>
            public void AddArrivalDetailRow(ArrivalDetailRow row) {
                this.Rows.Add(row);
            }
            
            /// <summary>
            /// Lets foreach run directly over the table's rows, in Rows order, Deleted rows
            /// included. Items come back typed as object and need a cast to ArrivalDetailRow. The
            /// method is virtual so a derived table can change what is enumerated.
            /// </summary>
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            /// <summary>
            /// Copies the table's structure without its rows. DataTable.Clone builds the copy
            /// through CreateInstance, which is why the result can be cast to
            /// ArrivalDetailDataTable.
            /// </summary>
            public override global::System.Data.DataTable Clone() {
                ArrivalDetailDataTable cln = ((ArrivalDetailDataTable)(base.Clone()));
                // InitVars runs on the copy, not on this table, so only the copy's cached state is
                // refreshed against the copy's own columns.
                cln.InitVars();
                return cln;
            }
            
            /// <summary>
            /// DataTable calls CreateInstance when it needs a fresh table of the same kind, as
            /// Clone does. Returning the typed table keeps copies typed, and its constructor
            /// already names it ArrivalDetail.
            /// </summary>
            protected override global::System.Data.DataTable CreateInstance() {
                return new ArrivalDetailDataTable();
            }
            
        }
        
        public partial class ArrivalDetailRow {
            
            /// <summary>
            /// Stores DBNull in cfree3, finding the column through the row's tableArrivalDetail
            /// reference. Setting through the indexer raises the table's column change events and
            /// marks an unchanged row Modified. If the column disallows DBNull, the assignment
            /// throws.
            /// </summary>
            public void Setcfree3Null() {
                this[this.tableArrivalDetail.cfree3Column] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Returns true only when cfree4 holds DBNull. An empty string or zero stored there
            /// counts as not null.
            /// </summary>
            public bool Iscfree4Null() {
                return this.IsNull(this.tableArrivalDetail.cfree4Column);
            }
            
            /// <summary>
            /// Sets cfree4 back to DBNull, after which Iscfree4Null returns true. For a row that
            /// was loaded or accepted, the original version is kept, so RejectChanges can restore
            /// the earlier value.
            /// </summary>
            public void Setcfree4Null() {
                this[this.tableArrivalDetail.cfree4Column] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// IsNull looks at the row's default version, which is the proposed value while an edit
            /// started with BeginEdit is still open, and the current value otherwise.
            /// </summary>
            public bool Iscfree5Null() {
                return this.IsNull(this.tableArrivalDetail.cfree5Column);
            }
            
            public void Setcfree5Null() {
                this[this.tableArrivalDetail.cfree5Column] = global::System.Convert.DBNull;
            }
            
            public bool Iscfree6Null() {
                return this.IsNull(this.tableArrivalDetail.cfree6Column);
            }
            
            public void Setcfree6Null() {
                this[this.tableArrivalDetail.cfree6Column] = global::System.Convert.DBNull;
            }
            
            public bool Iscfree7Null() {
                return this.IsNull(this.tableArrivalDetail.cfree7Column);
            }
            
            public void Setcfree7Null() {
                this[this.tableArrivalDetail.cfree7Column] = global::System.Convert.DBNull;
            }
            
            public bool Iscfree8Null() {
                return this.IsNull(this.tableArrivalDetail.cfree8Column);
            }
            
            public void Setcfree8Null() {
                this[this.tableArrivalDetail.cfree8Column] = global::System.Convert.DBNull;
            }
            
            public bool Iscfree9Null() {
                return this.IsNull(this.tableArrivalDetail.cfree9Column);
            }
            
            public void Setcfree9Null() {
                this[this.tableArrivalDetail.cfree9Column] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// cfree10 is the last of the cfree columns with accessors. Like the others, it reaches
            /// its column through cfree10Column on each call.
            /// </summary>
            public bool Iscfree10Null() {
                return this.IsNull(this.tableArrivalDetail.cfree10Column);
            }
            
            public void Setcfree10Null() {
                this[this.tableArrivalDetail.cfree10Column] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// From here to the end of the class, each pair follows one pattern: Is...Null reads
            /// through IsNull, and Set...Null writes Convert.DBNull, which is the same object as
            /// DBNull.Value.
            /// </summary>
            public bool Isobjectid_sourceNull() {
                return this.IsNull(this.tableArrivalDetail.objectid_sourceColumn);
            }
            
            /// <summary>
            /// Clearing objectid_source changes only this row's value. The column, and every other
            /// row's value in it, stay as they were.
            /// </summary>
            public void Setobjectid_sourceNull() {
                this[this.tableArrivalDetail.objectid_sourceColumn] = global::System.Convert.DBNull;
            }
            
            public bool Isautoid_sourceNull() {
                return this.IsNull(this.tableArrivalDetail.autoid_sourceColumn);
            }
            
            public void Setautoid_sourceNull() {
                this[this.tableArrivalDetail.autoid_sourceColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Isufts_sourceNull reports on the value the row holds now, not on what any data
            /// source holds. It changes only when the row is written or its changes are rejected.
            /// </summary>
            public bool Isufts_sourceNull() {
                return this.IsNull(this.tableArrivalDetail.ufts_sourceColumn);
            }
            
            public void Setufts_sourceNull() {
                this[this.tableArrivalDetail.ufts_sourceColumn] = global::System.Convert.DBNull;
            }
            
            public bool Isirowno_sourceNull() {
                return this.IsNull(this.tableArrivalDetail.irowno_sourceColumn);
            }
            
            public void Setirowno_sourceNull() {
                this[this.tableArrivalDetail.irowno_sourceColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// IsclinecloserNull, like the other Is...Null methods, does not change the row, so
            /// calling it never raises column change events.
            /// </summary>
            public bool IsclinecloserNull() {
                return this.IsNull(this.tableArrivalDetail.clinecloserColumn);
            }
            
            /// <summary>
            /// Each Set...Null call is a separate write that raises its own change events. Clearing
            /// several columns one after another therefore raises one set of events per column.
            /// </summary>
            public void SetclinecloserNull() {
                this[this.tableArrivalDetail.clinecloserColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsdlineclosedateNull() {
                return this.IsNull(this.tableArrivalDetail.dlineclosedateColumn);
            }
            
            public void SetdlineclosedateNull() {
                this[this.tableArrivalDetail.dlineclosedateColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// IsicoridNull follows the same rule as the others: true only for DBNull, false for
            /// any stored value including zero.
            /// </summary>
            public bool IsicoridNull() {
                return this.IsNull(this.tableArrivalDetail.icoridColumn);
            }
            
            public void SeticoridNull() {
                this[this.tableArrivalDetail.icoridColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// The fdegrade accessor pairs close the class. Each reads or writes through the
            /// table's fdegradeNColumn-style property of its own name.
            /// </summary>
            public bool IsfdegradequantityNull() {
                return this.IsNull(this.tableArrivalDetail.fdegradequantityColumn);
            }
            
            public void SetfdegradequantityNull() {
                this[this.tableArrivalDetail.fdegradequantityColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsfdegradenumNull() {
                return this.IsNull(this.tableArrivalDetail.fdegradenumColumn);
            }
            
            public void SetfdegradenumNull() {
                this[this.tableArrivalDetail.fdegradenumColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsfdegradeinquantityNull() {
                return this.IsNull(this.tableArrivalDetail.fdegradeinquantityColumn);
            }
            
            public void SetfdegradeinquantityNull() {
                this[this.tableArrivalDetail.fdegradeinquantityColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsfdegradeinnumNull() {
                return this.IsNull(this.tableArrivalDetail.fdegradeinnumColumn);
            }
            
            /// <summary>
            /// The last setter of the detail row. Like the others, it goes through the row indexer,
            /// so column validation and change events apply exactly as for a normal value write.
            /// </summary>
            public void SetfdegradeinnumNull() {
                this[this.tableArrivalDetail.fdegradeinnumColumn] = global::System.Convert.DBNull;
            }
            
        }
        
        /// <summary>
        /// Carries one ArrivalDetailRow and the DataRowAction applied to it to
        /// ArrivalDetailRowChangeEventHandler subscribers. Both are fixed at construction and
        /// exposed read-only.
        /// </summary>
        public class ArrivalDetailRowChangeEvent : global::System.EventArgs {
            
            /// <summary>
            /// Set only by the constructor, and no setter exists, so a handler cannot replace the
            /// row it was given.
            /// </summary>
            private ArrivalDetailRow eventRow;
            
            /// <summary>
            /// Set only by the constructor, alongside eventRow, so the action and the row always
            /// come from the same call.
            /// </summary>
            private global::System.Data.DataRowAction eventAction;
            
            /// <summary>
            /// Stores the row and action as given, without checks; a null row is kept as null.
            /// </summary>
            public ArrivalDetailRowChangeEvent(ArrivalDetailRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            public ArrivalDetailRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            /// <summary>
            /// The DataRowAction tells handlers what happened to Row, with values such as Add,
            /// Change or Delete.
            /// </summary>
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }
        
        /// <summary>
        /// This is the signature of the four ArrivalDetail row events declared in
        /// ArrivalDetailDataTable.
        /// </summary>
        public delegate void ArrivalDetailRowChangeEventHandler(object sender, ArrivalDetailRowChangeEvent e);
        
        public partial class ArrivalHeaderDataTable {
            
            /// <summary>
            /// These are the header table's column fields. InitVars below assigns each of them from
            /// Columns by a name equal to the field name without its column prefix.
            /// </summary>
            private global::System.Data.DataColumn columnguid;
            
            private global::System.Data.DataColumn columnid;
            
            private global::System.Data.DataColumn columnccode;
            
            private global::System.Data.DataColumn columncgeneralordercode;
            
            private global::System.Data.DataColumn columnddate;
            
            private global::System.Data.DataColumn columncvouchtype;
            
            /// <summary>
            /// cvencode, cvenname and cvenabbname are bound in InitVars in the same order as they
            /// are declared here.
            /// </summary>
            private global::System.Data.DataColumn columncvencode;
            
            private global::System.Data.DataColumn columncvenname;
            
            private global::System.Data.DataColumn columncvenabbname;
            
            private global::System.Data.DataColumn columnivenauthid;
            
            private global::System.Data.DataColumn columncdepcode;
            
            private global::System.Data.DataColumn columncdepname;
            
            private global::System.Data.DataColumn columncpersoncode;
            
            private global::System.Data.DataColumn columncpersonname;
            
            private global::System.Data.DataColumn columncbustype;
            
            private global::System.Data.DataColumn columncptcode;
            
            private global::System.Data.DataColumn columncptname;
            
            private global::System.Data.DataColumn columnctmcode;
            
            private global::System.Data.DataColumn columnctmname;
            
            private global::System.Data.DataColumn columncincotermcode;
            
            /// <summary>
            /// columncexch_name and columncexch_code keep the underscore of their column names, and
            /// InitVars looks them up under exactly those names.
            /// </summary>
            private global::System.Data.DataColumn columncexch_name;
            
            private global::System.Data.DataColumn columncexch_code;
            
            private global::System.Data.DataColumn columnfexchrate;
            
            private global::System.Data.DataColumn columnidec;
            
            private global::System.Data.DataColumn columnbcal;
            
            private global::System.Data.DataColumn columnctransordercode;
            
            private global::System.Data.DataColumn columndportdate;
            
            private global::System.Data.DataColumn columncsportcode;
            
            private global::System.Data.DataColumn columncsportname;
            
            private global::System.Data.DataColumn columncaportcode;
            
            private global::System.Data.DataColumn columncaportname;
            
            private global::System.Data.DataColumn columncsvencode;
            
            private global::System.Data.DataColumn columncsvenname;
            
            private global::System.Data.DataColumn columncsccode;
            
            private global::System.Data.DataColumn columncscname;
            
            private global::System.Data.DataColumn columncarrivalplace;
            
            private global::System.Data.DataColumn columncmemo;
            
            private global::System.Data.DataColumn columncmaker;
            
            private global::System.Data.DataColumn columnccloser;
            
            private global::System.Data.DataColumn columndclosedate;
            
            /// <summary>
            /// cdefine1 to cdefine16 on the header are columns of this table only. A DataColumn
            /// belongs to a single table, so they share no objects with the detail table's cdefine
            /// columns.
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
            
            /// <summary>
            /// cvendefine1 to cvendefine16 are sixteen fields, each looked up in InitVars by the
            /// matching name.
            /// </summary>
            private global::System.Data.DataColumn columncvendefine1;
            
            private global::System.Data.DataColumn columncvendefine2;
            
            private global::System.Data.DataColumn columncvendefine3;
            
            private global::System.Data.DataColumn columncvendefine4;
            
            private global::System.Data.DataColumn columncvendefine5;
            
            private global::System.Data.DataColumn columncvendefine6;
            
            private global::System.Data.DataColumn columncvendefine7;
            
            private global::System.Data.DataColumn columncvendefine8;
            
            private global::System.Data.DataColumn columncvendefine9;
            
            private global::System.Data.DataColumn columncvendefine10;
            
            private global::System.Data.DataColumn columncvendefine11;
            
            private global::System.Data.DataColumn columncvendefine12;
            
            private global::System.Data.DataColumn columncvendefine13;
            
            private global::System.Data.DataColumn columncvendefine14;
            
            private global::System.Data.DataColumn columncvendefine15;
            
            private global::System.Data.DataColumn columncvendefine16;
            
            /// <summary>
            /// From bnegative onward, these fields also back the ArrivalHeaderRow null accessors
            /// below, by way of their Column properties.
            /// </summary>
            private global::System.Data.DataColumn columnbnegative;
            
            private global::System.Data.DataColumn columnivtid;
            
            /// <summary>
            /// columnufts is returned by uftsColumn, which IsuftsNull and SetuftsNull use to reach
            /// the row's value.
            /// </summary>
            private global::System.Data.DataColumn columnufts;
            
            private global::System.Data.DataColumn columnibilltype;
            
            private global::System.Data.DataColumn columndmodifydate;
            
            private global::System.Data.DataColumn columncmodifier;
            
            private global::System.Data.DataColumn columndcreatesystime;
            
            /// <summary>
            /// This is the last header field. InitVars assigns the fields in declaration order,
            /// from columnguid through to this one.
            /// </summary>
            private global::System.Data.DataColumn columndmodifysystime;
            
            /// <summary>
            /// The header events match the detail ones but use ArrivalHeaderRowChangeEventHandler,
            /// so handlers receive an ArrivalHeaderRow instead of a detail row.
            /// </summary>
            public event ArrivalHeaderRowChangeEventHandler ArrivalHeaderRowChanging;
            
            public event ArrivalHeaderRowChangeEventHandler ArrivalHeaderRowChanged;
            
            public event ArrivalHeaderRowChangeEventHandler ArrivalHeaderRowDeleting;
            
            public event ArrivalHeaderRowChangeEventHandler ArrivalHeaderRowDeleted;
            
            /// <summary>
            /// Builds an empty table named ArrivalHeader. The DataSet's InitVars looks it up under
            /// exactly this name, so a table renamed later would leave the DataSet's cached field
            /// null after a Clone.
            /// </summary>
            public ArrivalHeaderDataTable() {
                this.TableName = "ArrivalHeader";
                // As in the detail table, InitClass runs between BeginInit and EndInit, so setup
                // it triggers is completed only once EndInit is reached.
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            /// <summary>
            /// Header Column properties return the fields InitVars fills. After InitVars, each one
            /// is the table's column of that name, or null when the table has no such column.
            /// </summary>
            public global::System.Data.DataColumn guidColumn {
                get {
                    return this.columnguid;
                }
            }
            
            public global::System.Data.DataColumn idColumn {
                get {
                    return this.columnid;
                }
            }
            
            public global::System.Data.DataColumn ccodeColumn {
                get {
                    return this.columnccode;
                }
            }
            
            public global::System.Data.DataColumn cgeneralordercodeColumn {
                get {
                    return this.columncgeneralordercode;
                }
            }
            
            /// <summary>
            /// ddateColumn, like every header Column property, returns the cached field and never
            /// re-reads Columns, so a column removed from the table stays returned until InitVars
            /// runs.
            /// </summary>
            public global::System.Data.DataColumn ddateColumn {
                get {
                    return this.columnddate;
                }
            }
            
            public global::System.Data.DataColumn cvouchtypeColumn {
                get {
                    return this.columncvouchtype;
                }
            }
            
            public global::System.Data.DataColumn cvencodeColumn {
                get {
                    return this.columncvencode;
                }
            }
            
            public global::System.Data.DataColumn cvennameColumn {
                get {
                    return this.columncvenname;
                }
            }
            
            public global::System.Data.DataColumn cvenabbnameColumn {
                get {
                    return this.columncvenabbname;
                }
            }
            
            public global::System.Data.DataColumn ivenauthidColumn {
                get {
                    return this.columnivenauthid;
                }
            }
            
            public global::System.Data.DataColumn cdepcodeColumn {
                get {
                    return this.columncdepcode;
                }
            }
            
            public global::System.Data.DataColumn cdepnameColumn {
                get {
                    return this.columncdepname;
                }
            }
            
            public global::System.Data.DataColumn cpersoncodeColumn {
                get {
                    return this.columncpersoncode;
                }
            }
            
            public global::System.Data.DataColumn cpersonnameColumn {
                get {
                    return this.columncpersonname;
                }
            }
            
            public global::System.Data.DataColumn cbustypeColumn {
                get {
                    return this.columncbustype;
                }
            }
            
            public global::System.Data.DataColumn cptcodeColumn {
                get {
                    return this.columncptcode;
                }
            }
            
            public global::System.Data.DataColumn cptnameColumn {
                get {
                    return this.columncptname;
                }
            }
            
            public global::System.Data.DataColumn ctmcodeColumn {
                get {
                    return this.columnctmcode;
                }
            }
            
            public global::System.Data.DataColumn ctmnameColumn {
                get {
                    return this.columnctmname;
                }
            }
            
            public global::System.Data.DataColumn cincotermcodeColumn {
                get {
                    return this.columncincotermcode;
                }
            }
            
            public global::System.Data.DataColumn cexch_nameColumn {
                get {
                    return this.columncexch_name;
                }
            }
            
            public global::System.Data.DataColumn cexch_codeColumn {
                get {
                    return this.columncexch_code;
                }
            }
            
            /// <summary>
            /// fexchrateColumn is a plain column reference; the table neither converts nor checks
            /// the values stored in it.
            /// </summary>
            public global::System.Data.DataColumn fexchrateColumn {
                get {
                    return this.columnfexchrate;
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
            
            public global::System.Data.DataColumn ctransordercodeColumn {
                get {
                    return this.columnctransordercode;
                }
            }
            
            public global::System.Data.DataColumn dportdateColumn {
                get {
                    return this.columndportdate;
                }
            }
            
            public global::System.Data.DataColumn csportcodeColumn {
                get {
                    return this.columncsportcode;
                }
            }
            
            public global::System.Data.DataColumn csportnameColumn {
                get {
                    return this.columncsportname;
                }
            }
            
            public global::System.Data.DataColumn caportcodeColumn {
                get {
                    return this.columncaportcode;
                }
            }
            
            public global::System.Data.DataColumn caportnameColumn {
                get {
                    return this.columncaportname;
                }
            }
            
            public global::System.Data.DataColumn csvencodeColumn {
                get {
                    return this.columncsvencode;
                }
            }
            
            public global::System.Data.DataColumn csvennameColumn {
                get {
                    return this.columncsvenname;
                }
            }
            
            public global::System.Data.DataColumn csccodeColumn {
                get {
                    return this.columncsccode;
                }
            }
            
            public global::System.Data.DataColumn cscnameColumn {
                get {
                    return this.columncscname;
                }
            }
            
            public global::System.Data.DataColumn carrivalplaceColumn {
                get {
                    return this.columncarrivalplace;
                }
            }
            
            public global::System.Data.DataColumn cmemoColumn {
                get {
                    return this.columncmemo;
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
            
            public global::System.Data.DataColumn dclosedateColumn {
                get {
                    return this.columndclosedate;
                }
            }
            
            /// <summary>
            /// cdefine1Column to cdefine16Column line up one-to-one with the cdefine fields bound
            /// in InitVars.
            /// </summary>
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
            
            /// <summary>
            /// cvendefine1Column to cvendefine16Column follow the same pattern, one per field in
            /// number order.
            /// </summary>
            public global::System.Data.DataColumn cvendefine1Column {
                get {
                    return this.columncvendefine1;
                }
            }
            
            public global::System.Data.DataColumn cvendefine2Column {
                get {
                    return this.columncvendefine2;
                }
            }
            
            public global::System.Data.DataColumn cvendefine3Column {
                get {
                    return this.columncvendefine3;
                }
            }
            
            public global::System.Data.DataColumn cvendefine4Column {
                get {
                    return this.columncvendefine4;
                }
            }
            
            public global::System.Data.DataColumn cvendefine5Column {
                get {
                    return this.columncvendefine5;
                }
            }
            
            public global::System.Data.DataColumn cvendefine6Column {
                get {
                    return this.columncvendefine6;
                }
            }
            
            public global::System.Data.DataColumn cvendefine7Column {
                get {
                    return this.columncvendefine7;
                }
            }
            
            public global::System.Data.DataColumn cvendefine8Column {
                get {
                    return this.columncvendefine8;
                }
            }
            
            public global::System.Data.DataColumn cvendefine9Column {
                get {
                    return this.columncvendefine9;
                }
            }
            
            public global::System.Data.DataColumn cvendefine10Column {
                get {
                    return this.columncvendefine10;
                }
            }
            
            public global::System.Data.DataColumn cvendefine11Column {
                get {
                    return this.columncvendefine11;
                }
            }
            
            public global::System.Data.DataColumn cvendefine12Column {
                get {
                    return this.columncvendefine12;
                }
            }
            
            public global::System.Data.DataColumn cvendefine13Column {
                get {
                    return this.columncvendefine13;
                }
            }
            
            public global::System.Data.DataColumn cvendefine14Column {
                get {
                    return this.columncvendefine14;
                }
            }
            
            public global::System.Data.DataColumn cvendefine15Column {
                get {
                    return this.columncvendefine15;
                }
            }
            
            public global::System.Data.DataColumn cvendefine16Column {
                get {
                    return this.columncvendefine16;
                }
            }
            
            public global::System.Data.DataColumn bnegativeColumn {
                get {
                    return this.columnbnegative;
                }
            }
            
            public global::System.Data.DataColumn ivtidColumn {
                get {
                    return this.columnivtid;
                }
            }
            
            /// <summary>
            /// uftsColumn is the property the ufts accessors on ArrivalHeaderRow read through.
            /// </summary>
            public global::System.Data.DataColumn uftsColumn {
                get {
                    return this.columnufts;
                }
            }
            
            public global::System.Data.DataColumn ibilltypeColumn {
                get {
                    return this.columnibilltype;
                }
            }
            
            public global::System.Data.DataColumn dmodifydateColumn {
                get {
                    return this.columndmodifydate;
                }
            }
            
            public global::System.Data.DataColumn cmodifierColumn {
                get {
                    return this.columncmodifier;
                }
            }
            
            public global::System.Data.DataColumn dcreatesystimeColumn {
                get {
                    return this.columndcreatesystime;
                }
            }
            
            public global::System.Data.DataColumn dmodifysystimeColumn {
                get {
                    return this.columndmodifysystime;
                }
            }
            
            /// <summary>
            /// Counts every entry in Rows. Deleted rows are included until AcceptChanges removes
            /// them.
            /// </summary>
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            /// <summary>
            /// Gives typed access by position. An index outside 0..Count-1 throws from the row
            /// collection, and a non-ArrivalHeaderRow entry makes the cast throw.
            /// </summary>
            public ArrivalHeaderRow this[int index] {
                get {
                    return ((ArrivalHeaderRow)(this.Rows[index]));
                }
            }
            
            /// <summary>
            /// Adds a header row created for this table. Rows.Add throws for a row owned by another
            /// table or already added, and with constraints enforced a violation throws too.
            /// </summary>
            public void AddArrivalHeaderRow(ArrivalHeaderRow row) {
                this.Rows.Add(row);
            }
            
            /// <summary>
            /// Lets foreach run over the table's rows in Rows order. Items come back as object and
            /// need a cast to ArrivalHeaderRow.
            /// </summary>
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            /// <summary>
            /// Makes a structure-only copy of the header table. CreateInstance supplies the typed
            /// instance that DataTable.Clone fills, so the cast holds.
            /// </summary>
            public override global::System.Data.DataTable Clone() {
                ArrivalHeaderDataTable cln = ((ArrivalHeaderDataTable)(base.Clone()));
                // InitVars re-reads each column field by name from the copy's own Columns, so the
                // copy's Column properties and row accessors work on the copy's columns, not on
                // this table's.
                cln.InitVars();
                return cln;
            }
            
            /// <summary>
            /// Gives DataTable.Clone a new ArrivalHeaderDataTable to fill, which is why the cast in
            /// Clone succeeds.
            /// </summary>
            protected override global::System.Data.DataTable CreateInstance() {
                return new ArrivalHeaderDataTable();
            }
            
            /// <summary>
            /// Re-binds every column field by name from Columns; the DataSet's InitVars calls it,
            /// and so does Clone on the copy. A name with no column makes the Columns indexer
            /// return null, so the field becomes null here instead of an exception being thrown.
            /// </summary>
            internal void InitVars() {
                // The Columns indexer tries an exact name match first and then a case-insensitive
                // one. If exactly one column differs only in case, it is still found; if several
                // do, the lookup throws.
                this.columnguid = base.Columns["guid"];
                this.columnid = base.Columns["id"];
                this.columnccode = base.Columns["ccode"];
                this.columncgeneralordercode = base.Columns["cgeneralordercode"];
                this.columnddate = base.Columns["ddate"];
                this.columncvouchtype = base.Columns["cvouchtype"];
                this.columncvencode = base.Columns["cvencode"];
                this.columncvenname = base.Columns["cvenname"];
                this.columncvenabbname = base.Columns["cvenabbname"];
                this.columnivenauthid = base.Columns["ivenauthid"];
                this.columncdepcode = base.Columns["cdepcode"];
                this.columncdepname = base.Columns["cdepname"];
                this.columncpersoncode = base.Columns["cpersoncode"];
                this.columncpersonname = base.Columns["cpersonname"];
                this.columncbustype = base.Columns["cbustype"];
                this.columncptcode = base.Columns["cptcode"];
                this.columncptname = base.Columns["cptname"];
                this.columnctmcode = base.Columns["ctmcode"];
                this.columnctmname = base.Columns["ctmname"];
                this.columncincotermcode = base.Columns["cincotermcode"];
                this.columncexch_name = base.Columns["cexch_name"];
                this.columncexch_code = base.Columns["cexch_code"];
                this.columnfexchrate = base.Columns["fexchrate"];
                this.columnidec = base.Columns["idec"];
                this.columnbcal = base.Columns["bcal"];
                this.columnctransordercode = base.Columns["ctransordercode"];
                this.columndportdate = base.Columns["dportdate"];
                this.columncsportcode = base.Columns["csportcode"];
                this.columncsportname = base.Columns["csportname"];
                this.columncaportcode = base.Columns["caportcode"];
                this.columncaportname = base.Columns["caportname"];
                this.columncsvencode = base.Columns["csvencode"];
                this.columncsvenname = base.Columns["csvenname"];
                this.columncsccode = base.Columns["csccode"];
                this.columncscname = base.Columns["cscname"];
                this.columncarrivalplace = base.Columns["carrivalplace"];
                this.columncmemo = base.Columns["cmemo"];
                this.columncmaker = base.Columns["cmaker"];
                this.columnccloser = base.Columns["ccloser"];
                this.columndclosedate = base.Columns["dclosedate"];
                // cdefine1 to cdefine16 are bound in number order. Adding a column here means
                // adding a field, a Column property and a line in this method.
                this.columncdefine1 = base.Columns["cdefine1"];
                this.columncdefine2 = base.Columns["cdefine2"];
                this.columncdefine3 = base.Columns["cdefine3"];
                this.columncdefine4 = base.Columns["cdefine4"];
                this.columncdefine5 = base.Columns["cdefine5"];
                this.columncdefine6 = base.Columns["cdefine6"];
                this.columncdefine7 = base.Columns["cdefine7"];
                this.columncdefine8 = base.Columns["cdefine8"];
                this.columncdefine9 = base.Columns["cdefine9"];
                this.columncdefine10 = base.Columns["cdefine10"];
                this.columncdefine11 = base.Columns["cdefine11"];
                this.columncdefine12 = base.Columns["cdefine12"];
                this.columncdefine13 = base.Columns["cdefine13"];
                this.columncdefine14 = base.Columns["cdefine14"];
                this.columncdefine15 = base.Columns["cdefine15"];
                this.columncdefine16 = base.Columns["cdefine16"];
                // cvendefine1 to cvendefine16 are bound the same way, each by the name matching
                // its field.
                this.columncvendefine1 = base.Columns["cvendefine1"];
                this.columncvendefine2 = base.Columns["cvendefine2"];
                this.columncvendefine3 = base.Columns["cvendefine3"];
                this.columncvendefine4 = base.Columns["cvendefine4"];
                this.columncvendefine5 = base.Columns["cvendefine5"];
                this.columncvendefine6 = base.Columns["cvendefine6"];
                this.columncvendefine7 = base.Columns["cvendefine7"];
                this.columncvendefine8 = base.Columns["cvendefine8"];
                this.columncvendefine9 = base.Columns["cvendefine9"];
                this.columncvendefine10 = base.Columns["cvendefine10"];
                this.columncvendefine11 = base.Columns["cvendefine11"];
                this.columncvendefine12 = base.Columns["cvendefine12"];
                this.columncvendefine13 = base.Columns["cvendefine13"];
                this.columncvendefine14 = base.Columns["cvendefine14"];
                this.columncvendefine15 = base.Columns["cvendefine15"];
                this.columncvendefine16 = base.Columns["cvendefine16"];
                // A name from bnegative onward that fails to bind leaves the matching
                // ArrivalHeaderRow accessors with a null column.
                this.columnbnegative = base.Columns["bnegative"];
                this.columnivtid = base.Columns["ivtid"];
                this.columnufts = base.Columns["ufts"];
                this.columnibilltype = base.Columns["ibilltype"];
                this.columndmodifydate = base.Columns["dmodifydate"];
                this.columncmodifier = base.Columns["cmodifier"];
                this.columndcreatesystime = base.Columns["dcreatesystime"];
                // This last assignment completes the binding. The fields are now set in the same
                // order as they were declared.
                this.columndmodifysystime = base.Columns["dmodifysystime"];
            }
            
        }
        
        public partial class ArrivalHeaderRow {
            
            /// <summary>
            /// Returns true only when cvendefine16 holds DBNull. It looks the column up through the
            /// row's tableArrivalHeader reference and cvendefine16Column on each call.
            /// </summary>
            public bool Iscvendefine16Null() {
                return this.IsNull(this.tableArrivalHeader.cvendefine16Column);
            }
            
            /// <summary>
            /// Writes DBNull to cvendefine16, which raises the table's column change events and
            /// marks an unchanged row Modified. A column that disallows DBNull makes this throw.
            /// </summary>
            public void Setcvendefine16Null() {
                this[this.tableArrivalHeader.cvendefine16Column] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// An empty string, zero or false stored in bnegative is not DBNull, so IsbnegativeNull
            /// returns false for it.
            /// </summary>
            public bool IsbnegativeNull() {
                return this.IsNull(this.tableArrivalHeader.bnegativeColumn);
            }
            
            public void SetbnegativeNull() {
                this[this.tableArrivalHeader.bnegativeColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// The ivtid pair follows the same rules. The Is method reads the row's default
            /// version, which is the proposed value while an edit started with BeginEdit is open.
            /// </summary>
            public bool IsivtidNull() {
                return this.IsNull(this.tableArrivalHeader.ivtidColumn);
            }
            
            public void SetivtidNull() {
                this[this.tableArrivalHeader.ivtidColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsuftsNull() {
                return this.IsNull(this.tableArrivalHeader.uftsColumn);
            }
            
            /// <summary>
            /// Clearing ufts changes only this row's value. Until AcceptChanges, the row's original
            /// version still holds the earlier value.
            /// </summary>
            public void SetuftsNull() {
                this[this.tableArrivalHeader.uftsColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Like the other header checks, IsibilltypeNull does not modify the row and raises no
            /// events.
            /// </summary>
            public bool IsibilltypeNull() {
                return this.IsNull(this.tableArrivalHeader.ibilltypeColumn);
            }
            
            public void SetibilltypeNull() {
                this[this.tableArrivalHeader.ibilltypeColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsdmodifydateNull() {
                return this.IsNull(this.tableArrivalHeader.dmodifydateColumn);
            }
            
            public void SetdmodifydateNull() {
                this[this.tableArrivalHeader.dmodifydateColumn] = global::System.Convert.DBNull;
            }
            
            public bool IscmodifierNull() {
                return this.IsNull(this.tableArrivalHeader.cmodifierColumn);
            }
            
            public void SetcmodifierNull() {
                this[this.tableArrivalHeader.cmodifierColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// The dcreatesystime and dmodifysystime pairs are separate columns, so clearing one
            /// has no effect on the other.
            /// </summary>
            public bool IsdcreatesystimeNull() {
                return this.IsNull(this.tableArrivalHeader.dcreatesystimeColumn);
            }
            
            public void SetdcreatesystimeNull() {
                this[this.tableArrivalHeader.dcreatesystimeColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsdmodifysystimeNull() {
                return this.IsNull(this.tableArrivalHeader.dmodifysystimeColumn);
            }
            
            /// <summary>
            /// This is the last header setter. It goes through the row indexer, so validation and
            /// change events apply as for any write.
            /// </summary>
            public void SetdmodifysystimeNull() {
                this[this.tableArrivalHeader.dmodifysystimeColumn] = global::System.Convert.DBNull;
            }
            
        }
        
        /// <summary>
        /// Carries one ArrivalHeaderRow and the DataRowAction applied to it to
        /// ArrivalHeaderRowChangeEventHandler subscribers. Both values are read-only after
        /// construction.
        /// </summary>
        public class ArrivalHeaderRowChangeEvent : global::System.EventArgs {
            
            /// <summary>
            /// Set only by the constructor, and no setter exists, so a handler cannot replace the
            /// row it was given.
            /// </summary>
            private ArrivalHeaderRow eventRow;
            
            private global::System.Data.DataRowAction eventAction;
            
            /// <summary>
            /// Stores the row and action as given, without checks; a null row is kept as null.
            /// </summary>
            public ArrivalHeaderRowChangeEvent(ArrivalHeaderRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            public ArrivalHeaderRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            /// <summary>
            /// The DataRowAction tells handlers what happened to Row, with values such as Add,
            /// Change or Delete.
            /// </summary>
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }
        
        /// <summary>
        /// This is the signature of the four ArrivalHeader row events declared in
        /// ArrivalHeaderDataTable.
        /// </summary>
        public delegate void ArrivalHeaderRowChangeEventHandler(object sender, ArrivalHeaderRowChangeEvent e);
        
    }
}

// The parts of the typed DataSet Order that its shipped pieces lack (the DataSet body, table
// constructors, column fields and properties, events and the accessors a table has no piece for),
// written in the plain form of the generated code from the columns its InitClass adds.
namespace SelsaRo.U8.IM.Framework.DataModle {
    
    
    public partial class Order {
        
        /// <summary>
        /// The OrderDetails table of this set. InitClass creates and adds it, and InitVars reads it
        /// again by name. The OrderDetails property returns this field as it stands, so it is null
        /// whenever InitVars found no table under that name.
        /// </summary>
        private OrderDetailsDataTable tableOrderDetails;
        
        /// <summary>
        /// The OrderHeader table, kept the same way as tableOrderDetails: set in InitClass, read
        /// again by name in InitVars, and returned unchanged by the OrderHeader property.
        /// </summary>
        private OrderHeaderDataTable tableOrderHeader;
        
        /// <summary>
        /// Builds a set that holds both tables. BeginInit and EndInit bracket InitClass, so the
        /// DataSet treats the settings and table additions as one initialization and finishes its
        /// init-time work only at EndInit. InitClass must run once per instance: a second run would
        /// add another table named OrderDetails, and the Tables collection rejects duplicate names
        /// with DuplicateNameException.
        /// </summary>
        public Order() {
            this.BeginInit();
            // Runs while the set is still in its initializing state. The tables it adds are fully
            // constructed, each with its own BeginInit/EndInit, before they join the set.
            this.InitClass();
            // Closes the bracket opened by BeginInit. Work the DataSet deferred during
            // initialization runs here, after both tables are in Tables.
            this.EndInit();
        }
        
        /// <summary>
        /// Browsable(false) hides the table from design-time property browsers and has no effect on
        /// code. The getter returns the cached field, not a lookup in Tables. If the table is
        /// removed from Tables, this property still returns the removed object until InitVars runs
        /// again and sets the field to null.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        public OrderDetailsDataTable OrderDetails {
            get {
                return this.tableOrderDetails;
            }
        }
        
        /// <summary>
        /// Returns the cached header table with no lookup. It stays in step with Tables only
        /// through InitClass and InitVars, which are the two places that assign the field.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        public OrderHeaderDataTable OrderHeader {
            get {
                return this.tableOrderHeader;
            }
        }
        
        /// <summary>
        /// DataSet.Clone copies the structure of the set (tables, relations and constraints)
        /// without any rows. The cast to Order relies on base.Clone producing an object of this
        /// same runtime type. After that, InitVars sets the copy's typed fields from the copy's own
        /// Tables collection, so cln.OrderDetails and cln.OrderHeader refer to the copy's tables
        /// and not to this set's.
        /// </summary>
        public override global::System.Data.DataSet Clone() {
            Order cln = ((Order)(base.Clone()));
            // Without this call, the copy's typed properties would return whatever its fields held
            // when base.Clone finished, and that need not be the table objects in the copy's
            // Tables. Code that used the typed properties would then read or write the wrong
            // table.
            cln.InitVars();
            return cln;
        }
        
        /// <summary>
        /// Looks up both tables by the names their constructors assign, "OrderDetails" and
        /// "OrderHeader". If a table's TableName changes at run time and these strings do not, the
        /// field becomes null. The string indexer of Tables returns null for an unknown name, and
        /// casting null succeeds, so a missing table leaves its field null. A table that has the
        /// right name but is not of the typed class makes the cast throw InvalidCastException.
        /// </summary>
        internal void InitVars() {
            this.tableOrderDetails = ((OrderDetailsDataTable)(base.Tables["OrderDetails"]));
            // The guard keeps a missing OrderDetails table from causing a NullReferenceException.
            // The set then exposes a null OrderDetails property instead of failing.
            if ((this.tableOrderDetails != null)) {
                // Each table's own InitVars runs only after the set's field for that table is
                // assigned. The details table is handled before the header table, matching the
                // order InitClass adds them.
                this.tableOrderDetails.InitVars();
            }
            this.tableOrderHeader = ((OrderHeaderDataTable)(base.Tables["OrderHeader"]));
            // Same guard for the header table. Each table is checked on its own, so a set can end
            // up with one table bound and the other null.
            if ((this.tableOrderHeader != null)) {
                this.tableOrderHeader.InitVars();
            }
        }
        
        /// <summary>
        /// Sets the set-wide properties first, then builds and adds the two tables. The order of
        /// the Add calls fixes the positions in Tables: OrderDetails at index 0 and OrderHeader at
        /// index 1. Code that reads Tables[0] or Tables[1] by position depends on this order.
        /// </summary>
        private void InitClass() {
            // DataSetName becomes the root element name when the set is written with WriteXml or
            // its schema is written with WriteXmlSchema. Reading XML whose root element has
            // another name into this set can therefore map differently.
            this.DataSetName = "Order";
            // An empty Prefix means the set's XML elements are written without a namespace prefix.
            this.Prefix = "";
            // The set's Locale applies to every table that does not set its own. It controls
            // culture-sensitive string comparison in sorting, RowFilter, Select and column
            // expressions. The CultureInfo constructor throws CultureNotFoundException when the
            // runtime cannot resolve "zh-CN" (for example under invariant globalization), and
            // every construction of Order would then fail here.
            this.Locale = new global::System.Globalization.CultureInfo("zh-CN");
            // With EnforceConstraints true, an edit that breaks a unique or foreign-key constraint
            // throws ConstraintException when it is made. If this is turned off and later set back
            // to true, all rows are checked at that moment and the switch itself throws on any
            // violation.
            this.EnforceConstraints = true;
            // The table's constructor has already set its name and run its own initialization by
            // the time it is assigned. The field is assigned before Add so that it is the same
            // object that goes into Tables.
            this.tableOrderDetails = new OrderDetailsDataTable();
            // Add makes this set the table's DataSet. From then on the table takes the set's
            // Locale unless it sets its own, and the name "OrderDetails" must stay unique within
            // Tables.
            base.Tables.Add(this.tableOrderDetails);
            // Constructed second, so the header table ends up after the details table in Tables.
            this.tableOrderHeader = new OrderHeaderDataTable();
            // Adding this table under the name "OrderHeader" is what lets InitVars find it again
            // by that string after a clone.
            base.Tables.Add(this.tableOrderHeader);
        }
        
        public partial class OrderDetailsDataTable {
            
            /// <summary>
            /// Each field holds one DataColumn of the details table, and the matching Column
            /// property returns it. Using these objects with a row's indexer skips the name lookup
            /// a string index would need. A field left null passes null to DataRow's indexer, which
            /// throws ArgumentNullException.
            /// </summary>
            private global::System.Data.DataColumn columnirowno;
            
            private global::System.Data.DataColumn columnguids;
            
            private global::System.Data.DataColumn columnautoid;
            
            private global::System.Data.DataColumn columnid;
            
            private global::System.Data.DataColumn columncinvcode;
            
            private global::System.Data.DataColumn columncinvname;
            
            private global::System.Data.DataColumn columncEnglishName;
            
            private global::System.Data.DataColumn columniid;
            
            private global::System.Data.DataColumn columncinvstd;
            
            private global::System.Data.DataColumn columncinvaddcode;
            
            private global::System.Data.DataColumn columnccomunitcode;
            
            private global::System.Data.DataColumn columnccomunitname;
            
            private global::System.Data.DataColumn columncpucomunitcode;
            
            private global::System.Data.DataColumn columncpucomunitname;
            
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
            
            private global::System.Data.DataColumn columncgroupcode;
            
            private global::System.Data.DataColumn columnfchangrate;
            
            private global::System.Data.DataColumn columnfquantity;
            
            private global::System.Data.DataColumn columnfinvoiceqty;
            
            private global::System.Data.DataColumn columnfinvoicenum;
            
            private global::System.Data.DataColumn columnfuninvoiceqty;
            
            private global::System.Data.DataColumn columnfuninvoicenum;
            
            private global::System.Data.DataColumn columnfarrqty;
            
            private global::System.Data.DataColumn columnfarrnum;
            
            private global::System.Data.DataColumn columnfunarrqty;
            
            private global::System.Data.DataColumn columnfunarrnum;
            
            private global::System.Data.DataColumn columnfinqty;
            
            private global::System.Data.DataColumn columnfinnum;
            
            private global::System.Data.DataColumn columnfuninqty;
            
            private global::System.Data.DataColumn columnfuninnum;
            
            private global::System.Data.DataColumn columnfcreditmoney;
            
            private global::System.Data.DataColumn columnfnatcreditmoney;
            
            private global::System.Data.DataColumn columnfoverflowrange;
            
            private global::System.Data.DataColumn columnfnum;
            
            private global::System.Data.DataColumn columnfprice;
            
            private global::System.Data.DataColumn columnfmoney;
            
            private global::System.Data.DataColumn columnfnatprice;
            
            private global::System.Data.DataColumn columnfnatmoney;
            
            private global::System.Data.DataColumn columndarrivedate;
            
            private global::System.Data.DataColumn columnbgsp;
            
            private global::System.Data.DataColumn columnfinvmoney;
            
            private global::System.Data.DataColumn columnfnatinvmoney;
            
            private global::System.Data.DataColumn columnfpaymoney;
            
            private global::System.Data.DataColumn columnfnatpaymoney;
            
            private global::System.Data.DataColumn columnfrefundmoney;
            
            private global::System.Data.DataColumn columnfnatrefundmoney;
            
            private global::System.Data.DataColumn columniflag;
            
            private global::System.Data.DataColumn columncpackinfo;
            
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
            
            private global::System.Data.DataColumn columncitem_class;
            
            private global::System.Data.DataColumn columncitem_name;
            
            private global::System.Data.DataColumn columncitemcode;
            
            private global::System.Data.DataColumn columncItemName;
            
            private global::System.Data.DataColumn columnobjectid_source;
            
            private global::System.Data.DataColumn columnobjectname_source;
            
            private global::System.Data.DataColumn columnautoid_source;
            
            private global::System.Data.DataColumn columnirowno_source;
            
            private global::System.Data.DataColumn columnccode_source;
            
            private global::System.Data.DataColumn columnufts_source;
            
            private global::System.Data.DataColumn columnsotypeid;
            
            private global::System.Data.DataColumn columnsotype;
            
            private global::System.Data.DataColumn columncsocode;
            
            private global::System.Data.DataColumn columnisorowno;
            
            private global::System.Data.DataColumn columnsodid;
            
            private global::System.Data.DataColumn columnclinecloser;
            
            private global::System.Data.DataColumn columndlineclosedate;
            
            private global::System.Data.DataColumn columnfuninvmoney;
            
            private global::System.Data.DataColumn columnfnatuninvmoney;
            
            private global::System.Data.DataColumn columnfcreditmoney_remain;
            
            private global::System.Data.DataColumn columnfnatcreditmoney_remain;
            
            private global::System.Data.DataColumn columnfinvoiceqty_remain;
            
            private global::System.Data.DataColumn columnfinvoicenum_remain;
            
            private global::System.Data.DataColumn columnfinvmoney_remain;
            
            private global::System.Data.DataColumn columnfnatinvmoney_remain;
            
            /// <summary>
            /// Field-like events keep one subscriber list per table instance. Clone and
            /// CreateInstance produce new instances, so handlers attached to this table do not
            /// carry over to a copy and must be attached again.
            /// </summary>
            public event OrderDetailsRowChangeEventHandler OrderDetailsRowChanging;
            
            public event OrderDetailsRowChangeEventHandler OrderDetailsRowChanged;
            
            /// <summary>
            /// Deleting and Deleted use the same OrderDetailsRowChangeEventHandler delegate type as
            /// Changing and Changed, so one handler method can be attached to any of the four
            /// events.
            /// </summary>
            public event OrderDetailsRowChangeEventHandler OrderDetailsRowDeleting;
            
            public event OrderDetailsRowChangeEventHandler OrderDetailsRowDeleted;
            
            /// <summary>
            /// TableName is set before InitClass, so the table carries its name from the start.
            /// Order.InitVars looks it up by this exact string, "OrderDetails". DataTable
            /// implements ISupportInitialize, so BeginInit and EndInit hold back init-time work
            /// until InitClass is done.
            /// </summary>
            public OrderDetailsDataTable() {
                this.TableName = "OrderDetails";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            /// <summary>
            /// Each Column getter returns its cached field with no lookup and no check, so it
            /// yields null until the field is assigned. A DataColumn belongs to a single table.
            /// Passing this table's idColumn to a header row makes DataRow's indexer throw
            /// ArgumentException, even though OrderHeaderDataTable has a property with the same
            /// name.
            /// </summary>
            public global::System.Data.DataColumn irownoColumn {
                get {
                    return this.columnirowno;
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
            
            /// <summary>
            /// This idColumn and the header table's idColumn are separate properties of separate
            /// classes returning separate DataColumn objects. Mixing them up across the two tables
            /// is caught only at run time, by DataRow's ArgumentException.
            /// </summary>
            public global::System.Data.DataColumn idColumn {
                get {
                    return this.columnid;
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
            
            public global::System.Data.DataColumn cEnglishNameColumn {
                get {
                    return this.columncEnglishName;
                }
            }
            
            public global::System.Data.DataColumn iidColumn {
                get {
                    return this.columniid;
                }
            }
            
            public global::System.Data.DataColumn cinvstdColumn {
                get {
                    return this.columncinvstd;
                }
            }
            
            public global::System.Data.DataColumn cinvaddcodeColumn {
                get {
                    return this.columncinvaddcode;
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
            
            public global::System.Data.DataColumn cgroupcodeColumn {
                get {
                    return this.columncgroupcode;
                }
            }
            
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
            
            public global::System.Data.DataColumn finvoiceqtyColumn {
                get {
                    return this.columnfinvoiceqty;
                }
            }
            
            public global::System.Data.DataColumn finvoicenumColumn {
                get {
                    return this.columnfinvoicenum;
                }
            }
            
            public global::System.Data.DataColumn funinvoiceqtyColumn {
                get {
                    return this.columnfuninvoiceqty;
                }
            }
            
            public global::System.Data.DataColumn funinvoicenumColumn {
                get {
                    return this.columnfuninvoicenum;
                }
            }
            
            public global::System.Data.DataColumn farrqtyColumn {
                get {
                    return this.columnfarrqty;
                }
            }
            
            public global::System.Data.DataColumn farrnumColumn {
                get {
                    return this.columnfarrnum;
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
            
            public global::System.Data.DataColumn finqtyColumn {
                get {
                    return this.columnfinqty;
                }
            }
            
            public global::System.Data.DataColumn finnumColumn {
                get {
                    return this.columnfinnum;
                }
            }
            
            public global::System.Data.DataColumn funinqtyColumn {
                get {
                    return this.columnfuninqty;
                }
            }
            
            public global::System.Data.DataColumn funinnumColumn {
                get {
                    return this.columnfuninnum;
                }
            }
            
            public global::System.Data.DataColumn fcreditmoneyColumn {
                get {
                    return this.columnfcreditmoney;
                }
            }
            
            public global::System.Data.DataColumn fnatcreditmoneyColumn {
                get {
                    return this.columnfnatcreditmoney;
                }
            }
            
            public global::System.Data.DataColumn foverflowrangeColumn {
                get {
                    return this.columnfoverflowrange;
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
            
            public global::System.Data.DataColumn darrivedateColumn {
                get {
                    return this.columndarrivedate;
                }
            }
            
            public global::System.Data.DataColumn bgspColumn {
                get {
                    return this.columnbgsp;
                }
            }
            
            public global::System.Data.DataColumn finvmoneyColumn {
                get {
                    return this.columnfinvmoney;
                }
            }
            
            public global::System.Data.DataColumn fnatinvmoneyColumn {
                get {
                    return this.columnfnatinvmoney;
                }
            }
            
            public global::System.Data.DataColumn fpaymoneyColumn {
                get {
                    return this.columnfpaymoney;
                }
            }
            
            public global::System.Data.DataColumn fnatpaymoneyColumn {
                get {
                    return this.columnfnatpaymoney;
                }
            }
            
            public global::System.Data.DataColumn frefundmoneyColumn {
                get {
                    return this.columnfrefundmoney;
                }
            }
            
            public global::System.Data.DataColumn fnatrefundmoneyColumn {
                get {
                    return this.columnfnatrefundmoney;
                }
            }
            
            public global::System.Data.DataColumn iflagColumn {
                get {
                    return this.columniflag;
                }
            }
            
            public global::System.Data.DataColumn cpackinfoColumn {
                get {
                    return this.columncpackinfo;
                }
            }
            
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
            
            public global::System.Data.DataColumn citem_classColumn {
                get {
                    return this.columncitem_class;
                }
            }
            
            public global::System.Data.DataColumn citem_nameColumn {
                get {
                    return this.columncitem_name;
                }
            }
            
            public global::System.Data.DataColumn citemcodeColumn {
                get {
                    return this.columncitemcode;
                }
            }
            
            public global::System.Data.DataColumn cItemNameColumn {
                get {
                    return this.columncItemName;
                }
            }
            
            public global::System.Data.DataColumn objectid_sourceColumn {
                get {
                    return this.columnobjectid_source;
                }
            }
            
            public global::System.Data.DataColumn objectname_sourceColumn {
                get {
                    return this.columnobjectname_source;
                }
            }
            
            public global::System.Data.DataColumn autoid_sourceColumn {
                get {
                    return this.columnautoid_source;
                }
            }
            
            public global::System.Data.DataColumn irowno_sourceColumn {
                get {
                    return this.columnirowno_source;
                }
            }
            
            public global::System.Data.DataColumn ccode_sourceColumn {
                get {
                    return this.columnccode_source;
                }
            }
            
            public global::System.Data.DataColumn ufts_sourceColumn {
                get {
                    return this.columnufts_source;
                }
            }
            
            public global::System.Data.DataColumn sotypeidColumn {
                get {
                    return this.columnsotypeid;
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
            
            public global::System.Data.DataColumn funinvmoneyColumn {
                get {
                    return this.columnfuninvmoney;
                }
            }
            
            public global::System.Data.DataColumn fnatuninvmoneyColumn {
                get {
                    return this.columnfnatuninvmoney;
                }
            }
            
            public global::System.Data.DataColumn fcreditmoney_remainColumn {
                get {
                    return this.columnfcreditmoney_remain;
                }
            }
            
            public global::System.Data.DataColumn fnatcreditmoney_remainColumn {
                get {
                    return this.columnfnatcreditmoney_remain;
                }
            }
            
            public global::System.Data.DataColumn finvoiceqty_remainColumn {
                get {
                    return this.columnfinvoiceqty_remain;
                }
            }
            
            public global::System.Data.DataColumn finvoicenum_remainColumn {
                get {
                    return this.columnfinvoicenum_remain;
                }
            }
            
            public global::System.Data.DataColumn finvmoney_remainColumn {
                get {
                    return this.columnfinvmoney_remain;
                }
            }
            
            public global::System.Data.DataColumn fnatinvmoney_remainColumn {
                get {
                    return this.columnfnatinvmoney_remain;
                }
            }
            
            /// <summary>
            /// Reads Rows.Count directly. Rows marked Deleted that existed before the last
            /// AcceptChanges stay in Rows, so they are counted until AcceptChanges removes them.
            /// Browsable(false) hides the value only from property browsers.
            /// </summary>
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            /// <summary>
            /// Gives positional access to rows, cast to the typed row class. Valid indexes run from
            /// 0 to Count-1: with 3 rows, this[2] is the last one and this[3] throws
            /// IndexOutOfRangeException from Rows. The cast needs every stored row to be an
            /// OrderDetailsRow, otherwise it throws InvalidCastException. Deleted rows are returned
            /// too, and reading their current values throws DeletedRowInaccessibleException.
            /// </summary>
            public OrderDetailsRow this[int index] {
                get {
                    return ((OrderDetailsRow)(this.Rows[index]));
                }
            }
            
            /// <summary>
            /// Attaches a detached row to this table. Rows.Add throws ArgumentNullException for
            /// null and ArgumentException if the row already belongs to this or another table. It
            /// also throws ConstraintException or NoNullAllowedException when the row breaks a
            /// constraint. The row must therefore come from this table's NewRow and not yet have
            /// been added.
            /// </summary>
            public void AddOrderDetailsRow(OrderDetailsRow row) {
                this.Rows.Add(row);
            }
            
            /// <summary>
            /// Being virtual, this method can be overridden by a subclass. It hands back the
            /// enumerator of Rows, so foreach over the table visits rows in collection order,
            /// including Deleted ones. Each item comes back typed as object and needs a cast to
            /// OrderDetailsRow.
            /// </summary>
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            /// <summary>
            /// DataTable.Clone copies columns and constraints without rows, and it builds the copy
            /// through CreateInstance, which is why the cast to OrderDetailsDataTable succeeds. The
            /// copy's typed Column properties return its own fields, so InitVars runs on the copy
            /// before it is returned, the same call Order.InitVars makes for each table it finds.
            /// </summary>
            public override global::System.Data.DataTable Clone() {
                OrderDetailsDataTable cln = ((OrderDetailsDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            /// <summary>
            /// DataTable calls CreateInstance when it needs a new table of the same kind, for
            /// example in Clone. Returning a plain DataTable here would make the cast in Clone
            /// throw InvalidCastException. The new instance runs the full constructor, so it starts
            /// named "OrderDetails" and initialized.
            /// </summary>
            protected override global::System.Data.DataTable CreateInstance() {
                return new OrderDetailsDataTable();
            }
            
        }
        
        public partial class OrderDetailsRow {
            
        }
        
        public partial class OrderHeaderDataTable {
            
            /// <summary>
            /// The header's cache of column objects. OrderHeaderRow's properties pass these fields,
            /// through the Column getters, to DataRow's indexer. A null field there raises
            /// ArgumentNullException, which passes through those properties as is, because they
            /// catch only InvalidCastException.
            /// </summary>
            private global::System.Data.DataColumn columnguid;
            
            /// <summary>
            /// Declared separately from the details table's columnid. Each table class keeps its
            /// own column fields, and they never refer to the same DataColumn.
            /// </summary>
            private global::System.Data.DataColumn columnid;
            
            private global::System.Data.DataColumn columnccode;
            
            private global::System.Data.DataColumn columnddate;
            
            private global::System.Data.DataColumn columncvencode;
            
            private global::System.Data.DataColumn columncvenname;
            
            private global::System.Data.DataColumn columncvenabbname;
            
            private global::System.Data.DataColumn columnivenauthid;
            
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
            
            private global::System.Data.DataColumn columncbargainno;
            
            private global::System.Data.DataColumn columncdepcode;
            
            private global::System.Data.DataColumn columncdepname;
            
            private global::System.Data.DataColumn columncpersoncode;
            
            private global::System.Data.DataColumn columncpersonname;
            
            private global::System.Data.DataColumn columniimbustype;
            
            private global::System.Data.DataColumn columncimbustypename;
            
            private global::System.Data.DataColumn columncptCode;
            
            private global::System.Data.DataColumn columncptname;
            
            private global::System.Data.DataColumn columnctmcode;
            
            private global::System.Data.DataColumn columnctmname;
            
            private global::System.Data.DataColumn columncincotermcode;
            
            private global::System.Data.DataColumn columncpaycode;
            
            private global::System.Data.DataColumn columncpayname;
            
            private global::System.Data.DataColumn columncpayitem;
            
            private global::System.Data.DataColumn columncsscode;
            
            private global::System.Data.DataColumn columncssname;
            
            private global::System.Data.DataColumn columncgatheringplan;
            
            private global::System.Data.DataColumn columncgatheringplanname;
            
            private global::System.Data.DataColumn columndcreditstart;
            
            private global::System.Data.DataColumn columndgatheringdate;
            
            private global::System.Data.DataColumn columnicreditdays;
            
            private global::System.Data.DataColumn columncexch_name;
            
            private global::System.Data.DataColumn columncexch_code;
            
            private global::System.Data.DataColumn columnfexchrate;
            
            private global::System.Data.DataColumn columnidec;
            
            private global::System.Data.DataColumn columnbcal;
            
            private global::System.Data.DataColumn columniswfcontrolled;
            
            private global::System.Data.DataColumn columncsportcode;
            
            private global::System.Data.DataColumn columncsportname;
            
            private global::System.Data.DataColumn columncaportcode;
            
            private global::System.Data.DataColumn columncaportname;
            
            private global::System.Data.DataColumn columncsccode;
            
            private global::System.Data.DataColumn columncscname;
            
            private global::System.Data.DataColumn columncarrivalplace;
            
            private global::System.Data.DataColumn columndlastladedate;
            
            private global::System.Data.DataColumn columnfgeneraloverflowrange;
            
            private global::System.Data.DataColumn columndplanarrivaldate;
            
            private global::System.Data.DataColumn columncmemo;
            
            private global::System.Data.DataColumn columncinvgeneraldesc;
            
            private global::System.Data.DataColumn columnfsummoney;
            
            private global::System.Data.DataColumn columncchinesesummoney;
            
            private global::System.Data.DataColumn columncenglishsummoney;
            
            private global::System.Data.DataColumn columnfnatsummoney;
            
            private global::System.Data.DataColumn columncmaker;
            
            private global::System.Data.DataColumn columncalter;
            
            private global::System.Data.DataColumn columndalterdate;
            
            private global::System.Data.DataColumn columncverifier;
            
            private global::System.Data.DataColumn columndverifydate;
            
            private global::System.Data.DataColumn columniverifystate;
            
            private global::System.Data.DataColumn columniflowstate;
            
            private global::System.Data.DataColumn columnireturncount;
            
            private global::System.Data.DataColumn columncverifystate;
            
            private global::System.Data.DataColumn columncprinter;
            
            private global::System.Data.DataColumn columndprintdate;
            
            private global::System.Data.DataColumn columniprinttime;
            
            private global::System.Data.DataColumn columnccloser;
            
            private global::System.Data.DataColumn columndclosedate;
            
            private global::System.Data.DataColumn columnclocker;
            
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
            
            private global::System.Data.DataColumn columncstate;
            
            private global::System.Data.DataColumn columnivtid;
            
            private global::System.Data.DataColumn columnufts;
            
            private global::System.Data.DataColumn columndmodifydate;
            
            private global::System.Data.DataColumn columncmodifier;
            
            private global::System.Data.DataColumn columndverifysystime;
            
            private global::System.Data.DataColumn columndcreatesystime;
            
            /// <summary>
            /// The last of the header column fields. A column added to this table needs its own
            /// field and Column property before OrderHeaderRow can read it the same way as the
            /// others.
            /// </summary>
            private global::System.Data.DataColumn columndmodifysystime;
            
            /// <summary>
            /// Each header table instance keeps its own subscriber lists. Handlers attached here do
            /// not reach the details table, which has its own four events with their own delegate
            /// type.
            /// </summary>
            public event OrderHeaderRowChangeEventHandler OrderHeaderRowChanging;
            
            public event OrderHeaderRowChangeEventHandler OrderHeaderRowChanged;
            
            /// <summary>
            /// Like the details table's events, these are not copied by Clone, because the copy is
            /// a fresh instance made by CreateInstance.
            /// </summary>
            public event OrderHeaderRowChangeEventHandler OrderHeaderRowDeleting;
            
            public event OrderHeaderRowChangeEventHandler OrderHeaderRowDeleted;
            
            /// <summary>
            /// "OrderHeader" must match the string Order.InitVars uses to find this table.
            /// InitClass runs inside BeginInit/EndInit so the table completes its initialization
            /// only after its columns are in place.
            /// </summary>
            public OrderHeaderDataTable() {
                this.TableName = "OrderHeader";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            /// <summary>
            /// As with the details table, the getter returns the cached field unchecked.
            /// OrderHeaderRow's properties depend on these getters returning this table's own
            /// columns.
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
            
            public global::System.Data.DataColumn ddateColumn {
                get {
                    return this.columnddate;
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
            
            public global::System.Data.DataColumn cbargainnoColumn {
                get {
                    return this.columncbargainno;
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
            
            public global::System.Data.DataColumn iimbustypeColumn {
                get {
                    return this.columniimbustype;
                }
            }
            
            public global::System.Data.DataColumn cimbustypenameColumn {
                get {
                    return this.columncimbustypename;
                }
            }
            
            public global::System.Data.DataColumn cptCodeColumn {
                get {
                    return this.columncptCode;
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
            
            public global::System.Data.DataColumn cpaycodeColumn {
                get {
                    return this.columncpaycode;
                }
            }
            
            public global::System.Data.DataColumn cpaynameColumn {
                get {
                    return this.columncpayname;
                }
            }
            
            public global::System.Data.DataColumn cpayitemColumn {
                get {
                    return this.columncpayitem;
                }
            }
            
            public global::System.Data.DataColumn csscodeColumn {
                get {
                    return this.columncsscode;
                }
            }
            
            public global::System.Data.DataColumn cssnameColumn {
                get {
                    return this.columncssname;
                }
            }
            
            public global::System.Data.DataColumn cgatheringplanColumn {
                get {
                    return this.columncgatheringplan;
                }
            }
            
            public global::System.Data.DataColumn cgatheringplannameColumn {
                get {
                    return this.columncgatheringplanname;
                }
            }
            
            public global::System.Data.DataColumn dcreditstartColumn {
                get {
                    return this.columndcreditstart;
                }
            }
            
            public global::System.Data.DataColumn dgatheringdateColumn {
                get {
                    return this.columndgatheringdate;
                }
            }
            
            public global::System.Data.DataColumn icreditdaysColumn {
                get {
                    return this.columnicreditdays;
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
            
            public global::System.Data.DataColumn iswfcontrolledColumn {
                get {
                    return this.columniswfcontrolled;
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
            
            public global::System.Data.DataColumn dlastladedateColumn {
                get {
                    return this.columndlastladedate;
                }
            }
            
            public global::System.Data.DataColumn fgeneraloverflowrangeColumn {
                get {
                    return this.columnfgeneraloverflowrange;
                }
            }
            
            public global::System.Data.DataColumn dplanarrivaldateColumn {
                get {
                    return this.columndplanarrivaldate;
                }
            }
            
            public global::System.Data.DataColumn cmemoColumn {
                get {
                    return this.columncmemo;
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
            
            public global::System.Data.DataColumn cmakerColumn {
                get {
                    return this.columncmaker;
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
            
            public global::System.Data.DataColumn cverifierColumn {
                get {
                    return this.columncverifier;
                }
            }
            
            public global::System.Data.DataColumn dverifydateColumn {
                get {
                    return this.columndverifydate;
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
            
            public global::System.Data.DataColumn cverifystateColumn {
                get {
                    return this.columncverifystate;
                }
            }
            
            public global::System.Data.DataColumn cprinterColumn {
                get {
                    return this.columncprinter;
                }
            }
            
            public global::System.Data.DataColumn dprintdateColumn {
                get {
                    return this.columndprintdate;
                }
            }
            
            public global::System.Data.DataColumn iprinttimeColumn {
                get {
                    return this.columniprinttime;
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
            
            public global::System.Data.DataColumn clockerColumn {
                get {
                    return this.columnclocker;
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
            
            public global::System.Data.DataColumn cstateColumn {
                get {
                    return this.columncstate;
                }
            }
            
            public global::System.Data.DataColumn ivtidColumn {
                get {
                    return this.columnivtid;
                }
            }
            
            public global::System.Data.DataColumn uftsColumn {
                get {
                    return this.columnufts;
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
            
            public global::System.Data.DataColumn dverifysystimeColumn {
                get {
                    return this.columndverifysystime;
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
            /// Counts every entry in Rows, including rows marked Deleted until AcceptChanges. It is
            /// therefore not the number of live rows when deletions are pending.
            /// </summary>
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            /// <summary>
            /// Same rule as the details indexer: 0 to Count-1 is valid, so with 1 row only this[0]
            /// works and this[1] throws IndexOutOfRangeException. The result is cast to
            /// OrderHeaderRow, which is the type whose properties follow below.
            /// </summary>
            public OrderHeaderRow this[int index] {
                get {
                    return ((OrderHeaderRow)(this.Rows[index]));
                }
            }
            
            /// <summary>
            /// Passes the row straight to Rows.Add. With EnforceConstraints true on the owning
            /// Order, a unique-constraint clash throws ConstraintException here and the row stays
            /// detached.
            /// </summary>
            public void AddOrderHeaderRow(OrderHeaderRow row) {
                this.Rows.Add(row);
            }
            
            /// <summary>
            /// Returns an untyped enumerator over Rows, so foreach needs an explicit OrderHeaderRow
            /// loop variable or cast. Deleted rows appear in the sequence, and reading their fields
            /// throws.
            /// </summary>
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            /// <summary>
            /// Schema-only copy, made through CreateInstance so the cast holds. InitVars is then
            /// called on the copy so that its typed Column getters serve the copy's columns.
            /// </summary>
            public override global::System.Data.DataTable Clone() {
                OrderHeaderDataTable cln = ((OrderHeaderDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            /// <summary>
            /// Lets DataTable create OrderHeaderDataTable instances on its own. It runs the full
            /// constructor, so each instance is named "OrderHeader" before Clone fills in the
            /// schema.
            /// </summary>
            protected override global::System.Data.DataTable CreateInstance() {
                return new OrderHeaderDataTable();
            }
            
        }
        
        public partial class OrderHeaderRow {
            
            /// <summary>
            /// Typed string access to this row's cvendefine9 value. The getter indexes the row with
            /// the header table's cached column and casts the result to string. A DBNull value
            /// fails that cast, and the catch turns the failure into StrongTypingException, so a
            /// missing value shows up as an exception and not as null.
            /// </summary>
            public string cvendefine9 {
                get {
                    // DataRow's indexer returns the row's default version: the proposed value
                    // while an edit is open, otherwise the current one. On a Deleted row it throws
                    // DeletedRowInaccessibleException, which is not an InvalidCastException and so
                    // passes through uncaught.
                    try {
                        return ((string)(this[this.tableOrderHeader.cvendefine9Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        // The message is Chinese text saying the value cannot be read because it
                        // is DBNull. The original InvalidCastException is kept as the inner
                        // exception, so callers can still see the failed cast.
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    // The assignment goes through DataRow's indexer, which converts the value to
                    // the column's DataType. It also raises ColumnChanging and ColumnChanged and
                    // applies the column's rules, such as ReadOnly or MaxLength, throwing when one
                    // of them rejects the value.
                    this[this.tableOrderHeader.cvendefine9Column] = value;
                }
            }
            
            /// <summary>
            /// Works the same way as cvendefine9: a stored "A1" reads back as "A1", and DBNull
            /// reads as StrongTypingException. Assigning outside BeginEdit on an Unchanged attached
            /// row changes its RowState to Modified at once.
            /// </summary>
            public string cvendefine10 {
                get {
                    try {
                        return ((string)(this[this.tableOrderHeader.cvendefine10Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOrderHeader.cvendefine10Column] = value;
                }
            }
            
            /// <summary>
            /// Unboxing to int needs the stored object to be a boxed Int32. DataRow keeps values in
            /// the column's DataType, so a stored 42 reads back as 42. DBNull throws
            /// StrongTypingException and is never turned into 0, so an absent value and zero stay
            /// distinct.
            /// </summary>
            public int cvendefine11 {
                get {
                    try {
                        return ((int)(this[this.tableOrderHeader.cvendefine11Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOrderHeader.cvendefine11Column] = value;
                }
            }
            
            /// <summary>
            /// The setter boxes the int, and the row converts it to the column's DataType on the
            /// way in. A value the column cannot hold makes DataRow's indexer throw
            /// ArgumentException, and the row keeps its old value.
            /// </summary>
            public int cvendefine12 {
                get {
                    try {
                        return ((int)(this[this.tableOrderHeader.cvendefine12Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOrderHeader.cvendefine12Column] = value;
                }
            }
            
            /// <summary>
            /// Unboxes to double: a stored 1.5 reads back as 1.5. If the column's DataType were not
            /// Double, the unboxing itself would throw InvalidCastException, and the catch would
            /// report it with the same DBNull message.
            /// </summary>
            public double cvendefine13 {
                get {
                    try {
                        return ((double)(this[this.tableOrderHeader.cvendefine13Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOrderHeader.cvendefine13Column] = value;
                }
            }
            
            /// <summary>
            /// The same double pattern as cvendefine13. Because double is a value type, this setter
            /// cannot store DBNull; clearing the column takes the row's indexer with DBNull.Value.
            /// </summary>
            public double cvendefine14 {
                get {
                    try {
                        return ((double)(this[this.tableOrderHeader.cvendefine14Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOrderHeader.cvendefine14Column] = value;
                }
            }
            
            /// <summary>
            /// Unboxes a DateTime struct. A DBNull value raises StrongTypingException, and no
            /// placeholder such as DateTime.MinValue is returned in its place, so callers must
            /// expect the exception for unset dates.
            /// </summary>
            public global::System.DateTime cvendefine15 {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableOrderHeader.cvendefine15Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOrderHeader.cvendefine15Column] = value;
                }
            }
            
            /// <summary>
            /// Another DateTime column read by unboxing. Writing inside BeginEdit stores a proposed
            /// value, which this getter returns until EndEdit commits it or CancelEdit discards it.
            /// </summary>
            public global::System.DateTime cvendefine16 {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableOrderHeader.cvendefine16Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOrderHeader.cvendefine16Column] = value;
                }
            }
            
            /// <summary>
            /// A string reader following the header's shared try/catch shape. On a row from NewRow
            /// that has not been added yet, it reads the column's default, which is DBNull unless
            /// DefaultValue is set, so it throws until a value is assigned.
            /// </summary>
            public string cbargainno {
                get {
                    try {
                        return ((string)(this[this.tableOrderHeader.cbargainnoColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOrderHeader.cbargainnoColumn] = value;
                }
            }
            
            /// <summary>
            /// A null column from cdepcodeColumn would surface as ArgumentNullException from the
            /// indexer and not as StrongTypingException, since the catch covers only
            /// InvalidCastException.
            /// </summary>
            public string cdepcode {
                get {
                    try {
                        return ((string)(this[this.tableOrderHeader.cdepcodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOrderHeader.cdepcodeColumn] = value;
                }
            }
            
            /// <summary>
            /// Reads and writes the cdepname column. The value is fetched through the indexer on
            /// every call with no caching in the row, so it reflects edits made through any other
            /// path to the same column.
            /// </summary>
            public string cdepname {
                get {
                    try {
                        return ((string)(this[this.tableOrderHeader.cdepnameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOrderHeader.cdepnameColumn] = value;
                }
            }
            
            /// <summary>
            /// A handler on the table's ColumnChanging event can throw, and the assignment in this
            /// setter then fails with that exception, leaving the value unchanged.
            /// </summary>
            public string cpersoncode {
                get {
                    try {
                        return ((string)(this[this.tableOrderHeader.cpersoncodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOrderHeader.cpersoncodeColumn] = value;
                }
            }
            
            /// <summary>
            /// String access to the cpersonname column. On a Deleted row, both the get and the set
            /// throw DeletedRowInaccessibleException, because the row's current version no longer
            /// exists.
            /// </summary>
            public string cpersonname {
                get {
                    try {
                        return ((string)(this[this.tableOrderHeader.cpersonnameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOrderHeader.cpersonnameColumn] = value;
                }
            }
            
            /// <summary>
            /// Int column read by unboxing, so the value must be a boxed Int32. A row holding 3
            /// reads back as 3, and DBNull raises StrongTypingException instead of returning 0.
            /// </summary>
            public int iimbustype {
                get {
                    try {
                        return ((int)(this[this.tableOrderHeader.iimbustypeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOrderHeader.iimbustypeColumn] = value;
                }
            }
            
            /// <summary>
            /// String reader and writer. If the column sets MaxLength, assigning a longer string
            /// throws ArgumentException and the stored value is kept.
            /// </summary>
            public string cimbustypename {
                get {
                    try {
                        return ((string)(this[this.tableOrderHeader.cimbustypenameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOrderHeader.cimbustypenameColumn] = value;
                }
            }
            
            /// <summary>
            /// Follows the row's string pattern for the cptCode column. The property name matches
            /// the column property cptCodeColumn letter for letter, case included.
            /// </summary>
            public string cptCode {
                get {
                    try {
                        return ((string)(this[this.tableOrderHeader.cptCodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOrderHeader.cptCodeColumn] = value;
                }
            }
            
            /// <summary>
            /// Reads cptname through the cached column. After RejectChanges on the row, it returns
            /// the original value again, because the indexer reads the current version.
            /// </summary>
            public string cptname {
                get {
                    try {
                        return ((string)(this[this.tableOrderHeader.cptnameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOrderHeader.cptnameColumn] = value;
                }
            }
            
            /// <summary>
            /// Same string access for ctmcode. When EnforceConstraints is true and a unique
            /// constraint covers this column, a clashing assignment throws ConstraintException.
            /// </summary>
            public string ctmcode {
                get {
                    try {
                        return ((string)(this[this.tableOrderHeader.ctmcodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOrderHeader.ctmcodeColumn] = value;
                }
            }
            
            /// <summary>
            /// A plain string get/set over ctmname. A DBNull cell raises StrongTypingException, so
            /// check IsNull on the row before reading when the column may be empty.
            /// </summary>
            public string ctmname {
                get {
                    try {
                        return ((string)(this[this.tableOrderHeader.ctmnameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOrderHeader.ctmnameColumn] = value;
                }
            }
            
            /// <summary>
            /// String access to cincotermcode. The cast happens inside the try, so only the
            /// conversion of the value is guarded, not the column lookup before it.
            /// </summary>
            public string cincotermcode {
                get {
                    try {
                        return ((string)(this[this.tableOrderHeader.cincotermcodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOrderHeader.cincotermcodeColumn] = value;
                }
            }
            
            /// <summary>
            /// Reads and writes cpaycode. Assigning a value makes the table raise its row change
            /// notifications; inside BeginEdit they wait until EndEdit.
            /// </summary>
            public string cpaycode {
                get {
                    try {
                        return ((string)(this[this.tableOrderHeader.cpaycodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOrderHeader.cpaycodeColumn] = value;
                }
            }
            
            /// <summary>
            /// String property over cpayname. The write is converted to the column's DataType,
            /// which can change the stored form if that type is not String.
            /// </summary>
            public string cpayname {
                get {
                    try {
                        return ((string)(this[this.tableOrderHeader.cpaynameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOrderHeader.cpaynameColumn] = value;
                }
            }
            
            /// <summary>
            /// String access to cpayitem. A read on a row that has been removed from its table, and
            /// is therefore detached, reads the default version; a read on a deleted row throws
            /// instead.
            /// </summary>
            public string cpayitem {
                get {
                    try {
                        return ((string)(this[this.tableOrderHeader.cpayitemColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOrderHeader.cpayitemColumn] = value;
                }
            }
            
            /// <summary>
            /// Follows the header's common string shape for csscode. The setter converts and checks
            /// the value in DataRow's indexer.
            /// </summary>
            public string csscode {
                get {
                    try {
                        return ((string)(this[this.tableOrderHeader.csscodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOrderHeader.csscodeColumn] = value;
                }
            }
            
            /// <summary>
            /// String access for cssname, with DBNull reported as StrongTypingException that keeps
            /// the failed cast as its inner exception.
            /// </summary>
            public string cssname {
                get {
                    try {
                        return ((string)(this[this.tableOrderHeader.cssnameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOrderHeader.cssnameColumn] = value;
                }
            }
            
            /// <summary>
            /// Reads cgatheringplan as a string. The column object comes from the table on every
            /// call, so a table whose column fields were never set fails here with
            /// ArgumentNullException.
            /// </summary>
            public string cgatheringplan {
                get {
                    try {
                        return ((string)(this[this.tableOrderHeader.cgatheringplanColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOrderHeader.cgatheringplanColumn] = value;
                }
            }
            
            /// <summary>
            /// String reader and writer for cgatheringplanname. Writing fires ColumnChanging before
            /// the value is stored and ColumnChanged after.
            /// </summary>
            public string cgatheringplanname {
                get {
                    try {
                        return ((string)(this[this.tableOrderHeader.cgatheringplannameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOrderHeader.cgatheringplannameColumn] = value;
                }
            }
            
            /// <summary>
            /// DateTime read by unboxing. An unset date raises StrongTypingException. Writing a
            /// DateTime is converted to the column's DataType, and a column of another type that
            /// cannot take a DateTime throws ArgumentException.
            /// </summary>
            public global::System.DateTime dcreditstart {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableOrderHeader.dcreditstartColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOrderHeader.dcreditstartColumn] = value;
                }
            }
            
            /// <summary>
            /// Second DateTime in this group, read and written the same way. Nothing here relates
            /// it to dcreditstart or icreditdays; each column is stored independently.
            /// </summary>
            public global::System.DateTime dgatheringdate {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableOrderHeader.dgatheringdateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOrderHeader.dgatheringdateColumn] = value;
                }
            }
            
            /// <summary>
            /// Int unboxing: a stored 30 reads back as 30. Like every value-typed property here, it
            /// cannot return or store DBNull.
            /// </summary>
            public int icreditdays {
                get {
                    try {
                        return ((int)(this[this.tableOrderHeader.icreditdaysColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOrderHeader.icreditdaysColumn] = value;
                }
            }
            
            /// <summary>
            /// String access to cexch_name. The underscore in the name is carried into the column
            /// property name cexch_nameColumn unchanged.
            /// </summary>
            public string cexch_name {
                get {
                    try {
                        return ((string)(this[this.tableOrderHeader.cexch_nameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOrderHeader.cexch_nameColumn] = value;
                }
            }
            
            /// <summary>
            /// String access to cexch_code, the second column sharing the cexch_ prefix. The two
            /// are read and written independently.
            /// </summary>
            public string cexch_code {
                get {
                    try {
                        return ((string)(this[this.tableOrderHeader.cexch_codeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOrderHeader.cexch_codeColumn] = value;
                }
            }
            
            /// <summary>
            /// Decimal unboxing keeps exact base-10 digits, so a stored 6.8312m reads back as
            /// 6.8312m with no binary rounding. DBNull raises StrongTypingException.
            /// </summary>
            public decimal fexchrate {
                get {
                    try {
                        return ((decimal)(this[this.tableOrderHeader.fexchrateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOrderHeader.fexchrateColumn] = value;
                }
            }
            
            /// <summary>
            /// Int read of the idec column. A boxed value of any other type, such as Int16, would
            /// also fail the unboxing and be reported with the same DBNull message.
            /// </summary>
            public int idec {
                get {
                    try {
                        return ((int)(this[this.tableOrderHeader.idecColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOrderHeader.idecColumn] = value;
                }
            }
            
            /// <summary>
            /// Unboxes a bool. DBNull throws and is not treated as false, so a missing flag and a
            /// false flag stay distinguishable.
            /// </summary>
            public bool bcal {
                get {
                    try {
                        return ((bool)(this[this.tableOrderHeader.bcalColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOrderHeader.bcalColumn] = value;
                }
            }
            
            /// <summary>
            /// Bool access for iswfcontrolled. The setter boxes true or false, and the column's
            /// DataType conversion applies on store.
            /// </summary>
            public bool iswfcontrolled {
                get {
                    try {
                        return ((bool)(this[this.tableOrderHeader.iswfcontrolledColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOrderHeader.iswfcontrolledColumn] = value;
                }
            }
            
            /// <summary>
            /// String property for csportcode. It is read and written independently of csportname.
            /// </summary>
            public string csportcode {
                get {
                    try {
                        return ((string)(this[this.tableOrderHeader.csportcodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOrderHeader.csportcodeColumn] = value;
                }
            }
            
            /// <summary>
            /// String access to csportname, using the same guarded cast as the other string
            /// columns.
            /// </summary>
            public string csportname {
                get {
                    try {
                        return ((string)(this[this.tableOrderHeader.csportnameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOrderHeader.csportnameColumn] = value;
                }
            }
            
            /// <summary>
            /// Reads and writes caportcode as a string. A failed conversion on write throws
            /// ArgumentException from the row and leaves the value unchanged.
            /// </summary>
            public string caportcode {
                get {
                    try {
                        return ((string)(this[this.tableOrderHeader.caportcodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOrderHeader.caportcodeColumn] = value;
                }
            }
            
            /// <summary>
            /// String access for caportname. DBNull raises StrongTypingException, not null.
            /// </summary>
            public string caportname {
                get {
                    try {
                        return ((string)(this[this.tableOrderHeader.caportnameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOrderHeader.caportnameColumn] = value;
                }
            }
            
            /// <summary>
            /// String reader and writer for csccode, through the cached csccodeColumn.
            /// </summary>
            public string csccode {
                get {
                    try {
                        return ((string)(this[this.tableOrderHeader.csccodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOrderHeader.csccodeColumn] = value;
                }
            }
            
            /// <summary>
            /// String access for cscname. Values are not trimmed or normalized here; what the
            /// column stores is what the getter returns.
            /// </summary>
            public string cscname {
                get {
                    try {
                        return ((string)(this[this.tableOrderHeader.cscnameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOrderHeader.cscnameColumn] = value;
                }
            }
            
            /// <summary>
            /// String property for carrivalplace. An edit open through BeginEdit is visible to this
            /// getter before EndEdit, because it reads the proposed version.
            /// </summary>
            public string carrivalplace {
                get {
                    try {
                        return ((string)(this[this.tableOrderHeader.carrivalplaceColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOrderHeader.carrivalplaceColumn] = value;
                }
            }
            
            /// <summary>
            /// DateTime unboxing for dlastladedate. An unset date throws StrongTypingException. The
            /// setter stores the DateTime after conversion to the column type.
            /// </summary>
            public global::System.DateTime dlastladedate {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableOrderHeader.dlastladedateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOrderHeader.dlastladedateColumn] = value;
                }
            }
            
            /// <summary>
            /// Decimal access to fgeneraloverflowrange. Unboxing needs a boxed Decimal, so the
            /// column's DataType has to be Decimal for reads to work.
            /// </summary>
            public decimal fgeneraloverflowrange {
                get {
                    try {
                        return ((decimal)(this[this.tableOrderHeader.fgeneraloverflowrangeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOrderHeader.fgeneraloverflowrangeColumn] = value;
                }
            }
            
            /// <summary>
            /// Another DateTime column. A row from NewRow that has not been added reads DBNull here
            /// unless the column has a DefaultValue, so read only after assigning.
            /// </summary>
            public global::System.DateTime dplanarrivaldate {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableOrderHeader.dplanarrivaldateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOrderHeader.dplanarrivaldateColumn] = value;
                }
            }
            
            /// <summary>
            /// String access for cmemo. If MaxLength is set on the column, a long memo fails on
            /// write with ArgumentException.
            /// </summary>
            public string cmemo {
                get {
                    try {
                        return ((string)(this[this.tableOrderHeader.cmemoColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOrderHeader.cmemoColumn] = value;
                }
            }
            
            /// <summary>
            /// String reader and writer over cinvgeneraldesc, following the row's guarded cast
            /// pattern.
            /// </summary>
            public string cinvgeneraldesc {
                get {
                    try {
                        return ((string)(this[this.tableOrderHeader.cinvgeneraldescColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOrderHeader.cinvgeneraldescColumn] = value;
                }
            }
            
            /// <summary>
            /// Decimal access to fsummoney. Nothing in the row computes or checks it against other
            /// columns; it returns whatever was stored, for example 1250.00m.
            /// </summary>
            public decimal fsummoney {
                get {
                    try {
                        return ((decimal)(this[this.tableOrderHeader.fsummoneyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOrderHeader.fsummoneyColumn] = value;
                }
            }
            
            /// <summary>
            /// String property for cchinesesummoney. It is stored and returned as given and is not
            /// derived from fsummoney by anything in the row.
            /// </summary>
            public string cchinesesummoney {
                get {
                    try {
                        return ((string)(this[this.tableOrderHeader.cchinesesummoneyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOrderHeader.cchinesesummoneyColumn] = value;
                }
            }
            
            /// <summary>
            /// String property for cenglishsummoney. Like cchinesesummoney, it is independent of
            /// the numeric sum columns.
            /// </summary>
            public string cenglishsummoney {
                get {
                    try {
                        return ((string)(this[this.tableOrderHeader.cenglishsummoneyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOrderHeader.cenglishsummoneyColumn] = value;
                }
            }
            
            /// <summary>
            /// Decimal access to fnatsummoney. Setting fsummoney does not update it; each decimal
            /// column must be written on its own.
            /// </summary>
            public decimal fnatsummoney {
                get {
                    try {
                        return ((decimal)(this[this.tableOrderHeader.fnatsummoneyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOrderHeader.fnatsummoneyColumn] = value;
                }
            }
            
            /// <summary>
            /// String access for cmaker. A DBNull value throws StrongTypingException, so an unset
            /// value has to be tested with IsNull before reading.
            /// </summary>
            public string cmaker {
                get {
                    try {
                        return ((string)(this[this.tableOrderHeader.cmakerColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOrderHeader.cmakerColumn] = value;
                }
            }
            
            /// <summary>
            /// String reader and writer for calter. Assigning marks an attached Unchanged row as
            /// Modified.
            /// </summary>
            public string calter {
                get {
                    try {
                        return ((string)(this[this.tableOrderHeader.calterColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOrderHeader.calterColumn] = value;
                }
            }
            
            /// <summary>
            /// DateTime unboxing for dalterdate. Nothing in the row keeps it in step with calter;
            /// each is written separately.
            /// </summary>
            public global::System.DateTime dalterdate {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableOrderHeader.dalterdateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOrderHeader.dalterdateColumn] = value;
                }
            }
            
            /// <summary>
            /// String access for cverifier, read with the same try/catch as the other string
            /// columns.
            /// </summary>
            public string cverifier {
                get {
                    try {
                        return ((string)(this[this.tableOrderHeader.cverifierColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOrderHeader.cverifierColumn] = value;
                }
            }
            
            /// <summary>
            /// DateTime property for dverifydate. An absent date throws StrongTypingException, not
            /// a default value.
            /// </summary>
            public global::System.DateTime dverifydate {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableOrderHeader.dverifydateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOrderHeader.dverifydateColumn] = value;
                }
            }
            
            /// <summary>
            /// Int access to iverifystate by unboxing. The row places no range check on the value;
            /// whatever the int column holds is returned.
            /// </summary>
            public int iverifystate {
                get {
                    try {
                        return ((int)(this[this.tableOrderHeader.iverifystateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOrderHeader.iverifystateColumn] = value;
                }
            }
            
            /// <summary>
            /// Int property for iflowstate. Its setter converts through the column's DataType, and
            /// values the column cannot hold throw ArgumentException.
            /// </summary>
            public int iflowstate {
                get {
                    try {
                        return ((int)(this[this.tableOrderHeader.iflowstateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOrderHeader.iflowstateColumn] = value;
                }
            }
            
            /// <summary>
            /// Int access to ireturncount. The row has no increment helper, so updating it means a
            /// read, an add and a write, and that read throws if the cell is DBNull.
            /// </summary>
            public int ireturncount {
                get {
                    try {
                        return ((int)(this[this.tableOrderHeader.ireturncountColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOrderHeader.ireturncountColumn] = value;
                }
            }
            
            /// <summary>
            /// String property for cverifystate. It is separate from the int iverifystate column,
            /// and neither is derived from the other here.
            /// </summary>
            public string cverifystate {
                get {
                    try {
                        return ((string)(this[this.tableOrderHeader.cverifystateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOrderHeader.cverifystateColumn] = value;
                }
            }
            
            /// <summary>
            /// String access to cprinter, with DBNull reported as StrongTypingException.
            /// </summary>
            public string cprinter {
                get {
                    try {
                        return ((string)(this[this.tableOrderHeader.cprinterColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOrderHeader.cprinterColumn] = value;
                }
            }
            
            /// <summary>
            /// DateTime unboxing for dprintdate. It is read and written independently of cprinter
            /// and iprinttime.
            /// </summary>
            public global::System.DateTime dprintdate {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableOrderHeader.dprintdateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOrderHeader.dprintdateColumn] = value;
                }
            }
            
            /// <summary>
            /// Int property for iprinttime. Unboxing needs a boxed Int32, so a stored 2 reads back
            /// as 2.
            /// </summary>
            public int iprinttime {
                get {
                    try {
                        return ((int)(this[this.tableOrderHeader.iprinttimeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOrderHeader.iprinttimeColumn] = value;
                }
            }
            
            /// <summary>
            /// String access for ccloser through the cached ccloserColumn.
            /// </summary>
            public string ccloser {
                get {
                    try {
                        return ((string)(this[this.tableOrderHeader.ccloserColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOrderHeader.ccloserColumn] = value;
                }
            }
            
            /// <summary>
            /// DateTime property for dclosedate. An unset date throws and does not return
            /// DateTime.MinValue.
            /// </summary>
            public global::System.DateTime dclosedate {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableOrderHeader.dclosedateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOrderHeader.dclosedateColumn] = value;
                }
            }
            
            /// <summary>
            /// String reader and writer for clocker, following the common guarded cast.
            /// </summary>
            public string clocker {
                get {
                    try {
                        return ((string)(this[this.tableOrderHeader.clockerColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOrderHeader.clockerColumn] = value;
                }
            }
            
            /// <summary>
            /// The cdefine properties do not share one type: cdefine1 is string, cdefine4 and
            /// cdefine6 are DateTime, cdefine5 and cdefine15 are int, and cdefine7 is decimal. Each
            /// getter unboxes to its own declared type.
            /// </summary>
            public string cdefine1 {
                get {
                    try {
                        return ((string)(this[this.tableOrderHeader.cdefine1Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOrderHeader.cdefine1Column] = value;
                }
            }
            
            /// <summary>
            /// String access to cdefine2, read and written like cdefine1.
            /// </summary>
            public string cdefine2 {
                get {
                    try {
                        return ((string)(this[this.tableOrderHeader.cdefine2Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOrderHeader.cdefine2Column] = value;
                }
            }
            
            /// <summary>
            /// String access to cdefine3, the last string before the DateTime cdefine4.
            /// </summary>
            public string cdefine3 {
                get {
                    try {
                        return ((string)(this[this.tableOrderHeader.cdefine3Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOrderHeader.cdefine3Column] = value;
                }
            }
            
            /// <summary>
            /// Unboxes a DateTime even though the name follows the cdefine string pattern. The
            /// column must therefore hold DateTime values, or reads fail with the DBNull message.
            /// </summary>
            public global::System.DateTime cdefine4 {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableOrderHeader.cdefine4Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOrderHeader.cdefine4Column] = value;
                }
            }
            
            /// <summary>
            /// Int unboxing for cdefine5. DBNull throws StrongTypingException instead of returning
            /// 0.
            /// </summary>
            public int cdefine5 {
                get {
                    try {
                        return ((int)(this[this.tableOrderHeader.cdefine5Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOrderHeader.cdefine5Column] = value;
                }
            }
            
            /// <summary>
            /// DateTime property for cdefine6, read by unboxing like cdefine4.
            /// </summary>
            public global::System.DateTime cdefine6 {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableOrderHeader.cdefine6Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOrderHeader.cdefine6Column] = value;
                }
            }
            
            /// <summary>
            /// Decimal access to cdefine7. A stored 3.50m reads back with its scale kept, as 3.50m.
            /// </summary>
            public decimal cdefine7 {
                get {
                    try {
                        return ((decimal)(this[this.tableOrderHeader.cdefine7Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOrderHeader.cdefine7Column] = value;
                }
            }
            
            /// <summary>
            /// String access to cdefine8, the first of a run of string cdefine properties up to
            /// cdefine14.
            /// </summary>
            public string cdefine8 {
                get {
                    try {
                        return ((string)(this[this.tableOrderHeader.cdefine8Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOrderHeader.cdefine8Column] = value;
                }
            }
            
            /// <summary>
            /// String property for cdefine9. It is independent of cvendefine9, which belongs to a
            /// different column.
            /// </summary>
            public string cdefine9 {
                get {
                    try {
                        return ((string)(this[this.tableOrderHeader.cdefine9Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOrderHeader.cdefine9Column] = value;
                }
            }
            
            /// <summary>
            /// String reader and writer over cdefine10, with the shared DBNull handling.
            /// </summary>
            public string cdefine10 {
                get {
                    try {
                        return ((string)(this[this.tableOrderHeader.cdefine10Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOrderHeader.cdefine10Column] = value;
                }
            }
            
            /// <summary>
            /// String access to cdefine11. The header's cvendefine11 is an int, so the two are not
            /// interchangeable.
            /// </summary>
            public string cdefine11 {
                get {
                    try {
                        return ((string)(this[this.tableOrderHeader.cdefine11Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOrderHeader.cdefine11Column] = value;
                }
            }
            
            /// <summary>
            /// String property for cdefine12, read through its cached column object.
            /// </summary>
            public string cdefine12 {
                get {
                    try {
                        return ((string)(this[this.tableOrderHeader.cdefine12Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOrderHeader.cdefine12Column] = value;
                }
            }
            
            /// <summary>
            /// String access to cdefine13, following the common try/catch pattern.
            /// </summary>
            public string cdefine13 {
                get {
                    try {
                        return ((string)(this[this.tableOrderHeader.cdefine13Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOrderHeader.cdefine13Column] = value;
                }
            }
            
            /// <summary>
            /// String property for cdefine14, the last string in the cdefine run.
            /// </summary>
            public string cdefine14 {
                get {
                    try {
                        return ((string)(this[this.tableOrderHeader.cdefine14Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOrderHeader.cdefine14Column] = value;
                }
            }
            
            /// <summary>
            /// Int unboxing for cdefine15. A stored 7 reads back as 7; a DBNull value raises
            /// StrongTypingException, and the setter cannot store DBNull because int is a value
            /// type.
            /// </summary>
            public int cdefine15 {
                get {
                    try {
                        return ((int)(this[this.tableOrderHeader.cdefine15Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOrderHeader.cdefine15Column] = value;
                }
            }
            
        }
        
    }
}

/*
 * Defines part of a typed ADO.NET table of invoice detail rows, nested inside the UnFeeInvoice
 * dataset. Rows come in either as ready-made rows or as one positional argument per column, which
 * is packed into ItemArray and appended to Rows. The indexer and the enumerator read rows back
 * from that same Rows collection. InitVars looks up each column by name and caches it in a field
 * that the accessors return. Clone reruns InitVars so that a copy reads its own columns, and every
 * event subscription is made under a lock on the table instance.
 */
namespace SelsaRo.U8.IM.Framework.DataModle {
    public partial class UnFeeInvoice : IMDataSet {
        public partial class UnFeeInvoiceDetailDataTable : IMDataTable, System.Collections.IEnumerable {
            /// <summary>
            /// Each column accessor returns only the field that InitVars cached and does no lookup
            /// of its own. It yields null until InitVars has run, or when the name lookup there
            /// found no column.
            /// </summary>
            internal System.Data.DataColumn isorownoColumn {
                get { return this.columnisorowno; }
            }

            /// <summary>
            /// Returns the cached column for sodid. Its value is filled positionally in the long
            /// AddUnFeeInvoiceDetailRow overload, so its place in the column order must match that
            /// argument's place.
            /// </summary>
            internal System.Data.DataColumn sodidColumn {
                get { return this.columnsodid; }
            }

            /// <summary>
            /// fpaymoney and fnatpaymoney are both passed as decimal into their columns. A
            /// maintainer must keep each getter paired with the field InitVars assigns under the
            /// same name.
            /// </summary>
            internal System.Data.DataColumn fpaymoneyColumn {
                get { return this.columnfpaymoney; }
            }

            internal System.Data.DataColumn fnatpaymoneyColumn {
                get { return this.columnfnatpaymoney; }
            }

            internal System.Data.DataColumn ccredenceColumn {
                get { return this.columnccredence; }
            }

            internal System.Data.DataColumn cciqcodeColumn {
                get { return this.columncciqcode; }
            }

            internal System.Data.DataColumn cexpcodeColumn {
                get { return this.columncexpcode; }
            }

            internal System.Data.DataColumn itaxrateColumn {
                get { return this.columnitaxrate; }
            }

            internal System.Data.DataColumn cExpNameColumn {
                get { return this.columncExpName; }
            }

            internal System.Data.DataColumn cExpEnNameColumn {
                get { return this.columncExpEnName; }
            }
            
            /// <summary>
            /// Casts the row at a zero-based position to the typed row. An index outside 0..Count-1
            /// throws from the Rows collection, and a row that is not an UnFeeInvoiceDetailRow
            /// throws InvalidCastException at the cast.
            /// </summary>
            public UnFeeInvoiceDetailRow this[int index] {
                get {
                    return ((UnFeeInvoiceDetailRow)(this.Rows[index]));
                }
            }
            
            /// <summary>
            /// The event accessors only add or remove handlers on backing delegate fields. Nothing
            /// in this part raises them, so subscribing here has no effect unless other code fires
            /// those delegates.
            /// </summary>
            public event UnFeeInvoiceDetailRowChangeEventHandler UnFeeInvoiceDetailRowChanged {
                // MethodImplOptions.Synchronized on an instance accessor locks on the table object
                // itself. Two threads adding or removing handlers at the same moment therefore
                // cannot lose each other's delegate.
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                add { this.unFeeInvoiceDetailRowChanged += value; }
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                remove { this.unFeeInvoiceDetailRowChanged -= value; }
            }
            
            /// <summary>
            /// Same locking pattern as the Changed event, applied to the Changing handler list.
            /// Each of the four events keeps a separate delegate field, so removing a handler here
            /// leaves the others untouched.
            /// </summary>
            public event UnFeeInvoiceDetailRowChangeEventHandler UnFeeInvoiceDetailRowChanging {
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                add { this.unFeeInvoiceDetailRowChanging += value; }
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                remove { this.unFeeInvoiceDetailRowChanging -= value; }
            }
            
            /// <summary>
            /// Handlers for Deleted are kept apart from those for Deleting. Removing a handler that
            /// was never added leaves the delegate unchanged and does not throw.
            /// </summary>
            public event UnFeeInvoiceDetailRowChangeEventHandler UnFeeInvoiceDetailRowDeleted {
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                add { this.unFeeInvoiceDetailRowDeleted += value; }
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                remove { this.unFeeInvoiceDetailRowDeleted -= value; }
            }
            
            public event UnFeeInvoiceDetailRowChangeEventHandler UnFeeInvoiceDetailRowDeleting {
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                add { this.unFeeInvoiceDetailRowDeleting += value; }
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                remove { this.unFeeInvoiceDetailRowDeleting -= value; }
            }
            
            /// <summary>
            /// Appends a row the caller has already built, normally one taken from this table's
            /// NewRow. The Rows collection rejects a row that belongs to another table or is
            /// already in this one, by throwing ArgumentException.
            /// </summary>
            public void AddUnFeeInvoiceDetailRow(UnFeeInvoiceDetailRow row) {
                this.Rows.Add(row);
            }
            
            /// <summary>
            /// Builds and appends a row in one call. Because the parameters are value types for
            /// numbers and dates, this overload can never store DBNull in those columns. A caller
            /// who wants an empty date or amount must use NewRow and the single-row overload
            /// instead.
            /// </summary>
            public UnFeeInvoiceDetailRow AddUnFeeInvoiceDetailRow(int autoid, int id, string guids, string cinvcode, string cinvname, string cenglishname, string cinvaddcode, string cinvstd, string ccomunitcode, string ccomunitname, string cpucomunitcode, string cpucomunitname, decimal fchangrate, decimal fquantity, decimal fnum, decimal finqty, decimal finnum, decimal fprice, decimal fmoney, decimal fnatprice, decimal fnatmoney, decimal ftaxprice, decimal ftaxmoney, decimal fnattaxprice, decimal fnattaxmoney, decimal ftax, decimal fnattax, System.DateTime dcalcdate, string citem_class, string citem_cname, string citemcode, string citemname, decimal foverflowrange, string cveninvcode, string cveninvname, string cnlostcode, decimal ilostquan, decimal mnlosttax, decimal inlostquan, decimal inlostMoney, string objectid_source, int autoid_source, string ufts_source, int irowno_source, string cfree1, string cfree2, string cfree3, string cfree4, string cfree5, string cfree6, string cfree7, string cfree8, string cfree9, string cfree10, string cdefine22, string cdefine23, string cdefine24, string cdefine25, string cdefine26, string cdefine27, string cdefine28, string cdefine29, string cdefine30, string cdefine31, string cdefine32, string cdefine33, string cdefine34, string cdefine35, System.DateTime cdefine36, System.DateTime cdefine37, string cinvdefine1, string cinvdefine2, string cinvdefine3, string cinvdefine4, string cinvdefine5, string cinvdefine6, string cinvdefine7, string cinvdefine8, string cinvdefine9, string cinvdefine10, int cinvdefine11, int cinvdefine12, double cinvdefine13, double cinvdefine14, System.DateTime cinvdefine15, System.DateTime cinvdefine16, byte igrouptype, string cordercode, int iorderrowno, int iorderautoid, int sotypeid, string csocode, int isorowno, int sodid, decimal fpaymoney, decimal fnatpaymoney, string ccredence, string cciqcode, string cexpcode, decimal itaxrate, string cExpName, string cExpEnName) {
                // NewRow gives a detached row shaped by this table's columns. The cast assumes the
                // table creates typed rows; if it did not, the cast would throw before any value
                // is stored.
                UnFeeInvoiceDetailRow rowUnFeeInvoiceDetailRow = ((UnFeeInvoiceDetailRow)(this.NewRow()));
                // ItemArray assigns values strictly by position, first element to the first column
                // and so on. For example, calling with autoid 5 and id 12 stores 5 in the first
                // column and 12 in the second only while the table's columns stay in the same
                // order as these parameters. Inserting a column anywhere without updating this
                // list shifts every later value by one place. Each value is converted to its
                // column's type; an array longer than the column list, or a value the column
                // cannot take, makes the assignment throw.
                rowUnFeeInvoiceDetailRow.ItemArray = new object[] {
                        autoid,
                        id,
                        guids,
                        cinvcode,
                        cinvname,
                        cenglishname,
                        cinvaddcode,
                        cinvstd,
                        ccomunitcode,
                        ccomunitname,
                        cpucomunitcode,
                        cpucomunitname,
                        fchangrate,
                        fquantity,
                        fnum,
                        finqty,
                        finnum,
                        fprice,
                        fmoney,
                        fnatprice,
                        fnatmoney,
                        ftaxprice,
                        ftaxmoney,
                        fnattaxprice,
                        fnattaxmoney,
                        ftax,
                        fnattax,
                        dcalcdate,
                        citem_class,
                        citem_cname,
                        citemcode,
                        citemname,
                        foverflowrange,
                        cveninvcode,
                        cveninvname,
                        cnlostcode,
                        ilostquan,
                        mnlosttax,
                        inlostquan,
                        inlostMoney,
                        objectid_source,
                        autoid_source,
                        ufts_source,
                        irowno_source,
                        cfree1,
                        cfree2,
                        cfree3,
                        cfree4,
                        cfree5,
                        cfree6,
                        cfree7,
                        cfree8,
                        cfree9,
                        cfree10,
                        cdefine22,
                        cdefine23,
                        cdefine24,
                        cdefine25,
                        cdefine26,
                        cdefine27,
                        cdefine28,
                        cdefine29,
                        cdefine30,
                        cdefine31,
                        cdefine32,
                        cdefine33,
                        cdefine34,
                        cdefine35,
                        cdefine36,
                        cdefine37,
                        cinvdefine1,
                        cinvdefine2,
                        cinvdefine3,
                        cinvdefine4,
                        cinvdefine5,
                        cinvdefine6,
                        cinvdefine7,
                        cinvdefine8,
                        cinvdefine9,
                        cinvdefine10,
                        cinvdefine11,
                        cinvdefine12,
                        cinvdefine13,
                        cinvdefine14,
                        cinvdefine15,
                        cinvdefine16,
                        igrouptype,
                        cordercode,
                        iorderrowno,
                        iorderautoid,
                        sotypeid,
                        csocode,
                        isorowno,
                        sodid,
                        fpaymoney,
                        fnatpaymoney,
                        ccredence,
                        cciqcode,
                        cexpcode,
                        itaxrate,
                        cExpName,
                        cExpEnName};
                // The row joins the table only here, after all values are set, so a failed
                // ItemArray assignment above leaves the table unchanged.
                this.Rows.Add(rowUnFeeInvoiceDetailRow);
                // Returns the same instance now held in Rows, so edits made through it change the
                // stored row directly.
                return rowUnFeeInvoiceDetailRow;
            }
            
            /// <summary>
            /// Enumerates the DataRowCollection, whose items come back as object. Callers cast each
            /// one to the typed row themselves, and an empty table yields no items.
            /// </summary>
            public System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            /// <summary>
            /// Produces a schema-only copy with the same columns and no rows. The copy is a new
            /// detail table whose column fields are rebound to its own columns.
            /// </summary>
            public override System.Data.DataTable Clone() {
                // The cast succeeds because DataTable.Clone obtains the new instance through
                // CreateInstance, which this class overrides to return its own type.
                UnFeeInvoiceDetailDataTable cln = ((UnFeeInvoiceDetailDataTable)(base.Clone()));
                // Rebinds the clone's cached column fields to the columns in the clone's own
                // Columns collection. The accessors on the copy then hand back columns that
                // actually belong to the copy.
                cln.InitVars();
                return cln;
            }
            
            /// <summary>
            /// Called by the base class when it needs an empty table of this type, as during Clone.
            /// Returning a plain DataTable here would make the cast in Clone fail.
            /// </summary>
            protected override System.Data.DataTable CreateInstance() {
                return new UnFeeInvoiceDetailDataTable();
            }

            /// <summary>
            /// Refreshes every cached column field by name from Columns. It must run after the
            /// columns exist and again whenever the table instance changes, as Clone shows.
            /// </summary>
            internal void InitVars() {
                // The DataColumnCollection string indexer returns null for an unknown name rather
                // than throwing. A renamed or missing column therefore leaves its field null, and
                // the failure shows up later wherever that accessor is used.
                this.columnautoid = base.Columns["autoid"];
                this.columnid = base.Columns["id"];
                this.columnguids = base.Columns["guids"];
                this.columncinvcode = base.Columns["cinvcode"];
                this.columncinvname = base.Columns["cinvname"];
                this.columncenglishname = base.Columns["cenglishname"];
                this.columncinvaddcode = base.Columns["cinvaddcode"];
                this.columncinvstd = base.Columns["cinvstd"];
                this.columnccomunitcode = base.Columns["ccomunitcode"];
                this.columnccomunitname = base.Columns["ccomunitname"];
                this.columncpucomunitcode = base.Columns["cpucomunitcode"];
                this.columncpucomunitname = base.Columns["cpucomunitname"];
                this.columnfchangrate = base.Columns["fchangrate"];
                this.columnfquantity = base.Columns["fquantity"];
                this.columnfnum = base.Columns["fnum"];
                this.columnfinqty = base.Columns["finqty"];
                this.columnfinnum = base.Columns["finnum"];
                this.columnfprice = base.Columns["fprice"];
                this.columnfmoney = base.Columns["fmoney"];
                this.columnfnatprice = base.Columns["fnatprice"];
                this.columnfnatmoney = base.Columns["fnatmoney"];
                this.columnftaxprice = base.Columns["ftaxprice"];
                this.columnftaxmoney = base.Columns["ftaxmoney"];
                this.columnfnattaxprice = base.Columns["fnattaxprice"];
                this.columnfnattaxmoney = base.Columns["fnattaxmoney"];
                this.columnftax = base.Columns["ftax"];
                this.columnfnattax = base.Columns["fnattax"];
                this.columndcalcdate = base.Columns["dcalcdate"];
                this.columncitem_class = base.Columns["citem_class"];
                this.columncitem_cname = base.Columns["citem_cname"];
                this.columncitemcode = base.Columns["citemcode"];
                this.columncitemname = base.Columns["citemname"];
                this.columnfoverflowrange = base.Columns["foverflowrange"];
                this.columncveninvcode = base.Columns["cveninvcode"];
                this.columncveninvname = base.Columns["cveninvname"];
                this.columncnlostcode = base.Columns["cnlostcode"];
                this.columnilostquan = base.Columns["ilostquan"];
                this.columnmnlosttax = base.Columns["mnlosttax"];
                this.columninlostquan = base.Columns["inlostquan"];
                this.columninlostMoney = base.Columns["inlostMoney"];
                this.columnobjectid_source = base.Columns["objectid_source"];
                this.columnautoid_source = base.Columns["autoid_source"];
                this.columnufts_source = base.Columns["ufts_source"];
                this.columnirowno_source = base.Columns["irowno_source"];
                // The ten cfree columns are mapped one by one. Their string parameters in
                // AddUnFeeInvoiceDetailRow appear in the same order, cfree1 through cfree10.
                this.columncfree1 = base.Columns["cfree1"];
                this.columncfree2 = base.Columns["cfree2"];
                this.columncfree3 = base.Columns["cfree3"];
                this.columncfree4 = base.Columns["cfree4"];
                this.columncfree5 = base.Columns["cfree5"];
                this.columncfree6 = base.Columns["cfree6"];
                this.columncfree7 = base.Columns["cfree7"];
                this.columncfree8 = base.Columns["cfree8"];
                this.columncfree9 = base.Columns["cfree9"];
                this.columncfree10 = base.Columns["cfree10"];
                this.columncdefine22 = base.Columns["cdefine22"];
                this.columncdefine23 = base.Columns["cdefine23"];
                this.columncdefine24 = base.Columns["cdefine24"];
                this.columncdefine25 = base.Columns["cdefine25"];
                this.columncdefine26 = base.Columns["cdefine26"];
                this.columncdefine27 = base.Columns["cdefine27"];
                this.columncdefine28 = base.Columns["cdefine28"];
                this.columncdefine29 = base.Columns["cdefine29"];
                this.columncdefine30 = base.Columns["cdefine30"];
                this.columncdefine31 = base.Columns["cdefine31"];
                this.columncdefine32 = base.Columns["cdefine32"];
                this.columncdefine33 = base.Columns["cdefine33"];
                this.columncdefine34 = base.Columns["cdefine34"];
                this.columncdefine35 = base.Columns["cdefine35"];
                // cdefine36 and cdefine37 are looked up the same way as the string cdefine
                // columns, yet the add overload passes them as DateTime. The field name says
                // nothing of the column's data type.
                this.columncdefine36 = base.Columns["cdefine36"];
                this.columncdefine37 = base.Columns["cdefine37"];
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
                // cinvdefine11 to cinvdefine16 take int, double and DateTime arguments in the add
                // overload. The name-based lookup here is the same whatever the column's type.
                this.columncinvdefine11 = base.Columns["cinvdefine11"];
                this.columncinvdefine12 = base.Columns["cinvdefine12"];
                this.columncinvdefine13 = base.Columns["cinvdefine13"];
                this.columncinvdefine14 = base.Columns["cinvdefine14"];
                this.columncinvdefine15 = base.Columns["cinvdefine15"];
                this.columncinvdefine16 = base.Columns["cinvdefine16"];
                this.columnigrouptype = base.Columns["igrouptype"];
                this.columncordercode = base.Columns["cordercode"];
                this.columniorderrowno = base.Columns["iorderrowno"];
                this.columniorderautoid = base.Columns["iorderautoid"];
                this.columnsotypeid = base.Columns["sotypeid"];
                this.columncsocode = base.Columns["csocode"];
                // The names from isorowno onward match the accessors at the top of this part. Each
                // accessor returns whatever this method last stored in the matching field.
                this.columnisorowno = base.Columns["isorowno"];
                this.columnsodid = base.Columns["sodid"];
                this.columnfpaymoney = base.Columns["fpaymoney"];
                this.columnfnatpaymoney = base.Columns["fnatpaymoney"];
                this.columnccredence = base.Columns["ccredence"];
                this.columncciqcode = base.Columns["cciqcode"];
                this.columncexpcode = base.Columns["cexpcode"];
                this.columnitaxrate = base.Columns["itaxrate"];
                // Name lookup in the column collection ignores case unless two columns differ only
                // by case. The mixed-case names cExpName and cExpEnName therefore resolve even if
                // stored with different capitalization.
                this.columncExpName = base.Columns["cExpName"];
                // cExpEnName is the last value in the ItemArray list above, so it must stay the
                // table's final column for the positional add to line up.
                this.columncExpEnName = base.Columns["cExpEnName"];
            }
        }
    }
}
#pragma warning restore 1591

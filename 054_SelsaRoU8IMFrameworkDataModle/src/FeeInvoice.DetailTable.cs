/*
 * Defines the schema and typed access for the detail rows of a FeeInvoice data set: a DataTable
 * subclass whose 103 columns are created in InitClass and cached in per-column fields. InitClass
 * is the only place that fixes column order, and AddFeeInvoiceDetailRow relies on that order by
 * packing its arguments by position into ItemArray before appending the row. After Clone copies
 * the schema into a new instance made by CreateInstance, InitVars re-reads the cached fields by
 * column name so that they refer to the clone's own columns. The indexer and the enumerator read
 * Rows directly, and the indexer casts each entry to FeeInvoiceDetailRow.
 */
using System;
using System.Data;
using System.ComponentModel;
using System.Data.SqlTypes;
using System.Collections;

namespace SelsaRo.U8.IM.Framework.DataModle {
    [Serializable()]
    [DesignerCategory("code")]
    [ToolboxItem(true)]
    [System.Diagnostics.DebuggerStepThrough()]
    public partial class FeeInvoice : IMDataSet {

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
	[System.Diagnostics.DebuggerStepThrough()]
	public partial class FeeInvoiceDetailDataTable : SelsaRo.U8.IM.Framework.DataModle.IMDataTable, System.Collections.IEnumerable {
			
            /// <summary>
            /// Hands out the cached DataColumn for bGeneFollowVoucherDetail to code in the same
            /// assembly. It returns whatever InitClass or InitVars last stored in the field. Before
            /// either has run, or if InitVars found no column of that name, it yields null.
            /// </summary>
            internal DataColumn bGeneFollowVoucherDetailColumn {
				get {
					return this.columnbGeneFollowVoucherDetail;
				}
			}
			
			/// <summary>
			/// Gives typed access by position, where index 0 is the first row in Rows order. An
			/// index outside 0 to Count-1 makes the DataRowCollection indexer throw
			/// IndexOutOfRangeException. The cast throws InvalidCastException if the row at that
			/// position is not a FeeInvoiceDetailRow.
			/// </summary>
			public FeeInvoiceDetailRow this[int index] {
				get {
					return ((FeeInvoiceDetailRow)(this.Rows[index]));
				}
			}
			
			/// <summary>
			/// The Changing/Changed and Deleting/Deleted pairs all use
			/// FeeInvoiceDetailRowChangeEventHandler, so one handler signature serves a subscriber
			/// on any of the four.
			/// </summary>
			public event FeeInvoiceDetailRowChangeEventHandler FeeInvoiceDetailRowChanged;
			
			public event FeeInvoiceDetailRowChangeEventHandler FeeInvoiceDetailRowChanging;

			public event FeeInvoiceDetailRowChangeEventHandler FeeInvoiceDetailRowDeleted;

			public event FeeInvoiceDetailRowChangeEventHandler FeeInvoiceDetailRowDeleting;

			/// <summary>
			/// Adds a row the caller has already built, normally one obtained from NewRow on this
			/// table and filled through its properties. DataRowCollection.Add rejects null with
			/// ArgumentNullException. It rejects a row that already belongs to this table or to
			/// another one with ArgumentException. Constraint violations also surface here as
			/// exceptions.
			/// </summary>
			public void AddFeeInvoiceDetailRow(FeeInvoiceDetailRow row) {
				this.Rows.Add(row);
			}

			/// <summary>
			/// Builds and appends a row in one call from a value for every column. Arguments are
			/// taken purely by position: their order, not their names, decides which column each
			/// value lands in. That order must match the order of the Columns.Add calls in
			/// InitClass.
			/// </summary>
			public FeeInvoiceDetailRow AddFeeInvoiceDetailRow(System.Int32 autoid, System.Int32 id, string guids, string cinvcode, string cinvname, string cenglishname, string cinvaddcode, string cinvstd, string ccomunitcode, string ccomunitname, string cpucomunitcode, string cpucomunitname, System.Decimal fchangrate, System.Decimal fquantity, System.Decimal fnum, System.Decimal finqty, System.Decimal finnum, System.Decimal fprice, System.Decimal fmoney, System.Decimal fnatprice, System.Decimal fnatmoney, System.Decimal ftaxprice, System.Decimal ftaxmoney, System.Decimal fnattaxprice, System.Decimal fnattaxmoney, System.Decimal ftax, System.Decimal fnattax, System.DateTime dcalcdate, string citem_class, string citem_cname, string citemcode, string citemname, System.Decimal foverflowrange, string cveninvcode, string cveninvname, string cnlostcode, System.Decimal ilostquan, System.Decimal mnlosttax, System.Decimal inlostquan, System.Decimal inlostMoney, string objectid_source, int autoid_source, string ufts_source, System.Int32 irowno_source, string cfree1, string cfree2, string cfree3, string cfree4, string cfree5, string cfree6, string cfree7, string cfree8, string cfree9, string cfree10, string cdefine22, string cdefine23, string cdefine24, string cdefine25, string cdefine26, string cdefine27, string cdefine28, string cdefine29, string cdefine30, string cdefine31, string cdefine32, string cdefine33, string cdefine34, string cdefine35, System.DateTime cdefine36, System.DateTime cdefine37, string cinvdefine1, string cinvdefine2, string cinvdefine3, string cinvdefine4, string cinvdefine5, string cinvdefine6, string cinvdefine7, string cinvdefine8, string cinvdefine9, string cinvdefine10, System.Int32 cinvdefine11, System.Int32 cinvdefine12, double cinvdefine13, double cinvdefine14, System.DateTime cinvdefine15, System.DateTime cinvdefine16, System.Byte igrouptype, string cordercode, System.Int32 iorderrowno, System.Int32 iorderautoid, System.Int32 sotypeid, string csocode, System.Int32 isorowno, System.Int32 sodid, System.Decimal fpaymoney, System.Decimal fnatpaymoney, string ccredence, string cciqcode, string cexpcode, System.Decimal itaxrate, string cExpName, string cExpEnName, bool bGeneFollowVoucherDetail) {
				// NewRow returns a detached row that already carries this table's column schema.
				// It is not in Rows until the Add below, so a failure while filling it leaves the
				// table unchanged.
				FeeInvoiceDetailRow rowFeeInvoiceDetailRow = ((FeeInvoiceDetailRow)(this.NewRow()));
				// The array has 103 entries, one per column, in the same order as InitClass adds
				// the columns: autoid is element 0 and bGeneFollowVoucherDetail is element 102.
				// Assignment converts each value to its column's type and throws if a value cannot
				// be converted. Because matching is by position, swapping two arguments of the
				// same type, such as fprice and fmoney, goes undetected and stores each in the
				// other's column. A null string leaves its column at the default, which is DBNull
				// because InitClass sets no DefaultValue.
				rowFeeInvoiceDetailRow.ItemArray = new object[] {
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
                        cExpEnName,
                        bGeneFollowVoucherDetail};
				// The row is added only after its values are set, so it enters the table complete.
				// Row-change notifications and constraint checks see the final values, and a
				// violation thrown here leaves the row detached.
				this.Rows.Add(rowFeeInvoiceDetailRow);
				// Returns the same instance that Rows now holds, so later edits through it change
				// the table's row directly.
				return rowFeeInvoiceDetailRow;
			}
			
			/// <summary>
			/// Enumerates Rows in their current order, and each item comes out as object. Callers
			/// cast to FeeInvoiceDetailRow, as the indexer does. Implementing IEnumerable lets
			/// foreach run over the table itself instead of over its Rows property.
			/// </summary>
			public System.Collections.IEnumerator GetEnumerator() {
				return this.Rows.GetEnumerator();
			}
			
			/// <summary>
			/// Copies the schema without the data. base.Clone creates the new table through
			/// CreateInstance and copies the columns and constraints into it as new column objects.
			/// </summary>
			public override DataTable Clone() {
				FeeInvoiceDetailDataTable cln = ((FeeInvoiceDetailDataTable)(base.Clone()));
				// Rebinds the clone's cached column fields to its own columns by name. Without
				// this step those fields would not refer to the columns the clone actually holds,
				// so accessors built on them would point at another table's columns or return
				// null.
				cln.InitVars();
				return cln;
			}
			
			/// <summary>
			/// DataTable calls this when it needs a fresh table of the same kind, as Clone does.
			/// Returning the derived type is what lets the cast in Clone succeed.
			/// </summary>
			protected override global::System.Data.DataTable CreateInstance() {
				return new FeeInvoiceDetailDataTable();
			}
			
			/// <summary>
			/// Refreshes every cached column field from the Columns collection by name instead of
			/// creating columns, so it suits a table whose columns already exist, as after Clone.
			/// The string indexer returns null for an unknown name, so a column missing from the
			/// collection leaves its field null instead of throwing.
			/// </summary>
			internal void InitVars() {
				// The order of these lookups does not matter, because each one is by name; only
				// InitClass fixes ordinals.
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
				// The decimal quantity, price, money and tax columns are looked up by the same
				// names InitClass gave them. A rename must be made in both methods, or the field
				// set here ends up null.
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
				this.columnisorowno = base.Columns["isorowno"];
				this.columnsodid = base.Columns["sodid"];
				this.columnfpaymoney = base.Columns["fpaymoney"];
				this.columnfnatpaymoney = base.Columns["fnatpaymoney"];
				this.columnccredence = base.Columns["ccredence"];
				this.columncciqcode = base.Columns["cciqcode"];
				this.columncexpcode = base.Columns["cexpcode"];
				this.columnitaxrate = base.Columns["itaxrate"];
				// DataColumnCollection tries a case-sensitive match first and falls back to a
				// case-insensitive one only when that is unambiguous. A mixed-case name such as
				// cExpName is therefore still found if only its casing differs.
				this.columncExpName = base.Columns["cExpName"];
				this.columncExpEnName = base.Columns["cExpEnName"];
				// This is the last lookup. After it, each field whose column name exists in
				// Columns refers to this table's own column object.
				this.columnbGeneFollowVoucherDetail = base.Columns["bGeneFollowVoucherDetail"];
            }

			/// <summary>
			/// Creates every column, appends it to Columns and stores it in its cached field, which
			/// is the state InitVars later refreshes. Call order fixes each ordinal, and the first
			/// Add gets ordinal 0. Running this on a table that already holds these columns throws
			/// DuplicateNameException at the first Add, so it must run once on an empty table.
			/// </summary>
			private void InitClass() {
				// Each column is built with a null expression, so it stores values instead of
				// computing them. MappingType.Element makes XML written from the data set carry
				// the column as a child element of its row.
				this.columnautoid = new DataColumn("autoid", typeof(System.Int32), null, System.Data.MappingType.Element);
				base.Columns.Add(this.columnautoid);
				this.columnid = new DataColumn("id", typeof(System.Int32), null, System.Data.MappingType.Element);
				base.Columns.Add(this.columnid);
				// String columns get no MaxLength here, so the table itself accepts strings of any
				// length.
				this.columnguids = new DataColumn("guids", typeof(string), null, System.Data.MappingType.Element);
				base.Columns.Add(this.columnguids);
				this.columncinvcode = new DataColumn("cinvcode", typeof(string), null, System.Data.MappingType.Element);
				base.Columns.Add(this.columncinvcode);
				this.columncinvname = new DataColumn("cinvname", typeof(string), null, System.Data.MappingType.Element);
				base.Columns.Add(this.columncinvname);
				this.columncenglishname = new DataColumn("cenglishname", typeof(string), null, System.Data.MappingType.Element);
				base.Columns.Add(this.columncenglishname);
				this.columncinvaddcode = new DataColumn("cinvaddcode", typeof(string), null, System.Data.MappingType.Element);
				base.Columns.Add(this.columncinvaddcode);
				this.columncinvstd = new DataColumn("cinvstd", typeof(string), null, System.Data.MappingType.Element);
				base.Columns.Add(this.columncinvstd);
				this.columnccomunitcode = new DataColumn("ccomunitcode", typeof(string), null, System.Data.MappingType.Element);
				base.Columns.Add(this.columnccomunitcode);
				this.columnccomunitname = new DataColumn("ccomunitname", typeof(string), null, System.Data.MappingType.Element);
				base.Columns.Add(this.columnccomunitname);
				this.columncpucomunitcode = new DataColumn("cpucomunitcode", typeof(string), null, System.Data.MappingType.Element);
				base.Columns.Add(this.columncpucomunitcode);
				this.columncpucomunitname = new DataColumn("cpucomunitname", typeof(string), null, System.Data.MappingType.Element);
				base.Columns.Add(this.columncpucomunitname);
				// From fchangrate to fnattax the columns are decimal. Arguments passed to the add
				// method as System.Decimal are stored without conversion and keep exact base-10
				// values: for example, 0.1 plus 0.2 sums to exactly 0.3.
				this.columnfchangrate = new DataColumn("fchangrate", typeof(decimal), null, System.Data.MappingType.Element);
				base.Columns.Add(this.columnfchangrate);
				this.columnfquantity = new DataColumn("fquantity", typeof(decimal), null, System.Data.MappingType.Element);
				base.Columns.Add(this.columnfquantity);
				this.columnfnum = new DataColumn("fnum", typeof(decimal), null, System.Data.MappingType.Element);
				base.Columns.Add(this.columnfnum);
				this.columnfinqty = new DataColumn("finqty", typeof(decimal), null, System.Data.MappingType.Element);
				base.Columns.Add(this.columnfinqty);
				this.columnfinnum = new DataColumn("finnum", typeof(decimal), null, System.Data.MappingType.Element);
				base.Columns.Add(this.columnfinnum);
				this.columnfprice = new DataColumn("fprice", typeof(decimal), null, System.Data.MappingType.Element);
				base.Columns.Add(this.columnfprice);
				this.columnfmoney = new DataColumn("fmoney", typeof(decimal), null, System.Data.MappingType.Element);
				base.Columns.Add(this.columnfmoney);
				this.columnfnatprice = new DataColumn("fnatprice", typeof(decimal), null, System.Data.MappingType.Element);
				base.Columns.Add(this.columnfnatprice);
				this.columnfnatmoney = new DataColumn("fnatmoney", typeof(decimal), null, System.Data.MappingType.Element);
				base.Columns.Add(this.columnfnatmoney);
				this.columnftaxprice = new DataColumn("ftaxprice", typeof(decimal), null, System.Data.MappingType.Element);
				base.Columns.Add(this.columnftaxprice);
				this.columnftaxmoney = new DataColumn("ftaxmoney", typeof(decimal), null, System.Data.MappingType.Element);
				base.Columns.Add(this.columnftaxmoney);
				this.columnfnattaxprice = new DataColumn("fnattaxprice", typeof(decimal), null, System.Data.MappingType.Element);
				base.Columns.Add(this.columnfnattaxprice);
				this.columnfnattaxmoney = new DataColumn("fnattaxmoney", typeof(decimal), null, System.Data.MappingType.Element);
				base.Columns.Add(this.columnfnattaxmoney);
				this.columnftax = new DataColumn("ftax", typeof(decimal), null, System.Data.MappingType.Element);
				base.Columns.Add(this.columnftax);
				this.columnfnattax = new DataColumn("fnattax", typeof(decimal), null, System.Data.MappingType.Element);
				base.Columns.Add(this.columnfnattax);
				// dcalcdate is the first DateTime column. No DateTimeMode is set, so DataColumn's
				// default, UnspecifiedLocal, applies.
				this.columndcalcdate = new DataColumn("dcalcdate", typeof(System.DateTime), null, System.Data.MappingType.Element);
				base.Columns.Add(this.columndcalcdate);
				this.columncitem_class = new DataColumn("citem_class", typeof(string), null, System.Data.MappingType.Element);
				base.Columns.Add(this.columncitem_class);
				this.columncitem_cname = new DataColumn("citem_cname", typeof(string), null, System.Data.MappingType.Element);
				base.Columns.Add(this.columncitem_cname);
				this.columncitemcode = new DataColumn("citemcode", typeof(string), null, System.Data.MappingType.Element);
				base.Columns.Add(this.columncitemcode);
				this.columncitemname = new DataColumn("citemname", typeof(string), null, System.Data.MappingType.Element);
				base.Columns.Add(this.columncitemname);
				this.columnfoverflowrange = new DataColumn("foverflowrange", typeof(decimal), null, System.Data.MappingType.Element);
				base.Columns.Add(this.columnfoverflowrange);
				this.columncveninvcode = new DataColumn("cveninvcode", typeof(string), null, System.Data.MappingType.Element);
				base.Columns.Add(this.columncveninvcode);
				this.columncveninvname = new DataColumn("cveninvname", typeof(string), null, System.Data.MappingType.Element);
				base.Columns.Add(this.columncveninvname);
				this.columncnlostcode = new DataColumn("cnlostcode", typeof(string), null, System.Data.MappingType.Element);
				base.Columns.Add(this.columncnlostcode);
				// ilostquan, mnlosttax, inlostquan and inlostMoney are all decimal, whatever their
				// prefixes suggest.
				this.columnilostquan = new DataColumn("ilostquan", typeof(decimal), null, System.Data.MappingType.Element);
				base.Columns.Add(this.columnilostquan);
				this.columnmnlosttax = new DataColumn("mnlosttax", typeof(decimal), null, System.Data.MappingType.Element);
				base.Columns.Add(this.columnmnlosttax);
				this.columninlostquan = new DataColumn("inlostquan", typeof(decimal), null, System.Data.MappingType.Element);
				base.Columns.Add(this.columninlostquan);
				this.columninlostMoney = new DataColumn("inlostMoney", typeof(decimal), null, System.Data.MappingType.Element);
				base.Columns.Add(this.columninlostMoney);
				this.columnobjectid_source = new DataColumn("objectid_source", typeof(string), null, System.Data.MappingType.Element);
				base.Columns.Add(this.columnobjectid_source);
				// autoid_source uses typeof(int), the same type as the System.Int32 used by the
				// neighbouring integer columns, so it behaves identically.
				this.columnautoid_source = new DataColumn("autoid_source", typeof(int), null, System.Data.MappingType.Element);
				base.Columns.Add(this.columnautoid_source);
				this.columnufts_source = new DataColumn("ufts_source", typeof(string), null, System.Data.MappingType.Element);
				base.Columns.Add(this.columnufts_source);
				this.columnirowno_source = new DataColumn("irowno_source", typeof(System.Int32), null, System.Data.MappingType.Element);
				base.Columns.Add(this.columnirowno_source);
				// cfree1 to cfree10 are ten string columns added back to back, so their ordinals
				// run 44 to 53. Those are the ItemArray elements the add method fills from the
				// cfree parameters.
				this.columncfree1 = new DataColumn("cfree1", typeof(string), null, System.Data.MappingType.Element);
				base.Columns.Add(this.columncfree1);
				this.columncfree2 = new DataColumn("cfree2", typeof(string), null, System.Data.MappingType.Element);
				base.Columns.Add(this.columncfree2);
				this.columncfree3 = new DataColumn("cfree3", typeof(string), null, System.Data.MappingType.Element);
				base.Columns.Add(this.columncfree3);
				this.columncfree4 = new DataColumn("cfree4", typeof(string), null, System.Data.MappingType.Element);
				base.Columns.Add(this.columncfree4);
				this.columncfree5 = new DataColumn("cfree5", typeof(string), null, System.Data.MappingType.Element);
				base.Columns.Add(this.columncfree5);
				this.columncfree6 = new DataColumn("cfree6", typeof(string), null, System.Data.MappingType.Element);
				base.Columns.Add(this.columncfree6);
				this.columncfree7 = new DataColumn("cfree7", typeof(string), null, System.Data.MappingType.Element);
				base.Columns.Add(this.columncfree7);
				this.columncfree8 = new DataColumn("cfree8", typeof(string), null, System.Data.MappingType.Element);
				base.Columns.Add(this.columncfree8);
				this.columncfree9 = new DataColumn("cfree9", typeof(string), null, System.Data.MappingType.Element);
				base.Columns.Add(this.columncfree9);
				this.columncfree10 = new DataColumn("cfree10", typeof(string), null, System.Data.MappingType.Element);
				base.Columns.Add(this.columncfree10);
				this.columncdefine22 = new DataColumn("cdefine22", typeof(string), null, System.Data.MappingType.Element);
				base.Columns.Add(this.columncdefine22);
				this.columncdefine23 = new DataColumn("cdefine23", typeof(string), null, System.Data.MappingType.Element);
				base.Columns.Add(this.columncdefine23);
				this.columncdefine24 = new DataColumn("cdefine24", typeof(string), null, System.Data.MappingType.Element);
				base.Columns.Add(this.columncdefine24);
				this.columncdefine25 = new DataColumn("cdefine25", typeof(string), null, System.Data.MappingType.Element);
				base.Columns.Add(this.columncdefine25);
				this.columncdefine26 = new DataColumn("cdefine26", typeof(string), null, System.Data.MappingType.Element);
				base.Columns.Add(this.columncdefine26);
				this.columncdefine27 = new DataColumn("cdefine27", typeof(string), null, System.Data.MappingType.Element);
				base.Columns.Add(this.columncdefine27);
				this.columncdefine28 = new DataColumn("cdefine28", typeof(string), null, System.Data.MappingType.Element);
				base.Columns.Add(this.columncdefine28);
				this.columncdefine29 = new DataColumn("cdefine29", typeof(string), null, System.Data.MappingType.Element);
				base.Columns.Add(this.columncdefine29);
				this.columncdefine30 = new DataColumn("cdefine30", typeof(string), null, System.Data.MappingType.Element);
				base.Columns.Add(this.columncdefine30);
				this.columncdefine31 = new DataColumn("cdefine31", typeof(string), null, System.Data.MappingType.Element);
				base.Columns.Add(this.columncdefine31);
				this.columncdefine32 = new DataColumn("cdefine32", typeof(string), null, System.Data.MappingType.Element);
				base.Columns.Add(this.columncdefine32);
				this.columncdefine33 = new DataColumn("cdefine33", typeof(string), null, System.Data.MappingType.Element);
				base.Columns.Add(this.columncdefine33);
				this.columncdefine34 = new DataColumn("cdefine34", typeof(string), null, System.Data.MappingType.Element);
				base.Columns.Add(this.columncdefine34);
				this.columncdefine35 = new DataColumn("cdefine35", typeof(string), null, System.Data.MappingType.Element);
				base.Columns.Add(this.columncdefine35);
				// cdefine36 and cdefine37 are DateTime columns, while cdefine22 to cdefine35
				// before them are strings. The add method's parameters carry the same types, so a
				// string cannot be passed for these two there.
				this.columncdefine36 = new DataColumn("cdefine36", typeof(System.DateTime), null, System.Data.MappingType.Element);
				base.Columns.Add(this.columncdefine36);
				this.columncdefine37 = new DataColumn("cdefine37", typeof(System.DateTime), null, System.Data.MappingType.Element);
				base.Columns.Add(this.columncdefine37);
				this.columncinvdefine1 = new DataColumn("cinvdefine1", typeof(string), null, System.Data.MappingType.Element);
				base.Columns.Add(this.columncinvdefine1);
				this.columncinvdefine2 = new DataColumn("cinvdefine2", typeof(string), null, System.Data.MappingType.Element);
				base.Columns.Add(this.columncinvdefine2);
				this.columncinvdefine3 = new DataColumn("cinvdefine3", typeof(string), null, System.Data.MappingType.Element);
				base.Columns.Add(this.columncinvdefine3);
				this.columncinvdefine4 = new DataColumn("cinvdefine4", typeof(string), null, System.Data.MappingType.Element);
				base.Columns.Add(this.columncinvdefine4);
				this.columncinvdefine5 = new DataColumn("cinvdefine5", typeof(string), null, System.Data.MappingType.Element);
				base.Columns.Add(this.columncinvdefine5);
				this.columncinvdefine6 = new DataColumn("cinvdefine6", typeof(string), null, System.Data.MappingType.Element);
				base.Columns.Add(this.columncinvdefine6);
				this.columncinvdefine7 = new DataColumn("cinvdefine7", typeof(string), null, System.Data.MappingType.Element);
				base.Columns.Add(this.columncinvdefine7);
				this.columncinvdefine8 = new DataColumn("cinvdefine8", typeof(string), null, System.Data.MappingType.Element);
				base.Columns.Add(this.columncinvdefine8);
				this.columncinvdefine9 = new DataColumn("cinvdefine9", typeof(string), null, System.Data.MappingType.Element);
				base.Columns.Add(this.columncinvdefine9);
				this.columncinvdefine10 = new DataColumn("cinvdefine10", typeof(string), null, System.Data.MappingType.Element);
				base.Columns.Add(this.columncinvdefine10);
				// Types change within the cinvdefine group: 1 to 10 are strings, 11 and 12 are
				// Int32, 13 and 14 are double, and 15 and 16 are DateTime. The double columns hold
				// binary floating point, unlike the decimal money columns, so a value such as 0.1
				// is stored only approximately.
				this.columncinvdefine11 = new DataColumn("cinvdefine11", typeof(System.Int32), null, System.Data.MappingType.Element);
				base.Columns.Add(this.columncinvdefine11);
				this.columncinvdefine12 = new DataColumn("cinvdefine12", typeof(System.Int32), null, System.Data.MappingType.Element);
				base.Columns.Add(this.columncinvdefine12);
				this.columncinvdefine13 = new DataColumn("cinvdefine13", typeof(double), null, System.Data.MappingType.Element);
				base.Columns.Add(this.columncinvdefine13);
				this.columncinvdefine14 = new DataColumn("cinvdefine14", typeof(double), null, System.Data.MappingType.Element);
				base.Columns.Add(this.columncinvdefine14);
				this.columncinvdefine15 = new DataColumn("cinvdefine15", typeof(System.DateTime), null, System.Data.MappingType.Element);
				base.Columns.Add(this.columncinvdefine15);
				this.columncinvdefine16 = new DataColumn("cinvdefine16", typeof(System.DateTime), null, System.Data.MappingType.Element);
				base.Columns.Add(this.columncinvdefine16);
				// igrouptype is a byte column, so it holds only 0 to 255. Assigning a value
				// outside that range through an untyped path throws during conversion.
				this.columnigrouptype = new DataColumn("igrouptype", typeof(System.Byte), null, System.Data.MappingType.Element);
				base.Columns.Add(this.columnigrouptype);
				this.columncordercode = new DataColumn("cordercode", typeof(string), null, System.Data.MappingType.Element);
				base.Columns.Add(this.columncordercode);
				// The order and sales columns mix integer row and id columns with code strings.
				// AllowDBNull keeps its default of true, so a row built through NewRow and its
				// properties may leave any of them DBNull.
				this.columniorderrowno = new DataColumn("iorderrowno", typeof(System.Int32), null, System.Data.MappingType.Element);
				base.Columns.Add(this.columniorderrowno);
				this.columniorderautoid = new DataColumn("iorderautoid", typeof(System.Int32), null, System.Data.MappingType.Element);
				base.Columns.Add(this.columniorderautoid);
				this.columnsotypeid = new DataColumn("sotypeid", typeof(System.Int32), null, System.Data.MappingType.Element);
				base.Columns.Add(this.columnsotypeid);
				this.columncsocode = new DataColumn("csocode", typeof(string), null, System.Data.MappingType.Element);
				base.Columns.Add(this.columncsocode);
				this.columnisorowno = new DataColumn("isorowno", typeof(System.Int32), null, System.Data.MappingType.Element);
				base.Columns.Add(this.columnisorowno);
				this.columnsodid = new DataColumn("sodid", typeof(System.Int32), null, System.Data.MappingType.Element);
				base.Columns.Add(this.columnsodid);
				this.columnfpaymoney = new DataColumn("fpaymoney", typeof(decimal), null, System.Data.MappingType.Element);
				base.Columns.Add(this.columnfpaymoney);
				this.columnfnatpaymoney = new DataColumn("fnatpaymoney", typeof(decimal), null, System.Data.MappingType.Element);
				base.Columns.Add(this.columnfnatpaymoney);
				this.columnccredence = new DataColumn("ccredence", typeof(string), null, System.Data.MappingType.Element);
				base.Columns.Add(this.columnccredence);
				this.columncciqcode = new DataColumn("cciqcode", typeof(string), null, System.Data.MappingType.Element);
				base.Columns.Add(this.columncciqcode);
				this.columncexpcode = new DataColumn("cexpcode", typeof(string), null, System.Data.MappingType.Element);
				base.Columns.Add(this.columncexpcode);
				// itaxrate is decimal even though it shares the i-prefix of integer columns such
				// as iorderrowno, and the add method takes System.Decimal for it to match.
				this.columnitaxrate = new DataColumn("itaxrate", typeof(decimal), null, System.Data.MappingType.Element);
				base.Columns.Add(this.columnitaxrate);
				this.columncExpName = new DataColumn("cExpName", typeof(string), null, System.Data.MappingType.Element);
				base.Columns.Add(this.columncExpName);
				this.columncExpEnName = new DataColumn("cExpEnName", typeof(string), null, System.Data.MappingType.Element);
				base.Columns.Add(this.columncExpEnName);
				// The boolean column is created last, which gives it the highest ordinal. That is
				// why bGeneFollowVoucherDetail is both the final ItemArray element and the final
				// parameter of the add method. A column added after it must also go at the end of
				// both.
				this.columnbGeneFollowVoucherDetail = new DataColumn("bGeneFollowVoucherDetail", typeof(bool), null, System.Data.MappingType.Element);
				base.Columns.Add(this.columnbGeneFollowVoucherDetail);
            }
		}
	}
}

/*
 * Defines the detail-line table of the UnFeeInvoice data set and its typed row class, which give
 * each cell a fixed name, a .NET type and a typed property. InitClass builds the column list, and
 * each column it creates is kept in a field so the row properties can look cells up by column
 * object rather than by name. DataTable.NewRow calls back into NewRowFromBuilder, so every row
 * created through this table is an UnFeeInvoiceDetailRow, whose constructor caches its typed
 * table. The four row-event overrides let the standard DataTable events fire first and then raise
 * the typed events with the row already cast. The typed getters unbox each cell, and a cell
 * holding DBNull makes them throw StrongTypingException rather than return a value.
 */
using System;
using System.Data;
using System.Collections;
using System.Collections.Generic;

namespace SelsaRo.U8.IM.Framework.DataModle
{
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    [global::System.Serializable()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.Diagnostics.DebuggerStepThrough()]
    public partial class UnFeeInvoice : IMDataSet
    {
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Diagnostics.DebuggerStepThrough()]
        public partial class UnFeeInvoiceDetailDataTable : IMDataTable, global::System.Collections.IEnumerable
        {
            /// <summary>
            /// Creates every column, stores it in its field and appends it to Columns in the order
            /// written. It must run before any row property is read, because the getters and
            /// setters index cells through these fields and a field that is still null would make
            /// them fail. Ordinal positions follow this order, counted from however many columns
            /// the table already holds. For example, if the table starts empty, autoid is ordinal
            /// 0, id is 1 and guids is 2.
            /// </summary>
            private void InitClass()
            {
                // Each column is created with a null expression, so it stores values rather than
                // computing them. MappingType.Element makes DataSet XML write the value as a child
                // element instead of an attribute. The type given here must match the cast in the
                // matching row getter, because unboxing needs the exact type, and a mismatch turns
                // every read into an InvalidCastException that the getter reports as
                // StrongTypingException.
                this.columnautoid = new global::System.Data.DataColumn("autoid", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnautoid);
                // Both autoid and id are int columns with no AutoIncrement, unique or primary-key
                // setting in this method, so repeated or missing values in them are not rejected
                // here.
                this.columnid = new global::System.Data.DataColumn("id", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnid);
                // The string columns from here on accept any text, and no MaxLength is set on them
                // in this method.
                this.columnguids = new global::System.Data.DataColumn("guids", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnguids);
                this.columncinvcode = new global::System.Data.DataColumn("cinvcode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncinvcode);
                this.columncinvname = new global::System.Data.DataColumn("cinvname", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncinvname);
                this.columncenglishname = new global::System.Data.DataColumn("cenglishname", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncenglishname);
                this.columncinvaddcode = new global::System.Data.DataColumn("cinvaddcode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncinvaddcode);
                this.columncinvstd = new global::System.Data.DataColumn("cinvstd", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncinvstd);
                this.columnccomunitcode = new global::System.Data.DataColumn("ccomunitcode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnccomunitcode);
                this.columnccomunitname = new global::System.Data.DataColumn("ccomunitname", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnccomunitname);
                this.columncpucomunitcode = new global::System.Data.DataColumn("cpucomunitcode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncpucomunitcode);
                this.columncpucomunitname = new global::System.Data.DataColumn("cpucomunitname", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncpucomunitname);
                // The decimal columns that start here hold exact base-10 values, so sums of
                // amounts do not pick up binary rounding. The getters cast with (decimal), so a
                // cell must hold a boxed decimal; it cannot hold a boxed double or int.
                this.columnfchangrate = new global::System.Data.DataColumn("fchangrate", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnfchangrate);
                // fquantity and fnum are separate decimal columns, and nothing in this table ties
                // one to the other or to fchangrate. Any relation between them has to be kept by
                // the code that fills the rows.
                this.columnfquantity = new global::System.Data.DataColumn("fquantity", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnfquantity);
                this.columnfnum = new global::System.Data.DataColumn("fnum", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnfnum);
                this.columnfinqty = new global::System.Data.DataColumn("finqty", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnfinqty);
                this.columnfinnum = new global::System.Data.DataColumn("finnum", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnfinnum);
                // The price, money and tax columns are independent stored values. No Expression
                // links fmoney to fprice or ftax to ftaxmoney, so writing one of them never
                // updates another.
                this.columnfprice = new global::System.Data.DataColumn("fprice", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnfprice);
                this.columnfmoney = new global::System.Data.DataColumn("fmoney", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnfmoney);
                this.columnfnatprice = new global::System.Data.DataColumn("fnatprice", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnfnatprice);
                this.columnfnatmoney = new global::System.Data.DataColumn("fnatmoney", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnfnatmoney);
                this.columnftaxprice = new global::System.Data.DataColumn("ftaxprice", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnftaxprice);
                this.columnftaxmoney = new global::System.Data.DataColumn("ftaxmoney", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnftaxmoney);
                this.columnfnattaxprice = new global::System.Data.DataColumn("fnattaxprice", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnfnattaxprice);
                this.columnfnattaxmoney = new global::System.Data.DataColumn("fnattaxmoney", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnfnattaxmoney);
                this.columnftax = new global::System.Data.DataColumn("ftax", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnftax);
                this.columnfnattax = new global::System.Data.DataColumn("fnattax", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnfnattax);
                // dcalcdate is typed DateTime, so its getter unboxes a DateTime. An unset cell
                // throws StrongTypingException instead of returning DateTime.MinValue.
                this.columndcalcdate = new global::System.Data.DataColumn("dcalcdate", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndcalcdate);
                this.columncitem_class = new global::System.Data.DataColumn("citem_class", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncitem_class);
                this.columncitem_cname = new global::System.Data.DataColumn("citem_cname", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncitem_cname);
                this.columncitemcode = new global::System.Data.DataColumn("citemcode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncitemcode);
                this.columncitemname = new global::System.Data.DataColumn("citemname", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncitemname);
                // foverflowrange is decimal like the amount columns, so the same exact-type
                // unboxing rule applies to it.
                this.columnfoverflowrange = new global::System.Data.DataColumn("foverflowrange", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnfoverflowrange);
                this.columncveninvcode = new global::System.Data.DataColumn("cveninvcode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncveninvcode);
                this.columncveninvname = new global::System.Data.DataColumn("cveninvname", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncveninvname);
                this.columncnlostcode = new global::System.Data.DataColumn("cnlostcode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncnlostcode);
                // The loss columns from here to inlostMoney are decimal, even though some of them
                // begin with the letters i or m.
                this.columnilostquan = new global::System.Data.DataColumn("ilostquan", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnilostquan);
                this.columnmnlosttax = new global::System.Data.DataColumn("mnlosttax", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnmnlosttax);
                this.columninlostquan = new global::System.Data.DataColumn("inlostquan", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columninlostquan);
                this.columninlostMoney = new global::System.Data.DataColumn("inlostMoney", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columninlostMoney);
                // Four *_source columns follow: objectid_source and ufts_source are strings, while
                // autoid_source and irowno_source are int. Code that copies them from another row
                // must keep these types.
                this.columnobjectid_source = new global::System.Data.DataColumn("objectid_source", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnobjectid_source);
                this.columnautoid_source = new global::System.Data.DataColumn("autoid_source", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnautoid_source);
                this.columnufts_source = new global::System.Data.DataColumn("ufts_source", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnufts_source);
                this.columnirowno_source = new global::System.Data.DataColumn("irowno_source", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnirowno_source);
                // cfree1 to cfree10 are ten string columns with identical definitions.
                this.columncfree1 = new global::System.Data.DataColumn("cfree1", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncfree1);
                this.columncfree2 = new global::System.Data.DataColumn("cfree2", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncfree2);
                this.columncfree3 = new global::System.Data.DataColumn("cfree3", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncfree3);
                this.columncfree4 = new global::System.Data.DataColumn("cfree4", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncfree4);
                this.columncfree5 = new global::System.Data.DataColumn("cfree5", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncfree5);
                this.columncfree6 = new global::System.Data.DataColumn("cfree6", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncfree6);
                this.columncfree7 = new global::System.Data.DataColumn("cfree7", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncfree7);
                this.columncfree8 = new global::System.Data.DataColumn("cfree8", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncfree8);
                this.columncfree9 = new global::System.Data.DataColumn("cfree9", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncfree9);
                this.columncfree10 = new global::System.Data.DataColumn("cfree10", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncfree10);
                // The cdefine string columns run from cdefine22 through cdefine35. The next two
                // cdefine columns are typed differently.
                this.columncdefine22 = new global::System.Data.DataColumn("cdefine22", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncdefine22);
                this.columncdefine23 = new global::System.Data.DataColumn("cdefine23", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncdefine23);
                this.columncdefine24 = new global::System.Data.DataColumn("cdefine24", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncdefine24);
                this.columncdefine25 = new global::System.Data.DataColumn("cdefine25", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncdefine25);
                this.columncdefine26 = new global::System.Data.DataColumn("cdefine26", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncdefine26);
                this.columncdefine27 = new global::System.Data.DataColumn("cdefine27", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncdefine27);
                this.columncdefine28 = new global::System.Data.DataColumn("cdefine28", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncdefine28);
                this.columncdefine29 = new global::System.Data.DataColumn("cdefine29", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncdefine29);
                this.columncdefine30 = new global::System.Data.DataColumn("cdefine30", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncdefine30);
                this.columncdefine31 = new global::System.Data.DataColumn("cdefine31", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncdefine31);
                this.columncdefine32 = new global::System.Data.DataColumn("cdefine32", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncdefine32);
                this.columncdefine33 = new global::System.Data.DataColumn("cdefine33", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncdefine33);
                this.columncdefine34 = new global::System.Data.DataColumn("cdefine34", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncdefine34);
                this.columncdefine35 = new global::System.Data.DataColumn("cdefine35", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncdefine35);
                // cdefine36 and cdefine37 are DateTime columns, not strings, so assigning text to
                // them goes through DataColumn conversion and does not store the raw string.
                this.columncdefine36 = new global::System.Data.DataColumn("cdefine36", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncdefine36);
                this.columncdefine37 = new global::System.Data.DataColumn("cdefine37", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncdefine37);
                // cinvdefine1 to cinvdefine10 are strings. The cinvdefine columns after them
                // change type in pairs.
                this.columncinvdefine1 = new global::System.Data.DataColumn("cinvdefine1", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncinvdefine1);
                this.columncinvdefine2 = new global::System.Data.DataColumn("cinvdefine2", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncinvdefine2);
                this.columncinvdefine3 = new global::System.Data.DataColumn("cinvdefine3", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncinvdefine3);
                this.columncinvdefine4 = new global::System.Data.DataColumn("cinvdefine4", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncinvdefine4);
                this.columncinvdefine5 = new global::System.Data.DataColumn("cinvdefine5", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncinvdefine5);
                this.columncinvdefine6 = new global::System.Data.DataColumn("cinvdefine6", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncinvdefine6);
                this.columncinvdefine7 = new global::System.Data.DataColumn("cinvdefine7", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncinvdefine7);
                this.columncinvdefine8 = new global::System.Data.DataColumn("cinvdefine8", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncinvdefine8);
                this.columncinvdefine9 = new global::System.Data.DataColumn("cinvdefine9", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncinvdefine9);
                this.columncinvdefine10 = new global::System.Data.DataColumn("cinvdefine10", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncinvdefine10);
                // cinvdefine11 and cinvdefine12 are int columns, so fractional values cannot be
                // stored in them.
                this.columncinvdefine11 = new global::System.Data.DataColumn("cinvdefine11", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncinvdefine11);
                this.columncinvdefine12 = new global::System.Data.DataColumn("cinvdefine12", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncinvdefine12);
                // cinvdefine13 and cinvdefine14 are double, unlike the decimal amount columns, so
                // a getter for them would need a (double) cast, not a (decimal) one.
                this.columncinvdefine13 = new global::System.Data.DataColumn("cinvdefine13", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncinvdefine13);
                this.columncinvdefine14 = new global::System.Data.DataColumn("cinvdefine14", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncinvdefine14);
                // cinvdefine15 and cinvdefine16 hold DateTime values.
                this.columncinvdefine15 = new global::System.Data.DataColumn("cinvdefine15", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncinvdefine15);
                this.columncinvdefine16 = new global::System.Data.DataColumn("cinvdefine16", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncinvdefine16);
                // igrouptype is typed byte, so it can only hold whole values from 0 to 255.
                this.columnigrouptype = new global::System.Data.DataColumn("igrouptype", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnigrouptype);
                // The order and sales-order reference columns from here to sodid pair string codes
                // with int row numbers and ids.
                this.columncordercode = new global::System.Data.DataColumn("cordercode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncordercode);
                this.columniorderrowno = new global::System.Data.DataColumn("iorderrowno", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columniorderrowno);
                this.columniorderautoid = new global::System.Data.DataColumn("iorderautoid", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columniorderautoid);
                this.columnsotypeid = new global::System.Data.DataColumn("sotypeid", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnsotypeid);
                this.columncsocode = new global::System.Data.DataColumn("csocode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncsocode);
                this.columnisorowno = new global::System.Data.DataColumn("isorowno", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnisorowno);
                this.columnsodid = new global::System.Data.DataColumn("sodid", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnsodid);
                // fpaymoney and fnatpaymoney are decimal, like the other amount columns.
                this.columnfpaymoney = new global::System.Data.DataColumn("fpaymoney", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnfpaymoney);
                this.columnfnatpaymoney = new global::System.Data.DataColumn("fnatpaymoney", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnfnatpaymoney);
                this.columnccredence = new global::System.Data.DataColumn("ccredence", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnccredence);
                this.columncciqcode = new global::System.Data.DataColumn("cciqcode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncciqcode);
                this.columncexpcode = new global::System.Data.DataColumn("cexpcode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncexpcode);
                // itaxrate is decimal even though it begins with i, so any getter for it must cast
                // to decimal, not int.
                this.columnitaxrate = new global::System.Data.DataColumn("itaxrate", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnitaxrate);
                this.columncExpName = new global::System.Data.DataColumn("cExpName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncExpName);
                this.columncExpEnName = new global::System.Data.DataColumn("cExpEnName", typeof(string), null, global::System.Data.MappingType.Element);
                // cExpEnName is the last column added, so it takes the highest ordinal among the
                // columns created in this method.
                base.Columns.Add(this.columncExpEnName);
            }

            /// <summary>
            /// Returns a detached row with this table's schema. It is not in Rows until the caller
            /// passes it to Rows.Add, and until then it raises no RowChanged events on this table.
            /// </summary>
            public UnFeeInvoiceDetailRow NewUnFeeInvoiceDetailRow()
            {
                // The cast always succeeds because DataTable.NewRow builds the row through the
                // NewRowFromBuilder override below.
                return ((UnFeeInvoiceDetailRow)(this.NewRow()));
            }

            /// <summary>
            /// DataTable calls this override whenever it makes a row, including during NewRow,
            /// loading and merging, so every row in this table is an UnFeeInvoiceDetailRow. The
            /// typed casts in the event methods depend on this.
            /// </summary>
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder)
            {
                return new UnFeeInvoiceDetailRow(builder);
            }

            /// <summary>
            /// DataTable uses this type when it creates row arrays, such as those returned by
            /// Select, so they can be cast to UnFeeInvoiceDetailRow[].
            /// </summary>
            protected override global::System.Type GetRowType()
            {
                return typeof(UnFeeInvoiceDetailRow);
            }

            /// <summary>
            /// Raised after a row change has been applied.
            /// </summary>
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e)
            {
                // base.OnRowChanged runs first, so handlers on the plain RowChanged event see the
                // change before handlers on the typed event.
                base.OnRowChanged(e);
                // A typed handler is called only when one is attached, so with no subscribers the
                // typed event adds only this check.
                if ((this.unFeeInvoiceDetailRowChanged != null))
                {
                    // The cast is valid because every row comes from NewRowFromBuilder. e.Action
                    // is passed through unchanged, so handlers can tell an add from a change or a
                    // commit.
                    this.unFeeInvoiceDetailRowChanged(this, new UnFeeInvoiceDetailRowChangeEvent(((UnFeeInvoiceDetailRow)(e.Row)), e.Action));
                }
            }

            /// <summary>
            /// Raised before a row change is applied. An exception thrown by a handler here stops
            /// the change before the row is updated.
            /// </summary>
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e)
            {
                // The standard RowChanging handlers run before the typed ones, so one of them can
                // stop the change before the typed event is raised.
                base.OnRowChanging(e);
                if ((this.unFeeInvoiceDetailRowChanging != null))
                {
                    // The row still holds its earlier values at this point, apart from any
                    // proposed values from an edit in progress.
                    this.unFeeInvoiceDetailRowChanging(this, new UnFeeInvoiceDetailRowChangeEvent(((UnFeeInvoiceDetailRow)(e.Row)), e.Action));
                }
            }

            /// <summary>
            /// Raised after Delete has marked the row as deleted. Its current values can no longer
            /// be read at that point, so handlers should read the Original version or only use
            /// e.Action.
            /// </summary>
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e)
            {
                // Calls base first to keep the same order as the other event overrides: plain
                // DataTable event, then typed event.
                base.OnRowDeleted(e);
                if ((this.unFeeInvoiceDetailRowDeleted != null))
                {
                    this.unFeeInvoiceDetailRowDeleted(this, new UnFeeInvoiceDetailRowChangeEvent(((UnFeeInvoiceDetailRow)(e.Row)), e.Action));
                }
            }

            /// <summary>
            /// Raised before a row is marked deleted, while its current values can still be read.
            /// An exception thrown here stops the deletion.
            /// </summary>
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e)
            {
                base.OnRowDeleting(e);
                if ((this.unFeeInvoiceDetailRowDeleting != null))
                {
                    // Typed handlers receive the row still in its pre-delete state.
                    this.unFeeInvoiceDetailRowDeleting(this, new UnFeeInvoiceDetailRowChangeEvent(((UnFeeInvoiceDetailRow)(e.Row)), e.Action));
                }
            }

            /// <summary>
            /// Takes the row fully out of Rows instead of marking it Deleted. After this, a later
            /// change-tracking pass does not see it as a deletion. To record a delete, call Delete
            /// on the row instead.
            /// </summary>
            public void RemoveUnFeeInvoiceDetailRow(UnFeeInvoiceDetailRow row)
            {
                // DataRowCollection.Remove raises the Deleting and Deleted events, so the typed
                // delete events above fire for this call as well.
                this.Rows.Remove(row);
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.Diagnostics.DebuggerStepThrough()]
        public partial class UnFeeInvoiceDetailRow : IMDataRow
        {
            /// <summary>
            /// Typed copy of this.Table, cached once so each property access can use the column
            /// fields without casting the table again.
            /// </summary>
            private UnFeeInvoiceDetailDataTable tableUnFeeInvoiceDetail;

            /// <summary>
            /// Only NewRowFromBuilder calls this constructor, with the builder DataTable passes in,
            /// so the row is always bound to an UnFeeInvoiceDetailDataTable.
            /// </summary>
            internal UnFeeInvoiceDetailRow(global::System.Data.DataRowBuilder rb) :
                    base(rb)
            {
                // The cast holds because the builder comes from this table type. After
                // construction, every property depends on this field being non-null.
                this.tableUnFeeInvoiceDetail = ((UnFeeInvoiceDetailDataTable)(this.Table));
            }

            /// <summary>
            /// Returns autoid as an int. For a stored 7 the getter returns 7. For a new row where
            /// autoid was never set, the cell holds DBNull, the unbox throws InvalidCastException,
            /// and the getter throws StrongTypingException with that exception as its inner
            /// exception.
            /// </summary>
            public int autoid
            {
                get { 
                    try {
                        // The cell is read through the column object, not by name, so renaming the
                        // column's ColumnName does not break this lookup.
                        return ((int)(this[this.tableUnFeeInvoiceDetail.autoidColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        // Only InvalidCastException is caught. Other errors, such as
                        // DeletedRowInaccessibleException when the row is deleted, pass through
                        // unchanged.
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                // The setter writes through the DataRow indexer, so the Changing and Changed
                // events run. If the row is in a table and not inside BeginEdit, the write takes
                // effect at once.
                set {
                    this[this.tableUnFeeInvoiceDetail.autoidColumn] = value;
                }
            }

            /// <summary>
            /// Reading id works the same way as autoid: an int is unboxed, and DBNull leads to
            /// StrongTypingException.
            /// </summary>
            public int id
            {
                get {
                    try {
                        return ((int)(this[this.tableUnFeeInvoiceDetail.idColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableUnFeeInvoiceDetail.idColumn] = value;
                }
            }

            /// <summary>
            /// guids is read with a plain (string) cast. A stored "A1" is returned as "A1", but a
            /// DBNull cell throws, because DBNull is not a string.
            /// </summary>
            public string guids
            {
                get {
                    try {
                        return ((string)(this[this.tableUnFeeInvoiceDetail.guidsColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                // A string written here is stored as it is.
                set {
                    this[this.tableUnFeeInvoiceDetail.guidsColumn] = value;
                }
            }

            /// <summary>
            /// cinvcode follows the same read rule: a string cell is returned, and a DBNull cell
            /// throws StrongTypingException.
            /// </summary>
            public string cinvcode
            {
                get {
                    try {
                        return ((string)(this[this.tableUnFeeInvoiceDetail.cinvcodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableUnFeeInvoiceDetail.cinvcodeColumn] = value;
                }
            }

            /// <summary>
            /// Reads cinvname as a string. An unset cell throws rather than returning null or an
            /// empty string.
            /// </summary>
            public string cinvname
            {
                get {
                    try {
                        return ((string)(this[this.tableUnFeeInvoiceDetail.cinvnameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableUnFeeInvoiceDetail.cinvnameColumn] = value;
                }
            }

            /// <summary>
            /// Reads cenglishname as a string, with the same DBNull behavior as the other string
            /// getters.
            /// </summary>
            public string cenglishname
            {
                get {
                    try {
                        return ((string)(this[this.tableUnFeeInvoiceDetail.cenglishnameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableUnFeeInvoiceDetail.cenglishnameColumn] = value;
                }
            }

            /// <summary>
            /// Reads cinvaddcode through the cached column field. Its type must stay string in
            /// InitClass for this cast to work.
            /// </summary>
            public string cinvaddcode
            {
                get {
                    try {
                        return ((string)(this[this.tableUnFeeInvoiceDetail.cinvaddcodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableUnFeeInvoiceDetail.cinvaddcodeColumn] = value;
                }
            }

            /// <summary>
            /// Reads cinvstd as a string, and a DBNull cell throws StrongTypingException.
            /// </summary>
            public string cinvstd
            {
                get {
                    try {
                        return ((string)(this[this.tableUnFeeInvoiceDetail.cinvstdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableUnFeeInvoiceDetail.cinvstdColumn] = value;
                }
            }

            /// <summary>
            /// ccomunitcode and ccomunitname are read and written independently. Setting one does
            /// not change the other.
            /// </summary>
            public string ccomunitcode
            {
                get {
                    try {
                        return ((string)(this[this.tableUnFeeInvoiceDetail.ccomunitcodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableUnFeeInvoiceDetail.ccomunitcodeColumn] = value;
                }
            }

            /// <summary>
            /// Reads ccomunitname as a string, with the same DBNull behavior.
            /// </summary>
            public string ccomunitname
            {
                get {
                    try {
                        return ((string)(this[this.tableUnFeeInvoiceDetail.ccomunitnameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableUnFeeInvoiceDetail.ccomunitnameColumn] = value;
                }
            }

            /// <summary>
            /// cpucomunitcode and cpucomunitname are likewise independent string cells.
            /// </summary>
            public string cpucomunitcode
            {
                get {
                    try {
                        return ((string)(this[this.tableUnFeeInvoiceDetail.cpucomunitcodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableUnFeeInvoiceDetail.cpucomunitcodeColumn] = value;
                }
            }

            /// <summary>
            /// Reads cpucomunitname as a string; an unset cell throws.
            /// </summary>
            public string cpucomunitname
            {
                get {
                    try {
                        return ((string)(this[this.tableUnFeeInvoiceDetail.cpucomunitnameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableUnFeeInvoiceDetail.cpucomunitnameColumn] = value;
                }
            }

            /// <summary>
            /// Unboxes fchangrate as a decimal. A stored 6.5m comes back as 6.5m, and DBNull leads
            /// to StrongTypingException rather than 0.
            /// </summary>
            public decimal fchangrate
            {
                get {
                    try {
                        return ((decimal)(this[this.tableUnFeeInvoiceDetail.fchangrateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                // The decimal is stored as given. No rounding or scale limit is applied here.
                set {
                    this[this.tableUnFeeInvoiceDetail.fchangrateColumn] = value;
                }
            }

            /// <summary>
            /// Unboxes fquantity as a decimal. Because the cast needs an exact boxed decimal, a
            /// value put in through another path must have been converted to decimal by the column.
            /// </summary>
            public decimal fquantity
            {
                get {
                    try {
                        return ((decimal)(this[this.tableUnFeeInvoiceDetail.fquantityColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                // Writing fquantity does not recompute fmoney or any other amount; each cell is
                // set separately.
                set {
                    this[this.tableUnFeeInvoiceDetail.fquantityColumn] = value;
                }
            }

            /// <summary>
            /// Unboxes fnum as a decimal, with DBNull leading to StrongTypingException.
            /// </summary>
            public decimal fnum
            {
                get {
                    try {
                        return ((decimal)(this[this.tableUnFeeInvoiceDetail.fnumColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableUnFeeInvoiceDetail.fnumColumn] = value;
                }
            }

            /// <summary>
            /// Unboxes finqty as a decimal.
            /// </summary>
            public decimal finqty
            {
                get {
                    try {
                        return ((decimal)(this[this.tableUnFeeInvoiceDetail.finqtyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableUnFeeInvoiceDetail.finqtyColumn] = value;
                }
            }

            /// <summary>
            /// Unboxes finnum as a decimal; an unset value throws rather than reading as 0.
            /// </summary>
            public decimal finnum
            {
                get {
                    try {
                        return ((decimal)(this[this.tableUnFeeInvoiceDetail.finnumColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableUnFeeInvoiceDetail.finnumColumn] = value;
                }
            }

            /// <summary>
            /// Unboxes fprice as a decimal. For example, after fprice = 12.50m the getter returns
            /// 12.50m with its scale kept, because decimal keeps trailing zeros.
            /// </summary>
            public decimal fprice
            {
                get {
                    try {
                        return ((decimal)(this[this.tableUnFeeInvoiceDetail.fpriceColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableUnFeeInvoiceDetail.fpriceColumn] = value;
                }
            }

            /// <summary>
            /// Unboxes fmoney. It is not derived from fprice and fquantity here, so it returns only
            /// what was last stored.
            /// </summary>
            public decimal fmoney
            {
                get {
                    try {
                        return ((decimal)(this[this.tableUnFeeInvoiceDetail.fmoneyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                // The setter stores the given amount as it is, even if it does not equal fprice
                // times fquantity.
                set {
                    this[this.tableUnFeeInvoiceDetail.fmoneyColumn] = value;
                }
            }

            /// <summary>
            /// Unboxes fnatprice as a decimal.
            /// </summary>
            public decimal fnatprice
            {
                get {
                    try {
                        return ((decimal)(this[this.tableUnFeeInvoiceDetail.fnatpriceColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableUnFeeInvoiceDetail.fnatpriceColumn] = value;
                }
            }

            /// <summary>
            /// Unboxes fnatmoney, which is stored separately from fmoney and fchangrate.
            /// </summary>
            public decimal fnatmoney
            {
                get {
                    try {
                        return ((decimal)(this[this.tableUnFeeInvoiceDetail.fnatmoneyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableUnFeeInvoiceDetail.fnatmoneyColumn] = value;
                }
            }

            /// <summary>
            /// Unboxes ftaxprice as a decimal.
            /// </summary>
            public decimal ftaxprice
            {
                get {
                    try {
                        return ((decimal)(this[this.tableUnFeeInvoiceDetail.ftaxpriceColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableUnFeeInvoiceDetail.ftaxpriceColumn] = value;
                }
            }

            /// <summary>
            /// Unboxes ftaxmoney, which is its own stored value and not a sum computed from other
            /// columns.
            /// </summary>
            public decimal ftaxmoney
            {
                get {
                    try {
                        return ((decimal)(this[this.tableUnFeeInvoiceDetail.ftaxmoneyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableUnFeeInvoiceDetail.ftaxmoneyColumn] = value;
                }
            }

            /// <summary>
            /// Unboxes fnattaxprice as a decimal.
            /// </summary>
            public decimal fnattaxprice
            {
                get {
                    try {
                        return ((decimal)(this[this.tableUnFeeInvoiceDetail.fnattaxpriceColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableUnFeeInvoiceDetail.fnattaxpriceColumn] = value;
                }
            }

            /// <summary>
            /// Unboxes fnattaxmoney as a decimal, with DBNull leading to StrongTypingException.
            /// </summary>
            public decimal fnattaxmoney
            {
                get {
                    try {
                        return ((decimal)(this[this.tableUnFeeInvoiceDetail.fnattaxmoneyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableUnFeeInvoiceDetail.fnattaxmoneyColumn] = value;
                }
            }

            /// <summary>
            /// Unboxes ftax. It is not computed from itaxrate or any other column here.
            /// </summary>
            public decimal ftax
            {
                get {
                    try {
                        return ((decimal)(this[this.tableUnFeeInvoiceDetail.ftaxColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableUnFeeInvoiceDetail.ftaxColumn] = value;
                }
            }

            /// <summary>
            /// Unboxes fnattax as a decimal. This is the last decimal getter in this class.
            /// </summary>
            public decimal fnattax
            {
                get {
                    try {
                        return ((decimal)(this[this.tableUnFeeInvoiceDetail.fnattaxColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableUnFeeInvoiceDetail.fnattaxColumn] = value;
                }
            }

            /// <summary>
            /// Unboxes dcalcdate as a DateTime. A DBNull cell throws StrongTypingException rather
            /// than returning a default date.
            /// </summary>
            public System.DateTime dcalcdate
            {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableUnFeeInvoiceDetail.dcalcdateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                // The DateTime is stored as it is, including its Kind, subject to the column's
                // DateTimeMode, which this code does not set.
                set {
                    this[this.tableUnFeeInvoiceDetail.dcalcdateColumn] = value;
                }
            }
        }
    }
}

/*
 * Builds the column schema of a typed DataTable nested in the HistoryEX DataSet, and ties row
 * creation and row-change notification to a typed row class. InitClass adds 158 columns in a fixed
 * order. It then makes autoid, iversion, HistoryId and VariationLogId a composite primary key and
 * applies length, null, read-only and auto-increment rules. The table makes every row through
 * NewRowFromBuilder, whether the row comes from Newex_orderdetail_historyRow or from the base
 * DataTable's own loading paths, so each row is an ex_orderdetail_historyRow. That is what lets
 * OnRowChanged cast e.Row to the typed row before it raises ex_orderdetail_historyRowChanged after
 * the base RowChanged event.
 */
namespace SelsaRo.U8.Variation.History.EX {
    using System;
    
    public partial class HistoryEX : global::System.Data.DataSet {
        
        [global::System.Serializable()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        [global::System.Runtime.InteropServices.ComVisible(false)]
        [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedTableSchema")]
        public partial class ex_orderdetail_historyDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            /// <summary>
            /// InitClass has to run before any row exists, because the constraint, the column rules
            /// and every row rely on the column fields it assigns. Running it a second time would
            /// add columns named guids, id and so on again, and DataColumnCollection rejects a
            /// duplicate column name with DuplicateNameException. DebuggerNonUserCode makes the
            /// debugger step over this method when only user code is being debugged.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                // Each column is built with a null expression, so it stores values instead of
                // computing them, and with MappingType.Element, so DataSet XML writes it as a
                // child element of the row element. The field is assigned before Columns.Add so
                // the constraint and property settings below use the same instance. The order of
                // the Add calls fixes each column's ordinal: guids is 0, id is 1, autoid is 2, and
                // SubVariationAction ends the list at 157.
                this.columnguids = new global::System.Data.DataColumn("guids", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnguids);
                // id is an int column that later gets AllowDBNull = false, although it is not part
                // of the key and has no default value. A new row must therefore have id set before
                // Rows.Add, or the add fails with NoNullAllowedException naming the column.
                this.columnid = new global::System.Data.DataColumn("id", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnid);
                // autoid is the first of the four columns that the constraint below combines into
                // the primary key. On its own it may repeat across rows, as long as iversion,
                // HistoryId or VariationLogId differs.
                this.columnautoid = new global::System.Data.DataColumn("autoid", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnautoid);
                this.columnccusinvcode = new global::System.Data.DataColumn("ccusinvcode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnccusinvcode);
                this.columnccusinvname = new global::System.Data.DataColumn("ccusinvname", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnccusinvname);
                this.columncinvcode = new global::System.Data.DataColumn("cinvcode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncinvcode);
                this.columncsacomunitcode = new global::System.Data.DataColumn("csacomunitcode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncsacomunitcode);
                // fquantity starts a run of decimal columns. DataColumn converts an assigned value
                // to the column type, so an int 3 is stored as decimal 3. A string that cannot be
                // parsed as a number throws ArgumentException naming the column and the expected
                // type.
                this.columnfquantity = new global::System.Data.DataColumn("fquantity", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnfquantity);
                this.columnfchangrate = new global::System.Data.DataColumn("fchangrate", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnfchangrate);
                this.columnfnum = new global::System.Data.DataColumn("fnum", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnfnum);
                this.columnfoverflowrange = new global::System.Data.DataColumn("foverflowrange", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnfoverflowrange);
                // cpackinfo is one of the widest text columns in the table; its MaxLength is set
                // to 200 below, the same as cmemo.
                this.columncpackinfo = new global::System.Data.DataColumn("cpackinfo", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncpackinfo);
                this.columnfpackqty = new global::System.Data.DataColumn("fpackqty", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnfpackqty);
                this.columncwcomunitcode = new global::System.Data.DataColumn("cwcomunitcode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncwcomunitcode);
                this.columnfnweight = new global::System.Data.DataColumn("fnweight", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnfnweight);
                this.columnfgweight = new global::System.Data.DataColumn("fgweight", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnfgweight);
                this.columnfnweights = new global::System.Data.DataColumn("fnweights", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnfnweights);
                this.columnfgweights = new global::System.Data.DataColumn("fgweights", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnfgweights);
                this.columncvcomunitcode = new global::System.Data.DataColumn("cvcomunitcode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncvcomunitcode);
                // fvolume is decimal, but cvolumes right after it is a string limited to 100
                // characters, so values moved between the two pass through text conversion.
                this.columnfvolume = new global::System.Data.DataColumn("fvolume", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnfvolume);
                this.columncvolumes = new global::System.Data.DataColumn("cvolumes", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncvolumes);
                this.columncpacksize = new global::System.Data.DataColumn("cpacksize", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncpacksize);
                this.columncmaterialsize = new global::System.Data.DataColumn("cmaterialsize", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncmaterialsize);
                this.columnfquotedprice = new global::System.Data.DataColumn("fquotedprice", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnfquotedprice);
                this.columnftaxprice = new global::System.Data.DataColumn("ftaxprice", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnftaxprice);
                this.columnftaxmoney = new global::System.Data.DataColumn("ftaxmoney", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnftaxmoney);
                this.columnfprice = new global::System.Data.DataColumn("fprice", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnfprice);
                this.columnfmoney = new global::System.Data.DataColumn("fmoney", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnfmoney);
                this.columnftax = new global::System.Data.DataColumn("ftax", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnftax);
                this.columnfnattaxprice = new global::System.Data.DataColumn("fnattaxprice", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnfnattaxprice);
                this.columnfnattaxmoney = new global::System.Data.DataColumn("fnattaxmoney", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnfnattaxmoney);
                this.columnfnatprice = new global::System.Data.DataColumn("fnatprice", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnfnatprice);
                this.columnfnatmoney = new global::System.Data.DataColumn("fnatmoney", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnfnatmoney);
                this.columnfnattax = new global::System.Data.DataColumn("fnattax", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnfnattax);
                this.columnftaxrate = new global::System.Data.DataColumn("ftaxrate", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnftaxrate);
                this.columnkl = new global::System.Data.DataColumn("kl", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnkl);
                this.columnkl2 = new global::System.Data.DataColumn("kl2", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnkl2);
                this.columndk = new global::System.Data.DataColumn("dk", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndk);
                this.columndk2 = new global::System.Data.DataColumn("dk2", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndk2);
                this.columnfdiscount = new global::System.Data.DataColumn("fdiscount", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnfdiscount);
                this.columnfnatdiscount = new global::System.Data.DataColumn("fnatdiscount", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnfnatdiscount);
                // icomcriterionid and icomruleid are short (Int16) columns, so a stored value must
                // lie between -32768 and 32767. Assigning 40000 fails the conversion to Int16, and
                // the row refuses the value with an exception.
                this.columnicomcriterionid = new global::System.Data.DataColumn("icomcriterionid", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnicomcriterionid);
                this.columnicomruleid = new global::System.Data.DataColumn("icomruleid", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnicomruleid);
                this.columnfcomrate = new global::System.Data.DataColumn("fcomrate", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnfcomrate);
                this.columnfcomcoefficient = new global::System.Data.DataColumn("fcomcoefficient", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnfcomcoefficient);
                this.columnfcommoney = new global::System.Data.DataColumn("fcommoney", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnfcommoney);
                this.columnfnatcommoney = new global::System.Data.DataColumn("fnatcommoney", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnfnatcommoney);
                this.columnffreight = new global::System.Data.DataColumn("ffreight", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnffreight);
                this.columnfnatfreight = new global::System.Data.DataColumn("fnatfreight", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnfnatfreight);
                this.columnfinsurance = new global::System.Data.DataColumn("finsurance", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnfinsurance);
                this.columnfnatinsurance = new global::System.Data.DataColumn("fnatinsurance", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnfnatinsurance);
                this.columnffobmoney = new global::System.Data.DataColumn("ffobmoney", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnffobmoney);
                this.columnfnatfobmoney = new global::System.Data.DataColumn("fnatfobmoney", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnfnatfobmoney);
                this.columncitem_class = new global::System.Data.DataColumn("citem_class", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncitem_class);
                this.columncitem_cname = new global::System.Data.DataColumn("citem_cname", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncitem_cname);
                this.columncitemcode = new global::System.Data.DataColumn("citemcode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncitemcode);
                this.columncitemname = new global::System.Data.DataColumn("citemname", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncitemname);
                this.columncmemo = new global::System.Data.DataColumn("cmemo", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncmemo);
                // dshippingdate, dcompletedate and dlineclosedate are DateTime columns with no
                // DateTimeMode set here, so they keep the default UnspecifiedLocal mode when the
                // values are written out or read back.
                this.columndshippingdate = new global::System.Data.DataColumn("dshippingdate", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndshippingdate);
                this.columndcompletedate = new global::System.Data.DataColumn("dcompletedate", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndcompletedate);
                // irowno is an int that allows nulls; nothing in this table makes it unique or
                // sequential.
                this.columnirowno = new global::System.Data.DataColumn("irowno", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnirowno);
                this.columnclinecloser = new global::System.Data.DataColumn("clinecloser", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnclinecloser);
                this.columndlineclosedate = new global::System.Data.DataColumn("dlineclosedate", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndlineclosedate);
                this.columnfpuqty = new global::System.Data.DataColumn("fpuqty", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnfpuqty);
                this.columnfmoqty = new global::System.Data.DataColumn("fmoqty", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnfmoqty);
                this.columnfsaleqty = new global::System.Data.DataColumn("fsaleqty", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnfsaleqty);
                this.columnfunsaleqty = new global::System.Data.DataColumn("funsaleqty", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnfunsaleqty);
                this.columnfstockupqty = new global::System.Data.DataColumn("fstockupqty", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnfstockupqty);
                this.columnfoutqty = new global::System.Data.DataColumn("foutqty", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnfoutqty);
                this.columnfunoutqty = new global::System.Data.DataColumn("funoutqty", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnfunoutqty);
                this.columnfinvoiceqty = new global::System.Data.DataColumn("finvoiceqty", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnfinvoiceqty);
                this.columnfuninvoiceqty = new global::System.Data.DataColumn("funinvoiceqty", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnfuninvoiceqty);
                this.columnfgatheringqty = new global::System.Data.DataColumn("fgatheringqty", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnfgatheringqty);
                this.columnfpayqty = new global::System.Data.DataColumn("fpayqty", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnfpayqty);
                this.columncquotationcode = new global::System.Data.DataColumn("cquotationcode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncquotationcode);
                // iconfigstatusid is another Int16 column with the same -32768 to 32767 range as
                // icomcriterionid.
                this.columniconfigstatusid = new global::System.Data.DataColumn("iconfigstatusid", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columniconfigstatusid);
                this.columnippartseqid = new global::System.Data.DataColumn("ippartseqid", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnippartseqid);
                this.columnicusbomid = new global::System.Data.DataColumn("icusbomid", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnicusbomid);
                this.columnfppartqty = new global::System.Data.DataColumn("fppartqty", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnfppartqty);
                // bpricecontailtax begins the bool columns. AllowDBNull stays at its default of
                // true, so each of them can hold true, false or DBNull, and code that reads them
                // has to handle the null case.
                this.columnbpricecontailtax = new global::System.Data.DataColumn("bpricecontailtax", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnbpricecontailtax);
                this.columnbpuflag = new global::System.Data.DataColumn("bpuflag", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnbpuflag);
                this.columnbmoflag = new global::System.Data.DataColumn("bmoflag", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnbmoflag);
                this.columnbsaleflag = new global::System.Data.DataColumn("bsaleflag", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnbsaleflag);
                this.columnbcreditflag = new global::System.Data.DataColumn("bcreditflag", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnbcreditflag);
                this.columnbchargeflg = new global::System.Data.DataColumn("bchargeflg", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnbchargeflg);
                this.columnbexecute = new global::System.Data.DataColumn("bexecute", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnbexecute);
                // iversion is the second key column. Like the other key columns it cannot be null
                // once the constraint makes it part of the primary key.
                this.columniversion = new global::System.Data.DataColumn("iversion", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columniversion);
                // objectid_source and guid_source are plain strings, limited below to 10 and 50
                // characters; guid_source gets the same limit as guids at the top.
                this.columnobjectid_source = new global::System.Data.DataColumn("objectid_source", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnobjectid_source);
                this.columnguid_source = new global::System.Data.DataColumn("guid_source", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnguid_source);
                // ufts_source holds a byte array and is marked ReadOnly below. Its value can be
                // given while the row is still detached.
                this.columnufts_source = new global::System.Data.DataColumn("ufts_source", typeof(byte[]), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnufts_source);
                this.columniexecutetime = new global::System.Data.DataColumn("iexecutetime", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columniexecutetime);
                this.columnaddversion = new global::System.Data.DataColumn("addversion", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnaddversion);
                // fsalenum through fnatpaymoney continue the decimal columns. None of them gets a
                // default value, so an amount that is never assigned stays DBNull rather than 0
                // and must be checked before arithmetic.
                this.columnfsalenum = new global::System.Data.DataColumn("fsalenum", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnfsalenum);
                this.columnfsalemoney = new global::System.Data.DataColumn("fsalemoney", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnfsalemoney);
                this.columnfnatsalemoney = new global::System.Data.DataColumn("fnatsalemoney", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnfnatsalemoney);
                this.columnfstockupnum = new global::System.Data.DataColumn("fstockupnum", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnfstockupnum);
                this.columnfpunum = new global::System.Data.DataColumn("fpunum", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnfpunum);
                this.columnfmonum = new global::System.Data.DataColumn("fmonum", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnfmonum);
                this.columnfunsalenum = new global::System.Data.DataColumn("funsalenum", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnfunsalenum);
                this.columnfunsalemoney = new global::System.Data.DataColumn("funsalemoney", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnfunsalemoney);
                this.columnfnatunsalemoney = new global::System.Data.DataColumn("fnatunsalemoney", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnfnatunsalemoney);
                this.columnfoutnum = new global::System.Data.DataColumn("foutnum", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnfoutnum);
                this.columnfunoutnum = new global::System.Data.DataColumn("funoutnum", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnfunoutnum);
                this.columnfinvoicenum = new global::System.Data.DataColumn("finvoicenum", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnfinvoicenum);
                this.columnfinvoicemoney = new global::System.Data.DataColumn("finvoicemoney", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnfinvoicemoney);
                this.columnfnatinvoicemoney = new global::System.Data.DataColumn("fnatinvoicemoney", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnfnatinvoicemoney);
                this.columnfuninvoicenum = new global::System.Data.DataColumn("funinvoicenum", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnfuninvoicenum);
                this.columnfuninvoicemoney = new global::System.Data.DataColumn("funinvoicemoney", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnfuninvoicemoney);
                this.columnfnatuninvoicemoney = new global::System.Data.DataColumn("fnatuninvoicemoney", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnfnatuninvoicemoney);
                this.columnfgatheringmoney = new global::System.Data.DataColumn("fgatheringmoney", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnfgatheringmoney);
                this.columnfnatgatheringmoney = new global::System.Data.DataColumn("fnatgatheringmoney", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnfnatgatheringmoney);
                this.columnfpaymoney = new global::System.Data.DataColumn("fpaymoney", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnfpaymoney);
                this.columnfnatpaymoney = new global::System.Data.DataColumn("fnatpaymoney", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnfnatpaymoney);
                // cdefine22 to cdefine37 do not share one type: 22–25 and 28–33 are strings, 26
                // and 27 are double, 34 and 35 are int, and 36 and 37 are DateTime. Code that
                // handles them in a loop must check DataType for each one.
                this.columncdefine22 = new global::System.Data.DataColumn("cdefine22", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncdefine22);
                this.columncdefine23 = new global::System.Data.DataColumn("cdefine23", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncdefine23);
                this.columncdefine24 = new global::System.Data.DataColumn("cdefine24", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncdefine24);
                this.columncdefine25 = new global::System.Data.DataColumn("cdefine25", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncdefine25);
                // cdefine26 and cdefine27 are double, unlike the decimal amount columns, so values
                // moved between them and the decimal columns are converted between binary floating
                // point and decimal.
                this.columncdefine26 = new global::System.Data.DataColumn("cdefine26", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncdefine26);
                this.columncdefine27 = new global::System.Data.DataColumn("cdefine27", typeof(double), null, global::System.Data.MappingType.Element);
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
                this.columncdefine34 = new global::System.Data.DataColumn("cdefine34", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncdefine34);
                this.columncdefine35 = new global::System.Data.DataColumn("cdefine35", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncdefine35);
                this.columncdefine36 = new global::System.Data.DataColumn("cdefine36", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncdefine36);
                this.columncdefine37 = new global::System.Data.DataColumn("cdefine37", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncdefine37);
                // cfree1 to cfree10 are string columns, each limited to 20 characters below.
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
                this.columnballpurchase = new global::System.Data.DataColumn("ballpurchase", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnballpurchase);
                this.columnfprekeepprtnum = new global::System.Data.DataColumn("fprekeepprtnum", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnfprekeepprtnum);
                this.columnfprekeepprtqty = new global::System.Data.DataColumn("fprekeepprtqty", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnfprekeepprtqty);
                this.columnfprekeepchdqty = new global::System.Data.DataColumn("fprekeepchdqty", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnfprekeepchdqty);
                this.columnfprekeepchdnum = new global::System.Data.DataColumn("fprekeepchdnum", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnfprekeepchdnum);
                this.columnfimqty = new global::System.Data.DataColumn("fimqty", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnfimqty);
                this.columnflength = new global::System.Data.DataColumn("flength", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnflength);
                this.columnfwidth = new global::System.Data.DataColumn("fwidth", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnfwidth);
                this.columnfheight = new global::System.Data.DataColumn("fheight", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnfheight);
                this.columnfcost = new global::System.Data.DataColumn("fcost", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnfcost);
                this.columnfgrossrate = new global::System.Data.DataColumn("fgrossrate", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnfgrossrate);
                this.columncvencode = new global::System.Data.DataColumn("cvencode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncvencode);
                this.columncenterprise = new global::System.Data.DataColumn("centerprise", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncenterprise);
                this.columnfcompensatemoney = new global::System.Data.DataColumn("fcompensatemoney", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnfcompensatemoney);
                this.columnfnatcompensatemoney = new global::System.Data.DataColumn("fnatcompensatemoney", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnfnatcompensatemoney);
                // HistoryId is a long (Int64) column. It is made auto-incrementing, non-null and
                // read-only below. The long type leaves room beyond the int range of autoid and
                // VariationLogId.
                this.columnHistoryId = new global::System.Data.DataColumn("HistoryId", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnHistoryId);
                // VariationAction and SubVariationAction are byte columns, so they accept only 0
                // to 255. Assigning 256 or -1 fails the conversion, and the row refuses the value.
                // Neither of them is required.
                this.columnVariationAction = new global::System.Data.DataColumn("VariationAction", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVariationAction);
                // VariationLogId is the last key column. The constraint lists the key as autoid,
                // iversion, HistoryId, VariationLogId, and Rows.Find expects its four key values
                // in that same order.
                this.columnVariationLogId = new global::System.Data.DataColumn("VariationLogId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVariationLogId);
                this.columnSubVariationAction = new global::System.Data.DataColumn("SubVariationAction", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSubVariationAction);
                // The constraint is added only after all four columns are in base.Columns, because
                // a UniqueConstraint can only go on the table that owns its columns. Passing true
                // makes it the table's primary key, which also sets AllowDBNull to false on the
                // four columns. The combination must be distinct per row: if a row with autoid 5,
                // iversion 1, HistoryId 10 and VariationLogId 3 exists, adding another with the
                // same four values throws ConstraintException while EnforceConstraints is on.
                // Changing any one of them, say iversion to 2, lets the row in.
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnautoid,
                                this.columniversion,
                                this.columnHistoryId,
                                this.columnVariationLogId}, true));
                // MaxLength applies to string columns. A longer string is refused with
                // ArgumentException rather than truncated: with guids at 50, a 50-character value
                // is stored and a 51-character one is not. Each string column declared above gets
                // its own limit in this block, so check the matching line before writing longer
                // values.
                this.columnguids.MaxLength = 50;
                // id is the only non-key column made non-nullable. The check runs when the row is
                // added or its edit ends, not when NewRow creates it.
                this.columnid.AllowDBNull = false;
                // The primary key already made autoid non-nullable; this line states the same rule
                // on the column itself, as the lines below do for iversion, HistoryId and
                // VariationLogId.
                this.columnautoid.AllowDBNull = false;
                // The name columns are wider than the matching code columns: ccusinvname allows 60
                // characters against 20 for ccusinvcode, and citemname allows 60 against 20 for
                // citemcode.
                this.columnccusinvcode.MaxLength = 20;
                this.columnccusinvname.MaxLength = 60;
                this.columncinvcode.MaxLength = 30;
                // csacomunitcode, cwcomunitcode and cvcomunitcode share a 15-character limit.
                this.columncsacomunitcode.MaxLength = 15;
                this.columncpackinfo.MaxLength = 200;
                this.columncwcomunitcode.MaxLength = 15;
                this.columncvcomunitcode.MaxLength = 15;
                this.columncvolumes.MaxLength = 100;
                this.columncpacksize.MaxLength = 100;
                this.columncmaterialsize.MaxLength = 100;
                // citem_class is one of the narrowest text columns at 10 characters; only
                // objectid_source matches it.
                this.columncitem_class.MaxLength = 10;
                this.columncitem_cname.MaxLength = 20;
                this.columncitemcode.MaxLength = 20;
                this.columncitemname.MaxLength = 60;
                this.columncmemo.MaxLength = 200;
                this.columnclinecloser.MaxLength = 40;
                this.columncquotationcode.MaxLength = 40;
                // This repeats for iversion the non-null rule the primary key already imposes.
                this.columniversion.AllowDBNull = false;
                this.columnobjectid_source.MaxLength = 10;
                this.columnguid_source.MaxLength = 50;
                // Any later assignment to ufts_source on a row that is already in the table throws
                // ReadOnlyException.
                this.columnufts_source.ReadOnly = true;
                // cdefine22 to cdefine25 allow 60 characters, while cdefine28 to cdefine33 allow
                // 120. The double, int and DateTime cdefine columns get no limit, because
                // MaxLength only applies to strings.
                this.columncdefine22.MaxLength = 60;
                this.columncdefine23.MaxLength = 60;
                this.columncdefine24.MaxLength = 60;
                this.columncdefine25.MaxLength = 60;
                this.columncdefine28.MaxLength = 120;
                this.columncdefine29.MaxLength = 120;
                this.columncdefine30.MaxLength = 120;
                this.columncdefine31.MaxLength = 120;
                this.columncdefine32.MaxLength = 120;
                this.columncdefine33.MaxLength = 120;
                // All ten cfree columns share the same 20-character limit.
                this.columncfree1.MaxLength = 20;
                this.columncfree2.MaxLength = 20;
                this.columncfree3.MaxLength = 20;
                this.columncfree4.MaxLength = 20;
                this.columncfree5.MaxLength = 20;
                this.columncfree6.MaxLength = 20;
                this.columncfree7.MaxLength = 20;
                this.columncfree8.MaxLength = 20;
                this.columncfree9.MaxLength = 20;
                this.columncfree10.MaxLength = 20;
                // cvencode allows 30 characters and centerprise allows 100.
                this.columncvencode.MaxLength = 30;
                this.columncenterprise.MaxLength = 100;
                // AutoIncrement keeps the default seed 0 and step 1, so each created row takes the
                // next value: the first row gets 0, the next 1, and so on.
                this.columnHistoryId.AutoIncrement = true;
                // For new rows this is met without effort, because the auto-increment fills
                // HistoryId as the row is created.
                this.columnHistoryId.AllowDBNull = false;
                // Once the row is in the table, HistoryId cannot be reassigned. The key column
                // therefore keeps the value it had when the row was added.
                this.columnHistoryId.ReadOnly = true;
                // VariationLogId has neither a default nor an auto-increment, so, like id, it must
                // be set on every row before the row is added.
                this.columnVariationLogId.AllowDBNull = false;
            }
            
            /// <summary>
            /// The row returned is detached. It holds the column defaults and its HistoryId, but it
            /// is not in Rows until passed to Rows.Add, and id, autoid, iversion and VariationLogId
            /// must be filled first because they cannot be null.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ex_orderdetail_historyRow Newex_orderdetail_historyRow() {
                // The cast holds because NewRow builds the row through the NewRowFromBuilder
                // override below.
                return ((ex_orderdetail_historyRow)(this.NewRow()));
            }
            
            /// <summary>
            /// DataTable calls NewRowFromBuilder whenever it needs a row object, both for NewRow
            /// and when it loads data, so this override decides the row class for every row in the
            /// table.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                // DataRowBuilder instances come only from the DataTable itself, so rows of this
                // type can only be made through the table.
                return new ex_orderdetail_historyRow(builder);
            }
            
            /// <summary>
            /// DataTable uses this type when it allocates row arrays, for example in Select, so the
            /// DataRow[] it returns is really an ex_orderdetail_historyRow[] and can be cast to
            /// one.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                // It must match the class NewRowFromBuilder creates; otherwise storing rows into
                // those arrays would throw ArrayTypeMismatchException.
                return typeof(ex_orderdetail_historyRow);
            }
            
            /// <summary>
            /// OnRowChanged runs after a row in this table is added, changed, deleted, committed or
            /// rolled back, and e.Action carries which DataRowAction applied.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                // The base call comes first, so handlers of the untyped RowChanged event see the
                // change before typed handlers do. Without it, RowChanged would not be raised at
                // all.
                base.OnRowChanged(e);
                // The typed event is skipped when nobody has subscribed, since invoking a null
                // delegate would throw NullReferenceException.
                if ((this.ex_orderdetail_historyRowChanged != null)) {
                    // Subscribers receive the row already cast to ex_orderdetail_historyRow
                    // together with the unchanged action, so they can read typed columns directly.
                    this.ex_orderdetail_historyRowChanged(this, new ex_orderdetail_historyRowChangeEvent(((ex_orderdetail_historyRow)(e.Row)), e.Action));
                }
            }
        }
    }
}

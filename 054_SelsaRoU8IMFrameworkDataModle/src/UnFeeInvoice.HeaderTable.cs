/*
 * Defines the schema and row handling for a typed invoice-header table of 112 columns, each with a
 * fixed name and CLR type. InitClass creates the columns and adds them in a fixed order, and that
 * order sets each column's ordinal position. AddUnFeeInvoiceHeaderRow relies on those positions,
 * because it fills a new row by position rather than by name. InitVars points the per-column
 * fields at the columns of the current instance by name, and Clone calls it so a copied schema has
 * working typed fields. NewRowFromBuilder, GetRowType and CreateInstance make the base DataTable
 * produce this table's own row and table types, which the casts in NewUnFeeInvoiceHeaderRow,
 * AddUnFeeInvoiceHeaderRow and Clone depend on.
 */
namespace SelsaRo.U8.IM.Framework.DataModle {
    using System;
    using System.Data;
    using System.Xml.Schema;
    using System.Collections;
    
    
    public partial class UnFeeInvoice : IMDataSet {
        
        public partial class UnFeeInvoiceHeaderDataTable : IMDataTable, System.Collections.IEnumerable {
            
            /// <summary>
            /// Creates a row, fills all 112 columns in one assignment, attaches it to the table and
            /// returns it. Each parameter is passed in the same position as its column in
            /// InitClass, so argument order is what links a value to a column, not its name.
            /// Because the date, numeric and boolean parameters are non-nullable value types, this
            /// method can never leave those columns as DBNull; a caller who needs an empty date or
            /// number must use NewUnFeeInvoiceHeaderRow and set fields individually. A null string
            /// argument leaves that column at its default value instead of storing a null
            /// reference.
            /// </summary>
            public UnFeeInvoiceHeaderRow AddUnFeeInvoiceHeaderRow(int id, string guid, string ccode, System.DateTime ddate, string coriinvno, string cgeneralordercode, System.DateTime dcreatedate, string cvencode, string cvenname, string cvenabbname, string cVenEnName, string cinsteadcode, string cinsteadname, string cdepcode, string cdepname, string cpersoncode, string cpersonname, int iimbustype, string cimbustype, string cptcode, string cptname, string cinvoicetypecode, string cinvoicetypename, string ctmcode, string ctmname, string ctransordercode, string cincotermcode, string ccreditcode, System.DateTime dcreditdate, string ccreditbankaccount, string cpaycode, string cpayname, string cgatheringplan, int icreditdays, System.DateTime dcreditstart, System.DateTime dgatheringdate, System.DateTime dportdate, string cexch_code, string cexch_name, decimal fexchrate, int idec, bool bcal, short bcostsettle, string ccostsettle, string csportcode, string csportname, int isportid, string csportenglish, string caportcode, string caportname, int iaportid, string caportenglish, string carrivalplace, string cmemo, System.DateTime dpayment, System.DateTime dcalc, string coperatorcode, string cmaker, string cverifier, System.DateTime dverifierdate, int iverifystate, int ivtid, string ufts, string cvouchtype, byte iCalcMark, bool biminit, bool bapinit, int iorderid, int ipayment, string cpayment, string csccode, string cscname, string cscenname, string csscode, string cssname, string ccancelno, string cdefine1, string cdefine2, string cdefine3, System.DateTime cdefine4, int cdefine5, System.DateTime cdefine6, decimal cdefine7, string cdefine8, string cdefine9, string cdefine10, string cdefine11, string cdefine12, string cdefine13, string cdefine14, int cdefine15, float cdefine16, string cvendefine1, string cvendefine2, string cvendefine3, string cvendefine4, string cvendefine5, string cvendefine6, string cvendefine7, string cvendefine8, string cvendefine9, string cvendefine10, int cvendefine11, int cvendefine12, double cvendefine13, double cvendefine14, System.DateTime cvendefine15, System.DateTime cvendefine16, System.DateTime dmodifydate, string cmodifier, System.DateTime dcreatesystime, System.DateTime dmodifysystime) {
                // NewRow goes through NewRowFromBuilder below, so the object really is an
                // UnFeeInvoiceHeaderRow and this cast cannot fail. The row is detached at this
                // point and belongs to no row collection until Rows.Add runs.
                UnFeeInvoiceHeaderRow rowUnFeeInvoiceHeaderRow = ((UnFeeInvoiceHeaderRow)(this.NewRow()));
                // The array is matched to columns strictly by index: element 0 goes to id (ordinal
                // 0), element 76 to cdefine1, element 92 to cvendefine1 and element 111 to
                // dmodifysystime. Each parameter's CLR type equals its column's DataType, so no
                // conversion happens. If a column were inserted, removed or reordered in InitClass
                // without the same change here, values would land in the wrong columns, or the
                // assignment would throw when a value cannot be stored in the column it now meets.
                // Setting ItemArray in one step writes every field before the row is added.
                rowUnFeeInvoiceHeaderRow.ItemArray = new object[] {
                        id,
                        guid,
                        ccode,
                        ddate,
                        coriinvno,
                        cgeneralordercode,
                        dcreatedate,
                        cvencode,
                        cvenname,
                        cvenabbname,
                        cVenEnName,
                        cinsteadcode,
                        cinsteadname,
                        cdepcode,
                        cdepname,
                        cpersoncode,
                        cpersonname,
                        iimbustype,
                        cimbustype,
                        cptcode,
                        cptname,
                        cinvoicetypecode,
                        cinvoicetypename,
                        ctmcode,
                        ctmname,
                        ctransordercode,
                        cincotermcode,
                        ccreditcode,
                        dcreditdate,
                        ccreditbankaccount,
                        cpaycode,
                        cpayname,
                        cgatheringplan,
                        icreditdays,
                        dcreditstart,
                        dgatheringdate,
                        dportdate,
                        cexch_code,
                        cexch_name,
                        fexchrate,
                        idec,
                        bcal,
                        bcostsettle,
                        ccostsettle,
                        csportcode,
                        csportname,
                        isportid,
                        csportenglish,
                        caportcode,
                        caportname,
                        iaportid,
                        caportenglish,
                        carrivalplace,
                        cmemo,
                        dpayment,
                        dcalc,
                        coperatorcode,
                        cmaker,
                        cverifier,
                        dverifierdate,
                        iverifystate,
                        ivtid,
                        ufts,
                        cvouchtype,
                        iCalcMark,
                        biminit,
                        bapinit,
                        iorderid,
                        ipayment,
                        cpayment,
                        csccode,
                        cscname,
                        cscenname,
                        csscode,
                        cssname,
                        ccancelno,
                        cdefine1,
                        cdefine2,
                        cdefine3,
                        cdefine4,
                        cdefine5,
                        cdefine6,
                        cdefine7,
                        cdefine8,
                        cdefine9,
                        cdefine10,
                        cdefine11,
                        cdefine12,
                        cdefine13,
                        cdefine14,
                        cdefine15,
                        cdefine16,
                        cvendefine1,
                        cvendefine2,
                        cvendefine3,
                        cvendefine4,
                        cvendefine5,
                        cvendefine6,
                        cvendefine7,
                        cvendefine8,
                        cvendefine9,
                        cvendefine10,
                        cvendefine11,
                        cvendefine12,
                        cvendefine13,
                        cvendefine14,
                        cvendefine15,
                        cvendefine16,
                        dmodifydate,
                        cmodifier,
                        dcreatesystime,
                        dmodifysystime};
                // Attaching the row makes it part of this table with row state Added, so a later
                // save or change tracking sees it as new. Any constraint defined on the table is
                // checked here, and a failure throws and leaves the row detached.
                this.Rows.Add(rowUnFeeInvoiceHeaderRow);
                // The returned instance is the same object now held in Rows, so changes made
                // through it update the table directly.
                return rowUnFeeInvoiceHeaderRow;
            }
            
            /// <summary>
            /// Lets a foreach over the table itself walk its rows in collection order; each item is
            /// an UnFeeInvoiceHeaderRow, because every row this table creates comes from
            /// NewRowFromBuilder. An empty table gives an enumerator that yields nothing.
            /// </summary>
            public System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            /// <summary>
            /// Returns a new table with the same schema and no rows. base.Clone builds the instance
            /// through CreateInstance, so the cast to this type holds.
            /// </summary>
            public override System.Data.DataTable Clone() {
                // The cloned columns are new column objects owned by the clone, not the ones held
                // in this table's column fields.
                UnFeeInvoiceHeaderDataTable cln = ((UnFeeInvoiceHeaderDataTable)(base.Clone()));
                // Re-points the clone's column fields at its own columns by name. Without this
                // step the clone's typed fields would not refer to the clone's own columns, and
                // typed access through them would read or write the wrong table or fail.
                cln.InitVars();
                return cln;
            }
            
            /// <summary>
            /// DataTable calls this when it needs a fresh table of the same kind, as Clone does.
            /// Without this override the base would create a plain DataTable and the cast in Clone
            /// would throw.
            /// </summary>
            protected override System.Data.DataTable CreateInstance() {
                return new UnFeeInvoiceHeaderDataTable();
            }
            
            /// <summary>
            /// Sets each column field to the column of the same name in this instance's Columns
            /// collection, in the same order InitClass created them. The lookup is by name only, so
            /// the strings here must stay identical to those in InitClass. A name that matches no
            /// column yields null rather than an error, and the field would then fail only when
            /// first used. This does not create or change columns; it only rebinds references, so
            /// it can be run again on a table that already has the schema.
            /// </summary>
            internal void InitVars() {
                // id is looked up first, like every other column here, by its exact name; the
                // order of these assignments has no effect, only the names do.
                this.columnid = base.Columns["id"];
                this.columnguid = base.Columns["guid"];
                this.columnccode = base.Columns["ccode"];
                this.columnddate = base.Columns["ddate"];
                this.columncoriinvno = base.Columns["coriinvno"];
                this.columncgeneralordercode = base.Columns["cgeneralordercode"];
                this.columndcreatedate = base.Columns["dcreatedate"];
                this.columncvencode = base.Columns["cvencode"];
                this.columncvenname = base.Columns["cvenname"];
                this.columncvenabbname = base.Columns["cvenabbname"];
                this.columncVenEnName = base.Columns["cVenEnName"];
                this.columncinsteadcode = base.Columns["cinsteadcode"];
                this.columncinsteadname = base.Columns["cinsteadname"];
                this.columncdepcode = base.Columns["cdepcode"];
                this.columncdepname = base.Columns["cdepname"];
                this.columncpersoncode = base.Columns["cpersoncode"];
                this.columncpersonname = base.Columns["cpersonname"];
                this.columniimbustype = base.Columns["iimbustype"];
                this.columncimbustype = base.Columns["cimbustype"];
                this.columncptcode = base.Columns["cptcode"];
                this.columncptname = base.Columns["cptname"];
                this.columncinvoicetypecode = base.Columns["cinvoicetypecode"];
                this.columncinvoicetypename = base.Columns["cinvoicetypename"];
                this.columnctmcode = base.Columns["ctmcode"];
                this.columnctmname = base.Columns["ctmname"];
                this.columnctransordercode = base.Columns["ctransordercode"];
                this.columncincotermcode = base.Columns["cincotermcode"];
                this.columnccreditcode = base.Columns["ccreditcode"];
                this.columndcreditdate = base.Columns["dcreditdate"];
                this.columnccreditbankaccount = base.Columns["ccreditbankaccount"];
                this.columncpaycode = base.Columns["cpaycode"];
                this.columncpayname = base.Columns["cpayname"];
                this.columncgatheringplan = base.Columns["cgatheringplan"];
                this.columnicreditdays = base.Columns["icreditdays"];
                this.columndcreditstart = base.Columns["dcreditstart"];
                this.columndgatheringdate = base.Columns["dgatheringdate"];
                this.columndportdate = base.Columns["dportdate"];
                this.columncexch_code = base.Columns["cexch_code"];
                this.columncexch_name = base.Columns["cexch_name"];
                this.columnfexchrate = base.Columns["fexchrate"];
                this.columnidec = base.Columns["idec"];
                this.columnbcal = base.Columns["bcal"];
                this.columnbcostsettle = base.Columns["bcostsettle"];
                this.columnccostsettle = base.Columns["ccostsettle"];
                this.columncsportcode = base.Columns["csportcode"];
                this.columncsportname = base.Columns["csportname"];
                this.columnisportid = base.Columns["isportid"];
                this.columncsportenglish = base.Columns["csportenglish"];
                this.columncaportcode = base.Columns["caportcode"];
                this.columncaportname = base.Columns["caportname"];
                this.columniaportid = base.Columns["iaportid"];
                this.columncaportenglish = base.Columns["caportenglish"];
                this.columncarrivalplace = base.Columns["carrivalplace"];
                this.columncmemo = base.Columns["cmemo"];
                this.columndpayment = base.Columns["dpayment"];
                this.columndcalc = base.Columns["dcalc"];
                this.columncoperatorcode = base.Columns["coperatorcode"];
                this.columncmaker = base.Columns["cmaker"];
                this.columncverifier = base.Columns["cverifier"];
                this.columndverifierdate = base.Columns["dverifierdate"];
                this.columniverifystate = base.Columns["iverifystate"];
                this.columnivtid = base.Columns["ivtid"];
                this.columnufts = base.Columns["ufts"];
                this.columncvouchtype = base.Columns["cvouchtype"];
                this.columniCalcMark = base.Columns["iCalcMark"];
                this.columnbiminit = base.Columns["biminit"];
                this.columnbapinit = base.Columns["bapinit"];
                this.columniorderid = base.Columns["iorderid"];
                this.columnipayment = base.Columns["ipayment"];
                this.columncpayment = base.Columns["cpayment"];
                this.columncsccode = base.Columns["csccode"];
                this.columncscname = base.Columns["cscname"];
                this.columncscenname = base.Columns["cscenname"];
                this.columncsscode = base.Columns["csscode"];
                this.columncssname = base.Columns["cssname"];
                this.columnccancelno = base.Columns["ccancelno"];
                // The cdefine1 to cdefine16 block follows the same by-name rule; the fields keep
                // the mixed types given to those columns in InitClass.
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
                // The cvendefine1 to cvendefine16 block is rebound the same way as the cdefine
                // block above.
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
                // The last four lookups cover the modify and system-time columns at ordinals 108
                // to 111.
                this.columndmodifydate = base.Columns["dmodifydate"];
                this.columncmodifier = base.Columns["cmodifier"];
                this.columndcreatesystime = base.Columns["dcreatesystime"];
                this.columndmodifysystime = base.Columns["dmodifysystime"];
            }
            
            /// <summary>
            /// Builds the schema: each column is created with its name, CLR type, no expression
            /// (the null argument) and element mapping for XML, then added at the next ordinal. The
            /// Add order defines positions 0 to 111, which AddUnFeeInvoiceHeaderRow's ItemArray
            /// must follow exactly. No column here is given a default value, a unique constraint, a
            /// primary key or AllowDBNull = false, so every column accepts DBNull. Running this on
            /// a table that already has these columns would throw on the duplicate names.
            /// </summary>
            private void InitClass() {
                // id is an int column at ordinal 0. Nothing here makes it auto-increment or
                // unique, so duplicate or zero ids are accepted by the table.
                this.columnid = new System.Data.DataColumn("id", typeof(int), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnid);
                this.columnguid = new System.Data.DataColumn("guid", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnguid);
                this.columnccode = new System.Data.DataColumn("ccode", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnccode);
                // ddate is a DateTime column; as with every DateTime column here, a value set
                // through AddUnFeeInvoiceHeaderRow is always a concrete date, never DBNull.
                this.columnddate = new System.Data.DataColumn("ddate", typeof(System.DateTime), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnddate);
                this.columncoriinvno = new System.Data.DataColumn("coriinvno", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columncoriinvno);
                this.columncgeneralordercode = new System.Data.DataColumn("cgeneralordercode", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columncgeneralordercode);
                this.columndcreatedate = new System.Data.DataColumn("dcreatedate", typeof(System.DateTime), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columndcreatedate);
                this.columncvencode = new System.Data.DataColumn("cvencode", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columncvencode);
                this.columncvenname = new System.Data.DataColumn("cvenname", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columncvenname);
                this.columncvenabbname = new System.Data.DataColumn("cvenabbname", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columncvenabbname);
                this.columncVenEnName = new System.Data.DataColumn("cVenEnName", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columncVenEnName);
                this.columncinsteadcode = new System.Data.DataColumn("cinsteadcode", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columncinsteadcode);
                this.columncinsteadname = new System.Data.DataColumn("cinsteadname", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columncinsteadname);
                this.columncdepcode = new System.Data.DataColumn("cdepcode", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columncdepcode);
                this.columncdepname = new System.Data.DataColumn("cdepname", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columncdepname);
                this.columncpersoncode = new System.Data.DataColumn("cpersoncode", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columncpersoncode);
                this.columncpersonname = new System.Data.DataColumn("cpersonname", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columncpersonname);
                // iimbustype is an int column and cimbustype a separate string column; the table
                // keeps both values and does not check them against each other.
                this.columniimbustype = new System.Data.DataColumn("iimbustype", typeof(int), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columniimbustype);
                this.columncimbustype = new System.Data.DataColumn("cimbustype", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columncimbustype);
                this.columncptcode = new System.Data.DataColumn("cptcode", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columncptcode);
                this.columncptname = new System.Data.DataColumn("cptname", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columncptname);
                this.columncinvoicetypecode = new System.Data.DataColumn("cinvoicetypecode", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columncinvoicetypecode);
                this.columncinvoicetypename = new System.Data.DataColumn("cinvoicetypename", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columncinvoicetypename);
                this.columnctmcode = new System.Data.DataColumn("ctmcode", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnctmcode);
                this.columnctmname = new System.Data.DataColumn("ctmname", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnctmname);
                this.columnctransordercode = new System.Data.DataColumn("ctransordercode", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnctransordercode);
                this.columncincotermcode = new System.Data.DataColumn("cincotermcode", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columncincotermcode);
                this.columnccreditcode = new System.Data.DataColumn("ccreditcode", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnccreditcode);
                this.columndcreditdate = new System.Data.DataColumn("dcreditdate", typeof(System.DateTime), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columndcreditdate);
                this.columnccreditbankaccount = new System.Data.DataColumn("ccreditbankaccount", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnccreditbankaccount);
                this.columncpaycode = new System.Data.DataColumn("cpaycode", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columncpaycode);
                this.columncpayname = new System.Data.DataColumn("cpayname", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columncpayname);
                this.columncgatheringplan = new System.Data.DataColumn("cgatheringplan", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columncgatheringplan);
                // icreditdays is an int column and dcreditstart and dgatheringdate separate
                // DateTime columns; no value here is derived from another, so callers must keep
                // them consistent themselves.
                this.columnicreditdays = new System.Data.DataColumn("icreditdays", typeof(int), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnicreditdays);
                this.columndcreditstart = new System.Data.DataColumn("dcreditstart", typeof(System.DateTime), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columndcreditstart);
                this.columndgatheringdate = new System.Data.DataColumn("dgatheringdate", typeof(System.DateTime), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columndgatheringdate);
                this.columndportdate = new System.Data.DataColumn("dportdate", typeof(System.DateTime), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columndportdate);
                this.columncexch_code = new System.Data.DataColumn("cexch_code", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columncexch_code);
                this.columncexch_name = new System.Data.DataColumn("cexch_name", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columncexch_name);
                // fexchrate uses decimal, so an exchange rate is stored without binary
                // floating-point rounding, unlike cdefine16 and cvendefine13/14 further down.
                this.columnfexchrate = new System.Data.DataColumn("fexchrate", typeof(decimal), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnfexchrate);
                // idec is stored as a plain int; the table applies no rounding or scale to any
                // decimal column based on it.
                this.columnidec = new System.Data.DataColumn("idec", typeof(int), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnidec);
                // bcal is a bool column, while bcostsettle just below is a short, so assigning a
                // bool to bcostsettle, or a short to bcal, would fail the type check.
                this.columnbcal = new System.Data.DataColumn("bcal", typeof(bool), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnbcal);
                // Despite the b prefix, bcostsettle is typed short, matching the short parameter
                // of AddUnFeeInvoiceHeaderRow; any value in the short range is accepted, not just
                // 0 and 1.
                this.columnbcostsettle = new System.Data.DataColumn("bcostsettle", typeof(short), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnbcostsettle);
                this.columnccostsettle = new System.Data.DataColumn("ccostsettle", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnccostsettle);
                this.columncsportcode = new System.Data.DataColumn("csportcode", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columncsportcode);
                this.columncsportname = new System.Data.DataColumn("csportname", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columncsportname);
                // isportid and iaportid are int columns stored next to their code, name and
                // English-name strings; nothing links the id to the strings.
                this.columnisportid = new System.Data.DataColumn("isportid", typeof(int), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnisportid);
                this.columncsportenglish = new System.Data.DataColumn("csportenglish", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columncsportenglish);
                this.columncaportcode = new System.Data.DataColumn("caportcode", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columncaportcode);
                this.columncaportname = new System.Data.DataColumn("caportname", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columncaportname);
                this.columniaportid = new System.Data.DataColumn("iaportid", typeof(int), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columniaportid);
                this.columncaportenglish = new System.Data.DataColumn("caportenglish", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columncaportenglish);
                this.columncarrivalplace = new System.Data.DataColumn("carrivalplace", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columncarrivalplace);
                this.columncmemo = new System.Data.DataColumn("cmemo", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columncmemo);
                this.columndpayment = new System.Data.DataColumn("dpayment", typeof(System.DateTime), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columndpayment);
                this.columndcalc = new System.Data.DataColumn("dcalc", typeof(System.DateTime), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columndcalc);
                this.columncoperatorcode = new System.Data.DataColumn("coperatorcode", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columncoperatorcode);
                this.columncmaker = new System.Data.DataColumn("cmaker", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columncmaker);
                this.columncverifier = new System.Data.DataColumn("cverifier", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columncverifier);
                this.columndverifierdate = new System.Data.DataColumn("dverifierdate", typeof(System.DateTime), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columndverifierdate);
                // iverifystate and ivtid are plain int columns with no range check here.
                this.columniverifystate = new System.Data.DataColumn("iverifystate", typeof(int), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columniverifystate);
                this.columnivtid = new System.Data.DataColumn("ivtid", typeof(int), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnivtid);
                // ufts is stored as a string column, so it is held and compared as text.
                this.columnufts = new System.Data.DataColumn("ufts", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnufts);
                this.columncvouchtype = new System.Data.DataColumn("cvouchtype", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columncvouchtype);
                // iCalcMark is a byte column, so only 0 to 255 can be stored; the byte parameter
                // in AddUnFeeInvoiceHeaderRow enforces that range at compile time.
                this.columniCalcMark = new System.Data.DataColumn("iCalcMark", typeof(byte), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columniCalcMark);
                // biminit and bapinit are two separate bool columns.
                this.columnbiminit = new System.Data.DataColumn("biminit", typeof(bool), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnbiminit);
                this.columnbapinit = new System.Data.DataColumn("bapinit", typeof(bool), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnbapinit);
                this.columniorderid = new System.Data.DataColumn("iorderid", typeof(int), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columniorderid);
                this.columnipayment = new System.Data.DataColumn("ipayment", typeof(int), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnipayment);
                this.columncpayment = new System.Data.DataColumn("cpayment", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columncpayment);
                this.columncsccode = new System.Data.DataColumn("csccode", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columncsccode);
                this.columncscname = new System.Data.DataColumn("cscname", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columncscname);
                this.columncscenname = new System.Data.DataColumn("cscenname", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columncscenname);
                this.columncsscode = new System.Data.DataColumn("csscode", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columncsscode);
                this.columncssname = new System.Data.DataColumn("cssname", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columncssname);
                this.columnccancelno = new System.Data.DataColumn("ccancelno", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnccancelno);
                // The cdefine columns run from ordinal 76 to 91 and do not share one type: 1 to 3
                // and 8 to 14 are strings, 4 and 6 are DateTime, 5 and 15 are int, 7 is decimal
                // and 16 is float.
                this.columncdefine1 = new System.Data.DataColumn("cdefine1", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columncdefine1);
                this.columncdefine2 = new System.Data.DataColumn("cdefine2", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columncdefine2);
                this.columncdefine3 = new System.Data.DataColumn("cdefine3", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columncdefine3);
                // cdefine4 is a DateTime column despite its c prefix and its string neighbours;
                // writing text to it would fail the type conversion.
                this.columncdefine4 = new System.Data.DataColumn("cdefine4", typeof(System.DateTime), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columncdefine4);
                this.columncdefine5 = new System.Data.DataColumn("cdefine5", typeof(int), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columncdefine5);
                this.columncdefine6 = new System.Data.DataColumn("cdefine6", typeof(System.DateTime), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columncdefine6);
                // cdefine7 is decimal while cdefine16 below is float, so the two numeric user
                // fields differ in precision.
                this.columncdefine7 = new System.Data.DataColumn("cdefine7", typeof(decimal), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columncdefine7);
                this.columncdefine8 = new System.Data.DataColumn("cdefine8", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columncdefine8);
                this.columncdefine9 = new System.Data.DataColumn("cdefine9", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columncdefine9);
                this.columncdefine10 = new System.Data.DataColumn("cdefine10", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columncdefine10);
                this.columncdefine11 = new System.Data.DataColumn("cdefine11", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columncdefine11);
                this.columncdefine12 = new System.Data.DataColumn("cdefine12", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columncdefine12);
                this.columncdefine13 = new System.Data.DataColumn("cdefine13", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columncdefine13);
                this.columncdefine14 = new System.Data.DataColumn("cdefine14", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columncdefine14);
                this.columncdefine15 = new System.Data.DataColumn("cdefine15", typeof(int), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columncdefine15);
                // cdefine16 is float (Single), the only single-precision column in the table, so
                // it holds about seven significant digits.
                this.columncdefine16 = new System.Data.DataColumn("cdefine16", typeof(float), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columncdefine16);
                // The cvendefine columns run from ordinal 92 to 107: 1 to 10 are strings, 11 and
                // 12 int, 13 and 14 double, 15 and 16 DateTime.
                this.columncvendefine1 = new System.Data.DataColumn("cvendefine1", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columncvendefine1);
                this.columncvendefine2 = new System.Data.DataColumn("cvendefine2", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columncvendefine2);
                this.columncvendefine3 = new System.Data.DataColumn("cvendefine3", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columncvendefine3);
                this.columncvendefine4 = new System.Data.DataColumn("cvendefine4", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columncvendefine4);
                this.columncvendefine5 = new System.Data.DataColumn("cvendefine5", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columncvendefine5);
                this.columncvendefine6 = new System.Data.DataColumn("cvendefine6", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columncvendefine6);
                this.columncvendefine7 = new System.Data.DataColumn("cvendefine7", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columncvendefine7);
                this.columncvendefine8 = new System.Data.DataColumn("cvendefine8", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columncvendefine8);
                this.columncvendefine9 = new System.Data.DataColumn("cvendefine9", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columncvendefine9);
                this.columncvendefine10 = new System.Data.DataColumn("cvendefine10", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columncvendefine10);
                this.columncvendefine11 = new System.Data.DataColumn("cvendefine11", typeof(int), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columncvendefine11);
                this.columncvendefine12 = new System.Data.DataColumn("cvendefine12", typeof(int), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columncvendefine12);
                // cvendefine13 and cvendefine14 are double, giving more precision than cdefine16's
                // float but still binary floating point.
                this.columncvendefine13 = new System.Data.DataColumn("cvendefine13", typeof(double), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columncvendefine13);
                this.columncvendefine14 = new System.Data.DataColumn("cvendefine14", typeof(double), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columncvendefine14);
                this.columncvendefine15 = new System.Data.DataColumn("cvendefine15", typeof(System.DateTime), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columncvendefine15);
                this.columncvendefine16 = new System.Data.DataColumn("cvendefine16", typeof(System.DateTime), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columncvendefine16);
                // The last four columns, dmodifydate, cmodifier, dcreatesystime and
                // dmodifysystime, take ordinals 108 to 111; nothing here fills the time columns
                // automatically, so they hold whatever the caller stores.
                this.columndmodifydate = new System.Data.DataColumn("dmodifydate", typeof(System.DateTime), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columndmodifydate);
                this.columncmodifier = new System.Data.DataColumn("cmodifier", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columncmodifier);
                this.columndcreatesystime = new System.Data.DataColumn("dcreatesystime", typeof(System.DateTime), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columndcreatesystime);
                // dmodifysystime is the final column at ordinal 111, matching the last element of
                // the ItemArray in AddUnFeeInvoiceHeaderRow; a new column added after it must also
                // be appended there and given a parameter.
                this.columndmodifysystime = new System.Data.DataColumn("dmodifysystime", typeof(System.DateTime), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columndmodifysystime);
            }
            
            /// <summary>
            /// Returns a detached typed row with every column set to its default value, DBNull
            /// here. It is not in the table until the caller passes it to Rows.Add. Unlike
            /// AddUnFeeInvoiceHeaderRow it lets individual fields, including dates and numbers,
            /// stay empty.
            /// </summary>
            public UnFeeInvoiceHeaderRow NewUnFeeInvoiceHeaderRow() {
                // The cast is valid because NewRow creates rows through NewRowFromBuilder.
                return ((UnFeeInvoiceHeaderRow)(this.NewRow()));
            }
            
            /// <summary>
            /// DataTable calls this from NewRow and when it creates rows internally, so every row
            /// of this table is an UnFeeInvoiceHeaderRow. The builder ties the new row to this
            /// table's schema.
            /// </summary>
            protected override System.Data.DataRow NewRowFromBuilder(System.Data.DataRowBuilder builder) {
                return new UnFeeInvoiceHeaderRow(builder);
            }
            
            /// <summary>
            /// Tells DataTable which row class this table uses, so the arrays of rows it creates
            /// internally can hold the typed row without a cast failure.
            /// </summary>
            protected override System.Type GetRowType() {
                return typeof(UnFeeInvoiceHeaderRow);
            }
        }
    }
}

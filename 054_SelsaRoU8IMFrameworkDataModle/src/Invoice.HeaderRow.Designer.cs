namespace SelsaRo.U8.IM.Framework.DataModle {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class Invoice : IMDataSet {
        public partial class InvoiceHeaderDataTable : IMDataTable, global::System.Collections.IEnumerable {
            
            private void InitClass() {
                this.columnid = new global::System.Data.DataColumn("id", typeof(int), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnid);
                this.columnguid = new global::System.Data.DataColumn("guid", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnguid);
                this.columnccode = new global::System.Data.DataColumn("ccode", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnccode);
                this.columnddate = new global::System.Data.DataColumn("ddate", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnddate);
                this.columncoriinvno = new global::System.Data.DataColumn("coriinvno", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columncoriinvno);
                this.columncgeneralordercode = new global::System.Data.DataColumn("cgeneralordercode", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columncgeneralordercode);
                this.columndcreatedate = new global::System.Data.DataColumn("dcreatedate", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columndcreatedate);
                this.columncvencode = new global::System.Data.DataColumn("cvencode", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columncvencode);
                this.columncvenname = new global::System.Data.DataColumn("cvenname", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columncvenname);
                this.columncvenabbname = new global::System.Data.DataColumn("cvenabbname", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columncvenabbname);
                this.columncVenEnName = new global::System.Data.DataColumn("cVenEnName", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columncVenEnName);
                this.columncinsteadcode = new global::System.Data.DataColumn("cinsteadcode", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columncinsteadcode);
                this.columncinsteadname = new global::System.Data.DataColumn("cinsteadname", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columncinsteadname);
                this.columncdepcode = new global::System.Data.DataColumn("cdepcode", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columncdepcode);
                this.columncdepname = new global::System.Data.DataColumn("cdepname", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columncdepname);
                this.columncpersoncode = new global::System.Data.DataColumn("cpersoncode", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columncpersoncode);
                this.columncpersonname = new global::System.Data.DataColumn("cpersonname", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columncpersonname);
                this.columniimbustype = new global::System.Data.DataColumn("iimbustype", typeof(int), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columniimbustype);
                this.columncimbustype = new global::System.Data.DataColumn("cimbustype", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columncimbustype);
                this.columncptcode = new global::System.Data.DataColumn("cptcode", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columncptcode);
                this.columncptname = new global::System.Data.DataColumn("cptname", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columncptname);
                this.columncinvoicetypecode = new global::System.Data.DataColumn("cinvoicetypecode", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columncinvoicetypecode);
                this.columncinvoicetypename = new global::System.Data.DataColumn("cinvoicetypename", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columncinvoicetypename);
                this.columnitmid = new global::System.Data.DataColumn("itmid", typeof(int), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnitmid);
                this.columnctmcode = new global::System.Data.DataColumn("ctmcode", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnctmcode);
                this.columnctmname = new global::System.Data.DataColumn("ctmname", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnctmname);
                this.columnctransordercode = new global::System.Data.DataColumn("ctransordercode", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnctransordercode);
                this.columniincotermid = new global::System.Data.DataColumn("iincotermid", typeof(int), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columniincotermid);
                this.columncincotermcode = new global::System.Data.DataColumn("cincotermcode", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columncincotermcode);
                this.columnccreditcode = new global::System.Data.DataColumn("ccreditcode", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnccreditcode);
                this.columndcreditdate = new global::System.Data.DataColumn("dcreditdate", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columndcreditdate);
                this.columnccreditbank = new global::System.Data.DataColumn("ccreditbank", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnccreditbank);
                this.columnccreditbankaccount = new global::System.Data.DataColumn("ccreditbankaccount", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnccreditbankaccount);
                this.columncpaycode = new global::System.Data.DataColumn("cpaycode", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columncpaycode);
                this.columncpayname = new global::System.Data.DataColumn("cpayname", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columncpayname);
                this.columnfgeneraloverflowrange = new global::System.Data.DataColumn("fgeneraloverflowrange", typeof(decimal), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnfgeneraloverflowrange);
                this.columncgatheringplan = new global::System.Data.DataColumn("cgatheringplan", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columncgatheringplan);
                this.columncgatheringplanname = new global::System.Data.DataColumn("cgatheringplanname", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columncgatheringplanname);
                this.columnicreditdays = new global::System.Data.DataColumn("icreditdays", typeof(int), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnicreditdays);
                this.columndcreditstart = new global::System.Data.DataColumn("dcreditstart", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columndcreditstart);
                this.columndgatheringdate = new global::System.Data.DataColumn("dgatheringdate", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columndgatheringdate);
                this.columndportdate = new global::System.Data.DataColumn("dportdate", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columndportdate);
                this.columncsvencode = new global::System.Data.DataColumn("csvencode", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columncsvencode);
                this.columncsvenname = new global::System.Data.DataColumn("csvenname", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columncsvenname);
                this.columncexch_code = new global::System.Data.DataColumn("cexch_code", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columncexch_code);
                this.columncexch_name = new global::System.Data.DataColumn("cexch_name", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columncexch_name);
                this.columnfexchrate = new global::System.Data.DataColumn("fexchrate", typeof(decimal), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnfexchrate);
                this.columnidec = new global::System.Data.DataColumn("idec", typeof(int), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnidec);
                this.columnbcal = new global::System.Data.DataColumn("bcal", typeof(bool), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnbcal);
                this.columncaportcode = new global::System.Data.DataColumn("caportcode", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columncaportcode);
                this.columncaportname = new global::System.Data.DataColumn("caportname", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columncaportname);
                this.columniaportid = new global::System.Data.DataColumn("iaportid", typeof(int), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columniaportid);
                this.columncaportenglish = new global::System.Data.DataColumn("caportenglish", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columncaportenglish);
                this.columncsportcode = new global::System.Data.DataColumn("csportcode", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columncsportcode);
                this.columncsportname = new global::System.Data.DataColumn("csportname", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columncsportname);
                this.columnisportid = new global::System.Data.DataColumn("isportid", typeof(int), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnisportid);
                this.columncsportenglish = new global::System.Data.DataColumn("csportenglish", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columncsportenglish);
                this.columncarrivalplace = new global::System.Data.DataColumn("carrivalplace", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columncarrivalplace);
                this.columncmemo = new global::System.Data.DataColumn("cmemo", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columncmemo);
                this.columndpayment = new global::System.Data.DataColumn("dpayment", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columndpayment);
                this.columndcalc = new global::System.Data.DataColumn("dcalc", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columndcalc);
                this.columncoperatorcode = new global::System.Data.DataColumn("coperatorcode", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columncoperatorcode);
                this.columncmaker = new global::System.Data.DataColumn("cmaker", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columncmaker);
                this.columncverifier = new global::System.Data.DataColumn("cverifier", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columncverifier);
                this.columndverifierdate = new global::System.Data.DataColumn("dverifierdate", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columndverifierdate);
                this.columniverifystate = new global::System.Data.DataColumn("iverifystate", typeof(int), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columniverifystate);
                this.columnivtid = new global::System.Data.DataColumn("ivtid", typeof(int), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnivtid);
                this.columnufts = new global::System.Data.DataColumn("ufts", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnufts);
                this.columncvouchtype = new global::System.Data.DataColumn("cvouchtype", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columncvouchtype);
                this.columniCalcMark = new global::System.Data.DataColumn("iCalcMark", typeof(byte), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columniCalcMark);
                this.columnbiminit = new global::System.Data.DataColumn("biminit", typeof(bool), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnbiminit);
                this.columnbapinit = new global::System.Data.DataColumn("bapinit", typeof(bool), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnbapinit);
                this.columniorderid = new global::System.Data.DataColumn("iorderid", typeof(int), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columniorderid);
                this.columnipayment = new global::System.Data.DataColumn("ipayment", typeof(int), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnipayment);
                this.columncpayment = new global::System.Data.DataColumn("cpayment", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columncpayment);
                this.columncsccode = new global::System.Data.DataColumn("csccode", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columncsccode);
                this.columncscname = new global::System.Data.DataColumn("cscname", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columncscname);
                this.columncscenname = new global::System.Data.DataColumn("cscenname", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columncscenname);
                this.columnccancelno = new global::System.Data.DataColumn("ccancelno", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnccancelno);
                this.columncdefine1 = new global::System.Data.DataColumn("cdefine1", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columncdefine1);
                this.columncdefine2 = new global::System.Data.DataColumn("cdefine2", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columncdefine2);
                this.columncdefine3 = new global::System.Data.DataColumn("cdefine3", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columncdefine3);
                this.columncdefine4 = new global::System.Data.DataColumn("cdefine4", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columncdefine4);
                this.columncdefine5 = new global::System.Data.DataColumn("cdefine5", typeof(int), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columncdefine5);
                this.columncdefine6 = new global::System.Data.DataColumn("cdefine6", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columncdefine6);
                this.columncdefine7 = new global::System.Data.DataColumn("cdefine7", typeof(decimal), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columncdefine7);
                this.columncdefine8 = new global::System.Data.DataColumn("cdefine8", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columncdefine8);
                this.columncdefine9 = new global::System.Data.DataColumn("cdefine9", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columncdefine9);
                this.columncdefine10 = new global::System.Data.DataColumn("cdefine10", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columncdefine10);
                this.columncdefine11 = new global::System.Data.DataColumn("cdefine11", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columncdefine11);
                this.columncdefine12 = new global::System.Data.DataColumn("cdefine12", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columncdefine12);
                this.columncdefine13 = new global::System.Data.DataColumn("cdefine13", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columncdefine13);
                this.columncdefine14 = new global::System.Data.DataColumn("cdefine14", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columncdefine14);
                this.columncdefine15 = new global::System.Data.DataColumn("cdefine15", typeof(int), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columncdefine15);
                this.columncdefine16 = new global::System.Data.DataColumn("cdefine16", typeof(decimal), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columncdefine16);
                this.columnbGeneFollowVoucher = new global::System.Data.DataColumn("bGeneFollowVoucher", typeof(bool), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columnbGeneFollowVoucher);
                this.columncvendefine1 = new global::System.Data.DataColumn("cvendefine1", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columncvendefine1);
                this.columncvendefine2 = new global::System.Data.DataColumn("cvendefine2", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columncvendefine2);
                this.columncvendefine3 = new global::System.Data.DataColumn("cvendefine3", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columncvendefine3);
                this.columncvendefine4 = new global::System.Data.DataColumn("cvendefine4", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columncvendefine4);
                this.columncvendefine5 = new global::System.Data.DataColumn("cvendefine5", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columncvendefine5);
                this.columncvendefine6 = new global::System.Data.DataColumn("cvendefine6", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columncvendefine6);
                this.columncvendefine7 = new global::System.Data.DataColumn("cvendefine7", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columncvendefine7);
                this.columncvendefine8 = new global::System.Data.DataColumn("cvendefine8", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columncvendefine8);
                this.columncvendefine9 = new global::System.Data.DataColumn("cvendefine9", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columncvendefine9);
                this.columncvendefine10 = new global::System.Data.DataColumn("cvendefine10", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columncvendefine10);
                this.columncvendefine11 = new global::System.Data.DataColumn("cvendefine11", typeof(int), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columncvendefine11);
                this.columncvendefine12 = new global::System.Data.DataColumn("cvendefine12", typeof(int), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columncvendefine12);
                this.columncvendefine13 = new global::System.Data.DataColumn("cvendefine13", typeof(double), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columncvendefine13);
                this.columncvendefine14 = new global::System.Data.DataColumn("cvendefine14", typeof(double), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columncvendefine14);
                this.columncvendefine15 = new global::System.Data.DataColumn("cvendefine15", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columncvendefine15);
                this.columncvendefine16 = new global::System.Data.DataColumn("cvendefine16", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columncvendefine16);
                this.columndmodifydate = new global::System.Data.DataColumn("dmodifydate", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columndmodifydate);
                this.columncmodifier = new global::System.Data.DataColumn("cmodifier", typeof(string), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columncmodifier);
                this.columndcreatesystime = new global::System.Data.DataColumn("dcreatesystime", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columndcreatesystime);
                this.columndmodifysystime = new global::System.Data.DataColumn("dmodifysystime", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                this.Columns.Add(this.columndmodifysystime);
            }
            
            public InvoiceHeaderRow NewInvoiceHeaderRow() {
                return ((InvoiceHeaderRow)(this.NewRow()));
            }
            
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new InvoiceHeaderRow(builder);
            }
            
            protected override global::System.Type GetRowType() {
                return typeof(InvoiceHeaderRow);
            }
            
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.InvoiceHeaderRowChanged != null)) {
                    this.InvoiceHeaderRowChanged(this, new InvoiceHeaderRowChangeEvent(((InvoiceHeaderRow)(e.Row)), e.Action));
                }
            }
            
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.InvoiceHeaderRowChanging != null)) {
                    this.InvoiceHeaderRowChanging(this, new InvoiceHeaderRowChangeEvent(((InvoiceHeaderRow)(e.Row)), e.Action));
                }
            }
            
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.InvoiceHeaderRowDeleted != null)) {
                    this.InvoiceHeaderRowDeleted(this, new InvoiceHeaderRowChangeEvent(((InvoiceHeaderRow)(e.Row)), e.Action));
                }
            }
            
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.InvoiceHeaderRowDeleting != null)) {
                    this.InvoiceHeaderRowDeleting(this, new InvoiceHeaderRowChangeEvent(((InvoiceHeaderRow)(e.Row)), e.Action));
                }
            }
            
            public void RemoveInvoiceHeaderRow(InvoiceHeaderRow row) {
                this.Rows.Remove(row);
            }
        }
        
        [global::System.Diagnostics.DebuggerStepThrough()]
        public partial class InvoiceHeaderRow : IMDataRow {
            
            private InvoiceHeaderDataTable tableInvoiceHeader;

            internal InvoiceHeaderRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableInvoiceHeader = ((InvoiceHeaderDataTable)(this.Table));
            }

            public int id {
                get {
                    try {
                        return ((int)(this[this.tableInvoiceHeader.idColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInvoiceHeader.idColumn] = value;
                }
            }

            public string guid {
                get {
                    try {
                        return ((string)(this[this.tableInvoiceHeader.guidColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInvoiceHeader.guidColumn] = value;
                }
            }

            public string ccode {
                get {
                    try {
                        return ((string)(this[this.tableInvoiceHeader.ccodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInvoiceHeader.ccodeColumn] = value;
                }
            }

            public System.DateTime ddate {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableInvoiceHeader.ddateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInvoiceHeader.ddateColumn] = value;
                }
            }

            public string coriinvno {
                get {
                    try {
                        return ((string)(this[this.tableInvoiceHeader.coriinvnoColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInvoiceHeader.coriinvnoColumn] = value;
                }
            }

            public string cgeneralordercode {
                get {
                    try {
                        return ((string)(this[this.tableInvoiceHeader.cgeneralordercodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInvoiceHeader.cgeneralordercodeColumn] = value;
                }
            }

            public System.DateTime dcreatedate {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableInvoiceHeader.dcreatedateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInvoiceHeader.dcreatedateColumn] = value;
                }
            }

            public string cvencode {
                get {
                    try {
                        return ((string)(this[this.tableInvoiceHeader.cvencodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInvoiceHeader.cvencodeColumn] = value;
                }
            }

            public string cvenname {
                get {
                    try {
                        return ((string)(this[this.tableInvoiceHeader.cvennameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInvoiceHeader.cvennameColumn] = value;
                }
            }

            public string cvenabbname {
                get {
                    try {
                        return ((string)(this[this.tableInvoiceHeader.cvenabbnameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInvoiceHeader.cvenabbnameColumn] = value;
                }
            }

            public string cVenEnName {
                get {
                    try {
                        return ((string)(this[this.tableInvoiceHeader.cVenEnNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInvoiceHeader.cVenEnNameColumn] = value;
                }
            }

            public string cinsteadcode {
                get {
                    try {
                        return ((string)(this[this.tableInvoiceHeader.cinsteadcodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInvoiceHeader.cinsteadcodeColumn] = value;
                }
            }

            public string cinsteadname {
                get {
                    try {
                        return ((string)(this[this.tableInvoiceHeader.cinsteadnameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInvoiceHeader.cinsteadnameColumn] = value;
                }
            }

            public string cdepcode {
                get {
                    try {
                        return ((string)(this[this.tableInvoiceHeader.cdepcodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInvoiceHeader.cdepcodeColumn] = value;
                }
            }

            public string cdepname {
                get {
                    try {
                        return ((string)(this[this.tableInvoiceHeader.cdepnameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInvoiceHeader.cdepnameColumn] = value;
                }
            }

            public string cpersoncode {
                get {
                    try {
                        return ((string)(this[this.tableInvoiceHeader.cpersoncodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInvoiceHeader.cpersoncodeColumn] = value;
                }
            }

            public string cpersonname {
                get {
                    try {
                        return ((string)(this[this.tableInvoiceHeader.cpersonnameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInvoiceHeader.cpersonnameColumn] = value;
                }
            }

            public int iimbustype {
                get {
                    try {
                        return ((int)(this[this.tableInvoiceHeader.iimbustypeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInvoiceHeader.iimbustypeColumn] = value;
                }
            }

            public string cimbustype {
                get {
                    try {
                        return ((string)(this[this.tableInvoiceHeader.cimbustypeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInvoiceHeader.cimbustypeColumn] = value;
                }
            }

            public string cptcode {
                get {
                    try {
                        return ((string)(this[this.tableInvoiceHeader.cptcodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInvoiceHeader.cptcodeColumn] = value;
                }
            }

            public string cptname {
                get {
                    try {
                        return ((string)(this[this.tableInvoiceHeader.cptnameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInvoiceHeader.cptnameColumn] = value;
                }
            }

            public string cinvoicetypecode {
                get {
                    try {
                        return ((string)(this[this.tableInvoiceHeader.cinvoicetypecodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInvoiceHeader.cinvoicetypecodeColumn] = value;
                }
            }

            public string cinvoicetypename {
                get {
                    try {
                        return ((string)(this[this.tableInvoiceHeader.cinvoicetypenameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInvoiceHeader.cinvoicetypenameColumn] = value;
                }
            }

            public int itmid {
                get {
                    try {
                        return ((int)(this[this.tableInvoiceHeader.itmidColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInvoiceHeader.itmidColumn] = value;
                }
            }

            public string ctmcode {
                get {
                    try {
                        return ((string)(this[this.tableInvoiceHeader.ctmcodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInvoiceHeader.ctmcodeColumn] = value;
                }
            }
        }
    }
}

#pragma warning restore 1591

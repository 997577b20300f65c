#pragma warning disable 1591

namespace SelsaRo.U8.IM.Framework.DataModle {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class FeeInvoice : IMDataSet {
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Diagnostics.DebuggerStepThroughAttribute()]
        public partial class FeeInvoiceHeaderDataTable : IMDataTable, global::System.Collections.IEnumerable {
            public FeeInvoiceHeaderRow AddFeeInvoiceHeaderRow(
                      int id, 
                      string guid, 
                      string ccode, 
                      System.DateTime ddate, 
                      string coriinvno, 
                      string cgeneralordercode, 
                      System.DateTime dcreatedate, 
                      string cvencode, 
                      string cvenname, 
                      string cvenabbname, 
                      string cVenEnName, 
                      string cinsteadcode, 
                      string cinsteadname, 
                      string cdepcode, 
                      string cdepname, 
                      string cpersoncode, 
                      string cpersonname, 
                      int iimbustype, 
                      string cimbustype, 
                      string cptcode, 
                      string cptname, 
                      string cinvoicetypecode, 
                      string cinvoicetypename, 
                      string ctmcode, 
                      string ctmname, 
                      string ctransordercode, 
                      string cincotermcode, 
                      string ccreditcode, 
                      System.DateTime dcreditdate, 
                      string ccreditbankaccount, 
                      string cpaycode, 
                      string cpayname, 
                      string cgatheringplan, 
                      int icreditdays, 
                      System.DateTime dcreditstart, 
                      System.DateTime dgatheringdate, 
                      System.DateTime dportdate, 
                      string cexch_code, 
                      string cexch_name, 
                      decimal fexchrate, 
                      int idec, 
                      bool bcal, 
                      short bcostsettle, 
                      string ccostsettle, 
                      string csportcode, 
                      string csportname, 
                      int isportid, 
                      string csportenglish, 
                      string caportcode, 
                      string caportname, 
                      int iaportid, 
                      string caportenglish, 
                      string carrivalplace, 
                      string cmemo, 
                      System.DateTime dpayment, 
                      System.DateTime dcalc, 
                      string coperatorcode, 
                      string cmaker, 
                      string cverifier, 
                      System.DateTime dverifierdate, 
                      int iverifystate, 
                      int ivtid, 
                      string ufts, 
                      string cvouchtype, 
                      byte iCalcMark, 
                      bool biminit, 
                      bool bapinit, 
                      int iorderid, 
                      int ipayment, 
                      string cpayment, 
                      string csccode, 
                      string cscname, 
                      string cscenname, 
                      string csscode, 
                      string cssname, 
                      string ccancelno, 
                      string cdefine1, 
                      string cdefine2, 
                      string cdefine3, 
                      System.DateTime cdefine4, 
                      int cdefine5, 
                      System.DateTime cdefine6, 
                      decimal cdefine7, 
                      string cdefine8, 
                      string cdefine9, 
                      string cdefine10, 
                      string cdefine11, 
                      string cdefine12, 
                      string cdefine13, 
                      string cdefine14, 
                      int cdefine15, 
                      float cdefine16, 
                      bool bGeneFollowVoucher, 
                      string cvendefine1, 
                      string cvendefine2, 
                      string cvendefine3, 
                      string cvendefine4, 
                      string cvendefine5, 
                      string cvendefine6, 
                      string cvendefine7, 
                      string cvendefine8, 
                      string cvendefine9, 
                      string cvendefine10, 
                      int cvendefine11, 
                      int cvendefine12, 
                      double cvendefine13, 
                      double cvendefine14, 
                      System.DateTime cvendefine15, 
                      System.DateTime cvendefine16, 
                      System.DateTime dmodifydate, 
                      string cmodifier, 
                      System.DateTime dcreatesystime, 
                      System.DateTime dmodifysystime) {
                FeeInvoiceHeaderRow rowFeeInvoiceHeaderRow = ((FeeInvoiceHeaderRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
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
                        bGeneFollowVoucher,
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
                rowFeeInvoiceHeaderRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowFeeInvoiceHeaderRow);
                return rowFeeInvoiceHeaderRow;
            }
            
            public new global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }

            public override global::System.Data.DataTable Clone() {
                FeeInvoiceHeaderDataTable cln = ((FeeInvoiceHeaderDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            protected override global::System.Data.DataTable CreateInstance() {
                return new FeeInvoiceHeaderDataTable();
            }

            internal void InitVars() {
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
                this.columnbGeneFollowVoucher = base.Columns["bGeneFollowVoucher"];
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
                this.columndmodifydate = base.Columns["dmodifydate"];
                this.columncmodifier = base.Columns["cmodifier"];
                this.columndcreatesystime = base.Columns["dcreatesystime"];
                this.columndmodifysystime = base.Columns["dmodifysystime"];
            }

            private void InitClass() {
                this.columnid = new global::System.Data.DataColumn("id", typeof(int),null,System.Data.MappingType.Element);
                base.Columns.Add(this.columnid);
                this.columnguid = new global::System.Data.DataColumn("guid", typeof(string),null,System.Data.MappingType.Element);
                base.Columns.Add(this.columnguid);
                this.columnccode = new global::System.Data.DataColumn("ccode", typeof(string),null,System.Data.MappingType.Element);
                base.Columns.Add(this.columnccode);
                this.columnddate = new global::System.Data.DataColumn("ddate", typeof(global::System.DateTime),null,System.Data.MappingType.Element);
                base.Columns.Add(this.columnddate);
                this.columncoriinvno = new global::System.Data.DataColumn("coriinvno", typeof(string),null,System.Data.MappingType.Element);
                base.Columns.Add(this.columncoriinvno);
                this.columncgeneralordercode = new global::System.Data.DataColumn("cgeneralordercode", typeof(string),null,System.Data.MappingType.Element);
                base.Columns.Add(this.columncgeneralordercode);
                this.columndcreatedate = new global::System.Data.DataColumn("dcreatedate", typeof(global::System.DateTime),null,System.Data.MappingType.Element);
                base.Columns.Add(this.columndcreatedate);
                this.columncvencode = new global::System.Data.DataColumn("cvencode", typeof(string),null,System.Data.MappingType.Element);
                base.Columns.Add(this.columncvencode);
                this.columncvenname = new global::System.Data.DataColumn("cvenname", typeof(string),null,System.Data.MappingType.Element);
                base.Columns.Add(this.columncvenname);
                this.columncvenabbname = new global::System.Data.DataColumn("cvenabbname", typeof(string),null,System.Data.MappingType.Element);
                base.Columns.Add(this.columncvenabbname);
                this.columncVenEnName = new global::System.Data.DataColumn("cVenEnName", typeof(string),null,System.Data.MappingType.Element);
                base.Columns.Add(this.columncVenEnName);
                this.columncinsteadcode = new global::System.Data.DataColumn("cinsteadcode", typeof(string),null,System.Data.MappingType.Element);
                base.Columns.Add(this.columncinsteadcode);
                this.columncinsteadname = new global::System.Data.DataColumn("cinsteadname", typeof(string),null,System.Data.MappingType.Element);
                base.Columns.Add(this.columncinsteadname);
                this.columncdepcode = new global::System.Data.DataColumn("cdepcode", typeof(string),null,System.Data.MappingType.Element);
                base.Columns.Add(this.columncdepcode);
                this.columncdepname = new global::System.Data.DataColumn("cdepname", typeof(string),null,System.Data.MappingType.Element);
                base.Columns.Add(this.columncdepname);
                this.columncpersoncode = new global::System.Data.DataColumn("cpersoncode", typeof(string),null,System.Data.MappingType.Element);
                base.Columns.Add(this.columncpersoncode);
                this.columncpersonname = new global::System.Data.DataColumn("cpersonname", typeof(string),null,System.Data.MappingType.Element);
                base.Columns.Add(this.columncpersonname);
                this.columniimbustype = new global::System.Data.DataColumn("iimbustype", typeof(int),null,System.Data.MappingType.Element);
                base.Columns.Add(this.columniimbustype);
                this.columncimbustype = new global::System.Data.DataColumn("cimbustype", typeof(string),null,System.Data.MappingType.Element);
                base.Columns.Add(this.columncimbustype);
                this.columncptcode = new global::System.Data.DataColumn("cptcode", typeof(string),null,System.Data.MappingType.Element);
                base.Columns.Add(this.columncptcode);
                this.columncptname = new global::System.Data.DataColumn("cptname", typeof(string),null,System.Data.MappingType.Element);
                base.Columns.Add(this.columncptname);
                this.columncinvoicetypecode = new global::System.Data.DataColumn("cinvoicetypecode", typeof(string),null,System.Data.MappingType.Element);
                base.Columns.Add(this.columncinvoicetypecode);
                this.columncinvoicetypename = new global::System.Data.DataColumn("cinvoicetypename", typeof(string),null,System.Data.MappingType.Element);
                base.Columns.Add(this.columncinvoicetypename);
                this.columnctmcode = new global::System.Data.DataColumn("ctmcode", typeof(string),null,System.Data.MappingType.Element);
                base.Columns.Add(this.columnctmcode);
                this.columnctmname = new global::System.Data.DataColumn("ctmname", typeof(string),null,System.Data.MappingType.Element);
                base.Columns.Add(this.columnctmname);
                this.columnctransordercode = new global::System.Data.DataColumn("ctransordercode", typeof(string),null,System.Data.MappingType.Element);
                base.Columns.Add(this.columnctransordercode);
                this.columncincotermcode = new global::System.Data.DataColumn("cincotermcode", typeof(string),null,System.Data.MappingType.Element);
                base.Columns.Add(this.columncincotermcode);
                this.columnccreditcode = new global::System.Data.DataColumn("ccreditcode", typeof(string),null,System.Data.MappingType.Element);
                base.Columns.Add(this.columnccreditcode);
                this.columndcreditdate = new global::System.Data.DataColumn("dcreditdate", typeof(global::System.DateTime),null,System.Data.MappingType.Element);
                base.Columns.Add(this.columndcreditdate);
                this.columnccreditbankaccount = new global::System.Data.DataColumn("ccreditbankaccount", typeof(string),null,System.Data.MappingType.Element);
                base.Columns.Add(this.columnccreditbankaccount);
                this.columncpaycode = new global::System.Data.DataColumn("cpaycode", typeof(string),null,System.Data.MappingType.Element);
                base.Columns.Add(this.columncpaycode);
                this.columncpayname = new global::System.Data.DataColumn("cpayname", typeof(string),null,System.Data.MappingType.Element);
                base.Columns.Add(this.columncpayname);
                this.columncgatheringplan = new global::System.Data.DataColumn("cgatheringplan", typeof(string),null,System.Data.MappingType.Element);
                base.Columns.Add(this.columncgatheringplan);
                this.columnicreditdays = new global::System.Data.DataColumn("icreditdays", typeof(int),null,System.Data.MappingType.Element);
                base.Columns.Add(this.columnicreditdays);
                this.columndcreditstart = new global::System.Data.DataColumn("dcreditstart", typeof(global::System.DateTime),null,System.Data.MappingType.Element);
                base.Columns.Add(this.columndcreditstart);
                this.columndgatheringdate = new global::System.Data.DataColumn("dgatheringdate", typeof(global::System.DateTime),null,System.Data.MappingType.Element);
                base.Columns.Add(this.columndgatheringdate);
                this.columndportdate = new global::System.Data.DataColumn("dportdate", typeof(global::System.DateTime),null,System.Data.MappingType.Element);
                base.Columns.Add(this.columndportdate);
                this.columncexch_code = new global::System.Data.DataColumn("cexch_code", typeof(string),null,System.Data.MappingType.Element);
                base.Columns.Add(this.columncexch_code);
                this.columncexch_name = new global::System.Data.DataColumn("cexch_name", typeof(string),null,System.Data.MappingType.Element);
                base.Columns.Add(this.columncexch_name);
                this.columnfexchrate = new global::System.Data.DataColumn("fexchrate", typeof(decimal),null,System.Data.MappingType.Element);
                base.Columns.Add(this.columnfexchrate);
                this.columnidec = new global::System.Data.DataColumn("idec", typeof(int),null,System.Data.MappingType.Element);
                base.Columns.Add(this.columnidec);
                this.columnbcal = new global::System.Data.DataColumn("bcal", typeof(bool),null,System.Data.MappingType.Element);
                base.Columns.Add(this.columnbcal);
                this.columnbcostsettle = new global::System.Data.DataColumn("bcostsettle", typeof(short),null,System.Data.MappingType.Element);
                base.Columns.Add(this.columnbcostsettle);
                this.columnccostsettle = new global::System.Data.DataColumn("ccostsettle", typeof(string),null,System.Data.MappingType.Element);
                base.Columns.Add(this.columnccostsettle);
                this.columncsportcode = new global::System.Data.DataColumn("csportcode", typeof(string),null,System.Data.MappingType.Element);
                base.Columns.Add(this.columncsportcode);
                this.columncsportname = new global::System.Data.DataColumn("csportname", typeof(string),null,System.Data.MappingType.Element);
                base.Columns.Add(this.columncsportname);
                this.columnisportid = new global::System.Data.DataColumn("isportid", typeof(int),null,System.Data.MappingType.Element);
                base.Columns.Add(this.columnisportid);
                this.columncsportenglish = new global::System.Data.DataColumn("csportenglish", typeof(string),null,System.Data.MappingType.Element);
                base.Columns.Add(this.columncsportenglish);
                this.columncaportcode = new global::System.Data.DataColumn("caportcode", typeof(string),null,System.Data.MappingType.Element);
                base.Columns.Add(this.columncaportcode);
                this.columncaportname = new global::System.Data.DataColumn("caportname", typeof(string),null,System.Data.MappingType.Element);
                base.Columns.Add(this.columncaportname);
                this.columniaportid = new global::System.Data.DataColumn("iaportid", typeof(int),null,System.Data.MappingType.Element);
                base.Columns.Add(this.columniaportid);
                this.columncaportenglish = new global::System.Data.DataColumn("caportenglish", typeof(string),null,System.Data.MappingType.Element);
                base.Columns.Add(this.columncaportenglish);
                this.columncarrivalplace = new global::System.Data.DataColumn("carrivalplace", typeof(string),null,System.Data.MappingType.Element);
                base.Columns.Add(this.columncarrivalplace);
                this.columncmemo = new global::System.Data.DataColumn("cmemo", typeof(string),null,System.Data.MappingType.Element);
                base.Columns.Add(this.columncmemo);
                this.columndpayment = new global::System.Data.DataColumn("dpayment", typeof(global::System.DateTime),null,System.Data.MappingType.Element);
                base.Columns.Add(this.columndpayment);
                this.columndcalc = new global::System.Data.DataColumn("dcalc", typeof(global::System.DateTime),null,System.Data.MappingType.Element);
                base.Columns.Add(this.columndcalc);
                this.columncoperatorcode = new global::System.Data.DataColumn("coperatorcode", typeof(string),null,System.Data.MappingType.Element);
                base.Columns.Add(this.columncoperatorcode);
                this.columncmaker = new global::System.Data.DataColumn("cmaker", typeof(string),null,System.Data.MappingType.Element);
                base.Columns.Add(this.columncmaker);
                this.columncverifier = new global::System.Data.DataColumn("cverifier", typeof(string),null,System.Data.MappingType.Element);
                base.Columns.Add(this.columncverifier);
                this.columndverifierdate = new global::System.Data.DataColumn("dverifierdate", typeof(global::System.DateTime),null,System.Data.MappingType.Element);
                base.Columns.Add(this.columndverifierdate);
                this.columniverifystate = new global::System.Data.DataColumn("iverifystate", typeof(int),null,System.Data.MappingType.Element);
                base.Columns.Add(this.columniverifystate);
                this.columnivtid = new global::System.Data.DataColumn("ivtid", typeof(int),null,System.Data.MappingType.Element);
                base.Columns.Add(this.columnivtid);
                this.columnufts = new global::System.Data.DataColumn("ufts", typeof(string),null,System.Data.MappingType.Element);
                base.Columns.Add(this.columnufts);
                this.columncvouchtype = new global::System.Data.DataColumn("cvouchtype", typeof(string),null,System.Data.MappingType.Element);
                base.Columns.Add(this.columncvouchtype);
                this.columniCalcMark = new global::System.Data.DataColumn("iCalcMark", typeof(byte),null,System.Data.MappingType.Element);
                base.Columns.Add(this.columniCalcMark);
                this.columnbiminit = new global::System.Data.DataColumn("biminit", typeof(bool),null,System.Data.MappingType.Element);
                base.Columns.Add(this.columnbiminit);
                this.columnbapinit = new global::System.Data.DataColumn("bapinit", typeof(bool),null,System.Data.MappingType.Element);
                base.Columns.Add(this.columnbapinit);
                this.columniorderid = new global::System.Data.DataColumn("iorderid", typeof(int),null,System.Data.MappingType.Element);
                base.Columns.Add(this.columniorderid);
                this.columnipayment = new global::System.Data.DataColumn("ipayment", typeof(int),null,System.Data.MappingType.Element);
                base.Columns.Add(this.columnipayment);
                this.columncpayment = new global::System.Data.DataColumn("cpayment", typeof(string),null,System.Data.MappingType.Element);
                base.Columns.Add(this.columncpayment);
                this.columncsccode = new global::System.Data.DataColumn("csccode", typeof(string),null,System.Data.MappingType.Element);
                base.Columns.Add(this.columncsccode);
                this.columncscname = new global::System.Data.DataColumn("cscname", typeof(string),null,System.Data.MappingType.Element);
                base.Columns.Add(this.columncscname);
                this.columncscenname = new global::System.Data.DataColumn("cscenname", typeof(string),null,System.Data.MappingType.Element);
                base.Columns.Add(this.columncscenname);
                this.columncsscode = new global::System.Data.DataColumn("csscode", typeof(string),null,System.Data.MappingType.Element);
                base.Columns.Add(this.columncsscode);
                this.columncssname = new global::System.Data.DataColumn("cssname", typeof(string),null,System.Data.MappingType.Element);
                base.Columns.Add(this.columncssname);
                this.columnccancelno = new global::System.Data.DataColumn("ccancelno", typeof(string),null,System.Data.MappingType.Element);
                base.Columns.Add(this.columnccancelno);
                this.columncdefine1 = new global::System.Data.DataColumn("cdefine1", typeof(string),null,System.Data.MappingType.Element);
                base.Columns.Add(this.columncdefine1);
                this.columncdefine2 = new global::System.Data.DataColumn("cdefine2", typeof(string),null,System.Data.MappingType.Element);
                base.Columns.Add(this.columncdefine2);
                this.columncdefine3 = new global::System.Data.DataColumn("cdefine3", typeof(string),null,System.Data.MappingType.Element);
                base.Columns.Add(this.columncdefine3);
                this.columncdefine4 = new global::System.Data.DataColumn("cdefine4", typeof(global::System.DateTime),null,System.Data.MappingType.Element);
                base.Columns.Add(this.columncdefine4);
                this.columncdefine5 = new global::System.Data.DataColumn("cdefine5", typeof(int),null,System.Data.MappingType.Element);
                base.Columns.Add(this.columncdefine5);
                this.columncdefine6 = new global::System.Data.DataColumn("cdefine6", typeof(global::System.DateTime),null,System.Data.MappingType.Element);
                base.Columns.Add(this.columncdefine6);
                this.columncdefine7 = new global::System.Data.DataColumn("cdefine7", typeof(decimal),null,System.Data.MappingType.Element);
                base.Columns.Add(this.columncdefine7);
                this.columncdefine8 = new global::System.Data.DataColumn("cdefine8", typeof(string),null,System.Data.MappingType.Element);
                base.Columns.Add(this.columncdefine8);
                this.columncdefine9 = new global::System.Data.DataColumn("cdefine9", typeof(string),null,System.Data.MappingType.Element);
                base.Columns.Add(this.columncdefine9);
                this.columncdefine10 = new global::System.Data.DataColumn("cdefine10", typeof(string),null,System.Data.MappingType.Element);
                base.Columns.Add(this.columncdefine10);
                this.columncdefine11 = new global::System.Data.DataColumn("cdefine11", typeof(string),null,System.Data.MappingType.Element);
                base.Columns.Add(this.columncdefine11);
                this.columncdefine12 = new global::System.Data.DataColumn("cdefine12", typeof(string),null,System.Data.MappingType.Element);
                base.Columns.Add(this.columncdefine12);
                this.columncdefine13 = new global::System.Data.DataColumn("cdefine13", typeof(string),null,System.Data.MappingType.Element);
                base.Columns.Add(this.columncdefine13);
                this.columncdefine14 = new global::System.Data.DataColumn("cdefine14", typeof(string),null,System.Data.MappingType.Element);
                base.Columns.Add(this.columncdefine14);
                this.columncdefine15 = new global::System.Data.DataColumn("cdefine15", typeof(int),null,System.Data.MappingType.Element);
                base.Columns.Add(this.columncdefine15);
                this.columncdefine16 = new global::System.Data.DataColumn("cdefine16", typeof(float),null,System.Data.MappingType.Element);
                base.Columns.Add(this.columncdefine16);
                this.columnbGeneFollowVoucher = new global::System.Data.DataColumn("bGeneFollowVoucher", typeof(bool),null,System.Data.MappingType.Element);
                base.Columns.Add(this.columnbGeneFollowVoucher);
                this.columncvendefine1 = new global::System.Data.DataColumn("cvendefine1", typeof(string),null,System.Data.MappingType.Element);
                base.Columns.Add(this.columncvendefine1);
                this.columncvendefine2 = new global::System.Data.DataColumn("cvendefine2", typeof(string),null,System.Data.MappingType.Element);
                base.Columns.Add(this.columncvendefine2);
                this.columncvendefine3 = new global::System.Data.DataColumn("cvendefine3", typeof(string),null,System.Data.MappingType.Element);
                base.Columns.Add(this.columncvendefine3);
                this.columncvendefine4 = new global::System.Data.DataColumn("cvendefine4", typeof(string),null,System.Data.MappingType.Element);
                base.Columns.Add(this.columncvendefine4);
                this.columncvendefine5 = new global::System.Data.DataColumn("cvendefine5", typeof(string),null,System.Data.MappingType.Element);
                base.Columns.Add(this.columncvendefine5);
                this.columncvendefine6 = new global::System.Data.DataColumn("cvendefine6", typeof(string),null,System.Data.MappingType.Element);
                base.Columns.Add(this.columncvendefine6);
                this.columncvendefine7 = new global::System.Data.DataColumn("cvendefine7", typeof(string),null,System.Data.MappingType.Element);
                base.Columns.Add(this.columncvendefine7);
                this.columncvendefine8 = new global::System.Data.DataColumn("cvendefine8", typeof(string),null,System.Data.MappingType.Element);
                base.Columns.Add(this.columncvendefine8);
                this.columncvendefine9 = new global::System.Data.DataColumn("cvendefine9", typeof(string),null,System.Data.MappingType.Element);
                base.Columns.Add(this.columncvendefine9);
                this.columncvendefine10 = new global::System.Data.DataColumn("cvendefine10", typeof(string),null,System.Data.MappingType.Element);
                base.Columns.Add(this.columncvendefine10);
                this.columncvendefine11 = new global::System.Data.DataColumn("cvendefine11", typeof(int),null,System.Data.MappingType.Element);
                base.Columns.Add(this.columncvendefine11);
                this.columncvendefine12 = new global::System.Data.DataColumn("cvendefine12", typeof(int),null,System.Data.MappingType.Element);
                base.Columns.Add(this.columncvendefine12);
                this.columncvendefine13 = new global::System.Data.DataColumn("cvendefine13", typeof(double),null,System.Data.MappingType.Element);
                base.Columns.Add(this.columncvendefine13);
                this.columncvendefine14 = new global::System.Data.DataColumn("cvendefine14", typeof(double),null,System.Data.MappingType.Element);
                base.Columns.Add(this.columncvendefine14);
                this.columncvendefine15 = new global::System.Data.DataColumn("cvendefine15", typeof(global::System.DateTime),null,System.Data.MappingType.Element);
                base.Columns.Add(this.columncvendefine15);
                this.columncvendefine16 = new global::System.Data.DataColumn("cvendefine16", typeof(global::System.DateTime),null,System.Data.MappingType.Element);
                base.Columns.Add(this.columncvendefine16);
                this.columndmodifydate = new global::System.Data.DataColumn("dmodifydate", typeof(global::System.DateTime),null,System.Data.MappingType.Element);
                base.Columns.Add(this.columndmodifydate);
                this.columncmodifier = new global::System.Data.DataColumn("cmodifier", typeof(string),null,System.Data.MappingType.Element);
                base.Columns.Add(this.columncmodifier);
                this.columndcreatesystime = new global::System.Data.DataColumn("dcreatesystime", typeof(global::System.DateTime),null,System.Data.MappingType.Element);
                base.Columns.Add(this.columndcreatesystime);
                this.columndmodifysystime = new global::System.Data.DataColumn("dmodifysystime", typeof(global::System.DateTime),null,System.Data.MappingType.Element);
                base.Columns.Add(this.columndmodifysystime);
            }
            
            public FeeInvoiceHeaderRow NewFeeInvoiceHeaderRow() {
                return ((FeeInvoiceHeaderRow)(this.NewRow()));
            }

        }
    }
}
#pragma warning restore 1591

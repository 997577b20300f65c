namespace SelsaRo.U8.IM.Framework.DataModle {
    using System;
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class Invoice : IMDataSet {
        public partial class InvoiceHeaderDataTable : IMDataTable, global::System.Collections.IEnumerable {
            
            public InvoiceHeaderRow AddInvoiceHeaderRow(int id, string guid, string ccode, System.DateTime ddate, string coriinvno, string cgeneralordercode, System.DateTime dcreatedate, string cvencode, string cvenname, string cvenabbname, string cVenEnName, string cinsteadcode, string cinsteadname, string cdepcode, string cdepname, string cpersoncode, string cpersonname, int iimbustype, string cimbustype, string cptcode, string cptname, string cinvoicetypecode, string cinvoicetypename, int itmid, string ctmcode, string ctmname, string ctransordercode, int iincotermid, string cincotermcode, string ccreditcode, System.DateTime dcreditdate, string ccreditbank, string ccreditbankaccount, string cpaycode, string cpayname, decimal fgeneraloverflowrange, string cgatheringplan, string cgatheringplanname, int icreditdays, System.DateTime dcreditstart, System.DateTime dgatheringdate, System.DateTime dportdate, string csvencode, string csvenname, string cexch_code, string cexch_name, decimal fexchrate, int idec, bool bcal, string caportcode, string caportname, int iaportid, string caportenglish, string csportcode, string csportname, int isportid, string csportenglish, string carrivalplace, string cmemo, System.DateTime dpayment, System.DateTime dcalc, string coperatorcode, string cmaker, string cverifier, System.DateTime dverifierdate, int iverifystate, int ivtid, string ufts, string cvouchtype, byte iCalcMark, bool biminit, bool bapinit, int iorderid, int ipayment, string cpayment, string csccode, string cscname, string cscenname, string ccancelno, string cdefine1, string cdefine2, string cdefine3, System.DateTime cdefine4, int cdefine5, System.DateTime cdefine6, decimal cdefine7, string cdefine8, string cdefine9, string cdefine10, string cdefine11, string cdefine12, string cdefine13, string cdefine14, int cdefine15, decimal cdefine16, bool bGeneFollowVoucher, string cvendefine1, string cvendefine2, string cvendefine3, string cvendefine4, string cvendefine5, string cvendefine6, string cvendefine7, string cvendefine8, string cvendefine9, string cvendefine10, int cvendefine11, int cvendefine12, double cvendefine13, double cvendefine14, System.DateTime cvendefine15, System.DateTime cvendefine16, System.DateTime dmodifydate, string cmodifier, System.DateTime dcreatesystime, System.DateTime dmodifysystime) {
                InvoiceHeaderRow rowInvoiceHeaderRow = ((InvoiceHeaderRow)(this.NewRow()));
                rowInvoiceHeaderRow.ItemArray = new object[] {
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
                        itmid,
                        ctmcode,
                        ctmname,
                        ctransordercode,
                        iincotermid,
                        cincotermcode,
                        ccreditcode,
                        dcreditdate,
                        ccreditbank,
                        ccreditbankaccount,
                        cpaycode,
                        cpayname,
                        fgeneraloverflowrange,
                        cgatheringplan,
                        cgatheringplanname,
                        icreditdays,
                        dcreditstart,
                        dgatheringdate,
                        dportdate,
                        csvencode,
                        csvenname,
                        cexch_code,
                        cexch_name,
                        fexchrate,
                        idec,
                        bcal,
                        caportcode,
                        caportname,
                        iaportid,
                        caportenglish,
                        csportcode,
                        csportname,
                        isportid,
                        csportenglish,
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
                this.Rows.Add(rowInvoiceHeaderRow);
                return rowInvoiceHeaderRow;
            }
            
            public global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            public override global::System.Data.DataTable Clone() {
                InvoiceHeaderDataTable cln = ((InvoiceHeaderDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            protected override global::System.Data.DataTable CreateInstance() {
                return new InvoiceHeaderDataTable();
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
                this.columnitmid = base.Columns["itmid"];
                this.columnctmcode = base.Columns["ctmcode"];
                this.columnctmname = base.Columns["ctmname"];
                this.columnctransordercode = base.Columns["ctransordercode"];
                this.columniincotermid = base.Columns["iincotermid"];
                this.columncincotermcode = base.Columns["cincotermcode"];
                this.columnccreditcode = base.Columns["ccreditcode"];
                this.columndcreditdate = base.Columns["dcreditdate"];
                this.columnccreditbank = base.Columns["ccreditbank"];
                this.columnccreditbankaccount = base.Columns["ccreditbankaccount"];
                this.columncpaycode = base.Columns["cpaycode"];
                this.columncpayname = base.Columns["cpayname"];
                this.columnfgeneraloverflowrange = base.Columns["fgeneraloverflowrange"];
                this.columncgatheringplan = base.Columns["cgatheringplan"];
                this.columncgatheringplanname = base.Columns["cgatheringplanname"];
                this.columnicreditdays = base.Columns["icreditdays"];
                this.columndcreditstart = base.Columns["dcreditstart"];
                this.columndgatheringdate = base.Columns["dgatheringdate"];
                this.columndportdate = base.Columns["dportdate"];
                this.columncsvencode = base.Columns["csvencode"];
                this.columncsvenname = base.Columns["csvenname"];
                this.columncexch_code = base.Columns["cexch_code"];
                this.columncexch_name = base.Columns["cexch_name"];
                this.columnfexchrate = base.Columns["fexchrate"];
                this.columnidec = base.Columns["idec"];
                this.columnbcal = base.Columns["bcal"];
                this.columncaportcode = base.Columns["caportcode"];
                this.columncaportname = base.Columns["caportname"];
                this.columniaportid = base.Columns["iaportid"];
                this.columncaportenglish = base.Columns["caportenglish"];
                this.columncsportcode = base.Columns["csportcode"];
                this.columncsportname = base.Columns["csportname"];
                this.columnisportid = base.Columns["isportid"];
                this.columncsportenglish = base.Columns["csportenglish"];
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
        }
    }
}

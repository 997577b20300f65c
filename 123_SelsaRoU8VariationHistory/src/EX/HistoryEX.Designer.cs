namespace SelsaRo.U8.Variation.History.EX {
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class HistoryEX : global::System.Data.DataSet {
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class ex_order_historyDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn cdefine14Column {
                get {
                    return this.columncdefine14;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn cdefine15Column {
                get {
                    return this.columncdefine15;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn cdefine16Column {
                get {
                    return this.columncdefine16;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn cgatheringplanColumn {
                get {
                    return this.columncgatheringplan;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ffreightsumColumn {
                get {
                    return this.columnffreightsum;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn fnatfreightsumColumn {
                get {
                    return this.columnfnatfreightsum;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn bfreighttofareColumn {
                get {
                    return this.columnbfreighttofare;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn finsurancesumColumn {
                get {
                    return this.columnfinsurancesum;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn fnatinsurancesumColumn {
                get {
                    return this.columnfnatinsurancesum;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn cinsurancevencodeColumn {
                get {
                    return this.columncinsurancevencode;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn binsurancetofareColumn {
                get {
                    return this.columnbinsurancetofare;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn bcommisiontypeColumn {
                get {
                    return this.columnbcommisiontype;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn bcommisiontofareColumn {
                get {
                    return this.columnbcommisiontofare;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn HistoryIdColumn {
                get {
                    return this.columnHistoryId;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn VariationActionColumn {
                get {
                    return this.columnVariationAction;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn VariationLogIdColumn
            {
                get {
                    return this.columnVariationLogId;
                }
            }

             [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SubVariationActionColumn
             {
                 get
                 {
                     return this.columnSubVariationAction;
                 }
             }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ex_order_historyRow this[int index] {
                get {
                    return ((ex_order_historyRow)(this.Rows[index]));
                }
            }
            
            public event ex_order_historyRowChangeEventHandler ex_order_historyRowChanging {
                add {
                    this.ex_order_historyRowChangingHandler += value;
                }
                remove {
                    this.ex_order_historyRowChangingHandler -= value;
                }
            }
            
            public event ex_order_historyRowChangeEventHandler ex_order_historyRowChanged {
                add {
                    this.ex_order_historyRowChangedHandler += value;
                }
                remove {
                    this.ex_order_historyRowChangedHandler -= value;
                }
            }
            
            public event ex_order_historyRowChangeEventHandler ex_order_historyRowDeleting {
                add {
                    this.ex_order_historyRowDeletingHandler += value;
                }
                remove {
                    this.ex_order_historyRowDeletingHandler -= value;
                }
            }
            
            public event ex_order_historyRowChangeEventHandler ex_order_historyRowDeleted {
                add {
                    this.ex_order_historyRowDeletedHandler += value;
                }
                remove {
                    this.ex_order_historyRowDeletedHandler -= value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Addex_order_historyRow(ex_order_historyRow row) {
                this.Rows.Add(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ex_order_historyRow Addex_order_historyRow(string ccomvencode, string guid, int id, string ccode, string ccusordercode, System.DateTime ddate, string cdepcode, string cpersoncode, short itmid, short ibustypeid, string cstcode, string ccuscode, short iincotermid, string cincotermremark, string cexch_name, decimal fexchrate, int idec, bool bcal, string csscode, string cpaycode, int iprearriveday, string csccode, short ibatchshippingid, short itransportid, string ccusaddress, string ccusenaddr1, string ccusenaddr2, string ccusenaddr3, string ccusenaddr4, string ccusoaddress, short isportid, short iaportid, short itportid, string csvencode, string cmemos, string ccusperson, string cshipvencode, string ccontainersize, int fcontainerqty, string fgeneraloverflowitem, decimal fgeneraloverflowrange, string cinvgeneraldesc, decimal fsummoney, string cchinesesummoney, string cenglishsummoney, decimal fnatsummoney, string fgeneralcomremark, decimal fgeneralcomrate, decimal fgeneralcommoney, decimal fnatgeneralcommoney, decimal ffobsummoney, decimal fnatfobsummoney, string cstatexch_name, decimal fstatsummoney, decimal fgeneraltaxrate, string cunitname, string cunitenglish, string cengaddress1, string cengaddress2, string cengaddress3, string cengaddress4, string cunittel, short icanchangepriceid, short ioutaftercreditid, System.DateTime dlastedshippingdate, string cmaker, string cverifier, System.DateTime dverifierdate, string cprinter, System.DateTime dprintdate, int iprinttime, string ccloser, System.DateTime dclosedate, string calter, System.DateTime dalterdate, int iversion, string clocker, string cquotationcodes, short ifarecontrolid, short ifarecontroltypeid, int ivtid, string cvouchtype, byte[] ufts, int iverifystate, bool bdraft, int iyear, System.DateTime dtime, string creceivecompany, string creceiveaddress, string creceiveperson, string cprocessordercode, int iexecutetimes, string processguid, System.DateTime dplanbegin, System.DateTime dplanend, short iplanperiod, string cprocessdepcode, string cprocesspersoncode, System.DateTime dactualbegin, System.DateTime dactualend, short iactualperiod, string cdefine1, string cdefine2, string cdefine3, System.DateTime cdefine4, int cdefine5, System.DateTime cdefine6, double cdefine7, string cdefine8, string cdefine9, string cdefine10, string cdefine11, string cdefine12, string cdefine13, string cdefine14, int cdefine15, double cdefine16, string cgatheringplan, decimal ffreightsum, decimal fnatfreightsum, int bfreighttofare, decimal finsurancesum, decimal fnatinsurancesum, string cinsurancevencode, int binsurancetofare, int bcommisiontype, int bcommisiontofare, byte VariationAction, int VariationLogId, byte SubVariationAction) {
                ex_order_historyRow rowex_order_historyRow = ((ex_order_historyRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        ccomvencode,
                        guid,
                        id,
                        ccode,
                        ccusordercode,
                        ddate,
                        cdepcode,
                        cpersoncode,
                        itmid,
                        ibustypeid,
                        cstcode,
                        ccuscode,
                        iincotermid,
                        cincotermremark,
                        cexch_name,
                        fexchrate,
                        idec,
                        bcal,
                        csscode,
                        cpaycode,
                        iprearriveday,
                        csccode,
                        ibatchshippingid,
                        itransportid,
                        ccusaddress,
                        ccusenaddr1,
                        ccusenaddr2,
                        ccusenaddr3,
                        ccusenaddr4,
                        ccusoaddress,
                        isportid,
                        iaportid,
                        itportid,
                        csvencode,
                        cmemos,
                        ccusperson,
                        cshipvencode,
                        ccontainersize,
                        fcontainerqty,
                        fgeneraloverflowitem,
                        fgeneraloverflowrange,
                        cinvgeneraldesc,
                        fsummoney,
                        cchinesesummoney,
                        cenglishsummoney,
                        fnatsummoney,
                        fgeneralcomremark,
                        fgeneralcomrate,
                        fgeneralcommoney,
                        fnatgeneralcommoney,
                        ffobsummoney,
                        fnatfobsummoney,
                        cstatexch_name,
                        fstatsummoney,
                        fgeneraltaxrate,
                        cunitname,
                        cunitenglish,
                        cengaddress1,
                        cengaddress2,
                        cengaddress3,
                        cengaddress4,
                        cunittel,
                        icanchangepriceid,
                        ioutaftercreditid,
                        dlastedshippingdate,
                        cmaker,
                        cverifier,
                        dverifierdate,
                        cprinter,
                        dprintdate,
                        iprinttime,
                        ccloser,
                        dclosedate,
                        calter,
                        dalterdate,
                        iversion,
                        clocker,
                        cquotationcodes,
                        ifarecontrolid,
                        ifarecontroltypeid,
                        ivtid,
                        cvouchtype,
                        ufts,
                        iverifystate,
                        bdraft,
                        iyear,
                        dtime,
                        creceivecompany,
                        creceiveaddress,
                        creceiveperson,
                        cprocessordercode,
                        iexecutetimes,
                        processguid,
                        dplanbegin,
                        dplanend,
                        iplanperiod,
                        cprocessdepcode,
                        cprocesspersoncode,
                        dactualbegin,
                        dactualend,
                        iactualperiod,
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
                        cgatheringplan,
                        ffreightsum,
                        fnatfreightsum,
                        bfreighttofare,
                        finsurancesum,
                        fnatinsurancesum,
                        cinsurancevencode,
                        binsurancetofare,
                        bcommisiontype,
                        bcommisiontofare,
                        null,
                        VariationAction,
                        VariationLogId,
                        SubVariationAction};
                rowex_order_historyRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowex_order_historyRow);
                return rowex_order_historyRow;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ex_order_historyRow FindByidiversionHistoryIdVariationLogId(int id, int iversion, long HistoryId, int VariationLogId) {
                return ((ex_order_historyRow)(this.Rows.Find(new object[] {
                            id,
                            iversion,
                            HistoryId,
                        VariationLogId})));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone()
            {
                ex_order_historyDataTable cln = ((ex_order_historyDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new ex_order_historyDataTable();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnccomvencode = base.Columns["ccomvencode"];
                this.columnguid = base.Columns["guid"];
                this.columnid = base.Columns["id"];
                this.columnccode = base.Columns["ccode"];
                this.columnccusordercode = base.Columns["ccusordercode"];
                this.columnddate = base.Columns["ddate"];
                this.columncdepcode = base.Columns["cdepcode"];
                this.columncpersoncode = base.Columns["cpersoncode"];
                this.columnitmid = base.Columns["itmid"];
                this.columnibustypeid = base.Columns["ibustypeid"];
                this.columncstcode = base.Columns["cstcode"];
                this.columnccuscode = base.Columns["ccuscode"];
                this.columniincotermid = base.Columns["iincotermid"];
                this.columncincotermremark = base.Columns["cincotermremark"];
                this.columncexch_name = base.Columns["cexch_name"];
                this.columnfexchrate = base.Columns["fexchrate"];
                this.columnidec = base.Columns["idec"];
                this.columnbcal = base.Columns["bcal"];
                this.columncsscode = base.Columns["csscode"];
                this.columncpaycode = base.Columns["cpaycode"];
                this.columniprearriveday = base.Columns["iprearriveday"];
                this.columncsccode = base.Columns["csccode"];
                this.columnibatchshippingid = base.Columns["ibatchshippingid"];
                this.columnitransportid = base.Columns["itransportid"];
                this.columnccusaddress = base.Columns["ccusaddress"];
                this.columnccusenaddr1 = base.Columns["ccusenaddr1"];
                this.columnccusenaddr2 = base.Columns["ccusenaddr2"];
                this.columnccusenaddr3 = base.Columns["ccusenaddr3"];
                this.columnccusenaddr4 = base.Columns["ccusenaddr4"];
                this.columnccusoaddress = base.Columns["ccusoaddress"];
                this.columnisportid = base.Columns["isportid"];
                this.columniaportid = base.Columns["iaportid"];
                this.columnitportid = base.Columns["itportid"];
                this.columncsvencode = base.Columns["csvencode"];
                this.columncmemos = base.Columns["cmemos"];
                this.columnccusperson = base.Columns["ccusperson"];
                this.columncshipvencode = base.Columns["cshipvencode"];
                this.columnccontainersize = base.Columns["ccontainersize"];
                this.columnfcontainerqty = base.Columns["fcontainerqty"];
                this.columnfgeneraloverflowitem = base.Columns["fgeneraloverflowitem"];
                this.columnfgeneraloverflowrange = base.Columns["fgeneraloverflowrange"];
                this.columncinvgeneraldesc = base.Columns["cinvgeneraldesc"];
                this.columnfsummoney = base.Columns["fsummoney"];
                this.columncchinesesummoney = base.Columns["cchinesesummoney"];
                this.columncenglishsummoney = base.Columns["cenglishsummoney"];
                this.columnfnatsummoney = base.Columns["fnatsummoney"];
                this.columnfgeneralcomremark = base.Columns["fgeneralcomremark"];
                this.columnfgeneralcomrate = base.Columns["fgeneralcomrate"];
                this.columnfgeneralcommoney = base.Columns["fgeneralcommoney"];
                this.columnfnatgeneralcommoney = base.Columns["fnatgeneralcommoney"];
                this.columnffobsummoney = base.Columns["ffobsummoney"];
                this.columnfnatfobsummoney = base.Columns["fnatfobsummoney"];
                this.columncstatexch_name = base.Columns["cstatexch_name"];
                this.columnfstatsummoney = base.Columns["fstatsummoney"];
                this.columnfgeneraltaxrate = base.Columns["fgeneraltaxrate"];
                this.columncunitname = base.Columns["cunitname"];
                this.columncunitenglish = base.Columns["cunitenglish"];
                this.columncengaddress1 = base.Columns["cengaddress1"];
                this.columncengaddress2 = base.Columns["cengaddress2"];
                this.columncengaddress3 = base.Columns["cengaddress3"];
                this.columncengaddress4 = base.Columns["cengaddress4"];
                this.columncunittel = base.Columns["cunittel"];
                this.columnicanchangepriceid = base.Columns["icanchangepriceid"];
                this.columnioutaftercreditid = base.Columns["ioutaftercreditid"];
                this.columndlastedshippingdate = base.Columns["dlastedshippingdate"];
                this.columncmaker = base.Columns["cmaker"];
                this.columncverifier = base.Columns["cverifier"];
                this.columndverifierdate = base.Columns["dverifierdate"];
                this.columncprinter = base.Columns["cprinter"];
                this.columndprintdate = base.Columns["dprintdate"];
                this.columniprinttime = base.Columns["iprinttime"];
                this.columnccloser = base.Columns["ccloser"];
                this.columndclosedate = base.Columns["dclosedate"];
                this.columncalter = base.Columns["calter"];
                this.columndalterdate = base.Columns["dalterdate"];
                this.columniversion = base.Columns["iversion"];
                this.columnclocker = base.Columns["clocker"];
                this.columncquotationcodes = base.Columns["cquotationcodes"];
                this.columnifarecontrolid = base.Columns["ifarecontrolid"];
                this.columnifarecontroltypeid = base.Columns["ifarecontroltypeid"];
                this.columnivtid = base.Columns["ivtid"];
                this.columncvouchtype = base.Columns["cvouchtype"];
                this.columnufts = base.Columns["ufts"];
                this.columniverifystate = base.Columns["iverifystate"];
                this.columnbdraft = base.Columns["bdraft"];
                this.columniyear = base.Columns["iyear"];
                this.columndtime = base.Columns["dtime"];
                this.columncreceivecompany = base.Columns["creceivecompany"];
                this.columncreceiveaddress = base.Columns["creceiveaddress"];
                this.columncreceiveperson = base.Columns["creceiveperson"];
                this.columncprocessordercode = base.Columns["cprocessordercode"];
                this.columniexecutetimes = base.Columns["iexecutetimes"];
                this.columnprocessguid = base.Columns["processguid"];
                this.columndplanbegin = base.Columns["dplanbegin"];
                this.columndplanend = base.Columns["dplanend"];
                this.columniplanperiod = base.Columns["iplanperiod"];
                this.columncprocessdepcode = base.Columns["cprocessdepcode"];
                this.columncprocesspersoncode = base.Columns["cprocesspersoncode"];
                this.columndactualbegin = base.Columns["dactualbegin"];
                this.columndactualend = base.Columns["dactualend"];
                this.columniactualperiod = base.Columns["iactualperiod"];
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
                this.columncgatheringplan = base.Columns["cgatheringplan"];
                this.columnffreightsum = base.Columns["ffreightsum"];
                this.columnfnatfreightsum = base.Columns["fnatfreightsum"];
                this.columnbfreighttofare = base.Columns["bfreighttofare"];
                this.columnfinsurancesum = base.Columns["finsurancesum"];
                this.columnfnatinsurancesum = base.Columns["fnatinsurancesum"];
                this.columncinsurancevencode = base.Columns["cinsurancevencode"];
                this.columnbinsurancetofare = base.Columns["binsurancetofare"];
                this.columnbcommisiontype = base.Columns["bcommisiontype"];
                this.columnbcommisiontofare = base.Columns["bcommisiontofare"];
                this.columnHistoryId = base.Columns["HistoryId"];
                this.columnVariationAction = base.Columns["VariationAction"];
                this.columnVariationLogId = base.Columns["VariationLogId"];
                this.columnSubVariationAction = base.Columns["SubVariationAction"];
            }
            }
            
        }
    }

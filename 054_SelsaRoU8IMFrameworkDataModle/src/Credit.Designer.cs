namespace SelsaRo.U8.IM.Framework.DataModle {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class Credit : IMDataSet {
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class CreditHeaderDataTable : IMDataTable, System.Collections.IEnumerable {
            private void InitClass() {
                this.columnguid = new global::System.Data.DataColumn("guid", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnguid);
                this.columnid = new global::System.Data.DataColumn("id", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnid);
                this.columncgeneralordercode = new global::System.Data.DataColumn("cgeneralordercode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncgeneralordercode);
                this.columnccreditoutercode = new global::System.Data.DataColumn("ccreditoutercode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnccreditoutercode);
                this.columnccreditcode = new global::System.Data.DataColumn("ccreditcode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnccreditcode);
                this.columndcreditdate = new global::System.Data.DataColumn("dcreditdate", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndcreditdate);
                this.columnccreditbank = new global::System.Data.DataColumn("ccreditbank", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnccreditbank);
                this.columnccreditbankaccount = new global::System.Data.DataColumn("ccreditbankaccount", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnccreditbankaccount);
                this.columnccreditbankaddr = new global::System.Data.DataColumn("ccreditbankaddr", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnccreditbankaddr);
                this.columnccreditbankenaddr1 = new global::System.Data.DataColumn("ccreditbankenaddr1", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnccreditbankenaddr1);
                this.columnccreditbankenaddr2 = new global::System.Data.DataColumn("ccreditbankenaddr2", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnccreditbankenaddr2);
                this.columnccreditbankenaddr3 = new global::System.Data.DataColumn("ccreditbankenaddr3", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnccreditbankenaddr3);
                this.columnccreditbankenaddr4 = new global::System.Data.DataColumn("ccreditbankenaddr4", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnccreditbankenaddr4);
                this.columnccreditbackensure = new global::System.Data.DataColumn("ccreditbackensure", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnccreditbackensure);
                this.columnccreditman = new global::System.Data.DataColumn("ccreditman", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnccreditman);
                this.columnccreditmanaddr = new global::System.Data.DataColumn("ccreditmanaddr", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnccreditmanaddr);
                this.columnccreditmanebaddr1 = new global::System.Data.DataColumn("ccreditmanebaddr1", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnccreditmanebaddr1);
                this.columnccreditmanebaddr2 = new global::System.Data.DataColumn("ccreditmanebaddr2", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnccreditmanebaddr2);
                this.columnccreditmanebaddr3 = new global::System.Data.DataColumn("ccreditmanebaddr3", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnccreditmanebaddr3);
                this.columnccreditmanebaddr4 = new global::System.Data.DataColumn("ccreditmanebaddr4", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnccreditmanebaddr4);
                this.columncbeneficiary = new global::System.Data.DataColumn("cbeneficiary", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncbeneficiary);
                this.columncbeneficiaryaddr = new global::System.Data.DataColumn("cbeneficiaryaddr", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncbeneficiaryaddr);
                this.columncbeneficiaryenaddr1 = new global::System.Data.DataColumn("cbeneficiaryenaddr1", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncbeneficiaryenaddr1);
                this.columncbeneficiaryenaddr2 = new global::System.Data.DataColumn("cbeneficiaryenaddr2", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncbeneficiaryenaddr2);
                this.columncbeneficiaryenaddr3 = new global::System.Data.DataColumn("cbeneficiaryenaddr3", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncbeneficiaryenaddr3);
                this.columncbeneficiaryenaddr4 = new global::System.Data.DataColumn("cbeneficiaryenaddr4", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncbeneficiaryenaddr4);
                this.columncinformbank = new global::System.Data.DataColumn("cinformbank", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncinformbank);
                this.columncbname = new global::System.Data.DataColumn("cbname", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncbname);
                this.columncbcode = new global::System.Data.DataColumn("cbcode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncbcode);
                this.columncbaccount = new global::System.Data.DataColumn("cbaccount", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncbaccount);
                this.columncpaybank = new global::System.Data.DataColumn("cpaybank", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncpaybank);
                this.columncpaybankaccount = new global::System.Data.DataColumn("cpaybankaccount", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncpaybankaccount);
                this.columncpayperson = new global::System.Data.DataColumn("cpayperson", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncpayperson);
                this.columndcreditvaliddate = new global::System.Data.DataColumn("dcreditvaliddate", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndcreditvaliddate);
                this.columnccreditvaliddesc = new global::System.Data.DataColumn("ccreditvaliddesc", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnccreditvaliddesc);
                this.columnccreditvalidsite = new global::System.Data.DataColumn("ccreditvalidsite", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnccreditvalidsite);
                this.columndsubmitdate = new global::System.Data.DataColumn("dsubmitdate", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndsubmitdate);
                this.columnfcreditmoney = new global::System.Data.DataColumn("fcreditmoney", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnfcreditmoney);
                this.columncenglishcreditmoney = new global::System.Data.DataColumn("cenglishcreditmoney", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncenglishcreditmoney);
                this.columnipaystyle = new global::System.Data.DataColumn("ipaystyle", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnipaystyle);
                this.columnipayday = new global::System.Data.DataColumn("ipayday", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnipayday);
                this.columnicancelid = new global::System.Data.DataColumn("icancelid", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnicancelid);
                this.columniconvertid = new global::System.Data.DataColumn("iconvertid", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columniconvertid);
                this.columncsccode = new global::System.Data.DataColumn("csccode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncsccode);
                this.columncsportcode = new global::System.Data.DataColumn("csportcode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncsportcode);
                this.columncaportcode = new global::System.Data.DataColumn("caportcode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncaportcode);
                this.columnctportcode = new global::System.Data.DataColumn("ctportcode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnctportcode);
                this.columnibatchshippingid = new global::System.Data.DataColumn("ibatchshippingid", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnibatchshippingid);
                this.columnitransportid = new global::System.Data.DataColumn("itransportid", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnitransportid);
                this.columndlastedshippingdate = new global::System.Data.DataColumn("dlastedshippingdate", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndlastedshippingdate);
                this.columncvouchitem = new global::System.Data.DataColumn("cvouchitem", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncvouchitem);
                this.columncotheritem = new global::System.Data.DataColumn("cotheritem", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncotheritem);
                this.columncincotermcode = new global::System.Data.DataColumn("cincotermcode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncincotermcode);
                this.columncvencode = new global::System.Data.DataColumn("cvencode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncvencode);
                this.columnctmcode = new global::System.Data.DataColumn("ctmcode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnctmcode);
                this.columniimbustype = new global::System.Data.DataColumn("iimbustype", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columniimbustype);
                this.columncptcode = new global::System.Data.DataColumn("cptcode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncptcode);
                this.columncexch_name = new global::System.Data.DataColumn("cexch_name", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncexch_name);
                this.columnfexchrate = new global::System.Data.DataColumn("fexchrate", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnfexchrate);
                this.columnfensuremoney = new global::System.Data.DataColumn("fensuremoney", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnfensuremoney);
                this.columncdepcode = new global::System.Data.DataColumn("cdepcode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncdepcode);
                this.columncpersoncode = new global::System.Data.DataColumn("cpersoncode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncpersoncode);
                this.columncsvencode = new global::System.Data.DataColumn("csvencode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncsvencode);
                this.columncdefine1 = new global::System.Data.DataColumn("cdefine1", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncdefine1);
                this.columncdefine2 = new global::System.Data.DataColumn("cdefine2", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncdefine2);
                this.columncdefine3 = new global::System.Data.DataColumn("cdefine3", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncdefine3);
                this.columncdefine4 = new global::System.Data.DataColumn("cdefine4", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncdefine4);
                this.columncdefine5 = new global::System.Data.DataColumn("cdefine5", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncdefine5);
                this.columncdefine6 = new global::System.Data.DataColumn("cdefine6", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncdefine6);
                this.columncdefine7 = new global::System.Data.DataColumn("cdefine7", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncdefine7);
                this.columncdefine8 = new global::System.Data.DataColumn("cdefine8", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncdefine8);
                this.columncdefine9 = new global::System.Data.DataColumn("cdefine9", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncdefine9);
                this.columncdefine10 = new global::System.Data.DataColumn("cdefine10", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncdefine10);
                this.columncdefine11 = new global::System.Data.DataColumn("cdefine11", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncdefine11);
                this.columncdefine12 = new global::System.Data.DataColumn("cdefine12", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncdefine12);
                this.columncdefine13 = new global::System.Data.DataColumn("cdefine13", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncdefine13);
                this.columncdefine14 = new global::System.Data.DataColumn("cdefine14", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncdefine14);
                this.columncdefine15 = new global::System.Data.DataColumn("cdefine15", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncdefine15);
                this.columncdefine16 = new global::System.Data.DataColumn("cdefine16", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncdefine16);
                this.columncmemos = new global::System.Data.DataColumn("cmemos", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncmemos);
                this.columncinvgeneraldesc = new global::System.Data.DataColumn("cinvgeneraldesc", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncinvgeneraldesc);
                this.columnfsummoney = new global::System.Data.DataColumn("fsummoney", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnfsummoney);
                this.columncchinesesummoney = new global::System.Data.DataColumn("cchinesesummoney", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncchinesesummoney);
                this.columncenglishsummoney = new global::System.Data.DataColumn("cenglishsummoney", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncenglishsummoney);
                this.columnfnatsummoney = new global::System.Data.DataColumn("fnatsummoney", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnfnatsummoney);
                this.columnfexsettleupmoney = new global::System.Data.DataColumn("fexsettleupmoney", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnfexsettleupmoney);
                this.columndexsettleupdate = new global::System.Data.DataColumn("dexsettleupdate", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndexsettleupdate);
                this.columnddate = new global::System.Data.DataColumn("ddate", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnddate);
                this.columncmaker = new global::System.Data.DataColumn("cmaker", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncmaker);
                this.columnccloser = new global::System.Data.DataColumn("ccloser", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnccloser);
                this.columncverifier = new global::System.Data.DataColumn("cverifier", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncverifier);
                this.columndverifierdate = new global::System.Data.DataColumn("dverifierdate", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndverifierdate);
                this.columniverifystate = new global::System.Data.DataColumn("iverifystate", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columniverifystate);
                this.columniflowstate = new global::System.Data.DataColumn("iflowstate", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columniflowstate);
                this.columnireturncount = new global::System.Data.DataColumn("ireturncount", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnireturncount);
                this.columncalter = new global::System.Data.DataColumn("calter", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncalter);
                this.columndalterdate = new global::System.Data.DataColumn("dalterdate", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndalterdate);
                this.columnufts = new global::System.Data.DataColumn("ufts", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnufts);
                this.columnivtid = new global::System.Data.DataColumn("ivtid", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnivtid);
                this.columncvouchtype = new global::System.Data.DataColumn("cvouchtype", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncvouchtype);
                this.columnidec = new global::System.Data.DataColumn("idec", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidec);
                this.columnbcal = new global::System.Data.DataColumn("bcal", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnbcal);
                this.columniswfcontrolled = new global::System.Data.DataColumn("iswfcontrolled", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columniswfcontrolled);
                this.columndclosedate = new global::System.Data.DataColumn("dclosedate", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndclosedate);
                this.columncpaystyle = new global::System.Data.DataColumn("cpaystyle", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncpaystyle);
                this.columncpayday = new global::System.Data.DataColumn("cpayday", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncpayday);
                this.columnccancel = new global::System.Data.DataColumn("ccancel", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnccancel);
                this.columncconvert = new global::System.Data.DataColumn("cconvert", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncconvert);
                this.columncscname = new global::System.Data.DataColumn("cscname", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncscname);
                this.columncSCEnName = new global::System.Data.DataColumn("cSCEnName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncSCEnName);
                this.columnisportid = new global::System.Data.DataColumn("isportid", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnisportid);
                this.columncsportname = new global::System.Data.DataColumn("csportname", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncsportname);
                this.columncsportenglish = new global::System.Data.DataColumn("csportenglish", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncsportenglish);
                this.columniaportid = new global::System.Data.DataColumn("iaportid", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columniaportid);
                this.columncaportname = new global::System.Data.DataColumn("caportname", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncaportname);
                this.columncaportenglish = new global::System.Data.DataColumn("caportenglish", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncaportenglish);
                this.columnitportid = new global::System.Data.DataColumn("itportid", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnitportid);
                this.columnctportname = new global::System.Data.DataColumn("ctportname", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnctportname);
                this.columnctportenglish = new global::System.Data.DataColumn("ctportenglish", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnctportenglish);
                this.columncbatchshipping = new global::System.Data.DataColumn("cbatchshipping", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncbatchshipping);
                this.columnctransport = new global::System.Data.DataColumn("ctransport", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnctransport);
                this.columniincotermid = new global::System.Data.DataColumn("iincotermid", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columniincotermid);
                this.columncVenName = new global::System.Data.DataColumn("cVenName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncVenName);
                this.columncVenAbbName = new global::System.Data.DataColumn("cVenAbbName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncVenAbbName);
                this.columncVenEnName = new global::System.Data.DataColumn("cVenEnName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncVenEnName);
                this.columncVenDefine1 = new global::System.Data.DataColumn("cVenDefine1", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncVenDefine1);
                this.columncVenDefine2 = new global::System.Data.DataColumn("cVenDefine2", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncVenDefine2);
                this.columncVenDefine3 = new global::System.Data.DataColumn("cVenDefine3", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncVenDefine3);
                this.columncVenDefine4 = new global::System.Data.DataColumn("cVenDefine4", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncVenDefine4);
                this.columncVenDefine5 = new global::System.Data.DataColumn("cVenDefine5", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncVenDefine5);
                this.columncVenDefine6 = new global::System.Data.DataColumn("cVenDefine6", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncVenDefine6);
                this.columncVenDefine7 = new global::System.Data.DataColumn("cVenDefine7", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncVenDefine7);
                this.columncVenDefine8 = new global::System.Data.DataColumn("cVenDefine8", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncVenDefine8);
                this.columncVenDefine9 = new global::System.Data.DataColumn("cVenDefine9", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncVenDefine9);
                this.columncVenDefine10 = new global::System.Data.DataColumn("cVenDefine10", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncVenDefine10);
                this.columncVenDefine11 = new global::System.Data.DataColumn("cVenDefine11", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncVenDefine11);
                this.columncVenDefine12 = new global::System.Data.DataColumn("cVenDefine12", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncVenDefine12);
                this.columncVenDefine13 = new global::System.Data.DataColumn("cVenDefine13", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncVenDefine13);
                this.columncVenDefine14 = new global::System.Data.DataColumn("cVenDefine14", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncVenDefine14);
                this.columncVenDefine15 = new global::System.Data.DataColumn("cVenDefine15", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncVenDefine15);
                this.columncVenDefine16 = new global::System.Data.DataColumn("cVenDefine16", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncVenDefine16);
                this.columnctmname = new global::System.Data.DataColumn("ctmname", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnctmname);
                this.columnitmid = new global::System.Data.DataColumn("itmid", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnitmid);
                this.columncimbustype = new global::System.Data.DataColumn("cimbustype", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncimbustype);
                this.columncptname = new global::System.Data.DataColumn("cptname", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncptname);
                this.columncexch_code = new global::System.Data.DataColumn("cexch_code", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncexch_code);
                this.columncdepname = new global::System.Data.DataColumn("cdepname", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncdepname);
                this.columncpersonname = new global::System.Data.DataColumn("cpersonname", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncpersonname);
                this.columncsvenname = new global::System.Data.DataColumn("csvenname", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncsvenname);
                this.columncverifystate = new global::System.Data.DataColumn("cverifystate", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncverifystate);
                this.columnbVerifOrNot = new global::System.Data.DataColumn("bVerifOrNot", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnbVerifOrNot);
                this.columnbCloseOrNot = new global::System.Data.DataColumn("bCloseOrNot", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnbCloseOrNot);
                this.columndmodifydate = new global::System.Data.DataColumn("dmodifydate", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndmodifydate);
                this.columndprepaydate = new global::System.Data.DataColumn("dprepaydate", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndprepaydate);
                this.columncmodifier = new global::System.Data.DataColumn("cmodifier", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncmodifier);
                this.columndverifysystime = new global::System.Data.DataColumn("dverifysystime", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndverifysystime);
                this.columndcreatesystime = new global::System.Data.DataColumn("dcreatesystime", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndcreatesystime);
                this.columndmodifysystime = new global::System.Data.DataColumn("dmodifysystime", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndmodifysystime);
            }

            public CreditHeaderRow NewCreditHeaderRow() {
                return ((CreditHeaderRow)(this.NewRow()));
            }

            protected override System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new CreditHeaderRow(builder);
            }
            
            protected override global::System.Type GetRowType() {
                return typeof(CreditHeaderRow);
            }
            
            protected override void OnRowChanged(System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.creditHeaderRowChanged != null)) {
                    this.creditHeaderRowChanged(this, new CreditHeaderRowChangeEvent(((CreditHeaderRow)(e.Row)), e.Action));
                }
            }
            
            protected override void OnRowChanging(System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.creditHeaderRowChanging != null)) {
                    this.creditHeaderRowChanging(this, new CreditHeaderRowChangeEvent(((CreditHeaderRow)(e.Row)), e.Action));
                }
            }
            
            protected override void OnRowDeleted(System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.creditHeaderRowDeleted != null)) {
                    this.creditHeaderRowDeleted(this, new CreditHeaderRowChangeEvent(((CreditHeaderRow)(e.Row)), e.Action));
                }
            }
            
            protected override void OnRowDeleting(System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.creditHeaderRowDeleting != null)) {
                    this.creditHeaderRowDeleting(this, new CreditHeaderRowChangeEvent(((CreditHeaderRow)(e.Row)), e.Action));
                }
            }
            
            public void RemoveCreditHeaderRow(CreditHeaderRow row) {
                this.Rows.Remove(row);
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class CreditHeaderRow : IMDataRow {
            
            private CreditHeaderDataTable tableCreditHeader;
            
            internal CreditHeaderRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableCreditHeader = ((CreditHeaderDataTable)(this.Table));
            }
            
            public string guid {
                get {
                    try {
                        return ((string)(this[this.tableCreditHeader.guidColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableCreditHeader.guidColumn] = value;
                }
            }
            
            public int id {
                get {
                    try {
                        return ((int)(this[this.tableCreditHeader.idColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableCreditHeader.idColumn] = value;
                }
            }
            
            public string cgeneralordercode {
                get {
                    try {
                        return ((string)(this[this.tableCreditHeader.cgeneralordercodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableCreditHeader.cgeneralordercodeColumn] = value;
                }
            }
            
            public string ccreditoutercode {
                get {
                    try {
                        return ((string)(this[this.tableCreditHeader.ccreditoutercodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableCreditHeader.ccreditoutercodeColumn] = value;
                }
            }
            
            public string ccreditcode {
                get {
                    try {
                        return ((string)(this[this.tableCreditHeader.ccreditcodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableCreditHeader.ccreditcodeColumn] = value;
                }
            }
        }
    }
}

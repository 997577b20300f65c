using System;
using System.Data;
using System.Xml;
using System.Xml.Serialization;
using System.Diagnostics;
using System.ComponentModel;
namespace SelsaRo.U8.Variation.History.EX {
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class HistoryEX : DataSet {
        
        public partial class ex_order_historyDataTable : DataTable, global::System.Collections.IEnumerable {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
            private void InitClass() {
                this.columnccomvencode = new global::System.Data.DataColumn("ccomvencode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnccomvencode);
                this.columnguid = new global::System.Data.DataColumn("guid", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnguid);
                this.columnid = new global::System.Data.DataColumn("id", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnid);
                this.columnccode = new global::System.Data.DataColumn("ccode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnccode);
                this.columnccusordercode = new global::System.Data.DataColumn("ccusordercode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnccusordercode);
                this.columnddate = new global::System.Data.DataColumn("ddate", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnddate);
                this.columncdepcode = new global::System.Data.DataColumn("cdepcode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncdepcode);
                this.columncpersoncode = new global::System.Data.DataColumn("cpersoncode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncpersoncode);
                this.columnitmid = new global::System.Data.DataColumn("itmid", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnitmid);
                this.columnibustypeid = new global::System.Data.DataColumn("ibustypeid", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnibustypeid);
                this.columncstcode = new global::System.Data.DataColumn("cstcode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncstcode);
                this.columnccuscode = new global::System.Data.DataColumn("ccuscode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnccuscode);
                this.columniincotermid = new global::System.Data.DataColumn("iincotermid", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columniincotermid);
                this.columncincotermremark = new global::System.Data.DataColumn("cincotermremark", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncincotermremark);
                this.columncexch_name = new global::System.Data.DataColumn("cexch_name", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncexch_name);
                this.columnfexchrate = new global::System.Data.DataColumn("fexchrate", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnfexchrate);
                this.columnidec = new global::System.Data.DataColumn("idec", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidec);
                this.columnbcal = new global::System.Data.DataColumn("bcal", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnbcal);
                this.columncsscode = new global::System.Data.DataColumn("csscode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncsscode);
                this.columncpaycode = new global::System.Data.DataColumn("cpaycode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncpaycode);
                this.columniprearriveday = new global::System.Data.DataColumn("iprearriveday", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columniprearriveday);
                this.columncsccode = new global::System.Data.DataColumn("csccode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncsccode);
                this.columnibatchshippingid = new global::System.Data.DataColumn("ibatchshippingid", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnibatchshippingid);
                this.columnitransportid = new global::System.Data.DataColumn("itransportid", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnitransportid);
                this.columnccusaddress = new global::System.Data.DataColumn("ccusaddress", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnccusaddress);
                this.columnccusenaddr1 = new global::System.Data.DataColumn("ccusenaddr1", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnccusenaddr1);
                this.columnccusenaddr2 = new global::System.Data.DataColumn("ccusenaddr2", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnccusenaddr2);
                this.columnccusenaddr3 = new global::System.Data.DataColumn("ccusenaddr3", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnccusenaddr3);
                this.columnccusenaddr4 = new global::System.Data.DataColumn("ccusenaddr4", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnccusenaddr4);
                this.columnccusoaddress = new global::System.Data.DataColumn("ccusoaddress", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnccusoaddress);
                this.columnisportid = new global::System.Data.DataColumn("isportid", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnisportid);
                this.columniaportid = new global::System.Data.DataColumn("iaportid", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columniaportid);
                this.columnitportid = new global::System.Data.DataColumn("itportid", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnitportid);
                this.columncsvencode = new global::System.Data.DataColumn("csvencode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncsvencode);
                this.columncmemos = new global::System.Data.DataColumn("cmemos", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncmemos);
                this.columnccusperson = new global::System.Data.DataColumn("ccusperson", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnccusperson);
                this.columncshipvencode = new global::System.Data.DataColumn("cshipvencode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncshipvencode);
                this.columnccontainersize = new global::System.Data.DataColumn("ccontainersize", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnccontainersize);
                this.columnfcontainerqty = new global::System.Data.DataColumn("fcontainerqty", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnfcontainerqty);
                this.columnfgeneraloverflowitem = new global::System.Data.DataColumn("fgeneraloverflowitem", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnfgeneraloverflowitem);
                this.columnfgeneraloverflowrange = new global::System.Data.DataColumn("fgeneraloverflowrange", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnfgeneraloverflowrange);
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
                this.columnfgeneralcomremark = new global::System.Data.DataColumn("fgeneralcomremark", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnfgeneralcomremark);
                this.columnfgeneralcomrate = new global::System.Data.DataColumn("fgeneralcomrate", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnfgeneralcomrate);
                this.columnfgeneralcommoney = new global::System.Data.DataColumn("fgeneralcommoney", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnfgeneralcommoney);
                this.columnfnatgeneralcommoney = new global::System.Data.DataColumn("fnatgeneralcommoney", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnfnatgeneralcommoney);
                this.columnffobsummoney = new global::System.Data.DataColumn("ffobsummoney", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnffobsummoney);
                this.columnfnatfobsummoney = new global::System.Data.DataColumn("fnatfobsummoney", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnfnatfobsummoney);
                this.columncstatexch_name = new global::System.Data.DataColumn("cstatexch_name", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncstatexch_name);
                this.columnfstatsummoney = new global::System.Data.DataColumn("fstatsummoney", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnfstatsummoney);
                this.columnfgeneraltaxrate = new global::System.Data.DataColumn("fgeneraltaxrate", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnfgeneraltaxrate);
                this.columncunitname = new global::System.Data.DataColumn("cunitname", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncunitname);
                this.columncunitenglish = new global::System.Data.DataColumn("cunitenglish", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncunitenglish);
                this.columncengaddress1 = new global::System.Data.DataColumn("cengaddress1", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncengaddress1);
                this.columncengaddress2 = new global::System.Data.DataColumn("cengaddress2", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncengaddress2);
                this.columncengaddress3 = new global::System.Data.DataColumn("cengaddress3", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncengaddress3);
                this.columncengaddress4 = new global::System.Data.DataColumn("cengaddress4", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncengaddress4);
                this.columncunittel = new global::System.Data.DataColumn("cunittel", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncunittel);
                this.columnicanchangepriceid = new global::System.Data.DataColumn("icanchangepriceid", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnicanchangepriceid);
                this.columnioutaftercreditid = new global::System.Data.DataColumn("ioutaftercreditid", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnioutaftercreditid);
                this.columndlastedshippingdate = new global::System.Data.DataColumn("dlastedshippingdate", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndlastedshippingdate);
                this.columncmaker = new global::System.Data.DataColumn("cmaker", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncmaker);
                this.columncverifier = new global::System.Data.DataColumn("cverifier", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncverifier);
                this.columndverifierdate = new global::System.Data.DataColumn("dverifierdate", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndverifierdate);
                this.columncprinter = new global::System.Data.DataColumn("cprinter", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncprinter);
                this.columndprintdate = new global::System.Data.DataColumn("dprintdate", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndprintdate);
                this.columniprinttime = new global::System.Data.DataColumn("iprinttime", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columniprinttime);
                this.columnccloser = new global::System.Data.DataColumn("ccloser", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnccloser);
                this.columndclosedate = new global::System.Data.DataColumn("dclosedate", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndclosedate);
                this.columncalter = new global::System.Data.DataColumn("calter", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncalter);
                this.columndalterdate = new global::System.Data.DataColumn("dalterdate", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndalterdate);
                this.columniversion = new global::System.Data.DataColumn("iversion", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columniversion);
                this.columnclocker = new global::System.Data.DataColumn("clocker", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnclocker);
                this.columncquotationcodes = new global::System.Data.DataColumn("cquotationcodes", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncquotationcodes);
                this.columnifarecontrolid = new global::System.Data.DataColumn("ifarecontrolid", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnifarecontrolid);
                this.columnifarecontroltypeid = new global::System.Data.DataColumn("ifarecontroltypeid", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnifarecontroltypeid);
                this.columnivtid = new global::System.Data.DataColumn("ivtid", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnivtid);
                this.columncvouchtype = new global::System.Data.DataColumn("cvouchtype", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncvouchtype);
                this.columnufts = new global::System.Data.DataColumn("ufts", typeof(byte[]), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnufts);
                this.columniverifystate = new global::System.Data.DataColumn("iverifystate", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columniverifystate);
                this.columnbdraft = new global::System.Data.DataColumn("bdraft", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnbdraft);
                this.columniyear = new global::System.Data.DataColumn("iyear", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columniyear);
                this.columndtime = new global::System.Data.DataColumn("dtime", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndtime);
                this.columncreceivecompany = new global::System.Data.DataColumn("creceivecompany", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncreceivecompany);
                this.columncreceiveaddress = new global::System.Data.DataColumn("creceiveaddress", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncreceiveaddress);
                this.columncreceiveperson = new global::System.Data.DataColumn("creceiveperson", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncreceiveperson);
                this.columncprocessordercode = new global::System.Data.DataColumn("cprocessordercode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncprocessordercode);
                this.columniexecutetimes = new global::System.Data.DataColumn("iexecutetimes", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columniexecutetimes);
                this.columnprocessguid = new global::System.Data.DataColumn("processguid", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnprocessguid);
                this.columndplanbegin = new global::System.Data.DataColumn("dplanbegin", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndplanbegin);
                this.columndplanend = new global::System.Data.DataColumn("dplanend", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndplanend);
                this.columniplanperiod = new global::System.Data.DataColumn("iplanperiod", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columniplanperiod);
                this.columncprocessdepcode = new global::System.Data.DataColumn("cprocessdepcode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncprocessdepcode);
                this.columncprocesspersoncode = new global::System.Data.DataColumn("cprocesspersoncode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncprocesspersoncode);
                this.columndactualbegin = new global::System.Data.DataColumn("dactualbegin", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndactualbegin);
                this.columndactualend = new global::System.Data.DataColumn("dactualend", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndactualend);
                this.columniactualperiod = new global::System.Data.DataColumn("iactualperiod", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columniactualperiod);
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
                this.columncdefine7 = new global::System.Data.DataColumn("cdefine7", typeof(double), null, global::System.Data.MappingType.Element);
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
                this.columncgatheringplan = new global::System.Data.DataColumn("cgatheringplan", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncgatheringplan);
                this.columnffreightsum = new global::System.Data.DataColumn("ffreightsum", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnffreightsum);
                this.columnfnatfreightsum = new global::System.Data.DataColumn("fnatfreightsum", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnfnatfreightsum);
                this.columnbfreighttofare = new global::System.Data.DataColumn("bfreighttofare", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnbfreighttofare);
                this.columnfinsurancesum = new global::System.Data.DataColumn("finsurancesum", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnfinsurancesum);
                this.columnfnatinsurancesum = new global::System.Data.DataColumn("fnatinsurancesum", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnfnatinsurancesum);
                this.columncinsurancevencode = new global::System.Data.DataColumn("cinsurancevencode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncinsurancevencode);
                this.columnbinsurancetofare = new global::System.Data.DataColumn("binsurancetofare", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnbinsurancetofare);
                this.columnbcommisiontype = new global::System.Data.DataColumn("bcommisiontype", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnbcommisiontype);
                this.columnbcommisiontofare = new global::System.Data.DataColumn("bcommisiontofare", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnbcommisiontofare);
                this.columnHistoryId = new global::System.Data.DataColumn("HistoryId", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnHistoryId);
                this.columnVariationAction = new global::System.Data.DataColumn("VariationAction", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVariationAction);
                this.columnVariationLogId = new global::System.Data.DataColumn("VariationLogId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVariationLogId);
                this.columnSubVariationAction = new global::System.Data.DataColumn("SubVariationAction", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSubVariationAction);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnid,
                                this.columniversion,
                                this.columnHistoryId,
                                this.columnVariationLogId}, true));
                this.columnccomvencode.MaxLength = 30;
                this.columnguid.MaxLength = 50;
                this.columnid.AllowDBNull = false;
                this.columnccode.MaxLength = 40;
                this.columnccusordercode.MaxLength = 40;
                this.columncdepcode.MaxLength = 15;
                this.columncpersoncode.MaxLength = 30;
                this.columncstcode.MaxLength = 5;
                this.columnccuscode.MaxLength = 30;
                this.columncincotermremark.MaxLength = 50;
                this.columncexch_name.MaxLength = 30;
                this.columncsscode.MaxLength = 5;
                this.columncpaycode.MaxLength = 5;
                this.columncsccode.MaxLength = 5;
                this.columnccusaddress.MaxLength = 200;
                this.columnccusenaddr1.MaxLength = 60;
                this.columnccusenaddr2.MaxLength = 60;
                this.columnccusenaddr3.MaxLength = 60;
                this.columnccusenaddr4.MaxLength = 60;
                this.columnccusoaddress.MaxLength = 200;
                this.columncsvencode.MaxLength = 30;
                this.columncmemos.MaxLength = 200;
                this.columnccusperson.MaxLength = 50;
                this.columncshipvencode.MaxLength = 30;
                this.columnccontainersize.MaxLength = 20;
                this.columnfgeneraloverflowitem.MaxLength = 1000;
                this.columncinvgeneraldesc.MaxLength = 200;
                this.columncchinesesummoney.MaxLength = 100;
                this.columncenglishsummoney.MaxLength = 100;
                this.columnfgeneralcomremark.MaxLength = 1000;
                this.columncstatexch_name.MaxLength = 30;
                this.columncunitname.MaxLength = 40;
                this.columncunitenglish.MaxLength = 40;
                this.columncengaddress1.MaxLength = 60;
                this.columncengaddress2.MaxLength = 60;
                this.columncengaddress3.MaxLength = 60;
                this.columncengaddress4.MaxLength = 60;
                this.columncunittel.MaxLength = 40;
                this.columncmaker.MaxLength = 40;
                this.columncverifier.MaxLength = 40;
                this.columncprinter.MaxLength = 40;
                this.columnccloser.MaxLength = 40;
                this.columncalter.MaxLength = 40;
                this.columniversion.AllowDBNull = false;
                this.columnclocker.MaxLength = 40;
                this.columncquotationcodes.MaxLength = 1000;
                this.columncvouchtype.MaxLength = 5;
                this.columnufts.ReadOnly = true;
                this.columncreceivecompany.MaxLength = 255;
                this.columncreceiveaddress.MaxLength = 255;
                this.columncreceiveperson.MaxLength = 50;
                this.columncprocessordercode.MaxLength = 30;
                this.columnprocessguid.MaxLength = 50;
                this.columncprocessdepcode.MaxLength = 15;
                this.columncprocesspersoncode.MaxLength = 30;
                this.columncdefine1.MaxLength = 20;
                this.columncdefine2.MaxLength = 20;
                this.columncdefine3.MaxLength = 20;
                this.columncdefine8.MaxLength = 4;
                this.columncdefine9.MaxLength = 8;
                this.columncdefine10.MaxLength = 60;
                this.columncdefine11.MaxLength = 120;
                this.columncdefine12.MaxLength = 120;
                this.columncdefine13.MaxLength = 120;
                this.columncdefine14.MaxLength = 120;
                this.columncgatheringplan.MaxLength = 10;
                this.columncinsurancevencode.MaxLength = 30;
                this.columnHistoryId.AutoIncrement = true;
                this.columnHistoryId.AllowDBNull = false;
                this.columnHistoryId.ReadOnly = true;
                this.columnVariationLogId.AllowDBNull = false;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
            public ex_order_historyRow Newex_order_historyRow() {
                return ((ex_order_historyRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
                return new ex_order_historyRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
            protected override global::System.Type GetRowType() {
                return typeof(ex_order_historyRow);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
            protected override void OnRowChanged(DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.ex_order_historyRowChangedHandler != null)) {
                    this.ex_order_historyRowChangedHandler(this, new ex_order_historyRowChangeEvent(((ex_order_historyRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
            protected override void OnRowChanging(DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.ex_order_historyRowChangingHandler != null)) {
                    this.ex_order_historyRowChangingHandler(this, new ex_order_historyRowChangeEvent(((ex_order_historyRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
            protected override void OnRowDeleted(DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.ex_order_historyRowDeletedHandler != null)) {
                    this.ex_order_historyRowDeletedHandler(this, new ex_order_historyRowChangeEvent(((ex_order_historyRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
            protected override void OnRowDeleting(DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.ex_order_historyRowDeletingHandler != null)) {
                    this.ex_order_historyRowDeletingHandler(this, new ex_order_historyRowChangeEvent(((ex_order_historyRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
            public void Removeex_order_historyRow(ex_order_historyRow row) {
                this.Rows.Remove(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                HistoryEX ds = new HistoryEX();
                xs.Add(ds.GetSchemaSerializable());
                global::System.Xml.Schema.XmlSchemaAny any1 = new global::System.Xml.Schema.XmlSchemaAny();
                any1.Namespace = "http://www.w3.org/2001/XMLSchema";
                any1.MinOccurs = new decimal(0);
                any1.MaxOccurs = decimal.MaxValue;
                any1.ProcessContents = global::System.Xml.Schema.XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any1);
                global::System.Xml.Schema.XmlSchemaAny any2 = new global::System.Xml.Schema.XmlSchemaAny();
                any2.Namespace = "urn:schemas-microsoft-com:xml-diffgram-v1";
                any2.MinOccurs = new decimal(1);
                any2.ProcessContents = global::System.Xml.Schema.XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any2);
                global::System.Xml.Schema.XmlSchemaAttribute attribute1 = new global::System.Xml.Schema.XmlSchemaAttribute();
                attribute1.Name = "namespace";
                attribute1.FixedValue = ds.Namespace;
                type.Attributes.Add(attribute1);
                global::System.Xml.Schema.XmlSchemaAttribute attribute2 = new global::System.Xml.Schema.XmlSchemaAttribute();
                attribute2.Name = "tableTypeName";
                attribute2.FixedValue = "ex_order_historyDataTable";
                type.Attributes.Add(attribute2);
                type.Particle = sequence;
                return type;
            }
        }
    }
}
#pragma warning restore 1591

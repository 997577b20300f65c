namespace SelsaRo.U8.IM.Framework.DataModle {
    using System.Data;
    
    
    public partial class Order : IMDataSet {

        /// <summary>
        ///表示“OrderHeader”数据表。
        ///</summary>
        public partial class OrderHeaderDataTable : IMDataTable, global::System.Collections.IEnumerable {
            internal void InitVars() {
                this.columnguid = base.Columns["guid"];
                this.columnid = base.Columns["id"];
                this.columnccode = base.Columns["ccode"];
                this.columnddate = base.Columns["ddate"];
                this.columncvencode = base.Columns["cvencode"];
                this.columncvenname = base.Columns["cvenname"];
                this.columncvenabbname = base.Columns["cvenabbname"];
                this.columnivenauthid = base.Columns["ivenauthid"];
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
                this.columncbargainno = base.Columns["cbargainno"];
                this.columncdepcode = base.Columns["cdepcode"];
                this.columncdepname = base.Columns["cdepname"];
                this.columncpersoncode = base.Columns["cpersoncode"];
                this.columncpersonname = base.Columns["cpersonname"];
                this.columniimbustype = base.Columns["iimbustype"];
                this.columncimbustypename = base.Columns["cimbustypename"];
                this.columncptCode = base.Columns["cptCode"];
                this.columncptname = base.Columns["cptname"];
                this.columnctmcode = base.Columns["ctmcode"];
                this.columnctmname = base.Columns["ctmname"];
                this.columncincotermcode = base.Columns["cincotermcode"];
                this.columncpaycode = base.Columns["cpaycode"];
                this.columncpayname = base.Columns["cpayname"];
                this.columncpayitem = base.Columns["cpayitem"];
                this.columncsscode = base.Columns["csscode"];
                this.columncssname = base.Columns["cssname"];
                this.columncgatheringplan = base.Columns["cgatheringplan"];
                this.columncgatheringplanname = base.Columns["cgatheringplanname"];
                this.columndcreditstart = base.Columns["dcreditstart"];
                this.columndgatheringdate = base.Columns["dgatheringdate"];
                this.columnicreditdays = base.Columns["icreditdays"];
                this.columncexch_name = base.Columns["cexch_name"];
                this.columncexch_code = base.Columns["cexch_code"];
                this.columnfexchrate = base.Columns["fexchrate"];
                this.columnidec = base.Columns["idec"];
                this.columnbcal = base.Columns["bcal"];
                this.columniswfcontrolled = base.Columns["iswfcontrolled"];
                this.columncsportcode = base.Columns["csportcode"];
                this.columncsportname = base.Columns["csportname"];
                this.columncaportcode = base.Columns["caportcode"];
                this.columncaportname = base.Columns["caportname"];
                this.columncsccode = base.Columns["csccode"];
                this.columncscname = base.Columns["cscname"];
                this.columncarrivalplace = base.Columns["carrivalplace"];
                this.columndlastladedate = base.Columns["dlastladedate"];
                this.columnfgeneraloverflowrange = base.Columns["fgeneraloverflowrange"];
                this.columndplanarrivaldate = base.Columns["dplanarrivaldate"];
                this.columncmemo = base.Columns["cmemo"];
                this.columncinvgeneraldesc = base.Columns["cinvgeneraldesc"];
                this.columnfsummoney = base.Columns["fsummoney"];
                this.columncchinesesummoney = base.Columns["cchinesesummoney"];
                this.columncenglishsummoney = base.Columns["cenglishsummoney"];
                this.columnfnatsummoney = base.Columns["fnatsummoney"];
                this.columncmaker = base.Columns["cmaker"];
                this.columncalter = base.Columns["calter"];
                this.columndalterdate = base.Columns["dalterdate"];
                this.columncverifier = base.Columns["cverifier"];
                this.columndverifydate = base.Columns["dverifydate"];
                this.columniverifystate = base.Columns["iverifystate"];
                this.columniflowstate = base.Columns["iflowstate"];
                this.columnireturncount = base.Columns["ireturncount"];
                this.columncverifystate = base.Columns["cverifystate"];
                this.columncprinter = base.Columns["cprinter"];
                this.columndprintdate = base.Columns["dprintdate"];
                this.columniprinttime = base.Columns["iprinttime"];
                this.columnccloser = base.Columns["ccloser"];
                this.columndclosedate = base.Columns["dclosedate"];
                this.columnclocker = base.Columns["clocker"];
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
                this.columncstate = base.Columns["cstate"];
                this.columnivtid = base.Columns["ivtid"];
                this.columnufts = base.Columns["ufts"];
                this.columndmodifydate = base.Columns["dmodifydate"];
                this.columncmodifier = base.Columns["cmodifier"];
                this.columndverifysystime = base.Columns["dverifysystime"];
                this.columndcreatesystime = base.Columns["dcreatesystime"];
                this.columndmodifysystime = base.Columns["dmodifysystime"];
            }
            
            private void InitClass() {
                this.columnguid = new global::System.Data.DataColumn("guid", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnguid);
                this.columnid = new global::System.Data.DataColumn("id", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnid);
                this.columnccode = new global::System.Data.DataColumn("ccode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnccode);
                this.columnddate = new global::System.Data.DataColumn("ddate", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnddate);
                this.columncvencode = new global::System.Data.DataColumn("cvencode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncvencode);
                this.columncvenname = new global::System.Data.DataColumn("cvenname", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncvenname);
                this.columncvenabbname = new global::System.Data.DataColumn("cvenabbname", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncvenabbname);
                this.columnivenauthid = new global::System.Data.DataColumn("ivenauthid", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnivenauthid);
                this.columncvendefine1 = new global::System.Data.DataColumn("cvendefine1", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncvendefine1);
                this.columncvendefine2 = new global::System.Data.DataColumn("cvendefine2", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncvendefine2);
                this.columncvendefine3 = new global::System.Data.DataColumn("cvendefine3", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncvendefine3);
                this.columncvendefine4 = new global::System.Data.DataColumn("cvendefine4", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncvendefine4);
                this.columncvendefine5 = new global::System.Data.DataColumn("cvendefine5", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncvendefine5);
                this.columncvendefine6 = new global::System.Data.DataColumn("cvendefine6", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncvendefine6);
                this.columncvendefine7 = new global::System.Data.DataColumn("cvendefine7", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncvendefine7);
                this.columncvendefine8 = new global::System.Data.DataColumn("cvendefine8", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncvendefine8);
                this.columncvendefine9 = new global::System.Data.DataColumn("cvendefine9", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncvendefine9);
                this.columncvendefine10 = new global::System.Data.DataColumn("cvendefine10", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncvendefine10);
                this.columncvendefine11 = new global::System.Data.DataColumn("cvendefine11", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncvendefine11);
                this.columncvendefine12 = new global::System.Data.DataColumn("cvendefine12", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncvendefine12);
                this.columncvendefine13 = new global::System.Data.DataColumn("cvendefine13", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncvendefine13);
                this.columncvendefine14 = new global::System.Data.DataColumn("cvendefine14", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncvendefine14);
                this.columncvendefine15 = new global::System.Data.DataColumn("cvendefine15", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncvendefine15);
                this.columncvendefine16 = new global::System.Data.DataColumn("cvendefine16", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncvendefine16);
                this.columncbargainno = new global::System.Data.DataColumn("cbargainno", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncbargainno);
                this.columncdepcode = new global::System.Data.DataColumn("cdepcode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncdepcode);
                this.columncdepname = new global::System.Data.DataColumn("cdepname", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncdepname);
                this.columncpersoncode = new global::System.Data.DataColumn("cpersoncode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncpersoncode);
                this.columncpersonname = new global::System.Data.DataColumn("cpersonname", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncpersonname);
                this.columniimbustype = new global::System.Data.DataColumn("iimbustype", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columniimbustype);
                this.columncimbustypename = new global::System.Data.DataColumn("cimbustypename", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncimbustypename);
                this.columncptCode = new global::System.Data.DataColumn("cptCode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncptCode);
                this.columncptname = new global::System.Data.DataColumn("cptname", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncptname);
                this.columnctmcode = new global::System.Data.DataColumn("ctmcode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnctmcode);
                this.columnctmname = new global::System.Data.DataColumn("ctmname", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnctmname);
                this.columncincotermcode = new global::System.Data.DataColumn("cincotermcode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncincotermcode);
                this.columncpaycode = new global::System.Data.DataColumn("cpaycode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncpaycode);
                this.columncpayname = new global::System.Data.DataColumn("cpayname", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncpayname);
                this.columncpayitem = new global::System.Data.DataColumn("cpayitem", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncpayitem);
                this.columncsscode = new global::System.Data.DataColumn("csscode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncsscode);
                this.columncssname = new global::System.Data.DataColumn("cssname", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncssname);
                this.columncgatheringplan = new global::System.Data.DataColumn("cgatheringplan", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncgatheringplan);
                this.columncgatheringplanname = new global::System.Data.DataColumn("cgatheringplanname", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncgatheringplanname);
                this.columndcreditstart = new global::System.Data.DataColumn("dcreditstart", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndcreditstart);
                this.columndgatheringdate = new global::System.Data.DataColumn("dgatheringdate", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndgatheringdate);
                this.columnicreditdays = new global::System.Data.DataColumn("icreditdays", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnicreditdays);
                this.columncexch_name = new global::System.Data.DataColumn("cexch_name", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncexch_name);
                this.columncexch_code = new global::System.Data.DataColumn("cexch_code", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncexch_code);
                this.columnfexchrate = new global::System.Data.DataColumn("fexchrate", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnfexchrate);
                this.columnidec = new global::System.Data.DataColumn("idec", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidec);
                this.columnbcal = new global::System.Data.DataColumn("bcal", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnbcal);
                this.columniswfcontrolled = new global::System.Data.DataColumn("iswfcontrolled", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columniswfcontrolled);
                this.columncsportcode = new global::System.Data.DataColumn("csportcode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncsportcode);
                this.columncsportname = new global::System.Data.DataColumn("csportname", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncsportname);
                this.columncaportcode = new global::System.Data.DataColumn("caportcode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncaportcode);
                this.columncaportname = new global::System.Data.DataColumn("caportname", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncaportname);
                this.columncsccode = new global::System.Data.DataColumn("csccode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncsccode);
                this.columncscname = new global::System.Data.DataColumn("cscname", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncscname);
                this.columncarrivalplace = new global::System.Data.DataColumn("carrivalplace", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncarrivalplace);
                this.columndlastladedate = new global::System.Data.DataColumn("dlastladedate", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndlastladedate);
                this.columnfgeneraloverflowrange = new global::System.Data.DataColumn("fgeneraloverflowrange", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnfgeneraloverflowrange);
                this.columndplanarrivaldate = new global::System.Data.DataColumn("dplanarrivaldate", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndplanarrivaldate);
                this.columncmemo = new global::System.Data.DataColumn("cmemo", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncmemo);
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
                this.columncmaker = new global::System.Data.DataColumn("cmaker", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncmaker);
                this.columncalter = new global::System.Data.DataColumn("calter", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncalter);
                this.columndalterdate = new global::System.Data.DataColumn("dalterdate", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndalterdate);
                this.columncverifier = new global::System.Data.DataColumn("cverifier", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncverifier);
                this.columndverifydate = new global::System.Data.DataColumn("dverifydate", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndverifydate);
                this.columniverifystate = new global::System.Data.DataColumn("iverifystate", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columniverifystate);
                this.columniflowstate = new global::System.Data.DataColumn("iflowstate", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columniflowstate);
                this.columnireturncount = new global::System.Data.DataColumn("ireturncount", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnireturncount);
                this.columncverifystate = new global::System.Data.DataColumn("cverifystate", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncverifystate);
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
                this.columnclocker = new global::System.Data.DataColumn("clocker", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnclocker);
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
                this.columncdefine16 = new global::System.Data.DataColumn("cdefine16", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncdefine16);
                this.columncstate = new global::System.Data.DataColumn("cstate", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncstate);
                this.columnivtid = new global::System.Data.DataColumn("ivtid", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnivtid);
                this.columnufts = new global::System.Data.DataColumn("ufts", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnufts);
                this.columndmodifydate = new global::System.Data.DataColumn("dmodifydate", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndmodifydate);
                this.columncmodifier = new global::System.Data.DataColumn("cmodifier", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncmodifier);
                this.columndverifysystime = new global::System.Data.DataColumn("dverifysystime", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndverifysystime);
                this.columndcreatesystime = new global::System.Data.DataColumn("dcreatesystime", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndcreatesystime);
                this.columndmodifysystime = new global::System.Data.DataColumn("dmodifysystime", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndmodifysystime);
            }
            
            /// <summary>
            ///创建与此表关联的 DataRow 的新实例。
            ///</summary>
            public OrderHeaderRow NewOrderHeaderRow() {
                return ((OrderHeaderRow)(this.NewRow()));
            }
            
            /// <summary>
            ///由 DataRowBuilder 创建新的 OrderHeaderRow。
            ///</summary>
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new OrderHeaderRow(builder);
            }
            
            /// <summary>
            ///获取 DataTable 的行类型。
            ///</summary>
            protected override global::System.Type GetRowType() {
                return typeof(OrderHeaderRow);
            }
            
            /// <summary>
            ///引发 RowChanged 事件。
            ///</summary>
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.OrderHeaderRowChanged != null)) {
                    this.OrderHeaderRowChanged(this, new OrderHeaderRowChangeEvent(((OrderHeaderRow)(e.Row)), e.Action));
                }
            }
            
            /// <summary>
            ///引发 RowChanging 事件。
            ///</summary>
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.OrderHeaderRowChanging != null)) {
                    this.OrderHeaderRowChanging(this, new OrderHeaderRowChangeEvent(((OrderHeaderRow)(e.Row)), e.Action));
                }
            }
            
            /// <summary>
            ///引发 RowDeleted 事件。
            ///</summary>
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.OrderHeaderRowDeleted != null)) {
                    this.OrderHeaderRowDeleted(this, new OrderHeaderRowChangeEvent(((OrderHeaderRow)(e.Row)), e.Action));
                }
            }
            
            /// <summary>
            ///引发 RowDeleting 事件。
            ///</summary>
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.OrderHeaderRowDeleting != null)) {
                    this.OrderHeaderRowDeleting(this, new OrderHeaderRowChangeEvent(((OrderHeaderRow)(e.Row)), e.Action));
                }
            }
            
            /// <summary>
            ///从此 DataTable 中删除指定的 OrderHeaderRow。
            ///</summary>
            public void RemoveOrderHeaderRow(OrderHeaderRow row) {
                this.Rows.Remove(row);
            }
        }
        
        /// <summary>
        ///表示来自“OrderHeader”表的单个行。
        ///</summary>
        [global::System.Diagnostics.DebuggerStepThroughAttribute()]
        public partial class OrderHeaderRow : IMDataRow {
            
            private OrderHeaderDataTable tableOrderHeader;
            
            internal OrderHeaderRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableOrderHeader = ((OrderHeaderDataTable)(this.Table));
            }
            
            public string guid {
                get {
                    try {
                        return ((string)(this[this.tableOrderHeader.guidColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOrderHeader.guidColumn] = value;
                }
            }
            
            public int id {
                get {
                    try {
                        return ((int)(this[this.tableOrderHeader.idColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOrderHeader.idColumn] = value;
                }
            }
            
            public string ccode {
                get {
                    try {
                        return ((string)(this[this.tableOrderHeader.ccodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOrderHeader.ccodeColumn] = value;
                }
            }
            
            public System.DateTime ddate {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableOrderHeader.ddateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOrderHeader.ddateColumn] = value;
                }
            }
            
            public string cvencode {
                get {
                    try {
                        return ((string)(this[this.tableOrderHeader.cvencodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOrderHeader.cvencodeColumn] = value;
                }
            }
            
            public string cvenname {
                get {
                    try {
                        return ((string)(this[this.tableOrderHeader.cvennameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOrderHeader.cvennameColumn] = value;
                }
            }
            
            public string cvenabbname {
                get {
                    try {
                        return ((string)(this[this.tableOrderHeader.cvenabbnameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOrderHeader.cvenabbnameColumn] = value;
                }
            }
            
            public int ivenauthid {
                get {
                    try {
                        return ((int)(this[this.tableOrderHeader.ivenauthidColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOrderHeader.ivenauthidColumn] = value;
                }
            }
            
            public string cvendefine1 {
                get {
                    try {
                        return ((string)(this[this.tableOrderHeader.cvendefine1Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOrderHeader.cvendefine1Column] = value;
                }
            }
            
            public string cvendefine2 {
                get {
                    try {
                        return ((string)(this[this.tableOrderHeader.cvendefine2Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOrderHeader.cvendefine2Column] = value;
                }
            }
            
            public string cvendefine3 {
                get {
                    try {
                        return ((string)(this[this.tableOrderHeader.cvendefine3Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOrderHeader.cvendefine3Column] = value;
                }
            }
            
            public string cvendefine4 {
                get {
                    try {
                        return ((string)(this[this.tableOrderHeader.cvendefine4Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOrderHeader.cvendefine4Column] = value;
                }
            }
            
            public string cvendefine5 {
                get {
                    try {
                        return ((string)(this[this.tableOrderHeader.cvendefine5Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOrderHeader.cvendefine5Column] = value;
                }
            }
            
            public string cvendefine6 {
                get {
                    try {
                        return ((string)(this[this.tableOrderHeader.cvendefine6Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOrderHeader.cvendefine6Column] = value;
                }
            }
            
            public string cvendefine7 {
                get {
                    try {
                        return ((string)(this[this.tableOrderHeader.cvendefine7Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOrderHeader.cvendefine7Column] = value;
                }
            }
            
            public string cvendefine8 {
                get {
                    try {
                        return ((string)(this[this.tableOrderHeader.cvendefine8Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOrderHeader.cvendefine8Column] = value;
                }
            }
        }
    }
}

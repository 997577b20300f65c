namespace SelsaRo.U8.IM.Framework.DataModle {
    public partial class Arrival : IMDataSet {
        [global::System.Diagnostics.DebuggerStepThrough()]
        public partial class ArrivalDetailDataTable : IMDataTable, global::System.Collections.IEnumerable {
            internal void InitVars() {
                this.columnid = base.Columns["id"]; ;
                this.columnguids = base.Columns["guids"]; ;
                this.columnautoid = base.Columns["autoid"]; ;
                this.columncwhcode = base.Columns["cwhcode"]; ;
                this.columncwhname = base.Columns["cwhname"]; ;
                this.columncinvcode = base.Columns["cinvcode"]; ;
                this.columncinvname = base.Columns["cinvname"]; ;
                this.columncenglishname = base.Columns["cenglishname"]; ;
                this.columniid = base.Columns["iid"]; ;
                this.columncinvaddcode = base.Columns["cinvaddcode"]; ;
                this.columncinvstd = base.Columns["cinvstd"]; ;
                this.columnccomunitcode = base.Columns["ccomunitcode"]; ;
                this.columnccomunitname = base.Columns["ccomunitname"]; ;
                this.columnigrouptype = base.Columns["igrouptype"]; ;
                this.columncpucomunitcode = base.Columns["cpucomunitcode"]; ;
                this.columncpucomunitname = base.Columns["cpucomunitname"]; ;
                this.columnfchangrate = base.Columns["fchangrate"]; ;
                this.columnfquantity = base.Columns["fquantity"]; ;
                this.columnfnum = base.Columns["fnum"]; ;
                this.columnfprice = base.Columns["fprice"]; ;
                this.columnfmoney = base.Columns["fmoney"]; ;
                this.columnfnatprice = base.Columns["fnatprice"]; ;
                this.columnfnatmoney = base.Columns["fnatmoney"]; ;
                this.columndpdate = base.Columns["dpdate"]; ;
                this.columnimassdate = base.Columns["imassdate"]; ;
                this.columncmassunit = base.Columns["cmassunit"]; ;
                this.columndvdate = base.Columns["dvdate"]; ;
                this.columncbatch = base.Columns["cbatch"]; ;
                this.columnbgsp = base.Columns["bgsp"]; ;
                this.columnbinspect = base.Columns["binspect"]; ;
                this.columnfvalidquantity = base.Columns["fvalidquantity"]; ;
                this.columnfvalidnum = base.Columns["fvalidnum"]; ;
                this.columnfinvalidquantity = base.Columns["finvalidquantity"]; ;
                this.columnfinvalidnum = base.Columns["finvalidnum"]; ;
                this.columnfrefusequantity = base.Columns["frefusequantity"]; ;
                this.columnfrefusenum = base.Columns["frefusenum"]; ;
                this.columnfrealquantity = base.Columns["frealquantity"]; ;
                this.columnfrealnum = base.Columns["frealnum"]; ;
                this.columnfsumrefusequantity = base.Columns["fsumrefusequantity"]; ;
                this.columnfsumrefusenum = base.Columns["fsumrefusenum"]; ;
                this.columnfinspectquantity = base.Columns["finspectquantity"]; ;
                this.columnfinspectnum = base.Columns["finspectnum"]; ;
                this.columnfvalidinquan = base.Columns["fvalidinquan"]; ;
                this.columnfvalidinnum = base.Columns["fvalidinnum"]; ;
                this.columnfinvalidinquan = base.Columns["finvalidinquan"]; ;
                this.columnfinvalidinnum = base.Columns["finvalidinnum"]; ;
                this.columnfunarrqty = base.Columns["funarrqty"]; ;
                this.columnfunarrnum = base.Columns["funarrnum"]; ;
                this.columnbexigency = base.Columns["bexigency"]; ;
                this.columncdefine22 = base.Columns["cdefine22"]; ;
                this.columncdefine23 = base.Columns["cdefine23"]; ;
                this.columncdefine24 = base.Columns["cdefine24"]; ;
                this.columncdefine25 = base.Columns["cdefine25"]; ;
                this.columncdefine26 = base.Columns["cdefine26"]; ;
                this.columncdefine27 = base.Columns["cdefine27"]; ;
                this.columncdefine28 = base.Columns["cdefine28"]; ;
                this.columncdefine29 = base.Columns["cdefine29"]; ;
                this.columncdefine30 = base.Columns["cdefine30"]; ;
                this.columncdefine31 = base.Columns["cdefine31"]; ;
                this.columncdefine32 = base.Columns["cdefine32"]; ;
                this.columncdefine33 = base.Columns["cdefine33"]; ;
                this.columncdefine34 = base.Columns["cdefine34"]; ;
                this.columncdefine35 = base.Columns["cdefine35"]; ;
                this.columncdefine36 = base.Columns["cdefine36"]; ;
                this.columncdefine37 = base.Columns["cdefine37"]; ;
                this.columncitem_name = base.Columns["citem_name"]; ;
                this.columncitem_class = base.Columns["citem_class"]; ;
                this.columncitemname = base.Columns["citemname"]; ;
                this.columncitemcode = base.Columns["citemcode"]; ;
                this.columncordercode = base.Columns["cordercode"]; ;
                this.columniorderid = base.Columns["iorderid"]; ;
                this.columniorderautoid = base.Columns["iorderautoid"]; ;
                this.columniorderrowno = base.Columns["iorderrowno"]; ;
                this.columnsotype = base.Columns["sotype"]; ;
                this.columncsocode = base.Columns["csocode"]; ;
                this.columnisorowno = base.Columns["isorowno"]; ;
                this.columnsodid = base.Columns["sodid"]; ;
                this.columncinvdefine1 = base.Columns["cinvdefine1"]; ;
                this.columncinvdefine2 = base.Columns["cinvdefine2"]; ;
                this.columncinvdefine3 = base.Columns["cinvdefine3"]; ;
                this.columncinvdefine4 = base.Columns["cinvdefine4"]; ;
                this.columncinvdefine5 = base.Columns["cinvdefine5"]; ;
                this.columncinvdefine6 = base.Columns["cinvdefine6"]; ;
                this.columncinvdefine7 = base.Columns["cinvdefine7"]; ;
                this.columncinvdefine8 = base.Columns["cinvdefine8"]; ;
                this.columncinvdefine9 = base.Columns["cinvdefine9"]; ;
                this.columncinvdefine10 = base.Columns["cinvdefine10"]; ;
                this.columncinvdefine11 = base.Columns["cinvdefine11"]; ;
                this.columncinvdefine12 = base.Columns["cinvdefine12"]; ;
                this.columncinvdefine13 = base.Columns["cinvdefine13"]; ;
                this.columncinvdefine14 = base.Columns["cinvdefine14"]; ;
                this.columncinvdefine15 = base.Columns["cinvdefine15"]; ;
                this.columncinvdefine16 = base.Columns["cinvdefine16"]; ;
                this.columncfree1 = base.Columns["cfree1"]; ;
                this.columncfree2 = base.Columns["cfree2"]; ;
                this.columncfree3 = base.Columns["cfree3"]; ;
                this.columncfree4 = base.Columns["cfree4"]; ;
                this.columncfree5 = base.Columns["cfree5"]; ;
                this.columncfree6 = base.Columns["cfree6"]; ;
                this.columncfree7 = base.Columns["cfree7"]; ;
                this.columncfree8 = base.Columns["cfree8"]; ;
                this.columncfree9 = base.Columns["cfree9"]; ;
                this.columncfree10 = base.Columns["cfree10"]; ;
                this.columnobjectid_source = base.Columns["objectid_source"]; ;
                this.columnautoid_source = base.Columns["autoid_source"]; ;
                this.columnufts_source = base.Columns["ufts_source"]; ;
                this.columnirowno_source = base.Columns["irowno_source"]; ;
                this.columnclinecloser = base.Columns["clinecloser"]; ;
                this.columndlineclosedate = base.Columns["dlineclosedate"]; ;
                this.columnicorid = base.Columns["icorid"]; ;
                this.columnfdegradequantity = base.Columns["fdegradequantity"]; ;
                this.columnfdegradenum = base.Columns["fdegradenum"]; ;
                this.columnfdegradeinquantity = base.Columns["fdegradeinquantity"]; ;
                this.columnfdegradeinnum = base.Columns["fdegradeinnum"]; ;
            }

            private void InitClass() {
                this.columnid = new global::System.Data.DataColumn("id", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnid);
                this.columnguids = new global::System.Data.DataColumn("guids", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnguids);
                this.columnautoid = new global::System.Data.DataColumn("autoid", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnautoid);
                this.columncwhcode = new global::System.Data.DataColumn("cwhcode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncwhcode);
                this.columncwhname = new global::System.Data.DataColumn("cwhname", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncwhname);
                this.columncinvcode = new global::System.Data.DataColumn("cinvcode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncinvcode);
                this.columncinvname = new global::System.Data.DataColumn("cinvname", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncinvname);
                this.columncenglishname = new global::System.Data.DataColumn("cenglishname", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncenglishname);
                this.columniid = new global::System.Data.DataColumn("iid", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columniid);
                this.columncinvaddcode = new global::System.Data.DataColumn("cinvaddcode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncinvaddcode);
                this.columncinvstd = new global::System.Data.DataColumn("cinvstd", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncinvstd);
                this.columnccomunitcode = new global::System.Data.DataColumn("ccomunitcode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnccomunitcode);
                this.columnccomunitname = new global::System.Data.DataColumn("ccomunitname", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnccomunitname);
                this.columnigrouptype = new global::System.Data.DataColumn("igrouptype", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnigrouptype);
                this.columncpucomunitcode = new global::System.Data.DataColumn("cpucomunitcode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncpucomunitcode);
                this.columncpucomunitname = new global::System.Data.DataColumn("cpucomunitname", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncpucomunitname);
                this.columnfchangrate = new global::System.Data.DataColumn("fchangrate", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnfchangrate);
                this.columnfquantity = new global::System.Data.DataColumn("fquantity", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnfquantity);
                this.columnfnum = new global::System.Data.DataColumn("fnum", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnfnum);
                this.columnfprice = new global::System.Data.DataColumn("fprice", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnfprice);
                this.columnfmoney = new global::System.Data.DataColumn("fmoney", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnfmoney);
                this.columnfnatprice = new global::System.Data.DataColumn("fnatprice", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnfnatprice);
                this.columnfnatmoney = new global::System.Data.DataColumn("fnatmoney", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnfnatmoney);
                this.columndpdate = new global::System.Data.DataColumn("dpdate", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndpdate);
                this.columnimassdate = new global::System.Data.DataColumn("imassdate", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnimassdate);
                this.columncmassunit = new global::System.Data.DataColumn("cmassunit", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncmassunit);
                this.columndvdate = new global::System.Data.DataColumn("dvdate", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndvdate);
                this.columncbatch = new global::System.Data.DataColumn("cbatch", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncbatch);
                this.columnbgsp = new global::System.Data.DataColumn("bgsp", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnbgsp);
                this.columnbinspect = new global::System.Data.DataColumn("binspect", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnbinspect);
                this.columnfvalidquantity = new global::System.Data.DataColumn("fvalidquantity", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnfvalidquantity);
                this.columnfvalidnum = new global::System.Data.DataColumn("fvalidnum", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnfvalidnum);
                this.columnfinvalidquantity = new global::System.Data.DataColumn("finvalidquantity", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnfinvalidquantity);
                this.columnfinvalidnum = new global::System.Data.DataColumn("finvalidnum", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnfinvalidnum);
                this.columnfrefusequantity = new global::System.Data.DataColumn("frefusequantity", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnfrefusequantity);
                this.columnfrefusenum = new global::System.Data.DataColumn("frefusenum", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnfrefusenum);
                this.columnfrealquantity = new global::System.Data.DataColumn("frealquantity", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnfrealquantity);
                this.columnfrealnum = new global::System.Data.DataColumn("frealnum", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnfrealnum);
                this.columnfsumrefusequantity = new global::System.Data.DataColumn("fsumrefusequantity", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnfsumrefusequantity);
                this.columnfsumrefusenum = new global::System.Data.DataColumn("fsumrefusenum", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnfsumrefusenum);
                this.columnfinspectquantity = new global::System.Data.DataColumn("finspectquantity", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnfinspectquantity);
                this.columnfinspectnum = new global::System.Data.DataColumn("finspectnum", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnfinspectnum);
                this.columnfvalidinquan = new global::System.Data.DataColumn("fvalidinquan", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnfvalidinquan);
                this.columnfvalidinnum = new global::System.Data.DataColumn("fvalidinnum", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnfvalidinnum);
                this.columnfinvalidinquan = new global::System.Data.DataColumn("finvalidinquan", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnfinvalidinquan);
                this.columnfinvalidinnum = new global::System.Data.DataColumn("finvalidinnum", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnfinvalidinnum);
                this.columnfunarrqty = new global::System.Data.DataColumn("funarrqty", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnfunarrqty);
                this.columnfunarrnum = new global::System.Data.DataColumn("funarrnum", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnfunarrnum);
                this.columnbexigency = new global::System.Data.DataColumn("bexigency", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnbexigency);
                this.columncdefine22 = new global::System.Data.DataColumn("cdefine22", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncdefine22);
                this.columncdefine23 = new global::System.Data.DataColumn("cdefine23", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncdefine23);
                this.columncdefine24 = new global::System.Data.DataColumn("cdefine24", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncdefine24);
                this.columncdefine25 = new global::System.Data.DataColumn("cdefine25", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncdefine25);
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
                this.columncitem_name = new global::System.Data.DataColumn("citem_name", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncitem_name);
                this.columncitem_class = new global::System.Data.DataColumn("citem_class", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncitem_class);
                this.columncitemname = new global::System.Data.DataColumn("citemname", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncitemname);
                this.columncitemcode = new global::System.Data.DataColumn("citemcode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncitemcode);
                this.columncordercode = new global::System.Data.DataColumn("cordercode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncordercode);
                this.columniorderid = new global::System.Data.DataColumn("iorderid", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columniorderid);
                this.columniorderautoid = new global::System.Data.DataColumn("iorderautoid", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columniorderautoid);
                this.columniorderrowno = new global::System.Data.DataColumn("iorderrowno", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columniorderrowno);
                this.columnsotype = new global::System.Data.DataColumn("sotype", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnsotype);
                this.columncsocode = new global::System.Data.DataColumn("csocode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncsocode);
                this.columnisorowno = new global::System.Data.DataColumn("isorowno", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnisorowno);
                this.columnsodid = new global::System.Data.DataColumn("sodid", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnsodid);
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
                this.columncinvdefine11 = new global::System.Data.DataColumn("cinvdefine11", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncinvdefine11);
                this.columncinvdefine12 = new global::System.Data.DataColumn("cinvdefine12", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncinvdefine12);
                this.columncinvdefine13 = new global::System.Data.DataColumn("cinvdefine13", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncinvdefine13);
                this.columncinvdefine14 = new global::System.Data.DataColumn("cinvdefine14", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncinvdefine14);
                this.columncinvdefine15 = new global::System.Data.DataColumn("cinvdefine15", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncinvdefine15);
                this.columncinvdefine16 = new global::System.Data.DataColumn("cinvdefine16", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncinvdefine16);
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
                this.columnobjectid_source = new global::System.Data.DataColumn("objectid_source", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnobjectid_source);
                this.columnautoid_source = new global::System.Data.DataColumn("autoid_source", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnautoid_source);
                this.columnufts_source = new global::System.Data.DataColumn("ufts_source", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnufts_source);
                this.columnirowno_source = new global::System.Data.DataColumn("irowno_source", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnirowno_source);
                this.columnclinecloser = new global::System.Data.DataColumn("clinecloser", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnclinecloser);
                this.columndlineclosedate = new global::System.Data.DataColumn("dlineclosedate", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndlineclosedate);
                this.columnicorid = new global::System.Data.DataColumn("icorid", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnicorid);
                this.columnfdegradequantity = new global::System.Data.DataColumn("fdegradequantity", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnfdegradequantity);
                this.columnfdegradenum = new global::System.Data.DataColumn("fdegradenum", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnfdegradenum);
                this.columnfdegradeinquantity = new global::System.Data.DataColumn("fdegradeinquantity", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnfdegradeinquantity);
                this.columnfdegradeinnum = new global::System.Data.DataColumn("fdegradeinnum", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnfdegradeinnum);
            }

            public ArrivalDetailRow NewArrivalDetailRow() {
                return ((ArrivalDetailRow)(this.NewRow()));
            }

            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new ArrivalDetailRow(builder);
            }

            protected override global::System.Type GetRowType() {
                return typeof(ArrivalDetailRow);
            }

            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.ArrivalDetailRowChanged != null)) {
                    this.ArrivalDetailRowChanged(this, new ArrivalDetailRowChangeEvent(((ArrivalDetailRow)(e.Row)), e.Action));
                }
            }

            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.ArrivalDetailRowChanging != null)) {
                    this.ArrivalDetailRowChanging(this, new ArrivalDetailRowChangeEvent(((ArrivalDetailRow)(e.Row)), e.Action));
                }
            }

            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.ArrivalDetailRowDeleted != null)) {
                    this.ArrivalDetailRowDeleted(this, new ArrivalDetailRowChangeEvent(((ArrivalDetailRow)(e.Row)), e.Action));
                }
            }

            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.ArrivalDetailRowDeleting != null)) {
                    this.ArrivalDetailRowDeleting(this, new ArrivalDetailRowChangeEvent(((ArrivalDetailRow)(e.Row)), e.Action));
                }
            }

            public void RemoveArrivalDetailRow(ArrivalDetailRow row) {
                this.Rows.Remove(row);
            }
        }

        public partial class ArrivalDetailRow : IMDataRow {

            internal ArrivalDetailRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableArrivalDetail = ((ArrivalDetailDataTable)(this.Table));
            }

            public int id {
                get {
                    try {
                        return ((int)(this[this.tableArrivalDetail.idColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableArrivalDetail.idColumn] = value;
                }
            }

            public string guids {
                get {
                    try {
                        return ((string)(this[this.tableArrivalDetail.guidsColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableArrivalDetail.guidsColumn] = value;
                }
            }

            public int autoid {
                get {
                    try {
                        return ((int)(this[this.tableArrivalDetail.autoidColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableArrivalDetail.autoidColumn] = value;
                }
            }

            public string cwhcode {
                get {
                    try {
                        return ((string)(this[this.tableArrivalDetail.cwhcodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableArrivalDetail.cwhcodeColumn] = value;
                }
            }

            public string cwhname {
                get {
                    try {
                        return ((string)(this[this.tableArrivalDetail.cwhnameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableArrivalDetail.cwhnameColumn] = value;
                }
            }

            public string cinvcode {
                get {
                    try {
                        return ((string)(this[this.tableArrivalDetail.cinvcodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableArrivalDetail.cinvcodeColumn] = value;
                }
            }

            public string cinvname {
                get {
                    try {
                        return ((string)(this[this.tableArrivalDetail.cinvnameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableArrivalDetail.cinvnameColumn] = value;
                }
            }

            public string cenglishname {
                get {
                    try {
                        return ((string)(this[this.tableArrivalDetail.cenglishnameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableArrivalDetail.cenglishnameColumn] = value;
                }
            }

            public int iid {
                get {
                    try {
                        return ((int)(this[this.tableArrivalDetail.iidColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableArrivalDetail.iidColumn] = value;
                }
            }

            public string cinvaddcode {
                get {
                    try {
                        return ((string)(this[this.tableArrivalDetail.cinvaddcodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableArrivalDetail.cinvaddcodeColumn] = value;
                }
            }

            public string cinvstd {
                get {
                    try {
                        return ((string)(this[this.tableArrivalDetail.cinvstdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableArrivalDetail.cinvstdColumn] = value;
                }
            }
        }
    }
}

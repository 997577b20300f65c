namespace SelsaRo.U8.IM.Framework.DataModle {
    public partial class Order : IMDataSet {
        
        public partial class OrderDetailsDataTable : IMDataTable, global::System.Collections.IEnumerable {

            internal void InitVars() {
                this.columnirowno = base.Columns["irowno"];
                this.columnguids = base.Columns["guids"];
                this.columnautoid = base.Columns["autoid"];
                this.columnid = base.Columns["id"];
                this.columncinvcode = base.Columns["cinvcode"];
                this.columncinvname = base.Columns["cinvname"];
                this.columncEnglishName = base.Columns["cEnglishName"];
                this.columniid = base.Columns["iid"];
                this.columncinvstd = base.Columns["cinvstd"];
                this.columncinvaddcode = base.Columns["cinvaddcode"];
                this.columnccomunitcode = base.Columns["ccomunitcode"];
                this.columnccomunitname = base.Columns["ccomunitname"];
                this.columncpucomunitcode = base.Columns["cpucomunitcode"];
                this.columncpucomunitname = base.Columns["cpucomunitname"];
                this.columncinvdefine1 = base.Columns["cinvdefine1"];
                this.columncinvdefine2 = base.Columns["cinvdefine2"];
                this.columncinvdefine3 = base.Columns["cinvdefine3"];
                this.columncinvdefine4 = base.Columns["cinvdefine4"];
                this.columncinvdefine5 = base.Columns["cinvdefine5"];
                this.columncinvdefine6 = base.Columns["cinvdefine6"];
                this.columncinvdefine7 = base.Columns["cinvdefine7"];
                this.columncinvdefine8 = base.Columns["cinvdefine8"];
                this.columncinvdefine9 = base.Columns["cinvdefine9"];
                this.columncinvdefine10 = base.Columns["cinvdefine10"];
                this.columncinvdefine11 = base.Columns["cinvdefine11"];
                this.columncinvdefine12 = base.Columns["cinvdefine12"];
                this.columncinvdefine13 = base.Columns["cinvdefine13"];
                this.columncinvdefine14 = base.Columns["cinvdefine14"];
                this.columncinvdefine15 = base.Columns["cinvdefine15"];
                this.columncinvdefine16 = base.Columns["cinvdefine16"];
                this.columnigrouptype = base.Columns["igrouptype"];
                this.columncgroupcode = base.Columns["cgroupcode"];
                this.columnfchangrate = base.Columns["fchangrate"];
                this.columnfquantity = base.Columns["fquantity"];
                this.columnfinvoiceqty = base.Columns["finvoiceqty"];
                this.columnfinvoicenum = base.Columns["finvoicenum"];
                this.columnfuninvoiceqty = base.Columns["funinvoiceqty"];
                this.columnfuninvoicenum = base.Columns["funinvoicenum"];
                this.columnfarrqty = base.Columns["farrqty"];
                this.columnfarrnum = base.Columns["farrnum"];
                this.columnfunarrqty = base.Columns["funarrqty"];
                this.columnfunarrnum = base.Columns["funarrnum"];
                this.columnfinqty = base.Columns["finqty"];
                this.columnfinnum = base.Columns["finnum"];
                this.columnfuninqty = base.Columns["funinqty"];
                this.columnfuninnum = base.Columns["funinnum"];
                this.columnfcreditmoney = base.Columns["fcreditmoney"];
                this.columnfnatcreditmoney = base.Columns["fnatcreditmoney"];
                this.columnfoverflowrange = base.Columns["foverflowrange"];
                this.columnfnum = base.Columns["fnum"];
                this.columnfprice = base.Columns["fprice"];
                this.columnfmoney = base.Columns["fmoney"];
                this.columnfnatprice = base.Columns["fnatprice"];
                this.columnfnatmoney = base.Columns["fnatmoney"];
                this.columndarrivedate = base.Columns["darrivedate"];
                this.columnbgsp = base.Columns["bgsp"];
                this.columnfinvmoney = base.Columns["finvmoney"];
                this.columnfnatinvmoney = base.Columns["fnatinvmoney"];
                this.columnfpaymoney = base.Columns["fpaymoney"];
                this.columnfnatpaymoney = base.Columns["fnatpaymoney"];
                this.columnfrefundmoney = base.Columns["frefundmoney"];
                this.columnfnatrefundmoney = base.Columns["fnatrefundmoney"];
                this.columniflag = base.Columns["iflag"];
                this.columncpackinfo = base.Columns["cpackinfo"];
                this.columncfree1 = base.Columns["cfree1"];
                this.columncfree2 = base.Columns["cfree2"];
                this.columncfree3 = base.Columns["cfree3"];
                this.columncfree4 = base.Columns["cfree4"];
                this.columncfree5 = base.Columns["cfree5"];
                this.columncfree6 = base.Columns["cfree6"];
                this.columncfree7 = base.Columns["cfree7"];
                this.columncfree8 = base.Columns["cfree8"];
                this.columncfree9 = base.Columns["cfree9"];
                this.columncfree10 = base.Columns["cfree10"];
                this.columncdefine22 = base.Columns["cdefine22"];
                this.columncdefine23 = base.Columns["cdefine23"];
                this.columncdefine24 = base.Columns["cdefine24"];
                this.columncdefine25 = base.Columns["cdefine25"];
                this.columncdefine26 = base.Columns["cdefine26"];
                this.columncdefine27 = base.Columns["cdefine27"];
                this.columncdefine28 = base.Columns["cdefine28"];
                this.columncdefine29 = base.Columns["cdefine29"];
                this.columncdefine30 = base.Columns["cdefine30"];
                this.columncdefine31 = base.Columns["cdefine31"];
                this.columncdefine32 = base.Columns["cdefine32"];
                this.columncdefine33 = base.Columns["cdefine33"];
                this.columncdefine34 = base.Columns["cdefine34"];
                this.columncdefine35 = base.Columns["cdefine35"];
                this.columncdefine36 = base.Columns["cdefine36"];
                this.columncdefine37 = base.Columns["cdefine37"];
                this.columncitem_class = base.Columns["citem_class"];
                this.columncitem_name = base.Columns["citem_name"];
                this.columncitemcode = base.Columns["citemcode"];
                this.columncItemName = base.Columns["cItemName"];
                this.columnobjectid_source = base.Columns["objectid_source"];
                this.columnobjectname_source = base.Columns["objectname_source"];
                this.columnautoid_source = base.Columns["autoid_source"];
                this.columnirowno_source = base.Columns["irowno_source"];
                this.columnccode_source = base.Columns["ccode_source"];
                this.columnufts_source = base.Columns["ufts_source"];
                this.columnsotypeid = base.Columns["sotypeid"];
                this.columnsotype = base.Columns["sotype"];
                this.columncsocode = base.Columns["csocode"];
                this.columnisorowno = base.Columns["isorowno"];
                this.columnsodid = base.Columns["sodid"];
                this.columnclinecloser = base.Columns["clinecloser"];
                this.columndlineclosedate = base.Columns["dlineclosedate"];
                this.columnfuninvmoney = base.Columns["funinvmoney"];
                this.columnfnatuninvmoney = base.Columns["fnatuninvmoney"];
                this.columnfcreditmoney_remain = base.Columns["fcreditmoney_remain"];
                this.columnfnatcreditmoney_remain = base.Columns["fnatcreditmoney_remain"];
                this.columnfinvoiceqty_remain = base.Columns["finvoiceqty_remain"];
                this.columnfinvoicenum_remain = base.Columns["finvoicenum_remain"];
                this.columnfinvmoney_remain = base.Columns["finvmoney_remain"];
                this.columnfnatinvmoney_remain = base.Columns["fnatinvmoney_remain"];
            }

            private void InitClass() {
                columnirowno = new global::System.Data.DataColumn("irowno", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(columnirowno);
                columnguids = new global::System.Data.DataColumn("guids", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(columnguids);
                columnautoid = new global::System.Data.DataColumn("autoid", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(columnautoid);
                columnid = new global::System.Data.DataColumn("id", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(columnid);
                columncinvcode = new global::System.Data.DataColumn("cinvcode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(columncinvcode);
                columncinvname = new global::System.Data.DataColumn("cinvname", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(columncinvname);
                columncEnglishName = new global::System.Data.DataColumn("cEnglishName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(columncEnglishName);
                columniid = new global::System.Data.DataColumn("iid", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(columniid);
                columncinvstd = new global::System.Data.DataColumn("cinvstd", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(columncinvstd);
                columncinvaddcode = new global::System.Data.DataColumn("cinvaddcode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(columncinvaddcode);
                columnccomunitcode = new global::System.Data.DataColumn("ccomunitcode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(columnccomunitcode);
                columnccomunitname = new global::System.Data.DataColumn("ccomunitname", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(columnccomunitname);
                columncpucomunitcode = new global::System.Data.DataColumn("cpucomunitcode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(columncpucomunitcode);
                columncpucomunitname = new global::System.Data.DataColumn("cpucomunitname", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(columncpucomunitname);
                columncinvdefine1 = new global::System.Data.DataColumn("cinvdefine1", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(columncinvdefine1);
                columncinvdefine2 = new global::System.Data.DataColumn("cinvdefine2", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(columncinvdefine2);
                columncinvdefine3 = new global::System.Data.DataColumn("cinvdefine3", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(columncinvdefine3);
                columncinvdefine4 = new global::System.Data.DataColumn("cinvdefine4", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(columncinvdefine4);
                columncinvdefine5 = new global::System.Data.DataColumn("cinvdefine5", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(columncinvdefine5);
                columncinvdefine6 = new global::System.Data.DataColumn("cinvdefine6", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(columncinvdefine6);
                columncinvdefine7 = new global::System.Data.DataColumn("cinvdefine7", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(columncinvdefine7);
                columncinvdefine8 = new global::System.Data.DataColumn("cinvdefine8", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(columncinvdefine8);
                columncinvdefine9 = new global::System.Data.DataColumn("cinvdefine9", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(columncinvdefine9);
                columncinvdefine10 = new global::System.Data.DataColumn("cinvdefine10", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(columncinvdefine10);
                columncinvdefine11 = new global::System.Data.DataColumn("cinvdefine11", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(columncinvdefine11);
                columncinvdefine12 = new global::System.Data.DataColumn("cinvdefine12", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(columncinvdefine12);
                columncinvdefine13 = new global::System.Data.DataColumn("cinvdefine13", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(columncinvdefine13);
                columncinvdefine14 = new global::System.Data.DataColumn("cinvdefine14", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(columncinvdefine14);
                columncinvdefine15 = new global::System.Data.DataColumn("cinvdefine15", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(columncinvdefine15);
                columncinvdefine16 = new global::System.Data.DataColumn("cinvdefine16", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(columncinvdefine16);
                columnigrouptype = new global::System.Data.DataColumn("igrouptype", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(columnigrouptype);
                columncgroupcode = new global::System.Data.DataColumn("cgroupcode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(columncgroupcode);
                columnfchangrate = new global::System.Data.DataColumn("fchangrate", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(columnfchangrate);
                columnfquantity = new global::System.Data.DataColumn("fquantity", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(columnfquantity);
                columnfinvoiceqty = new global::System.Data.DataColumn("finvoiceqty", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(columnfinvoiceqty);
                columnfinvoicenum = new global::System.Data.DataColumn("finvoicenum", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(columnfinvoicenum);
                columnfuninvoiceqty = new global::System.Data.DataColumn("funinvoiceqty", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(columnfuninvoiceqty);
                columnfuninvoicenum = new global::System.Data.DataColumn("funinvoicenum", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(columnfuninvoicenum);
                columnfarrqty = new global::System.Data.DataColumn("farrqty", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(columnfarrqty);
                columnfarrnum = new global::System.Data.DataColumn("farrnum", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(columnfarrnum);
                columnfunarrqty = new global::System.Data.DataColumn("funarrqty", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(columnfunarrqty);
                columnfunarrnum = new global::System.Data.DataColumn("funarrnum", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(columnfunarrnum);
                columnfinqty = new global::System.Data.DataColumn("finqty", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(columnfinqty);
                columnfinnum = new global::System.Data.DataColumn("finnum", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(columnfinnum);
                columnfuninqty = new global::System.Data.DataColumn("funinqty", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(columnfuninqty);
                columnfuninnum = new global::System.Data.DataColumn("funinnum", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(columnfuninnum);
                columnfcreditmoney = new global::System.Data.DataColumn("fcreditmoney", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(columnfcreditmoney);
                columnfnatcreditmoney = new global::System.Data.DataColumn("fnatcreditmoney", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(columnfnatcreditmoney);
                columnfoverflowrange = new global::System.Data.DataColumn("foverflowrange", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(columnfoverflowrange);
                columnfnum = new global::System.Data.DataColumn("fnum", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(columnfnum);
                columnfprice = new global::System.Data.DataColumn("fprice", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(columnfprice);
                columnfmoney = new global::System.Data.DataColumn("fmoney", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(columnfmoney);
                columnfnatprice = new global::System.Data.DataColumn("fnatprice", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(columnfnatprice);
                columnfnatmoney = new global::System.Data.DataColumn("fnatmoney", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(columnfnatmoney);
                columndarrivedate = new global::System.Data.DataColumn("darrivedate", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(columndarrivedate);
                columnbgsp = new global::System.Data.DataColumn("bgsp", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(columnbgsp);
                columnfinvmoney = new global::System.Data.DataColumn("finvmoney", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(columnfinvmoney);
                columnfnatinvmoney = new global::System.Data.DataColumn("fnatinvmoney", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(columnfnatinvmoney);
                columnfpaymoney = new global::System.Data.DataColumn("fpaymoney", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(columnfpaymoney);
                columnfnatpaymoney = new global::System.Data.DataColumn("fnatpaymoney", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(columnfnatpaymoney);
                columnfrefundmoney = new global::System.Data.DataColumn("frefundmoney", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(columnfrefundmoney);
                columnfnatrefundmoney = new global::System.Data.DataColumn("fnatrefundmoney", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(columnfnatrefundmoney);
                columniflag = new global::System.Data.DataColumn("iflag", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(columniflag);
                columncpackinfo = new global::System.Data.DataColumn("cpackinfo", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(columncpackinfo);
                columncfree1 = new global::System.Data.DataColumn("cfree1", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(columncfree1);
                columncfree2 = new global::System.Data.DataColumn("cfree2", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(columncfree2);
                columncfree3 = new global::System.Data.DataColumn("cfree3", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(columncfree3);
                columncfree4 = new global::System.Data.DataColumn("cfree4", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(columncfree4);
                columncfree5 = new global::System.Data.DataColumn("cfree5", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(columncfree5);
                columncfree6 = new global::System.Data.DataColumn("cfree6", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(columncfree6);
                columncfree7 = new global::System.Data.DataColumn("cfree7", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(columncfree7);
                columncfree8 = new global::System.Data.DataColumn("cfree8", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(columncfree8);
                columncfree9 = new global::System.Data.DataColumn("cfree9", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(columncfree9);
                columncfree10 = new global::System.Data.DataColumn("cfree10", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(columncfree10);
                columncdefine22 = new global::System.Data.DataColumn("cdefine22", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(columncdefine22);
                columncdefine23 = new global::System.Data.DataColumn("cdefine23", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(columncdefine23);
                columncdefine24 = new global::System.Data.DataColumn("cdefine24", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(columncdefine24);
                columncdefine25 = new global::System.Data.DataColumn("cdefine25", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(columncdefine25);
                columncdefine26 = new global::System.Data.DataColumn("cdefine26", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(columncdefine26);
                columncdefine27 = new global::System.Data.DataColumn("cdefine27", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(columncdefine27);
                columncdefine28 = new global::System.Data.DataColumn("cdefine28", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(columncdefine28);
                columncdefine29 = new global::System.Data.DataColumn("cdefine29", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(columncdefine29);
                columncdefine30 = new global::System.Data.DataColumn("cdefine30", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(columncdefine30);
                columncdefine31 = new global::System.Data.DataColumn("cdefine31", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(columncdefine31);
                columncdefine32 = new global::System.Data.DataColumn("cdefine32", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(columncdefine32);
                columncdefine33 = new global::System.Data.DataColumn("cdefine33", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(columncdefine33);
                columncdefine34 = new global::System.Data.DataColumn("cdefine34", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(columncdefine34);
                columncdefine35 = new global::System.Data.DataColumn("cdefine35", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(columncdefine35);
                columncdefine36 = new global::System.Data.DataColumn("cdefine36", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(columncdefine36);
                columncdefine37 = new global::System.Data.DataColumn("cdefine37", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(columncdefine37);
                columncitem_class = new global::System.Data.DataColumn("citem_class", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(columncitem_class);
                columncitem_name = new global::System.Data.DataColumn("citem_name", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(columncitem_name);
                columncitemcode = new global::System.Data.DataColumn("citemcode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(columncitemcode);
                columncItemName = new global::System.Data.DataColumn("cItemName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(columncItemName);
                columnobjectid_source = new global::System.Data.DataColumn("objectid_source", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(columnobjectid_source);
                columnobjectname_source = new global::System.Data.DataColumn("objectname_source", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(columnobjectname_source);
                columnautoid_source = new global::System.Data.DataColumn("autoid_source", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(columnautoid_source);
                columnirowno_source = new global::System.Data.DataColumn("irowno_source", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(columnirowno_source);
                columnccode_source = new global::System.Data.DataColumn("ccode_source", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(columnccode_source);
                columnufts_source = new global::System.Data.DataColumn("ufts_source", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(columnufts_source);
                columnsotypeid = new global::System.Data.DataColumn("sotypeid", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(columnsotypeid);
                columnsotype = new global::System.Data.DataColumn("sotype", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(columnsotype);
                columncsocode = new global::System.Data.DataColumn("csocode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(columncsocode);
                columnisorowno = new global::System.Data.DataColumn("isorowno", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(columnisorowno);
                columnsodid = new global::System.Data.DataColumn("sodid", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(columnsodid);
                columnclinecloser = new global::System.Data.DataColumn("clinecloser", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(columnclinecloser);
                columndlineclosedate = new global::System.Data.DataColumn("dlineclosedate", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(columndlineclosedate);
                columnfuninvmoney = new global::System.Data.DataColumn("funinvmoney", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(columnfuninvmoney);
                columnfnatuninvmoney = new global::System.Data.DataColumn("fnatuninvmoney", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(columnfnatuninvmoney);
                columnfcreditmoney_remain = new global::System.Data.DataColumn("fcreditmoney_remain", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(columnfcreditmoney_remain);
                columnfnatcreditmoney_remain = new global::System.Data.DataColumn("fnatcreditmoney_remain", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(columnfnatcreditmoney_remain);
                columnfinvoiceqty_remain = new global::System.Data.DataColumn("finvoiceqty_remain", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(columnfinvoiceqty_remain);
                columnfinvoicenum_remain = new global::System.Data.DataColumn("finvoicenum_remain", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(columnfinvoicenum_remain);
                columnfinvmoney_remain = new global::System.Data.DataColumn("finvmoney_remain", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(columnfinvmoney_remain);
                columnfnatinvmoney_remain = new global::System.Data.DataColumn("fnatinvmoney_remain", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(columnfnatinvmoney_remain);
            }
            
            public OrderDetailsRow NewOrderDetailsRow() {
                return ((OrderDetailsRow)(this.NewRow()));
            }
            
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new OrderDetailsRow(builder);
            }
            
            protected override global::System.Type GetRowType() {
                return typeof(OrderDetailsRow);
            }
            
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.OrderDetailsRowChanged != null)) {
                    this.OrderDetailsRowChanged(this, new OrderDetailsRowChangeEvent(((OrderDetailsRow)(e.Row)), e.Action));
                }
            }
            
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.OrderDetailsRowChanging != null)) {
                    this.OrderDetailsRowChanging(this, new OrderDetailsRowChangeEvent(((OrderDetailsRow)(e.Row)), e.Action));
                }
            }
            
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.OrderDetailsRowDeleted != null)) {
                    this.OrderDetailsRowDeleted(this, new OrderDetailsRowChangeEvent(((OrderDetailsRow)(e.Row)), e.Action));
                }
            }
            
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.OrderDetailsRowDeleting != null)) {
                    this.OrderDetailsRowDeleting(this, new OrderDetailsRowChangeEvent(((OrderDetailsRow)(e.Row)), e.Action));
                }
            }
            
            public void RemoveOrderDetailsRow(OrderDetailsRow row) {
                this.Rows.Remove(row);
            }
        }
        
        public partial class OrderDetailsRow : IMDataRow {
            private OrderDetailsDataTable tableOrderDetails;
            
            internal OrderDetailsRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableOrderDetails = ((OrderDetailsDataTable)(this.Table));
            }
            
            public int irowno {
                get {
                    try {
                        return ((int)(this[this.tableOrderDetails.irownoColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOrderDetails.irownoColumn] = value;
                }
            }
            
            public string guids {
                get {
                    try {
                        return ((string)(this[this.tableOrderDetails.guidsColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOrderDetails.guidsColumn] = value;
                }
            }
            
            public int autoid {
                get {
                    try {
                        return ((int)(this[this.tableOrderDetails.autoidColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOrderDetails.autoidColumn] = value;
                }
            }
            
            public int id {
                get {
                    try {
                        return ((int)(this[this.tableOrderDetails.idColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOrderDetails.idColumn] = value;
                }
            }
            
            public string cinvcode {
                get {
                    try {
                        return ((string)(this[this.tableOrderDetails.cinvcodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOrderDetails.cinvcodeColumn] = value;
                }
            }
            
            public string cinvname {
                get {
                    try {
                        return ((string)(this[this.tableOrderDetails.cinvnameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOrderDetails.cinvnameColumn] = value;
                }
            }
            
            public string cEnglishName {
                get {
                    try {
                        return ((string)(this[this.tableOrderDetails.cEnglishNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOrderDetails.cEnglishNameColumn] = value;
                }
            }
            
            public int iid {
                get {
                    try {
                        return ((int)(this[this.tableOrderDetails.iidColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOrderDetails.iidColumn] = value;
                }
            }
            
            public string cinvstd {
                get {
                    try {
                        return ((string)(this[this.tableOrderDetails.cinvstdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableOrderDetails.cinvstdColumn] = value;
                }
            }
        }
    }
}

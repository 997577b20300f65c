namespace SelsaRo.U8.IM.Framework.DataModle {

    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    [global::System.Serializable()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.Diagnostics.DebuggerStepThrough()]
    public partial class UnInvoice : IMDataSet {
				
				[global::System.Diagnostics.DebuggerStepThrough()]
		public partial class UnInvoiceDetailDataTable : IMDataTable, System.Collections.IEnumerable {
		
			public event UnInvoiceDetailRowChangeEventHandler UnInvoiceDetailRowDeleted;
			
			public event UnInvoiceDetailRowChangeEventHandler UnInvoiceDetailRowDeleting;
			
			public void AddUnInvoiceDetailRow(UnInvoiceDetailRow row) {
				this.Rows.Add(row);
			}
			
			public UnInvoiceDetailRow AddUnInvoiceDetailRow(int autoid, int id, string guids, string cinvcode, string cinvname, string cinvaddcode, string cenglishname, string cinvstd, string ccomunitcode, string ccomunitname, string cpucomunitcode, string cpucomunitname, decimal fchangrate, decimal fquantity, decimal fnum, decimal finqty, decimal finnum, decimal fprice, decimal fmoney, decimal fnatprice, decimal fnatmoney, System.DateTime dcalcdate, string citem_class, string citem_cname, string citemcode, string citemname, decimal foverflowrange, string cveninvcode, string cveninvname, string cnlostcode, decimal ilostquan, decimal mnlosttax, decimal inlostquan, decimal inlostMoney, string objectid_source, int autoid_source, string ufts_source, int irowno_source, string cfree1, string cfree2, string cfree3, string cfree4, string cfree5, string cfree6, string cfree7, string cfree8, string cfree9, string cfree10, string cdefine22, string cdefine23, string cdefine24, string cdefine25, string cdefine26, string cdefine27, string cdefine28, string cdefine29, string cdefine30, string cdefine31, string cdefine32, string cdefine33, string cdefine34, string cdefine35, System.DateTime cdefine36, System.DateTime cdefine37, string cinvdefine1, string cinvdefine2, string cinvdefine3, string cinvdefine4, string cinvdefine5, string cinvdefine6, string cinvdefine7, string cinvdefine8, string cinvdefine9, string cinvdefine10, int cinvdefine11, int cinvdefine12, double cinvdefine13, double cinvdefine14, System.DateTime cinvdefine15, System.DateTime cinvdefine16, byte igrouptype, int iid, string cinvenname, string cordercode, int iorderrowno, int iorderautoid, int sotypeid, string csocode, int isorowno, int sodid, decimal fpaymoney, decimal fnatpaymoney, string ccredence, decimal ftaxprice, decimal ftaxmoney) {
				UnInvoiceDetailRow rowUnInvoiceDetailRow = ((UnInvoiceDetailRow)(this.NewRow()));
				rowUnInvoiceDetailRow.ItemArray = new object[] {
						autoid,
						id,
						guids,
						cinvcode,
						cinvname,
						cinvaddcode,
						cenglishname,
						cinvstd,
						ccomunitcode,
						ccomunitname,
						cpucomunitcode,
						cpucomunitname,
						fchangrate,
						fquantity,
						fnum,
						finqty,
						finnum,
						fprice,
						fmoney,
						fnatprice,
						fnatmoney,
						dcalcdate,
						citem_class,
						citem_cname,
						citemcode,
						citemname,
						foverflowrange,
						cveninvcode,
						cveninvname,
						cnlostcode,
						ilostquan,
						mnlosttax,
						inlostquan,
						inlostMoney,
						objectid_source,
						autoid_source,
						ufts_source,
						irowno_source,
						cfree1,
						cfree2,
						cfree3,
						cfree4,
						cfree5,
						cfree6,
						cfree7,
						cfree8,
						cfree9,
						cfree10,
						cdefine22,
						cdefine23,
						cdefine24,
						cdefine25,
						cdefine26,
						cdefine27,
						cdefine28,
						cdefine29,
						cdefine30,
						cdefine31,
						cdefine32,
						cdefine33,
						cdefine34,
						cdefine35,
						cdefine36,
						cdefine37,
						cinvdefine1,
						cinvdefine2,
						cinvdefine3,
						cinvdefine4,
						cinvdefine5,
						cinvdefine6,
						cinvdefine7,
						cinvdefine8,
						cinvdefine9,
						cinvdefine10,
						cinvdefine11,
						cinvdefine12,
						cinvdefine13,
						cinvdefine14,
						cinvdefine15,
						cinvdefine16,
						igrouptype,
						iid,
						cinvenname,
						cordercode,
						iorderrowno,
						iorderautoid,
						sotypeid,
						csocode,
						isorowno,
						sodid,
						fpaymoney,
						fnatpaymoney,
						ccredence,
						ftaxprice,
						ftaxmoney};
				this.Rows.Add(rowUnInvoiceDetailRow);
				return rowUnInvoiceDetailRow;
			}
			
			public System.Collections.IEnumerator GetEnumerator() {
				return this.Rows.GetEnumerator();
			}
			
			public override global::System.Data.DataTable Clone() {
				UnInvoiceDetailDataTable cln = ((UnInvoiceDetailDataTable)(base.Clone()));
				cln.InitVars();
				return cln;
			}
			
			protected override global::System.Data.DataTable CreateInstance() {
				return new UnInvoiceDetailDataTable();
			}
			
			internal void InitVars() {
				this.columnautoid = base.Columns["autoid"];
				this.columnid = base.Columns["id"];
				this.columnguids = base.Columns["guids"];
				this.columncinvcode = base.Columns["cinvcode"];
				this.columncinvname = base.Columns["cinvname"];
				this.columncinvaddcode = base.Columns["cinvaddcode"];
				this.columncenglishname = base.Columns["cenglishname"];
				this.columncinvstd = base.Columns["cinvstd"];
				this.columnccomunitcode = base.Columns["ccomunitcode"];
				this.columnccomunitname = base.Columns["ccomunitname"];
				this.columncpucomunitcode = base.Columns["cpucomunitcode"];
				this.columncpucomunitname = base.Columns["cpucomunitname"];
				this.columnfchangrate = base.Columns["fchangrate"];
				this.columnfquantity = base.Columns["fquantity"];
				this.columnfnum = base.Columns["fnum"];
				this.columnfinqty = base.Columns["finqty"];
				this.columnfinnum = base.Columns["finnum"];
				this.columnfprice = base.Columns["fprice"];
				this.columnfmoney = base.Columns["fmoney"];
				this.columnfnatprice = base.Columns["fnatprice"];
				this.columnfnatmoney = base.Columns["fnatmoney"];
				this.columndcalcdate = base.Columns["dcalcdate"];
				this.columncitem_class = base.Columns["citem_class"];
				this.columncitem_cname = base.Columns["citem_cname"];
				this.columncitemcode = base.Columns["citemcode"];
				this.columncitemname = base.Columns["citemname"];
				this.columnfoverflowrange = base.Columns["foverflowrange"];
				this.columncveninvcode = base.Columns["cveninvcode"];
				this.columncveninvname = base.Columns["cveninvname"];
				this.columncnlostcode = base.Columns["cnlostcode"];
				this.columnilostquan = base.Columns["ilostquan"];
				this.columnmnlosttax = base.Columns["mnlosttax"];
				this.columninlostquan = base.Columns["inlostquan"];
				this.columninlostMoney = base.Columns["inlostMoney"];
				this.columnobjectid_source = base.Columns["objectid_source"];
				this.columnautoid_source = base.Columns["autoid_source"];
				this.columnufts_source = base.Columns["ufts_source"];
				this.columnirowno_source = base.Columns["irowno_source"];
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
				this.columniid = base.Columns["iid"];
				this.columncinvenname = base.Columns["cinvenname"];
				this.columncordercode = base.Columns["cordercode"];
				this.columniorderrowno = base.Columns["iorderrowno"];
				this.columniorderautoid = base.Columns["iorderautoid"];
				this.columnsotypeid = base.Columns["sotypeid"];
				this.columncsocode = base.Columns["csocode"];
				this.columnisorowno = base.Columns["isorowno"];
				this.columnsodid = base.Columns["sodid"];
				this.columnfpaymoney = base.Columns["fpaymoney"];
				this.columnfnatpaymoney = base.Columns["fnatpaymoney"];
				this.columnccredence = base.Columns["ccredence"];
				this.columnftaxprice = base.Columns["ftaxprice"];
				this.columnftaxmoney = base.Columns["ftaxmoney"];
			}
			
			private void InitClass() {
				this.columnautoid = new global::System.Data.DataColumn("autoid", typeof(int), null, global::System.Data.MappingType.Element);
				base.Columns.Add(this.columnautoid);
				this.columnid = new global::System.Data.DataColumn("id", typeof(int), null, global::System.Data.MappingType.Element);
				base.Columns.Add(this.columnid);
				this.columnguids = new global::System.Data.DataColumn("guids", typeof(string), null, global::System.Data.MappingType.Element);
				base.Columns.Add(this.columnguids);
				this.columncinvcode = new global::System.Data.DataColumn("cinvcode", typeof(string), null, global::System.Data.MappingType.Element);
				base.Columns.Add(this.columncinvcode);
				this.columncinvname = new global::System.Data.DataColumn("cinvname", typeof(string), null, global::System.Data.MappingType.Element);
				base.Columns.Add(this.columncinvname);
				this.columncinvaddcode = new global::System.Data.DataColumn("cinvaddcode", typeof(string), null, global::System.Data.MappingType.Element);
				base.Columns.Add(this.columncinvaddcode);
				this.columncenglishname = new global::System.Data.DataColumn("cenglishname", typeof(string), null, global::System.Data.MappingType.Element);
				base.Columns.Add(this.columncenglishname);
				this.columncinvstd = new global::System.Data.DataColumn("cinvstd", typeof(string), null, global::System.Data.MappingType.Element);
				base.Columns.Add(this.columncinvstd);
				this.columnccomunitcode = new global::System.Data.DataColumn("ccomunitcode", typeof(string), null, global::System.Data.MappingType.Element);
				base.Columns.Add(this.columnccomunitcode);
				this.columnccomunitname = new global::System.Data.DataColumn("ccomunitname", typeof(string), null, global::System.Data.MappingType.Element);
				base.Columns.Add(this.columnccomunitname);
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
				this.columnfinqty = new global::System.Data.DataColumn("finqty", typeof(decimal), null, global::System.Data.MappingType.Element);
				base.Columns.Add(this.columnfinqty);
				this.columnfinnum = new global::System.Data.DataColumn("finnum", typeof(decimal), null, global::System.Data.MappingType.Element);
				base.Columns.Add(this.columnfinnum);
				this.columnfprice = new global::System.Data.DataColumn("fprice", typeof(decimal), null, global::System.Data.MappingType.Element);
				base.Columns.Add(this.columnfprice);
				this.columnfmoney = new global::System.Data.DataColumn("fmoney", typeof(decimal), null, global::System.Data.MappingType.Element);
				base.Columns.Add(this.columnfmoney);
				this.columnfnatprice = new global::System.Data.DataColumn("fnatprice", typeof(decimal), null, global::System.Data.MappingType.Element);
				base.Columns.Add(this.columnfnatprice);
				this.columnfnatmoney = new global::System.Data.DataColumn("fnatmoney", typeof(decimal), null, global::System.Data.MappingType.Element);
				base.Columns.Add(this.columnfnatmoney);
				this.columndcalcdate = new global::System.Data.DataColumn("dcalcdate", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
				base.Columns.Add(this.columndcalcdate);
				this.columncitem_class = new global::System.Data.DataColumn("citem_class", typeof(string), null, global::System.Data.MappingType.Element);
				base.Columns.Add(this.columncitem_class);
				this.columncitem_cname = new global::System.Data.DataColumn("citem_cname", typeof(string), null, global::System.Data.MappingType.Element);
				base.Columns.Add(this.columncitem_cname);
				this.columncitemcode = new global::System.Data.DataColumn("citemcode", typeof(string), null, global::System.Data.MappingType.Element);
				base.Columns.Add(this.columncitemcode);
				this.columncitemname = new global::System.Data.DataColumn("citemname", typeof(string), null, global::System.Data.MappingType.Element);
				base.Columns.Add(this.columncitemname);
				this.columnfoverflowrange = new global::System.Data.DataColumn("foverflowrange", typeof(decimal), null, global::System.Data.MappingType.Element);
				base.Columns.Add(this.columnfoverflowrange);
				this.columncveninvcode = new global::System.Data.DataColumn("cveninvcode", typeof(string), null, global::System.Data.MappingType.Element);
				base.Columns.Add(this.columncveninvcode);
				this.columncveninvname = new global::System.Data.DataColumn("cveninvname", typeof(string), null, global::System.Data.MappingType.Element);
				base.Columns.Add(this.columncveninvname);
				this.columncnlostcode = new global::System.Data.DataColumn("cnlostcode", typeof(string), null, global::System.Data.MappingType.Element);
				base.Columns.Add(this.columncnlostcode);
				this.columnilostquan = new global::System.Data.DataColumn("ilostquan", typeof(decimal), null, global::System.Data.MappingType.Element);
				base.Columns.Add(this.columnilostquan);
				this.columnmnlosttax = new global::System.Data.DataColumn("mnlosttax", typeof(decimal), null, global::System.Data.MappingType.Element);
				base.Columns.Add(this.columnmnlosttax);
				this.columninlostquan = new global::System.Data.DataColumn("inlostquan", typeof(decimal), null, global::System.Data.MappingType.Element);
				base.Columns.Add(this.columninlostquan);
				this.columninlostMoney = new global::System.Data.DataColumn("inlostMoney", typeof(decimal), null, global::System.Data.MappingType.Element);
				base.Columns.Add(this.columninlostMoney);
				this.columnobjectid_source = new global::System.Data.DataColumn("objectid_source", typeof(string), null, global::System.Data.MappingType.Element);
				base.Columns.Add(this.columnobjectid_source);
				this.columnautoid_source = new global::System.Data.DataColumn("autoid_source", typeof(int), null, global::System.Data.MappingType.Element);
				base.Columns.Add(this.columnautoid_source);
				this.columnufts_source = new global::System.Data.DataColumn("ufts_source", typeof(string), null, global::System.Data.MappingType.Element);
				base.Columns.Add(this.columnufts_source);
				this.columnirowno_source = new global::System.Data.DataColumn("irowno_source", typeof(int), null, global::System.Data.MappingType.Element);
				base.Columns.Add(this.columnirowno_source);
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
				this.columncdefine22 = new global::System.Data.DataColumn("cdefine22", typeof(string), null, global::System.Data.MappingType.Element);
				base.Columns.Add(this.columncdefine22);
				this.columncdefine23 = new global::System.Data.DataColumn("cdefine23", typeof(string), null, global::System.Data.MappingType.Element);
				base.Columns.Add(this.columncdefine23);
				this.columncdefine24 = new global::System.Data.DataColumn("cdefine24", typeof(string), null, global::System.Data.MappingType.Element);
				base.Columns.Add(this.columncdefine24);
				this.columncdefine25 = new global::System.Data.DataColumn("cdefine25", typeof(string), null, global::System.Data.MappingType.Element);
				base.Columns.Add(this.columncdefine25);
				this.columncdefine26 = new global::System.Data.DataColumn("cdefine26", typeof(string), null, global::System.Data.MappingType.Element);
				base.Columns.Add(this.columncdefine26);
				this.columncdefine27 = new global::System.Data.DataColumn("cdefine27", typeof(string), null, global::System.Data.MappingType.Element);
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
				this.columncdefine34 = new global::System.Data.DataColumn("cdefine34", typeof(string), null, global::System.Data.MappingType.Element);
				base.Columns.Add(this.columncdefine34);
				this.columncdefine35 = new global::System.Data.DataColumn("cdefine35", typeof(string), null, global::System.Data.MappingType.Element);
				base.Columns.Add(this.columncdefine35);
				this.columncdefine36 = new global::System.Data.DataColumn("cdefine36", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
				base.Columns.Add(this.columncdefine36);
				this.columncdefine37 = new global::System.Data.DataColumn("cdefine37", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
				base.Columns.Add(this.columncdefine37);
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
				this.columnigrouptype = new global::System.Data.DataColumn("igrouptype", typeof(byte), null, global::System.Data.MappingType.Element);
				base.Columns.Add(this.columnigrouptype);
				this.columniid = new global::System.Data.DataColumn("iid", typeof(int), null, global::System.Data.MappingType.Element);
				base.Columns.Add(this.columniid);
				this.columncinvenname = new global::System.Data.DataColumn("cinvenname", typeof(string), null, global::System.Data.MappingType.Element);
				base.Columns.Add(this.columncinvenname);
				this.columncordercode = new global::System.Data.DataColumn("cordercode", typeof(string), null, global::System.Data.MappingType.Element);
				base.Columns.Add(this.columncordercode);
				this.columniorderrowno = new global::System.Data.DataColumn("iorderrowno", typeof(int), null, global::System.Data.MappingType.Element);
				base.Columns.Add(this.columniorderrowno);
				this.columniorderautoid = new global::System.Data.DataColumn("iorderautoid", typeof(int), null, global::System.Data.MappingType.Element);
				base.Columns.Add(this.columniorderautoid);
				this.columnsotypeid = new global::System.Data.DataColumn("sotypeid", typeof(int), null, global::System.Data.MappingType.Element);
				base.Columns.Add(this.columnsotypeid);
				this.columncsocode = new global::System.Data.DataColumn("csocode", typeof(string), null, global::System.Data.MappingType.Element);
				base.Columns.Add(this.columncsocode);
				this.columnisorowno = new global::System.Data.DataColumn("isorowno", typeof(int), null, global::System.Data.MappingType.Element);
				base.Columns.Add(this.columnisorowno);
				this.columnsodid = new global::System.Data.DataColumn("sodid", typeof(int), null, global::System.Data.MappingType.Element);
				base.Columns.Add(this.columnsodid);
				this.columnfpaymoney = new global::System.Data.DataColumn("fpaymoney", typeof(decimal), null, global::System.Data.MappingType.Element);
				base.Columns.Add(this.columnfpaymoney);
				this.columnfnatpaymoney = new global::System.Data.DataColumn("fnatpaymoney", typeof(decimal), null, global::System.Data.MappingType.Element);
				base.Columns.Add(this.columnfnatpaymoney);
				this.columnccredence = new global::System.Data.DataColumn("ccredence", typeof(string), null, global::System.Data.MappingType.Element);
				base.Columns.Add(this.columnccredence);
				this.columnftaxprice = new global::System.Data.DataColumn("ftaxprice", typeof(decimal), null, global::System.Data.MappingType.Element);
				base.Columns.Add(this.columnftaxprice);
                this.columnftaxmoney = new global::System.Data.DataColumn("ftaxmoney", typeof(decimal), null, global::System.Data.MappingType.Element);
				base.Columns.Add(this.columnftaxmoney);
			}
			
			public UnInvoiceDetailRow NewUnInvoiceDetailRow() {
				return ((UnInvoiceDetailRow)(this.NewRow()));
			}
			
			protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
				return new UnInvoiceDetailRow(builder);
			}
			
			protected override global::System.Type GetRowType() {
				return typeof(UnInvoiceDetailRow);
			}
			
			protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
				base.OnRowChanged(e);
				if ((this.UnInvoiceDetailRowChanged != null)) {
					this.UnInvoiceDetailRowChanged(this, new UnInvoiceDetailRowChangeEvent(((UnInvoiceDetailRow)(e.Row)), e.Action));
				}
			}
			
			protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
				base.OnRowChanging(e);
				if ((this.UnInvoiceDetailRowChanging != null)) {
					this.UnInvoiceDetailRowChanging(this, new UnInvoiceDetailRowChangeEvent(((UnInvoiceDetailRow)(e.Row)), e.Action));
				}
			}
			
			protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
				base.OnRowDeleted(e);
				if ((this.UnInvoiceDetailRowDeleted != null)) {
					this.UnInvoiceDetailRowDeleted(this, new UnInvoiceDetailRowChangeEvent(((UnInvoiceDetailRow)(e.Row)), e.Action));
				}
			}
			
			protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
				base.OnRowDeleting(e);
				if ((this.UnInvoiceDetailRowDeleting != null)) {
					this.UnInvoiceDetailRowDeleting(this, new UnInvoiceDetailRowChangeEvent(((UnInvoiceDetailRow)(e.Row)), e.Action));
				}
			}
			
			public void RemoveUnInvoiceDetailRow(UnInvoiceDetailRow row) {
				this.Rows.Remove(row);
			}
		}
		
				
		[global::System.Diagnostics.DebuggerStepThrough()]
		public partial class UnInvoiceDetailRow : IMDataRow {
			
			private UnInvoiceDetailDataTable tableUnInvoiceDetail;

			internal UnInvoiceDetailRow(global::System.Data.DataRowBuilder rb) : 
					base(rb) {
				this.tableUnInvoiceDetail = ((UnInvoiceDetailDataTable)(this.Table));
			}
            
            
			public int autoid {
				get {
					try {
						return ((int)(this[this.tableUnInvoiceDetail.autoidColumn]));
					}
					catch (global::System.InvalidCastException e) {
						throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
					}
				}
				set {
					this[this.tableUnInvoiceDetail.autoidColumn] = value;
				}
			}
			
			public int id {
				get {
					try {
						return ((int)(this[this.tableUnInvoiceDetail.idColumn]));
					}
					catch (global::System.InvalidCastException e) {
						throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
					}
				}
				set {
					this[this.tableUnInvoiceDetail.idColumn] = value;
				}
			}
			
			public string guids {
				get {
					try {
						return ((string)(this[this.tableUnInvoiceDetail.guidsColumn]));
					}
					catch (global::System.InvalidCastException e) {
						throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
					}
				}
				set {
					this[this.tableUnInvoiceDetail.guidsColumn] = value;
				}
			}
			
			public string cinvcode {
				get {
					try {
						return ((string)(this[this.tableUnInvoiceDetail.cinvcodeColumn]));
					}
					catch (global::System.InvalidCastException e) {
						throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableUnInvoiceDetail.cinvcodeColumn] = value;
                }
            }
		}
		}
}

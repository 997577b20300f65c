namespace SelsaRo.U8.IM.Framework.DataModle
{
    
    
    /// <summary>
    ///修化表 - 销售发票
    ///</summary>
    public partial class Invoice : IMDataSet {
        /// <summary>
        ///修化表 - 存货明细
        ///</summary>
        public partial class InvoiceDetailDataTable : IMDataTable, global::System.Collections.IEnumerable {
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
  			    this.columnbGeneFollowVoucherDetail = new global::System.Data.DataColumn("bGeneFollowVoucherDetail", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnbGeneFollowVoucherDetail);
            }

            public InvoiceDetailRow NewInvoiceDetailRow() {
                return ((InvoiceDetailRow)(this.NewRow()));
            }

            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new InvoiceDetailRow(builder);
            }
            
            protected override global::System.Type GetRowType() {
                return typeof(InvoiceDetailRow);
            }
            
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.InvoiceDetailRowChanged != null)) {
                    this.InvoiceDetailRowChanged(this, new InvoiceDetailRowChangeEvent(((InvoiceDetailRow)(e.Row)), e.Action));
                }
            }
            
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.InvoiceDetailRowChanging != null)) {
                    this.InvoiceDetailRowChanging(this, new InvoiceDetailRowChangeEvent(((InvoiceDetailRow)(e.Row)), e.Action));
                }
            }

            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.InvoiceDetailRowDeleted != null)) {
                    this.InvoiceDetailRowDeleted(this, new InvoiceDetailRowChangeEvent(((InvoiceDetailRow)(e.Row)), e.Action));
                }
            }
            
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.InvoiceDetailRowDeleting != null)) {
                    this.InvoiceDetailRowDeleting(this, new InvoiceDetailRowChangeEvent(((InvoiceDetailRow)(e.Row)), e.Action));
                }
            }
            
            public void RemoveInvoiceDetailRow(InvoiceDetailRow row) {
                this.Rows.Remove(row);
            }
        }

        /// <summary>
        ///表示Invoice.InvoiceDetail表中的一行。
        ///</summary>
        [global::System.Diagnostics.DebuggerStepThrough()]
        public partial class InvoiceDetailRow : IMDataRow {
            
            private InvoiceDetailDataTable tableInvoiceDetail;
            
            internal InvoiceDetailRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableInvoiceDetail = ((InvoiceDetailDataTable)(this.Table));
            }

			///<summary>
			///自增属性
			///</summary>
            public int autoid {
                get {
                    try {
                        return ((int)(this[this.tableInvoiceDetail.autoidColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInvoiceDetail.autoidColumn] = value;
                }
            }
            
            public int id {
                get {
                    try {
                        return ((int)(this[this.tableInvoiceDetail.idColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInvoiceDetail.idColumn] = value;
                }
            }

			///<summary>
			///Guid
			///</summary>
            public string guids {
                get {
                    try {
                        return ((string)(this[this.tableInvoiceDetail.guidsColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInvoiceDetail.guidsColumn] = value;
                }
            }

			///<summary>
			///存货编号
			///</summary>
            public string cinvcode {
                get {
                    try {
                        return ((string)(this[this.tableInvoiceDetail.cinvcodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInvoiceDetail.cinvcodeColumn] = value;
                }
            }

			///<summary>
			///存货名称
			///</summary>
            public string cinvname {
                get {
                    try {
                        return ((string)(this[this.tableInvoiceDetail.cinvnameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInvoiceDetail.cinvnameColumn] = value;
                }
            }

			///<summary>
			///存货代码
			///</summary>
            public string cinvaddcode {
                get {
                    try {
                        return ((string)(this[this.tableInvoiceDetail.cinvaddcodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInvoiceDetail.cinvaddcodeColumn] = value;
                }
            }
            
			///<summary>
			///英文名
			///</summary>
            public string cenglishname {
                get {
                    try {
                        return ((string)(this[this.tableInvoiceDetail.cenglishnameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInvoiceDetail.cenglishnameColumn] = value;
                }
            }

			///<summary>
			///规格型号
			///</summary>
            public string cinvstd {
                get {
                    try {
                        return ((string)(this[this.tableInvoiceDetail.cinvstdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInvoiceDetail.cinvstdColumn] = value;
                }
            }

			///<summary>
			///计量单位编码
			///</summary>
            public string ccomunitcode {
                get {
                    try {
                        return ((string)(this[this.tableInvoiceDetail.ccomunitcodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInvoiceDetail.ccomunitcodeColumn] = value;
                }
            }
            
            public string ccomunitname {
                get {
                    try {
                        return ((string)(this[this.tableInvoiceDetail.ccomunitnameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInvoiceDetail.ccomunitnameColumn] = value;
                }
            }

            public string cpucomunitcode {
                get {
                    try {
                        return ((string)(this[this.tableInvoiceDetail.cpucomunitcodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInvoiceDetail.cpucomunitcodeColumn] = value;
                }
            }

            public string cpucomunitname {
                get {
                    try {
                        return ((string)(this[this.tableInvoiceDetail.cpucomunitnameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInvoiceDetail.cpucomunitnameColumn] = value;
                }
            }

			///<summary>
			///主辅计量换算率
			///</summary>
            public decimal fchangrate {
                get {
                    try {
                        return ((decimal)(this[this.tableInvoiceDetail.fchangrateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInvoiceDetail.fchangrateColumn] = value;
                }
            }

			///<summary>
			///数量(主计量单位)
			///</summary>
            public decimal fquantity {
                get {
                    try {
                        return ((decimal)(this[this.tableInvoiceDetail.fquantityColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInvoiceDetail.fquantityColumn] = value;
                }
            }
            
            public decimal fnum {
                get {
                    try {
                        return ((decimal)(this[this.tableInvoiceDetail.fnumColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInvoiceDetail.fnumColumn] = value;
                }
            }

            public decimal finqty {
                get {
                    try {
                        return ((decimal)(this[this.tableInvoiceDetail.finqtyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInvoiceDetail.finqtyColumn] = value;
                }
            }

            public decimal finnum {
                get {
                    try {
                        return ((decimal)(this[this.tableInvoiceDetail.finnumColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInvoiceDetail.finnumColumn] = value;
                }
            }

			///<summary>
			///价格
			///</summary>
            public decimal fprice {
                get {
                    try {
                        return ((decimal)(this[this.tableInvoiceDetail.fpriceColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInvoiceDetail.fpriceColumn] = value;
                }
            }

			///<summary>
			///金额
			///</summary>
            public decimal fmoney {
                get {
                    try {
                        return ((decimal)(this[this.tableInvoiceDetail.fmoneyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInvoiceDetail.fmoneyColumn] = value;
                }
            }
            
			///<summary>
			///本位币单价
			///</summary>
            public decimal fnatprice {
                get {
                    try {
                        return ((decimal)(this[this.tableInvoiceDetail.fnatpriceColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInvoiceDetail.fnatpriceColumn] = value;
                }
            }
            
			///<summary>
			///本位币金额
			///</summary>
            public decimal fnatmoney {
                get {
                    try {
                        return ((decimal)(this[this.tableInvoiceDetail.fnatmoneyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInvoiceDetail.fnatmoneyColumn] = value;
                }
            }

            public System.DateTime dcalcdate {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableInvoiceDetail.dcalcdateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInvoiceDetail.dcalcdateColumn] = value;
                }
            }

            public string citem_class {
                get {
                    try {
                        return ((string)(this[this.tableInvoiceDetail.citem_classColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInvoiceDetail.citem_classColumn] = value;
                }
            }
            
            public string citem_cname {
                get {
                    try {
                        return ((string)(this[this.tableInvoiceDetail.citem_cnameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInvoiceDetail.citem_cnameColumn] = value;
                }
            }

			///<summary>
			///项目编码
			///</summary>
            public string citemcode {
                get {
                    try {
                        return ((string)(this[this.tableInvoiceDetail.citemcodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInvoiceDetail.citemcodeColumn] = value;
                }
            }
            
			///<summary>
			///项目名称
			///</summary>
            public string citemname {
                get {
                    try {
                        return ((string)(this[this.tableInvoiceDetail.citemnameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInvoiceDetail.citemnameColumn] = value;
                }
            }

			///<summary>
			///超额发货上限率
			///</summary>
            public decimal foverflowrange {
                get {
                    try {
                        return ((decimal)(this[this.tableInvoiceDetail.foverflowrangeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInvoiceDetail.foverflowrangeColumn] = value;
                }
            }
            
            public string cveninvcode {
                get {
                    try {
                        return ((string)(this[this.tableInvoiceDetail.cveninvcodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInvoiceDetail.cveninvcodeColumn] = value;
                }
            }
            
            public string cveninvname {
                get {
                    try {
                        return ((string)(this[this.tableInvoiceDetail.cveninvnameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInvoiceDetail.cveninvnameColumn] = value;
                }
            }

			///<summary>
			///损耗类型编码
			///</summary>
            public string cnlostcode {
                get {
                    try {
                        return ((string)(this[this.tableInvoiceDetail.cnlostcodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInvoiceDetail.cnlostcodeColumn] = value;
                }
            }

			///<summary>
			///损耗数量
			///</summary>
            public decimal ilostquan {
                get {
                    try {
                        return ((decimal)(this[this.tableInvoiceDetail.ilostquanColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInvoiceDetail.ilostquanColumn] = value;
                }
            }

			///<summary>
			///原币损耗税额
			///</summary>
            public decimal mnlosttax {
                get {
                    try {
                        return ((decimal)(this[this.tableInvoiceDetail.mnlosttaxColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInvoiceDetail.mnlosttaxColumn] = value;
                }
            }

            public decimal inlostquan {
                get {
                    try {
                        return ((decimal)(this[this.tableInvoiceDetail.inlostquanColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInvoiceDetail.inlostquanColumn] = value;
                }
            }            

        }
    }
}

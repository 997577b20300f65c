namespace SelsaRo.U8.IM.Framework.DataModle {
    using System;
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class Credit : IMDataSet {
        
        public partial class CreditDetailDataTable : IMDataTable, global::System.Collections.IEnumerable {
            private void InitClass() {
                this.columnid = new global::System.Data.DataColumn("id", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnid);
                this.columnguids = new global::System.Data.DataColumn("guids", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnguids);
                this.columnautoid = new global::System.Data.DataColumn("autoid", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnautoid);
                this.columncordercode = new global::System.Data.DataColumn("cordercode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncordercode);
                this.columnirowno = new global::System.Data.DataColumn("irowno", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnirowno);
                this.columncinvcode = new global::System.Data.DataColumn("cinvcode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncinvcode);
                this.columnCFree1 = new global::System.Data.DataColumn("CFree1", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCFree1);
                this.columnCFree2 = new global::System.Data.DataColumn("CFree2", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCFree2);
                this.columnCFree3 = new global::System.Data.DataColumn("CFree3", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCFree3);
                this.columnCFree4 = new global::System.Data.DataColumn("CFree4", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCFree4);
                this.columnCFree5 = new global::System.Data.DataColumn("CFree5", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCFree5);
                this.columnCFree6 = new global::System.Data.DataColumn("CFree6", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCFree6);
                this.columnCFree7 = new global::System.Data.DataColumn("CFree7", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCFree7);
                this.columnCFree8 = new global::System.Data.DataColumn("CFree8", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCFree8);
                this.columnCFree9 = new global::System.Data.DataColumn("CFree9", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCFree9);
                this.columnCFree10 = new global::System.Data.DataColumn("CFree10", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCFree10);
                this.columnCDefine22 = new global::System.Data.DataColumn("CDefine22", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCDefine22);
                this.columnCDefine23 = new global::System.Data.DataColumn("CDefine23", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCDefine23);
                this.columnCDefine26 = new global::System.Data.DataColumn("CDefine26", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCDefine26);
                this.columnCDefine25 = new global::System.Data.DataColumn("CDefine25", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCDefine25);
                this.columnCDefine24 = new global::System.Data.DataColumn("CDefine24", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCDefine24);
                this.columnCDefine27 = new global::System.Data.DataColumn("CDefine27", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCDefine27);
                this.columnCDefine28 = new global::System.Data.DataColumn("CDefine28", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCDefine28);
                this.columnCDefine29 = new global::System.Data.DataColumn("CDefine29", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCDefine29);
                this.columnCDefine30 = new global::System.Data.DataColumn("CDefine30", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCDefine30);
                this.columnCDefine31 = new global::System.Data.DataColumn("CDefine31", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCDefine31);
                this.columnCDefine32 = new global::System.Data.DataColumn("CDefine32", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCDefine32);
                this.columnCDefine33 = new global::System.Data.DataColumn("CDefine33", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCDefine33);
                this.columnCDefine34 = new global::System.Data.DataColumn("CDefine34", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCDefine34);
                this.columnCDefine35 = new global::System.Data.DataColumn("CDefine35", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCDefine35);
                this.columnCDefine36 = new global::System.Data.DataColumn("CDefine36", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCDefine36);
                this.columnCDefine37 = new global::System.Data.DataColumn("CDefine37", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCDefine37);
                this.columnfquantity = new global::System.Data.DataColumn("fquantity", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnfquantity);
                this.columncpucomunitcode = new global::System.Data.DataColumn("cpucomunitcode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncpucomunitcode);
                this.columnfchangrate = new global::System.Data.DataColumn("fchangrate", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnfchangrate);
                this.columnfnum = new global::System.Data.DataColumn("fnum", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnfnum);
                this.columnfoverflowrange = new global::System.Data.DataColumn("foverflowrange", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnfoverflowrange);
                this.columncpackinfo = new global::System.Data.DataColumn("cpackinfo", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncpackinfo);
                this.columnftaxprice = new global::System.Data.DataColumn("ftaxprice", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnftaxprice);
                this.columnftaxmoney = new global::System.Data.DataColumn("ftaxmoney", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnftaxmoney);
                this.columnfnattaxprice = new global::System.Data.DataColumn("fnattaxprice", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnfnattaxprice);
                this.columnfnattaxmoney = new global::System.Data.DataColumn("fnattaxmoney", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnfnattaxmoney);
                this.columncitem_class = new global::System.Data.DataColumn("citem_class", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncitem_class);
                this.columncitem_cname = new global::System.Data.DataColumn("citem_cname", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncitem_cname);
                this.columncitemcode = new global::System.Data.DataColumn("citemcode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncitemcode);
                this.columncitemname = new global::System.Data.DataColumn("citemname", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncitemname);
                this.columncmemo = new global::System.Data.DataColumn("cmemo", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncmemo);
                this.columndshippingdate = new global::System.Data.DataColumn("dshippingdate", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndshippingdate);
                this.columnobjectid_source = new global::System.Data.DataColumn("objectid_source", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnobjectid_source);
                this.columnautoid_source = new global::System.Data.DataColumn("autoid_source", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnautoid_source);
                this.columnufts_source = new global::System.Data.DataColumn("ufts_source", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnufts_source);
                this.columniid = new global::System.Data.DataColumn("iid", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columniid);
                this.columncinvname = new global::System.Data.DataColumn("cinvname", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncinvname);
                this.columncinvaddcode = new global::System.Data.DataColumn("cinvaddcode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncinvaddcode);
                this.columncInvStd = new global::System.Data.DataColumn("cInvStd", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncInvStd);
                this.columncenglishname = new global::System.Data.DataColumn("cenglishname", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncenglishname);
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
                this.columnbinvtype = new global::System.Data.DataColumn("binvtype", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnbinvtype);
                this.columncComunitCode = new global::System.Data.DataColumn("cComunitCode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncComunitCode);
                this.columncComUnitName = new global::System.Data.DataColumn("cComUnitName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncComUnitName);
                this.columncEnSingular = new global::System.Data.DataColumn("cEnSingular", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncEnSingular);
                this.columncEnPlural = new global::System.Data.DataColumn("cEnPlural", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncEnPlural);
                this.columncpuComUnitName = new global::System.Data.DataColumn("cpuComUnitName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncpuComUnitName);
                this.columncpuEnSingular = new global::System.Data.DataColumn("cpuEnSingular", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncpuEnSingular);
                this.columncpuEnPlural = new global::System.Data.DataColumn("cpuEnPlural", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncpuEnPlural);
            }
            
            public CreditDetailRow NewCreditDetailRow() {
                return ((CreditDetailRow)(this.NewRow()));
            }
            
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new CreditDetailRow(builder);
            }
            
            protected override global::System.Type GetRowType() {
                return typeof(CreditDetailRow);
            }
            
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.CreditDetailRowChanged != null)) {
                    this.CreditDetailRowChanged(this, new CreditDetailRowChangeEvent(((CreditDetailRow)(e.Row)), e.Action));
                }
            }
            
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.CreditDetailRowChanging != null)) {
                    this.CreditDetailRowChanging(this, new CreditDetailRowChangeEvent(((CreditDetailRow)(e.Row)), e.Action));
                }
            }
            
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.CreditDetailRowDeleted != null)) {
                    this.CreditDetailRowDeleted(this, new CreditDetailRowChangeEvent(((CreditDetailRow)(e.Row)), e.Action));
                }
            }
            
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.CreditDetailRowDeleting != null)) {
                    this.CreditDetailRowDeleting(this, new CreditDetailRowChangeEvent(((CreditDetailRow)(e.Row)), e.Action));
                }
            }

            public void RemoveCreditDetailRow(CreditDetailRow row) {
                this.Rows.Remove(row);
            }
        }
        
        [global::System.Diagnostics.DebuggerStepThroughAttribute()]
        public partial class CreditDetailRow : IMDataRow {
            private CreditDetailDataTable tableCreditDetail;
            
            internal CreditDetailRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableCreditDetail = ((CreditDetailDataTable)(this.Table));
            }
            
            public int id {
                get {
                    try {
                        return ((int)(this[this.tableCreditDetail.idColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableCreditDetail.idColumn] = value;
                }
            }
            
            public string guids {
                get {
                    try {
                        return ((string)(this[this.tableCreditDetail.guidsColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableCreditDetail.guidsColumn] = value;
                }
            }
            
            public int autoid {
                get {
                    try {
                        return ((int)(this[this.tableCreditDetail.autoidColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableCreditDetail.autoidColumn] = value;
                }
            }
            
            public string cordercode {
                get {
                    try {
                        return ((string)(this[this.tableCreditDetail.cordercodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableCreditDetail.cordercodeColumn] = value;
                }
            }
            
            public int irowno {
                get {
                    try {
                        return ((int)(this[this.tableCreditDetail.irownoColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableCreditDetail.irownoColumn] = value;
                }
            }
            
            public string cinvcode {
                get {
                    try {
                        return ((string)(this[this.tableCreditDetail.cinvcodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableCreditDetail.cinvcodeColumn] = value;
                }
            }
            
            public string CFree1 {
                get {
                    try {
                        return ((string)(this[this.tableCreditDetail.CFree1Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableCreditDetail.CFree1Column] = value;
                }
            }
            
            public string CFree2 {
                get {
                    try {
                        return ((string)(this[this.tableCreditDetail.CFree2Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableCreditDetail.CFree2Column] = value;
                }
            }
            
            public string CFree3 {
                get {
                    try {
                        return ((string)(this[this.tableCreditDetail.CFree3Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableCreditDetail.CFree3Column] = value;
                }
            }
            
            public string CFree4 {
                get {
                    try {
                        return ((string)(this[this.tableCreditDetail.CFree4Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableCreditDetail.CFree4Column] = value;
                }
            }
            
            public string CFree5 {
                get {
                    try {
                        return ((string)(this[this.tableCreditDetail.CFree5Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableCreditDetail.CFree5Column] = value;
                }
            }
            
            public string CFree6 {
                get {
                    try {
                        return ((string)(this[this.tableCreditDetail.CFree6Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableCreditDetail.CFree6Column] = value;
                }
            }
            
            public string CFree7 {
                get {
                    try {
                        return ((string)(this[this.tableCreditDetail.CFree7Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableCreditDetail.CFree7Column] = value;
                }
            }
            
            public string CFree8 {
                get {
                    try {
                        return ((string)(this[this.tableCreditDetail.CFree8Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableCreditDetail.CFree8Column] = value;
                }
            }
            
            public string CFree9 {
                get {
                    try {
                        return ((string)(this[this.tableCreditDetail.CFree9Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableCreditDetail.CFree9Column] = value;
                }
            }
            
            public string CFree10 {
                get {
                    try {
                        return ((string)(this[this.tableCreditDetail.CFree10Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableCreditDetail.CFree10Column] = value;
                }
            }
            
            public string CDefine22 {
                get {
                    try {
                        return ((string)(this[this.tableCreditDetail.CDefine22Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableCreditDetail.CDefine22Column] = value;
                }
            }
            
            public string CDefine23 {
                get {
                    try {
                        return ((string)(this[this.tableCreditDetail.CDefine23Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableCreditDetail.CDefine23Column] = value;
                }
            }
            
            public string CDefine26 {
                get {
                    try {
                        return ((string)(this[this.tableCreditDetail.CDefine26Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableCreditDetail.CDefine26Column] = value;
                }
            }
            
            public string CDefine25 {
                get {
                    try {
                        return ((string)(this[this.tableCreditDetail.CDefine25Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableCreditDetail.CDefine25Column] = value;
                }
            }
            
            public double CDefine24 {
                get {
                    try {
                        return ((double)(this[this.tableCreditDetail.CDefine24Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableCreditDetail.CDefine24Column] = value;
                }
            }
            
            public double CDefine27 {
                get {
                    try {
                        return ((double)(this[this.tableCreditDetail.CDefine27Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableCreditDetail.CDefine27Column] = value;
                }
            }
            
            public string CDefine28 {
                get {
                    try {
                        return ((string)(this[this.tableCreditDetail.CDefine28Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableCreditDetail.CDefine28Column] = value;
                }
            }
            
            public string CDefine29 {
                get {
                    try {
                        return ((string)(this[this.tableCreditDetail.CDefine29Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableCreditDetail.CDefine29Column] = value;
                }
            }
            
            public string CDefine30 {
                get {
                    try {
                        return ((string)(this[this.tableCreditDetail.CDefine30Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableCreditDetail.CDefine30Column] = value;
                }
            }
            
            public string CDefine31 {
                get {
                    try {
                        return ((string)(this[this.tableCreditDetail.CDefine31Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableCreditDetail.CDefine31Column] = value;
                }
            }
            
            public string CDefine32 {
                get {
                    try {
                        return ((string)(this[this.tableCreditDetail.CDefine32Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableCreditDetail.CDefine32Column] = value;
                }
            }
            
            public string CDefine33 {
                get {
                    try {
                        return ((string)(this[this.tableCreditDetail.CDefine33Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableCreditDetail.CDefine33Column] = value;
                }
            }
            
            public int CDefine34 {
                get {
                    try {
                        return ((int)(this[this.tableCreditDetail.CDefine34Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableCreditDetail.CDefine34Column] = value;
                }
            }
            
            public int CDefine35 {
                get {
                    try {
                        return ((int)(this[this.tableCreditDetail.CDefine35Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableCreditDetail.CDefine35Column] = value;
                }
            }
            
            public System.DateTime CDefine36 {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableCreditDetail.CDefine36Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableCreditDetail.CDefine36Column] = value;
                }
            }
            
            public System.DateTime CDefine37 {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableCreditDetail.CDefine37Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableCreditDetail.CDefine37Column] = value;
                }
            }

            public decimal fquantity {
                get {
                    try {
                        return ((decimal)(this[this.tableCreditDetail.fquantityColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableCreditDetail.fquantityColumn] = value;
                }
            }
            
            public string cpucomunitcode {
                get {
                    try {
                        return ((string)(this[this.tableCreditDetail.cpucomunitcodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableCreditDetail.cpucomunitcodeColumn] = value;
                }
            }

            public decimal fchangrate {
                get {
                    try {
                        return ((decimal)(this[this.tableCreditDetail.fchangrateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableCreditDetail.fchangrateColumn] = value;
                }
            }
            
            public decimal fnum {
                get {
                    try {
                        return ((decimal)(this[this.tableCreditDetail.fnumColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableCreditDetail.fnumColumn] = value;
                }
            }
            
            public decimal foverflowrange {
                get {
                    try {
                        return ((decimal)(this[this.tableCreditDetail.foverflowrangeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableCreditDetail.foverflowrangeColumn] = value;
                }
            }
            
            public string cpackinfo {
                get {
                    try {
                        return ((string)(this[this.tableCreditDetail.cpackinfoColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableCreditDetail.cpackinfoColumn] = value;
                }
            }

            public decimal ftaxprice {
                get {
                    try {
                        return ((decimal)(this[this.tableCreditDetail.ftaxpriceColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableCreditDetail.ftaxpriceColumn] = value;
                }
            }
            
            public decimal ftaxmoney {
                get {
                    try {
                        return ((decimal)(this[this.tableCreditDetail.ftaxmoneyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableCreditDetail.ftaxmoneyColumn] = value;
                }
            }
            
            public decimal fnattaxprice {
                get {
                    try {
                        return ((decimal)(this[this.tableCreditDetail.fnattaxpriceColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableCreditDetail.fnattaxpriceColumn] = value;
                }
            }
            
            public decimal fnattaxmoney {
                get {
                    try {
                        return ((decimal)(this[this.tableCreditDetail.fnattaxmoneyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableCreditDetail.fnattaxmoneyColumn] = value;
                }
            }
        }
    }
}

namespace SelsaRo.U8.IM.Framework.DataModle {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class UnFeeInvoice : global::SelsaRo.U8.IM.Framework.DataModle.IMDataSet {
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class UnFeeInvoiceHeaderDataTable : global::SelsaRo.U8.IM.Framework.DataModle.IMDataTable, global::System.Collections.IEnumerable {
            
			protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.unFeeInvoiceHeaderRowChanged != null)) {
                    this.unFeeInvoiceHeaderRowChanged(this, new UnFeeInvoiceHeaderRowChangeEvent(((UnFeeInvoiceHeaderRow)(e.Row)), e.Action));
                }
            }
            
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.unFeeInvoiceHeaderRowChanging != null)) {
                    this.unFeeInvoiceHeaderRowChanging(this, new UnFeeInvoiceHeaderRowChangeEvent(((UnFeeInvoiceHeaderRow)(e.Row)), e.Action));
                }
            }
            
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.unFeeInvoiceHeaderRowDeleted != null)) {
                    this.unFeeInvoiceHeaderRowDeleted(this, new UnFeeInvoiceHeaderRowChangeEvent(((UnFeeInvoiceHeaderRow)(e.Row)), e.Action));
                }
            }
            
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.unFeeInvoiceHeaderRowDeleting != null)) {
                    this.unFeeInvoiceHeaderRowDeleting(this, new UnFeeInvoiceHeaderRowChangeEvent(((UnFeeInvoiceHeaderRow)(e.Row)), e.Action));
                }
            }
            
            public void RemoveUnFeeInvoiceHeaderRow(UnFeeInvoiceHeaderRow row) {
                this.Rows.Remove(row);
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class UnFeeInvoiceHeaderRow : SelsaRo.U8.IM.Framework.DataModle.IMDataRow {
            
            private UnFeeInvoiceHeaderDataTable tableUnFeeInvoiceHeader;
            
            internal UnFeeInvoiceHeaderRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableUnFeeInvoiceHeader = ((UnFeeInvoiceHeaderDataTable)(this.Table));
            }
            
            public int id {
                get {
                    try {
                        return ((int)(this[this.tableUnFeeInvoiceHeader.idColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableUnFeeInvoiceHeader.idColumn] = value;
                }
            }
            
            public string guid {
                get {
                    try {
                        return ((string)(this[this.tableUnFeeInvoiceHeader.guidColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableUnFeeInvoiceHeader.guidColumn] = value;
                }
            }

            
            public string ccode {
                get {
                    try {
                        return ((string)(this[this.tableUnFeeInvoiceHeader.ccodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableUnFeeInvoiceHeader.ccodeColumn] = value;
                }
            }
            
            public System.DateTime ddate {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableUnFeeInvoiceHeader.ddateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableUnFeeInvoiceHeader.ddateColumn] = value;
                }
            }
            
            public string coriinvno {
                get {
                    try {
                        return ((string)(this[this.tableUnFeeInvoiceHeader.coriinvnoColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableUnFeeInvoiceHeader.coriinvnoColumn] = value;
                }
            }

            
            public string cgeneralordercode {
                get {
                    try {
                        return ((string)(this[this.tableUnFeeInvoiceHeader.cgeneralordercodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableUnFeeInvoiceHeader.cgeneralordercodeColumn] = value;
                }
            }
            
            public System.DateTime dcreatedate {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableUnFeeInvoiceHeader.dcreatedateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableUnFeeInvoiceHeader.dcreatedateColumn] = value;
                }
            }
            
            public string cvencode {
                get {
                    try {
                        return ((string)(this[this.tableUnFeeInvoiceHeader.cvencodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableUnFeeInvoiceHeader.cvencodeColumn] = value;
                }
            }
            
            public string cvenname {
                get {
                    try {
                        return ((string)(this[this.tableUnFeeInvoiceHeader.cvennameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableUnFeeInvoiceHeader.cvennameColumn] = value;
                }
            }
            
            public string cvenabbname {
                get {
                    try {
                        return ((string)(this[this.tableUnFeeInvoiceHeader.cvenabbnameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableUnFeeInvoiceHeader.cvenabbnameColumn] = value;
                }
            }

            
            public string cVenEnName {
                get {
                    try {
                        return ((string)(this[this.tableUnFeeInvoiceHeader.cVenEnNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableUnFeeInvoiceHeader.cVenEnNameColumn] = value;
                }
            }
            
            public string cinsteadcode {
                get {
                    try {
                        return ((string)(this[this.tableUnFeeInvoiceHeader.cinsteadcodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableUnFeeInvoiceHeader.cinsteadcodeColumn] = value;
                }
            }
            
            public string cinsteadname {
                get {
                    try {
                        return ((string)(this[this.tableUnFeeInvoiceHeader.cinsteadnameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableUnFeeInvoiceHeader.cinsteadnameColumn] = value;
                }
            }
            
            public string cdepcode {
                get {
                    try {
                        return ((string)(this[this.tableUnFeeInvoiceHeader.cdepcodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableUnFeeInvoiceHeader.cdepcodeColumn] = value;
                }
            }
            
            public string cdepname {
                get {
                    try {
                        return ((string)(this[this.tableUnFeeInvoiceHeader.cdepnameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableUnFeeInvoiceHeader.cdepnameColumn] = value;
                }
            }
            
            public string cpersoncode {
                get {
                    try {
                        return ((string)(this[this.tableUnFeeInvoiceHeader.cpersoncodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableUnFeeInvoiceHeader.cpersoncodeColumn] = value;
                }
            }
            
            public string cpersonname {
                get {
                    try {
                        return ((string)(this[this.tableUnFeeInvoiceHeader.cpersonnameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableUnFeeInvoiceHeader.cpersonnameColumn] = value;
                }
            }
            
            public int iimbustype {
                get {
                    try {
                        return ((int)(this[this.tableUnFeeInvoiceHeader.iimbustypeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableUnFeeInvoiceHeader.iimbustypeColumn] = value;
                }
            }
            
            public string cimbustype {
                get {
                    try {
                        return ((string)(this[this.tableUnFeeInvoiceHeader.cimbustypeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableUnFeeInvoiceHeader.cimbustypeColumn] = value;
                }
            }
            
            public string cptcode {
                get {
                    try {
                        return ((string)(this[this.tableUnFeeInvoiceHeader.cptcodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableUnFeeInvoiceHeader.cptcodeColumn] = value;
                }
            }
            
            public string cptname {
                get {
                    try {
                        return ((string)(this[this.tableUnFeeInvoiceHeader.cptnameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableUnFeeInvoiceHeader.cptnameColumn] = value;
                }
            }
            
            public string cinvoicetypecode {
                get {
                    try {
                        return ((string)(this[this.tableUnFeeInvoiceHeader.cinvoicetypecodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableUnFeeInvoiceHeader.cinvoicetypecodeColumn] = value;
                }
            }
            
            public string cinvoicetypename {
                get {
                    try {
                        return ((string)(this[this.tableUnFeeInvoiceHeader.cinvoicetypenameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableUnFeeInvoiceHeader.cinvoicetypenameColumn] = value;
                }
            }
            
            public string ctmcode {
                get {
                    try {
                        return ((string)(this[this.tableUnFeeInvoiceHeader.ctmcodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableUnFeeInvoiceHeader.ctmcodeColumn] = value;
                }
            }
            
            public string ctmname {
                get {
                    try {
                        return ((string)(this[this.tableUnFeeInvoiceHeader.ctmnameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableUnFeeInvoiceHeader.ctmnameColumn] = value;
                }
            }
            
            public string ctransordercode {
                get {
                    try {
                        return ((string)(this[this.tableUnFeeInvoiceHeader.ctransordercodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableUnFeeInvoiceHeader.ctransordercodeColumn] = value;
                }
            }
            
            public string cincotermcode {
                get {
                    try {
                        return ((string)(this[this.tableUnFeeInvoiceHeader.cincotermcodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableUnFeeInvoiceHeader.cincotermcodeColumn] = value;
                }
            }
            
            public string ccreditcode {
                get {
                    try {
                        return ((string)(this[this.tableUnFeeInvoiceHeader.ccreditcodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableUnFeeInvoiceHeader.ccreditcodeColumn] = value;
                }
            }
            
            public System.DateTime dcreditdate {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableUnFeeInvoiceHeader.dcreditdateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableUnFeeInvoiceHeader.dcreditdateColumn] = value;
                }
            }
            
            public string ccreditbankaccount {
                get {
                    try {
                        return ((string)(this[this.tableUnFeeInvoiceHeader.ccreditbankaccountColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableUnFeeInvoiceHeader.ccreditbankaccountColumn] = value;
                }
            }
            
            public string cpaycode {
                get {
                    try {
                        return ((string)(this[this.tableUnFeeInvoiceHeader.cpaycodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableUnFeeInvoiceHeader.cpaycodeColumn] = value;
                }
            }
            
            public string cpayname {
                get {
                    try {
                        return ((string)(this[this.tableUnFeeInvoiceHeader.cpaynameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableUnFeeInvoiceHeader.cpaynameColumn] = value;
                }
            }
            
            public string cgatheringplan {
                get {
                    try {
                        return ((string)(this[this.tableUnFeeInvoiceHeader.cgatheringplanColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableUnFeeInvoiceHeader.cgatheringplanColumn] = value;
                }
            }
            
            public int icreditdays {
                get {
                    try {
                        return ((int)(this[this.tableUnFeeInvoiceHeader.icreditdaysColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableUnFeeInvoiceHeader.icreditdaysColumn] = value;
                }
            }
            
            public System.DateTime dcreditstart {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableUnFeeInvoiceHeader.dcreditstartColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableUnFeeInvoiceHeader.dcreditstartColumn] = value;
                }
            }
            
            public System.DateTime dgatheringdate {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableUnFeeInvoiceHeader.dgatheringdateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableUnFeeInvoiceHeader.dgatheringdateColumn] = value;
                }
            }
            
            public System.DateTime dportdate {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableUnFeeInvoiceHeader.dportdateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableUnFeeInvoiceHeader.dportdateColumn] = value;
                }
            }
            
            public string cexch_code {
                get {
                    try {
                        return ((string)(this[this.tableUnFeeInvoiceHeader.cexch_codeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableUnFeeInvoiceHeader.cexch_codeColumn] = value;
                }
            }
            
            public string cexch_name {
                get {
                    try {
                        return ((string)(this[this.tableUnFeeInvoiceHeader.cexch_nameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableUnFeeInvoiceHeader.cexch_nameColumn] = value;
                }
            }
            
            public decimal fexchrate {
                get {
                    try {
                        return ((decimal)(this[this.tableUnFeeInvoiceHeader.fexchrateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableUnFeeInvoiceHeader.fexchrateColumn] = value;
                }
            }
            
            public int idec {
                get {
                    try {
                        return ((int)(this[this.tableUnFeeInvoiceHeader.idecColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableUnFeeInvoiceHeader.idecColumn] = value;
                }
            }
            
            public bool bcal {
                get {
                    try {
                        return ((bool)(this[this.tableUnFeeInvoiceHeader.bcalColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableUnFeeInvoiceHeader.bcalColumn] = value;
                }
            }
            
            public short bcostsettle {
                get {
                    try {
                        return ((short)(this[this.tableUnFeeInvoiceHeader.bcostsettleColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableUnFeeInvoiceHeader.bcostsettleColumn] = value;
                }
            }
            
            public string ccostsettle {
                get {
                    try {
                        return ((string)(this[this.tableUnFeeInvoiceHeader.ccostsettleColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableUnFeeInvoiceHeader.ccostsettleColumn] = value;
                }
            }
            
            public string csportcode {
                get {
                    try {
                        return ((string)(this[this.tableUnFeeInvoiceHeader.csportcodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableUnFeeInvoiceHeader.csportcodeColumn] = value;
                }
            }
            
            public string csportname {
                get {
                    try {
                        return ((string)(this[this.tableUnFeeInvoiceHeader.csportnameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableUnFeeInvoiceHeader.csportnameColumn] = value;
                }
            }
            
            public int isportid {
                get {
                    try {
                        return ((int)(this[this.tableUnFeeInvoiceHeader.isportidColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableUnFeeInvoiceHeader.isportidColumn] = value;
                }
            }
            
            public string csportenglish {
                get {
                    try {
                        return ((string)(this[this.tableUnFeeInvoiceHeader.csportenglishColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableUnFeeInvoiceHeader.csportenglishColumn] = value;
                }
            }
            
            public string caportcode {
                get {
                    try {
                        return ((string)(this[this.tableUnFeeInvoiceHeader.caportcodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableUnFeeInvoiceHeader.caportcodeColumn] = value;
                }
            }
            
            public string caportname {
                get {
                    try {
                        return ((string)(this[this.tableUnFeeInvoiceHeader.caportnameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableUnFeeInvoiceHeader.caportnameColumn] = value;
                }
            }
            
            public int iaportid {
                get {
                    try {
                        return ((int)(this[this.tableUnFeeInvoiceHeader.iaportidColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableUnFeeInvoiceHeader.iaportidColumn] = value;
                }
            }
            
            public string caportenglish {
                get {
                    try {
                        return ((string)(this[this.tableUnFeeInvoiceHeader.caportenglishColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableUnFeeInvoiceHeader.caportenglishColumn] = value;
                }
            }
            
            public string carrivalplace {
                get {
                    try {
                        return ((string)(this[this.tableUnFeeInvoiceHeader.carrivalplaceColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableUnFeeInvoiceHeader.carrivalplaceColumn] = value;
                }
            }
            
            public string cmemo {
                get {
                    try {
                        return ((string)(this[this.tableUnFeeInvoiceHeader.cmemoColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableUnFeeInvoiceHeader.cmemoColumn] = value;
                }
            }
            
            public System.DateTime dpayment {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableUnFeeInvoiceHeader.dpaymentColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableUnFeeInvoiceHeader.dpaymentColumn] = value;
                }
            }
            
            public System.DateTime dcalc {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableUnFeeInvoiceHeader.dcalcColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableUnFeeInvoiceHeader.dcalcColumn] = value;
                }
            }
            
            public string coperatorcode {
                get {
                    try {
                        return ((string)(this[this.tableUnFeeInvoiceHeader.coperatorcodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableUnFeeInvoiceHeader.coperatorcodeColumn] = value;
                }
            }
            
            public string cmaker {
                get {
                    try {
                        return ((string)(this[this.tableUnFeeInvoiceHeader.cmakerColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableUnFeeInvoiceHeader.cmakerColumn] = value;
                }
            }
            
            public string cverifier {
                get {
                    try {
                        return ((string)(this[this.tableUnFeeInvoiceHeader.cverifierColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableUnFeeInvoiceHeader.cverifierColumn] = value;
                }
            }
            
            public System.DateTime dverifierdate {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableUnFeeInvoiceHeader.dverifierdateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableUnFeeInvoiceHeader.dverifierdateColumn] = value;
                }
            }
            
            public int iverifystate {
                get {
                    try {
                        return ((int)(this[this.tableUnFeeInvoiceHeader.iverifystateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableUnFeeInvoiceHeader.iverifystateColumn] = value;
                }
            }
            
            public int ivtid {
                get {
                    try {
                        return ((int)(this[this.tableUnFeeInvoiceHeader.ivtidColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableUnFeeInvoiceHeader.ivtidColumn] = value;
                }
            }
            
            public string ufts {
                get {
                    try {
                        return ((string)(this[this.tableUnFeeInvoiceHeader.uftsColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableUnFeeInvoiceHeader.uftsColumn] = value;
                }
            }
            
            public string cvouchtype {
                get {
                    try {
                        return ((string)(this[this.tableUnFeeInvoiceHeader.cvouchtypeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableUnFeeInvoiceHeader.cvouchtypeColumn] = value;
                }
            }
            
            public byte iCalcMark {
                get {
                    try {
                        return ((byte)(this[this.tableUnFeeInvoiceHeader.iCalcMarkColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableUnFeeInvoiceHeader.iCalcMarkColumn] = value;
                }
            }
            
            public bool biminit {
                get {
                    try {
                        return ((bool)(this[this.tableUnFeeInvoiceHeader.biminitColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableUnFeeInvoiceHeader.biminitColumn] = value;
                }
            }
            
            public bool bapinit {
                get {
                    try {
                        return ((bool)(this[this.tableUnFeeInvoiceHeader.bapinitColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableUnFeeInvoiceHeader.bapinitColumn] = value;
                }
            }
            
            public int iorderid {
                get {
                    try {
                        return ((int)(this[this.tableUnFeeInvoiceHeader.iorderidColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableUnFeeInvoiceHeader.iorderidColumn] = value;
                }
            }
            
            public int ipayment {
                get {
                    try {
                        return ((int)(this[this.tableUnFeeInvoiceHeader.ipaymentColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableUnFeeInvoiceHeader.ipaymentColumn] = value;
                }
            }
            
            public string cpayment {
                get {
                    try {
                        return ((string)(this[this.tableUnFeeInvoiceHeader.cpaymentColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableUnFeeInvoiceHeader.cpaymentColumn] = value;
                }
            }
            
            public string csccode {
                get {
                    try {
                        return ((string)(this[this.tableUnFeeInvoiceHeader.csccodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableUnFeeInvoiceHeader.csccodeColumn] = value;
                }
            }
        }
    }
}
#pragma warning restore 1591

namespace SelsaRo.U8.IM.Framework.DataModle {
    using System;
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class UnInvoice : SelsaRo.U8.IM.Framework.DataModle.IMDataSet {
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class UnInvoiceHeaderDataTable : SelsaRo.U8.IM.Framework.DataModle.IMDataTable, System.Collections.IEnumerable {
            public UnInvoiceHeaderRow NewUnInvoiceHeaderRow() {
                return ((UnInvoiceHeaderRow)(this.NewRow()));
            }
            
            protected override System.Data.DataRow NewRowFromBuilder(System.Data.DataRowBuilder builder) {
                return new UnInvoiceHeaderRow(builder);
            }

            protected override System.Type GetRowType() {
                return typeof(UnInvoiceHeaderRow);
            }

            protected override void OnRowChanged(System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.unInvoiceHeaderRowChanged != null)) {
                    this.unInvoiceHeaderRowChanged(this, new UnInvoiceHeaderRowChangeEvent(((UnInvoiceHeaderRow)(e.Row)), e.Action));
                }
            }
            
            protected override void OnRowChanging(System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.unInvoiceHeaderRowChanging != null)) {
                    this.unInvoiceHeaderRowChanging(this, new UnInvoiceHeaderRowChangeEvent(((UnInvoiceHeaderRow)(e.Row)), e.Action));
                }
            }
            
            protected override void OnRowDeleted(System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.unInvoiceHeaderRowDeleted != null)) {
                    this.unInvoiceHeaderRowDeleted(this, new UnInvoiceHeaderRowChangeEvent(((UnInvoiceHeaderRow)(e.Row)), e.Action));
                }
            }
            
            protected override void OnRowDeleting(System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.unInvoiceHeaderRowDeleting != null)) {
                    this.unInvoiceHeaderRowDeleting(this, new UnInvoiceHeaderRowChangeEvent(((UnInvoiceHeaderRow)(e.Row)), e.Action));
                }
            }
            
            public void RemoveUnInvoiceHeaderRow(UnInvoiceHeaderRow row) {
                this.Rows.Remove(row);
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [System.Diagnostics.DebuggerStepThrough()]
        public partial class UnInvoiceHeaderRow : SelsaRo.U8.IM.Framework.DataModle.IMDataRow {
            private UnInvoiceHeaderDataTable tableUnInvoiceHeader;

            internal UnInvoiceHeaderRow(System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableUnInvoiceHeader = ((UnInvoiceHeaderDataTable)(this.Table));
            }

            public int id {
                get {
                    try {
                        return ((int)(this[this.tableUnInvoiceHeader.idColumn]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableUnInvoiceHeader.idColumn] = value;
                }
            }
            
            public string guid {
                get {
                    try {
                        return ((string)(this[this.tableUnInvoiceHeader.guidColumn]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableUnInvoiceHeader.guidColumn] = value;
                }
            }
            
            public string ccode {
                get {
                    try {
                        return ((string)(this[this.tableUnInvoiceHeader.ccodeColumn]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableUnInvoiceHeader.ccodeColumn] = value;
                }
            }
            
            public System.DateTime ddate {
                get {
                    try {
                        return ((System.DateTime)(this[this.tableUnInvoiceHeader.ddateColumn]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableUnInvoiceHeader.ddateColumn] = value;
                }
            }
            
            public string coriinvno {
                get {
                    try {
                        return ((string)(this[this.tableUnInvoiceHeader.coriinvnoColumn]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableUnInvoiceHeader.coriinvnoColumn] = value;
                }
            }
            
            public string cgeneralordercode {
                get {
                    try {
                        return ((string)(this[this.tableUnInvoiceHeader.cgeneralordercodeColumn]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableUnInvoiceHeader.cgeneralordercodeColumn] = value;
                }
            }
            
            public System.DateTime dcreatedate {
                get {
                    try {
                        return ((System.DateTime)(this[this.tableUnInvoiceHeader.dcreatedateColumn]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableUnInvoiceHeader.dcreatedateColumn] = value;
                }
            }
            
            public string cvencode {
                get {
                    try {
                        return ((string)(this[this.tableUnInvoiceHeader.cvencodeColumn]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableUnInvoiceHeader.cvencodeColumn] = value;
                }
            }
            
            public string cvenname {
                get {
                    try {
                        return ((string)(this[this.tableUnInvoiceHeader.cvennameColumn]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableUnInvoiceHeader.cvennameColumn] = value;
                }
            }
            
            public string cvenabbname {
                get {
                    try {
                        return ((string)(this[this.tableUnInvoiceHeader.cvenabbnameColumn]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableUnInvoiceHeader.cvenabbnameColumn] = value;
                }
            }
            
            public string cVenEnName {
                get {
                    try {
                        return ((string)(this[this.tableUnInvoiceHeader.cVenEnNameColumn]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableUnInvoiceHeader.cVenEnNameColumn] = value;
                }
            }
            
            public string cinsteadcode {
                get {
                    try {
                        return ((string)(this[this.tableUnInvoiceHeader.cinsteadcodeColumn]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableUnInvoiceHeader.cinsteadcodeColumn] = value;
                }
            }
            
            public string cinsteadname {
                get {
                    try {
                        return ((string)(this[this.tableUnInvoiceHeader.cinsteadnameColumn]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableUnInvoiceHeader.cinsteadnameColumn] = value;
                }
            }
            
            public string cdepcode {
                get {
                    try {
                        return ((string)(this[this.tableUnInvoiceHeader.cdepcodeColumn]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableUnInvoiceHeader.cdepcodeColumn] = value;
                }
            }
            
            public string cdepname {
                get {
                    try {
                        return ((string)(this[this.tableUnInvoiceHeader.cdepnameColumn]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableUnInvoiceHeader.cdepnameColumn] = value;
                }
            }
            
            public string cpersoncode {
                get {
                    try {
                        return ((string)(this[this.tableUnInvoiceHeader.cpersoncodeColumn]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableUnInvoiceHeader.cpersoncodeColumn] = value;
                }
            }
            
            public string cpersonname {
                get {
                    try {
                        return ((string)(this[this.tableUnInvoiceHeader.cpersonnameColumn]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableUnInvoiceHeader.cpersonnameColumn] = value;
                }
            }
            
            public int iimbustype {
                get {
                    try {
                        return ((int)(this[this.tableUnInvoiceHeader.iimbustypeColumn]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableUnInvoiceHeader.iimbustypeColumn] = value;
                }
            }
            
            public string cimbustype {
                get {
                    try {
                        return ((string)(this[this.tableUnInvoiceHeader.cimbustypeColumn]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableUnInvoiceHeader.cimbustypeColumn] = value;
                }
            }
            
            public string cptcode {
                get {
                    try {
                        return ((string)(this[this.tableUnInvoiceHeader.cptcodeColumn]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableUnInvoiceHeader.cptcodeColumn] = value;
                }
            }
            
            public string cptname {
                get {
                    try {
                        return ((string)(this[this.tableUnInvoiceHeader.cptnameColumn]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableUnInvoiceHeader.cptnameColumn] = value;
                }
            }
            
            public string cinvoicetypecode {
                get {
                    try {
                        return ((string)(this[this.tableUnInvoiceHeader.cinvoicetypecodeColumn]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableUnInvoiceHeader.cinvoicetypecodeColumn] = value;
                }
            }
            
            public string cinvoicetypename {
                get {
                    try {
                        return ((string)(this[this.tableUnInvoiceHeader.cinvoicetypenameColumn]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableUnInvoiceHeader.cinvoicetypenameColumn] = value;
                }
            }
            
            public int itmid {
                get {
                    try {
                        return ((int)(this[this.tableUnInvoiceHeader.itmidColumn]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableUnInvoiceHeader.itmidColumn] = value;
                }
            }
            
            public string ctmcode {
                get {
                    try {
                        return ((string)(this[this.tableUnInvoiceHeader.ctmcodeColumn]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableUnInvoiceHeader.ctmcodeColumn] = value;
                }
            }
            
            public string ctmname {
                get {
                    try {
                        return ((string)(this[this.tableUnInvoiceHeader.ctmnameColumn]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableUnInvoiceHeader.ctmnameColumn] = value;
                }
            }
            
            public string ctransordercode {
                get {
                    try {
                        return ((string)(this[this.tableUnInvoiceHeader.ctransordercodeColumn]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableUnInvoiceHeader.ctransordercodeColumn] = value;
                }
            }
            
            public int iincotermid {
                get {
                    try {
                        return ((int)(this[this.tableUnInvoiceHeader.iincotermidColumn]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableUnInvoiceHeader.iincotermidColumn] = value;
                }
            }
            
            public string cincotermcode {
                get {
                    try {
                        return ((string)(this[this.tableUnInvoiceHeader.cincotermcodeColumn]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableUnInvoiceHeader.cincotermcodeColumn] = value;
                }
            }
            
            public string ccreditcode {
                get {
                    try {
                        return ((string)(this[this.tableUnInvoiceHeader.ccreditcodeColumn]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableUnInvoiceHeader.ccreditcodeColumn] = value;
                }
            }
            
            public System.DateTime dcreditdate {
                get {
                    try {
                        return ((System.DateTime)(this[this.tableUnInvoiceHeader.dcreditdateColumn]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableUnInvoiceHeader.dcreditdateColumn] = value;
                }
            }
            
            public string ccreditbank {
                get {
                    try {
                        return ((string)(this[this.tableUnInvoiceHeader.ccreditbankColumn]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableUnInvoiceHeader.ccreditbankColumn] = value;
                }
            }
            
            public string ccreditbankaccount {
                get {
                    try {
                        return ((string)(this[this.tableUnInvoiceHeader.ccreditbankaccountColumn]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableUnInvoiceHeader.ccreditbankaccountColumn] = value;
                }
            }
            
            public string cpaycode {
                get {
                    try {
                        return ((string)(this[this.tableUnInvoiceHeader.cpaycodeColumn]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableUnInvoiceHeader.cpaycodeColumn] = value;
                }
            }
            
            public string cpayname {
                get {
                    try {
                        return ((string)(this[this.tableUnInvoiceHeader.cpaynameColumn]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableUnInvoiceHeader.cpaynameColumn] = value;
                }
            }
            
            public decimal fgeneraloverflowrange {
                get {
                    try {
                        return ((decimal)(this[this.tableUnInvoiceHeader.fgeneraloverflowrangeColumn]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableUnInvoiceHeader.fgeneraloverflowrangeColumn] = value;
                }
            }
            
            public string cgatheringplan {
                get {
                    try {
                        return ((string)(this[this.tableUnInvoiceHeader.cgatheringplanColumn]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableUnInvoiceHeader.cgatheringplanColumn] = value;
                }
            }
            
            public int icreditdays {
                get {
                    try {
                        return ((int)(this[this.tableUnInvoiceHeader.icreditdaysColumn]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableUnInvoiceHeader.icreditdaysColumn] = value;
                }
            }
            
            public System.DateTime dcreditstart {
                get {
                    try {
                        return ((System.DateTime)(this[this.tableUnInvoiceHeader.dcreditstartColumn]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableUnInvoiceHeader.dcreditstartColumn] = value;
                }
            }
            
            public System.DateTime dgatheringdate {
                get {
                    try {
                        return ((System.DateTime)(this[this.tableUnInvoiceHeader.dgatheringdateColumn]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableUnInvoiceHeader.dgatheringdateColumn] = value;
                }
            }
            
            public System.DateTime dportdate {
                get {
                    try {
                        return ((System.DateTime)(this[this.tableUnInvoiceHeader.dportdateColumn]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableUnInvoiceHeader.dportdateColumn] = value;
                }
            }
            
            public string csvencode {
                get {
                    try {
                        return ((string)(this[this.tableUnInvoiceHeader.csvencodeColumn]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableUnInvoiceHeader.csvencodeColumn] = value;
                }
            }
            
            public string csvenname {
                get {
                    try {
                        return ((string)(this[this.tableUnInvoiceHeader.csvennameColumn]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableUnInvoiceHeader.csvennameColumn] = value;
                }
            }
            
            public string cexch_code {
                get {
                    try {
                        return ((string)(this[this.tableUnInvoiceHeader.cexch_codeColumn]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableUnInvoiceHeader.cexch_codeColumn] = value;
                }
            }
            
            public string cexch_name {
                get {
                    try {
                        return ((string)(this[this.tableUnInvoiceHeader.cexch_nameColumn]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableUnInvoiceHeader.cexch_nameColumn] = value;
                }
            }
            
            public decimal fexchrate {
                get {
                    try {
                        return ((decimal)(this[this.tableUnInvoiceHeader.fexchrateColumn]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableUnInvoiceHeader.fexchrateColumn] = value;
                }
            }
            
            public int idec {
                get {
                    try {
                        return ((int)(this[this.tableUnInvoiceHeader.idecColumn]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableUnInvoiceHeader.idecColumn] = value;
                }
            }
            
            public bool bcal {
                get {
                    try {
                        return ((bool)(this[this.tableUnInvoiceHeader.bcalColumn]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableUnInvoiceHeader.bcalColumn] = value;
                }
            }
            
            public string caportcode {
                get {
                    try {
                        return ((string)(this[this.tableUnInvoiceHeader.caportcodeColumn]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableUnInvoiceHeader.caportcodeColumn] = value;
                }
            }
            
            public string caportname {
                get {
                    try {
                        return ((string)(this[this.tableUnInvoiceHeader.caportnameColumn]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableUnInvoiceHeader.caportnameColumn] = value;
                }
            }
            
            public int iaportid {
                get {
                    try {
                        return ((int)(this[this.tableUnInvoiceHeader.iaportidColumn]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableUnInvoiceHeader.iaportidColumn] = value;
                }
            }
            
            public string caportenglish {
                get {
                    try {
                        return ((string)(this[this.tableUnInvoiceHeader.caportenglishColumn]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableUnInvoiceHeader.caportenglishColumn] = value;
                }
            }
            
            public string csportcode {
                get {
                    try {
                        return ((string)(this[this.tableUnInvoiceHeader.csportcodeColumn]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableUnInvoiceHeader.csportcodeColumn] = value;
                }
            }
            
            public string csportname {
                get {
                    try {
                        return ((string)(this[this.tableUnInvoiceHeader.csportnameColumn]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableUnInvoiceHeader.csportnameColumn] = value;
                }
            }
            
            public int isportid {
                get {
                    try {
                        return ((int)(this[this.tableUnInvoiceHeader.isportidColumn]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableUnInvoiceHeader.isportidColumn] = value;
                }
            }
            
            public string csportenglish {
                get {
                    try {
                        return ((string)(this[this.tableUnInvoiceHeader.csportenglishColumn]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableUnInvoiceHeader.csportenglishColumn] = value;
                }
            }
            
            public string carrivalplace {
                get {
                    try {
                        return ((string)(this[this.tableUnInvoiceHeader.carrivalplaceColumn]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableUnInvoiceHeader.carrivalplaceColumn] = value;
                }
            }
            
            public string cmemo {
                get {
                    try {
                        return ((string)(this[this.tableUnInvoiceHeader.cmemoColumn]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableUnInvoiceHeader.cmemoColumn] = value;
                }
            }
            
            public System.DateTime dpayment {
                get {
                    try {
                        return ((System.DateTime)(this[this.tableUnInvoiceHeader.dpaymentColumn]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableUnInvoiceHeader.dpaymentColumn] = value;
                }
            }
            
            public System.DateTime dcalc {
                get {
                    try {
                        return ((System.DateTime)(this[this.tableUnInvoiceHeader.dcalcColumn]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableUnInvoiceHeader.dcalcColumn] = value;
                }
            }
            
            public string coperatorcode {
                get {
                    try {
                        return ((string)(this[this.tableUnInvoiceHeader.coperatorcodeColumn]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableUnInvoiceHeader.coperatorcodeColumn] = value;
                }
            }
            
            public string cmaker {
                get {
                    try {
                        return ((string)(this[this.tableUnInvoiceHeader.cmakerColumn]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableUnInvoiceHeader.cmakerColumn] = value;
                }
            }
            
            public string cverifier {
                get {
                    try {
                        return ((string)(this[this.tableUnInvoiceHeader.cverifierColumn]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableUnInvoiceHeader.cverifierColumn] = value;
                }
            }
            
            public System.DateTime dverifierdate {
                get {
                    try {
                        return ((System.DateTime)(this[this.tableUnInvoiceHeader.dverifierdateColumn]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableUnInvoiceHeader.dverifierdateColumn] = value;
                }
            }
            
            public int iverifystate {
                get {
                    try {
                        return ((int)(this[this.tableUnInvoiceHeader.iverifystateColumn]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableUnInvoiceHeader.iverifystateColumn] = value;
                }
            }
            
            public int ivtid {
                get {
                    try {
                        return ((int)(this[this.tableUnInvoiceHeader.ivtidColumn]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableUnInvoiceHeader.ivtidColumn] = value;
                }
            }
            
            public string ufts {
                get {
                    try {
                        return ((string)(this[this.tableUnInvoiceHeader.uftsColumn]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableUnInvoiceHeader.uftsColumn] = value;
                }
            }
            
            public string cvouchtype {
                get {
                    try {
                        return ((string)(this[this.tableUnInvoiceHeader.cvouchtypeColumn]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableUnInvoiceHeader.cvouchtypeColumn] = value;
                }
            }
            
            public byte iCalcMark {
                get {
                    try {
                        return ((byte)(this[this.tableUnInvoiceHeader.iCalcMarkColumn]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableUnInvoiceHeader.iCalcMarkColumn] = value;
                }
            }
            
            public bool biminit {
                get {
                    try {
                        return ((bool)(this[this.tableUnInvoiceHeader.biminitColumn]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableUnInvoiceHeader.biminitColumn] = value;
                }
            }
            
            public bool bapinit {
                get {
                    try {
                        return ((bool)(this[this.tableUnInvoiceHeader.bapinitColumn]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableUnInvoiceHeader.bapinitColumn] = value;
                }
            }
            
            public int iorderid {
                get {
                    try {
                        return ((int)(this[this.tableUnInvoiceHeader.iorderidColumn]));
                    }
                    catch (System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableUnInvoiceHeader.iorderidColumn] = value;
                }
            }
        }
    }
}

using SelsaRo.U8.IM.Framework.DataModle;
namespace SelsaRo.U8.IM.Framework.DataModle {
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    [global::System.Serializable()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class Invoice : IMDataSet {
        public partial class InvoiceHeaderRow : IMDataRow {
            
            public int cvendefine11 {
                get {
                    try {
                        return ((int)(this[this.tableInvoiceHeader.cvendefine11Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInvoiceHeader.cvendefine11Column] = value;
                }
            }
            
            
            public int cvendefine12 {
                get {
                    try {
                        return ((int)(this[this.tableInvoiceHeader.cvendefine12Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInvoiceHeader.cvendefine12Column] = value;
                }
            }
            
            
            public double cvendefine13 {
                get {
                    try {
                        return ((double)(this[this.tableInvoiceHeader.cvendefine13Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInvoiceHeader.cvendefine13Column] = value;
                }
            }
            
            
            public double cvendefine14 {
                get {
                    try {
                        return ((double)(this[this.tableInvoiceHeader.cvendefine14Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInvoiceHeader.cvendefine14Column] = value;
                }
            }
            
            
            public System.DateTime cvendefine15 {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableInvoiceHeader.cvendefine15Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInvoiceHeader.cvendefine15Column] = value;
                }
            }
            
            
            public System.DateTime cvendefine16 {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableInvoiceHeader.cvendefine16Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInvoiceHeader.cvendefine16Column] = value;
                }
            }
            
            public System.DateTime dmodifydate {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableInvoiceHeader.dmodifydateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInvoiceHeader.dmodifydateColumn] = value;
                }
            }
            
            public string cmodifier {
                get {
                    try {
                        return ((string)(this[this.tableInvoiceHeader.cmodifierColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInvoiceHeader.cmodifierColumn] = value;
                }
            }
            
            public System.DateTime dcreatesystime {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableInvoiceHeader.dcreatesystimeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInvoiceHeader.dcreatesystimeColumn] = value;
                }
            }
            
            public System.DateTime dmodifysystime {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableInvoiceHeader.dmodifysystimeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInvoiceHeader.dmodifysystimeColumn] = value;
                }
            }
            
            public bool IsidNull() {
                return this.IsNull(this.tableInvoiceHeader.idColumn);
            }

            public void SetidNull() {
                this[this.tableInvoiceHeader.idColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsguidNull() {
                return this.IsNull(this.tableInvoiceHeader.guidColumn);
            }
            
            public void SetguidNull() {
                this[this.tableInvoiceHeader.guidColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsccodeNull() {
                return this.IsNull(this.tableInvoiceHeader.ccodeColumn);
            }
            
            public void SetccodeNull() {
                this[this.tableInvoiceHeader.ccodeColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsddateNull() {
                return this.IsNull(this.tableInvoiceHeader.ddateColumn);
            }
            
            public void SetddateNull() {
                this[this.tableInvoiceHeader.ddateColumn] = global::System.Convert.DBNull;
            }
            
            public bool IscoriinvnoNull() {
                return this.IsNull(this.tableInvoiceHeader.coriinvnoColumn);
            }
            
            public void SetcoriinvnoNull() {
                this[this.tableInvoiceHeader.coriinvnoColumn] = global::System.Convert.DBNull;
            }
            
            public bool IscgeneralordercodeNull() {
                return this.IsNull(this.tableInvoiceHeader.cgeneralordercodeColumn);
            }
            
            public void SetcgeneralordercodeNull() {
                this[this.tableInvoiceHeader.cgeneralordercodeColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsdcreatedateNull() {
                return this.IsNull(this.tableInvoiceHeader.dcreatedateColumn);
            }
            
            public void SetdcreatedateNull() {
                this[this.tableInvoiceHeader.dcreatedateColumn] = global::System.Convert.DBNull;
            }
            
            public bool IscvencodeNull() {
                return this.IsNull(this.tableInvoiceHeader.cvencodeColumn);
            }
            
            public void SetcvencodeNull() {
                this[this.tableInvoiceHeader.cvencodeColumn] = global::System.Convert.DBNull;
            }
            
            public bool IscvennameNull() {
                return this.IsNull(this.tableInvoiceHeader.cvennameColumn);
            }
            
            public void SetcvennameNull() {
                this[this.tableInvoiceHeader.cvennameColumn] = global::System.Convert.DBNull;
            }
            
            public bool IscvenabbnameNull() {
                return this.IsNull(this.tableInvoiceHeader.cvenabbnameColumn);
            }
            
            public void SetcvenabbnameNull() {
                this[this.tableInvoiceHeader.cvenabbnameColumn] = global::System.Convert.DBNull;
            }
            
            public bool IscVenEnNameNull() {
                return this.IsNull(this.tableInvoiceHeader.cVenEnNameColumn);
            }
            
            public void SetcVenEnNameNull() {
                this[this.tableInvoiceHeader.cVenEnNameColumn] = global::System.Convert.DBNull;
            }
            
            public bool IscinsteadcodeNull() {
                return this.IsNull(this.tableInvoiceHeader.cinsteadcodeColumn);
            }
            
            public void SetcinsteadcodeNull() {
                this[this.tableInvoiceHeader.cinsteadcodeColumn] = global::System.Convert.DBNull;
            }
            
            public bool IscinsteadnameNull() {
                return this.IsNull(this.tableInvoiceHeader.cinsteadnameColumn);
            }
            
            public void SetcinsteadnameNull() {
                this[this.tableInvoiceHeader.cinsteadnameColumn] = global::System.Convert.DBNull;
            }
            
            public bool IscdepcodeNull() {
                return this.IsNull(this.tableInvoiceHeader.cdepcodeColumn);
            }
            
            public void SetcdepcodeNull() {
                this[this.tableInvoiceHeader.cdepcodeColumn] = global::System.Convert.DBNull;
            }
            
            public bool IscdepnameNull() {
                return this.IsNull(this.tableInvoiceHeader.cdepnameColumn);
            }
            
            public void SetcdepnameNull() {
                this[this.tableInvoiceHeader.cdepnameColumn] = global::System.Convert.DBNull;
            }
            
            public bool IscpersoncodeNull() {
                return this.IsNull(this.tableInvoiceHeader.cpersoncodeColumn);
            }
            
            public void SetcpersoncodeNull() {
                this[this.tableInvoiceHeader.cpersoncodeColumn] = global::System.Convert.DBNull;
            }
            
            public bool IscpersonnameNull() {
                return this.IsNull(this.tableInvoiceHeader.cpersonnameColumn);
            }
            
            public void SetcpersonnameNull() {
                this[this.tableInvoiceHeader.cpersonnameColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsiimbustypeNull() {
                return this.IsNull(this.tableInvoiceHeader.iimbustypeColumn);
            }
            
            public void SetiimbustypeNull() {
                this[this.tableInvoiceHeader.iimbustypeColumn] = global::System.Convert.DBNull;
            }
            
            public bool IscimbustypeNull() {
                return this.IsNull(this.tableInvoiceHeader.cimbustypeColumn);
            }
            
            public void SetcimbustypeNull() {
                this[this.tableInvoiceHeader.cimbustypeColumn] = global::System.Convert.DBNull;
            }
            
            public bool IscptcodeNull() {
                return this.IsNull(this.tableInvoiceHeader.cptcodeColumn);
            }
            
            public void SetcptcodeNull() {
                this[this.tableInvoiceHeader.cptcodeColumn] = global::System.Convert.DBNull;
            }
            
            public bool IscptnameNull() {
                return this.IsNull(this.tableInvoiceHeader.cptnameColumn);
            }
            
            public void SetcptnameNull() {
                this[this.tableInvoiceHeader.cptnameColumn] = global::System.Convert.DBNull;
            }
            
            public bool IscinvoicetypecodeNull() {
                return this.IsNull(this.tableInvoiceHeader.cinvoicetypecodeColumn);
            }
            
            public void SetcinvoicetypecodeNull() {
                this[this.tableInvoiceHeader.cinvoicetypecodeColumn] = global::System.Convert.DBNull;
            }
            
            public bool IscinvoicetypenameNull() {
                return this.IsNull(this.tableInvoiceHeader.cinvoicetypenameColumn);
            }
            
            public void SetcinvoicetypenameNull() {
                this[this.tableInvoiceHeader.cinvoicetypenameColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsitmidNull() {
                return this.IsNull(this.tableInvoiceHeader.itmidColumn);
            }
            
            public void SetitmidNull() {
                this[this.tableInvoiceHeader.itmidColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsctmcodeNull() {
                return this.IsNull(this.tableInvoiceHeader.ctmcodeColumn);
            }
            
            public void SetctmcodeNull() {
                this[this.tableInvoiceHeader.ctmcodeColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsctmnameNull() {
                return this.IsNull(this.tableInvoiceHeader.ctmnameColumn);
            }
            
            public void SetctmnameNull() {
                this[this.tableInvoiceHeader.ctmnameColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsctransordercodeNull() {
                return this.IsNull(this.tableInvoiceHeader.ctransordercodeColumn);
            }
            
            public void SetctransordercodeNull() {
                this[this.tableInvoiceHeader.ctransordercodeColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsiincotermidNull() {
                return this.IsNull(this.tableInvoiceHeader.iincotermidColumn);
            }
            
            public void SetiincotermidNull() {
                this[this.tableInvoiceHeader.iincotermidColumn] = global::System.Convert.DBNull;
            }
            
            public bool IscincotermcodeNull() {
                return this.IsNull(this.tableInvoiceHeader.cincotermcodeColumn);
            }
            
            public void SetcincotermcodeNull() {
                this[this.tableInvoiceHeader.cincotermcodeColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsccreditcodeNull() {
                return this.IsNull(this.tableInvoiceHeader.ccreditcodeColumn);
            }
            
            public void SetccreditcodeNull() {
                this[this.tableInvoiceHeader.ccreditcodeColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsdcreditdateNull() {
                return this.IsNull(this.tableInvoiceHeader.dcreditdateColumn);
            }
            
            public void SetdcreditdateNull() {
                this[this.tableInvoiceHeader.dcreditdateColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsccreditbankNull() {
                return this.IsNull(this.tableInvoiceHeader.ccreditbankColumn);
            }
            
            public void SetccreditbankNull() {
                this[this.tableInvoiceHeader.ccreditbankColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsccreditbankaccountNull() {
                return this.IsNull(this.tableInvoiceHeader.ccreditbankaccountColumn);
            }
            
            public void SetccreditbankaccountNull() {
                this[this.tableInvoiceHeader.ccreditbankaccountColumn] = global::System.Convert.DBNull;
            }
            
            public bool IscpaycodeNull() {
                return this.IsNull(this.tableInvoiceHeader.cpaycodeColumn);
            }
            
            public void SetcpaycodeNull() {
                this[this.tableInvoiceHeader.cpaycodeColumn] = global::System.Convert.DBNull;
            }
            
            public bool IscpaynameNull() {
                return this.IsNull(this.tableInvoiceHeader.cpaynameColumn);
            }
            
            public void SetcpaynameNull() {
                this[this.tableInvoiceHeader.cpaynameColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsfgeneraloverflowrangeNull() {
                return this.IsNull(this.tableInvoiceHeader.fgeneraloverflowrangeColumn);
            }
            
            public void SetfgeneraloverflowrangeNull() {
                this[this.tableInvoiceHeader.fgeneraloverflowrangeColumn] = global::System.Convert.DBNull;
            }
            
            public bool IscgatheringplanNull() {
                return this.IsNull(this.tableInvoiceHeader.cgatheringplanColumn);
            }
            
            public void SetcgatheringplanNull() {
                this[this.tableInvoiceHeader.cgatheringplanColumn] = global::System.Convert.DBNull;
            }
            
            public bool IscgatheringplannameNull() {
                return this.IsNull(this.tableInvoiceHeader.cgatheringplannameColumn);
            }
            
            public void SetcgatheringplannameNull() {
                this[this.tableInvoiceHeader.cgatheringplannameColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsicreditdaysNull() {
                return this.IsNull(this.tableInvoiceHeader.icreditdaysColumn);
            }
            
            public void SeticreditdaysNull() {
                this[this.tableInvoiceHeader.icreditdaysColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsdcreditstartNull() {
                return this.IsNull(this.tableInvoiceHeader.dcreditstartColumn);
            }
            
            public void SetdcreditstartNull() {
                this[this.tableInvoiceHeader.dcreditstartColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsdgatheringdateNull() {
                return this.IsNull(this.tableInvoiceHeader.dgatheringdateColumn);
            }
            
            public void SetdgatheringdateNull() {
                this[this.tableInvoiceHeader.dgatheringdateColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsdportdateNull() {
                return this.IsNull(this.tableInvoiceHeader.dportdateColumn);
            }
            
            public void SetdportdateNull() {
                this[this.tableInvoiceHeader.dportdateColumn] = global::System.Convert.DBNull;
            }
            
            public bool IscsvencodeNull() {
                return this.IsNull(this.tableInvoiceHeader.csvencodeColumn);
            }
            
            public void SetcsvencodeNull() {
                this[this.tableInvoiceHeader.csvencodeColumn] = global::System.Convert.DBNull;
            }
            
            public bool IscsvennameNull() {
                return this.IsNull(this.tableInvoiceHeader.csvennameColumn);
            }
            
            public void SetcsvennameNull() {
                this[this.tableInvoiceHeader.csvennameColumn] = global::System.Convert.DBNull;
            }
            
            public bool Iscexch_codeNull() {
                return this.IsNull(this.tableInvoiceHeader.cexch_codeColumn);
            }
            
            public void Setcexch_codeNull() {
                this[this.tableInvoiceHeader.cexch_codeColumn] = global::System.Convert.DBNull;
            }
            
            public bool Iscexch_nameNull() {
                return this.IsNull(this.tableInvoiceHeader.cexch_nameColumn);
            }
            
            public void Setcexch_nameNull() {
                this[this.tableInvoiceHeader.cexch_nameColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsfexchrateNull() {
                return this.IsNull(this.tableInvoiceHeader.fexchrateColumn);
            }
            
            public void SetfexchrateNull() {
                this[this.tableInvoiceHeader.fexchrateColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsidecNull() {
                return this.IsNull(this.tableInvoiceHeader.idecColumn);
            }
            
            public void SetidecNull() {
                this[this.tableInvoiceHeader.idecColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsbcalNull() {
                return this.IsNull(this.tableInvoiceHeader.bcalColumn);
            }
            
            public void SetbcalNull() {
                this[this.tableInvoiceHeader.bcalColumn] = global::System.Convert.DBNull;
            }
            
            public bool IscaportcodeNull() {
                return this.IsNull(this.tableInvoiceHeader.caportcodeColumn);
            }
            
            public void SetcaportcodeNull() {
                this[this.tableInvoiceHeader.caportcodeColumn] = global::System.Convert.DBNull;
            }
            
            public bool IscaportnameNull() {
                return this.IsNull(this.tableInvoiceHeader.caportnameColumn);
            }
            
            public void SetcaportnameNull() {
                this[this.tableInvoiceHeader.caportnameColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsiaportidNull() {
                return this.IsNull(this.tableInvoiceHeader.iaportidColumn);
            }
            
            public void SetiaportidNull() {
                this[this.tableInvoiceHeader.iaportidColumn] = global::System.Convert.DBNull;
            }
            
            public bool IscaportenglishNull() {
                return this.IsNull(this.tableInvoiceHeader.caportenglishColumn);
            }
            
            public void SetcaportenglishNull() {
                this[this.tableInvoiceHeader.caportenglishColumn] = global::System.Convert.DBNull;
            }
            
            public bool IscsportcodeNull() {
                return this.IsNull(this.tableInvoiceHeader.csportcodeColumn);
            }
            
            public void SetcsportcodeNull() {
                this[this.tableInvoiceHeader.csportcodeColumn] = global::System.Convert.DBNull;
            }
            
            public bool IscsportnameNull() {
                return this.IsNull(this.tableInvoiceHeader.csportnameColumn);
            }
            
            public void SetcsportnameNull() {
                this[this.tableInvoiceHeader.csportnameColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsisportidNull() {
                return this.IsNull(this.tableInvoiceHeader.isportidColumn);
            }
            
            public void SetisportidNull() {
                this[this.tableInvoiceHeader.isportidColumn] = global::System.Convert.DBNull;
            }
            
            public bool IscsportenglishNull() {
                return this.IsNull(this.tableInvoiceHeader.csportenglishColumn);
            }
            
            public void SetcsportenglishNull() {
                this[this.tableInvoiceHeader.csportenglishColumn] = global::System.Convert.DBNull;
            }
            
            public bool IscarrivalplaceNull() {
                return this.IsNull(this.tableInvoiceHeader.carrivalplaceColumn);
            }
            
            public void SetcarrivalplaceNull() {
                this[this.tableInvoiceHeader.carrivalplaceColumn] = global::System.Convert.DBNull;
            }
            
            public bool IscmemoNull() {
                return this.IsNull(this.tableInvoiceHeader.cmemoColumn);
            }
            
            public void SetcmemoNull() {
                this[this.tableInvoiceHeader.cmemoColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsdpaymentNull() {
                return this.IsNull(this.tableInvoiceHeader.dpaymentColumn);
            }
            
            public void SetdpaymentNull() {
                this[this.tableInvoiceHeader.dpaymentColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsdcalcNull() {
                return this.IsNull(this.tableInvoiceHeader.dcalcColumn);
            }
            
            public void SetdcalcNull() {
                this[this.tableInvoiceHeader.dcalcColumn] = global::System.Convert.DBNull;
            }
            
            public bool IscoperatorcodeNull() {
                return this.IsNull(this.tableInvoiceHeader.coperatorcodeColumn);
            }
            
            public void SetcoperatorcodeNull() {
                this[this.tableInvoiceHeader.coperatorcodeColumn] = global::System.Convert.DBNull;
            }
            
            public bool IscmakerNull() {
                return this.IsNull(this.tableInvoiceHeader.cmakerColumn);
            }
            
            public void SetcmakerNull() {
                this[this.tableInvoiceHeader.cmakerColumn] = global::System.Convert.DBNull;
            }
            
            public bool IscverifierNull() {
                return this.IsNull(this.tableInvoiceHeader.cverifierColumn);
            }
            
            public void SetcverifierNull() {
                this[this.tableInvoiceHeader.cverifierColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsdverifierdateNull() {
                return this.IsNull(this.tableInvoiceHeader.dverifierdateColumn);
            }
            
            public void SetdverifierdateNull() {
                this[this.tableInvoiceHeader.dverifierdateColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsiverifystateNull() {
                return this.IsNull(this.tableInvoiceHeader.iverifystateColumn);
            }
            
            public void SetiverifystateNull() {
                this[this.tableInvoiceHeader.iverifystateColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsivtidNull() {
                return this.IsNull(this.tableInvoiceHeader.ivtidColumn);
            }
            
            public void SetivtidNull() {
                this[this.tableInvoiceHeader.ivtidColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsuftsNull() {
                return this.IsNull(this.tableInvoiceHeader.uftsColumn);
            }
            
            public void SetuftsNull() {
                this[this.tableInvoiceHeader.uftsColumn] = global::System.Convert.DBNull;
            }
            
            public bool IscvouchtypeNull() {
                return this.IsNull(this.tableInvoiceHeader.cvouchtypeColumn);
            }
            
            public void SetcvouchtypeNull() {
                this[this.tableInvoiceHeader.cvouchtypeColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsiCalcMarkNull() {
                return this.IsNull(this.tableInvoiceHeader.iCalcMarkColumn);
            }
            
            public void SetiCalcMarkNull() {
                this[this.tableInvoiceHeader.iCalcMarkColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsbiminitNull() {
                return this.IsNull(this.tableInvoiceHeader.biminitColumn);
            }
            
            public void SetbiminitNull() {
                this[this.tableInvoiceHeader.biminitColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsbapinitNull() {
                return this.IsNull(this.tableInvoiceHeader.bapinitColumn);
            }
            
            public void SetbapinitNull() {
                this[this.tableInvoiceHeader.bapinitColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsiorderidNull() {
                return this.IsNull(this.tableInvoiceHeader.iorderidColumn);
            }
            
            public void SetiorderidNull() {
                this[this.tableInvoiceHeader.iorderidColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsipaymentNull() {
                return this.IsNull(this.tableInvoiceHeader.ipaymentColumn);
            }
            
            public void SetipaymentNull() {
                this[this.tableInvoiceHeader.ipaymentColumn] = global::System.Convert.DBNull;
            }
            
            public bool IscpaymentNull() {
                return this.IsNull(this.tableInvoiceHeader.cpaymentColumn);
            }
            
            public void SetcpaymentNull() {
                this[this.tableInvoiceHeader.cpaymentColumn] = global::System.Convert.DBNull;
            }
            
            public bool IscsccodeNull() {
                return this.IsNull(this.tableInvoiceHeader.csccodeColumn);
            }
            
            public void SetcsccodeNull() {
                this[this.tableInvoiceHeader.csccodeColumn] = global::System.Convert.DBNull;
            }
            
            public bool IscscnameNull() {
                return this.IsNull(this.tableInvoiceHeader.cscnameColumn);
            }
            
            public void SetcscnameNull() {
                this[this.tableInvoiceHeader.cscnameColumn] = global::System.Convert.DBNull;
            }
            
            public bool IscscennameNull() {
                return this.IsNull(this.tableInvoiceHeader.cscennameColumn);
            }
            
            public void SetcscennameNull() {
                this[this.tableInvoiceHeader.cscennameColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsccancelnoNull() {
                return this.IsNull(this.tableInvoiceHeader.ccancelnoColumn);
            }
            
            public void SetccancelnoNull() {
                this[this.tableInvoiceHeader.ccancelnoColumn] = global::System.Convert.DBNull;
            }
            
            public bool Iscdefine1Null() {
                return this.IsNull(this.tableInvoiceHeader.cdefine1Column);
            }
            
            public void Setcdefine1Null() {
                this[this.tableInvoiceHeader.cdefine1Column] = global::System.Convert.DBNull;
            }
            
            public bool Iscdefine2Null() {
                return this.IsNull(this.tableInvoiceHeader.cdefine2Column);
            }
            
            public void Setcdefine2Null() {
                this[this.tableInvoiceHeader.cdefine2Column] = global::System.Convert.DBNull;
            }
            
            public bool Iscdefine3Null() {
                return this.IsNull(this.tableInvoiceHeader.cdefine3Column);
            }
            
            public void Setcdefine3Null() {
                this[this.tableInvoiceHeader.cdefine3Column] = global::System.Convert.DBNull;
            }
            
            public bool Iscdefine4Null() {
                return this.IsNull(this.tableInvoiceHeader.cdefine4Column);
            }
            
            public void Setcdefine4Null() {
                this[this.tableInvoiceHeader.cdefine4Column] = global::System.Convert.DBNull;
            }
            
            public bool Iscdefine5Null() {
                return this.IsNull(this.tableInvoiceHeader.cdefine5Column);
            }
            
            public void Setcdefine5Null() {
                this[this.tableInvoiceHeader.cdefine5Column] = global::System.Convert.DBNull;
            }
            
            public bool Iscdefine6Null() {
                return this.IsNull(this.tableInvoiceHeader.cdefine6Column);
            }
            
            public void Setcdefine6Null() {
                this[this.tableInvoiceHeader.cdefine6Column] = global::System.Convert.DBNull;
            }
            
            public bool Iscdefine7Null() {
                return this.IsNull(this.tableInvoiceHeader.cdefine7Column);
            }
            
            public void Setcdefine7Null() {
                this[this.tableInvoiceHeader.cdefine7Column] = global::System.Convert.DBNull;
            }
            
            public bool Iscdefine8Null() {
                return this.IsNull(this.tableInvoiceHeader.cdefine8Column);
            }
            
            public void Setcdefine8Null() {
                this[this.tableInvoiceHeader.cdefine8Column] = global::System.Convert.DBNull;
            }
            
            public bool Iscdefine9Null() {
                return this.IsNull(this.tableInvoiceHeader.cdefine9Column);
            }
            
            public void Setcdefine9Null() {
                this[this.tableInvoiceHeader.cdefine9Column] = global::System.Convert.DBNull;
            }
            
            public bool Iscdefine10Null() {
                return this.IsNull(this.tableInvoiceHeader.cdefine10Column);
            }
            
            public void Setcdefine10Null() {
                this[this.tableInvoiceHeader.cdefine10Column] = global::System.Convert.DBNull;
            }
            
            public bool Iscdefine11Null() {
                return this.IsNull(this.tableInvoiceHeader.cdefine11Column);
            }
            
            public void Setcdefine11Null() {
                this[this.tableInvoiceHeader.cdefine11Column] = global::System.Convert.DBNull;
            }
            
            public bool Iscdefine12Null() {
                return this.IsNull(this.tableInvoiceHeader.cdefine12Column);
            }
            
            public void Setcdefine12Null() {
                this[this.tableInvoiceHeader.cdefine12Column] = global::System.Convert.DBNull;
            }
            
            public bool Iscdefine13Null() {
                return this.IsNull(this.tableInvoiceHeader.cdefine13Column);
            }
            
            public void Setcdefine13Null() {
                this[this.tableInvoiceHeader.cdefine13Column] = global::System.Convert.DBNull;
            }
            
            public bool Iscdefine14Null() {
                return this.IsNull(this.tableInvoiceHeader.cdefine14Column);
            }
            
            public void Setcdefine14Null() {
                this[this.tableInvoiceHeader.cdefine14Column] = global::System.Convert.DBNull;
            }
            
            public bool Iscdefine15Null() {
                return this.IsNull(this.tableInvoiceHeader.cdefine15Column);
            }
            
            public void Setcdefine15Null() {
                this[this.tableInvoiceHeader.cdefine15Column] = global::System.Convert.DBNull;
            }
            
            public bool Iscdefine16Null() {
                return this.IsNull(this.tableInvoiceHeader.cdefine16Column);
            }
            
            public void Setcdefine16Null() {
                this[this.tableInvoiceHeader.cdefine16Column] = global::System.Convert.DBNull;
            }
            
            public bool IsbGeneFollowVoucherNull() {
                return this.IsNull(this.tableInvoiceHeader.bGeneFollowVoucherColumn);
            }
            
            public void SetbGeneFollowVoucherNull() {
                this[this.tableInvoiceHeader.bGeneFollowVoucherColumn] = global::System.Convert.DBNull;
            }
            
            public bool Iscvendefine1Null() {
                return this.IsNull(this.tableInvoiceHeader.cvendefine1Column);
            }
            
            public void Setcvendefine1Null() {
                this[this.tableInvoiceHeader.cvendefine1Column] = global::System.Convert.DBNull;
            }
            
            public bool Iscvendefine2Null() {
                return this.IsNull(this.tableInvoiceHeader.cvendefine2Column);
            }
            
            public void Setcvendefine2Null() {
                this[this.tableInvoiceHeader.cvendefine2Column] = global::System.Convert.DBNull;
            }
            
            public bool Iscvendefine3Null() {
                return this.IsNull(this.tableInvoiceHeader.cvendefine3Column);
            }
            
            public void Setcvendefine3Null() {
                this[this.tableInvoiceHeader.cvendefine3Column] = global::System.Convert.DBNull;
            }
            
            public bool Iscvendefine4Null() {
                return this.IsNull(this.tableInvoiceHeader.cvendefine4Column);
            }
            
            public void Setcvendefine4Null() {
                this[this.tableInvoiceHeader.cvendefine4Column] = global::System.Convert.DBNull;
            }
            
            public bool Iscvendefine5Null() {
                return this.IsNull(this.tableInvoiceHeader.cvendefine5Column);
            }
            
            public void Setcvendefine5Null() {
                this[this.tableInvoiceHeader.cvendefine5Column] = global::System.Convert.DBNull;
            }
            
            public bool Iscvendefine6Null() {
                return this.IsNull(this.tableInvoiceHeader.cvendefine6Column);
            }
            
            public void Setcvendefine6Null() {
                this[this.tableInvoiceHeader.cvendefine6Column] = global::System.Convert.DBNull;
            }
            
            public bool Iscvendefine7Null() {
                return this.IsNull(this.tableInvoiceHeader.cvendefine7Column);
            }
            
            public void Setcvendefine7Null() {
                this[this.tableInvoiceHeader.cvendefine7Column] = global::System.Convert.DBNull;
            }
            
            public bool Iscvendefine8Null() {
                return this.IsNull(this.tableInvoiceHeader.cvendefine8Column);
            }
            
            public void Setcvendefine8Null() {
                this[this.tableInvoiceHeader.cvendefine8Column] = global::System.Convert.DBNull;
            }
            
            public bool Iscvendefine9Null() {
                return this.IsNull(this.tableInvoiceHeader.cvendefine9Column);
            }
            
            public void Setcvendefine9Null() {
                this[this.tableInvoiceHeader.cvendefine9Column] = global::System.Convert.DBNull;
            }
            
            public bool Iscvendefine10Null() {
                return this.IsNull(this.tableInvoiceHeader.cvendefine10Column);
            }
            
            public void Setcvendefine10Null() {
                this[this.tableInvoiceHeader.cvendefine10Column] = global::System.Convert.DBNull;
            }
            
            public bool Iscvendefine11Null() {
                return this.IsNull(this.tableInvoiceHeader.cvendefine11Column);
            }
            
            public void Setcvendefine11Null() {
                this[this.tableInvoiceHeader.cvendefine11Column] = global::System.Convert.DBNull;
            }
            
            public bool Iscvendefine12Null() {
                return this.IsNull(this.tableInvoiceHeader.cvendefine12Column);
            }
            
            public void Setcvendefine12Null() {
                this[this.tableInvoiceHeader.cvendefine12Column] = global::System.Convert.DBNull;
            }
            
            public bool Iscvendefine13Null() {
                return this.IsNull(this.tableInvoiceHeader.cvendefine13Column);
            }
            
            public void Setcvendefine13Null() {
                this[this.tableInvoiceHeader.cvendefine13Column] = global::System.Convert.DBNull;
            }
            
            public bool Iscvendefine14Null() {
                return this.IsNull(this.tableInvoiceHeader.cvendefine14Column);
            }
            
            public void Setcvendefine14Null() {
                this[this.tableInvoiceHeader.cvendefine14Column] = global::System.Convert.DBNull;
            }
            
            public bool Iscvendefine15Null() {
                return this.IsNull(this.tableInvoiceHeader.cvendefine15Column);
            }
            
            public void Setcvendefine15Null() {
                this[this.tableInvoiceHeader.cvendefine15Column] = global::System.Convert.DBNull;
            }
            
            public bool Iscvendefine16Null() {
                return this.IsNull(this.tableInvoiceHeader.cvendefine16Column);
            }
            
            public void Setcvendefine16Null() {
                this[this.tableInvoiceHeader.cvendefine16Column] = global::System.Convert.DBNull;
            }
        }
    }
}
#pragma warning restore 1591

namespace SelsaRo.U8.IM.Framework.DataModle {
    using System;


    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    [global::System.Serializable()]
    [global::System.Diagnostics.DebuggerStepThrough()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    public partial class Credit : IMDataSet {

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.Diagnostics.DebuggerStepThrough()]
        public partial class CreditHeaderRow : IMDataRow {
            public decimal fexsettleupmoney {
                get {
                    try {
                        return ((decimal)(this[this.tableCreditHeader.fexsettleupmoneyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableCreditHeader.fexsettleupmoneyColumn] = value;
                }
            }

            public System.DateTime dexsettleupdate {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableCreditHeader.dexsettleupdateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableCreditHeader.dexsettleupdateColumn] = value;
                }
            }
            public System.DateTime ddate {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableCreditHeader.ddateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableCreditHeader.ddateColumn] = value;
                }
            }

            public string cmaker {
                get {
                    try {
                        return ((string)(this[this.tableCreditHeader.cmakerColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableCreditHeader.cmakerColumn] = value;
                }
            }

            public string ccloser {
                get {
                    try {
                        return ((string)(this[this.tableCreditHeader.ccloserColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableCreditHeader.ccloserColumn] = value;
                }
            }

            public string cverifier {
                get {
                    try {
                        return ((string)(this[this.tableCreditHeader.cverifierColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableCreditHeader.cverifierColumn] = value;
                }
            }

            public System.DateTime dverifierdate {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableCreditHeader.dverifierdateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableCreditHeader.dverifierdateColumn] = value;
                }
            }

            public int iverifystate {
                get {
                    try {
                        return ((int)(this[this.tableCreditHeader.iverifystateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableCreditHeader.iverifystateColumn] = value;
                }
            }

            public int iflowstate {
                get {
                    try {
                        return ((int)(this[this.tableCreditHeader.iflowstateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableCreditHeader.iflowstateColumn] = value;
                }
            }

            public int ireturncount {
                get {
                    try {
                        return ((int)(this[this.tableCreditHeader.ireturncountColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableCreditHeader.ireturncountColumn] = value;
                }
            }

            public string calter {
                get {
                    try {
                        return ((string)(this[this.tableCreditHeader.calterColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableCreditHeader.calterColumn] = value;
                }
            }

            public System.DateTime dalterdate {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableCreditHeader.dalterdateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableCreditHeader.dalterdateColumn] = value;
                }
            }

            public string ufts {
                get {
                    try {
                        return ((string)(this[this.tableCreditHeader.uftsColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableCreditHeader.uftsColumn] = value;
                }
            }

            public int ivtid {
                get {
                    try {
                        return ((int)(this[this.tableCreditHeader.ivtidColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableCreditHeader.ivtidColumn] = value;
                }
            }

            public string cvouchtype {
                get {
                    try {
                        return ((string)(this[this.tableCreditHeader.cvouchtypeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableCreditHeader.cvouchtypeColumn] = value;
                }
            }

            public int idec {
                get {
                    try {
                        return ((int)(this[this.tableCreditHeader.idecColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableCreditHeader.idecColumn] = value;
                }
            }

            public bool bcal {
                get {
                    try {
                        return ((bool)(this[this.tableCreditHeader.bcalColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableCreditHeader.bcalColumn] = value;
                }
            }

            public bool iswfcontrolled {
                get {
                    try {
                        return ((bool)(this[this.tableCreditHeader.iswfcontrolledColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableCreditHeader.iswfcontrolledColumn] = value;
                }
            }

            public System.DateTime dclosedate {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableCreditHeader.dclosedateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableCreditHeader.dclosedateColumn] = value;
                }
            }

            public string cpaystyle {
                get {
                    try {
                        return ((string)(this[this.tableCreditHeader.cpaystyleColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableCreditHeader.cpaystyleColumn] = value;
                }
            }

            public string cpayday {
                get {
                    try {
                        return ((string)(this[this.tableCreditHeader.cpaydayColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableCreditHeader.cpaydayColumn] = value;
                }
            }

            public string ccancel {
                get {
                    try {
                        return ((string)(this[this.tableCreditHeader.ccancelColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableCreditHeader.ccancelColumn] = value;
                }
            }

            public string cconvert {
                get {
                    try {
                        return ((string)(this[this.tableCreditHeader.cconvertColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableCreditHeader.cconvertColumn] = value;
                }
            }

            public string cscname {
                get {
                    try {
                        return ((string)(this[this.tableCreditHeader.cscnameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableCreditHeader.cscnameColumn] = value;
                }
            }

            public string cSCEnName {
                get {
                    try {
                        return ((string)(this[this.tableCreditHeader.cSCEnNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableCreditHeader.cSCEnNameColumn] = value;
                }
            }

            public int isportid {
                get {
                    try {
                        return ((int)(this[this.tableCreditHeader.isportidColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableCreditHeader.isportidColumn] = value;
                }
            }

            public string csportname {
                get {
                    try {
                        return ((string)(this[this.tableCreditHeader.csportnameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableCreditHeader.csportnameColumn] = value;
                }
            }

            public string csportenglish {
                get {
                    try {
                        return ((string)(this[this.tableCreditHeader.csportenglishColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableCreditHeader.csportenglishColumn] = value;
                }
            }

            public int iaportid {
                get {
                    try {
                        return ((int)(this[this.tableCreditHeader.iaportidColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableCreditHeader.iaportidColumn] = value;
                }
            }

            public string caportname {
                get {
                    try {
                        return ((string)(this[this.tableCreditHeader.caportnameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableCreditHeader.caportnameColumn] = value;
                }
            }

            public string caportenglish {
                get {
                    try {
                        return ((string)(this[this.tableCreditHeader.caportenglishColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableCreditHeader.caportenglishColumn] = value;
                }
            }

            public int itportid {
                get {
                    try {
                        return ((int)(this[this.tableCreditHeader.itportidColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableCreditHeader.itportidColumn] = value;
                }
            }

            public string ctportname {
                get {
                    try {
                        return ((string)(this[this.tableCreditHeader.ctportnameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableCreditHeader.ctportnameColumn] = value;
                }
            }

            public string ctportenglish {
                get {
                    try {
                        return ((string)(this[this.tableCreditHeader.ctportenglishColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableCreditHeader.ctportenglishColumn] = value;
                }
            }

            public string cbatchshipping {
                get {
                    try {
                        return ((string)(this[this.tableCreditHeader.cbatchshippingColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableCreditHeader.cbatchshippingColumn] = value;
                }
            }

            public string ctransport {
                get {
                    try {
                        return ((string)(this[this.tableCreditHeader.ctransportColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableCreditHeader.ctransportColumn] = value;
                }
            }

            public int iincotermid {
                get {
                    try {
                        return ((int)(this[this.tableCreditHeader.iincotermidColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableCreditHeader.iincotermidColumn] = value;
                }
            }

            public string cVenName {
                get {
                    try {
                        return ((string)(this[this.tableCreditHeader.cVenNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableCreditHeader.cVenNameColumn] = value;
                }
            }

            public string cVenAbbName {
                get {
                    try {
                        return ((string)(this[this.tableCreditHeader.cVenAbbNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableCreditHeader.cVenAbbNameColumn] = value;
                }
            }

            public string cVenEnName {
                get {
                    try {
                        return ((string)(this[this.tableCreditHeader.cVenEnNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableCreditHeader.cVenEnNameColumn] = value;
                }
            }

            public string cVenDefine1 {
                get {
                    try {
                        return ((string)(this[this.tableCreditHeader.cVenDefine1Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableCreditHeader.cVenDefine1Column] = value;
                }
            }

            public string cVenDefine2 {
                get {
                    try {
                        return ((string)(this[this.tableCreditHeader.cVenDefine2Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableCreditHeader.cVenDefine2Column] = value;
                }
            }

            public string cVenDefine3 {
                get {
                    try {
                        return ((string)(this[this.tableCreditHeader.cVenDefine3Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableCreditHeader.cVenDefine3Column] = value;
                }
            }

            public string cVenDefine4 {
                get {
                    try {
                        return ((string)(this[this.tableCreditHeader.cVenDefine4Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableCreditHeader.cVenDefine4Column] = value;
                }
            }

            public string cVenDefine5 {
                get {
                    try {
                        return ((string)(this[this.tableCreditHeader.cVenDefine5Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableCreditHeader.cVenDefine5Column] = value;
                }
            }

            public string cVenDefine6 {
                get {
                    try {
                        return ((string)(this[this.tableCreditHeader.cVenDefine6Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableCreditHeader.cVenDefine6Column] = value;
                }
            }

            public string cVenDefine7 {
                get {
                    try {
                        return ((string)(this[this.tableCreditHeader.cVenDefine7Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableCreditHeader.cVenDefine7Column] = value;
                }
            }

            public string cVenDefine8 {
                get {
                    try {
                        return ((string)(this[this.tableCreditHeader.cVenDefine8Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableCreditHeader.cVenDefine8Column] = value;
                }
            }

            public string cVenDefine9 {
                get {
                    try {
                        return ((string)(this[this.tableCreditHeader.cVenDefine9Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableCreditHeader.cVenDefine9Column] = value;
                }
            }

            public string cVenDefine10 {
                get {
                    try {
                        return ((string)(this[this.tableCreditHeader.cVenDefine10Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableCreditHeader.cVenDefine10Column] = value;
                }
            }

            public int cVenDefine11 {
                get {
                    try {
                        return ((int)(this[this.tableCreditHeader.cVenDefine11Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableCreditHeader.cVenDefine11Column] = value;
                }
            }

            public int cVenDefine12 {
                get {
                    try {
                        return ((int)(this[this.tableCreditHeader.cVenDefine12Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableCreditHeader.cVenDefine12Column] = value;
                }
            }

            public double cVenDefine13 {
                get {
                    try {
                        return ((double)(this[this.tableCreditHeader.cVenDefine13Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableCreditHeader.cVenDefine13Column] = value;
                }
            }

            public double cVenDefine14 {
                get {
                    try {
                        return ((double)(this[this.tableCreditHeader.cVenDefine14Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableCreditHeader.cVenDefine14Column] = value;
                }
            }

            public System.DateTime cVenDefine15 {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableCreditHeader.cVenDefine15Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableCreditHeader.cVenDefine15Column] = value;
                }
            }

            public System.DateTime cVenDefine16 {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableCreditHeader.cVenDefine16Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableCreditHeader.cVenDefine16Column] = value;
                }
            }

            public string ctmname {
                get {
                    try {
                        return ((string)(this[this.tableCreditHeader.ctmnameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableCreditHeader.ctmnameColumn] = value;
                }
            }

            public int itmid {
                get {
                    try {
                        return ((int)(this[this.tableCreditHeader.itmidColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableCreditHeader.itmidColumn] = value;
                }
            }

            public string cimbustype {
                get {
                    try {
                        return ((string)(this[this.tableCreditHeader.cimbustypeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableCreditHeader.cimbustypeColumn] = value;
                }
            }

            public string cptname {
                get {
                    try {
                        return ((string)(this[this.tableCreditHeader.cptnameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableCreditHeader.cptnameColumn] = value;
                }
            }

            public string cexch_code {
                get {
                    try {
                        return ((string)(this[this.tableCreditHeader.cexch_codeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableCreditHeader.cexch_codeColumn] = value;
                }
            }

            public string cdepname {
                get {
                    try {
                        return ((string)(this[this.tableCreditHeader.cdepnameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableCreditHeader.cdepnameColumn] = value;
                }
            }

            public string cpersonname {
                get {
                    try {
                        return ((string)(this[this.tableCreditHeader.cpersonnameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableCreditHeader.cpersonnameColumn] = value;
                }
            }

            public string csvenname {
                get {
                    try {
                        return ((string)(this[this.tableCreditHeader.csvennameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableCreditHeader.csvennameColumn] = value;
                }
            }

            public string cverifystate {
                get {
                    try {
                        return ((string)(this[this.tableCreditHeader.cverifystateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableCreditHeader.cverifystateColumn] = value;
                }
            }

            public int bVerifOrNot {
                get {
                    try {
                        return ((int)(this[this.tableCreditHeader.bVerifOrNotColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableCreditHeader.bVerifOrNotColumn] = value;
                }
            }

            public int bCloseOrNot {
                get {
                    try {
                        return ((int)(this[this.tableCreditHeader.bCloseOrNotColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableCreditHeader.bCloseOrNotColumn] = value;
                }
            }

            public System.DateTime dmodifydate {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableCreditHeader.dmodifydateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableCreditHeader.dmodifydateColumn] = value;
                }
            }

            public System.DateTime dprepaydate {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableCreditHeader.dprepaydateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableCreditHeader.dprepaydateColumn] = value;
                }
            }

            public string cmodifier {
                get {
                    try {
                        return ((string)(this[this.tableCreditHeader.cmodifierColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableCreditHeader.cmodifierColumn] = value;
                }
            }

            public System.DateTime dverifysystime {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableCreditHeader.dverifysystimeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableCreditHeader.dverifysystimeColumn] = value;
                }
            }

            public System.DateTime dcreatesystime {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableCreditHeader.dcreatesystimeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableCreditHeader.dcreatesystimeColumn] = value;
                }
            }

            public System.DateTime dmodifysystime {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableCreditHeader.dmodifysystimeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableCreditHeader.dmodifysystimeColumn] = value;
                }
            }

            public bool IsguidNull() {
                return this.IsNull(this.tableCreditHeader.guidColumn);
            }

            public void SetguidNull() {
                this[this.tableCreditHeader.guidColumn] = global::System.Convert.DBNull;
            }

            public bool IsidNull() {
                return this.IsNull(this.tableCreditHeader.idColumn);
            }

            public void SetidNull() {
                this[this.tableCreditHeader.idColumn] = global::System.Convert.DBNull;
            }

            public bool IscgeneralordercodeNull() {
                return this.IsNull(this.tableCreditHeader.cgeneralordercodeColumn);
            }

            public void SetcgeneralordercodeNull() {
                this[this.tableCreditHeader.cgeneralordercodeColumn] = global::System.Convert.DBNull;
            }

            public bool IsccreditoutercodeNull() {
                return this.IsNull(this.tableCreditHeader.ccreditoutercodeColumn);
            }

            public void SetccreditoutercodeNull() {
                this[this.tableCreditHeader.ccreditoutercodeColumn] = global::System.Convert.DBNull;
            }

            public bool IsccreditcodeNull() {
                return this.IsNull(this.tableCreditHeader.ccreditcodeColumn);
            }

            public void SetccreditcodeNull() {
                this[this.tableCreditHeader.ccreditcodeColumn] = global::System.Convert.DBNull;
            }

            public bool IsdcreditdateNull() {
                return this.IsNull(this.tableCreditHeader.dcreditdateColumn);
            }

            public void SetdcreditdateNull() {
                this[this.tableCreditHeader.dcreditdateColumn] = global::System.Convert.DBNull;
            }

            public bool IsccreditbankNull() {
                return this.IsNull(this.tableCreditHeader.ccreditbankColumn);
            }

            public void SetccreditbankNull() {
                this[this.tableCreditHeader.ccreditbankColumn] = global::System.Convert.DBNull;
            }

            public bool IsccreditbankaccountNull() {
                return this.IsNull(this.tableCreditHeader.ccreditbankaccountColumn);
            }

            public void SetccreditbankaccountNull() {
                this[this.tableCreditHeader.ccreditbankaccountColumn] = global::System.Convert.DBNull;
            }

            public bool IsccreditbankaddrNull() {
                return this.IsNull(this.tableCreditHeader.ccreditbankaddrColumn);
            }

            public void SetccreditbankaddrNull() {
                this[this.tableCreditHeader.ccreditbankaddrColumn] = global::System.Convert.DBNull;
            }

            public bool Isccreditbankenaddr1Null() {
                return this.IsNull(this.tableCreditHeader.ccreditbankenaddr1Column);
            }

            public void Setccreditbankenaddr1Null() {
                this[this.tableCreditHeader.ccreditbankenaddr1Column] = global::System.Convert.DBNull;
            }

            public bool Isccreditbankenaddr2Null() {
                return this.IsNull(this.tableCreditHeader.ccreditbankenaddr2Column);
            }

            public void Setccreditbankenaddr2Null() {
                this[this.tableCreditHeader.ccreditbankenaddr2Column] = global::System.Convert.DBNull;
            }

            public bool Isccreditbankenaddr3Null() {
                return this.IsNull(this.tableCreditHeader.ccreditbankenaddr3Column);
            }

            public void Setccreditbankenaddr3Null() {
                this[this.tableCreditHeader.ccreditbankenaddr3Column] = global::System.Convert.DBNull;
            }

            public bool Isccreditbankenaddr4Null() {
                return this.IsNull(this.tableCreditHeader.ccreditbankenaddr4Column);
            }

            public void Setccreditbankenaddr4Null() {
                this[this.tableCreditHeader.ccreditbankenaddr4Column] = global::System.Convert.DBNull;
            }

            public bool IsccreditbackensureNull() {
                return this.IsNull(this.tableCreditHeader.ccreditbackensureColumn);
            }

            public void SetccreditbackensureNull() {
                this[this.tableCreditHeader.ccreditbackensureColumn] = global::System.Convert.DBNull;
            }
        }
    }
}
#pragma warning restore 1591

namespace SelsaRo.U8.IM.Framework.DataModle {
    using System;
    
    public partial class Invoice : IMDataSet {
        public partial class InvoiceDetailRow : IMDataRow {
            
            /// <summary>
            ///获取发票行对应的原单据行标识的值
            ///</summary>
            public string objectid_source {
                get {
                    try {
                        return ((string)(this[this.tableInvoiceDetail.objectid_sourceColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInvoiceDetail.objectid_sourceColumn] = value;
                }
            }
            
            /// <summary>
            ///获取发票行对应的原单据行标识的值
            ///</summary>
            public int autoid_source {
                get {
                    try {
                        return ((int)(this[this.tableInvoiceDetail.autoid_sourceColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInvoiceDetail.autoid_sourceColumn] = value;
                }
            }
            
            /// <summary>
            ///获取发票行对应的原单据行标识的值
            ///</summary>
            public string ufts_source {
                get {
                    try {
                        return ((string)(this[this.tableInvoiceDetail.ufts_sourceColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInvoiceDetail.ufts_sourceColumn] = value;
                }
            }
            
            /// <summary>
            ///获取发票行对应的原单据行标识的值
            ///</summary>
            public int irowno_source {
                get {
                    try {
                        return ((int)(this[this.tableInvoiceDetail.irowno_sourceColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInvoiceDetail.irowno_sourceColumn] = value;
                }
            }
            
            /// <summary>
            ///获取发票行对应的自定义项&apos;cfree1&apos;的值
            ///</summary>
            public string cfree1 {
                get {
                    try {
                        return ((string)(this[this.tableInvoiceDetail.cfree1Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInvoiceDetail.cfree1Column] = value;
                }
            }
            
            /// <summary>
            ///获取发票行对应的自定义项&apos;cfree2&apos;的值
            ///</summary>
            public string cfree2 {
                get {
                    try {
                        return ((string)(this[this.tableInvoiceDetail.cfree2Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInvoiceDetail.cfree2Column] = value;
                }
            }
            
            /// <summary>
            ///获取发票行对应的自定义项&apos;cfree3&apos;的值
            ///</summary>
            public string cfree3 {
                get {
                    try {
                        return ((string)(this[this.tableInvoiceDetail.cfree3Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInvoiceDetail.cfree3Column] = value;
                }
            }
            
            /// <summary>
            ///获取发票行对应的自定义项&apos;cfree4&apos;的值
            ///</summary>
            public string cfree4 {
                get {
                    try {
                        return ((string)(this[this.tableInvoiceDetail.cfree4Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInvoiceDetail.cfree4Column] = value;
                }
            }
            
            /// <summary>
            ///获取发票行对应的自定义项&apos;cfree5&apos;的值
            ///</summary>
            public string cfree5 {
                get {
                    try {
                        return ((string)(this[this.tableInvoiceDetail.cfree5Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInvoiceDetail.cfree5Column] = value;
                }
            }
            
            /// <summary>
            ///获取发票行对应的自定义项&apos;cfree6&apos;的值
            ///</summary>
            public string cfree6 {
                get {
                    try {
                        return ((string)(this[this.tableInvoiceDetail.cfree6Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInvoiceDetail.cfree6Column] = value;
                }
            }
            
            /// <summary>
            ///获取发票行对应的自定义项&apos;cfree7&apos;的值
            ///</summary>
            public string cfree7 {
                get {
                    try {
                        return ((string)(this[this.tableInvoiceDetail.cfree7Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInvoiceDetail.cfree7Column] = value;
                }
            }
            
            /// <summary>
            ///获取发票行对应的自定义项&apos;cfree8&apos;的值
            ///</summary>
            public string cfree8 {
                get {
                    try {
                        return ((string)(this[this.tableInvoiceDetail.cfree8Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInvoiceDetail.cfree8Column] = value;
                }
            }
            
            /// <summary>
            ///获取发票行对应的自定义项&apos;cfree9&apos;的值
            ///</summary>
            public string cfree9 {
                get {
                    try {
                        return ((string)(this[this.tableInvoiceDetail.cfree9Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInvoiceDetail.cfree9Column] = value;
                }
            }
            
            /// <summary>
            ///获取发票行对应的自定义项&apos;cfree10&apos;的值
            ///</summary>
            public string cfree10 {
                get {
                    try {
                        return ((string)(this[this.tableInvoiceDetail.cfree10Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInvoiceDetail.cfree10Column] = value;
                }
            }
            
            /// <summary>
            ///获取发票行对应的自定义项&apos;cdefine22&apos;的值
            ///</summary>
            public string cdefine22 {
                get {
                    try {
                        return ((string)(this[this.tableInvoiceDetail.cdefine22Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInvoiceDetail.cdefine22Column] = value;
                }
            }
            
            /// <summary>
            ///获取发票行对应的自定义项&apos;cdefine23&apos;的值
            ///</summary>
            public string cdefine23 {
                get {
                    try {
                        return ((string)(this[this.tableInvoiceDetail.cdefine23Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInvoiceDetail.cdefine23Column] = value;
                }
            }
            
            /// <summary>
            ///获取发票行对应的自定义项&apos;cdefine24&apos;的值
            ///</summary>
            public string cdefine24 {
                get {
                    try {
                        return ((string)(this[this.tableInvoiceDetail.cdefine24Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInvoiceDetail.cdefine24Column] = value;
                }
            }
            
            /// <summary>
            ///获取发票行对应的自定义项&apos;cdefine25&apos;的值
            ///</summary>
            public string cdefine25 {
                get {
                    try {
                        return ((string)(this[this.tableInvoiceDetail.cdefine25Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInvoiceDetail.cdefine25Column] = value;
                }
            }
            
            /// <summary>
            ///获取发票行对应的自定义项&apos;cdefine26&apos;的值
            ///</summary>
            public string cdefine26 {
                get {
                    try {
                        return ((string)(this[this.tableInvoiceDetail.cdefine26Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInvoiceDetail.cdefine26Column] = value;
                }
            }
            
            /// <summary>
            ///获取发票行对应的自定义项&apos;cdefine27&apos;的值
            ///</summary>
            public string cdefine27 {
                get {
                    try {
                        return ((string)(this[this.tableInvoiceDetail.cdefine27Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInvoiceDetail.cdefine27Column] = value;
                }
            }
            
            /// <summary>
            ///获取发票行对应的自定义项&apos;cdefine28&apos;的值
            ///</summary>
            public string cdefine28 {
                get {
                    try {
                        return ((string)(this[this.tableInvoiceDetail.cdefine28Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInvoiceDetail.cdefine28Column] = value;
                }
            }
            
            /// <summary>
            ///获取发票行对应的自定义项&apos;cdefine29&apos;的值
            ///</summary>
            public string cdefine29 {
                get {
                    try {
                        return ((string)(this[this.tableInvoiceDetail.cdefine29Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInvoiceDetail.cdefine29Column] = value;
                }
            }
            
            /// <summary>
            ///获取发票行对应的自定义项&apos;cdefine30&apos;的值
            ///</summary>
            public string cdefine30 {
                get {
                    try {
                        return ((string)(this[this.tableInvoiceDetail.cdefine30Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInvoiceDetail.cdefine30Column] = value;
                }
            }
            
            /// <summary>
            ///获取发票行对应的自定义项&apos;cdefine31&apos;的值
            ///</summary>
            public string cdefine31 {
                get {
                    try {
                        return ((string)(this[this.tableInvoiceDetail.cdefine31Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInvoiceDetail.cdefine31Column] = value;
                }
            }
            
            /// <summary>
            ///获取发票行对应的自定义项&apos;cdefine32&apos;的值
            ///</summary>
            public string cdefine32 {
                get {
                    try {
                        return ((string)(this[this.tableInvoiceDetail.cdefine32Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInvoiceDetail.cdefine32Column] = value;
                }
            }
            
            /// <summary>
            ///获取发票行对应的自定义项&apos;cdefine33&apos;的值
            ///</summary>
            public string cdefine33 {
                get {
                    try {
                        return ((string)(this[this.tableInvoiceDetail.cdefine33Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInvoiceDetail.cdefine33Column] = value;
                }
            }
            
            /// <summary>
            ///获取发票行对应的自定义项&apos;cdefine34&apos;的值
            ///</summary>
            public string cdefine34 {
                get {
                    try {
                        return ((string)(this[this.tableInvoiceDetail.cdefine34Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInvoiceDetail.cdefine34Column] = value;
                }
            }
            
            /// <summary>
            ///获取发票行对应的自定义项&apos;cdefine35&apos;的值
            ///</summary>
            public string cdefine35 {
                get {
                    try {
                        return ((string)(this[this.tableInvoiceDetail.cdefine35Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInvoiceDetail.cdefine35Column] = value;
                }
            }
            
            /// <summary>
            ///获取发票行对应的自定义项&apos;cdefine36&apos;的值
            ///</summary>
            public System.DateTime cdefine36 {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableInvoiceDetail.cdefine36Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInvoiceDetail.cdefine36Column] = value;
                }
            }
            
            /// <summary>
            ///获取发票行对应的自定义项&apos;cdefine37&apos;的值
            ///</summary>
            public System.DateTime cdefine37 {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableInvoiceDetail.cdefine37Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInvoiceDetail.cdefine37Column] = value;
                }
            }
            
            /// <summary>
            ///获取发票行对应的存货自定义项&apos;cinvdefine1&apos;的值
            ///</summary>
            public string cinvdefine1 {
                get {
                    try {
                        return ((string)(this[this.tableInvoiceDetail.cinvdefine1Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInvoiceDetail.cinvdefine1Column] = value;
                }
            }
            
            /// <summary>
            ///获取发票行对应的存货自定义项&apos;cinvdefine2&apos;的值
            ///</summary>
            public string cinvdefine2 {
                get {
                    try {
                        return ((string)(this[this.tableInvoiceDetail.cinvdefine2Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInvoiceDetail.cinvdefine2Column] = value;
                }
            }
            
            /// <summary>
            ///获取发票行对应的存货自定义项&apos;cinvdefine3&apos;的值
            ///</summary>
            public string cinvdefine3 {
                get {
                    try {
                        return ((string)(this[this.tableInvoiceDetail.cinvdefine3Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInvoiceDetail.cinvdefine3Column] = value;
                }
            }
            
            /// <summary>
            ///获取发票行对应的存货自定义项&apos;cinvdefine4&apos;的值
            ///</summary>
            public string cinvdefine4 {
                get {
                    try {
                        return ((string)(this[this.tableInvoiceDetail.cinvdefine4Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInvoiceDetail.cinvdefine4Column] = value;
                }
            }
            
            /// <summary>
            ///获取发票行对应的存货自定义项&apos;cinvdefine5&apos;的值
            ///</summary>
            public string cinvdefine5 {
                get {
                    try {
                        return ((string)(this[this.tableInvoiceDetail.cinvdefine5Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInvoiceDetail.cinvdefine5Column] = value;
                }
            }
            
            /// <summary>
            ///获取发票行对应的存货自定义项&apos;cinvdefine6&apos;的值
            ///</summary>
            public string cinvdefine6 {
                get {
                    try {
                        return ((string)(this[this.tableInvoiceDetail.cinvdefine6Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInvoiceDetail.cinvdefine6Column] = value;
                }
            }
            
            /// <summary>
            ///获取发票行对应的存货自定义项&apos;cinvdefine7&apos;的值
            ///</summary>
            public string cinvdefine7 {
                get {
                    try {
                        return ((string)(this[this.tableInvoiceDetail.cinvdefine7Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInvoiceDetail.cinvdefine7Column] = value;
                }
            }
            
            /// <summary>
            ///获取发票行对应的存货自定义项&apos;cinvdefine8&apos;的值
            ///</summary>
            public string cinvdefine8 {
                get {
                    try {
                        return ((string)(this[this.tableInvoiceDetail.cinvdefine8Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInvoiceDetail.cinvdefine8Column] = value;
                }
            }
            
            /// <summary>
            ///获取发票行对应的存货自定义项&apos;cinvdefine9&apos;的值
            ///</summary>
            public string cinvdefine9 {
                get {
                    try {
                        return ((string)(this[this.tableInvoiceDetail.cinvdefine9Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInvoiceDetail.cinvdefine9Column] = value;
                }
            }
            
            /// <summary>
            ///获取发票行对应的存货自定义项&apos;cinvdefine10&apos;的值
            ///</summary>
            public string cinvdefine10 {
                get {
                    try {
                        return ((string)(this[this.tableInvoiceDetail.cinvdefine10Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInvoiceDetail.cinvdefine10Column] = value;
                }
            }
            
            /// <summary>
            ///获取发票行对应的存货自定义项&apos;cinvdefine11&apos;的值
            ///</summary>
            public int cinvdefine11 {
                get {
                    try {
                        return ((int)(this[this.tableInvoiceDetail.cinvdefine11Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInvoiceDetail.cinvdefine11Column] = value;
                }
            }
            
            /// <summary>
            ///获取发票行对应的存货自定义项&apos;cinvdefine12&apos;的值
            ///</summary>
            public int cinvdefine12 {
                get {
                    try {
                        return ((int)(this[this.tableInvoiceDetail.cinvdefine12Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInvoiceDetail.cinvdefine12Column] = value;
                }
            }
            
            /// <summary>
            ///获取发票行对应的存货自定义项&apos;cinvdefine13&apos;的值
            ///</summary>
            public double cinvdefine13 {
                get {
                    try {
                        return ((double)(this[this.tableInvoiceDetail.cinvdefine13Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInvoiceDetail.cinvdefine13Column] = value;
                }
            }
            
            /// <summary>
            ///获取发票行对应的存货自定义项&apos;cinvdefine14&apos;的值
            ///</summary>
            public double cinvdefine14 {
                get {
                    try {
                        return ((double)(this[this.tableInvoiceDetail.cinvdefine14Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInvoiceDetail.cinvdefine14Column] = value;
                }
            }
            
            /// <summary>
            ///获取发票行对应的存货自定义项&apos;cinvdefine15&apos;的值
            ///</summary>
            public System.DateTime cinvdefine15 {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableInvoiceDetail.cinvdefine15Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInvoiceDetail.cinvdefine15Column] = value;
                }
            }
            
            /// <summary>
            ///获取发票行对应的存货自定义项&apos;cinvdefine16&apos;的值
            ///</summary>
            public System.DateTime cinvdefine16 {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableInvoiceDetail.cinvdefine16Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInvoiceDetail.cinvdefine16Column] = value;
                }
            }
            
            /// <summary>
            ///获取发票行对应的行类型的值
            ///</summary>
            public byte igrouptype {
                get {
                    try {
                        return ((byte)(this[this.tableInvoiceDetail.igrouptypeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInvoiceDetail.igrouptypeColumn] = value;
                }
            }
            
            /// <summary>
            ///获取发票行对应的GroupID的值
            ///</summary>
            public int iid {
                get {
                    try {
                        return ((int)(this[this.tableInvoiceDetail.iidColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInvoiceDetail.iidColumn] = value;
                }
            }
            
            public string cinvenname {
                get {
                    try {
                        return ((string)(this[this.tableInvoiceDetail.cinvennameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInvoiceDetail.cinvennameColumn] = value;
                }
            }
            
            /// <summary>
            ///获取发票行对应订单单据号的值
            ///</summary>
            public string cordercode {
                get {
                    try {
                        return ((string)(this[this.tableInvoiceDetail.cordercodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInvoiceDetail.cordercodeColumn] = value;
                }
            }
            
            /// <summary>
            ///获取发票行对应订单行号的值
            ///</summary>
            public int iorderrowno {
                get {
                    try {
                        return ((int)(this[this.tableInvoiceDetail.iorderrownoColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInvoiceDetail.iorderrownoColumn] = value;
                }
            }
            
            /// <summary>
            ///获取发票行对应订单内部标识的值
            ///</summary>
            public int iorderautoid {
                get {
                    try {
                        return ((int)(this[this.tableInvoiceDetail.iorderautoidColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInvoiceDetail.iorderautoidColumn] = value;
                }
            }
            
            /// <summary>
            ///获取发票行对应的SO类型的值
            ///</summary>
            public int sotypeid {
                get {
                    try {
                        return ((int)(this[this.tableInvoiceDetail.sotypeidColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInvoiceDetail.sotypeidColumn] = value;
                }
            }
            
            /// <summary>
            ///获取发票行对应销售订单号的值
            ///</summary>
            public string csocode {
                get {
                    try {
                        return ((string)(this[this.tableInvoiceDetail.csocodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInvoiceDetail.csocodeColumn] = value;
                }
            }
            
            /// <summary>
            ///获取发票行对应销售订单行号的值
            ///</summary>
            public int isorowno {
                get {
                    try {
                        return ((int)(this[this.tableInvoiceDetail.isorownoColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInvoiceDetail.isorownoColumn] = value;
                }
            }
            
            /// <summary>
            ///获取发票行对应的SOID的值
            ///</summary>
            public int sodid {
                get {
                    try {
                        return ((int)(this[this.tableInvoiceDetail.sodidColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInvoiceDetail.sodidColumn] = value;
                }
            }
            
            /// <summary>
            ///获取发票行对应的系统单据中结算原币金额的值
            ///</summary>
            public decimal fpaymoney {
                get {
                    try {
                        return ((decimal)(this[this.tableInvoiceDetail.fpaymoneyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInvoiceDetail.fpaymoneyColumn] = value;
                }
            }
            
            /// <summary>
            ///获取发票行对应的系统单据中结算本币金额的值
            ///</summary>
            public decimal fnatpaymoney {
                get {
                    try {
                        return ((decimal)(this[this.tableInvoiceDetail.fnatpaymoneyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInvoiceDetail.fnatpaymoneyColumn] = value;
                }
            }
            
            /// <summary>
            ///获取发票行对应的系统单据的结算凭证字号的值
            ///</summary>
            public string ccredence {
                get {
                    try {
                        return ((string)(this[this.tableInvoiceDetail.ccredenceColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInvoiceDetail.ccredenceColumn] = value;
                }
            }
            
            /// <summary>
            ///获取发票行对应的使用税率计算时，单据的含税单价
            ///</summary>
            public decimal ftaxprice {
                get {
                    try {
                        return ((decimal)(this[this.tableInvoiceDetail.ftaxpriceColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInvoiceDetail.ftaxpriceColumn] = value;
                }
            }
            
            /// <summary>
            ///获取发票行对应的使用税率计算时，单据的含税金额
            ///</summary>
            public decimal ftaxmoney {
                get {
                    try {
                        return ((decimal)(this[this.tableInvoiceDetail.ftaxmoneyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInvoiceDetail.ftaxmoneyColumn] = value;
                }
            }
			
            /// <summary>
            ///获取发票行对应的BGeneFollowVoucherDetail的值
            ///</summary>
            public bool bGeneFollowVoucherDetail {
                get {
                    try {
                        return ((bool)(this[this.tableInvoiceDetail.bGeneFollowVoucherDetailColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInvoiceDetail.bGeneFollowVoucherDetailColumn] = value;
                }
            }

            /// <summary>
            ///获取发票行对应的inlostMoney的值
            ///</summary>
            public decimal inlostMoney {
                get {
                    try {
                        return ((decimal)(this[this.tableInvoiceDetail.inlostMoneyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableInvoiceDetail.inlostMoneyColumn] = value;
                }
            }

            /// <summary>
            ///表示未给行对应的&apos;autoid&apos;设置值
            ///</summary>
            public bool IsautoidNull() {
                return this.IsNull(this.tableInvoiceDetail.autoidColumn);
            }
            
            /// <summary>
            ///为行对应的&apos;autoid&apos;设置 null 值
            ///</summary>
            public void SetautoidNull() {
                this[this.tableInvoiceDetail.autoidColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            ///表示未给行对应的&apos;id&apos;设置值
            ///</summary>
            public bool IsidNull() {
                return this.IsNull(this.tableInvoiceDetail.idColumn);
            }
            
            /// <summary>
            ///为行对应的&apos;id&apos;设置 null 值
            ///</summary>
            public void SetidNull() {
                this[this.tableInvoiceDetail.idColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            ///表示未给行对应的&apos;guids&apos;设置值
            ///</summary>
            public bool IsguidsNull() {
                return this.IsNull(this.tableInvoiceDetail.guidsColumn);
            }
            
            /// <summary>
            ///为行对应的&apos;guids&apos;设置 null 值
            ///</summary>
            public void SetguidsNull() {
                this[this.tableInvoiceDetail.guidsColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            ///表示未给行对应的&apos;cinvcode&apos;设置值
            ///</summary>
            public bool IscinvcodeNull() {
                return this.IsNull(this.tableInvoiceDetail.cinvcodeColumn);
            }
            
            /// <summary>
            ///为行对应的&apos;cinvcode&apos;设置 null 值
            ///</summary>
            public void SetcinvcodeNull() {
                this[this.tableInvoiceDetail.cinvcodeColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            ///表示未给行对应的&apos;cinvname&apos;设置值
            ///</summary>
            public bool IscinvnameNull() {
                return this.IsNull(this.tableInvoiceDetail.cinvnameColumn);
            }
            
            /// <summary>
            ///为行对应的&apos;cinvname&apos;设置 null 值
            ///</summary>
            public void SetcinvnameNull() {
                this[this.tableInvoiceDetail.cinvnameColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            ///表示未给行对应的&apos;cinvaddcode&apos;设置值
            ///</summary>
            public bool IscinvaddcodeNull() {
                return this.IsNull(this.tableInvoiceDetail.cinvaddcodeColumn);
            }
            
            /// <summary>
            ///为行对应的&apos;cinvaddcode&apos;设置 null 值
            ///</summary>
            public void SetcinvaddcodeNull() {
                this[this.tableInvoiceDetail.cinvaddcodeColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            ///表示未给行对应的&apos;cenglishname&apos;设置值
            ///</summary>
            public bool IscenglishnameNull() {
                return this.IsNull(this.tableInvoiceDetail.cenglishnameColumn);
            }
            
            /// <summary>
            ///为行对应的&apos;cenglishname&apos;设置 null 值
            ///</summary>
            public void SetcenglishnameNull() {
                this[this.tableInvoiceDetail.cenglishnameColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            ///表示未给行对应的&apos;cinvstd&apos;设置值
            ///</summary>
            public bool IscinvstdNull() {
                return this.IsNull(this.tableInvoiceDetail.cinvstdColumn);
            }
            
            /// <summary>
            ///为行对应的&apos;cinvstd&apos;设置 null 值
            ///</summary>
            public void SetcinvstdNull() {
                this[this.tableInvoiceDetail.cinvstdColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            ///表示未给行对应的&apos;ccomunitcode&apos;设置值
            ///</summary>
            public bool IsccomunitcodeNull() {
                return this.IsNull(this.tableInvoiceDetail.ccomunitcodeColumn);
            }
            
            /// <summary>
            ///为行对应的&apos;ccomunitcode&apos;设置 null 值
            ///</summary>
            public void SetccomunitcodeNull() {
                this[this.tableInvoiceDetail.ccomunitcodeColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            ///表示未给行对应的&apos;ccomunitname&apos;设置值
            ///</summary>
            public bool IsccomunitnameNull() {
                return this.IsNull(this.tableInvoiceDetail.ccomunitnameColumn);
            }
            
            /// <summary>
            ///为行对应的&apos;ccomunitname&apos;设置 null 值
            ///</summary>
            public void SetccomunitnameNull() {
                this[this.tableInvoiceDetail.ccomunitnameColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            ///表示未给行对应的&apos;cpucomunitcode&apos;设置值
            ///</summary>
            public bool IscpucomunitcodeNull() {
                return this.IsNull(this.tableInvoiceDetail.cpucomunitcodeColumn);
            }
            
            /// <summary>
            ///为行对应的&apos;cpucomunitcode&apos;设置 null 值
            ///</summary>
            public void SetcpucomunitcodeNull() {
                this[this.tableInvoiceDetail.cpucomunitcodeColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            ///表示未给行对应的&apos;cpucomunitname&apos;设置值
            ///</summary>
            public bool IscpucomunitnameNull() {
                return this.IsNull(this.tableInvoiceDetail.cpucomunitnameColumn);
            }
            
            /// <summary>
            ///为行对应的&apos;cpucomunitname&apos;设置 null 值
            ///</summary>
            public void SetcpucomunitnameNull() {
                this[this.tableInvoiceDetail.cpucomunitnameColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            ///表示未给行对应的&apos;fchangrate&apos;设置值
            ///</summary>
            public bool IsfchangrateNull() {
                return this.IsNull(this.tableInvoiceDetail.fchangrateColumn);
            }
            
            /// <summary>
            ///为行对应的&apos;fchangrate&apos;设置 null 值
            ///</summary>
            public void SetfchangrateNull() {
                this[this.tableInvoiceDetail.fchangrateColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            ///表示未给行对应的&apos;fquantity&apos;设置值
            ///</summary>
            public bool IsfquantityNull() {
                return this.IsNull(this.tableInvoiceDetail.fquantityColumn);
            }
            
            /// <summary>
            ///为行对应的&apos;fquantity&apos;设置 null 值
            ///</summary>
            public void SetfquantityNull() {
                this[this.tableInvoiceDetail.fquantityColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            ///表示未给行对应的&apos;fnum&apos;设置值
            ///</summary>
            public bool IsfnumNull() {
                return this.IsNull(this.tableInvoiceDetail.fnumColumn);
            }
            
            /// <summary>
            ///为行对应的&apos;fnum&apos;设置 null 值
            ///</summary>
            public void SetfnumNull() {
                this[this.tableInvoiceDetail.fnumColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            ///表示未给行对应的&apos;finqty&apos;设置值
            ///</summary>
            public bool IsfinqtyNull() {
                return this.IsNull(this.tableInvoiceDetail.finqtyColumn);
            }
            
            /// <summary>
            ///为行对应的&apos;finqty&apos;设置 null 值
            ///</summary>
            public void SetfinqtyNull() {
                this[this.tableInvoiceDetail.finqtyColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            ///表示未给行对应的&apos;finnum&apos;设置值
            ///</summary>
            public bool IsfinnumNull() {
                return this.IsNull(this.tableInvoiceDetail.finnumColumn);
            }
            
            /// <summary>
            ///为行对应的&apos;finnum&apos;设置 null 值
            ///</summary>
            public void SetfinnumNull() {
                this[this.tableInvoiceDetail.finnumColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            ///表示未给行对应的&apos;fprice&apos;设置值
            ///</summary>
            public bool IsfpriceNull() {
                return this.IsNull(this.tableInvoiceDetail.fpriceColumn);
            }
            
            /// <summary>
            ///为行对应的&apos;fprice&apos;设置 null 值
            ///</summary>
            public void SetfpriceNull() {
                this[this.tableInvoiceDetail.fpriceColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            ///表示未给行对应的&apos;fmoney&apos;设置值
            ///</summary>
            public bool IsfmoneyNull() {
                return this.IsNull(this.tableInvoiceDetail.fmoneyColumn);
            }
            
            /// <summary>
            ///为行对应的&apos;fmoney&apos;设置 null 值
            ///</summary>
            public void SetfmoneyNull() {
                this[this.tableInvoiceDetail.fmoneyColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            ///表示未给行对应的&apos;fnatprice&apos;设置值
            ///</summary>
            public bool IsfnatpriceNull() {
                return this.IsNull(this.tableInvoiceDetail.fnatpriceColumn);
            }
            
            /// <summary>
            ///为行对应的&apos;fnatprice&apos;设置 null 值
            ///</summary>
            public void SetfnatpriceNull() {
                this[this.tableInvoiceDetail.fnatpriceColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            ///表示未给行对应的&apos;fnatmoney&apos;设置值
            ///</summary>
            public bool IsfnatmoneyNull() {
                return this.IsNull(this.tableInvoiceDetail.fnatmoneyColumn);
            }
            
            /// <summary>
            ///为行对应的&apos;fnatmoney&apos;设置 null 值
            ///</summary>
            public void SetfnatmoneyNull() {
                this[this.tableInvoiceDetail.fnatmoneyColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            ///表示未给行对应的&apos;dcalcdate&apos;设置值
            ///</summary>
            public bool IsdcalcdateNull() {
                return this.IsNull(this.tableInvoiceDetail.dcalcdateColumn);
            }
            
            /// <summary>
            ///为行对应的&apos;dcalcdate&apos;设置 null 值
            ///</summary>
            public void SetdcalcdateNull() {
                this[this.tableInvoiceDetail.dcalcdateColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            ///表示未给行对应的&apos;citem_class&apos;设置值
            ///</summary>
            public bool Iscitem_classNull() {
                return this.IsNull(this.tableInvoiceDetail.citem_classColumn);
            }
            
            /// <summary>
            ///为行对应的&apos;citem_class&apos;设置 null 值
            ///</summary>
            public void Setcitem_classNull() {
                this[this.tableInvoiceDetail.citem_classColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            ///表示未给行对应的&apos;citem_cname&apos;设置值
            ///</summary>
            public bool Iscitem_cnameNull() {
                return this.IsNull(this.tableInvoiceDetail.citem_cnameColumn);
            }
            
            /// <summary>
            ///为行对应的&apos;citem_cname&apos;设置 null 值
            ///</summary>
            public void Setcitem_cnameNull() {
                this[this.tableInvoiceDetail.citem_cnameColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            ///表示未给行对应的&apos;citemcode&apos;设置值
            ///</summary>
            public bool IscitemcodeNull() {
                return this.IsNull(this.tableInvoiceDetail.citemcodeColumn);
            }
            
            /// <summary>
            ///为行对应的&apos;citemcode&apos;设置 null 值
            ///</summary>
            public void SetcitemcodeNull() {
                this[this.tableInvoiceDetail.citemcodeColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            ///表示未给行对应的&apos;citemname&apos;设置值
            ///</summary>
            public bool IscitemnameNull() {
                return this.IsNull(this.tableInvoiceDetail.citemnameColumn);
            }
            
            /// <summary>
            ///为行对应的&apos;citemname&apos;设置 null 值
            ///</summary>
            public void SetcitemnameNull() {
                this[this.tableInvoiceDetail.citemnameColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            ///表示未给行对应的&apos;foverflowrange&apos;设置值
            ///</summary>
            public bool IsfoverflowrangeNull() {
                return this.IsNull(this.tableInvoiceDetail.foverflowrangeColumn);
            }
            
            /// <summary>
            ///为行对应的&apos;foverflowrange&apos;设置 null 值
            ///</summary>
            public void SetfoverflowrangeNull() {
                this[this.tableInvoiceDetail.foverflowrangeColumn] = global::System.Convert.DBNull;
            }
            
            
            /// <summary>
            ///表示未给行对应的&apos;cveninvcode&apos;设置值
            ///</summary>
            public bool IscveninvcodeNull() {
                return this.IsNull(this.tableInvoiceDetail.cveninvcodeColumn);
            }
            
            /// <summary>
            ///为行对应的&apos;cveninvcode&apos;设置 null 值
            ///</summary>
            public void SetcveninvcodeNull() {
                this[this.tableInvoiceDetail.cveninvcodeColumn] = global::System.Convert.DBNull;
            }
        }
    }
}
#pragma warning restore 1591

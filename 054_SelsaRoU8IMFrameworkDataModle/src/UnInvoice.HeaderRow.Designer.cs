#pragma warning disable 1591

namespace SelsaRo.U8.IM.Framework.DataModle {
    
    
    /// <summary>
    ///表示类型化的数据集。
    ///</summary>
    public partial class UnInvoice : IMDataSet {
        /// <summary>
        ///表示类型化 DataRow。
        ///</summary>
        public partial class UnInvoiceHeaderRow : IMDataRow {
            
            /// <summary>
            ///获取或设置 ipayment 列的值
            ///</summary>
            public int ipayment {
                get {
                    try {
                        return ((int)(this[this.tableUnInvoiceHeader.ipaymentColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableUnInvoiceHeader.ipaymentColumn] = value;
                }
            }
            
            /// <summary>
            ///获取或设置 cpayment 列的值
            ///</summary>
            public string cpayment {
                get {
                    try {
                        return ((string)(this[this.tableUnInvoiceHeader.cpaymentColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableUnInvoiceHeader.cpaymentColumn] = value;
                }
            }
            
            /// <summary>
            ///获取或设置 csccode 列的值
            ///</summary>
            public string csccode {
                get {
                    try {
                        return ((string)(this[this.tableUnInvoiceHeader.csccodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableUnInvoiceHeader.csccodeColumn] = value;
                }
            }
            
            /// <summary>
            ///获取或设置 cscname 列的值
            ///</summary>
            public string cscname {
                get {
                    try {
                        return ((string)(this[this.tableUnInvoiceHeader.cscnameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableUnInvoiceHeader.cscnameColumn] = value;
                }
            }
            
            /// <summary>
            ///获取或设置 cscenname 列的值
            ///</summary>
            public string cscenname {
                get {
                    try {
                        return ((string)(this[this.tableUnInvoiceHeader.cscennameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableUnInvoiceHeader.cscennameColumn] = value;
                }
            }
            
            /// <summary>
            ///获取或设置 ccancelno 列的值
            ///</summary>
            public string ccancelno {
                get {
                    try {
                        return ((string)(this[this.tableUnInvoiceHeader.ccancelnoColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableUnInvoiceHeader.ccancelnoColumn] = value;
                }
            }
            
            /// <summary>
            ///获取或设置 cdefine1 列的值
            ///</summary>
            public string cdefine1 {
                get {
                    try {
                        return ((string)(this[this.tableUnInvoiceHeader.cdefine1Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableUnInvoiceHeader.cdefine1Column] = value;
                }
            }
            
            /// <summary>
            ///获取或设置 cdefine2 列的值
            ///</summary>
            public string cdefine2 {
                get {
                    try {
                        return ((string)(this[this.tableUnInvoiceHeader.cdefine2Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableUnInvoiceHeader.cdefine2Column] = value;
                }
            }
            
            /// <summary>
            ///获取或设置 cdefine3 列的值
            ///</summary>
            public string cdefine3 {
                get {
                    try {
                        return ((string)(this[this.tableUnInvoiceHeader.cdefine3Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableUnInvoiceHeader.cdefine3Column] = value;
                }
            }
            
            /// <summary>
            ///获取或设置 cdefine4 列的值
            ///</summary>
            public System.DateTime cdefine4 {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableUnInvoiceHeader.cdefine4Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableUnInvoiceHeader.cdefine4Column] = value;
                }
            }
            
            /// <summary>
            ///获取或设置 cdefine5 列的值
            ///</summary>
            public int cdefine5 {
                get {
                    try {
                        return ((int)(this[this.tableUnInvoiceHeader.cdefine5Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableUnInvoiceHeader.cdefine5Column] = value;
                }
            }
            
            /// <summary>
            ///获取或设置 cdefine6 列的值
            ///</summary>
            public System.DateTime cdefine6 {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableUnInvoiceHeader.cdefine6Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableUnInvoiceHeader.cdefine6Column] = value;
                }
            }
            
            /// <summary>
            ///获取或设置 cdefine7 列的值
            ///</summary>
            public decimal cdefine7 {
                get {
                    try {
                        return ((decimal)(this[this.tableUnInvoiceHeader.cdefine7Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableUnInvoiceHeader.cdefine7Column] = value;
                }
            }
            
            /// <summary>
            ///获取或设置 cdefine8 列的值
            ///</summary>
            public string cdefine8 {
                get {
                    try {
                        return ((string)(this[this.tableUnInvoiceHeader.cdefine8Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableUnInvoiceHeader.cdefine8Column] = value;
                }
            }
            
            /// <summary>
            ///获取或设置 cdefine9 列的值
            ///</summary>
            public string cdefine9 {
                get {
                    try {
                        return ((string)(this[this.tableUnInvoiceHeader.cdefine9Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableUnInvoiceHeader.cdefine9Column] = value;
                }
            }
            
            /// <summary>
            ///获取或设置 cdefine10 列的值
            ///</summary>
            public string cdefine10 {
                get {
                    try {
                        return ((string)(this[this.tableUnInvoiceHeader.cdefine10Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableUnInvoiceHeader.cdefine10Column] = value;
                }
            }
            
            /// <summary>
            ///获取或设置 cdefine11 列的值
            ///</summary>
            public string cdefine11 {
                get {
                    try {
                        return ((string)(this[this.tableUnInvoiceHeader.cdefine11Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableUnInvoiceHeader.cdefine11Column] = value;
                }
            }
            
            /// <summary>
            ///获取或设置 cdefine12 列的值
            ///</summary>
            public string cdefine12 {
                get {
                    try {
                        return ((string)(this[this.tableUnInvoiceHeader.cdefine12Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableUnInvoiceHeader.cdefine12Column] = value;
                }
            }
            
            /// <summary>
            ///获取或设置 cdefine13 列的值
            ///</summary>
            public string cdefine13 {
                get {
                    try {
                        return ((string)(this[this.tableUnInvoiceHeader.cdefine13Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableUnInvoiceHeader.cdefine13Column] = value;
                }
            }
            
            /// <summary>
            ///获取或设置 cdefine14 列的值
            ///</summary>
            public string cdefine14 {
                get {
                    try {
                        return ((string)(this[this.tableUnInvoiceHeader.cdefine14Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableUnInvoiceHeader.cdefine14Column] = value;
                }
            }
            
            /// <summary>
            ///获取或设置 cdefine15 列的值
            ///</summary>
            public int cdefine15 {
                get {
                    try {
                        return ((int)(this[this.tableUnInvoiceHeader.cdefine15Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableUnInvoiceHeader.cdefine15Column] = value;
                }
            }
            
            /// <summary>
            ///获取或设置 cdefine16 列的值
            ///</summary>
            public float cdefine16 {
                get {
                    try {
                        return ((float)(this[this.tableUnInvoiceHeader.cdefine16Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableUnInvoiceHeader.cdefine16Column] = value;
                }
            }
            
            /// <summary>
            ///获取或设置 cvendefine1 列的值
            ///</summary>
            public string cvendefine1 {
                get {
                    try {
                        return ((string)(this[this.tableUnInvoiceHeader.cvendefine1Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableUnInvoiceHeader.cvendefine1Column] = value;
                }
            }
            
            /// <summary>
            ///获取或设置 cvendefine2 列的值
            ///</summary>
            public string cvendefine2 {
                get {
                    try {
                        return ((string)(this[this.tableUnInvoiceHeader.cvendefine2Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableUnInvoiceHeader.cvendefine2Column] = value;
                }
            }
            
            /// <summary>
            ///获取或设置 cvendefine3 列的值
            ///</summary>
            public string cvendefine3 {
                get {
                    try {
                        return ((string)(this[this.tableUnInvoiceHeader.cvendefine3Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableUnInvoiceHeader.cvendefine3Column] = value;
                }
            }
            
            /// <summary>
            ///获取或设置 cvendefine4 列的值
            ///</summary>
            public string cvendefine4 {
                get {
                    try {
                        return ((string)(this[this.tableUnInvoiceHeader.cvendefine4Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableUnInvoiceHeader.cvendefine4Column] = value;
                }
            }
            
            /// <summary>
            ///获取或设置 cvendefine5 列的值
            ///</summary>
            public string cvendefine5 {
                get {
                    try {
                        return ((string)(this[this.tableUnInvoiceHeader.cvendefine5Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableUnInvoiceHeader.cvendefine5Column] = value;
                }
            }
            
            /// <summary>
            ///获取或设置 cvendefine6 列的值
            ///</summary>
            public string cvendefine6 {
                get {
                    try {
                        return ((string)(this[this.tableUnInvoiceHeader.cvendefine6Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableUnInvoiceHeader.cvendefine6Column] = value;
                }
            }
            
            /// <summary>
            ///获取或设置 cvendefine7 列的值
            ///</summary>
            public string cvendefine7 {
                get {
                    try {
                        return ((string)(this[this.tableUnInvoiceHeader.cvendefine7Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableUnInvoiceHeader.cvendefine7Column] = value;
                }
            }
            
            /// <summary>
            ///获取或设置 cvendefine8 列的值
            ///</summary>
            public string cvendefine8 {
                get {
                    try {
                        return ((string)(this[this.tableUnInvoiceHeader.cvendefine8Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableUnInvoiceHeader.cvendefine8Column] = value;
                }
            }
            
            /// <summary>
            ///获取或设置 cvendefine9 列的值
            ///</summary>
            public string cvendefine9 {
                get {
                    try {
                        return ((string)(this[this.tableUnInvoiceHeader.cvendefine9Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableUnInvoiceHeader.cvendefine9Column] = value;
                }
            }
            
            /// <summary>
            ///获取或设置 cvendefine10 列的值
            ///</summary>
            public string cvendefine10 {
                get {
                    try {
                        return ((string)(this[this.tableUnInvoiceHeader.cvendefine10Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableUnInvoiceHeader.cvendefine10Column] = value;
                }
            }
            
            /// <summary>
            ///获取或设置 cvendefine11 列的值
            ///</summary>
            public int cvendefine11 {
                get {
                    try {
                        return ((int)(this[this.tableUnInvoiceHeader.cvendefine11Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableUnInvoiceHeader.cvendefine11Column] = value;
                }
            }
            
            /// <summary>
            ///获取或设置 cvendefine12 列的值
            ///</summary>
            public int cvendefine12 {
                get {
                    try {
                        return ((int)(this[this.tableUnInvoiceHeader.cvendefine12Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableUnInvoiceHeader.cvendefine12Column] = value;
                }
            }
            
            /// <summary>
            ///获取或设置 cvendefine13 列的值
            ///</summary>
            public double cvendefine13 {
                get {
                    try {
                        return ((double)(this[this.tableUnInvoiceHeader.cvendefine13Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableUnInvoiceHeader.cvendefine13Column] = value;
                }
            }
            
            /// <summary>
            ///获取或设置 cvendefine14 列的值
            ///</summary>
            public double cvendefine14 {
                get {
                    try {
                        return ((double)(this[this.tableUnInvoiceHeader.cvendefine14Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableUnInvoiceHeader.cvendefine14Column] = value;
                }
            }
            
            /// <summary>
            ///获取或设置 cvendefine15 列的值
            ///</summary>
            public System.DateTime cvendefine15 {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableUnInvoiceHeader.cvendefine15Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableUnInvoiceHeader.cvendefine15Column] = value;
                }
            }
            
            /// <summary>
            ///获取或设置 cvendefine16 列的值
            ///</summary>
            public System.DateTime cvendefine16 {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableUnInvoiceHeader.cvendefine16Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableUnInvoiceHeader.cvendefine16Column] = value;
                }
            }
            
            /// <summary>
            ///获取或设置 dmodifydate 列的值
            ///</summary>
            public System.DateTime dmodifydate {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableUnInvoiceHeader.dmodifydateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableUnInvoiceHeader.dmodifydateColumn] = value;
                }
            }
            
            /// <summary>
            ///获取或设置 cmodifier 列的值
            ///</summary>
            public string cmodifier {
                get {
                    try {
                        return ((string)(this[this.tableUnInvoiceHeader.cmodifierColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableUnInvoiceHeader.cmodifierColumn] = value;
                }
            }
            
            /// <summary>
            ///获取或设置 dcreatesystime 列的值
            ///</summary>
            public System.DateTime dcreatesystime {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableUnInvoiceHeader.dcreatesystimeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableUnInvoiceHeader.dcreatesystimeColumn] = value;
                }
            }
            
            /// <summary>
            ///获取或设置 dmodifysystime 列的值
            ///</summary>
            public System.DateTime dmodifysystime {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableUnInvoiceHeader.dmodifysystimeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableUnInvoiceHeader.dmodifysystimeColumn] = value;
                }
            }
            
            /// <summary>
            ///获取一个值，该值指示 'id' 列是否包含空值。
            ///</summary>
            public bool IsidNull() {
                return this.IsNull(this.tableUnInvoiceHeader.idColumn);
            }
            
            /// <summary>
            ///将 'id' 列设置为空值。
            ///</summary>
            public void SetidNull() {
                this[this.tableUnInvoiceHeader.idColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            ///获取一个值，该值指示 'guid' 列是否包含空值。
            ///</summary>
            public bool IsguidNull() {
                return this.IsNull(this.tableUnInvoiceHeader.guidColumn);
            }
            
            /// <summary>
            ///将 'guid' 列设置为空值。
            ///</summary>
            public void SetguidNull() {
                this[this.tableUnInvoiceHeader.guidColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            ///获取一个值，该值指示 'ccode' 列是否包含空值。
            ///</summary>
            public bool IsccodeNull() {
                return this.IsNull(this.tableUnInvoiceHeader.ccodeColumn);
            }
            
            /// <summary>
            ///将 'ccode' 列设置为空值。
            ///</summary>
            public void SetccodeNull() {
                this[this.tableUnInvoiceHeader.ccodeColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            ///获取一个值，该值指示 'ddate' 列是否包含空值。
            ///</summary>
            public bool IsddateNull() {
                return this.IsNull(this.tableUnInvoiceHeader.ddateColumn);
            }
            
            /// <summary>
            ///将 'ddate' 列设置为空值。
            ///</summary>
            public void SetddateNull() {
                this[this.tableUnInvoiceHeader.ddateColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            ///获取一个值，该值指示 'coriinvno' 列是否包含空值。
            ///</summary>
            public bool IscoriinvnoNull() {
                return this.IsNull(this.tableUnInvoiceHeader.coriinvnoColumn);
            }
            
            /// <summary>
            ///将 'coriinvno' 列设置为空值。
            ///</summary>
            public void SetcoriinvnoNull() {
                this[this.tableUnInvoiceHeader.coriinvnoColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            ///获取一个值，该值指示 'cgeneralordercode' 列是否包含空值。
            ///</summary>
            public bool IscgeneralordercodeNull() {
                return this.IsNull(this.tableUnInvoiceHeader.cgeneralordercodeColumn);
            }
            
            /// <summary>
            ///将 'cgeneralordercode' 列设置为空值。
            ///</summary>
            public void SetcgeneralordercodeNull() {
                this[this.tableUnInvoiceHeader.cgeneralordercodeColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            ///获取一个值，该值指示 'dcreatedate' 列是否包含空值。
            ///</summary>
            public bool IsdcreatedateNull() {
                return this.IsNull(this.tableUnInvoiceHeader.dcreatedateColumn);
            }
            
            /// <summary>
            ///将 'dcreatedate' 列设置为空值。
            ///</summary>
            public void SetdcreatedateNull() {
                this[this.tableUnInvoiceHeader.dcreatedateColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            ///获取一个值，该值指示 'cvencode' 列是否包含空值。
            ///</summary>
            public bool IscvencodeNull() {
                return this.IsNull(this.tableUnInvoiceHeader.cvencodeColumn);
            }
            
            /// <summary>
            ///将 'cvencode' 列设置为空值。
            ///</summary>
            public void SetcvencodeNull() {
                this[this.tableUnInvoiceHeader.cvencodeColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            ///获取一个值，该值指示 'cvenname' 列是否包含空值。
            ///</summary>
            public bool IscvennameNull() {
                return this.IsNull(this.tableUnInvoiceHeader.cvennameColumn);
            }
            
            /// <summary>
            ///将 'cvenname' 列设置为空值。
            ///</summary>
            public void SetcvennameNull() {
                this[this.tableUnInvoiceHeader.cvennameColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            ///获取一个值，该值指示 'cvenabbname' 列是否包含空值。
            ///</summary>
            public bool IscvenabbnameNull() {
                return this.IsNull(this.tableUnInvoiceHeader.cvenabbnameColumn);
            }
            
            /// <summary>
            ///将 'cvenabbname' 列设置为空值。
            ///</summary>
            public void SetcvenabbnameNull() {
                this[this.tableUnInvoiceHeader.cvenabbnameColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            ///获取一个值，该值指示 'cVenEnName' 列是否包含空值。
            ///</summary>
            public bool IscVenEnNameNull() {
                return this.IsNull(this.tableUnInvoiceHeader.cVenEnNameColumn);
            }
            
            /// <summary>
            ///将 'cVenEnName' 列设置为空值。
            ///</summary>
            public void SetcVenEnNameNull() {
                this[this.tableUnInvoiceHeader.cVenEnNameColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            ///获取一个值，该值指示 'cinsteadcode' 列是否包含空值。
            ///</summary>
            public bool IscinsteadcodeNull() {
                return this.IsNull(this.tableUnInvoiceHeader.cinsteadcodeColumn);
            }
            
            /// <summary>
            ///将 'cinsteadcode' 列设置为空值。
            ///</summary>
            public void SetcinsteadcodeNull() {
                this[this.tableUnInvoiceHeader.cinsteadcodeColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            ///获取一个值，该值指示 'cinsteadname' 列是否包含空值。
            ///</summary>
            public bool IscinsteadnameNull() {
                return this.IsNull(this.tableUnInvoiceHeader.cinsteadnameColumn);
            }
            
            /// <summary>
            ///将 'cinsteadname' 列设置为空值。
            ///</summary>
            public void SetcinsteadnameNull() {
                this[this.tableUnInvoiceHeader.cinsteadnameColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            ///获取一个值，该值指示 'cdepcode' 列是否包含空值。
            ///</summary>
            public bool IscdepcodeNull() {
                return this.IsNull(this.tableUnInvoiceHeader.cdepcodeColumn);
            }
            
            /// <summary>
            ///将 'cdepcode' 列设置为空值。
            ///</summary>
            public void SetcdepcodeNull() {
                this[this.tableUnInvoiceHeader.cdepcodeColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            ///获取一个值，该值指示 'cdepname' 列是否包含空值。
            ///</summary>
            public bool IscdepnameNull() {
                return this.IsNull(this.tableUnInvoiceHeader.cdepnameColumn);
            }
            
            /// <summary>
            ///将 'cdepname' 列设置为空值。
            ///</summary>
            public void SetcdepnameNull() {
                this[this.tableUnInvoiceHeader.cdepnameColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            ///获取一个值，该值指示 'cpersoncode' 列是否包含空值。
            ///</summary>
            public bool IscpersoncodeNull() {
                return this.IsNull(this.tableUnInvoiceHeader.cpersoncodeColumn);
            }
            
            /// <summary>
            ///将 'cpersoncode' 列设置为空值。
            ///</summary>
            public void SetcpersoncodeNull() {
                this[this.tableUnInvoiceHeader.cpersoncodeColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            ///获取一个值，该值指示 'cpersonname' 列是否包含空值。
            ///</summary>
            public bool IscpersonnameNull() {
                return this.IsNull(this.tableUnInvoiceHeader.cpersonnameColumn);
            }
            
            /// <summary>
            ///将 'cpersonname' 列设置为空值。
            ///</summary>
            public void SetcpersonnameNull() {
                this[this.tableUnInvoiceHeader.cpersonnameColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            ///获取一个值，该值指示 'iimbustype' 列是否包含空值。
            ///</summary>
            public bool IsiimbustypeNull() {
                return this.IsNull(this.tableUnInvoiceHeader.iimbustypeColumn);
            }
            
            /// <summary>
            ///将 'iimbustype' 列设置为空值。
            ///</summary>
            public void SetiimbustypeNull() {
                this[this.tableUnInvoiceHeader.iimbustypeColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            ///获取一个值，该值指示 'cimbustype' 列是否包含空值。
            ///</summary>
            public bool IscimbustypeNull() {
                return this.IsNull(this.tableUnInvoiceHeader.cimbustypeColumn);
            }
            
            /// <summary>
            ///将 'cimbustype' 列设置为空值。
            ///</summary>
            public void SetcimbustypeNull() {
                this[this.tableUnInvoiceHeader.cimbustypeColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            ///获取一个值，该值指示 'cptcode' 列是否包含空值。
            ///</summary>
            public bool IscptcodeNull() {
                return this.IsNull(this.tableUnInvoiceHeader.cptcodeColumn);
            }
            
            /// <summary>
            ///将 'cptcode' 列设置为空值。
            ///</summary>
            public void SetcptcodeNull() {
                this[this.tableUnInvoiceHeader.cptcodeColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            ///获取一个值，该值指示 'cptname' 列是否包含空值。
            ///</summary>
            public bool IscptnameNull() {
                return this.IsNull(this.tableUnInvoiceHeader.cptnameColumn);
            }
            
            /// <summary>
            ///将 'cptname' 列设置为空值。
            ///</summary>
            public void SetcptnameNull() {
                this[this.tableUnInvoiceHeader.cptnameColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            ///获取一个值，该值指示 'cinvoicetypecode' 列是否包含空值。
            ///</summary>
            public bool IscinvoicetypecodeNull() {
                return this.IsNull(this.tableUnInvoiceHeader.cinvoicetypecodeColumn);
            }
            
            /// <summary>
            ///将 'cinvoicetypecode' 列设置为空值。
            ///</summary>
            public void SetcinvoicetypecodeNull() {
                this[this.tableUnInvoiceHeader.cinvoicetypecodeColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            ///获取一个值，该值指示 'cinvoicetypename' 列是否包含空值。
            ///</summary>
            public bool IscinvoicetypenameNull() {
                return this.IsNull(this.tableUnInvoiceHeader.cinvoicetypenameColumn);
            }
            
            /// <summary>
            ///将 'cinvoicetypename' 列设置为空值。
            ///</summary>
            public void SetcinvoicetypenameNull() {
                this[this.tableUnInvoiceHeader.cinvoicetypenameColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            ///获取一个值，该值指示 'itmid' 列是否包含空值。
            ///</summary>
            public bool IsitmidNull() {
                return this.IsNull(this.tableUnInvoiceHeader.itmidColumn);
            }
            
            /// <summary>
            ///将 'itmid' 列设置为空值。
            ///</summary>
            public void SetitmidNull() {
                this[this.tableUnInvoiceHeader.itmidColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            ///获取一个值，该值指示 'ctmcode' 列是否包含空值。
            ///</summary>
            public bool IsctmcodeNull() {
                return this.IsNull(this.tableUnInvoiceHeader.ctmcodeColumn);
            }
            
            /// <summary>
            ///将 'ctmcode' 列设置为空值。
            ///</summary>
            public void SetctmcodeNull() {
                this[this.tableUnInvoiceHeader.ctmcodeColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            ///获取一个值，该值指示 'ctmname' 列是否包含空值。
            ///</summary>
            public bool IsctmnameNull() {
                return this.IsNull(this.tableUnInvoiceHeader.ctmnameColumn);
            }
            
            /// <summary>
            ///将 'ctmname' 列设置为空值。
            ///</summary>
            public void SetctmnameNull() {
                this[this.tableUnInvoiceHeader.ctmnameColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            ///获取一个值，该值指示 'ctransordercode' 列是否包含空值。
            ///</summary>
            public bool IsctransordercodeNull() {
                return this.IsNull(this.tableUnInvoiceHeader.ctransordercodeColumn);
            }
            
            /// <summary>
            ///将 'ctransordercode' 列设置为空值。
            ///</summary>
            public void SetctransordercodeNull() {
                this[this.tableUnInvoiceHeader.ctransordercodeColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            ///获取一个值，该值指示 'iincotermid' 列是否包含空值。
            ///</summary>
            public bool IsiincotermidNull() {
                return this.IsNull(this.tableUnInvoiceHeader.iincotermidColumn);
            }
            
            /// <summary>
            ///将 'iincotermid' 列设置为空值。
            ///</summary>
            public void SetiincotermidNull() {
                this[this.tableUnInvoiceHeader.iincotermidColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            ///获取一个值，该值指示 'cincotermcode' 列是否包含空值。
            ///</summary>
            public bool IscincotermcodeNull() {
                return this.IsNull(this.tableUnInvoiceHeader.cincotermcodeColumn);
            }
            
            /// <summary>
            ///将 'cincotermcode' 列设置为空值。
            ///</summary>
            public void SetcincotermcodeNull() {
                this[this.tableUnInvoiceHeader.cincotermcodeColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            ///获取一个值，该值指示 'ccreditcode' 列是否包含空值。
            ///</summary>
            public bool IsccreditcodeNull() {
                return this.IsNull(this.tableUnInvoiceHeader.ccreditcodeColumn);
            }
            
            /// <summary>
            ///将 'ccreditcode' 列设置为空值。
            ///</summary>
            public void SetccreditcodeNull() {
                this[this.tableUnInvoiceHeader.ccreditcodeColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            ///获取一个值，该值指示 'dcreditdate' 列是否包含空值。
            ///</summary>
            public bool IsdcreditdateNull() {
                return this.IsNull(this.tableUnInvoiceHeader.dcreditdateColumn);
            }
            
            /// <summary>
            ///将 'dcreditdate' 列设置为空值。
            ///</summary>
            public void SetdcreditdateNull() {
                this[this.tableUnInvoiceHeader.dcreditdateColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            ///获取一个值，该值指示 'ccreditbank' 列是否包含空值。
            ///</summary>
            public bool IsccreditbankNull() {
                return this.IsNull(this.tableUnInvoiceHeader.ccreditbankColumn);
            }
            
            /// <summary>
            ///将 'ccreditbank' 列设置为空值。
            ///</summary>
            public void SetccreditbankNull() {
                this[this.tableUnInvoiceHeader.ccreditbankColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            ///获取一个值，该值指示 'ccreditbankaccount' 列是否包含空值。
            ///</summary>
            public bool IsccreditbankaccountNull() {
                return this.IsNull(this.tableUnInvoiceHeader.ccreditbankaccountColumn);
            }
            
            /// <summary>
            ///将 'ccreditbankaccount' 列设置为空值。
            ///</summary>
            public void SetccreditbankaccountNull() {
                this[this.tableUnInvoiceHeader.ccreditbankaccountColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            ///获取一个值，该值指示 'cpaycode' 列是否包含空值。
            ///</summary>
            public bool IscpaycodeNull() {
                return this.IsNull(this.tableUnInvoiceHeader.cpaycodeColumn);
            }
            
            /// <summary>
            ///将 'cpaycode' 列设置为空值。
            ///</summary>
            public void SetcpaycodeNull() {
                this[this.tableUnInvoiceHeader.cpaycodeColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            ///获取一个值，该值指示 'cpayname' 列是否包含空值。
            ///</summary>
            public bool IscpaynameNull() {
                return this.IsNull(this.tableUnInvoiceHeader.cpaynameColumn);
            }
            
            /// <summary>
            ///将 'cpayname' 列设置为空值。
            ///</summary>
            public void SetcpaynameNull() {
                this[this.tableUnInvoiceHeader.cpaynameColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            ///获取一个值，该值指示 'fgeneraloverflowrange' 列是否包含空值。
            ///</summary>
            public bool IsfgeneraloverflowrangeNull() {
                return this.IsNull(this.tableUnInvoiceHeader.fgeneraloverflowrangeColumn);
            }
            
            /// <summary>
            ///将 'fgeneraloverflowrange' 列设置为空值。
            ///</summary>
            public void SetfgeneraloverflowrangeNull() {
                this[this.tableUnInvoiceHeader.fgeneraloverflowrangeColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            ///获取一个值，该值指示 'cgatheringplan' 列是否包含空值。
            ///</summary>
            public bool IscgatheringplanNull() {
                return this.IsNull(this.tableUnInvoiceHeader.cgatheringplanColumn);
            }
            
            /// <summary>
            ///将 'cgatheringplan' 列设置为空值。
            ///</summary>
            public void SetcgatheringplanNull() {
                this[this.tableUnInvoiceHeader.cgatheringplanColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            ///获取一个值，该值指示 'icreditdays' 列是否包含空值。
            ///</summary>
            public bool IsicreditdaysNull() {
                return this.IsNull(this.tableUnInvoiceHeader.icreditdaysColumn);
            }
            
            /// <summary>
            ///将 'icreditdays' 列设置为空值。
            ///</summary>
            public void SeticreditdaysNull() {
                this[this.tableUnInvoiceHeader.icreditdaysColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            ///获取一个值，该值指示 'dcreditstart' 列是否包含空值。
            ///</summary>
            public bool IsdcreditstartNull() {
                return this.IsNull(this.tableUnInvoiceHeader.dcreditstartColumn);
            }
            
            /// <summary>
            ///将 'dcreditstart' 列设置为空值。
            ///</summary>
            public void SetdcreditstartNull() {
                this[this.tableUnInvoiceHeader.dcreditstartColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            ///获取一个值，该值指示 'dgatheringdate' 列是否包含空值。
            ///</summary>
            public bool IsdgatheringdateNull() {
                return this.IsNull(this.tableUnInvoiceHeader.dgatheringdateColumn);
            }
            
            /// <summary>
            ///将 'dgatheringdate' 列设置为空值。
            ///</summary>
            public void SetdgatheringdateNull() {
                this[this.tableUnInvoiceHeader.dgatheringdateColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            ///获取一个值，该值指示 'dportdate' 列是否包含空值。
            ///</summary>
            public bool IsdportdateNull() {
                return this.IsNull(this.tableUnInvoiceHeader.dportdateColumn);
            }
            
            /// <summary>
            ///将 'dportdate' 列设置为空值。
            ///</summary>
            public void SetdportdateNull() {
                this[this.tableUnInvoiceHeader.dportdateColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            ///获取一个值，该值指示 'csvencode' 列是否包含空值。
            ///</summary>
            public bool IscsvencodeNull() {
                return this.IsNull(this.tableUnInvoiceHeader.csvencodeColumn);
            }
            
            /// <summary>
            ///将 'csvencode' 列设置为空值。
            ///</summary>
            public void SetcsvencodeNull() {
                this[this.tableUnInvoiceHeader.csvencodeColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            ///获取一个值，该值指示 'csvenname' 列是否包含空值。
            ///</summary>
            public bool IscsvennameNull() {
                return this.IsNull(this.tableUnInvoiceHeader.csvennameColumn);
            }
            
            /// <summary>
            ///将 'csvenname' 列设置为空值。
            ///</summary>
            public void SetcsvennameNull() {
                this[this.tableUnInvoiceHeader.csvennameColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            ///获取一个值，该值指示 'cexch_code' 列是否包含空值。
            ///</summary>
            public bool Iscexch_codeNull() {
                return this.IsNull(this.tableUnInvoiceHeader.cexch_codeColumn);
            }
            
            /// <summary>
            ///将 'cexch_code' 列设置为空值。
            ///</summary>
            public void Setcexch_codeNull() {
                this[this.tableUnInvoiceHeader.cexch_codeColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            ///获取一个值，该值指示 'cexch_name' 列是否包含空值。
            ///</summary>
            public bool Iscexch_nameNull() {
                return this.IsNull(this.tableUnInvoiceHeader.cexch_nameColumn);
            }
            
            /// <summary>
            ///将 'cexch_name' 列设置为空值。
            ///</summary>
            public void Setcexch_nameNull() {
                this[this.tableUnInvoiceHeader.cexch_nameColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            ///获取一个值，该值指示 'fexchrate' 列是否包含空值。
            ///</summary>
            public bool IsfexchrateNull() {
                return this.IsNull(this.tableUnInvoiceHeader.fexchrateColumn);
            }
            
            /// <summary>
            ///将 'fexchrate' 列设置为空值。
            ///</summary>
            public void SetfexchrateNull() {
                this[this.tableUnInvoiceHeader.fexchrateColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            ///获取一个值，该值指示 'idec' 列是否包含空值。
            ///</summary>
            public bool IsidecNull() {
                return this.IsNull(this.tableUnInvoiceHeader.idecColumn);
            }
            
            /// <summary>
            ///将 'idec' 列设置为空值。
            ///</summary>
            public void SetidecNull() {
                this[this.tableUnInvoiceHeader.idecColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            ///获取一个值，该值指示 'bcal' 列是否包含空值。
            ///</summary>
            public bool IsbcalNull() {
                return this.IsNull(this.tableUnInvoiceHeader.bcalColumn);
            }
            
            /// <summary>
            ///将 'bcal' 列设置为空值。
            ///</summary>
            public void SetbcalNull() {
                this[this.tableUnInvoiceHeader.bcalColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            ///获取一个值，该值指示 'caportcode' 列是否包含空值。
            ///</summary>
            public bool IscaportcodeNull() {
                return this.IsNull(this.tableUnInvoiceHeader.caportcodeColumn);
            }
            
            /// <summary>
            ///将 'caportcode' 列设置为空值。
            ///</summary>
            public void SetcaportcodeNull() {
                this[this.tableUnInvoiceHeader.caportcodeColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            ///获取一个值，该值指示 'caportname' 列是否包含空值。
            ///</summary>
            public bool IscaportnameNull() {
                return this.IsNull(this.tableUnInvoiceHeader.caportnameColumn);
            }
            
            /// <summary>
            ///将 'caportname' 列设置为空值。
            ///</summary>
            public void SetcaportnameNull() {
                this[this.tableUnInvoiceHeader.caportnameColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            ///获取一个值，该值指示 'iaportid' 列是否包含空值。
            ///</summary>
            public bool IsiaportidNull() {
                return this.IsNull(this.tableUnInvoiceHeader.iaportidColumn);
            }
            
            /// <summary>
            ///将 'iaportid' 列设置为空值。
            ///</summary>
            public void SetiaportidNull() {
                this[this.tableUnInvoiceHeader.iaportidColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            ///获取一个值，该值指示 'caportenglish' 列是否包含空值。
            ///</summary>
            public bool IscaportenglishNull() {
                return this.IsNull(this.tableUnInvoiceHeader.caportenglishColumn);
            }
            
            /// <summary>
            ///将 'caportenglish' 列设置为空值。
            ///</summary>
            public void SetcaportenglishNull() {
                this[this.tableUnInvoiceHeader.caportenglishColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            ///获取一个值，该值指示 'csportcode' 列是否包含空值。
            ///</summary>
            public bool IscsportcodeNull() {
                return this.IsNull(this.tableUnInvoiceHeader.csportcodeColumn);
            }
            
            /// <summary>
            ///将 'csportcode' 列设置为空值。
            ///</summary>
            public void SetcsportcodeNull() {
                this[this.tableUnInvoiceHeader.csportcodeColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            ///获取一个值，该值指示 'csportname' 列是否包含空值。
            ///</summary>
            public bool IscsportnameNull() {
                return this.IsNull(this.tableUnInvoiceHeader.csportnameColumn);
            }
            
            /// <summary>
            ///将 'csportname' 列设置为空值。
            ///</summary>
            public void SetcsportnameNull() {
                this[this.tableUnInvoiceHeader.csportnameColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            ///获取一个值，该值指示 'isportid' 列是否包含空值。
            ///</summary>
            public bool IsisportidNull() {
                return this.IsNull(this.tableUnInvoiceHeader.isportidColumn);
            }
            
            /// <summary>
            ///将 'isportid' 列设置为空值。
            ///</summary>
            public void SetisportidNull() {
                this[this.tableUnInvoiceHeader.isportidColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            ///获取一个值，该值指示 'csportenglish' 列是否包含空值。
            ///</summary>
            public bool IscsportenglishNull() {
                return this.IsNull(this.tableUnInvoiceHeader.csportenglishColumn);
            }
            
            /// <summary>
            ///将 'csportenglish' 列设置为空值。
            ///</summary>
            public void SetcsportenglishNull() {
                this[this.tableUnInvoiceHeader.csportenglishColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            ///获取一个值，该值指示 'carrivalplace' 列是否包含空值。
            ///</summary>
            public bool IscarrivalplaceNull() {
                return this.IsNull(this.tableUnInvoiceHeader.carrivalplaceColumn);
            }
            
            /// <summary>
            ///将 'carrivalplace' 列设置为空值。
            ///</summary>
            public void SetcarrivalplaceNull() {
                this[this.tableUnInvoiceHeader.carrivalplaceColumn] = global::System.Convert.DBNull;
            }
        }
    }
}

#pragma warning restore 1591

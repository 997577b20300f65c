namespace SelsaRo.U8.IM.Framework.DataModle
{
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Diagnostics;
    
    
    ///<summary>
    ///表示类型化数据集。
    ///</summary>
    [global::System.Serializable()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.Diagnostics.DebuggerStepThrough()]
    public partial class Arrival : IMDataSet {

        /// <summary>
        ///表示类型化 DataRow。
        ///</summary>
        [global::System.Diagnostics.DebuggerStepThrough()]
        public partial class ArrivalDetailRow : IMDataRow {
            
            /// <summary>
            ///获取或设置 cinvdefine16 值。
            ///</summary>
            public System.DateTime cinvdefine16 {
                get {
                    try {
                        return ((System.DateTime)(this[this.tableArrivalDetail.cinvdefine16Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableArrivalDetail.cinvdefine16Column] = value;
                }
            }
            
            /// <summary>
            ///获取或设置 cfree1 值。
            ///</summary>
            public string cfree1 {
                get {
                    try {
                        return ((string)(this[this.tableArrivalDetail.cfree1Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableArrivalDetail.cfree1Column] = value;
                }
            }
            
            /// <summary>
            ///获取或设置 cfree2 值。
            ///</summary>
            public string cfree2 {
                get {
                    try {
                        return ((string)(this[this.tableArrivalDetail.cfree2Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableArrivalDetail.cfree2Column] = value;
                }
            }
            
            /// <summary>
            ///获取或设置 cfree3 值。
            ///</summary>
            public string cfree3 {
                get {
                    try {
                        return ((string)(this[this.tableArrivalDetail.cfree3Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableArrivalDetail.cfree3Column] = value;
                }
            }
            
            /// <summary>
            ///获取或设置 cfree4 值。
            ///</summary>
            public string cfree4 {
                get {
                    try {
                        return ((string)(this[this.tableArrivalDetail.cfree4Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableArrivalDetail.cfree4Column] = value;
                }
            }
            
            /// <summary>
            ///获取或设置 cfree5 值。
            ///</summary>
            public string cfree5 {
                get {
                    try {
                        return ((string)(this[this.tableArrivalDetail.cfree5Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableArrivalDetail.cfree5Column] = value;
                }
            }
            
            /// <summary>
            ///获取或设置 cfree6 值。
            ///</summary>
            public string cfree6 {
                get {
                    try {
                        return ((string)(this[this.tableArrivalDetail.cfree6Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableArrivalDetail.cfree6Column] = value;
                }
            }
            
            /// <summary>
            ///获取或设置 cfree7 值。
            ///</summary>
            public string cfree7 {
                get {
                    try {
                        return ((string)(this[this.tableArrivalDetail.cfree7Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableArrivalDetail.cfree7Column] = value;
                }
            }
            
            /// <summary>
            ///获取或设置 cfree8 值。
            ///</summary>
            public string cfree8 {
                get {
                    try {
                        return ((string)(this[this.tableArrivalDetail.cfree8Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableArrivalDetail.cfree8Column] = value;
                }
            }
            
            /// <summary>
            ///获取或设置 cfree9 值。
            ///</summary>
            public string cfree9 {
                get {
                    try {
                        return ((string)(this[this.tableArrivalDetail.cfree9Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableArrivalDetail.cfree9Column] = value;
                }
            }
            
            /// <summary>
            ///获取或设置 cfree10 值。
            ///</summary>
            public string cfree10 {
                get {
                    try {
                        return ((string)(this[this.tableArrivalDetail.cfree10Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableArrivalDetail.cfree10Column] = value;
                }
            }
            
            /// <summary>
            ///获取或设置 objectid_source 值。
            ///</summary>
            public string objectid_source {
                get {
                    try {
                        return ((string)(this[this.tableArrivalDetail.objectid_sourceColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableArrivalDetail.objectid_sourceColumn] = value;
                }
            }
            
            /// <summary>
            ///获取或设置 autoid_source 值。
            ///</summary>
            public int autoid_source {
                get {
                    try {
                        return ((int)(this[this.tableArrivalDetail.autoid_sourceColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableArrivalDetail.autoid_sourceColumn] = value;
                }
            }
            
            /// <summary>
            ///获取或设置 ufts_source 值。
            ///</summary>
            public string ufts_source {
                get {
                    try {
                        return ((string)(this[this.tableArrivalDetail.ufts_sourceColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableArrivalDetail.ufts_sourceColumn] = value;
                }
            }
            
            /// <summary>
            ///获取或设置 irowno_source 值。
            ///</summary>
            public int irowno_source {
                get {
                    try {
                        return ((int)(this[this.tableArrivalDetail.irowno_sourceColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableArrivalDetail.irowno_sourceColumn] = value;
                }
            }
            
            /// <summary>
            ///获取或设置 clinecloser 值。
            ///</summary>
            public string clinecloser {
                get {
                    try {
                        return ((string)(this[this.tableArrivalDetail.clinecloserColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableArrivalDetail.clinecloserColumn] = value;
                }
            }
            
            /// <summary>
            ///获取或设置 dlineclosedate 值。
            ///</summary>
            public System.DateTime dlineclosedate {
                get {
                    try {
                        return ((System.DateTime)(this[this.tableArrivalDetail.dlineclosedateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableArrivalDetail.dlineclosedateColumn] = value;
                }
            }
            
            /// <summary>
            ///获取或设置 icorid 值。
            ///</summary>
            public int icorid {
                get {
                    try {
                        return ((int)(this[this.tableArrivalDetail.icoridColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableArrivalDetail.icoridColumn] = value;
                }
            }
            
            /// <summary>
            ///获取或设置 fdegradequantity 值。
            ///</summary>
            public decimal fdegradequantity {
                get {
                    try {
                        return ((decimal)(this[this.tableArrivalDetail.fdegradequantityColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableArrivalDetail.fdegradequantityColumn] = value;
                }
            }
            
            /// <summary>
            ///获取或设置 fdegradenum 值。
            ///</summary>
            public decimal fdegradenum {
                get {
                    try {
                        return ((decimal)(this[this.tableArrivalDetail.fdegradenumColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableArrivalDetail.fdegradenumColumn] = value;
                }
            }
            
            /// <summary>
            ///获取或设置 fdegradeinquantity 值。
            ///</summary>
            public decimal fdegradeinquantity {
                get {
                    try {
                        return ((decimal)(this[this.tableArrivalDetail.fdegradeinquantityColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableArrivalDetail.fdegradeinquantityColumn] = value;
                }
            }
            
            /// <summary>
            ///获取或设置 fdegradeinnum 值。
            ///</summary>
            public decimal fdegradeinnum {
                get {
                    try {
                        return ((decimal)(this[this.tableArrivalDetail.fdegradeinnumColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableArrivalDetail.fdegradeinnumColumn] = value;
                }
            }
            
            /// <summary>
            ///指示 id 为否为空。
            ///</summary>
            public bool IsidNull() {
                return this.IsNull(this.tableArrivalDetail.idColumn);
            }
            
            /// <summary>
            ///将 id 设置为空值。
            ///</summary>
            public void SetidNull() {
                this[this.tableArrivalDetail.idColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            ///指示 guids 为否为空。
            ///</summary>
            public bool IsguidsNull() {
                return this.IsNull(this.tableArrivalDetail.guidsColumn);
            }
            
            /// <summary>
            ///将 guids 设置为空值。
            ///</summary>
            public void SetguidsNull() {
                this[this.tableArrivalDetail.guidsColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            ///指示 autoid 为否为空。
            ///</summary>
            public bool IsautoidNull() {
                return this.IsNull(this.tableArrivalDetail.autoidColumn);
            }
            
            /// <summary>
            ///将 autoid 设置为空值。
            ///</summary>
            public void SetautoidNull() {
                this[this.tableArrivalDetail.autoidColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            ///指示 cwhcode 为否为空。
            ///</summary>
            public bool IscwhcodeNull() {
                return this.IsNull(this.tableArrivalDetail.cwhcodeColumn);
            }
            
            /// <summary>
            ///将 cwhcode 设置为空值。
            ///</summary>
            public void SetcwhcodeNull() {
                this[this.tableArrivalDetail.cwhcodeColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            ///指示 cwhname 为否为空。
            ///</summary>
            public bool IscwhnameNull() {
                return this.IsNull(this.tableArrivalDetail.cwhnameColumn);
            }
            
            /// <summary>
            ///将 cwhname 设置为空值。
            ///</summary>
            public void SetcwhnameNull() {
                this[this.tableArrivalDetail.cwhnameColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            ///指示 cinvcode 为否为空。
            ///</summary>
            public bool IscinvcodeNull() {
                return this.IsNull(this.tableArrivalDetail.cinvcodeColumn);
            }
            
            /// <summary>
            ///将 cinvcode 设置为空值。
            ///</summary>
            public void SetcinvcodeNull() {
                this[this.tableArrivalDetail.cinvcodeColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            ///指示 cinvname 为否为空。
            ///</summary>
            public bool IscinvnameNull() {
                return this.IsNull(this.tableArrivalDetail.cinvnameColumn);
            }
            
            /// <summary>
            ///将 cinvname 设置为空值。
            ///</summary>
            public void SetcinvnameNull() {
                this[this.tableArrivalDetail.cinvnameColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            ///指示 cenglishname 为否为空。
            ///</summary>
            public bool IscenglishnameNull() {
                return this.IsNull(this.tableArrivalDetail.cenglishnameColumn);
            }
            
            /// <summary>
            ///将 cenglishname 设置为空值。
            ///</summary>
            public void SetcenglishnameNull() {
                this[this.tableArrivalDetail.cenglishnameColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            ///指示 iid 为否为空。
            ///</summary>
            public bool IsiidNull() {
                return this.IsNull(this.tableArrivalDetail.iidColumn);
            }
            
            /// <summary>
            ///将 iid 设置为空值。
            ///</summary>
            public void SetiidNull() {
                this[this.tableArrivalDetail.iidColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            ///指示 cinvaddcode 为否为空。
            ///</summary>
            public bool IscinvaddcodeNull() {
                return this.IsNull(this.tableArrivalDetail.cinvaddcodeColumn);
            }
            
            /// <summary>
            ///将 cinvaddcode 设置为空值。
            ///</summary>
            public void SetcinvaddcodeNull() {
                this[this.tableArrivalDetail.cinvaddcodeColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            ///指示 cinvstd 为否为空。
            ///</summary>
            public bool IscinvstdNull() {
                return this.IsNull(this.tableArrivalDetail.cinvstdColumn);
            }
            
            /// <summary>
            ///将 cinvstd 设置为空值。
            ///</summary>
            public void SetcinvstdNull() {
                this[this.tableArrivalDetail.cinvstdColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            ///指示 ccomunitcode 为否为空。
            ///</summary>
            public bool IsccomunitcodeNull() {
                return this.IsNull(this.tableArrivalDetail.ccomunitcodeColumn);
            }
            
            /// <summary>
            ///将 ccomunitcode 设置为空值。
            ///</summary>
            public void SetccomunitcodeNull() {
                this[this.tableArrivalDetail.ccomunitcodeColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            ///指示 ccomunitname 为否为空。
            ///</summary>
            public bool IsccomunitnameNull() {
                return this.IsNull(this.tableArrivalDetail.ccomunitnameColumn);
            }
            
            /// <summary>
            ///将 ccomunitname 设置为空值。
            ///</summary>
            public void SetccomunitnameNull() {
                this[this.tableArrivalDetail.ccomunitnameColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            ///指示 igrouptype 为否为空。
            ///</summary>
            public bool IsigrouptypeNull() {
                return this.IsNull(this.tableArrivalDetail.igrouptypeColumn);
            }
            
            /// <summary>
            ///将 igrouptype 设置为空值。
            ///</summary>
            public void SetigrouptypeNull() {
                this[this.tableArrivalDetail.igrouptypeColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            ///指示 cpucomunitcode 为否为空。
            ///</summary>
            public bool IscpucomunitcodeNull() {
                return this.IsNull(this.tableArrivalDetail.cpucomunitcodeColumn);
            }
            
            /// <summary>
            ///将 cpucomunitcode 设置为空值。
            ///</summary>
            public void SetcpucomunitcodeNull() {
                this[this.tableArrivalDetail.cpucomunitcodeColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            ///指示 cpucomunitname 为否为空。
            ///</summary>
            public bool IscpucomunitnameNull() {
                return this.IsNull(this.tableArrivalDetail.cpucomunitnameColumn);
            }
            
            /// <summary>
            ///将 cpucomunitname 设置为空值。
            ///</summary>
            public void SetcpucomunitnameNull() {
                this[this.tableArrivalDetail.cpucomunitnameColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            ///指示 fchangrate 为否为空。
            ///</summary>
            public bool IsfchangrateNull() {
                return this.IsNull(this.tableArrivalDetail.fchangrateColumn);
            }
            
            /// <summary>
            ///将 fchangrate 设置为空值。
            ///</summary>
            public void SetfchangrateNull() {
                this[this.tableArrivalDetail.fchangrateColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            ///指示 fquantity 为否为空。
            ///</summary>
            public bool IsfquantityNull() {
                return this.IsNull(this.tableArrivalDetail.fquantityColumn);
            }
            
            /// <summary>
            ///将 fquantity 设置为空值。
            ///</summary>
            public void SetfquantityNull() {
                this[this.tableArrivalDetail.fquantityColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            ///指示 fnum 为否为空。
            ///</summary>
            public bool IsfnumNull() {
                return this.IsNull(this.tableArrivalDetail.fnumColumn);
            }
            
            /// <summary>
            ///将 fnum 设置为空值。
            ///</summary>
            public void SetfnumNull() {
                this[this.tableArrivalDetail.fnumColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            ///指示 fprice 为否为空。
            ///</summary>
            public bool IsfpriceNull() {
                return this.IsNull(this.tableArrivalDetail.fpriceColumn);
            }
            
            /// <summary>
            ///将 fprice 设置为空值。
            ///</summary>
            public void SetfpriceNull() {
                this[this.tableArrivalDetail.fpriceColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            ///指示 fmoney 为否为空。
            ///</summary>
            public bool IsfmoneyNull() {
                return this.IsNull(this.tableArrivalDetail.fmoneyColumn);
            }
            
            /// <summary>
            ///将 fmoney 设置为空值。
            ///</summary>
            public void SetfmoneyNull() {
                this[this.tableArrivalDetail.fmoneyColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            ///指示 fnatprice 为否为空。
            ///</summary>
            public bool IsfnatpriceNull() {
                return this.IsNull(this.tableArrivalDetail.fnatpriceColumn);
            }
            
            /// <summary>
            ///将 fnatprice 设置为空值。
            ///</summary>
            public void SetfnatpriceNull() {
                this[this.tableArrivalDetail.fnatpriceColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            ///指示 fnatmoney 为否为空。
            ///</summary>
            public bool IsfnatmoneyNull() {
                return this.IsNull(this.tableArrivalDetail.fnatmoneyColumn);
            }
            
            /// <summary>
            ///将 fnatmoney 设置为空值。
            ///</summary>
            public void SetfnatmoneyNull() {
                this[this.tableArrivalDetail.fnatmoneyColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            ///指示 dpdate 为否为空。
            ///</summary>
            public bool IsdpdateNull() {
                return this.IsNull(this.tableArrivalDetail.dpdateColumn);
            }
            
            /// <summary>
            ///将 dpdate 设置为空值。
            ///</summary>
            public void SetdpdateNull() {
                this[this.tableArrivalDetail.dpdateColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            ///指示 imassdate 为否为空。
            ///</summary>
            public bool IsimassdateNull() {
                return this.IsNull(this.tableArrivalDetail.imassdateColumn);
            }
            
            /// <summary>
            ///将 imassdate 设置为空值。
            ///</summary>
            public void SetimassdateNull() {
                this[this.tableArrivalDetail.imassdateColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            ///指示 cmassunit 为否为空。
            ///</summary>
            public bool IscmassunitNull() {
                return this.IsNull(this.tableArrivalDetail.cmassunitColumn);
            }
            
            /// <summary>
            ///将 cmassunit 设置为空值。
            ///</summary>
            public void SetcmassunitNull() {
                this[this.tableArrivalDetail.cmassunitColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            ///指示 dvdate 为否为空。
            ///</summary>
            public bool IsdvdateNull() {
                return this.IsNull(this.tableArrivalDetail.dvdateColumn);
            }
            
            /// <summary>
            ///将 dvdate 设置为空值。
            ///</summary>
            public void SetdvdateNull() {
                this[this.tableArrivalDetail.dvdateColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            ///指示 cbatch 为否为空。
            ///</summary>
            public bool IscbatchNull() {
                return this.IsNull(this.tableArrivalDetail.cbatchColumn);
            }
            
            /// <summary>
            ///将 cbatch 设置为空值。
            ///</summary>
            public void SetcbatchNull() {
                this[this.tableArrivalDetail.cbatchColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            ///指示 bgsp 为否为空。
            ///</summary>
            public bool IsbgspNull() {
                return this.IsNull(this.tableArrivalDetail.bgspColumn);
            }
            
            /// <summary>
            ///将 bgsp 设置为空值。
            ///</summary>
            public void SetbgspNull() {
                this[this.tableArrivalDetail.bgspColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            ///指示 binspect 为否为空。
            ///</summary>
            public bool IsbinspectNull() {
                return this.IsNull(this.tableArrivalDetail.binspectColumn);
            }
            
            /// <summary>
            ///将 binspect 设置为空值。
            ///</summary>
            public void SetbinspectNull() {
                this[this.tableArrivalDetail.binspectColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            ///指示 fvalidquantity 为否为空。
            ///</summary>
            public bool IsfvalidquantityNull() {
                return this.IsNull(this.tableArrivalDetail.fvalidquantityColumn);
            }
            
            /// <summary>
            ///将 fvalidquantity 设置为空值。
            ///</summary>
            public void SetfvalidquantityNull() {
                this[this.tableArrivalDetail.fvalidquantityColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            ///指示 fvalidnum 为否为空。
            ///</summary>
            public bool IsfvalidnumNull() {
                return this.IsNull(this.tableArrivalDetail.fvalidnumColumn);
            }
            
            /// <summary>
            ///将 fvalidnum 设置为空值。
            ///</summary>
            public void SetfvalidnumNull() {
                this[this.tableArrivalDetail.fvalidnumColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            ///指示 finvalidquantity 为否为空。
            ///</summary>
            public bool IsfinvalidquantityNull() {
                return this.IsNull(this.tableArrivalDetail.finvalidquantityColumn);
            }
            
            /// <summary>
            ///将 finvalidquantity 设置为空值。
            ///</summary>
            public void SetfinvalidquantityNull() {
                this[this.tableArrivalDetail.finvalidquantityColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            ///指示 finvalidnum 为否为空。
            ///</summary>
            public bool IsfinvalidnumNull() {
                return this.IsNull(this.tableArrivalDetail.finvalidnumColumn);
            }
            
            /// <summary>
            ///将 finvalidnum 设置为空值。
            ///</summary>
            public void SetfinvalidnumNull() {
                this[this.tableArrivalDetail.finvalidnumColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            ///指示 frefusequantity 为否为空。
            ///</summary>
            public bool IsfrefusequantityNull() {
                return this.IsNull(this.tableArrivalDetail.frefusequantityColumn);
            }
            
            /// <summary>
            ///将 frefusequantity 设置为空值。
            ///</summary>
            public void SetfrefusequantityNull() {
                this[this.tableArrivalDetail.frefusequantityColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            ///指示 frefusenum 为否为空。
            ///</summary>
            public bool IsfrefusenumNull() {
                return this.IsNull(this.tableArrivalDetail.frefusenumColumn);
            }
            
            /// <summary>
            ///将 frefusenum 设置为空值。
            ///</summary>
            public void SetfrefusenumNull() {
                this[this.tableArrivalDetail.frefusenumColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            ///指示 frealquantity 为否为空。
            ///</summary>
            public bool IsfrealquantityNull() {
                return this.IsNull(this.tableArrivalDetail.frealquantityColumn);
            }
            
            /// <summary>
            ///将 frealquantity 设置为空值。
            ///</summary>
            public void SetfrealquantityNull() {
                this[this.tableArrivalDetail.frealquantityColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            ///指示 frealnum 为否为空。
            ///</summary>
            public bool IsfrealnumNull() {
                return this.IsNull(this.tableArrivalDetail.frealnumColumn);
            }
            
            /// <summary>
            ///将 frealnum 设置为空值。
            ///</summary>
            public void SetfrealnumNull() {
                this[this.tableArrivalDetail.frealnumColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            ///指示 fsumrefusequantity 为否为空。
            ///</summary>
            public bool IsfsumrefusequantityNull() {
                return this.IsNull(this.tableArrivalDetail.fsumrefusequantityColumn);
            }
            
            /// <summary>
            ///将 fsumrefusequantity 设置为空值。
            ///</summary>
            public void SetfsumrefusequantityNull() {
                this[this.tableArrivalDetail.fsumrefusequantityColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            ///指示 fsumrefusenum 为否为空。
            ///</summary>
            public bool IsfsumrefusenumNull() {
                return this.IsNull(this.tableArrivalDetail.fsumrefusenumColumn);
            }
            
            /// <summary>
            ///将 fsumrefusenum 设置为空值。
            ///</summary>
            public void SetfsumrefusenumNull() {
                this[this.tableArrivalDetail.fsumrefusenumColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            ///指示 finspectquantity 为否为空。
            ///</summary>
            public bool IsfinspectquantityNull() {
                return this.IsNull(this.tableArrivalDetail.finspectquantityColumn);
            }
            
            /// <summary>
            ///将 finspectquantity 设置为空值。
            ///</summary>
            public void SetfinspectquantityNull() {
                this[this.tableArrivalDetail.finspectquantityColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            ///指示 finspectnum 为否为空。
            ///</summary>
            public bool IsfinspectnumNull() {
                return this.IsNull(this.tableArrivalDetail.finspectnumColumn);
            }
            
            /// <summary>
            ///将 finspectnum 设置为空值。
            ///</summary>
            public void SetfinspectnumNull() {
                this[this.tableArrivalDetail.finspectnumColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            ///指示 fvalidinquan 为否为空。
            ///</summary>
            public bool IsfvalidinquanNull() {
                return this.IsNull(this.tableArrivalDetail.fvalidinquanColumn);
            }
            
            /// <summary>
            ///将 fvalidinquan 设置为空值。
            ///</summary>
            public void SetfvalidinquanNull() {
                this[this.tableArrivalDetail.fvalidinquanColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            ///指示 fvalidinnum 为否为空。
            ///</summary>
            public bool IsfvalidinnumNull() {
                return this.IsNull(this.tableArrivalDetail.fvalidinnumColumn);
            }
            
            /// <summary>
            ///将 fvalidinnum 设置为空值。
            ///</summary>
            public void SetfvalidinnumNull() {
                this[this.tableArrivalDetail.fvalidinnumColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            ///指示 finvalidinquan 为否为空。
            ///</summary>
            public bool IsfinvalidinquanNull() {
                return this.IsNull(this.tableArrivalDetail.finvalidinquanColumn);
            }
            
            /// <summary>
            ///将 finvalidinquan 设置为空值。
            ///</summary>
            public void SetfinvalidinquanNull() {
                this[this.tableArrivalDetail.finvalidinquanColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            ///指示 finvalidinnum 为否为空。
            ///</summary>
            public bool IsfinvalidinnumNull() {
                return this.IsNull(this.tableArrivalDetail.finvalidinnumColumn);
            }
            
            /// <summary>
            ///将 finvalidinnum 设置为空值。
            ///</summary>
            public void SetfinvalidinnumNull() {
                this[this.tableArrivalDetail.finvalidinnumColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            ///指示 funarrqty 为否为空。
            ///</summary>
            public bool IsfunarrqtyNull() {
                return this.IsNull(this.tableArrivalDetail.funarrqtyColumn);
            }
            
            /// <summary>
            ///将 funarrqty 设置为空值。
            ///</summary>
            public void SetfunarrqtyNull() {
                this[this.tableArrivalDetail.funarrqtyColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            ///指示 funarrnum 为否为空。
            ///</summary>
            public bool IsfunarrnumNull() {
                return this.IsNull(this.tableArrivalDetail.funarrnumColumn);
            }
            
            /// <summary>
            ///将 funarrnum 设置为空值。
            ///</summary>
            public void SetfunarrnumNull() {
                this[this.tableArrivalDetail.funarrnumColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            ///指示 bexigency 为否为空。
            ///</summary>
            public bool IsbexigencyNull() {
                return this.IsNull(this.tableArrivalDetail.bexigencyColumn);
            }
            
            /// <summary>
            ///将 bexigency 设置为空值。
            ///</summary>
            public void SetbexigencyNull() {
                this[this.tableArrivalDetail.bexigencyColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            ///指示 cdefine22 为否为空。
            ///</summary>
            public bool Iscdefine22Null() {
                return this.IsNull(this.tableArrivalDetail.cdefine22Column);
            }
            
            /// <summary>
            ///将 cdefine22 设置为空值。
            ///</summary>
            public void Setcdefine22Null() {
                this[this.tableArrivalDetail.cdefine22Column] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            ///指示 cdefine23 为否为空。
            ///</summary>
            public bool Iscdefine23Null() {
                return this.IsNull(this.tableArrivalDetail.cdefine23Column);
            }
            
            /// <summary>
            ///将 cdefine23 设置为空值。
            ///</summary>
            public void Setcdefine23Null() {
                this[this.tableArrivalDetail.cdefine23Column] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            ///指示 cdefine24 为否为空。
            ///</summary>
            public bool Iscdefine24Null() {
                return this.IsNull(this.tableArrivalDetail.cdefine24Column);
            }
            
            /// <summary>
            ///将 cdefine24 设置为空值。
            ///</summary>
            public void Setcdefine24Null() {
                this[this.tableArrivalDetail.cdefine24Column] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            ///指示 cdefine25 为否为空。
            ///</summary>
            public bool Iscdefine25Null() {
                return this.IsNull(this.tableArrivalDetail.cdefine25Column);
            }
            
            /// <summary>
            ///将 cdefine25 设置为空值。
            ///</summary>
            public void Setcdefine25Null() {
                this[this.tableArrivalDetail.cdefine25Column] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            ///指示 cdefine26 为否为空。
            ///</summary>
            public bool Iscdefine26Null() {
                return this.IsNull(this.tableArrivalDetail.cdefine26Column);
            }
            
            /// <summary>
            ///将 cdefine26 设置为空值。
            ///</summary>
            public void Setcdefine26Null() {
                this[this.tableArrivalDetail.cdefine26Column] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            ///指示 cdefine27 为否为空。
            ///</summary>
            public bool Iscdefine27Null() {
                return this.IsNull(this.tableArrivalDetail.cdefine27Column);
            }
            
            /// <summary>
            ///将 cdefine27 设置为空值。
            ///</summary>
            public void Setcdefine27Null() {
                this[this.tableArrivalDetail.cdefine27Column] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            ///指示 cdefine28 为否为空。
            ///</summary>
            public bool Iscdefine28Null() {
                return this.IsNull(this.tableArrivalDetail.cdefine28Column);
            }
            
            /// <summary>
            ///将 cdefine28 设置为空值。
            ///</summary>
            public void Setcdefine28Null() {
                this[this.tableArrivalDetail.cdefine28Column] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            ///指示 cdefine29 为否为空。
            ///</summary>
            public bool Iscdefine29Null() {
                return this.IsNull(this.tableArrivalDetail.cdefine29Column);
            }
            
            /// <summary>
            ///将 cdefine29 设置为空值。
            ///</summary>
            public void Setcdefine29Null() {
                this[this.tableArrivalDetail.cdefine29Column] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            ///指示 cdefine30 为否为空。
            ///</summary>
            public bool Iscdefine30Null() {
                return this.IsNull(this.tableArrivalDetail.cdefine30Column);
            }
            
            /// <summary>
            ///将 cdefine30 设置为空值。
            ///</summary>
            public void Setcdefine30Null() {
                this[this.tableArrivalDetail.cdefine30Column] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            ///指示 cdefine31 为否为空。
            ///</summary>
            public bool Iscdefine31Null() {
                return this.IsNull(this.tableArrivalDetail.cdefine31Column);
            }
            
            /// <summary>
            ///将 cdefine31 设置为空值。
            ///</summary>
            public void Setcdefine31Null() {
                this[this.tableArrivalDetail.cdefine31Column] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            ///指示 cdefine32 为否为空。
            ///</summary>
            public bool Iscdefine32Null() {
                return this.IsNull(this.tableArrivalDetail.cdefine32Column);
            }
            
            /// <summary>
            ///将 cdefine32 设置为空值。
            ///</summary>
            public void Setcdefine32Null() {
                this[this.tableArrivalDetail.cdefine32Column] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            ///指示 cdefine33 为否为空。
            ///</summary>
            public bool Iscdefine33Null() {
                return this.IsNull(this.tableArrivalDetail.cdefine33Column);
            }
            
            /// <summary>
            ///将 cdefine33 设置为空值。
            ///</summary>
            public void Setcdefine33Null() {
                this[this.tableArrivalDetail.cdefine33Column] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            ///指示 cdefine34 为否为空。
            ///</summary>
            public bool Iscdefine34Null() {
                return this.IsNull(this.tableArrivalDetail.cdefine34Column);
            }
            
            /// <summary>
            ///将 cdefine34 设置为空值。
            ///</summary>
            public void Setcdefine34Null() {
                this[this.tableArrivalDetail.cdefine34Column] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            ///指示 cdefine35 为否为空。
            ///</summary>
            public bool Iscdefine35Null() {
                return this.IsNull(this.tableArrivalDetail.cdefine35Column);
            }
            
            /// <summary>
            ///将 cdefine35 设置为空值。
            ///</summary>
            public void Setcdefine35Null() {
                this[this.tableArrivalDetail.cdefine35Column] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            ///指示 cdefine36 为否为空。
            ///</summary>
            public bool Iscdefine36Null() {
                return this.IsNull(this.tableArrivalDetail.cdefine36Column);
            }
            
            /// <summary>
            ///将 cdefine36 设置为空值。
            ///</summary>
            public void Setcdefine36Null() {
                this[this.tableArrivalDetail.cdefine36Column] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            ///指示 cdefine37 为否为空。
            ///</summary>
            public bool Iscdefine37Null() {
                return this.IsNull(this.tableArrivalDetail.cdefine37Column);
            }
            
            /// <summary>
            ///将 cdefine37 设置为空值。
            ///</summary>
            public void Setcdefine37Null() {
                this[this.tableArrivalDetail.cdefine37Column] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            ///指示 citem_name 为否为空。
            ///</summary>
            public bool Iscitem_nameNull() {
                return this.IsNull(this.tableArrivalDetail.citem_nameColumn);
            }
            
            /// <summary>
            ///将 citem_name 设置为空值。
            ///</summary>
            public void Setcitem_nameNull() {
                this[this.tableArrivalDetail.citem_nameColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            ///指示 citem_class 为否为空。
            ///</summary>
            public bool Iscitem_classNull() {
                return this.IsNull(this.tableArrivalDetail.citem_classColumn);
            }
            
            /// <summary>
            ///将 citem_class 设置为空值。
            ///</summary>
            public void Setcitem_classNull() {
                this[this.tableArrivalDetail.citem_classColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            ///指示 citemname 为否为空。
            ///</summary>
            public bool IscitemnameNull() {
                return this.IsNull(this.tableArrivalDetail.citemnameColumn);
            }
            
            /// <summary>
            ///将 citemname 设置为空值。
            ///</summary>
            public void SetcitemnameNull() {
                this[this.tableArrivalDetail.citemnameColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            ///指示 citemcode 为否为空。
            ///</summary>
            public bool IscitemcodeNull() {
                return this.IsNull(this.tableArrivalDetail.citemcodeColumn);
            }
            
            /// <summary>
            ///将 citemcode 设置为空值。
            ///</summary>
            public void SetcitemcodeNull() {
                this[this.tableArrivalDetail.citemcodeColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            ///指示 cordercode 为否为空。
            ///</summary>
            public bool IscordercodeNull() {
                return this.IsNull(this.tableArrivalDetail.cordercodeColumn);
            }
            
            /// <summary>
            ///将 cordercode 设置为空值。
            ///</summary>
            public void SetcordercodeNull() {
                this[this.tableArrivalDetail.cordercodeColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            ///指示 iorderid 为否为空。
            ///</summary>
            public bool IsiorderidNull() {
                return this.IsNull(this.tableArrivalDetail.iorderidColumn);
            }
            
            /// <summary>
            ///将 iorderid 设置为空值。
            ///</summary>
            public void SetiorderidNull() {
                this[this.tableArrivalDetail.iorderidColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            ///指示 iorderautoid 为否为空。
            ///</summary>
            public bool IsiorderautoidNull() {
                return this.IsNull(this.tableArrivalDetail.iorderautoidColumn);
            }
            
            /// <summary>
            ///将 iorderautoid 设置为空值。
            ///</summary>
            public void SetiorderautoidNull() {
                this[this.tableArrivalDetail.iorderautoidColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            ///指示 iorderrowno 为否为空。
            ///</summary>
            public bool IsiorderrownoNull() {
                return this.IsNull(this.tableArrivalDetail.iorderrownoColumn);
            }
            
            /// <summary>
            ///将 iorderrowno 设置为空值。
            ///</summary>
            public void SetiorderrownoNull() {
                this[this.tableArrivalDetail.iorderrownoColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            ///指示 sotype 为否为空。
            ///</summary>
            public bool IssotypeNull() {
                return this.IsNull(this.tableArrivalDetail.sotypeColumn);
            }
            
            /// <summary>
            ///将 sotype 设置为空值。
            ///</summary>
            public void SetsotypeNull() {
                this[this.tableArrivalDetail.sotypeColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            ///指示 csocode 为否为空。
            ///</summary>
            public bool IscsocodeNull() {
                return this.IsNull(this.tableArrivalDetail.csocodeColumn);
            }
            
            /// <summary>
            ///将 csocode 设置为空值。
            ///</summary>
            public void SetcsocodeNull() {
                this[this.tableArrivalDetail.csocodeColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            ///指示 isorowno 为否为空。
            ///</summary>
            public bool IsisorownoNull() {
                return this.IsNull(this.tableArrivalDetail.isorownoColumn);
            }
            
            /// <summary>
            ///将 isorowno 设置为空值。
            ///</summary>
            public void SetisorownoNull() {
                this[this.tableArrivalDetail.isorownoColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            ///指示 sodid 为否为空。
            ///</summary>
            public bool IssodidNull() {
                return this.IsNull(this.tableArrivalDetail.sodidColumn);
            }
            
            /// <summary>
            ///将 sodid 设置为空值。
            ///</summary>
            public void SetsodidNull() {
                this[this.tableArrivalDetail.sodidColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            ///指示 cinvdefine1 为否为空。
            ///</summary>
            public bool Iscinvdefine1Null() {
                return this.IsNull(this.tableArrivalDetail.cinvdefine1Column);
            }
            
            /// <summary>
            ///将 cinvdefine1 设置为空值。
            ///</summary>
            public void Setcinvdefine1Null() {
                this[this.tableArrivalDetail.cinvdefine1Column] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            ///指示 cinvdefine2 为否为空。
            ///</summary>
            public bool Iscinvdefine2Null() {
                return this.IsNull(this.tableArrivalDetail.cinvdefine2Column);
            }
            
            /// <summary>
            ///将 cinvdefine2 设置为空值。
            ///</summary>
            public void Setcinvdefine2Null() {
                this[this.tableArrivalDetail.cinvdefine2Column] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            ///指示 cinvdefine3 为否为空。
            ///</summary>
            public bool Iscinvdefine3Null() {
                return this.IsNull(this.tableArrivalDetail.cinvdefine3Column);
            }
            
            /// <summary>
            ///将 cinvdefine3 设置为空值。
            ///</summary>
            public void Setcinvdefine3Null() {
                this[this.tableArrivalDetail.cinvdefine3Column] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            ///指示 cinvdefine4 为否为空。
            ///</summary>
            public bool Iscinvdefine4Null() {
                return this.IsNull(this.tableArrivalDetail.cinvdefine4Column);
            }
            
            /// <summary>
            ///将 cinvdefine4 设置为空值。
            ///</summary>
            public void Setcinvdefine4Null() {
                this[this.tableArrivalDetail.cinvdefine4Column] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            ///指示 cinvdefine5 为否为空。
            ///</summary>
            public bool Iscinvdefine5Null() {
                return this.IsNull(this.tableArrivalDetail.cinvdefine5Column);
            }
            
            /// <summary>
            ///将 cinvdefine5 设置为空值。
            ///</summary>
            public void Setcinvdefine5Null() {
                this[this.tableArrivalDetail.cinvdefine5Column] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            ///指示 cinvdefine6 为否为空。
            ///</summary>
            public bool Iscinvdefine6Null() {
                return this.IsNull(this.tableArrivalDetail.cinvdefine6Column);
            }
            
            /// <summary>
            ///将 cinvdefine6 设置为空值。
            ///</summary>
            public void Setcinvdefine6Null() {
                this[this.tableArrivalDetail.cinvdefine6Column] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            ///指示 cinvdefine7 为否为空。
            ///</summary>
            public bool Iscinvdefine7Null() {
                return this.IsNull(this.tableArrivalDetail.cinvdefine7Column);
            }
            
            /// <summary>
            ///将 cinvdefine7 设置为空值。
            ///</summary>
            public void Setcinvdefine7Null() {
                this[this.tableArrivalDetail.cinvdefine7Column] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            ///指示 cinvdefine8 为否为空。
            ///</summary>
            public bool Iscinvdefine8Null() {
                return this.IsNull(this.tableArrivalDetail.cinvdefine8Column);
            }
            
            /// <summary>
            ///将 cinvdefine8 设置为空值。
            ///</summary>
            public void Setcinvdefine8Null() {
                this[this.tableArrivalDetail.cinvdefine8Column] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            ///指示 cinvdefine9 为否为空。
            ///</summary>
            public bool Iscinvdefine9Null() {
                return this.IsNull(this.tableArrivalDetail.cinvdefine9Column);
            }
            
            /// <summary>
            ///将 cinvdefine9 设置为空值。
            ///</summary>
            public void Setcinvdefine9Null() {
                this[this.tableArrivalDetail.cinvdefine9Column] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            ///指示 cinvdefine10 为否为空。
            ///</summary>
            public bool Iscinvdefine10Null() {
                return this.IsNull(this.tableArrivalDetail.cinvdefine10Column);
            }
            
            /// <summary>
            ///将 cinvdefine10 设置为空值。
            ///</summary>
            public void Setcinvdefine10Null() {
                this[this.tableArrivalDetail.cinvdefine10Column] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            ///指示 cinvdefine11 为否为空。
            ///</summary>
            public bool Iscinvdefine11Null() {
                return this.IsNull(this.tableArrivalDetail.cinvdefine11Column);
            }
            
            /// <summary>
            ///将 cinvdefine11 设置为空值。
            ///</summary>
            public void Setcinvdefine11Null() {
                this[this.tableArrivalDetail.cinvdefine11Column] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            ///指示 cinvdefine12 为否为空。
            ///</summary>
            public bool Iscinvdefine12Null() {
                return this.IsNull(this.tableArrivalDetail.cinvdefine12Column);
            }
            
            /// <summary>
            ///将 cinvdefine12 设置为空值。
            ///</summary>
            public void Setcinvdefine12Null() {
                this[this.tableArrivalDetail.cinvdefine12Column] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            ///指示 cinvdefine13 为否为空。
            ///</summary>
            public bool Iscinvdefine13Null() {
                return this.IsNull(this.tableArrivalDetail.cinvdefine13Column);
            }
            
            /// <summary>
            ///将 cinvdefine13 设置为空值。
            ///</summary>
            public void Setcinvdefine13Null() {
                this[this.tableArrivalDetail.cinvdefine13Column] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            ///指示 cinvdefine14 为否为空。
            ///</summary>
            public bool Iscinvdefine14Null() {
                return this.IsNull(this.tableArrivalDetail.cinvdefine14Column);
            }
            
            /// <summary>
            ///将 cinvdefine14 设置为空值。
            ///</summary>
            public void Setcinvdefine14Null() {
                this[this.tableArrivalDetail.cinvdefine14Column] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            ///指示 cinvdefine15 为否为空。
            ///</summary>
            public bool Iscinvdefine15Null() {
                return this.IsNull(this.tableArrivalDetail.cinvdefine15Column);
            }
            
            /// <summary>
            ///将 cinvdefine15 设置为空值。
            ///</summary>
            public void Setcinvdefine15Null() {
                this[this.tableArrivalDetail.cinvdefine15Column] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            ///指示 cinvdefine16 为否为空。
            ///</summary>
            public bool Iscinvdefine16Null() {
                return this.IsNull(this.tableArrivalDetail.cinvdefine16Column);
            }
            
            /// <summary>
            ///将 cinvdefine16 设置为空值。
            ///</summary>
            public void Setcinvdefine16Null() {
                this[this.tableArrivalDetail.cinvdefine16Column] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            ///指示 cfree1 为否为空。
            ///</summary>
            public bool Iscfree1Null() {
                return this.IsNull(this.tableArrivalDetail.cfree1Column);
            }
            
            /// <summary>
            ///将 cfree1 设置为空值。
            ///</summary>
            public void Setcfree1Null() {
                this[this.tableArrivalDetail.cfree1Column] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            ///指示 cfree2 为否为空。
            ///</summary>
            public bool Iscfree2Null() {
                return this.IsNull(this.tableArrivalDetail.cfree2Column);
            }
            
            /// <summary>
            ///将 cfree2 设置为空值。
            ///</summary>
            public void Setcfree2Null() {
                this[this.tableArrivalDetail.cfree2Column] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            ///指示 cfree3 为否为空。
            ///</summary>
            public bool Iscfree3Null() {
                return this.IsNull(this.tableArrivalDetail.cfree3Column);
            }
        }
    }
}

#pragma warning disable 1591

namespace SelsaRo.U8.IM.Framework.DataModle {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class Credit : IMDataSet {
        public partial class CreditDetailRow : IMDataRow {
            
            public string citem_class {
                get {
                    try {
                        return ((string)(this[this.tableCreditDetail.citem_classColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableCreditDetail.citem_classColumn] = value;
                }
            }
            
            public string citem_cname {
                get {
                    try {
                        return ((string)(this[this.tableCreditDetail.citem_cnameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableCreditDetail.citem_cnameColumn] = value;
                }
            }
            
            public string citemcode {
                get {
                    try {
                        return ((string)(this[this.tableCreditDetail.citemcodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableCreditDetail.citemcodeColumn] = value;
                }
            }
            
            public string citemname {
                get {
                    try {
                        return ((string)(this[this.tableCreditDetail.citemnameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableCreditDetail.citemnameColumn] = value;
                }
            }
            
            public string cmemo {
                get {
                    try {
                        return ((string)(this[this.tableCreditDetail.cmemoColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableCreditDetail.cmemoColumn] = value;
                }
            }
            
            public System.DateTime dshippingdate {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableCreditDetail.dshippingdateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableCreditDetail.dshippingdateColumn] = value;
                }
            }
            
            public string objectid_source {
                get {
                    try {
                        return ((string)(this[this.tableCreditDetail.objectid_sourceColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableCreditDetail.objectid_sourceColumn] = value;
                }
            }
            
            public int autoid_source {
                get {
                    try {
                        return ((int)(this[this.tableCreditDetail.autoid_sourceColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableCreditDetail.autoid_sourceColumn] = value;
                }
            }
            
            public string ufts_source {
                get {
                    try {
                        return ((string)(this[this.tableCreditDetail.ufts_sourceColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableCreditDetail.ufts_sourceColumn] = value;
                }
            }
            
            public int iid {
                get {
                    try {
                        return ((int)(this[this.tableCreditDetail.iidColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableCreditDetail.iidColumn] = value;
                }
            }
            
            public string cinvname {
                get {
                    try {
                        return ((string)(this[this.tableCreditDetail.cinvnameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableCreditDetail.cinvnameColumn] = value;
                }
            }
            
            public string cinvaddcode {
                get {
                    try {
                        return ((string)(this[this.tableCreditDetail.cinvaddcodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableCreditDetail.cinvaddcodeColumn] = value;
                }
            }
            
            public string cInvStd {
                get {
                    try {
                        return ((string)(this[this.tableCreditDetail.cInvStdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableCreditDetail.cInvStdColumn] = value;
                }
            }
            
            public string cenglishname {
                get {
                    try {
                        return ((string)(this[this.tableCreditDetail.cenglishnameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableCreditDetail.cenglishnameColumn] = value;
                }
            }
            
            public string cinvdefine1 {
                get {
                    try {
                        return ((string)(this[this.tableCreditDetail.cinvdefine1Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableCreditDetail.cinvdefine1Column] = value;
                }
            }
            
            public string cinvdefine2 {
                get {
                    try {
                        return ((string)(this[this.tableCreditDetail.cinvdefine2Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableCreditDetail.cinvdefine2Column] = value;
                }
            }
            
            public string cinvdefine3 {
                get {
                    try {
                        return ((string)(this[this.tableCreditDetail.cinvdefine3Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableCreditDetail.cinvdefine3Column] = value;
                }
            }
            
            public string cinvdefine4 {
                get {
                    try {
                        return ((string)(this[this.tableCreditDetail.cinvdefine4Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableCreditDetail.cinvdefine4Column] = value;
                }
            }
            
            public string cinvdefine5 {
                get {
                    try {
                        return ((string)(this[this.tableCreditDetail.cinvdefine5Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableCreditDetail.cinvdefine5Column] = value;
                }
            }
            
            public string cinvdefine6 {
                get {
                    try {
                        return ((string)(this[this.tableCreditDetail.cinvdefine6Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableCreditDetail.cinvdefine6Column] = value;
                }
            }
            
            public string cinvdefine7 {
                get {
                    try {
                        return ((string)(this[this.tableCreditDetail.cinvdefine7Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableCreditDetail.cinvdefine7Column] = value;
                }
            }
            
            public string cinvdefine8 {
                get {
                    try {
                        return ((string)(this[this.tableCreditDetail.cinvdefine8Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableCreditDetail.cinvdefine8Column] = value;
                }
            }
            
            public string cinvdefine9 {
                get {
                    try {
                        return ((string)(this[this.tableCreditDetail.cinvdefine9Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableCreditDetail.cinvdefine9Column] = value;
                }
            }
            
            public string cinvdefine10 {
                get {
                    try {
                        return ((string)(this[this.tableCreditDetail.cinvdefine10Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableCreditDetail.cinvdefine10Column] = value;
                }
            }
            
            public int cinvdefine11 {
                get {
                    try {
                        return ((int)(this[this.tableCreditDetail.cinvdefine11Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableCreditDetail.cinvdefine11Column] = value;
                }
            }
            
            public int cinvdefine12 {
                get {
                    try {
                        return ((int)(this[this.tableCreditDetail.cinvdefine12Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableCreditDetail.cinvdefine12Column] = value;
                }
            }
            
            public double cinvdefine13 {
                get {
                    try {
                        return ((double)(this[this.tableCreditDetail.cinvdefine13Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableCreditDetail.cinvdefine13Column] = value;
                }
            }
            
            public double cinvdefine14 {
                get {
                    try {
                        return ((double)(this[this.tableCreditDetail.cinvdefine14Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableCreditDetail.cinvdefine14Column] = value;
                }
            }
            
            public System.DateTime cinvdefine15 {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableCreditDetail.cinvdefine15Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableCreditDetail.cinvdefine15Column] = value;
                }
            }
            
            public System.DateTime cinvdefine16 {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableCreditDetail.cinvdefine16Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableCreditDetail.cinvdefine16Column] = value;
                }
            }
            
            public byte igrouptype {
                get {
                    try {
                        return ((byte)(this[this.tableCreditDetail.igrouptypeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableCreditDetail.igrouptypeColumn] = value;
                }
            }
            
            public bool binvtype {
                get {
                    try {
                        return ((bool)(this[this.tableCreditDetail.binvtypeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableCreditDetail.binvtypeColumn] = value;
                }
            }
            
            public string cComunitCode {
                get {
                    try {
                        return ((string)(this[this.tableCreditDetail.cComunitCodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableCreditDetail.cComunitCodeColumn] = value;
                }
            }
            
            public string cComUnitName {
                get {
                    try {
                        return ((string)(this[this.tableCreditDetail.cComUnitNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableCreditDetail.cComUnitNameColumn] = value;
                }
            }
            
            public string cEnSingular {
                get {
                    try {
                        return ((string)(this[this.tableCreditDetail.cEnSingularColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableCreditDetail.cEnSingularColumn] = value;
                }
            }
            
            public string cEnPlural {
                get {
                    try {
                        return ((string)(this[this.tableCreditDetail.cEnPluralColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableCreditDetail.cEnPluralColumn] = value;
                }
            }
            
            public string cpuComUnitName {
                get {
                    try {
                        return ((string)(this[this.tableCreditDetail.cpuComUnitNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableCreditDetail.cpuComUnitNameColumn] = value;
                }
            }
            
            public string cpuEnSingular {
                get {
                    try {
                        return ((string)(this[this.tableCreditDetail.cpuEnSingularColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableCreditDetail.cpuEnSingularColumn] = value;
                }
            }
            
            public string cpuEnPlural {
                get {
                    try {
                        return ((string)(this[this.tableCreditDetail.cpuEnPluralColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableCreditDetail.cpuEnPluralColumn] = value;
                }
            }

            public bool IsidNull() {
                return this.IsNull(this.tableCreditDetail.idColumn);
            }
            
            public void SetidNull() {
                this[this.tableCreditDetail.idColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsguidsNull() {
                return this.IsNull(this.tableCreditDetail.guidsColumn);
            }
            
            public void SetguidsNull() {
                this[this.tableCreditDetail.guidsColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsautoidNull() {
                return this.IsNull(this.tableCreditDetail.autoidColumn);
            }
            
            public void SetautoidNull() {
                this[this.tableCreditDetail.autoidColumn] = global::System.Convert.DBNull;
            }
            
            public bool IscordercodeNull() {
                return this.IsNull(this.tableCreditDetail.cordercodeColumn);
            }
            
            public void SetcordercodeNull() {
                this[this.tableCreditDetail.cordercodeColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsirownoNull() {
                return this.IsNull(this.tableCreditDetail.irownoColumn);
            }
            
            public void SetirownoNull() {
                this[this.tableCreditDetail.irownoColumn] = global::System.Convert.DBNull;
            }
            
            public bool IscinvcodeNull() {
                return this.IsNull(this.tableCreditDetail.cinvcodeColumn);
            }
            
            public void SetcinvcodeNull() {
                this[this.tableCreditDetail.cinvcodeColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsCFree1Null() {
                return this.IsNull(this.tableCreditDetail.CFree1Column);
            }
            
            public void SetCFree1Null() {
                this[this.tableCreditDetail.CFree1Column] = global::System.Convert.DBNull;
            }
            
            public bool IsCFree2Null() {
                return this.IsNull(this.tableCreditDetail.CFree2Column);
            }
            
            public void SetCFree2Null() {
                this[this.tableCreditDetail.CFree2Column] = global::System.Convert.DBNull;
            }
            
            public bool IsCFree3Null() {
                return this.IsNull(this.tableCreditDetail.CFree3Column);
            }
            
            public void SetCFree3Null() {
                this[this.tableCreditDetail.CFree3Column] = global::System.Convert.DBNull;
            }
            
            public bool IsCFree4Null() {
                return this.IsNull(this.tableCreditDetail.CFree4Column);
            }
            
            public void SetCFree4Null() {
                this[this.tableCreditDetail.CFree4Column] = global::System.Convert.DBNull;
            }
            
            public bool IsCFree5Null() {
                return this.IsNull(this.tableCreditDetail.CFree5Column);
            }
            
            public void SetCFree5Null() {
                this[this.tableCreditDetail.CFree5Column] = global::System.Convert.DBNull;
            }
            
            public bool IsCFree6Null() {
                return this.IsNull(this.tableCreditDetail.CFree6Column);
            }
            
            public void SetCFree6Null() {
                this[this.tableCreditDetail.CFree6Column] = global::System.Convert.DBNull;
            }
            
            public bool IsCFree7Null() {
                return this.IsNull(this.tableCreditDetail.CFree7Column);
            }
            
            public void SetCFree7Null() {
                this[this.tableCreditDetail.CFree7Column] = global::System.Convert.DBNull;
            }
            
            public bool IsCFree8Null() {
                return this.IsNull(this.tableCreditDetail.CFree8Column);
            }
            
            public void SetCFree8Null() {
                this[this.tableCreditDetail.CFree8Column] = global::System.Convert.DBNull;
            }
            
            public bool IsCFree9Null() {
                return this.IsNull(this.tableCreditDetail.CFree9Column);
            }
            
            public void SetCFree9Null() {
                this[this.tableCreditDetail.CFree9Column] = global::System.Convert.DBNull;
            }
            
            public bool IsCFree10Null() {
                return this.IsNull(this.tableCreditDetail.CFree10Column);
            }
            
            public void SetCFree10Null() {
                this[this.tableCreditDetail.CFree10Column] = global::System.Convert.DBNull;
            }
            
            public bool IsCDefine22Null() {
                return this.IsNull(this.tableCreditDetail.CDefine22Column);
            }
            
            public void SetCDefine22Null() {
                this[this.tableCreditDetail.CDefine22Column] = global::System.Convert.DBNull;
            }
            
            public bool IsCDefine23Null() {
                return this.IsNull(this.tableCreditDetail.CDefine23Column);
            }
            
            public void SetCDefine23Null() {
                this[this.tableCreditDetail.CDefine23Column] = global::System.Convert.DBNull;
            }
            
            public bool IsCDefine26Null() {
                return this.IsNull(this.tableCreditDetail.CDefine26Column);
            }
            
            public void SetCDefine26Null() {
                this[this.tableCreditDetail.CDefine26Column] = global::System.Convert.DBNull;
            }
            
            public bool IsCDefine25Null() {
                return this.IsNull(this.tableCreditDetail.CDefine25Column);
            }
            
            public void SetCDefine25Null() {
                this[this.tableCreditDetail.CDefine25Column] = global::System.Convert.DBNull;
            }
            
            public bool IsCDefine24Null() {
                return this.IsNull(this.tableCreditDetail.CDefine24Column);
            }
            
            public void SetCDefine24Null() {
                this[this.tableCreditDetail.CDefine24Column] = global::System.Convert.DBNull;
            }
            
            public bool IsCDefine27Null() {
                return this.IsNull(this.tableCreditDetail.CDefine27Column);
            }
            
            public void SetCDefine27Null() {
                this[this.tableCreditDetail.CDefine27Column] = global::System.Convert.DBNull;
            }
            
            public bool IsCDefine28Null() {
                return this.IsNull(this.tableCreditDetail.CDefine28Column);
            }
            
            public void SetCDefine28Null() {
                this[this.tableCreditDetail.CDefine28Column] = global::System.Convert.DBNull;
            }
            
            public bool IsCDefine29Null() {
                return this.IsNull(this.tableCreditDetail.CDefine29Column);
            }
            
            public void SetCDefine29Null() {
                this[this.tableCreditDetail.CDefine29Column] = global::System.Convert.DBNull;
            }
            
            public bool IsCDefine30Null() {
                return this.IsNull(this.tableCreditDetail.CDefine30Column);
            }
            
            public void SetCDefine30Null() {
                this[this.tableCreditDetail.CDefine30Column] = global::System.Convert.DBNull;
            }
            
            public bool IsCDefine31Null() {
                return this.IsNull(this.tableCreditDetail.CDefine31Column);
            }
            
            public void SetCDefine31Null() {
                this[this.tableCreditDetail.CDefine31Column] = global::System.Convert.DBNull;
            }
            
            public bool IsCDefine32Null() {
                return this.IsNull(this.tableCreditDetail.CDefine32Column);
            }
            
            public void SetCDefine32Null() {
                this[this.tableCreditDetail.CDefine32Column] = global::System.Convert.DBNull;
            }
            
            public bool IsCDefine33Null() {
                return this.IsNull(this.tableCreditDetail.CDefine33Column);
            }
            
            public void SetCDefine33Null() {
                this[this.tableCreditDetail.CDefine33Column] = global::System.Convert.DBNull;
            }
            
            public bool IsCDefine34Null() {
                return this.IsNull(this.tableCreditDetail.CDefine34Column);
            }
            
            public void SetCDefine34Null() {
                this[this.tableCreditDetail.CDefine34Column] = global::System.Convert.DBNull;
            }
            
            public bool IsCDefine35Null() {
                return this.IsNull(this.tableCreditDetail.CDefine35Column);
            }
            
            public void SetCDefine35Null() {
                this[this.tableCreditDetail.CDefine35Column] = global::System.Convert.DBNull;
            }
            
            public bool IsCDefine36Null() {
                return this.IsNull(this.tableCreditDetail.CDefine36Column);
            }
            
            public void SetCDefine36Null() {
                this[this.tableCreditDetail.CDefine36Column] = global::System.Convert.DBNull;
            }
            
            public bool IsCDefine37Null() {
                return this.IsNull(this.tableCreditDetail.CDefine37Column);
            }

            public void SetCDefine37Null() {
                this[this.tableCreditDetail.CDefine37Column] = global::System.Convert.DBNull;
            }
            
            public bool IsfquantityNull() {
                return this.IsNull(this.tableCreditDetail.fquantityColumn);
            }
            
            public void SetfquantityNull() {
                this[this.tableCreditDetail.fquantityColumn] = global::System.Convert.DBNull;
            }
            
            public bool IscpucomunitcodeNull() {
                return this.IsNull(this.tableCreditDetail.cpucomunitcodeColumn);
            }
            
            public void SetcpucomunitcodeNull() {
                this[this.tableCreditDetail.cpucomunitcodeColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsfchangrateNull() {
                return this.IsNull(this.tableCreditDetail.fchangrateColumn);
            }
            
            public void SetfchangrateNull() {
                this[this.tableCreditDetail.fchangrateColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsfnumNull() {
                return this.IsNull(this.tableCreditDetail.fnumColumn);
            }
            
            public void SetfnumNull() {
                this[this.tableCreditDetail.fnumColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsfoverflowrangeNull() {
                return this.IsNull(this.tableCreditDetail.foverflowrangeColumn);
            }
            
            public void SetfoverflowrangeNull() {
                this[this.tableCreditDetail.foverflowrangeColumn] = global::System.Convert.DBNull;
            }
            
            public bool IscpackinfoNull() {
                return this.IsNull(this.tableCreditDetail.cpackinfoColumn);
            }
            
            public void SetcpackinfoNull() {
                this[this.tableCreditDetail.cpackinfoColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsftaxpriceNull() {
                return this.IsNull(this.tableCreditDetail.ftaxpriceColumn);
            }
            
            public void SetftaxpriceNull() {
                this[this.tableCreditDetail.ftaxpriceColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsftaxmoneyNull() {
                return this.IsNull(this.tableCreditDetail.ftaxmoneyColumn);
            }
            
            public void SetftaxmoneyNull() {
                this[this.tableCreditDetail.ftaxmoneyColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsfnattaxpriceNull() {
                return this.IsNull(this.tableCreditDetail.fnattaxpriceColumn);
            }
            
            public void SetfnattaxpriceNull() {
                this[this.tableCreditDetail.fnattaxpriceColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsfnattaxmoneyNull() {
                return this.IsNull(this.tableCreditDetail.fnattaxmoneyColumn);
            }
            
            public void SetfnattaxmoneyNull() {
                this[this.tableCreditDetail.fnattaxmoneyColumn] = global::System.Convert.DBNull;
            }
            
            public bool Iscitem_classNull() {
                return this.IsNull(this.tableCreditDetail.citem_classColumn);
            }
            
            public void Setcitem_classNull() {
                this[this.tableCreditDetail.citem_classColumn] = global::System.Convert.DBNull;
            }
            
            public bool Iscitem_cnameNull() {
                return this.IsNull(this.tableCreditDetail.citem_cnameColumn);
            }
            
            public void Setcitem_cnameNull() {
                this[this.tableCreditDetail.citem_cnameColumn] = global::System.Convert.DBNull;
            }
            
            public bool IscitemcodeNull() {
                return this.IsNull(this.tableCreditDetail.citemcodeColumn);
            }
            
            public void SetcitemcodeNull() {
                this[this.tableCreditDetail.citemcodeColumn] = global::System.Convert.DBNull;
            }
            
            public bool IscitemnameNull() {
                return this.IsNull(this.tableCreditDetail.citemnameColumn);
            }
            
            public void SetcitemnameNull() {
                this[this.tableCreditDetail.citemnameColumn] = global::System.Convert.DBNull;
            }
            
            public bool IscmemoNull() {
                return this.IsNull(this.tableCreditDetail.cmemoColumn);
            }
            
            public void SetcmemoNull() {
                this[this.tableCreditDetail.cmemoColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsdshippingdateNull() {
                return this.IsNull(this.tableCreditDetail.dshippingdateColumn);
            }
            
            public void SetdshippingdateNull() {
                this[this.tableCreditDetail.dshippingdateColumn] = global::System.Convert.DBNull;
            }
            
            public bool Isobjectid_sourceNull() {
                return this.IsNull(this.tableCreditDetail.objectid_sourceColumn);
            }
            
            public void Setobjectid_sourceNull() {
                this[this.tableCreditDetail.objectid_sourceColumn] = global::System.Convert.DBNull;
            }
            
            public bool Isautoid_sourceNull() {
                return this.IsNull(this.tableCreditDetail.autoid_sourceColumn);
            }
            
            public void Setautoid_sourceNull() {
                this[this.tableCreditDetail.autoid_sourceColumn] = global::System.Convert.DBNull;
            }
            
            public bool Isufts_sourceNull() {
                return this.IsNull(this.tableCreditDetail.ufts_sourceColumn);
            }
            
            public void Setufts_sourceNull() {
                this[this.tableCreditDetail.ufts_sourceColumn] = global::System.Convert.DBNull;
            }
            
            public bool IsiidNull() {
                return this.IsNull(this.tableCreditDetail.iidColumn);
            }
            
            public void SetiidNull() {
                this[this.tableCreditDetail.iidColumn] = global::System.Convert.DBNull;
            }
            
            public bool IscinvnameNull() {
                return this.IsNull(this.tableCreditDetail.cinvnameColumn);
            }
            
            public void SetcinvnameNull() {
                this[this.tableCreditDetail.cinvnameColumn] = global::System.Convert.DBNull;
            }
            
            public bool IscinvaddcodeNull() {
                return this.IsNull(this.tableCreditDetail.cinvaddcodeColumn);
            }
            
            public void SetcinvaddcodeNull() {
                this[this.tableCreditDetail.cinvaddcodeColumn] = global::System.Convert.DBNull;
            }
            
            public bool IscInvStdNull() {
                return this.IsNull(this.tableCreditDetail.cInvStdColumn);
            }
            
            public void SetcInvStdNull() {
                this[this.tableCreditDetail.cInvStdColumn] = global::System.Convert.DBNull;
            }
            
            public bool IscenglishnameNull() {
                return this.IsNull(this.tableCreditDetail.cenglishnameColumn);
            }
            
            public void SetcenglishnameNull() {
                this[this.tableCreditDetail.cenglishnameColumn] = global::System.Convert.DBNull;
            }
            
            public bool Iscinvdefine1Null() {
                return this.IsNull(this.tableCreditDetail.cinvdefine1Column);
            }
            
            public void Setcinvdefine1Null() {
                this[this.tableCreditDetail.cinvdefine1Column] = global::System.Convert.DBNull;
            }
            
            public bool Iscinvdefine2Null() {
                return this.IsNull(this.tableCreditDetail.cinvdefine2Column);
            }
            
            public void Setcinvdefine2Null() {
                this[this.tableCreditDetail.cinvdefine2Column] = global::System.Convert.DBNull;
            }
            
            public bool Iscinvdefine3Null() {
                return this.IsNull(this.tableCreditDetail.cinvdefine3Column);
            }
            
            public void Setcinvdefine3Null() {
                this[this.tableCreditDetail.cinvdefine3Column] = global::System.Convert.DBNull;
            }
            
            public bool Iscinvdefine4Null() {
                return this.IsNull(this.tableCreditDetail.cinvdefine4Column);
            }
            
            public void Setcinvdefine4Null() {
                this[this.tableCreditDetail.cinvdefine4Column] = global::System.Convert.DBNull;
            }
            
            public bool Iscinvdefine5Null() {
                return this.IsNull(this.tableCreditDetail.cinvdefine5Column);
            }
            
            public void Setcinvdefine5Null() {
                this[this.tableCreditDetail.cinvdefine5Column] = global::System.Convert.DBNull;
            }
            
            public bool Iscinvdefine6Null() {
                return this.IsNull(this.tableCreditDetail.cinvdefine6Column);
            }
            
            public void Setcinvdefine6Null() {
                this[this.tableCreditDetail.cinvdefine6Column] = global::System.Convert.DBNull;
            }
            
            public bool Iscinvdefine7Null() {
                return this.IsNull(this.tableCreditDetail.cinvdefine7Column);
            }
            
            public void Setcinvdefine7Null() {
                this[this.tableCreditDetail.cinvdefine7Column] = global::System.Convert.DBNull;
            }
            
            public bool Iscinvdefine8Null() {
                return this.IsNull(this.tableCreditDetail.cinvdefine8Column);
            }
            
            public void Setcinvdefine8Null() {
                this[this.tableCreditDetail.cinvdefine8Column] = global::System.Convert.DBNull;
            }
            
            public bool Iscinvdefine9Null() {
                return this.IsNull(this.tableCreditDetail.cinvdefine9Column);
            }
            
            public void Setcinvdefine9Null() {
                this[this.tableCreditDetail.cinvdefine9Column] = global::System.Convert.DBNull;
            }
            
            public bool Iscinvdefine10Null() {
                return this.IsNull(this.tableCreditDetail.cinvdefine10Column);
            }
            
            public void Setcinvdefine10Null() {
                this[this.tableCreditDetail.cinvdefine10Column] = global::System.Convert.DBNull;
            }
            
            public bool Iscinvdefine11Null() {
                return this.IsNull(this.tableCreditDetail.cinvdefine11Column);
            }
            
            public void Setcinvdefine11Null() {
                this[this.tableCreditDetail.cinvdefine11Column] = global::System.Convert.DBNull;
            }
            
            public bool Iscinvdefine12Null() {
                return this.IsNull(this.tableCreditDetail.cinvdefine12Column);
            }
            
            public void Setcinvdefine12Null() {
                this[this.tableCreditDetail.cinvdefine12Column] = global::System.Convert.DBNull;
            }
            
            public bool Iscinvdefine13Null() {
                return this.IsNull(this.tableCreditDetail.cinvdefine13Column);
            }
            
            public void Setcinvdefine13Null() {
                this[this.tableCreditDetail.cinvdefine13Column] = global::System.Convert.DBNull;
            }
            
            public bool Iscinvdefine14Null() {
                return this.IsNull(this.tableCreditDetail.cinvdefine14Column);
            }
            
            public void Setcinvdefine14Null() {
                this[this.tableCreditDetail.cinvdefine14Column] = global::System.Convert.DBNull;
            }
            
            public bool Iscinvdefine15Null() {
                return this.IsNull(this.tableCreditDetail.cinvdefine15Column);
            }
        }
    }
}

#pragma warning restore 1591

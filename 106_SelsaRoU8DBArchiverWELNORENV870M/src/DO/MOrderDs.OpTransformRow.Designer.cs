#pragma warning disable 1591

namespace SelsaRo.U8.DBArchiver.WELNOREN.V870.MO.DO {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class MOrderDs : global::System.Data.DataSet {
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class sfc_optransformRow : global::System.Data.DataRow {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public byte TransformType {
                get {
                    try {
                        return ((byte)(this[this.tablesfc_optransform.TransformTypeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“sfc_optransform”中列“TransformType”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablesfc_optransform.TransformTypeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public short OpStatus {
                get {
                    try {
                        return ((short)(this[this.tablesfc_optransform.OpStatusColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“sfc_optransform”中列“OpStatus”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablesfc_optransform.OpStatusColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal TransOutQty {
                get {
                    try {
                        return ((decimal)(this[this.tablesfc_optransform.TransOutQtyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“sfc_optransform”中列“TransOutQty”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablesfc_optransform.TransOutQtyColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int InMoRoutingDId {
                get {
                    try {
                        return ((int)(this[this.tablesfc_optransform.InMoRoutingDIdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“sfc_optransform”中列“InMoRoutingDId”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablesfc_optransform.InMoRoutingDIdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal QualifiedQty {
                get {
                    try {
                        return ((decimal)(this[this.tablesfc_optransform.QualifiedQtyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“sfc_optransform”中列“QualifiedQty”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablesfc_optransform.QualifiedQtyColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal ScrapQty {
                get {
                    try {
                        return ((decimal)(this[this.tablesfc_optransform.ScrapQtyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“sfc_optransform”中列“ScrapQty”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablesfc_optransform.ScrapQtyColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal RefusedQty {
                get {
                    try {
                        return ((decimal)(this[this.tablesfc_optransform.RefusedQtyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“sfc_optransform”中列“RefusedQty”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablesfc_optransform.RefusedQtyColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal DeclareQty {
                get {
                    try {
                        return ((decimal)(this[this.tablesfc_optransform.DeclareQtyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“sfc_optransform”中列“DeclareQty”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablesfc_optransform.DeclareQtyColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal MachiningQty {
                get {
                    try {
                        return ((decimal)(this[this.tablesfc_optransform.MachiningQtyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“sfc_optransform”中列“MachiningQty”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablesfc_optransform.MachiningQtyColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal DeclaredQty {
                get {
                    try {
                        return ((decimal)(this[this.tablesfc_optransform.DeclaredQtyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“sfc_optransform”中列“DeclaredQty”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablesfc_optransform.DeclaredQtyColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Remark {
                get {
                    try {
                        return ((string)(this[this.tablesfc_optransform.RemarkColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“sfc_optransform”中列“Remark”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablesfc_optransform.RemarkColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime CreateDate {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tablesfc_optransform.CreateDateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“sfc_optransform”中列“CreateDate”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablesfc_optransform.CreateDateColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CreateUser {
                get {
                    try {
                        return ((string)(this[this.tablesfc_optransform.CreateUserColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“sfc_optransform”中列“CreateUser”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablesfc_optransform.CreateUserColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime ModifyDate {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tablesfc_optransform.ModifyDateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“sfc_optransform”中列“ModifyDate”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablesfc_optransform.ModifyDateColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ModifyUser {
                get {
                    try {
                        return ((string)(this[this.tablesfc_optransform.ModifyUserColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“sfc_optransform”中列“ModifyUser”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablesfc_optransform.ModifyUserColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int UpdCount {
                get {
                    try {
                        return ((int)(this[this.tablesfc_optransform.UpdCountColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“sfc_optransform”中列“UpdCount”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablesfc_optransform.UpdCountColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define1 {
                get {
                    try {
                        return ((string)(this[this.tablesfc_optransform.Define1Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“sfc_optransform”中列“Define1”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablesfc_optransform.Define1Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define2 {
                get {
                    try {
                        return ((string)(this[this.tablesfc_optransform.Define2Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“sfc_optransform”中列“Define2”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablesfc_optransform.Define2Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define3 {
                get {
                    try {
                        return ((string)(this[this.tablesfc_optransform.Define3Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“sfc_optransform”中列“Define3”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablesfc_optransform.Define3Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime Define4 {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tablesfc_optransform.Define4Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“sfc_optransform”中列“Define4”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablesfc_optransform.Define4Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Define5 {
                get {
                    try {
                        return ((int)(this[this.tablesfc_optransform.Define5Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“sfc_optransform”中列“Define5”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablesfc_optransform.Define5Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime Define6 {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tablesfc_optransform.Define6Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“sfc_optransform”中列“Define6”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablesfc_optransform.Define6Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double Define7 {
                get {
                    try {
                        return ((double)(this[this.tablesfc_optransform.Define7Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“sfc_optransform”中列“Define7”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablesfc_optransform.Define7Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define8 {
                get {
                    try {
                        return ((string)(this[this.tablesfc_optransform.Define8Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“sfc_optransform”中列“Define8”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablesfc_optransform.Define8Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define9 {
                get {
                    try {
                        return ((string)(this[this.tablesfc_optransform.Define9Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“sfc_optransform”中列“Define9”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablesfc_optransform.Define9Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define10 {
                get {
                    try {
                        return ((string)(this[this.tablesfc_optransform.Define10Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“sfc_optransform”中列“Define10”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablesfc_optransform.Define10Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define11 {
                get {
                    try {
                        return ((string)(this[this.tablesfc_optransform.Define11Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“sfc_optransform”中列“Define11”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablesfc_optransform.Define11Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define12 {
                get {
                    try {
                        return ((string)(this[this.tablesfc_optransform.Define12Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“sfc_optransform”中列“Define12”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablesfc_optransform.Define12Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define13 {
                get {
                    try {
                        return ((string)(this[this.tablesfc_optransform.Define13Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“sfc_optransform”中列“Define13”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablesfc_optransform.Define13Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Define14 {
                get {
                    try {
                        return ((string)(this[this.tablesfc_optransform.Define14Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“sfc_optransform”中列“Define14”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablesfc_optransform.Define14Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Define15 {
                get {
                    try {
                        return ((int)(this[this.tablesfc_optransform.Define15Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“sfc_optransform”中列“Define15”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablesfc_optransform.Define15Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double Define16 {
                get {
                    try {
                        return ((double)(this[this.tablesfc_optransform.Define16Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“sfc_optransform”中列“Define16”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablesfc_optransform.Define16Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool QcFlag {
                get {
                    try {
                        return ((bool)(this[this.tablesfc_optransform.QcFlagColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“sfc_optransform”中列“QcFlag”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablesfc_optransform.QcFlagColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool OutQcFlag {
                get {
                    try {
                        return ((bool)(this[this.tablesfc_optransform.OutQcFlagColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“sfc_optransform”中列“OutQcFlag”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablesfc_optransform.OutQcFlagColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int VTid {
                get {
                    try {
                        return ((int)(this[this.tablesfc_optransform.VTidColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“sfc_optransform”中列“VTid”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablesfc_optransform.VTidColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string InAuxUnitCode {
                get {
                    try {
                        return ((string)(this[this.tablesfc_optransform.InAuxUnitCodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“sfc_optransform”中列“InAuxUnitCode”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablesfc_optransform.InAuxUnitCodeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal InChangeRate {
                get {
                    try {
                        return ((decimal)(this[this.tablesfc_optransform.InChangeRateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“sfc_optransform”中列“InChangeRate”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablesfc_optransform.InChangeRateColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ReasonCode {
                get {
                    try {
                        return ((string)(this[this.tablesfc_optransform.ReasonCodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“sfc_optransform”中列“ReasonCode”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablesfc_optransform.ReasonCodeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string QualifiedReasonCode {
                get {
                    try {
                        return ((string)(this[this.tablesfc_optransform.QualifiedReasonCodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“sfc_optransform”中列“QualifiedReasonCode”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablesfc_optransform.QualifiedReasonCodeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string RefusedReasonCode {
                get {
                    try {
                        return ((string)(this[this.tablesfc_optransform.RefusedReasonCodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“sfc_optransform”中列“RefusedReasonCode”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablesfc_optransform.RefusedReasonCodeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ScrapReasonCode {
                get {
                    try {
                        return ((string)(this[this.tablesfc_optransform.ScrapReasonCodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“sfc_optransform”中列“ScrapReasonCode”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablesfc_optransform.ScrapReasonCodeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public byte QcType {
                get {
                    try {
                        return ((byte)(this[this.tablesfc_optransform.QcTypeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“sfc_optransform”中列“QcType”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablesfc_optransform.QcTypeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int CheckId {
                get {
                    try {
                        return ((int)(this[this.tablesfc_optransform.CheckIdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“sfc_optransform”中列“CheckId”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablesfc_optransform.CheckIdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int WorkHrId {
                get {
                    try {
                        return ((int)(this[this.tablesfc_optransform.WorkHrIdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“sfc_optransform”中列“WorkHrId”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablesfc_optransform.WorkHrIdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public byte Status {
                get {
                    try {
                        return ((byte)(this[this.tablesfc_optransform.StatusColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“sfc_optransform”中列“Status”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablesfc_optransform.StatusColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool BFedFlag {
                get {
                    try {
                        return ((bool)(this[this.tablesfc_optransform.BFedFlagColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“sfc_optransform”中列“BFedFlag”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablesfc_optransform.BFedFlagColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public mom_orderRow mom_orderRow {
                get {
                    return ((mom_orderRow)(this.GetParentRow(this.Table.ParentRelations["mom_ordersfc_optransform"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["mom_ordersfc_optransform"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDocDateNull() {
                return this.IsNull(this.tablesfc_optransform.DocDateColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDocDateNull() {
                this[this.tablesfc_optransform.DocDateColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsMoIdNull() {
                return this.IsNull(this.tablesfc_optransform.MoIdColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetMoIdNull() {
                this[this.tablesfc_optransform.MoIdColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsMoDIdNull() {
                return this.IsNull(this.tablesfc_optransform.MoDIdColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetMoDIdNull() {
                this[this.tablesfc_optransform.MoDIdColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsMoRoutingIdNull() {
                return this.IsNull(this.tablesfc_optransform.MoRoutingIdColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetMoRoutingIdNull() {
                this[this.tablesfc_optransform.MoRoutingIdColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsMoRoutingDIdNull() {
                return this.IsNull(this.tablesfc_optransform.MoRoutingDIdColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetMoRoutingDIdNull() {
                this[this.tablesfc_optransform.MoRoutingDIdColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsTransformTypeNull() {
                return this.IsNull(this.tablesfc_optransform.TransformTypeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetTransformTypeNull() {
                this[this.tablesfc_optransform.TransformTypeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsOpStatusNull() {
                return this.IsNull(this.tablesfc_optransform.OpStatusColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetOpStatusNull() {
                this[this.tablesfc_optransform.OpStatusColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsTransOutQtyNull() {
                return this.IsNull(this.tablesfc_optransform.TransOutQtyColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetTransOutQtyNull() {
                this[this.tablesfc_optransform.TransOutQtyColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsInMoRoutingDIdNull() {
                return this.IsNull(this.tablesfc_optransform.InMoRoutingDIdColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetInMoRoutingDIdNull() {
                this[this.tablesfc_optransform.InMoRoutingDIdColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsQualifiedQtyNull() {
                return this.IsNull(this.tablesfc_optransform.QualifiedQtyColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetQualifiedQtyNull() {
                this[this.tablesfc_optransform.QualifiedQtyColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsScrapQtyNull() {
                return this.IsNull(this.tablesfc_optransform.ScrapQtyColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetScrapQtyNull() {
                this[this.tablesfc_optransform.ScrapQtyColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsRefusedQtyNull() {
                return this.IsNull(this.tablesfc_optransform.RefusedQtyColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetRefusedQtyNull() {
                this[this.tablesfc_optransform.RefusedQtyColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDeclareQtyNull() {
                return this.IsNull(this.tablesfc_optransform.DeclareQtyColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDeclareQtyNull() {
                this[this.tablesfc_optransform.DeclareQtyColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsMachiningQtyNull() {
                return this.IsNull(this.tablesfc_optransform.MachiningQtyColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetMachiningQtyNull() {
                this[this.tablesfc_optransform.MachiningQtyColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDeclaredQtyNull() {
                return this.IsNull(this.tablesfc_optransform.DeclaredQtyColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDeclaredQtyNull() {
                this[this.tablesfc_optransform.DeclaredQtyColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsRemarkNull() {
                return this.IsNull(this.tablesfc_optransform.RemarkColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetRemarkNull() {
                this[this.tablesfc_optransform.RemarkColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCreateDateNull() {
                return this.IsNull(this.tablesfc_optransform.CreateDateColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCreateDateNull() {
                this[this.tablesfc_optransform.CreateDateColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCreateUserNull() {
                return this.IsNull(this.tablesfc_optransform.CreateUserColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCreateUserNull() {
                this[this.tablesfc_optransform.CreateUserColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsModifyDateNull() {
                return this.IsNull(this.tablesfc_optransform.ModifyDateColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetModifyDateNull() {
                this[this.tablesfc_optransform.ModifyDateColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsModifyUserNull() {
                return this.IsNull(this.tablesfc_optransform.ModifyUserColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetModifyUserNull() {
                this[this.tablesfc_optransform.ModifyUserColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsUpdCountNull() {
                return this.IsNull(this.tablesfc_optransform.UpdCountColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetUpdCountNull() {
                this[this.tablesfc_optransform.UpdCountColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine1Null() {
                return this.IsNull(this.tablesfc_optransform.Define1Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine1Null() {
                this[this.tablesfc_optransform.Define1Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine2Null() {
                return this.IsNull(this.tablesfc_optransform.Define2Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine2Null() {
                this[this.tablesfc_optransform.Define2Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine3Null() {
                return this.IsNull(this.tablesfc_optransform.Define3Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine3Null() {
                this[this.tablesfc_optransform.Define3Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine4Null() {
                return this.IsNull(this.tablesfc_optransform.Define4Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine4Null() {
                this[this.tablesfc_optransform.Define4Column] = global::System.Convert.DBNull;
            }
        }
    }
}

#pragma warning restore 1591

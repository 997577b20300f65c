#pragma warning disable 1591

namespace SelsaRo.U8.DBArchiver.WELNOREN.V872.MO.DO {
    /// <summary>
    ///表示强类型的 DataSet。
    ///</summary>
    public partial class MOrderDs : global::System.Data.DataSet {
        /// <summary>
        ///表示 mom_moallocate 表中的强类型记录。
        ///</summary>
        public partial class mom_moallocateRow : global::System.Data.DataRow {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal AuxBaseQtyN {
                get {
                    try {
                        return ((decimal)(this[this.tablemom_moallocate.AuxBaseQtyNColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_moallocate”中列“AuxBaseQtyN”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablemom_moallocate.AuxBaseQtyNColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal AuxQty {
                get {
                    try {
                        return ((decimal)(this[this.tablemom_moallocate.AuxQtyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_moallocate”中列“AuxQty”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablemom_moallocate.AuxQtyColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal ReplenishQty {
                get {
                    try {
                        return ((decimal)(this[this.tablemom_moallocate.ReplenishQtyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_moallocate”中列“ReplenishQty”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablemom_moallocate.ReplenishQtyColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Remark {
                get {
                    try {
                        return ((string)(this[this.tablemom_moallocate.RemarkColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_moallocate”中列“Remark”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablemom_moallocate.RemarkColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal TransQty {
                get {
                    try {
                        return ((decimal)(this[this.tablemom_moallocate.TransQtyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_moallocate”中列“TransQty”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablemom_moallocate.TransQtyColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public byte ProductType {
                get {
                    try {
                        return ((byte)(this[this.tablemom_moallocate.ProductTypeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_moallocate”中列“ProductType”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablemom_moallocate.ProductTypeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public byte SoType {
                get {
                    try {
                        return ((byte)(this[this.tablemom_moallocate.SoTypeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_moallocate”中列“SoType”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablemom_moallocate.SoTypeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string SoDId {
                get {
                    try {
                        return ((string)(this[this.tablemom_moallocate.SoDIdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_moallocate”中列“SoDId”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablemom_moallocate.SoDIdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string SoCode {
                get {
                    try {
                        return ((string)(this[this.tablemom_moallocate.SoCodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_moallocate”中列“SoCode”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablemom_moallocate.SoCodeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int SoSeq {
                get {
                    try {
                        return ((int)(this[this.tablemom_moallocate.SoSeqColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_moallocate”中列“SoSeq”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablemom_moallocate.SoSeqColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string DemandCode {
                get {
                    try {
                        return ((string)(this[this.tablemom_moallocate.DemandCodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_moallocate”中列“DemandCode”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablemom_moallocate.DemandCodeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool QmFlag {
                get {
                    try {
                        return ((bool)(this[this.tablemom_moallocate.QmFlagColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_moallocate”中列“QmFlag”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablemom_moallocate.QmFlagColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public mom_orderdetailRow mom_orderdetailRow {
                get {
                    return ((mom_orderdetailRow)(this.GetParentRow(this.Table.ParentRelations["mom_orderdetail_mom_moallocate"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["mom_orderdetail_mom_moallocate"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsOpSeqNull() {
                return this.IsNull(this.tablemom_moallocate.OpSeqColumn);
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetOpSeqNull() {
                this[this.tablemom_moallocate.OpSeqColumn] = global::System.Convert.DBNull;
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsComponentIdNull() {
                return this.IsNull(this.tablemom_moallocate.ComponentIdColumn);
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetComponentIdNull() {
                this[this.tablemom_moallocate.ComponentIdColumn] = global::System.Convert.DBNull;
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsFVFlagNull() {
                return this.IsNull(this.tablemom_moallocate.FVFlagColumn);
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetFVFlagNull() {
                this[this.tablemom_moallocate.FVFlagColumn] = global::System.Convert.DBNull;
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsBaseQtyNNull() {
                return this.IsNull(this.tablemom_moallocate.BaseQtyNColumn);
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetBaseQtyNNull() {
                this[this.tablemom_moallocate.BaseQtyNColumn] = global::System.Convert.DBNull;
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsBaseQtyDNull() {
                return this.IsNull(this.tablemom_moallocate.BaseQtyDColumn);
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetBaseQtyDNull() {
                this[this.tablemom_moallocate.BaseQtyDColumn] = global::System.Convert.DBNull;
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsParentScrapNull() {
                return this.IsNull(this.tablemom_moallocate.ParentScrapColumn);
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetParentScrapNull() {
                this[this.tablemom_moallocate.ParentScrapColumn] = global::System.Convert.DBNull;
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCompScrapNull() {
                return this.IsNull(this.tablemom_moallocate.CompScrapColumn);
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCompScrapNull() {
                this[this.tablemom_moallocate.CompScrapColumn] = global::System.Convert.DBNull;
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsQtyNull() {
                return this.IsNull(this.tablemom_moallocate.QtyColumn);
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetQtyNull() {
                this[this.tablemom_moallocate.QtyColumn] = global::System.Convert.DBNull;
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsIssQtyNull() {
                return this.IsNull(this.tablemom_moallocate.IssQtyColumn);
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetIssQtyNull() {
                this[this.tablemom_moallocate.IssQtyColumn] = global::System.Convert.DBNull;
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDeclaredQtyNull() {
                return this.IsNull(this.tablemom_moallocate.DeclaredQtyColumn);
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDeclaredQtyNull() {
                this[this.tablemom_moallocate.DeclaredQtyColumn] = global::System.Convert.DBNull;
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsStartDemDateNull() {
                return this.IsNull(this.tablemom_moallocate.StartDemDateColumn);
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetStartDemDateNull() {
                this[this.tablemom_moallocate.StartDemDateColumn] = global::System.Convert.DBNull;
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsEndDemDateNull() {
                return this.IsNull(this.tablemom_moallocate.EndDemDateColumn);
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetEndDemDateNull() {
                this[this.tablemom_moallocate.EndDemDateColumn] = global::System.Convert.DBNull;
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsWhCodeNull() {
                return this.IsNull(this.tablemom_moallocate.WhCodeColumn);
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetWhCodeNull() {
                this[this.tablemom_moallocate.WhCodeColumn] = global::System.Convert.DBNull;
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsLotNoNull() {
                return this.IsNull(this.tablemom_moallocate.LotNoColumn);
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetLotNoNull() {
                this[this.tablemom_moallocate.LotNoColumn] = global::System.Convert.DBNull;
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsWIPTypeNull() {
                return this.IsNull(this.tablemom_moallocate.WIPTypeColumn);
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetWIPTypeNull() {
                this[this.tablemom_moallocate.WIPTypeColumn] = global::System.Convert.DBNull;
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsByproductFlagNull() {
                return this.IsNull(this.tablemom_moallocate.ByproductFlagColumn);
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetByproductFlagNull() {
                this[this.tablemom_moallocate.ByproductFlagColumn] = global::System.Convert.DBNull;
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsQcFlagNull() {
                return this.IsNull(this.tablemom_moallocate.QcFlagColumn);
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetQcFlagNull() {
                this[this.tablemom_moallocate.QcFlagColumn] = global::System.Convert.DBNull;
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsOffsetNull() {
                return this.IsNull(this.tablemom_moallocate.OffsetColumn);
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetOffsetNull() {
                this[this.tablemom_moallocate.OffsetColumn] = global::System.Convert.DBNull;
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsInvCodeNull() {
                return this.IsNull(this.tablemom_moallocate.InvCodeColumn);
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetInvCodeNull() {
                this[this.tablemom_moallocate.InvCodeColumn] = global::System.Convert.DBNull;
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsFree1Null() {
                return this.IsNull(this.tablemom_moallocate.Free1Column);
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetFree1Null() {
                this[this.tablemom_moallocate.Free1Column] = global::System.Convert.DBNull;
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsFree2Null() {
                return this.IsNull(this.tablemom_moallocate.Free2Column);
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetFree2Null() {
                this[this.tablemom_moallocate.Free2Column] = global::System.Convert.DBNull;
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsFree3Null() {
                return this.IsNull(this.tablemom_moallocate.Free3Column);
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetFree3Null() {
                this[this.tablemom_moallocate.Free3Column] = global::System.Convert.DBNull;
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsFree4Null() {
                return this.IsNull(this.tablemom_moallocate.Free4Column);
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetFree4Null() {
                this[this.tablemom_moallocate.Free4Column] = global::System.Convert.DBNull;
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsFree5Null() {
                return this.IsNull(this.tablemom_moallocate.Free5Column);
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetFree5Null() {
                this[this.tablemom_moallocate.Free5Column] = global::System.Convert.DBNull;
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsFree6Null() {
                return this.IsNull(this.tablemom_moallocate.Free6Column);
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetFree6Null() {
                this[this.tablemom_moallocate.Free6Column] = global::System.Convert.DBNull;
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsFree7Null() {
                return this.IsNull(this.tablemom_moallocate.Free7Column);
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetFree7Null() {
                this[this.tablemom_moallocate.Free7Column] = global::System.Convert.DBNull;
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsFree8Null() {
                return this.IsNull(this.tablemom_moallocate.Free8Column);
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetFree8Null() {
                this[this.tablemom_moallocate.Free8Column] = global::System.Convert.DBNull;
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsFree9Null() {
                return this.IsNull(this.tablemom_moallocate.Free9Column);
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetFree9Null() {
                this[this.tablemom_moallocate.Free9Column] = global::System.Convert.DBNull;
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsFree10Null() {
                return this.IsNull(this.tablemom_moallocate.Free10Column);
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetFree10Null() {
                this[this.tablemom_moallocate.Free10Column] = global::System.Convert.DBNull;
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsOpComponentIdNull() {
                return this.IsNull(this.tablemom_moallocate.OpComponentIdColumn);
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetOpComponentIdNull() {
                this[this.tablemom_moallocate.OpComponentIdColumn] = global::System.Convert.DBNull;
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine22Null() {
                return this.IsNull(this.tablemom_moallocate.Define22Column);
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine22Null() {
                this[this.tablemom_moallocate.Define22Column] = global::System.Convert.DBNull;
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine23Null() {
                return this.IsNull(this.tablemom_moallocate.Define23Column);
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine23Null() {
                this[this.tablemom_moallocate.Define23Column] = global::System.Convert.DBNull;
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine24Null() {
                return this.IsNull(this.tablemom_moallocate.Define24Column);
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine24Null() {
                this[this.tablemom_moallocate.Define24Column] = global::System.Convert.DBNull;
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine25Null() {
                return this.IsNull(this.tablemom_moallocate.Define25Column);
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine25Null() {
                this[this.tablemom_moallocate.Define25Column] = global::System.Convert.DBNull;
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine26Null() {
                return this.IsNull(this.tablemom_moallocate.Define26Column);
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine26Null() {
                this[this.tablemom_moallocate.Define26Column] = global::System.Convert.DBNull;
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine27Null() {
                return this.IsNull(this.tablemom_moallocate.Define27Column);
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine27Null() {
                this[this.tablemom_moallocate.Define27Column] = global::System.Convert.DBNull;
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine28Null() {
                return this.IsNull(this.tablemom_moallocate.Define28Column);
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine28Null() {
                this[this.tablemom_moallocate.Define28Column] = global::System.Convert.DBNull;
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine29Null() {
                return this.IsNull(this.tablemom_moallocate.Define29Column);
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine29Null() {
                this[this.tablemom_moallocate.Define29Column] = global::System.Convert.DBNull;
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine30Null() {
                return this.IsNull(this.tablemom_moallocate.Define30Column);
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine30Null() {
                this[this.tablemom_moallocate.Define30Column] = global::System.Convert.DBNull;
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine31Null() {
                return this.IsNull(this.tablemom_moallocate.Define31Column);
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine31Null() {
                this[this.tablemom_moallocate.Define31Column] = global::System.Convert.DBNull;
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine32Null() {
                return this.IsNull(this.tablemom_moallocate.Define32Column);
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine32Null() {
                this[this.tablemom_moallocate.Define32Column] = global::System.Convert.DBNull;
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine33Null() {
                return this.IsNull(this.tablemom_moallocate.Define33Column);
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine33Null() {
                this[this.tablemom_moallocate.Define33Column] = global::System.Convert.DBNull;
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine34Null() {
                return this.IsNull(this.tablemom_moallocate.Define34Column);
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine34Null() {
                this[this.tablemom_moallocate.Define34Column] = global::System.Convert.DBNull;
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine35Null() {
                return this.IsNull(this.tablemom_moallocate.Define35Column);
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine35Null() {
                this[this.tablemom_moallocate.Define35Column] = global::System.Convert.DBNull;
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine36Null() {
                return this.IsNull(this.tablemom_moallocate.Define36Column);
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine36Null() {
                this[this.tablemom_moallocate.Define36Column] = global::System.Convert.DBNull;
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine37Null() {
                return this.IsNull(this.tablemom_moallocate.Define37Column);
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine37Null() {
                this[this.tablemom_moallocate.Define37Column] = global::System.Convert.DBNull;
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsAuxUnitCodeNull() {
                return this.IsNull(this.tablemom_moallocate.AuxUnitCodeColumn);
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetAuxUnitCodeNull() {
                this[this.tablemom_moallocate.AuxUnitCodeColumn] = global::System.Convert.DBNull;
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsChangeRateNull() {
                return this.IsNull(this.tablemom_moallocate.ChangeRateColumn);
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetChangeRateNull() {
                this[this.tablemom_moallocate.ChangeRateColumn] = global::System.Convert.DBNull;
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsAuxBaseQtyNNull() {
                return this.IsNull(this.tablemom_moallocate.AuxBaseQtyNColumn);
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetAuxBaseQtyNNull() {
                this[this.tablemom_moallocate.AuxBaseQtyNColumn] = global::System.Convert.DBNull;
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsAuxQtyNull() {
                return this.IsNull(this.tablemom_moallocate.AuxQtyColumn);
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetAuxQtyNull() {
                this[this.tablemom_moallocate.AuxQtyColumn] = global::System.Convert.DBNull;
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsReplenishQtyNull() {
                return this.IsNull(this.tablemom_moallocate.ReplenishQtyColumn);
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetReplenishQtyNull() {
                this[this.tablemom_moallocate.ReplenishQtyColumn] = global::System.Convert.DBNull;
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsRemarkNull() {
                return this.IsNull(this.tablemom_moallocate.RemarkColumn);
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetRemarkNull() {
                this[this.tablemom_moallocate.RemarkColumn] = global::System.Convert.DBNull;
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsTransQtyNull() {
                return this.IsNull(this.tablemom_moallocate.TransQtyColumn);
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetTransQtyNull() {
                this[this.tablemom_moallocate.TransQtyColumn] = global::System.Convert.DBNull;
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsProductTypeNull() {
                return this.IsNull(this.tablemom_moallocate.ProductTypeColumn);
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetProductTypeNull() {
                this[this.tablemom_moallocate.ProductTypeColumn] = global::System.Convert.DBNull;
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSoTypeNull() {
                return this.IsNull(this.tablemom_moallocate.SoTypeColumn);
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSoTypeNull() {
                this[this.tablemom_moallocate.SoTypeColumn] = global::System.Convert.DBNull;
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSoDIdNull() {
                return this.IsNull(this.tablemom_moallocate.SoDIdColumn);
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSoDIdNull() {
                this[this.tablemom_moallocate.SoDIdColumn] = global::System.Convert.DBNull;
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSoCodeNull() {
                return this.IsNull(this.tablemom_moallocate.SoCodeColumn);
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSoCodeNull() {
                this[this.tablemom_moallocate.SoCodeColumn] = global::System.Convert.DBNull;
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSoSeqNull() {
                return this.IsNull(this.tablemom_moallocate.SoSeqColumn);
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSoSeqNull() {
                this[this.tablemom_moallocate.SoSeqColumn] = global::System.Convert.DBNull;
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDemandCodeNull() {
                return this.IsNull(this.tablemom_moallocate.DemandCodeColumn);
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDemandCodeNull() {
                this[this.tablemom_moallocate.DemandCodeColumn] = global::System.Convert.DBNull;
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsQmFlagNull() {
                return this.IsNull(this.tablemom_moallocate.QmFlagColumn);
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetQmFlagNull() {
                this[this.tablemom_moallocate.QmFlagColumn] = global::System.Convert.DBNull;
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public mom_moallocatesubRow[] Getmom_moallocatesubRows() {
                if ((this.Table.ChildRelations["mom_moallocate_mom_moallocatesub"] == null)) {
                    return new mom_moallocatesubRow[0];
                }
                else {
                    return ((mom_moallocatesubRow[])(base.GetChildRows(this.Table.ChildRelations["mom_moallocate_mom_moallocatesub"])));
                }
            }
        }
        
        /// <summary>
        ///表示 mom_moallocatesub 表中的强类型记录。
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class mom_moallocatesubRow : global::System.Data.DataRow {
            
            private mom_moallocatesubDataTable tablemom_moallocatesub;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal mom_moallocatesubRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tablemom_moallocatesub = ((mom_moallocatesubDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.Guid MoallocateSubId {
                get {
                    return ((global::System.Guid)(this[this.tablemom_moallocatesub.MoallocateSubIdColumn]));
                }
                set {
                    this[this.tablemom_moallocatesub.MoallocateSubIdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int AllocateId {
                get {
                    return ((int)(this[this.tablemom_moallocatesub.AllocateIdColumn]));
                }
                set {
                    this[this.tablemom_moallocatesub.AllocateIdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Sequence {
                get {
                    return ((int)(this[this.tablemom_moallocatesub.SequenceColumn]));
                }
                set {
                    this[this.tablemom_moallocatesub.SequenceColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int PartId {
                get {
                    return ((int)(this[this.tablemom_moallocatesub.PartIdColumn]));
                }
                set {
                    this[this.tablemom_moallocatesub.PartIdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal Factor {
                get {
                    try {
                        return ((decimal)(this[this.tablemom_moallocatesub.FactorColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_moallocatesub”中列“Factor”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablemom_moallocatesub.FactorColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime EffBegDate {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tablemom_moallocatesub.EffBegDateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_moallocatesub”中列“EffBegDate”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablemom_moallocatesub.EffBegDateColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime EffEndDate {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tablemom_moallocatesub.EffEndDateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“mom_moallocatesub”中列“EffEndDate”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tablemom_moallocatesub.EffEndDateColumn] = value;
                }
            }
        }
    }
}

#pragma warning restore 1591

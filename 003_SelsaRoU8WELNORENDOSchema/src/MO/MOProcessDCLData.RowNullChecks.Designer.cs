using System;
using System.Data;
using System.Xml.Serialization;

namespace SelsaRo.U8.WELNOREN.DOSchema.MO {
public partial class MOProcessDCLData : global::System.Data.DataSet {
    public partial class MODCLDataRow : global::System.Data.DataRow {

        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool IsInvFree_4Null() {
            return this.IsNull(this.tableMODCLData.InvFree_4Column);
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void SetInvFree_4Null() {
            this[this.tableMODCLData.InvFree_4Column] = global::System.Convert.DBNull;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool IsInvFree_5Null() {
            return this.IsNull(this.tableMODCLData.InvFree_5Column);
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void SetInvFree_5Null() {
            this[this.tableMODCLData.InvFree_5Column] = global::System.Convert.DBNull;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool IsInvFree_6Null() {
            return this.IsNull(this.tableMODCLData.InvFree_6Column);
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void SetInvFree_6Null() {
            this[this.tableMODCLData.InvFree_6Column] = global::System.Convert.DBNull;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool IsInvFree_7Null() {
            return this.IsNull(this.tableMODCLData.InvFree_7Column);
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void SetInvFree_7Null() {
            this[this.tableMODCLData.InvFree_7Column] = global::System.Convert.DBNull;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool IsInvFree_8Null() {
            return this.IsNull(this.tableMODCLData.InvFree_8Column);
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void SetInvFree_8Null() {
            this[this.tableMODCLData.InvFree_8Column] = global::System.Convert.DBNull;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool IsInvFree_9Null() {
            return this.IsNull(this.tableMODCLData.InvFree_9Column);
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void SetInvFree_9Null() {
            this[this.tableMODCLData.InvFree_9Column] = global::System.Convert.DBNull;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool IsInvFree_10Null() {
            return this.IsNull(this.tableMODCLData.InvFree_10Column);
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void SetInvFree_10Null() {
            this[this.tableMODCLData.InvFree_10Column] = global::System.Convert.DBNull;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool IsInvDefine_1Null() {
            return this.IsNull(this.tableMODCLData.InvDefine_1Column);
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void SetInvDefine_1Null() {
            this[this.tableMODCLData.InvDefine_1Column] = global::System.Convert.DBNull;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool IsInvDefine_2Null() {
            return this.IsNull(this.tableMODCLData.InvDefine_2Column);
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void SetInvDefine_2Null() {
            this[this.tableMODCLData.InvDefine_2Column] = global::System.Convert.DBNull;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool IsInvDefine_3Null() {
            return this.IsNull(this.tableMODCLData.InvDefine_3Column);
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void SetInvDefine_3Null() {
            this[this.tableMODCLData.InvDefine_3Column] = global::System.Convert.DBNull;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool IsInvDefine_4Null() {
            return this.IsNull(this.tableMODCLData.InvDefine_4Column);
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void SetInvDefine_4Null() {
            this[this.tableMODCLData.InvDefine_4Column] = global::System.Convert.DBNull;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool IsInvDefine_5Null() {
            return this.IsNull(this.tableMODCLData.InvDefine_5Column);
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void SetInvDefine_5Null() {
            this[this.tableMODCLData.InvDefine_5Column] = global::System.Convert.DBNull;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool IsInvDefine_6Null() {
            return this.IsNull(this.tableMODCLData.InvDefine_6Column);
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void SetInvDefine_6Null() {
            this[this.tableMODCLData.InvDefine_6Column] = global::System.Convert.DBNull;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool IsInvDefine_7Null() {
            return this.IsNull(this.tableMODCLData.InvDefine_7Column);
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void SetInvDefine_7Null() {
            this[this.tableMODCLData.InvDefine_7Column] = global::System.Convert.DBNull;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool IsInvDefine_8Null() {
            return this.IsNull(this.tableMODCLData.InvDefine_8Column);
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void SetInvDefine_8Null() {
            this[this.tableMODCLData.InvDefine_8Column] = global::System.Convert.DBNull;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool IsInvDefine_9Null() {
            return this.IsNull(this.tableMODCLData.InvDefine_9Column);
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void SetInvDefine_9Null() {
            this[this.tableMODCLData.InvDefine_9Column] = global::System.Convert.DBNull;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool IsInvDefine_10Null() {
            return this.IsNull(this.tableMODCLData.InvDefine_10Column);
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void SetInvDefine_10Null() {
            this[this.tableMODCLData.InvDefine_10Column] = global::System.Convert.DBNull;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool IsInvDefine_11Null() {
            return this.IsNull(this.tableMODCLData.InvDefine_11Column);
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void SetInvDefine_11Null() {
            this[this.tableMODCLData.InvDefine_11Column] = global::System.Convert.DBNull;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool IsInvDefine_12Null() {
            return this.IsNull(this.tableMODCLData.InvDefine_12Column);
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void SetInvDefine_12Null() {
            this[this.tableMODCLData.InvDefine_12Column] = global::System.Convert.DBNull;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool IsInvDefine_13Null() {
            return this.IsNull(this.tableMODCLData.InvDefine_13Column);
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void SetInvDefine_13Null() {
            this[this.tableMODCLData.InvDefine_13Column] = global::System.Convert.DBNull;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool IsInvDefine_14Null() {
            return this.IsNull(this.tableMODCLData.InvDefine_14Column);
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void SetInvDefine_14Null() {
            this[this.tableMODCLData.InvDefine_14Column] = global::System.Convert.DBNull;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool IsInvDefine_15Null() {
            return this.IsNull(this.tableMODCLData.InvDefine_15Column);
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void SetInvDefine_15Null() {
            this[this.tableMODCLData.InvDefine_15Column] = global::System.Convert.DBNull;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool IsInvDefine_16Null() {
            return this.IsNull(this.tableMODCLData.InvDefine_16Column);
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void SetInvDefine_16Null() {
            this[this.tableMODCLData.InvDefine_16Column] = global::System.Convert.DBNull;
        }

        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool IsDefine22Null() {
            return this.IsNull(this.tableMODCLData.Define22Column);
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void SetDefine22Null() {
            this[this.tableMODCLData.Define22Column] = global::System.Convert.DBNull;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool IsDefine23Null() {
            return this.IsNull(this.tableMODCLData.Define23Column);
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void SetDefine23Null() {
            this[this.tableMODCLData.Define23Column] = global::System.Convert.DBNull;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool IsDefine24Null() {
            return this.IsNull(this.tableMODCLData.Define24Column);
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void SetDefine24Null() {
            this[this.tableMODCLData.Define24Column] = global::System.Convert.DBNull;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool IsDefine25Null() {
            return this.IsNull(this.tableMODCLData.Define25Column);
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void SetDefine25Null() {
            this[this.tableMODCLData.Define25Column] = global::System.Convert.DBNull;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool IsDefine26Null() {
            return this.IsNull(this.tableMODCLData.Define26Column);
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void SetDefine26Null() {
            this[this.tableMODCLData.Define26Column] = global::System.Convert.DBNull;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool IsDefine27Null() {
            return this.IsNull(this.tableMODCLData.Define27Column);
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void SetDefine27Null() {
            this[this.tableMODCLData.Define27Column] = global::System.Convert.DBNull;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool IsDefine28Null() {
            return this.IsNull(this.tableMODCLData.Define28Column);
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void SetDefine28Null() {
            this[this.tableMODCLData.Define28Column] = global::System.Convert.DBNull;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool IsDefine29Null() {
            return this.IsNull(this.tableMODCLData.Define29Column);
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void SetDefine29Null() {
            this[this.tableMODCLData.Define29Column] = global::System.Convert.DBNull;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool IsDefine30Null() {
            return this.IsNull(this.tableMODCLData.Define30Column);
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void SetDefine30Null() {
            this[this.tableMODCLData.Define30Column] = global::System.Convert.DBNull;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool IsDefine31Null() {
            return this.IsNull(this.tableMODCLData.Define31Column);
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void SetDefine31Null() {
            this[this.tableMODCLData.Define31Column] = global::System.Convert.DBNull;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool IsDefine32Null() {
            return this.IsNull(this.tableMODCLData.Define32Column);
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void SetDefine32Null() {
            this[this.tableMODCLData.Define32Column] = global::System.Convert.DBNull;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool IsDefine33Null() {
            return this.IsNull(this.tableMODCLData.Define33Column);
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void SetDefine33Null() {
            this[this.tableMODCLData.Define33Column] = global::System.Convert.DBNull;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool IsDefine34Null() {
            return this.IsNull(this.tableMODCLData.Define34Column);
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void SetDefine34Null() {
            this[this.tableMODCLData.Define34Column] = global::System.Convert.DBNull;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool IsDefine35Null() {
            return this.IsNull(this.tableMODCLData.Define35Column);
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void SetDefine35Null() {
            this[this.tableMODCLData.Define35Column] = global::System.Convert.DBNull;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool IsDefine36Null() {
            return this.IsNull(this.tableMODCLData.Define36Column);
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void SetDefine36Null() {
            this[this.tableMODCLData.Define36Column] = global::System.Convert.DBNull;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool IsDefine37Null() {
            return this.IsNull(this.tableMODCLData.Define37Column);
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void SetDefine37Null() {
            this[this.tableMODCLData.Define37Column] = global::System.Convert.DBNull;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool IsMakerNull() {
            return this.IsNull(this.tableMODCLData.MakerColumn);
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void SetMakerNull() {
            this[this.tableMODCLData.MakerColumn] = global::System.Convert.DBNull;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool IsSfcFlagNull() {
            return this.IsNull(this.tableMODCLData.SfcFlagColumn);
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void SetSfcFlagNull() {
            this[this.tableMODCLData.SfcFlagColumn] = global::System.Convert.DBNull;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool IsMoAllocateIdNull() {
            return this.IsNull(this.tableMODCLData.MoAllocateIdColumn);
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void SetMoAllocateIdNull() {
            this[this.tableMODCLData.MoAllocateIdColumn] = global::System.Convert.DBNull;
        }
    
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool IsStatusNull() {
            return this.IsNull(this.tableMODCLData.StatusColumn);
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void SetStatusNull() {
            this[this.tableMODCLData.StatusColumn] = global::System.Convert.DBNull;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool IsUftsNull() {
            return this.IsNull(this.tableMODCLData.UftsColumn);
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void SetUftsNull() {
            this[this.tableMODCLData.UftsColumn] = global::System.Convert.DBNull;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool IsSelectedNull() {
            return this.IsNull(this.tableMODCLData.SelectedColumn);
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void SetSelectedNull() {
            this[this.tableMODCLData.SelectedColumn] = global::System.Convert.DBNull;
        }
    
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool IsProductNull() {
            return this.IsNull(this.tableMODCLData.ProductColumn);
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void SetProductNull() {
            this[this.tableMODCLData.ProductColumn] = global::System.Convert.DBNull;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool IsUrgentNull() {
            return this.IsNull(this.tableMODCLData.UrgentColumn);
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void SetUrgentNull() {
            this[this.tableMODCLData.UrgentColumn] = global::System.Convert.DBNull;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool IsCSourceNull() {
            return this.IsNull(this.tableMODCLData.CSourceColumn);
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void SetCSourceNull() {
            this[this.tableMODCLData.CSourceColumn] = global::System.Convert.DBNull;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool IsCCheckTypeCodeNull() {
            return this.IsNull(this.tableMODCLData.CCheckTypeCodeColumn);
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void SetCCheckTypeCodeNull() {
            this[this.tableMODCLData.CCheckTypeCodeColumn] = global::System.Convert.DBNull;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool IsDDateNull() {
            return this.IsNull(this.tableMODCLData.DDateColumn);
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void SetDDateNull() {
            this[this.tableMODCLData.DDateColumn] = global::System.Convert.DBNull;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool IsOpSeqNull() {
            return this.IsNull(this.tableMODCLData.OpSeqColumn);
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void SetOpSeqNull() {
            this[this.tableMODCLData.OpSeqColumn] = global::System.Convert.DBNull;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool IsOpDescNull() {
            return this.IsNull(this.tableMODCLData.OpDescColumn);
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void SetOpDescNull() {
            this[this.tableMODCLData.OpDescColumn] = global::System.Convert.DBNull;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool IsQtMethodNull() {
            return this.IsNull(this.tableMODCLData.QtMethodColumn);
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void SetQtMethodNull() {
            this[this.tableMODCLData.QtMethodColumn] = global::System.Convert.DBNull;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool IsDtMethodNull() {
            return this.IsNull(this.tableMODCLData.DtMethodColumn);
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void SetDtMethodNull() {
            this[this.tableMODCLData.DtMethodColumn] = global::System.Convert.DBNull;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool IsDtRateNull() {
            return this.IsNull(this.tableMODCLData.DtRateColumn);
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void SetDtRateNull() {
            this[this.tableMODCLData.DtRateColumn] = global::System.Convert.DBNull;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool IsDtNumNull() {
            return this.IsNull(this.tableMODCLData.DtNumColumn);
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void SetDtNumNull() {
            this[this.tableMODCLData.DtNumColumn] = global::System.Convert.DBNull;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool IsDtStyleNull() {
            return this.IsNull(this.tableMODCLData.DtStyleColumn);
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void SetDtStyleNull() {
            this[this.tableMODCLData.DtStyleColumn] = global::System.Convert.DBNull;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool IsQcProjectIdNull() {
            return this.IsNull(this.tableMODCLData.QcProjectIdColumn);
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void SetQcProjectIdNull() {
            this[this.tableMODCLData.QcProjectIdColumn] = global::System.Convert.DBNull;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool IsQtLevelNull() {
            return this.IsNull(this.tableMODCLData.QtLevelColumn);
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void SetQtLevelNull() {
            this[this.tableMODCLData.QtLevelColumn] = global::System.Convert.DBNull;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool IsAqlValNull() {
            return this.IsNull(this.tableMODCLData.AqlValColumn);
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void SetAqlValNull() {
            this[this.tableMODCLData.AqlValColumn] = global::System.Convert.DBNull;
        }

        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool IsDBStrFree_1Null() {
            return this.IsNull(this.tableMODCLData.DBStrFree_1Column);
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void SetDBStrFree_1Null() {
            this[this.tableMODCLData.DBStrFree_1Column] = global::System.Convert.DBNull;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool IsDBStrFree_2Null() {
            return this.IsNull(this.tableMODCLData.DBStrFree_2Column);
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void SetDBStrFree_2Null() {
            this[this.tableMODCLData.DBStrFree_2Column] = global::System.Convert.DBNull;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool IsDBStrFree_3Null() {
            return this.IsNull(this.tableMODCLData.DBStrFree_3Column);
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void SetDBStrFree_3Null() {
            this[this.tableMODCLData.DBStrFree_3Column] = global::System.Convert.DBNull;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool IsDBStrFree_4Null() {
            return this.IsNull(this.tableMODCLData.DBStrFree_4Column);
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void SetDBStrFree_4Null() {
            this[this.tableMODCLData.DBStrFree_4Column] = global::System.Convert.DBNull;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool IsDBStrFree_5Null() {
            return this.IsNull(this.tableMODCLData.DBStrFree_5Column);
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void SetDBStrFree_5Null() {
            this[this.tableMODCLData.DBStrFree_5Column] = global::System.Convert.DBNull;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool IsDBStrFree_6Null() {
            return this.IsNull(this.tableMODCLData.DBStrFree_6Column);
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void SetDBStrFree_6Null() {
            this[this.tableMODCLData.DBStrFree_6Column] = global::System.Convert.DBNull;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool IsDBStrFree_7Null() {
            return this.IsNull(this.tableMODCLData.DBStrFree_7Column);
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void SetDBStrFree_7Null() {
            this[this.tableMODCLData.DBStrFree_7Column] = global::System.Convert.DBNull;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool IsDBStrFree_8Null() {
            return this.IsNull(this.tableMODCLData.DBStrFree_8Column);
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void SetDBStrFree_8Null() {
            this[this.tableMODCLData.DBStrFree_8Column] = global::System.Convert.DBNull;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool IsDBStrFree_9Null() {
            return this.IsNull(this.tableMODCLData.DBStrFree_9Column);
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void SetDBStrFree_9Null() {
            this[this.tableMODCLData.DBStrFree_9Column] = global::System.Convert.DBNull;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool IsDBStrFree_10Null() {
            return this.IsNull(this.tableMODCLData.DBStrFree_10Column);
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void SetDBStrFree_10Null() {
            this[this.tableMODCLData.DBStrFree_10Column] = global::System.Convert.DBNull;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool IsDBFree_1Null() {
            return this.IsNull(this.tableMODCLData.DBFree_1Column);
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void SetDBFree_1Null() {
            this[this.tableMODCLData.DBFree_1Column] = global::System.Convert.DBNull;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool IsDBFree_2Null() {
            return this.IsNull(this.tableMODCLData.DBFree_2Column);
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void SetDBFree_2Null() {
            this[this.tableMODCLData.DBFree_2Column] = global::System.Convert.DBNull;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool IsDBFree_3Null() {
            return this.IsNull(this.tableMODCLData.DBFree_3Column);
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void SetDBFree_3Null() {
            this[this.tableMODCLData.DBFree_3Column] = global::System.Convert.DBNull;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool IsDBFree_4Null() {
            return this.IsNull(this.tableMODCLData.DBFree_4Column);
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void SetDBFree_4Null() {
            this[this.tableMODCLData.DBFree_4Column] = global::System.Convert.DBNull;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool IsDBFree_5Null() {
            return this.IsNull(this.tableMODCLData.DBFree_5Column);
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void SetDBFree_5Null() {
            this[this.tableMODCLData.DBFree_5Column] = global::System.Convert.DBNull;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool IsDBFree_6Null() {
            return this.IsNull(this.tableMODCLData.DBFree_6Column);
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void SetDBFree_6Null() {
            this[this.tableMODCLData.DBFree_6Column] = global::System.Convert.DBNull;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool IsDBFree_7Null() {
            return this.IsNull(this.tableMODCLData.DBFree_7Column);
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void SetDBFree_7Null() {
            this[this.tableMODCLData.DBFree_7Column] = global::System.Convert.DBNull;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool IsDBFree_8Null() {
            return this.IsNull(this.tableMODCLData.DBFree_8Column);
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void SetDBFree_8Null() {
            this[this.tableMODCLData.DBFree_8Column] = global::System.Convert.DBNull;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool IsDBFree_9Null() {
            return this.IsNull(this.tableMODCLData.DBFree_9Column);
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void SetDBFree_9Null() {
            this[this.tableMODCLData.DBFree_9Column] = global::System.Convert.DBNull;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool IsDBFree_10Null() {
            return this.IsNull(this.tableMODCLData.DBFree_10Column);
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void SetDBFree_10Null() {
            this[this.tableMODCLData.DBFree_10Column] = global::System.Convert.DBNull;
        }

        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool IsReasonCodeNull() {
            return this.IsNull(this.tableMODCLData.ReasonCodeColumn);
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void SetReasonCodeNull() {
            this[this.tableMODCLData.ReasonCodeColumn] = global::System.Convert.DBNull;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool IsReasonDescNull() {
            return this.IsNull(this.tableMODCLData.ReasonDescColumn);
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void SetReasonDescNull() {
            this[this.tableMODCLData.ReasonDescColumn] = global::System.Convert.DBNull;
        }
    
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool IsRemarkNull() {
            return this.IsNull(this.tableMODCLData.RemarkColumn);
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void SetRemarkNull() {
            this[this.tableMODCLData.RemarkColumn] = global::System.Convert.DBNull;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool IsCustomCodeNull() {
            return this.IsNull(this.tableMODCLData.CustomCodeColumn);
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void SetCustomCodeNull() {
            this[this.tableMODCLData.CustomCodeColumn] = global::System.Convert.DBNull;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool IsCustomNameNull() {
            return this.IsNull(this.tableMODCLData.CustomNameColumn);
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void SetCustomNameNull() {
            this[this.tableMODCLData.CustomNameColumn] = global::System.Convert.DBNull;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool IsBasEngineerFigNoNull() {
            return this.IsNull(this.tableMODCLData.BasEngineerFigNoColumn);
        }        
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void SetBasEngineerFigNoNull() {
            this[this.tableMODCLData.BasEngineerFigNoColumn] = global::System.Convert.DBNull;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool IsLotNoNull() {
            return this.IsNull(this.tableMODCLData.LotNoColumn);
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void SetLotNoNull() {
            this[this.tableMODCLData.LotNoColumn] = global::System.Convert.DBNull;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool IsIsLotNull() {
            return this.IsNull(this.tableMODCLData.IsLotColumn);
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void SetIsLotNull() {
            this[this.tableMODCLData.IsLotColumn] = global::System.Convert.DBNull;
        }
    
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool IsSourceIdNull() {
            return this.IsNull(this.tableMODCLData.SourceIdColumn);
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void SetSourceIdNull() {
            this[this.tableMODCLData.SourceIdColumn] = global::System.Convert.DBNull;
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool IsSourceMoCodeNull() {
            return this.IsNull(this.tableMODCLData.SourceMoCodeColumn);
        }
    }
}
}
#pragma warning restore 1591

namespace SelsaRo.U8.WELNOREN.DOSchema.MO {
    using System;
    using System.Data;
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class MOProcessDCLData : global::System.Data.DataSet {
        /// <summary>
        ///表示 MODCLData 表的強型別表格。
        ///</summary>
        public partial class MODCLDataDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn InvDefine_16Column {
                get {
                    return this.columnInvDefine_16;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Define22Column {
                get {
                    return this.columnDefine22;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Define23Column {
                get {
                    return this.columnDefine23;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Define24Column {
                get {
                    return this.columnDefine24;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Define25Column {
                get {
                    return this.columnDefine25;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Define26Column {
                get {
                    return this.columnDefine26;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Define27Column {
                get {
                    return this.columnDefine27;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Define28Column {
                get {
                    return this.columnDefine28;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Define29Column {
                get {
                    return this.columnDefine29;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Define30Column {
                get {
                    return this.columnDefine30;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Define31Column {
                get {
                    return this.columnDefine31;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Define32Column {
                get {
                    return this.columnDefine32;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Define33Column {
                get {
                    return this.columnDefine33;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Define34Column {
                get {
                    return this.columnDefine34;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Define35Column {
                get {
                    return this.columnDefine35;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Define36Column {
                get {
                    return this.columnDefine36;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Define37Column {
                get {
                    return this.columnDefine37;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn MakerColumn {
                get {
                    return this.columnMaker;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SfcFlagColumn {
                get {
                    return this.columnSfcFlag;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn MoAllocateIdColumn {
                get {
                    return this.columnMoAllocateId;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn StatusColumn {
                get {
                    return this.columnStatus;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn UftsColumn {
                get {
                    return this.columnUfts;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SelectedColumn {
                get {
                    return this.columnSelected;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ProductColumn {
                get {
                    return this.columnProduct;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn UrgentColumn {
                get {
                    return this.columnUrgent;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CSourceColumn {
                get {
                    return this.columnCSource;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CCheckTypeCodeColumn {
                get {
                    return this.columnCCheckTypeCode;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DDateColumn {
                get {
                    return this.columnDDate;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn OpSeqColumn {
                get {
                    return this.columnOpSeq;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn OpDescColumn {
                get {
                    return this.columnOpDesc;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn QtMethodColumn {
                get {
                    return this.columnQtMethod;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DtMethodColumn {
                get {
                    return this.columnDtMethod;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DtRateColumn {
                get {
                    return this.columnDtRate;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DtNumColumn {
                get {
                    return this.columnDtNum;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DtStyleColumn {
                get {
                    return this.columnDtStyle;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn QcProjectIdColumn {
                get {
                    return this.columnQcProjectId;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn QtLevelColumn {
                get {
                    return this.columnQtLevel;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn AqlValColumn {
                get {
                    return this.columnAqlVal;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DBStrFree_1Column {
                get {
                    return this.columnDBStrFree_1;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DBStrFree_2Column {
                get {
                    return this.columnDBStrFree_2;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DBStrFree_3Column {
                get {
                    return this.columnDBStrFree_3;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DBStrFree_4Column {
                get {
                    return this.columnDBStrFree_4;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DBStrFree_5Column {
                get {
                    return this.columnDBStrFree_5;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DBStrFree_6Column {
                get {
                    return this.columnDBStrFree_6;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DBStrFree_7Column {
                get {
                    return this.columnDBStrFree_7;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DBStrFree_8Column {
                get {
                    return this.columnDBStrFree_8;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DBStrFree_9Column {
                get {
                    return this.columnDBStrFree_9;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DBStrFree_10Column {
                get {
                    return this.columnDBStrFree_10;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DBFree_1Column {
                get {
                    return this.columnDBFree_1;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DBFree_2Column {
                get {
                    return this.columnDBFree_2;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DBFree_3Column {
                get {
                    return this.columnDBFree_3;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DBFree_4Column {
                get {
                    return this.columnDBFree_4;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DBFree_5Column {
                get {
                    return this.columnDBFree_5;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DBFree_6Column {
                get {
                    return this.columnDBFree_6;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DBFree_7Column {
                get {
                    return this.columnDBFree_7;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DBFree_8Column {
                get {
                    return this.columnDBFree_8;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DBFree_9Column {
                get {
                    return this.columnDBFree_9;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DBFree_10Column {
                get {
                    return this.columnDBFree_10;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ReasonCodeColumn {
                get {
                    return this.columnReasonCode;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ReasonDescColumn {
                get {
                    return this.columnReasonDesc;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn RemarkColumn {
                get {
                    return this.columnRemark;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CustomCodeColumn {
                get {
                    return this.columnCustomCode;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CustomNameColumn {
                get {
                    return this.columnCustomName;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn BasEngineerFigNoColumn {
                get {
                    return this.columnBasEngineerFigNo;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn LotNoColumn {
                get {
                    return this.columnLotNo;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn IsLotColumn {
                get {
                    return this.columnIsLot;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SourceIdColumn {
                get {
                    return this.columnSourceId;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SourceMoCodeColumn {
                get {
                    return this.columnSourceMoCode;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SourceMoSeqColumn {
                get {
                    return this.columnSourceMoSeq;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SourceMoIdColumn {
                get {
                    return this.columnSourceMoId;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SourceMoDIdColumn {
                get {
                    return this.columnSourceMoDId;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SourceQCCodeColumn {
                get {
                    return this.columnSourceQCCode;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SourceQCIdColumn {
                get {
                    return this.columnSourceQCId;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SourceQCDIdColumn {
                get {
                    return this.columnSourceQCDId;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SoTypeColumn {
                get {
                    return this.columnSoType;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public MODCLDataRow this[int index] {
                get {
                    return ((MODCLDataRow)(this.Rows[index]));
                }
            }
            
            public event MODCLDataRowChangeEventHandler MODCLDataRowChanging {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                add {
                    this.modclDataRowChanging += value;
                }
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                remove {
                    this.modclDataRowChanging -= value;
                }
            }
            
            public event MODCLDataRowChangeEventHandler MODCLDataRowChanged {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                add {
                    this.modclDataRowChanged += value;
                }
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                remove {
                    this.modclDataRowChanged -= value;
                }
            }
            
            public event MODCLDataRowChangeEventHandler MODCLDataRowDeleting {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                add {
                    this.modclDataRowDeleting += value;
                }
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                remove {
                    this.modclDataRowDeleting -= value;
                }
            }
            
            public event MODCLDataRowChangeEventHandler MODCLDataRowDeleted {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                add {
                    this.modclDataRowDeleted += value;
                }
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                remove {
                    this.modclDataRowDeleted -= value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddMODCLDataRow(MODCLDataRow row) {
                this.Rows.Add(row);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public MODCLDataRow AddMODCLDataRow(int MoId, int MoDId, string MoCode, int MoSeq, System.DateTime StartDate, System.DateTime DueDate, string MDept, string DeptName, string Define1, string Define2, string Define3, System.DateTime Define4, int Define5, System.DateTime Define6, double Define7, string Define8, string Define9, string Define10, string Define11, string Define12, string Define13, string Define14, int Define15, double Define16, int SoDId, string SoCode, int SoSeq, string CheckTypeCode, bool QcFlag, string ContractStrCode, string ContractID, sbyte UrgentFlag, int ByProductFlag, string WhCode, string WhName, short MassDate, short MassUnit, string DMassUnit, int PartId, string InvCode, string InvName, string InvStd, string InvAddCode, short TestStyle, string MoLotCode, string GroupCode, short GroupType, string UnitId, string UnitCode, string AuxUnitName, string AuxUnitCode, decimal ChangeRate, decimal Qty, decimal AuxQty, decimal DeclaredQty, decimal QualifiedInQty, string InvFree_1, string InvFree_2, string InvFree_3, string InvFree_4, string InvFree_5, string InvFree_6, string InvFree_7, string InvFree_8, string InvFree_9, string InvFree_10, string InvDefine_1, string InvDefine_2, string InvDefine_3, string InvDefine_4, string InvDefine_5, string InvDefine_6, string InvDefine_7, string InvDefine_8, string InvDefine_9, string InvDefine_10, int InvDefine_11, int InvDefine_12, double InvDefine_13, double InvDefine_14, System.DateTime InvDefine_15, System.DateTime InvDefine_16, string Define22, string Define23, string Define24, string Define25, double Define26, double Define27, string Define28, string Define29, string Define30, string Define31, string Define32, string Define33, int Define34, int Define35, System.DateTime Define36, System.DateTime Define37, string Maker, bool SfcFlag, int MoAllocateId, byte Status, byte[] Ufts, bool Selected, string Product, string Urgent, string CSource, string CCheckTypeCode, System.DateTime DDate, string OpSeq, string OpDesc, int QtMethod, short DtMethod, decimal DtRate, decimal DtNum, short DtStyle, int QcProjectId, short QtLevel, string AqlVal, bool DBStrFree_1, bool DBStrFree_2, bool DBStrFree_3, bool DBStrFree_4, bool DBStrFree_5, bool DBStrFree_6, bool DBStrFree_7, bool DBStrFree_8, bool DBStrFree_9, bool DBStrFree_10, bool DBFree_1, bool DBFree_2, bool DBFree_3, bool DBFree_4, bool DBFree_5, bool DBFree_6, bool DBFree_7, bool DBFree_8, bool DBFree_9, bool DBFree_10, string ReasonCode, string ReasonDesc, string Remark, string CustomCode, string CustomName, string BasEngineerFigNo, string LotNo, bool IsLot, int SourceId, string SourceMoCode, int SourceMoSeq, int SourceMoId, int SourceMoDId, string SourceQCCode, int SourceQCId, int SourceQCDId, byte SoType) {
                MODCLDataRow rowMODCLDataRow = ((MODCLDataRow)(this.NewRow()));
                rowMODCLDataRow.ItemArray = new object[] {
                        MoId,
                        MoDId,
                        MoCode,
                        MoSeq,
                        StartDate,
                        DueDate,
                        MDept,
                        DeptName,
                        Define1,
                        Define2,
                        Define3,
                        Define4,
                        Define5,
                        Define6,
                        Define7,
                        Define8,
                        Define9,
                        Define10,
                        Define11,
                        Define12,
                        Define13,
                        Define14,
                        Define15,
                        Define16,
                        SoDId,
                        SoCode,
                        SoSeq,
                        CheckTypeCode,
                        QcFlag,
                        ContractStrCode,
                        ContractID,
                        UrgentFlag,
                        ByProductFlag,
                        WhCode,
                        WhName,
                        MassDate,
                        MassUnit,
                        DMassUnit,
                        PartId,
                        InvCode,
                        InvName,
                        InvStd,
                        InvAddCode,
                        TestStyle,
                        MoLotCode,
                        GroupCode,
                        GroupType,
                        UnitId,
                        UnitCode,
                        AuxUnitName,
                        AuxUnitCode,
                        ChangeRate,
                        Qty,
                        AuxQty,
                        DeclaredQty,
                        QualifiedInQty,
                        InvFree_1,
                        InvFree_2,
                        InvFree_3,
                        InvFree_4,
                        InvFree_5,
                        InvFree_6,
                        InvFree_7,
                        InvFree_8,
                        InvFree_9,
                        InvFree_10,
                        InvDefine_1,
                        InvDefine_2,
                        InvDefine_3,
                        InvDefine_4,
                        InvDefine_5,
                        InvDefine_6,
                        InvDefine_7,
                        InvDefine_8,
                        InvDefine_9,
                        InvDefine_10,
                        InvDefine_11,
                        InvDefine_12,
                        InvDefine_13,
                        InvDefine_14,
                        InvDefine_15,
                        InvDefine_16,
                        Define22,
                        Define23,
                        Define24,
                        Define25,
                        Define26,
                        Define27,
                        Define28,
                        Define29,
                        Define30,
                        Define31,
                        Define32,
                        Define33,
                        Define34,
                        Define35,
                        Define36,
                        Define37,
                        Maker,
                        SfcFlag,
                        MoAllocateId,
                        Status,
                        Ufts,
                        Selected,
                        Product,
                        Urgent,
                        CSource,
                        CCheckTypeCode,
                        DDate,
                        OpSeq,
                        OpDesc,
                        QtMethod,
                        DtMethod,
                        DtRate,
                        DtNum,
                        DtStyle,
                        QcProjectId,
                        QtLevel,
                        AqlVal,
                        DBStrFree_1,
                        DBStrFree_2,
                        DBStrFree_3,
                        DBStrFree_4,
                        DBStrFree_5,
                        DBStrFree_6,
                        DBStrFree_7,
                        DBStrFree_8,
                        DBStrFree_9,
                        DBStrFree_10,
                        DBFree_1,
                        DBFree_2,
                        DBFree_3,
                        DBFree_4,
                        DBFree_5,
                        DBFree_6,
                        DBFree_7,
                        DBFree_8,
                        DBFree_9,
                        DBFree_10,
                        ReasonCode,
                        ReasonDesc,
                        Remark,
                        CustomCode,
                        CustomName,
                        BasEngineerFigNo,
                        LotNo,
                        IsLot,
                        SourceId,
                        SourceMoCode,
                        SourceMoSeq,
                        SourceMoId,
                        SourceMoDId,
                        SourceQCCode,
                        SourceQCId,
                        SourceQCDId,
                        SoType};
                this.Rows.Add(rowMODCLDataRow);
                return rowMODCLDataRow;
            }


            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                MODCLDataDataTable cln = ((MODCLDataDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new MODCLDataDataTable();
            }
        }
    }
}

#pragma warning restore 1591

namespace SelsaRo.U8.WELNOREN.DOSchema.MO {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class MOProcessDCLData : global::System.Data.DataSet {
        public partial class MODCLDataDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            private global::System.Data.DataColumn columnMoId;
            
            private global::System.Data.DataColumn columnMoDId;
            
            private global::System.Data.DataColumn columnMoCode;
            
            private global::System.Data.DataColumn columnMoSeq;
            
            private global::System.Data.DataColumn columnStartDate;
            
            private global::System.Data.DataColumn columnDueDate;
            
            private global::System.Data.DataColumn columnMDept;
            
            private global::System.Data.DataColumn columnDeptName;
            
            private global::System.Data.DataColumn columnDefine1;
            
            private global::System.Data.DataColumn columnDefine2;
            
            private global::System.Data.DataColumn columnDefine3;
            
            private global::System.Data.DataColumn columnDefine4;
            
            private global::System.Data.DataColumn columnDefine5;
            
            private global::System.Data.DataColumn columnDefine6;
            
            private global::System.Data.DataColumn columnDefine7;
            
            private global::System.Data.DataColumn columnDefine8;
            
            private global::System.Data.DataColumn columnDefine9;
            
            private global::System.Data.DataColumn columnDefine10;
            
            private global::System.Data.DataColumn columnDefine11;
            
            private global::System.Data.DataColumn columnDefine12;
            
            private global::System.Data.DataColumn columnDefine13;
            
            private global::System.Data.DataColumn columnDefine14;
            
            private global::System.Data.DataColumn columnDefine15;
            
            private global::System.Data.DataColumn columnDefine16;
            
            private global::System.Data.DataColumn columnSoDId;
            
            private global::System.Data.DataColumn columnSoCode;
            
            private global::System.Data.DataColumn columnSoSeq;
            
            private global::System.Data.DataColumn columnCheckTypeCode;
            
            private global::System.Data.DataColumn columnQcFlag;
            
            private global::System.Data.DataColumn columnContractStrCode;
            
            private global::System.Data.DataColumn columnContractID;
            
            private global::System.Data.DataColumn columnUrgentFlag;
            
            private global::System.Data.DataColumn columnByProductFlag;
            
            private global::System.Data.DataColumn columnWhCode;
            
            private global::System.Data.DataColumn columnWhName;
            
            private global::System.Data.DataColumn columnMassDate;
            
            private global::System.Data.DataColumn columnMassUnit;
            
            private global::System.Data.DataColumn columnDMassUnit;
            
            private global::System.Data.DataColumn columnPartId;
            
            private global::System.Data.DataColumn columnInvCode;
            
            private global::System.Data.DataColumn columnInvName;
            
            private global::System.Data.DataColumn columnInvStd;
            
            private global::System.Data.DataColumn columnInvAddCode;
            
            private global::System.Data.DataColumn columnTestStyle;
            
            private global::System.Data.DataColumn columnMoLotCode;
            
            private global::System.Data.DataColumn columnGroupCode;
            
            private global::System.Data.DataColumn columnGroupType;
            
            private global::System.Data.DataColumn columnUnitId;
            
            private global::System.Data.DataColumn columnUnitCode;
            
            private global::System.Data.DataColumn columnAuxUnitName;
            
            private global::System.Data.DataColumn columnAuxUnitCode;
            
            private global::System.Data.DataColumn columnChangeRate;
            
            private global::System.Data.DataColumn columnQty;
            
            private global::System.Data.DataColumn columnAuxQty;
            
            private global::System.Data.DataColumn columnDeclaredQty;
            
            private global::System.Data.DataColumn columnQualifiedInQty;
            
            private global::System.Data.DataColumn columnInvFree_1;
            
            private global::System.Data.DataColumn columnInvFree_2;
            
            private global::System.Data.DataColumn columnInvFree_3;
            
            private global::System.Data.DataColumn columnInvFree_4;
            
            private global::System.Data.DataColumn columnInvFree_5;
            
            private global::System.Data.DataColumn columnInvFree_6;
            
            private global::System.Data.DataColumn columnInvFree_7;
            
            private global::System.Data.DataColumn columnInvFree_8;
            
            private global::System.Data.DataColumn columnInvFree_9;
            
            private global::System.Data.DataColumn columnInvFree_10;
            
            private global::System.Data.DataColumn columnInvDefine_1;
            
            private global::System.Data.DataColumn columnInvDefine_2;
            
            private global::System.Data.DataColumn columnInvDefine_3;
            
            private global::System.Data.DataColumn columnInvDefine_4;
            
            private global::System.Data.DataColumn columnInvDefine_5;
            
            private global::System.Data.DataColumn columnInvDefine_6;
            
            private global::System.Data.DataColumn columnInvDefine_7;
            
            private global::System.Data.DataColumn columnInvDefine_8;
            
            private global::System.Data.DataColumn columnInvDefine_9;
            
            private global::System.Data.DataColumn columnInvDefine_10;
            
            private global::System.Data.DataColumn columnInvDefine_11;
            
            private global::System.Data.DataColumn columnInvDefine_12;
            
            private global::System.Data.DataColumn columnInvDefine_13;
            
            private global::System.Data.DataColumn columnInvDefine_14;
            
            private global::System.Data.DataColumn columnInvDefine_15;
            
            private global::System.Data.DataColumn columnInvDefine_16;
            
            private global::System.Data.DataColumn columnDefine22;
            
            private global::System.Data.DataColumn columnDefine23;
            
            private global::System.Data.DataColumn columnDefine24;
            
            private global::System.Data.DataColumn columnDefine25;
            
            private global::System.Data.DataColumn columnDefine26;
            
            private global::System.Data.DataColumn columnDefine27;
            
            private global::System.Data.DataColumn columnDefine28;
            
            private global::System.Data.DataColumn columnDefine29;
            
            private global::System.Data.DataColumn columnDefine30;
            
            private global::System.Data.DataColumn columnDefine31;
            
            private global::System.Data.DataColumn columnDefine32;
            
            private global::System.Data.DataColumn columnDefine33;
            
            private global::System.Data.DataColumn columnDefine34;
            
            private global::System.Data.DataColumn columnDefine35;
            
            private global::System.Data.DataColumn columnDefine36;
            
            private global::System.Data.DataColumn columnDefine37;
            
            private global::System.Data.DataColumn columnMaker;
            
            private global::System.Data.DataColumn columnSfcFlag;
            
            private global::System.Data.DataColumn columnMoAllocateId;
            
            private global::System.Data.DataColumn columnStatus;
            
            private global::System.Data.DataColumn columnUfts;
            
            private global::System.Data.DataColumn columnSelected;
            
            private global::System.Data.DataColumn columnProduct;
            
            private global::System.Data.DataColumn columnUrgent;
            
            private global::System.Data.DataColumn columnCSource;
            
            private global::System.Data.DataColumn columnCCheckTypeCode;
            
            private global::System.Data.DataColumn columnDDate;
            
            private global::System.Data.DataColumn columnOpSeq;
            
            private global::System.Data.DataColumn columnOpDesc;
            
            private global::System.Data.DataColumn columnQtMethod;
            
            private global::System.Data.DataColumn columnDtMethod;
            
            private global::System.Data.DataColumn columnDtRate;
            
            private global::System.Data.DataColumn columnDtNum;
            
            private global::System.Data.DataColumn columnDtStyle;
            
            private global::System.Data.DataColumn columnQcProjectId;
            
            private global::System.Data.DataColumn columnQtLevel;
            
            private global::System.Data.DataColumn columnAqlVal;
            
            private global::System.Data.DataColumn columnDBStrFree_1;
            
            private global::System.Data.DataColumn columnDBStrFree_2;
            
            private global::System.Data.DataColumn columnDBStrFree_3;
            
            private global::System.Data.DataColumn columnDBStrFree_4;
            
            private global::System.Data.DataColumn columnDBStrFree_5;
            
            private global::System.Data.DataColumn columnDBStrFree_6;
            
            private global::System.Data.DataColumn columnDBStrFree_7;
            
            private global::System.Data.DataColumn columnDBStrFree_8;
            
            private global::System.Data.DataColumn columnDBStrFree_9;
            
            private global::System.Data.DataColumn columnDBStrFree_10;
            
            private global::System.Data.DataColumn columnDBFree_1;
            
            private global::System.Data.DataColumn columnDBFree_2;
            
            private global::System.Data.DataColumn columnDBFree_3;
            
            private global::System.Data.DataColumn columnDBFree_4;
            
            private global::System.Data.DataColumn columnDBFree_5;
            
            private global::System.Data.DataColumn columnDBFree_6;
            
            private global::System.Data.DataColumn columnDBFree_7;
            
            private global::System.Data.DataColumn columnDBFree_8;
            
            private global::System.Data.DataColumn columnDBFree_9;
            
            private global::System.Data.DataColumn columnDBFree_10;
            
            private global::System.Data.DataColumn columnReasonCode;
            
            private global::System.Data.DataColumn columnReasonDesc;

            private global::System.Data.DataColumn columnRemark;

            private global::System.Data.DataColumn columnCustomCode;
            
            private global::System.Data.DataColumn columnCustomName;

            private global::System.Data.DataColumn columnBasEngineerFigNo;
            private global::System.Data.DataColumn columnLotNo;

            private global::System.Data.DataColumn columnIsLot;
            private global::System.Data.DataColumn columnSourceId;
            private global::System.Data.DataColumn columnSourceMoCode;
            private global::System.Data.DataColumn columnSourceMoSeq;
            private global::System.Data.DataColumn columnSourceMoId;
            private global::System.Data.DataColumn columnSourceMoDId;
            private global::System.Data.DataColumn columnSourceQCCode;
            private global::System.Data.DataColumn columnSourceQCId;
            private global::System.Data.DataColumn columnSourceQCDId;
            private global::System.Data.DataColumn columnSoType;
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnMoId = base.Columns["MoId"];
                this.columnMoDId = base.Columns["MoDId"];
                this.columnMoCode = base.Columns["MoCode"];
                this.columnMoSeq = base.Columns["MoSeq"];
                this.columnStartDate = base.Columns["StartDate"];
                this.columnDueDate = base.Columns["DueDate"];
                this.columnMDept = base.Columns["MDept"];
                this.columnDeptName = base.Columns["DeptName"];
                this.columnDefine1 = base.Columns["Define1"];
                this.columnDefine2 = base.Columns["Define2"];
                this.columnDefine3 = base.Columns["Define3"];
                this.columnDefine4 = base.Columns["Define4"];
                this.columnDefine5 = base.Columns["Define5"];
                this.columnDefine6 = base.Columns["Define6"];
                this.columnDefine7 = base.Columns["Define7"];
                this.columnDefine8 = base.Columns["Define8"];
                this.columnDefine9 = base.Columns["Define9"];
                this.columnDefine10 = base.Columns["Define10"];
                this.columnDefine11 = base.Columns["Define11"];
                this.columnDefine12 = base.Columns["Define12"];
                this.columnDefine13 = base.Columns["Define13"];
                this.columnDefine14 = base.Columns["Define14"];
                this.columnDefine15 = base.Columns["Define15"];
                this.columnDefine16 = base.Columns["Define16"];
                this.columnSoDId = base.Columns["SoDId"];
                this.columnSoCode = base.Columns["SoCode"];
                this.columnSoSeq = base.Columns["SoSeq"];
                this.columnCheckTypeCode = base.Columns["CheckTypeCode"];
                this.columnQcFlag = base.Columns["QcFlag"];
                this.columnContractStrCode = base.Columns["ContractStrCode"];
                this.columnContractID = base.Columns["ContractID"];
                this.columnUrgentFlag = base.Columns["UrgentFlag"];
                this.columnByProductFlag = base.Columns["ByProductFlag"];
                this.columnWhCode = base.Columns["WhCode"];
                this.columnWhName = base.Columns["WhName"];
                this.columnMassDate = base.Columns["MassDate"];
                this.columnMassUnit = base.Columns["MassUnit"];
                this.columnDMassUnit = base.Columns["DMassUnit"];
                this.columnPartId = base.Columns["PartId"];
                this.columnInvCode = base.Columns["InvCode"];
                this.columnInvName = base.Columns["InvName"];
                this.columnInvStd = base.Columns["InvStd"];
                this.columnInvAddCode = base.Columns["InvAddCode"];
                this.columnTestStyle = base.Columns["TestStyle"];
                this.columnMoLotCode = base.Columns["MoLotCode"];
                this.columnGroupCode = base.Columns["GroupCode"];
                this.columnGroupType = base.Columns["GroupType"];
                this.columnUnitId = base.Columns["UnitId"];
                this.columnUnitCode = base.Columns["UnitCode"];
                this.columnAuxUnitName = base.Columns["AuxUnitName"];
                this.columnAuxUnitCode = base.Columns["AuxUnitCode"];
                this.columnChangeRate = base.Columns["ChangeRate"];
                this.columnQty = base.Columns["Qty"];
                this.columnAuxQty = base.Columns["AuxQty"];
                this.columnDeclaredQty = base.Columns["DeclaredQty"];
                this.columnQualifiedInQty = base.Columns["QualifiedInQty"];
                this.columnInvFree_1 = base.Columns["InvFree_1"];
                this.columnInvFree_2 = base.Columns["InvFree_2"];
                this.columnInvFree_3 = base.Columns["InvFree_3"];
                this.columnInvFree_4 = base.Columns["InvFree_4"];
                this.columnInvFree_5 = base.Columns["InvFree_5"];
                this.columnInvFree_6 = base.Columns["InvFree_6"];
                this.columnInvFree_7 = base.Columns["InvFree_7"];
                this.columnInvFree_8 = base.Columns["InvFree_8"];
                this.columnInvFree_9 = base.Columns["InvFree_9"];
                this.columnInvFree_10 = base.Columns["InvFree_10"];
                this.columnInvDefine_1 = base.Columns["InvDefine_1"];
                this.columnInvDefine_2 = base.Columns["InvDefine_2"];
                this.columnInvDefine_3 = base.Columns["InvDefine_3"];
                this.columnInvDefine_4 = base.Columns["InvDefine_4"];
                this.columnInvDefine_5 = base.Columns["InvDefine_5"];
                this.columnInvDefine_6 = base.Columns["InvDefine_6"];
                this.columnInvDefine_7 = base.Columns["InvDefine_7"];
                this.columnInvDefine_8 = base.Columns["InvDefine_8"];
                this.columnInvDefine_9 = base.Columns["InvDefine_9"];
                this.columnInvDefine_10 = base.Columns["InvDefine_10"];
                this.columnInvDefine_11 = base.Columns["InvDefine_11"];
                this.columnInvDefine_12 = base.Columns["InvDefine_12"];
                this.columnInvDefine_13 = base.Columns["InvDefine_13"];
                this.columnInvDefine_14 = base.Columns["InvDefine_14"];
                this.columnInvDefine_15 = base.Columns["InvDefine_15"];
                this.columnInvDefine_16 = base.Columns["InvDefine_16"];
                this.columnDefine22 = base.Columns["Define22"];
                this.columnDefine23 = base.Columns["Define23"];
                this.columnDefine24 = base.Columns["Define24"];
                this.columnDefine25 = base.Columns["Define25"];
                this.columnDefine26 = base.Columns["Define26"];
                this.columnDefine27 = base.Columns["Define27"];
                this.columnDefine28 = base.Columns["Define28"];
                this.columnDefine29 = base.Columns["Define29"];
                this.columnDefine30 = base.Columns["Define30"];
                this.columnDefine31 = base.Columns["Define31"];
                this.columnDefine32 = base.Columns["Define32"];
                this.columnDefine33 = base.Columns["Define33"];
                this.columnDefine34 = base.Columns["Define34"];
                this.columnDefine35 = base.Columns["Define35"];
                this.columnDefine36 = base.Columns["Define36"];
                this.columnDefine37 = base.Columns["Define37"];
                this.columnMaker = base.Columns["Maker"];
                this.columnSfcFlag = base.Columns["SfcFlag"];
                this.columnMoAllocateId = base.Columns["MoAllocateId"];
                this.columnStatus = base.Columns["Status"];
                this.columnUfts = base.Columns["Ufts"];
                this.columnSelected = base.Columns["Selected"];
                this.columnProduct = base.Columns["Product"];
                this.columnUrgent = base.Columns["Urgent"];
                this.columnCSource = base.Columns["CSource"];
                this.columnCCheckTypeCode = base.Columns["CCheckTypeCode"];
                this.columnDDate = base.Columns["DDate"];
                this.columnOpSeq = base.Columns["OpSeq"];
                this.columnOpDesc = base.Columns["OpDesc"];
                this.columnQtMethod = base.Columns["QtMethod"];
                this.columnDtMethod = base.Columns["DtMethod"];
                this.columnDtRate = base.Columns["DtRate"];
                this.columnDtNum = base.Columns["DtNum"];
                this.columnDtStyle = base.Columns["DtStyle"];
                this.columnQcProjectId = base.Columns["QcProjectId"];
                this.columnQtLevel = base.Columns["QtLevel"];
                this.columnAqlVal = base.Columns["AqlVal"];
                this.columnDBStrFree_1 = base.Columns["DBStrFree_1"];
                this.columnDBStrFree_2 = base.Columns["DBStrFree_2"];
                this.columnDBStrFree_3 = base.Columns["DBStrFree_3"];
                this.columnDBStrFree_4 = base.Columns["DBStrFree_4"];
                this.columnDBStrFree_5 = base.Columns["DBStrFree_5"];
                this.columnDBStrFree_6 = base.Columns["DBStrFree_6"];
                this.columnDBStrFree_7 = base.Columns["DBStrFree_7"];
                this.columnDBStrFree_8 = base.Columns["DBStrFree_8"];
                this.columnDBStrFree_9 = base.Columns["DBStrFree_9"];
                this.columnDBStrFree_10 = base.Columns["DBStrFree_10"];
                this.columnDBFree_1 = base.Columns["DBFree_1"];
                this.columnDBFree_2 = base.Columns["DBFree_2"];
                this.columnDBFree_3 = base.Columns["DBFree_3"];
                this.columnDBFree_4 = base.Columns["DBFree_4"];
                this.columnDBFree_5 = base.Columns["DBFree_5"];
                this.columnDBFree_6 = base.Columns["DBFree_6"];
                this.columnDBFree_7 = base.Columns["DBFree_7"];
                this.columnDBFree_8 = base.Columns["DBFree_8"];
                this.columnDBFree_9 = base.Columns["DBFree_9"];
                this.columnDBFree_10 = base.Columns["DBFree_10"];
                this.columnReasonCode = base.Columns["ReasonCode"];
                this.columnReasonDesc = base.Columns["ReasonDesc"];
                this.columnRemark = base.Columns["Remark"];
                this.columnCustomCode = base.Columns["CustomCode"];
                this.columnCustomName = base.Columns["CustomName"];
                this.columnBasEngineerFigNo = base.Columns["BasEngineerFigNo"];
                this.columnLotNo = base.Columns["LotNo"];
                this.columnIsLot = base.Columns["IsLot"];
                this.columnSourceId = base.Columns["SourceId"];
                this.columnSourceMoCode = base.Columns["SourceMoCode"];
                this.columnSourceMoSeq = base.Columns["SourceMoSeq"];
                this.columnSourceMoId = base.Columns["SourceMoId"];
                this.columnSourceMoDId = base.Columns["SourceMoDId"];
                this.columnSourceQCCode = base.Columns["SourceQCCode"];
                this.columnSourceQCId = base.Columns["SourceQCId"];


                this.columnSourceQCDId = base.Columns["SourceQCDId"];
                this.columnSoType = base.Columns["SoType"];
            }
        }
    }
}

#pragma warning restore 1591

namespace SelsaRo.U8.WELNOREN.DOSchema.MO {
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class MOProcessDCLData : global::System.Data.DataSet {
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class MODCLDataDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
            private void InitClass() {
                this.columnMoId = new global::System.Data.DataColumn("MoId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMoId);
                this.columnMoDId = new global::System.Data.DataColumn("MoDId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMoDId);
                this.columnMoCode = new global::System.Data.DataColumn("MoCode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMoCode);
                this.columnMoSeq = new global::System.Data.DataColumn("MoSeq", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMoSeq);
                this.columnStartDate = new global::System.Data.DataColumn("StartDate", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnStartDate);
                this.columnDueDate = new global::System.Data.DataColumn("DueDate", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDueDate);
                this.columnMDept = new global::System.Data.DataColumn("MDept", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMDept);
                this.columnDeptName = new global::System.Data.DataColumn("DeptName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDeptName);
                this.columnDefine1 = new global::System.Data.DataColumn("Define1", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine1);
                this.columnDefine2 = new global::System.Data.DataColumn("Define2", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine2);
                this.columnDefine3 = new global::System.Data.DataColumn("Define3", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine3);
                this.columnDefine4 = new global::System.Data.DataColumn("Define4", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine4);
                this.columnDefine5 = new global::System.Data.DataColumn("Define5", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine5);
                this.columnDefine6 = new global::System.Data.DataColumn("Define6", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine6);
                this.columnDefine7 = new global::System.Data.DataColumn("Define7", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine7);
                this.columnDefine8 = new global::System.Data.DataColumn("Define8", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine8);
                this.columnDefine9 = new global::System.Data.DataColumn("Define9", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine9);
                this.columnDefine10 = new global::System.Data.DataColumn("Define10", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine10);
                this.columnDefine11 = new global::System.Data.DataColumn("Define11", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine11);
                this.columnDefine12 = new global::System.Data.DataColumn("Define12", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine12);
                this.columnDefine13 = new global::System.Data.DataColumn("Define13", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine13);
                this.columnDefine14 = new global::System.Data.DataColumn("Define14", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine14);
                this.columnDefine15 = new global::System.Data.DataColumn("Define15", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine15);
                this.columnDefine16 = new global::System.Data.DataColumn("Define16", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine16);
                this.columnSoDId = new global::System.Data.DataColumn("SoDId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSoDId);
                this.columnSoCode = new global::System.Data.DataColumn("SoCode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSoCode);
                this.columnSoSeq = new global::System.Data.DataColumn("SoSeq", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSoSeq);
                this.columnCheckTypeCode = new global::System.Data.DataColumn("CheckTypeCode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCheckTypeCode);
                this.columnQcFlag = new global::System.Data.DataColumn("QcFlag", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnQcFlag);
                this.columnContractStrCode = new global::System.Data.DataColumn("ContractStrCode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnContractStrCode);
                this.columnContractID = new global::System.Data.DataColumn("ContractID", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnContractID);
                this.columnUrgentFlag = new global::System.Data.DataColumn("UrgentFlag", typeof(sbyte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnUrgentFlag);
                this.columnByProductFlag = new global::System.Data.DataColumn("ByProductFlag", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnByProductFlag);
                this.columnWhCode = new global::System.Data.DataColumn("WhCode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWhCode);
                this.columnWhName = new global::System.Data.DataColumn("WhName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWhName);
                this.columnMassDate = new global::System.Data.DataColumn("MassDate", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMassDate);
                this.columnMassUnit = new global::System.Data.DataColumn("MassUnit", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMassUnit);
                this.columnDMassUnit = new global::System.Data.DataColumn("DMassUnit", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDMassUnit);
                this.columnPartId = new global::System.Data.DataColumn("PartId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPartId);
                this.columnInvCode = new global::System.Data.DataColumn("InvCode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnInvCode);
                this.columnInvName = new global::System.Data.DataColumn("InvName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnInvName);
                this.columnInvStd = new global::System.Data.DataColumn("InvStd", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnInvStd);
                this.columnInvAddCode = new global::System.Data.DataColumn("InvAddCode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnInvAddCode);
                this.columnTestStyle = new global::System.Data.DataColumn("TestStyle", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTestStyle);
                this.columnMoLotCode = new global::System.Data.DataColumn("MoLotCode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMoLotCode);
                this.columnGroupCode = new global::System.Data.DataColumn("GroupCode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnGroupCode);
                this.columnGroupType = new global::System.Data.DataColumn("GroupType", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnGroupType);
                this.columnUnitId = new global::System.Data.DataColumn("UnitId", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnUnitId);
                this.columnUnitCode = new global::System.Data.DataColumn("UnitCode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnUnitCode);
                this.columnAuxUnitName = new global::System.Data.DataColumn("AuxUnitName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAuxUnitName);
                this.columnAuxUnitCode = new global::System.Data.DataColumn("AuxUnitCode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAuxUnitCode);
                this.columnChangeRate = new global::System.Data.DataColumn("ChangeRate", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnChangeRate);
                this.columnQty = new global::System.Data.DataColumn("Qty", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnQty);
                this.columnAuxQty = new global::System.Data.DataColumn("AuxQty", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAuxQty);
                this.columnDeclaredQty = new global::System.Data.DataColumn("DeclaredQty", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDeclaredQty);
                this.columnQualifiedInQty = new global::System.Data.DataColumn("QualifiedInQty", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnQualifiedInQty);
                this.columnInvFree_1 = new global::System.Data.DataColumn("InvFree_1", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnInvFree_1);
                this.columnInvFree_2 = new global::System.Data.DataColumn("InvFree_2", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnInvFree_2);
                this.columnInvFree_3 = new global::System.Data.DataColumn("InvFree_3", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnInvFree_3);
                this.columnInvFree_4 = new global::System.Data.DataColumn("InvFree_4", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnInvFree_4);
                this.columnInvFree_5 = new global::System.Data.DataColumn("InvFree_5", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnInvFree_5);
                this.columnInvFree_6 = new global::System.Data.DataColumn("InvFree_6", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnInvFree_6);
                this.columnInvFree_7 = new global::System.Data.DataColumn("InvFree_7", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnInvFree_7);
                this.columnInvFree_8 = new global::System.Data.DataColumn("InvFree_8", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnInvFree_8);
                this.columnInvFree_9 = new global::System.Data.DataColumn("InvFree_9", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnInvFree_9);
                this.columnInvFree_10 = new global::System.Data.DataColumn("InvFree_10", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnInvFree_10);
                this.columnInvDefine_1 = new global::System.Data.DataColumn("InvDefine_1", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnInvDefine_1);
                this.columnInvDefine_2 = new global::System.Data.DataColumn("InvDefine_2", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnInvDefine_2);
                this.columnInvDefine_3 = new global::System.Data.DataColumn("InvDefine_3", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnInvDefine_3);
                this.columnInvDefine_4 = new global::System.Data.DataColumn("InvDefine_4", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnInvDefine_4);
                this.columnInvDefine_5 = new global::System.Data.DataColumn("InvDefine_5", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnInvDefine_5);
                this.columnInvDefine_6 = new global::System.Data.DataColumn("InvDefine_6", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnInvDefine_6);
                this.columnInvDefine_7 = new global::System.Data.DataColumn("InvDefine_7", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnInvDefine_7);
                this.columnInvDefine_8 = new global::System.Data.DataColumn("InvDefine_8", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnInvDefine_8);
                this.columnInvDefine_9 = new global::System.Data.DataColumn("InvDefine_9", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnInvDefine_9);
                this.columnInvDefine_10 = new global::System.Data.DataColumn("InvDefine_10", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnInvDefine_10);
                this.columnInvDefine_11 = new global::System.Data.DataColumn("InvDefine_11", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnInvDefine_11);
                this.columnInvDefine_12 = new global::System.Data.DataColumn("InvDefine_12", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnInvDefine_12);
                this.columnInvDefine_13 = new global::System.Data.DataColumn("InvDefine_13", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnInvDefine_13);
                this.columnInvDefine_14 = new global::System.Data.DataColumn("InvDefine_14", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnInvDefine_14);
                this.columnInvDefine_15 = new global::System.Data.DataColumn("InvDefine_15", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnInvDefine_15);
                this.columnInvDefine_16 = new global::System.Data.DataColumn("InvDefine_16", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnInvDefine_16);
                this.columnDefine22 = new global::System.Data.DataColumn("Define22", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine22);
                this.columnDefine23 = new global::System.Data.DataColumn("Define23", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine23);
                this.columnDefine24 = new global::System.Data.DataColumn("Define24", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine24);
                this.columnDefine25 = new global::System.Data.DataColumn("Define25", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine25);
                this.columnDefine26 = new global::System.Data.DataColumn("Define26", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine26);
                this.columnDefine27 = new global::System.Data.DataColumn("Define27", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine27);
                this.columnDefine28 = new global::System.Data.DataColumn("Define28", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine28);
                this.columnDefine29 = new global::System.Data.DataColumn("Define29", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine29);
                this.columnDefine30 = new global::System.Data.DataColumn("Define30", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine30);
                this.columnDefine31 = new global::System.Data.DataColumn("Define31", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine31);
                this.columnDefine32 = new global::System.Data.DataColumn("Define32", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine32);
                this.columnDefine33 = new global::System.Data.DataColumn("Define33", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine33);
                this.columnDefine34 = new global::System.Data.DataColumn("Define34", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine34);
                this.columnDefine35 = new global::System.Data.DataColumn("Define35", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine35);
                this.columnDefine36 = new global::System.Data.DataColumn("Define36", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine36);
                this.columnDefine37 = new global::System.Data.DataColumn("Define37", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDefine37);
                this.columnMaker = new global::System.Data.DataColumn("Maker", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMaker);
                this.columnSfcFlag = new global::System.Data.DataColumn("SfcFlag", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSfcFlag);
                this.columnMoAllocateId = new global::System.Data.DataColumn("MoAllocateId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMoAllocateId);
                this.columnStatus = new global::System.Data.DataColumn("Status", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnStatus);
                this.columnUfts = new global::System.Data.DataColumn("Ufts", typeof(byte[]), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnUfts);
                this.columnSelected = new global::System.Data.DataColumn("Selected", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSelected);
                this.columnProduct = new global::System.Data.DataColumn("Product", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnProduct);
                this.columnUrgent = new global::System.Data.DataColumn("Urgent", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnUrgent);
                this.columnCSource = new global::System.Data.DataColumn("CSource", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCSource);
                this.columnCCheckTypeCode = new global::System.Data.DataColumn("CCheckTypeCode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCCheckTypeCode);
                this.columnDDate = new global::System.Data.DataColumn("DDate", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDDate);
                this.columnOpSeq = new global::System.Data.DataColumn("OpSeq", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOpSeq);
                this.columnOpDesc = new global::System.Data.DataColumn("OpDesc", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOpDesc);
                this.columnQtMethod = new global::System.Data.DataColumn("QtMethod", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnQtMethod);
                this.columnDtMethod = new global::System.Data.DataColumn("DtMethod", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDtMethod);
                this.columnDtRate = new global::System.Data.DataColumn("DtRate", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDtRate);
                this.columnDtNum = new global::System.Data.DataColumn("DtNum", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDtNum);
                this.columnDtStyle = new global::System.Data.DataColumn("DtStyle", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDtStyle);
                this.columnQcProjectId = new global::System.Data.DataColumn("QcProjectId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnQcProjectId);
                this.columnQtLevel = new global::System.Data.DataColumn("QtLevel", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnQtLevel);
                this.columnAqlVal = new global::System.Data.DataColumn("AqlVal", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAqlVal);
                this.columnDBStrFree_1 = new global::System.Data.DataColumn("DBStrFree_1", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDBStrFree_1);
                this.columnDBStrFree_2 = new global::System.Data.DataColumn("DBStrFree_2", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDBStrFree_2);
                this.columnDBStrFree_3 = new global::System.Data.DataColumn("DBStrFree_3", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDBStrFree_3);
                this.columnDBStrFree_4 = new global::System.Data.DataColumn("DBStrFree_4", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDBStrFree_4);
                this.columnDBStrFree_5 = new global::System.Data.DataColumn("DBStrFree_5", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDBStrFree_5);
                this.columnDBStrFree_6 = new global::System.Data.DataColumn("DBStrFree_6", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDBStrFree_6);
                this.columnDBStrFree_7 = new global::System.Data.DataColumn("DBStrFree_7", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDBStrFree_7);
                this.columnDBStrFree_8 = new global::System.Data.DataColumn("DBStrFree_8", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDBStrFree_8);
                this.columnDBStrFree_9 = new global::System.Data.DataColumn("DBStrFree_9", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDBStrFree_9);
                this.columnDBStrFree_10 = new global::System.Data.DataColumn("DBStrFree_10", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDBStrFree_10);
                this.columnDBFree_1 = new global::System.Data.DataColumn("DBFree_1", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDBFree_1);
                this.columnDBFree_2 = new global::System.Data.DataColumn("DBFree_2", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDBFree_2);
                this.columnDBFree_3 = new global::System.Data.DataColumn("DBFree_3", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDBFree_3);
                this.columnDBFree_4 = new global::System.Data.DataColumn("DBFree_4", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDBFree_4);
                this.columnDBFree_5 = new global::System.Data.DataColumn("DBFree_5", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDBFree_5);
                this.columnDBFree_6 = new global::System.Data.DataColumn("DBFree_6", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDBFree_6);
                this.columnDBFree_7 = new global::System.Data.DataColumn("DBFree_7", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDBFree_7);
                this.columnDBFree_8 = new global::System.Data.DataColumn("DBFree_8", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDBFree_8);
                this.columnDBFree_9 = new global::System.Data.DataColumn("DBFree_9", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDBFree_9);
                this.columnDBFree_10 = new global::System.Data.DataColumn("DBFree_10", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDBFree_10);
                this.columnReasonCode = new global::System.Data.DataColumn("ReasonCode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnReasonCode);
                this.columnReasonDesc = new global::System.Data.DataColumn("ReasonDesc", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnReasonDesc);
                this.columnRemark = new global::System.Data.DataColumn("Remark", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRemark);
                this.columnCustomCode = new global::System.Data.DataColumn("CustomCode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCustomCode);
                this.columnCustomName = new global::System.Data.DataColumn("CustomName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCustomName);
                this.columnBasEngineerFigNo = new global::System.Data.DataColumn("BasEngineerFigNo", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBasEngineerFigNo);
                this.columnLotNo = new global::System.Data.DataColumn("LotNo", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLotNo);
                this.columnIsLot = new global::System.Data.DataColumn("IsLot", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIsLot);
                this.columnSourceId = new global::System.Data.DataColumn("SourceId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSourceId);
                this.columnSourceMoCode = new global::System.Data.DataColumn("SourceMoCode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSourceMoCode);
                this.columnSourceMoSeq = new global::System.Data.DataColumn("SourceMoSeq", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSourceMoSeq);
                this.columnSourceMoId = new global::System.Data.DataColumn("SourceMoId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSourceMoId);
                this.columnSourceMoDId = new global::System.Data.DataColumn("SourceMoDId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSourceMoDId);
                this.columnSourceQCCode = new global::System.Data.DataColumn("SourceQCCode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSourceQCCode);
                this.columnSourceQCId = new global::System.Data.DataColumn("SourceQCId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSourceQCId);
                this.columnSourceQCDId = new global::System.Data.DataColumn("SourceQCDId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSourceQCDId);
                this.columnSoType = new global::System.Data.DataColumn("SoType", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSoType);
                this.columnMoDId.AllowDBNull = false;
                this.columnInvName.AllowDBNull = false;
                this.columnUfts.ReadOnly = true;
                this.columnQtMethod.DefaultValue = ((object)(1));
                this.columnDtMethod.DefaultValue = ((short)(3));
                this.columnDtRate.DefaultValue = ((decimal)(0));
                this.columnDtNum.DefaultValue = ((decimal)(0));
                this.columnDtStyle.DefaultValue = ((short)(1));
                this.columnQtLevel.DefaultValue = ((short)(1));
                this.columnIsLot.DefaultValue = ((bool)(false));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
            public MODCLDataRow NewMODCLDataRow() {
                return ((MODCLDataRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new MODCLDataRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
            protected override global::System.Type GetRowType() {
                return typeof(MODCLDataRow);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.modclDataRowChanged != null)) {
                    this.modclDataRowChanged(this, new MODCLDataRowChangeEvent(((MODCLDataRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.modclDataRowChanging != null)) {
                    this.modclDataRowChanging(this, new MODCLDataRowChangeEvent(((MODCLDataRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.modclDataRowDeleted != null)) {
                    this.modclDataRowDeleted(this, new MODCLDataRowChangeEvent(((MODCLDataRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.modclDataRowDeleting != null)) {
                    this.modclDataRowDeleting(this, new MODCLDataRowChangeEvent(((MODCLDataRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
            public void RemoveMODCLDataRow(MODCLDataRow row) {
                this.Rows.Remove(row);
            }
        }
    }
}
#pragma warning restore 1591

/*
 * Gives the RemOrderDetails row type a null test and a null setter for many of its columns, a way
 * to fetch its MoAllocates child rows, and explicit IDataRow members that pass straight to
 * DataRow; it also defines the MoAllocates row type. Every IsXNull calls DataRow.IsNull with a
 * column object taken from the row's tableRemOrderDetails field. Every SetXNull stores
 * Convert.DBNull through the DataRow indexer, so column checks, change events and RowState
 * tracking apply as for any write. Callers should test IsXNull before reading a typed value, since
 * casting DBNull to a value type fails, as the MoAllocatesRow getters show.
 */
namespace SelsaRo.U8.WELNOREN.DOSchema.MO {
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class RemOrderDs : global::System.Data.DataSet, IOrderDs {
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class RemOrderDetailsRow : global::System.Data.DataRow, IOrderDetailsRow, IDataRow {
            
            /// <summary>
            /// Answers whether PartId holds DBNull in the row's default version. That version is
            /// the proposed value while BeginEdit is open and the current value otherwise. Passing
            /// the DataColumn object from the table field avoids a lookup by name. A row marked
            /// Deleted has no default version, so DataRow throws DeletedRowInaccessibleException
            /// instead of returning true or false.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPartIdNull() {
                return this.IsNull(this.tableRemOrderDetails.PartIdColumn);
            }
            
            /// <summary>
            /// Stores Convert.DBNull, which is the same object as DBNull.Value, through the DataRow
            /// indexer so that the column's rules run. A column with AllowDBNull set to false
            /// rejects the write with NoNullAllowedException, and the table raises ColumnChanging
            /// and ColumnChanged. Afterwards IsPartIdNull returns true until a real value is
            /// assigned to the column.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPartIdNull() {
                this[this.tableRemOrderDetails.PartIdColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Tests InvCode only. Each IsXNull looks at its own column, so a row can be null in
            /// InvCode while PartId holds a value. A stored value such as zero is not DBNull and
            /// yields false.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsInvCodeNull() {
                return this.IsNull(this.tableRemOrderDetails.InvCodeColumn);
            }
            
            /// <summary>
            /// Outside an edit, the write applies at once and an Unchanged row becomes Modified.
            /// After BeginEdit it stays proposed until EndEdit, and CancelEdit discards it.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetInvCodeNull() {
                this[this.tableRemOrderDetails.InvCodeColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Free1 to Free10 form a run of ten pairs built the same way as PartId, and only the
            /// column object passed to IsNull or to the indexer changes. Any new pair must name its
            /// own column, otherwise it tests or clears a different one.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsFree1Null() {
                return this.IsNull(this.tableRemOrderDetails.Free1Column);
            }
            
            /// <summary>
            /// If the row was accepted before this call, the earlier value survives as the Original
            /// version. HasVersion(Original) is then true, and RejectChanges brings that value
            /// back.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetFree1Null() {
                this[this.tableRemOrderDetails.Free1Column] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// The test only reads, so it may be called any number of times, including from
            /// ColumnChanged handlers, without changing the row or its RowState.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsFree2Null() {
                return this.IsNull(this.tableRemOrderDetails.Free2Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetFree2Null() {
                this[this.tableRemOrderDetails.Free2Column] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// This test reads the same default version as IsPartIdNull, so a DBNull written after
            /// BeginEdit but before EndEdit already counts as null here.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsFree3Null() {
                return this.IsNull(this.tableRemOrderDetails.Free3Column);
            }
            
            /// <summary>
            /// On a row marked Deleted, the indexer throws DeletedRowInaccessibleException instead
            /// of storing DBNull, so a caller clearing columns should do so before calling Delete.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetFree3Null() {
                this[this.tableRemOrderDetails.Free3Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsFree4Null() {
                return this.IsNull(this.tableRemOrderDetails.Free4Column);
            }
            
            /// <summary>
            /// A typed int setter such as MoAllocatesRow.MoDId cannot carry DBNull, so methods like
            /// this one are the typed route to clearing a column. Writing DBNull.Value through the
            /// plain indexer has the same effect.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetFree4Null() {
                this[this.tableRemOrderDetails.Free4Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsFree5Null() {
                return this.IsNull(this.tableRemOrderDetails.Free5Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetFree5Null() {
                this[this.tableRemOrderDetails.Free5Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsFree6Null() {
                return this.IsNull(this.tableRemOrderDetails.Free6Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetFree6Null() {
                this[this.tableRemOrderDetails.Free6Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsFree7Null() {
                return this.IsNull(this.tableRemOrderDetails.Free7Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetFree7Null() {
                this[this.tableRemOrderDetails.Free7Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsFree8Null() {
                return this.IsNull(this.tableRemOrderDetails.Free8Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetFree8Null() {
                this[this.tableRemOrderDetails.Free8Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsFree9Null() {
                return this.IsNull(this.tableRemOrderDetails.Free9Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetFree9Null() {
                this[this.tableRemOrderDetails.Free9Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsFree10Null() {
                return this.IsNull(this.tableRemOrderDetails.Free10Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetFree10Null() {
                this[this.tableRemOrderDetails.Free10Column] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// The doubled Is in IsIsSfcNull, IsIsCrpNull, IsIsQcNull, IsIsAllocateIssNull and
            /// IsIsWFControlledNull is the pattern's Is prefix followed by a column name that
            /// itself starts with Is.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsIsSfcNull() {
                return this.IsNull(this.tableRemOrderDetails.IsSfcColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetIsSfcNull() {
                this[this.tableRemOrderDetails.IsSfcColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsIsCrpNull() {
                return this.IsNull(this.tableRemOrderDetails.IsCrpColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetIsCrpNull() {
                this[this.tableRemOrderDetails.IsCrpColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsIsQcNull() {
                return this.IsNull(this.tableRemOrderDetails.IsQcColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetIsQcNull() {
                this[this.tableRemOrderDetails.IsQcColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// The test does not depend on the column's data type, because DBNull marks a missing
            /// value in the same way for every column type a DataRow holds.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCloseDateNull() {
                return this.IsNull(this.tableRemOrderDetails.CloseDateColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCloseDateNull() {
                this[this.tableRemOrderDetails.CloseDateColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsUfts1Null() {
                return this.IsNull(this.tableRemOrderDetails.Ufts1Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetUfts1Null() {
                this[this.tableRemOrderDetails.Ufts1Column] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Define22 through Define37 form a run of sixteen pairs with the same shape as the
            /// others, each bound to its own column object on the table.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine22Null() {
                return this.IsNull(this.tableRemOrderDetails.Define22Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine22Null() {
                this[this.tableRemOrderDetails.Define22Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine23Null() {
                return this.IsNull(this.tableRemOrderDetails.Define23Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine23Null() {
                this[this.tableRemOrderDetails.Define23Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine24Null() {
                return this.IsNull(this.tableRemOrderDetails.Define24Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine24Null() {
                this[this.tableRemOrderDetails.Define24Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine25Null() {
                return this.IsNull(this.tableRemOrderDetails.Define25Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine25Null() {
                this[this.tableRemOrderDetails.Define25Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine26Null() {
                return this.IsNull(this.tableRemOrderDetails.Define26Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine26Null() {
                this[this.tableRemOrderDetails.Define26Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine27Null() {
                return this.IsNull(this.tableRemOrderDetails.Define27Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine27Null() {
                this[this.tableRemOrderDetails.Define27Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine28Null() {
                return this.IsNull(this.tableRemOrderDetails.Define28Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine28Null() {
                this[this.tableRemOrderDetails.Define28Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine29Null() {
                return this.IsNull(this.tableRemOrderDetails.Define29Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine29Null() {
                this[this.tableRemOrderDetails.Define29Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine30Null() {
                return this.IsNull(this.tableRemOrderDetails.Define30Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine30Null() {
                this[this.tableRemOrderDetails.Define30Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine31Null() {
                return this.IsNull(this.tableRemOrderDetails.Define31Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine31Null() {
                this[this.tableRemOrderDetails.Define31Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine32Null() {
                return this.IsNull(this.tableRemOrderDetails.Define32Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine32Null() {
                this[this.tableRemOrderDetails.Define32Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine33Null() {
                return this.IsNull(this.tableRemOrderDetails.Define33Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine33Null() {
                this[this.tableRemOrderDetails.Define33Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine34Null() {
                return this.IsNull(this.tableRemOrderDetails.Define34Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine34Null() {
                this[this.tableRemOrderDetails.Define34Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine35Null() {
                return this.IsNull(this.tableRemOrderDetails.Define35Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine35Null() {
                this[this.tableRemOrderDetails.Define35Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine36Null() {
                return this.IsNull(this.tableRemOrderDetails.Define36Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine36Null() {
                this[this.tableRemOrderDetails.Define36Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDefine37Null() {
                return this.IsNull(this.tableRemOrderDetails.Define37Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDefine37Null() {
                this[this.tableRemOrderDetails.Define37Column] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Because the test reads the default version, it also works on a row made by NewRow
            /// but not yet added to the table, since such a row holds a proposed record.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsLeadTimeNull() {
                return this.IsNull(this.tableRemOrderDetails.LeadTimeColumn);
            }
            
            /// <summary>
            /// Once this write has turned an Unchanged row into Modified, DataSet.GetChanges
            /// includes the row until AcceptChanges or RejectChanges runs.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetLeadTimeNull() {
                this[this.tableRemOrderDetails.LeadTimeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPartProLineIdNull() {
                return this.IsNull(this.tableRemOrderDetails.PartProLineIdColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPartProLineIdNull() {
                this[this.tableRemOrderDetails.PartProLineIdColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPartProLineDIdNull() {
                return this.IsNull(this.tableRemOrderDetails.PartProLineDIdColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPartProLineDIdNull() {
                this[this.tableRemOrderDetails.PartProLineDIdColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDailyQtyNull() {
                return this.IsNull(this.tableRemOrderDetails.DailyQtyColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDailyQtyNull() {
                this[this.tableRemOrderDetails.DailyQtyColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsAuxDailyQtyNull() {
                return this.IsNull(this.tableRemOrderDetails.AuxDailyQtyColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetAuxDailyQtyNull() {
                this[this.tableRemOrderDetails.AuxDailyQtyColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDaysNull() {
                return this.IsNull(this.tableRemOrderDetails.DaysColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDaysNull() {
                this[this.tableRemOrderDetails.DaysColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// FUSD, FUCD, LUSD and LUCD are four separate columns with separate pairs, so clearing
            /// one leaves the other three as they are.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsFUSDNull() {
                return this.IsNull(this.tableRemOrderDetails.FUSDColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetFUSDNull() {
                this[this.tableRemOrderDetails.FUSDColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsFUCDNull() {
                return this.IsNull(this.tableRemOrderDetails.FUCDColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetFUCDNull() {
                this[this.tableRemOrderDetails.FUCDColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsLUSDNull() {
                return this.IsNull(this.tableRemOrderDetails.LUSDColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetLUSDNull() {
                this[this.tableRemOrderDetails.LUSDColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsLUCDNull() {
                return this.IsNull(this.tableRemOrderDetails.LUCDColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetLUCDNull() {
                this[this.tableRemOrderDetails.LUCDColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsOrdFlagNull() {
                return this.IsNull(this.tableRemOrderDetails.OrdFlagColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetOrdFlagNull() {
                this[this.tableRemOrderDetails.OrdFlagColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsUfts2Null() {
                return this.IsNull(this.tableRemOrderDetails.Ufts2Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetUfts2Null() {
                this[this.tableRemOrderDetails.Ufts2Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsRelsDateNull() {
                return this.IsNull(this.tableRemOrderDetails.RelsDateColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetRelsDateNull() {
                this[this.tableRemOrderDetails.RelsDateColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsRelsUserNull() {
                return this.IsNull(this.tableRemOrderDetails.RelsUserColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetRelsUserNull() {
                this[this.tableRemOrderDetails.RelsUserColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsOrgDaysNull() {
                return this.IsNull(this.tableRemOrderDetails.OrgDaysColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetOrgDaysNull() {
                this[this.tableRemOrderDetails.OrgDaysColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsOpScheduleTypeNull() {
                return this.IsNull(this.tableRemOrderDetails.OpScheduleTypeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetOpScheduleTypeNull() {
                this[this.tableRemOrderDetails.OpScheduleTypeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsMpsUftsNull() {
                return this.IsNull(this.tableRemOrderDetails.MpsUftsColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetMpsUftsNull() {
                this[this.tableRemOrderDetails.MpsUftsColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsWcIdNull() {
                return this.IsNull(this.tableRemOrderDetails.WcIdColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetWcIdNull() {
                this[this.tableRemOrderDetails.WcIdColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsIsAllocateIssNull() {
                return this.IsNull(this.tableRemOrderDetails.IsAllocateIssColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetIsAllocateIssNull() {
                this[this.tableRemOrderDetails.IsAllocateIssColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsWIPTypeNull() {
                return this.IsNull(this.tableRemOrderDetails.WIPTypeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetWIPTypeNull() {
                this[this.tableRemOrderDetails.WIPTypeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSupplyWhCodeNull() {
                return this.IsNull(this.tableRemOrderDetails.SupplyWhCodeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSupplyWhCodeNull() {
                this[this.tableRemOrderDetails.SupplyWhCodeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsReasonCodeNull() {
                return this.IsNull(this.tableRemOrderDetails.ReasonCodeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetReasonCodeNull() {
                this[this.tableRemOrderDetails.ReasonCodeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsRemarkNull() {
                return this.IsNull(this.tableRemOrderDetails.RemarkColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetRemarkNull() {
                this[this.tableRemOrderDetails.RemarkColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// CopyMoDId, CopyBomId, CopyRoutingId and the Source columns through SourceQCDId each
            /// get their own pair. Clearing one does not clear the rest, so code that resets the
            /// whole group must call each setter in turn.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCopyMoDIdNull() {
                return this.IsNull(this.tableRemOrderDetails.CopyMoDIdColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCopyMoDIdNull() {
                this[this.tableRemOrderDetails.CopyMoDIdColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCopyBomIdNull() {
                return this.IsNull(this.tableRemOrderDetails.CopyBomIdColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCopyBomIdNull() {
                this[this.tableRemOrderDetails.CopyBomIdColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCopyRoutingIdNull() {
                return this.IsNull(this.tableRemOrderDetails.CopyRoutingIdColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCopyRoutingIdNull() {
                this[this.tableRemOrderDetails.CopyRoutingIdColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSourceMoCodeNull() {
                return this.IsNull(this.tableRemOrderDetails.SourceMoCodeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSourceMoCodeNull() {
                this[this.tableRemOrderDetails.SourceMoCodeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSourceMoSeqNull() {
                return this.IsNull(this.tableRemOrderDetails.SourceMoSeqColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSourceMoSeqNull() {
                this[this.tableRemOrderDetails.SourceMoSeqColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSourceMoIdNull() {
                return this.IsNull(this.tableRemOrderDetails.SourceMoIdColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSourceMoIdNull() {
                this[this.tableRemOrderDetails.SourceMoIdColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSourceMoDIdNull() {
                return this.IsNull(this.tableRemOrderDetails.SourceMoDIdColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSourceMoDIdNull() {
                this[this.tableRemOrderDetails.SourceMoDIdColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSourceQCCodeNull() {
                return this.IsNull(this.tableRemOrderDetails.SourceQCCodeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSourceQCCodeNull() {
                this[this.tableRemOrderDetails.SourceQCCodeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSourceQCIdNull() {
                return this.IsNull(this.tableRemOrderDetails.SourceQCIdColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSourceQCIdNull() {
                this[this.tableRemOrderDetails.SourceQCIdColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSourceQCDIdNull() {
                return this.IsNull(this.tableRemOrderDetails.SourceQCDIdColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSourceQCDIdNull() {
                this[this.tableRemOrderDetails.SourceQCDIdColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsRelsTimeNull() {
                return this.IsNull(this.tableRemOrderDetails.RelsTimeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetRelsTimeNull() {
                this[this.tableRemOrderDetails.RelsTimeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCloseUserNull() {
                return this.IsNull(this.tableRemOrderDetails.CloseUserColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCloseUserNull() {
                this[this.tableRemOrderDetails.CloseUserColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCloseTimeNull() {
                return this.IsNull(this.tableRemOrderDetails.CloseTimeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCloseTimeNull() {
                this[this.tableRemOrderDetails.CloseTimeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsOrgClsTimeNull() {
                return this.IsNull(this.tableRemOrderDetails.OrgClsTimeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetOrgClsTimeNull() {
                this[this.tableRemOrderDetails.OrgClsTimeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCostItemCodeNull() {
                return this.IsNull(this.tableRemOrderDetails.CostItemCodeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCostItemCodeNull() {
                this[this.tableRemOrderDetails.CostItemCodeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCostItemNameNull() {
                return this.IsNull(this.tableRemOrderDetails.CostItemNameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCostItemNameNull() {
                this[this.tableRemOrderDetails.CostItemNameColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsAuditStatusNull() {
                return this.IsNull(this.tableRemOrderDetails.AuditStatusColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetAuditStatusNull() {
                this[this.tableRemOrderDetails.AuditStatusColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsIsWFControlledNull() {
                return this.IsNull(this.tableRemOrderDetails.IsWFControlledColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetIsWFControlledNull() {
                this[this.tableRemOrderDetails.IsWFControlledColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// The lower-case i is part of the column name iVerifyState, which is why the method
            /// names read IsiVerifyStateNull and SetiVerifyStateNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsiVerifyStateNull() {
                return this.IsNull(this.tableRemOrderDetails.iVerifyStateColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetiVerifyStateNull() {
                this[this.tableRemOrderDetails.iVerifyStateColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Returns the MoAllocates rows linked to this row by the relation named
            /// OrderDetailMoAllocate in its table's ChildRelations. When no relation with that name
            /// is found, an empty array is returned, so callers can loop over the result without a
            /// null check. Otherwise DataRow.GetChildRows reads the child rows in the default
            /// version.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public MoAllocatesRow[] GetMoAllocatesRows() {
                // A null here means that no relation of that name exists on this table. A row that
                // simply has no children still takes the else branch and gets an empty array from
                // GetChildRows.
                if ((this.Table.ChildRelations["OrderDetailMoAllocate"] == null)) {
                    // A new zero-length array is made on each call, so callers may keep it without
                    // sharing it with other results.
                    return new MoAllocatesRow[0];
                }
                else {
                    // The relation is looked up by name a second time and passed to GetChildRows,
                    // which returns DataRow[]. The cast succeeds only when the array's runtime
                    // element type is MoAllocatesRow; otherwise InvalidCastException is thrown.
                    return ((MoAllocatesRow[])(base.GetChildRows(this.Table.ChildRelations["OrderDetailMoAllocate"])));
                }
            }
            /// <summary>
            /// The IDataRow members below are explicit implementations, so they can be reached only
            /// through an IDataRow reference. Each one passes straight to the DataRow member of the
            /// same name and adds no logic of its own.
            /// </summary>
            System.Data.DataRowState IDataRow.RowState {
                get {
                    return base.RowState;
                }
            }
            /// <summary>
            /// Returns the DataTable the row was created from, which stays the same object even
            /// after the row is removed from the table or detached.
            /// </summary>
            System.Data.DataTable IDataRow.Table {
                get {
                    return base.Table;
                }
            }
            /// <summary>
            /// The getter copies all column values into a new object array in column order. The
            /// setter writes an array back in the same order: an array longer than the column count
            /// is rejected, and null entries leave their columns unchanged.
            /// </summary>
            object[] IDataRow.ItemArray {
                get {
                    return base.ItemArray;
                }
                set {
                    base.ItemArray = value;
                }
            }
            /// <summary>
            /// Commits the row: Added or Modified rows become Unchanged with their current values
            /// as the new original, and a Deleted row is removed from its table.
            /// </summary>
            void IDataRow.AcceptChanges() {
                base.AcceptChanges();
            }
            /// <summary>
            /// An Added row is removed from the table at once. An Unchanged or Modified row is
            /// marked Deleted and stays there until AcceptChanges.
            /// </summary>
            void IDataRow.Delete() {
                base.Delete();
            }
            /// <summary>
            /// Tells whether the row holds the requested version. Original exists only once the row
            /// has been accepted, and Proposed exists only during an edit.
            /// </summary>
            bool IDataRow.HasVersion(System.Data.DataRowVersion e) {
                return base.HasVersion(e);
            }
            /// <summary>
            /// Tests for DBNull in the given version. Asking for a version the row lacks makes
            /// DataRow throw VersionNotFoundException.
            /// </summary>
            bool IDataRow.IsNull(System.Data.DataColumn e, System.Data.DataRowVersion @as) {
                return base.IsNull(e, @as);
            }
            /// <summary>
            /// Finds the column by name, so an unknown name throws ArgumentException instead of
            /// returning false.
            /// </summary>
            bool IDataRow.IsNull(string e) {
                return base.IsNull(e);
            }
            /// <summary>
            /// Same test with a column object, which must belong to this row's table or DataRow
            /// throws ArgumentException.
            /// </summary>
            bool IDataRow.IsNull(System.Data.DataColumn e) {
                return base.IsNull(e);
            }
            /// <summary>
            /// Takes a zero-based column ordinal; an ordinal outside the column range throws
            /// IndexOutOfRangeException.
            /// </summary>
            bool IDataRow.IsNull(int e) {
                return base.IsNull(e);
            }
            /// <summary>
            /// Restores the values held at the last AcceptChanges and cancels any open edit. An
            /// Added row is removed from the table instead.
            /// </summary>
            void IDataRow.RejectChanges() {
                base.RejectChanges();
            }
            /// <summary>
            /// SetAdded and SetModified change only the state, not the values, and work only on an
            /// Unchanged row; DataRow throws InvalidOperationException for any other state.
            /// </summary>
            void IDataRow.SetAdded() {
                base.SetAdded();
            }
            void IDataRow.SetModified() {
                base.SetModified();
            }
            /// <summary>
            /// The versioned indexers have getters only, because DataRow allows reading a chosen
            /// version but not writing one. Inside an explicit member, this[...] binds to DataRow's
            /// public indexer rather than back to IDataRow, so the call does not recurse.
            /// </summary>
            object IDataRow.this[System.Data.DataColumn e, System.Data.DataRowVersion @as] {
                get {
                    return this[e, @as];
                }
            }
            object IDataRow.this[int e, System.Data.DataRowVersion @as] {
                get {
                    return this[e, @as];
                }
            }
            /// <summary>
            /// Reads and writes a column by name. The setter goes through the same checks and
            /// change events as the SetXNull methods above.
            /// </summary>
            object IDataRow.this[string e] {
                get {
                    return this[e];
                }
                set {
                    this[e] = value;
                }
            }
            object IDataRow.this[string e, System.Data.DataRowVersion @as] {
                get {
                    return this[e, @as];
                }
            }
            /// <summary>
            /// Ordinal access, zero-based in column order; the setter applies the column's rules
            /// just as the name-based setter does.
            /// </summary>
            object IDataRow.this[int e] {
                get {
                    return this[e];
                }
                set {
                    this[e] = value;
                }
            }
            /// <summary>
            /// Access by column object skips both the name lookup and the ordinal lookup; the
            /// column must belong to this row's table.
            /// </summary>
            object IDataRow.this[System.Data.DataColumn e] {
                get {
                    return this[e];
                }
                set {
                    this[e] = value;
                }
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class MoAllocatesRow : global::System.Data.DataRow, IMoAllocatesRow, IDataRow {
            
            /// <summary>
            /// Typed reference to the owning table, set once in the constructor. It gives the
            /// property accessors the column objects without casting Table on every access.
            /// </summary>
            private MoAllocatesDataTable tableMoAllocates;
            
            /// <summary>
            /// The table builds rows through a DataRowBuilder; callers do not create them with new.
            /// The cast of Table throws InvalidCastException if the row's table is not a
            /// MoAllocatesDataTable.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal MoAllocatesRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableMoAllocates = ((MoAllocatesDataTable)(this.Table));
            }
            
            /// <summary>
            /// Reads the value by a direct int cast with no try block, so a DBNull value surfaces
            /// as InvalidCastException rather than the StrongTypingException that MoDId and SortSeq
            /// throw.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int AllocateId {
                get {
                    return ((int)(this[this.tableMoAllocates.AllocateIdColumn]));
                }
                // Stores the boxed int through the indexer, so the usual column checks and change
                // events apply.
                set {
                    this[this.tableMoAllocates.AllocateIdColumn] = value;
                }
            }
            
            /// <summary>
            /// Casts the stored value to int. If the column holds DBNull, the cast throws
            /// InvalidCastException, which is rethrown as StrongTypingException with the original
            /// exception kept as its inner exception. Callers can test first with IsNull on the
            /// MoDId column.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int MoDId {
                get {
                    try {
                        return ((int)(this[this.tableMoAllocates.MoDIdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        // The message names the MoAllocates table and the MoDId column, and the
                        // inner exception keeps the cast failure for diagnosis.
                        throw new global::System.Data.StrongTypingException("表“MoAllocates”中列“MoDId”的值为 DBNull。", e);
                    }
                }
                // Accepts only an int, so this property can store a number but cannot put DBNull
                // back into the column.
                set {
                    this[this.tableMoAllocates.MoDIdColumn] = value;
                }
            }
            
            /// <summary>
            /// Follows the MoDId pattern for SortSeq: DBNull on read becomes StrongTypingException,
            /// and the setter stores a boxed int through the indexer.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int SortSeq {
                get {
                    try {
                        return ((int)(this[this.tableMoAllocates.SortSeqColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("表“MoAllocates”中列“SortSeq”的值为 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMoAllocates.SortSeqColumn] = value;
                }
            }
        }
    }
}

namespace SelsaRo.U8.DBArchiver.WELNOREN.V872.MO.DAC {
    
    
    /// <summary>
    ///表示数据访问组件，与sfc_workhrnote等表对应的组件
    /// </summary>
    internal class DAC_WorkHrNote : global::System.ComponentModel.Component {
        
		#region VS生成区 数据管理器定义
        /// <summary>
	/// 数据适配器:sfc_workhrnote
	/// </summary>
	public global::System.Data.SqlClient.SqlDataAdapter Da_WorkHrNote;
	/// <summary>
	/// DeleteCommand:sfc_workhrnote
	/// </summary>
	public global::System.Data.SqlClient.SqlCommand sqlDeleteCommand13;
	/// <summary>
	/// InsertCommand:sfc_workhrnote
	/// </summary>
	public global::System.Data.SqlClient.SqlCommand sqlInsertCommand13;
	/// <summary>
	/// SelectCommand:sfc_workhrnote
	/// </summary>
	public global::System.Data.SqlClient.SqlCommand sqlSelectCommand13;
	/// <summary>
	/// UpdateCommand:sfc_workhrnote
	/// </summary>
	public global::System.Data.SqlClient.SqlCommand sqlUpdateCommand13;
        
	/// <summary>
	/// 数据适配器:sfc_workhrnotesum
	/// </summary>
	public global::System.Data.SqlClient.SqlDataAdapter Da_WorkHrNoteSum;
	/// <summary>
	/// DeleteCommand:sfc_workhrnotesum
	/// </summary>
	public global::System.Data.SqlClient.SqlCommand sqlDeleteCommand14;
	/// <summary>
	/// InsertCommand:sfc_workhrnotesum
	/// </summary>
	public global::System.Data.SqlClient.SqlCommand sqlInsertCommand14;
	/// <summary>
	/// SelectCommand:sfc_workhrnotesum
	/// </summary>
	public global::System.Data.SqlClient.SqlCommand sqlSelectCommand14;
	/// <summary>
	/// UpdateCommand:sfc_workhrnotesum
	/// </summary>
	public global::System.Data.SqlClient.SqlCommand sqlUpdateCommand14;
        
	/// <summary>
	/// 数据适配器:sfc_workhrnotereason
	/// </summary>
	public global::System.Data.SqlClient.SqlDataAdapter Da_WorkHrNoteReason;
	/// <summary>
	/// DeleteCommand:sfc_workhrnotereason
	/// </summary>
	public global::System.Data.SqlClient.SqlCommand sqlDeleteCommand15;
	/// <summary>
	/// InsertCommand:sfc_workhrnotereason
	/// </summary>
	public global::System.Data.SqlClient.SqlCommand sqlInsertCommand15;
	/// <summary>
	/// SelectCommand:sfc_workhrnotereason
	/// </summary>
	public global::System.Data.SqlClient.SqlCommand sqlSelectCommand15;
	/// <summary>
	/// UpdateCommand:sfc_workhrnotereason
	/// </summary>
	public global::System.Data.SqlClient.SqlCommand sqlUpdateCommand15;
        
	/// <summary>
	/// 数据适配器:sfc_workhrnotedetail
	/// </summary>
	public global::System.Data.SqlClient.SqlDataAdapter Da_WorkHrNoteDetail;
	/// <summary>
	/// DeleteCommand:sfc_workhrnotedetail
	/// </summary>
	public global::System.Data.SqlClient.SqlCommand sqlDeleteCommand16;
	/// <summary>
	/// InsertCommand:sfc_workhrnotedetail
	/// </summary>
	public global::System.Data.SqlClient.SqlCommand sqlInsertCommand16;
	/// <summary>
	/// SelectCommand:sfc_workhrnotedetail
	/// </summary>
	public global::System.Data.SqlClient.SqlCommand sqlSelectCommand16;
	/// <summary>
	/// UpdateCommand:sfc_workhrnotedetail
	/// </summary>
	public global::System.Data.SqlClient.SqlCommand sqlUpdateCommand16;
	#endregion


        private System.ComponentModel.IContainer components = null;
        
        /// <summary>
        /// DAC_WorkHrNote类的构造器
        /// </summary>
        public DAC_WorkHrNote() {
            this.InitializeComponent();
        }

        /// <summary>
        /// DAC_WorkHrNote类的构造器(有container具体化)
        /// </summary>
        public DAC_WorkHrNote(System.ComponentModel.IContainer container) {
            container.Add(this);
            this.InitializeComponent();
        }
		
	/// <summary>
	/// 根据传入的连接，及事务实例化访问sfc_workhrnote，sfc_workhrnotesum，sfc_workhrnotereason，sfc_workhrnotedetail的具体化的组件
	/// </summary>
	/// <param name="connection">数据库连接</param>
	/// <param name="tranaction">数据库事务</param>
        public DAC_WorkHrNote(global::System.Data.SqlClient.SqlConnection connection, global::System.Data.SqlClient.SqlTransaction tranaction) {
            this.InitializeComponent();
            global::SelsaRo.U8.DBArchiver.WELNOREN.V872.MO.ConnSetter.SetConnection(this.Da_WorkHrNoteDetail, connection, tranaction);
            global::SelsaRo.U8.DBArchiver.WELNOREN.V872.MO.ConnSetter.SetConnection(this.Da_WorkHrNoteReason, connection, tranaction);
            global::SelsaRo.U8.DBArchiver.WELNOREN.V872.MO.ConnSetter.SetConnection(this.Da_WorkHrNoteSum, connection, tranaction);
            global::SelsaRo.U8.DBArchiver.WELNOREN.V872.MO.ConnSetter.SetConnection(this.Da_WorkHrNote, connection, tranaction);
        }

        /// <summary>
        ///  在VS自动生成的区域，使用，不可修改
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (((disposing == true) 
                        && (this.components != null))) {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        
	#region VS生成区 未知原因的生成区域，不建议修改

        /// <summary>
        ///  在VS自动生成的区域，使用，不可修改
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DAC_WorkHrNote));
            this.Da_WorkHrNote = new System.Data.SqlClient.SqlDataAdapter();
            this.sqlDeleteCommand13 = new System.Data.SqlClient.SqlCommand();
            this.sqlInsertCommand13 = new System.Data.SqlClient.SqlCommand();
            this.sqlSelectCommand13 = new System.Data.SqlClient.SqlCommand();
            this.sqlUpdateCommand13 = new System.Data.SqlClient.SqlCommand();
            this.Da_WorkHrNoteSum = new System.Data.SqlClient.SqlDataAdapter();
            this.sqlDeleteCommand14 = new System.Data.SqlClient.SqlCommand();
            this.sqlInsertCommand14 = new System.Data.SqlClient.SqlCommand();
            this.sqlSelectCommand14 = new System.Data.SqlClient.SqlCommand();
            this.sqlUpdateCommand14 = new System.Data.SqlClient.SqlCommand();
            this.Da_WorkHrNoteReason = new System.Data.SqlClient.SqlDataAdapter();
            this.sqlDeleteCommand15 = new System.Data.SqlClient.SqlCommand();
            this.sqlInsertCommand15 = new System.Data.SqlClient.SqlCommand();
            this.sqlSelectCommand15 = new System.Data.SqlClient.SqlCommand();
            this.sqlUpdateCommand15 = new System.Data.SqlClient.SqlCommand();
            this.Da_WorkHrNoteDetail = new System.Data.SqlClient.SqlDataAdapter();
            this.sqlDeleteCommand16 = new System.Data.SqlClient.SqlCommand();
            this.sqlInsertCommand16 = new System.Data.SqlClient.SqlCommand();
            this.sqlSelectCommand16 = new System.Data.SqlClient.SqlCommand();
            this.sqlUpdateCommand16 = new System.Data.SqlClient.SqlCommand();
            // 
            // Da_WorkHrNote
            // 
            this.Da_WorkHrNote.DeleteCommand = this.sqlDeleteCommand13;
            this.Da_WorkHrNote.InsertCommand = this.sqlInsertCommand13;
            this.Da_WorkHrNote.SelectCommand = this.sqlSelectCommand13;
            this.Da_WorkHrNote.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
						new System.Data.Common.DataTableMapping("Table", "sfc_workhrnote", new System.Data.Common.DataColumnMapping[] {
                                new System.Data.Common.DataColumnMapping("WorkHrId", "WorkHrId"),
                                new System.Data.Common.DataColumnMapping("ModifyTime", "ModifyTime"),
                                new System.Data.Common.DataColumnMapping("CreateTime", "CreateTime"),
                                new System.Data.Common.DataColumnMapping("ReasonCode", "ReasonCode"),
                                new System.Data.Common.DataColumnMapping("VTid", "VTid"),
                                new System.Data.Common.DataColumnMapping("Define16", "Define16"),
                                new System.Data.Common.DataColumnMapping("Define15", "Define15"),
                                new System.Data.Common.DataColumnMapping("Define14", "Define14"),
                                new System.Data.Common.DataColumnMapping("Define13", "Define13"),
                                new System.Data.Common.DataColumnMapping("Define12", "Define12"),
                                new System.Data.Common.DataColumnMapping("Define11", "Define11"),
                                new System.Data.Common.DataColumnMapping("Define10", "Define10"),
                                new System.Data.Common.DataColumnMapping("Define9", "Define9"),
                                new System.Data.Common.DataColumnMapping("Define8", "Define8"),
                                new System.Data.Common.DataColumnMapping("Define7", "Define7"),
                                new System.Data.Common.DataColumnMapping("Define6", "Define6"),
                                new System.Data.Common.DataColumnMapping("Define5", "Define5"),
                                new System.Data.Common.DataColumnMapping("Define4", "Define4"),
                                new System.Data.Common.DataColumnMapping("Define3", "Define3"),
                                new System.Data.Common.DataColumnMapping("Define2", "Define2"),
                                new System.Data.Common.DataColumnMapping("Define1", "Define1"),
                                new System.Data.Common.DataColumnMapping("UpdCount", "UpdCount"),
                                new System.Data.Common.DataColumnMapping("ModifyUser", "ModifyUser"),
                                new System.Data.Common.DataColumnMapping("ModifyDate", "ModifyDate"),
                                new System.Data.Common.DataColumnMapping("CreateUser", "CreateUser"),
                                new System.Data.Common.DataColumnMapping("CreateDate", "CreateDate"),
                                new System.Data.Common.DataColumnMapping("MoRoutingId", "MoRoutingId"),
                                new System.Data.Common.DataColumnMapping("MoDId", "MoDId"),
                                new System.Data.Common.DataColumnMapping("MoId", "MoId"),
                                new System.Data.Common.DataColumnMapping("DocDate", "DocDate"),
                                new System.Data.Common.DataColumnMapping("DocCode", "DocCode")})});
            this.Da_WorkHrNote.UpdateCommand = this.sqlUpdateCommand13;
            // 
            // sqlDeleteCommand13
            // 
            this.sqlDeleteCommand13.CommandText = "DELETE FROM [sfc_workhrnote] WHERE (([WorkHrId] = @Original_WorkHrId))";
            this.sqlDeleteCommand13.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
						new System.Data.SqlClient.SqlParameter("@Original_WorkHrId", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, false, 0, 0, "WorkHrId", System.Data.DataRowVersion.Original, null)});
            // 
            // sqlInsertCommand13
            // 
            this.sqlInsertCommand13.CommandText = resources.GetString("sqlInsertCommand13.CommandText");
            this.sqlInsertCommand13.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
						new System.Data.SqlClient.SqlParameter("@WorkHrId", System.Data.SqlDbType.Int, 0, "WorkHrId"),
						new System.Data.SqlClient.SqlParameter("@ModifyTime", System.Data.SqlDbType.DateTime, 0, "ModifyTime"),
						new System.Data.SqlClient.SqlParameter("@CreateTime", System.Data.SqlDbType.DateTime, 0, "CreateTime"),
						new System.Data.SqlClient.SqlParameter("@ReasonCode", System.Data.SqlDbType.NVarChar, 0, "ReasonCode"),
						new System.Data.SqlClient.SqlParameter("@VTid", System.Data.SqlDbType.Int, 0, "VTid"),
						new System.Data.SqlClient.SqlParameter("@Define16", System.Data.SqlDbType.Float, 0, "Define16"),
						new System.Data.SqlClient.SqlParameter("@Define15", System.Data.SqlDbType.Int, 0, "Define15"),
						new System.Data.SqlClient.SqlParameter("@Define14", System.Data.SqlDbType.NVarChar, 0, "Define14"),
						new System.Data.SqlClient.SqlParameter("@Define13", System.Data.SqlDbType.NVarChar, 0, "Define13"),
						new System.Data.SqlClient.SqlParameter("@Define12", System.Data.SqlDbType.NVarChar, 0, "Define12"),
						new System.Data.SqlClient.SqlParameter("@Define11", System.Data.SqlDbType.NVarChar, 0, "Define11"),
						new System.Data.SqlClient.SqlParameter("@Define10", System.Data.SqlDbType.NVarChar, 0, "Define10"),
						new System.Data.SqlClient.SqlParameter("@Define9", System.Data.SqlDbType.NVarChar, 0, "Define9"),
						new System.Data.SqlClient.SqlParameter("@Define8", System.Data.SqlDbType.NVarChar, 0, "Define8"),
						new System.Data.SqlClient.SqlParameter("@Define7", System.Data.SqlDbType.Float, 0, "Define7"),
						new System.Data.SqlClient.SqlParameter("@Define6", System.Data.SqlDbType.DateTime, 0, "Define6"),
						new System.Data.SqlClient.SqlParameter("@Define5", System.Data.SqlDbType.Int, 0, "Define5"),
						new System.Data.SqlClient.SqlParameter("@Define4", System.Data.SqlDbType.DateTime, 0, "Define4"),
						new System.Data.SqlClient.SqlParameter("@Define3", System.Data.SqlDbType.NVarChar, 0, "Define3"),
						new System.Data.SqlClient.SqlParameter("@Define2", System.Data.SqlDbType.NVarChar, 0, "Define2"),
						new System.Data.SqlClient.SqlParameter("@Define1", System.Data.SqlDbType.NVarChar, 0, "Define1"),
						new System.Data.SqlClient.SqlParameter("@UpdCount", System.Data.SqlDbType.Int, 0, "UpdCount"),
						new System.Data.SqlClient.SqlParameter("@ModifyUser", System.Data.SqlDbType.NVarChar, 0, "ModifyUser"),
						new System.Data.SqlClient.SqlParameter("@ModifyDate", System.Data.SqlDbType.DateTime, 0, "ModifyDate"),
						new System.Data.SqlClient.SqlParameter("@CreateUser", System.Data.SqlDbType.NVarChar, 0, "CreateUser"),
						new System.Data.SqlClient.SqlParameter("@CreateDate", System.Data.SqlDbType.DateTime, 0, "CreateDate"),
						new System.Data.SqlClient.SqlParameter("@MoRoutingId", System.Data.SqlDbType.Int, 0, "MoRoutingId"),
						new System.Data.SqlClient.SqlParameter("@MoDId", System.Data.SqlDbType.Int, 0, "MoDId"),
						new System.Data.SqlClient.SqlParameter("@MoId", System.Data.SqlDbType.Int, 0, "MoId"),
						new System.Data.SqlClient.SqlParameter("@DocDate", System.Data.SqlDbType.DateTime, 0, "DocDate"),
						new System.Data.SqlClient.SqlParameter("@DocCode", System.Data.SqlDbType.NVarChar, 0, "DocCode")});
            // 
            // sqlSelectCommand13
            // 
            this.sqlSelectCommand13.CommandText = resources.GetString("sqlSelectCommand13.CommandText");
            this.sqlSelectCommand13.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
						new System.Data.SqlClient.SqlParameter("@WorkHrId", System.Data.SqlDbType.Int, 4, "WorkHrId")});
            // 
            // sqlUpdateCommand13
            // 
            this.sqlUpdateCommand13.CommandText = resources.GetString("sqlUpdateCommand13.CommandText");
            this.sqlUpdateCommand13.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
						new System.Data.SqlClient.SqlParameter("@WorkHrId", System.Data.SqlDbType.Int, 0, "WorkHrId"),
						new System.Data.SqlClient.SqlParameter("@ModifyTime", System.Data.SqlDbType.DateTime, 0, "ModifyTime"),
						new System.Data.SqlClient.SqlParameter("@CreateTime", System.Data.SqlDbType.DateTime, 0, "CreateTime"),
						new System.Data.SqlClient.SqlParameter("@ReasonCode", System.Data.SqlDbType.NVarChar, 0, "ReasonCode"),
						new System.Data.SqlClient.SqlParameter("@VTid", System.Data.SqlDbType.Int, 0, "VTid"),
						new System.Data.SqlClient.SqlParameter("@Define16", System.Data.SqlDbType.Float, 0, "Define16"),
						new System.Data.SqlClient.SqlParameter("@Define15", System.Data.SqlDbType.Int, 0, "Define15"),
						new System.Data.SqlClient.SqlParameter("@Define14", System.Data.SqlDbType.NVarChar, 0, "Define14"),
						new System.Data.SqlClient.SqlParameter("@Define13", System.Data.SqlDbType.NVarChar, 0, "Define13"),
						new System.Data.SqlClient.SqlParameter("@Define12", System.Data.SqlDbType.NVarChar, 0, "Define12"),
						new System.Data.SqlClient.SqlParameter("@Define11", System.Data.SqlDbType.NVarChar, 0, "Define11"),
						new System.Data.SqlClient.SqlParameter("@Define10", System.Data.SqlDbType.NVarChar, 0, "Define10"),
						new System.Data.SqlClient.SqlParameter("@Define9", System.Data.SqlDbType.NVarChar, 0, "Define9"),
						new System.Data.SqlClient.SqlParameter("@Define8", System.Data.SqlDbType.NVarChar, 0, "Define8"),
						new System.Data.SqlClient.SqlParameter("@Define7", System.Data.SqlDbType.Float, 0, "Define7"),
						new System.Data.SqlClient.SqlParameter("@Define6", System.Data.SqlDbType.DateTime, 0, "Define6"),
						new System.Data.SqlClient.SqlParameter("@Define5", System.Data.SqlDbType.Int, 0, "Define5"),
						new System.Data.SqlClient.SqlParameter("@Define4", System.Data.SqlDbType.DateTime, 0, "Define4"),
						new System.Data.SqlClient.SqlParameter("@Define3", System.Data.SqlDbType.NVarChar, 0, "Define3"),
						new System.Data.SqlClient.SqlParameter("@Define2", System.Data.SqlDbType.NVarChar, 0, "Define2"),
						new System.Data.SqlClient.SqlParameter("@Define1", System.Data.SqlDbType.NVarChar, 0, "Define1"),
						new System.Data.SqlClient.SqlParameter("@UpdCount", System.Data.SqlDbType.Int, 0, "UpdCount"),
						new System.Data.SqlClient.SqlParameter("@ModifyUser", System.Data.SqlDbType.NVarChar, 0, "ModifyUser"),
						new System.Data.SqlClient.SqlParameter("@ModifyDate", System.Data.SqlDbType.DateTime, 0, "ModifyDate"),
						new System.Data.SqlClient.SqlParameter("@CreateUser", System.Data.SqlDbType.NVarChar, 0, "CreateUser"),
						new System.Data.SqlClient.SqlParameter("@CreateDate", System.Data.SqlDbType.DateTime, 0, "CreateDate"),
						new System.Data.SqlClient.SqlParameter("@MoRoutingId", System.Data.SqlDbType.Int, 0, "MoRoutingId"),
						new System.Data.SqlClient.SqlParameter("@MoDId", System.Data.SqlDbType.Int, 0, "MoDId"),
						new System.Data.SqlClient.SqlParameter("@MoId", System.Data.SqlDbType.Int, 0, "MoId"),
						new System.Data.SqlClient.SqlParameter("@DocDate", System.Data.SqlDbType.DateTime, 0, "DocDate"),
						new System.Data.SqlClient.SqlParameter("@DocCode", System.Data.SqlDbType.NVarChar, 0, "DocCode"),
						new System.Data.SqlClient.SqlParameter("@Original_WorkHrId", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, false, 0, 0, "WorkHrId", System.Data.DataRowVersion.Original, null)});
            // 
            // Da_WorkHrNoteSum
            // 
            this.Da_WorkHrNoteSum.DeleteCommand = this.sqlDeleteCommand14;
            this.Da_WorkHrNoteSum.InsertCommand = this.sqlInsertCommand14;
            this.Da_WorkHrNoteSum.SelectCommand = this.sqlSelectCommand14;
            this.Da_WorkHrNoteSum.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
						new System.Data.Common.DataTableMapping("Table", "sfc_workhrnotesum", new System.Data.Common.DataColumnMapping[] {
                                new System.Data.Common.DataColumnMapping("WorkHrSumId", "WorkHrSumId"),
                                new System.Data.Common.DataColumnMapping("PWorkHr", "PWorkHr"),
                                new System.Data.Common.DataColumnMapping("Remark", "Remark"),
                                new System.Data.Common.DataColumnMapping("PerWorkHr", "PerWorkHr"),
                                new System.Data.Common.DataColumnMapping("ChangeRate", "ChangeRate"),
                                new System.Data.Common.DataColumnMapping("AuxUnitCode", "AuxUnitCode"),
                                new System.Data.Common.DataColumnMapping("Define37", "Define37"),
                                new System.Data.Common.DataColumnMapping("Define36", "Define36"),
                                new System.Data.Common.DataColumnMapping("Define35", "Define35"),
                                new System.Data.Common.DataColumnMapping("Define34", "Define34"),
                                new System.Data.Common.DataColumnMapping("Define33", "Define33"),
                                new System.Data.Common.DataColumnMapping("Define32", "Define32"),
                                new System.Data.Common.DataColumnMapping("Define31", "Define31"),
                                new System.Data.Common.DataColumnMapping("Define30", "Define30"),
                                new System.Data.Common.DataColumnMapping("Define29", "Define29"),
                                new System.Data.Common.DataColumnMapping("Define28", "Define28"),
                                new System.Data.Common.DataColumnMapping("Define27", "Define27"),
                                new System.Data.Common.DataColumnMapping("Define26", "Define26"),
                                new System.Data.Common.DataColumnMapping("Define25", "Define25"),
                                new System.Data.Common.DataColumnMapping("Define24", "Define24"),
                                new System.Data.Common.DataColumnMapping("Define23", "Define23"),
                                new System.Data.Common.DataColumnMapping("Define22", "Define22"),
                                new System.Data.Common.DataColumnMapping("WorkHr", "WorkHr"),
                                new System.Data.Common.DataColumnMapping("ScrapQty", "ScrapQty"),
                                new System.Data.Common.DataColumnMapping("RefusedQty", "RefusedQty"),
                                new System.Data.Common.DataColumnMapping("QualifiedQty", "QualifiedQty"),
                                new System.Data.Common.DataColumnMapping("MoRoutingDId", "MoRoutingDId"),
                                new System.Data.Common.DataColumnMapping("SortSeq", "SortSeq"),
                                new System.Data.Common.DataColumnMapping("WorkHrId", "WorkHrId")})});
            this.Da_WorkHrNoteSum.UpdateCommand = this.sqlUpdateCommand14;
            // 
            // sqlDeleteCommand14
            // 
            this.sqlDeleteCommand14.CommandText = "DELETE FROM [sfc_workhrnotesum] WHERE (([WorkHrSumId] = @Original_WorkHrSumId))";
            this.sqlDeleteCommand14.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
						new System.Data.SqlClient.SqlParameter("@Original_WorkHrSumId", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, false, 0, 0, "WorkHrSumId", System.Data.DataRowVersion.Original, null)});
            // 
            // sqlInsertCommand14
            // 
            this.sqlInsertCommand14.CommandText = resources.GetString("sqlInsertCommand14.CommandText");
            this.sqlInsertCommand14.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
						new System.Data.SqlClient.SqlParameter("@WorkHrSumId", System.Data.SqlDbType.Int, 0, "WorkHrSumId"),
						new System.Data.SqlClient.SqlParameter("@PWorkHr", System.Data.SqlDbType.Decimal, 0, System.Data.ParameterDirection.Input, false, 22, 4, "PWorkHr", System.Data.DataRowVersion.Current, null),
						new System.Data.SqlClient.SqlParameter("@Remark", System.Data.SqlDbType.NVarChar, 0, "Remark"),
						new System.Data.SqlClient.SqlParameter("@PerWorkHr", System.Data.SqlDbType.Decimal, 0, System.Data.ParameterDirection.Input, false, 22, 4, "PerWorkHr", System.Data.DataRowVersion.Current, null),
						new System.Data.SqlClient.SqlParameter("@ChangeRate", System.Data.SqlDbType.Decimal, 0, System.Data.ParameterDirection.Input, false, 22, 6, "ChangeRate", System.Data.DataRowVersion.Current, null),
						new System.Data.SqlClient.SqlParameter("@AuxUnitCode", System.Data.SqlDbType.NVarChar, 0, "AuxUnitCode"),
						new System.Data.SqlClient.SqlParameter("@Define37", System.Data.SqlDbType.DateTime, 0, "Define37"),
						new System.Data.SqlClient.SqlParameter("@Define36", System.Data.SqlDbType.DateTime, 0, "Define36"),
						new System.Data.SqlClient.SqlParameter("@Define35", System.Data.SqlDbType.Int, 0, "Define35"),
						new System.Data.SqlClient.SqlParameter("@Define34", System.Data.SqlDbType.Int, 0, "Define34"),
						new System.Data.SqlClient.SqlParameter("@Define33", System.Data.SqlDbType.NVarChar, 0, "Define33"),
						new System.Data.SqlClient.SqlParameter("@Define32", System.Data.SqlDbType.NVarChar, 0, "Define32"),
						new System.Data.SqlClient.SqlParameter("@Define31", System.Data.SqlDbType.NVarChar, 0, "Define31"),
						new System.Data.SqlClient.SqlParameter("@Define30", System.Data.SqlDbType.NVarChar, 0, "Define30"),
						new System.Data.SqlClient.SqlParameter("@Define29", System.Data.SqlDbType.NVarChar, 0, "Define29"),
						new System.Data.SqlClient.SqlParameter("@Define28", System.Data.SqlDbType.NVarChar, 0, "Define28"),
						new System.Data.SqlClient.SqlParameter("@Define27", System.Data.SqlDbType.Float, 0, "Define27"),
						new System.Data.SqlClient.SqlParameter("@Define26", System.Data.SqlDbType.Float, 0, "Define26"),
						new System.Data.SqlClient.SqlParameter("@Define25", System.Data.SqlDbType.NVarChar, 0, "Define25"),
						new System.Data.SqlClient.SqlParameter("@Define24", System.Data.SqlDbType.NVarChar, 0, "Define24"),
						new System.Data.SqlClient.SqlParameter("@Define23", System.Data.SqlDbType.NVarChar, 0, "Define23"),
						new System.Data.SqlClient.SqlParameter("@Define22", System.Data.SqlDbType.NVarChar, 0, "Define22"),
						new System.Data.SqlClient.SqlParameter("@WorkHr", System.Data.SqlDbType.Decimal, 0, System.Data.ParameterDirection.Input, false, 22, 4, "WorkHr", System.Data.DataRowVersion.Current, null),
						new System.Data.SqlClient.SqlParameter("@ScrapQty", System.Data.SqlDbType.Decimal, 0, System.Data.ParameterDirection.Input, false, 28, 6, "ScrapQty", System.Data.DataRowVersion.Current, null),
						new System.Data.SqlClient.SqlParameter("@RefusedQty", System.Data.SqlDbType.Decimal, 0, System.Data.ParameterDirection.Input, false, 28, 6, "RefusedQty", System.Data.DataRowVersion.Current, null),
						new System.Data.SqlClient.SqlParameter("@QualifiedQty", System.Data.SqlDbType.Decimal, 0, System.Data.ParameterDirection.Input, false, 28, 6, "QualifiedQty", System.Data.DataRowVersion.Current, null),
						new System.Data.SqlClient.SqlParameter("@MoRoutingDId", System.Data.SqlDbType.Int, 0, "MoRoutingDId"),
						new System.Data.SqlClient.SqlParameter("@SortSeq", System.Data.SqlDbType.Int, 0, "SortSeq"),
						new System.Data.SqlClient.SqlParameter("@WorkHrId", System.Data.SqlDbType.Int, 0, "WorkHrId")});
            // 
            // sqlSelectCommand14
            // 
            this.sqlSelectCommand14.CommandText = resources.GetString("sqlSelectCommand14.CommandText");
            this.sqlSelectCommand14.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
						new System.Data.SqlClient.SqlParameter("@WorkHrSumId", System.Data.SqlDbType.Int, 4, "WorkHrSumId")});
            // 
            // sqlUpdateCommand14
            // 
            this.sqlUpdateCommand14.CommandText = resources.GetString("sqlUpdateCommand14.CommandText");
            this.sqlUpdateCommand14.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
						new System.Data.SqlClient.SqlParameter("@WorkHrSumId", System.Data.SqlDbType.Int, 0, "WorkHrSumId"),
						new System.Data.SqlClient.SqlParameter("@PWorkHr", System.Data.SqlDbType.Decimal, 0, System.Data.ParameterDirection.Input, false, 22, 4, "PWorkHr", System.Data.DataRowVersion.Current, null),
						new System.Data.SqlClient.SqlParameter("@Remark", System.Data.SqlDbType.NVarChar, 0, "Remark"),
						new System.Data.SqlClient.SqlParameter("@PerWorkHr", System.Data.SqlDbType.Decimal, 0, System.Data.ParameterDirection.Input, false, 22, 4, "PerWorkHr", System.Data.DataRowVersion.Current, null),
						new System.Data.SqlClient.SqlParameter("@ChangeRate", System.Data.SqlDbType.Decimal, 0, System.Data.ParameterDirection.Input, false, 22, 6, "ChangeRate", System.Data.DataRowVersion.Current, null),
						new System.Data.SqlClient.SqlParameter("@AuxUnitCode", System.Data.SqlDbType.NVarChar, 0, "AuxUnitCode"),
						new System.Data.SqlClient.SqlParameter("@Define37", System.Data.SqlDbType.DateTime, 0, "Define37"),
						new System.Data.SqlClient.SqlParameter("@Define36", System.Data.SqlDbType.DateTime, 0, "Define36"),
						new System.Data.SqlClient.SqlParameter("@Define35", System.Data.SqlDbType.Int, 0, "Define35"),
						new System.Data.SqlClient.SqlParameter("@Define34", System.Data.SqlDbType.Int, 0, "Define34"),
						new System.Data.SqlClient.SqlParameter("@Define33", System.Data.SqlDbType.NVarChar, 0, "Define33"),
						new System.Data.SqlClient.SqlParameter("@Define32", System.Data.SqlDbType.NVarChar, 0, "Define32"),
						new System.Data.SqlClient.SqlParameter("@Define31", System.Data.SqlDbType.NVarChar, 0, "Define31"),
						new System.Data.SqlClient.SqlParameter("@Define30", System.Data.SqlDbType.NVarChar, 0, "Define30"),
						new System.Data.SqlClient.SqlParameter("@Define29", System.Data.SqlDbType.NVarChar, 0, "Define29"),
						new System.Data.SqlClient.SqlParameter("@Define28", System.Data.SqlDbType.NVarChar, 0, "Define28"),
						new System.Data.SqlClient.SqlParameter("@Define27", System.Data.SqlDbType.Float, 0, "Define27"),
						new System.Data.SqlClient.SqlParameter("@Define26", System.Data.SqlDbType.Float, 0, "Define26"),
						new System.Data.SqlClient.SqlParameter("@Define25", System.Data.SqlDbType.NVarChar, 0, "Define25"),
						new System.Data.SqlClient.SqlParameter("@Define24", System.Data.SqlDbType.NVarChar, 0, "Define24"),
						new System.Data.SqlClient.SqlParameter("@Define23", System.Data.SqlDbType.NVarChar, 0, "Define23"),
						new System.Data.SqlClient.SqlParameter("@Define22", System.Data.SqlDbType.NVarChar, 0, "Define22"),
						new System.Data.SqlClient.SqlParameter("@WorkHr", System.Data.SqlDbType.Decimal, 0, System.Data.ParameterDirection.Input, false, 22, 4, "WorkHr", System.Data.DataRowVersion.Current, null),
						new System.Data.SqlClient.SqlParameter("@ScrapQty", System.Data.SqlDbType.Decimal, 0, System.Data.ParameterDirection.Input, false, 28, 6, "ScrapQty", System.Data.DataRowVersion.Current, null),
						new System.Data.SqlClient.SqlParameter("@RefusedQty", System.Data.SqlDbType.Decimal, 0, System.Data.ParameterDirection.Input, false, 28, 6, "RefusedQty", System.Data.DataRowVersion.Current, null),
						new System.Data.SqlClient.SqlParameter("@QualifiedQty", System.Data.SqlDbType.Decimal, 0, System.Data.ParameterDirection.Input, false, 28, 6, "QualifiedQty", System.Data.DataRowVersion.Current, null),
						new System.Data.SqlClient.SqlParameter("@MoRoutingDId", System.Data.SqlDbType.Int, 0, "MoRoutingDId"),
						new System.Data.SqlClient.SqlParameter("@SortSeq", System.Data.SqlDbType.Int, 0, "SortSeq"),
						new System.Data.SqlClient.SqlParameter("@WorkHrId", System.Data.SqlDbType.Int, 0, "WorkHrId"),
						new System.Data.SqlClient.SqlParameter("@Original_WorkHrSumId", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, false, 0, 0, "WorkHrSumId", System.Data.DataRowVersion.Original, null)});
            // 
            // Da_WorkHrNoteReason
            // 
            this.Da_WorkHrNoteReason.DeleteCommand = this.sqlDeleteCommand15;
            this.Da_WorkHrNoteReason.InsertCommand = this.sqlInsertCommand15;
            this.Da_WorkHrNoteReason.SelectCommand = this.sqlSelectCommand15;
            this.Da_WorkHrNoteReason.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
						new System.Data.Common.DataTableMapping("Table", "sfc_workhrnotereason", new System.Data.Common.DataColumnMapping[] {
                                new System.Data.Common.DataColumnMapping("WorkHrReasonDId", "WorkHrReasonDId"),
                                new System.Data.Common.DataColumnMapping("PWorkHr", "PWorkHr"),
                                new System.Data.Common.DataColumnMapping("Define37", "Define37"),
                                new System.Data.Common.DataColumnMapping("Define36", "Define36"),
                                new System.Data.Common.DataColumnMapping("Define35", "Define35"),
                                new System.Data.Common.DataColumnMapping("Define34", "Define34"),
                                new System.Data.Common.DataColumnMapping("Define33", "Define33"),
                                new System.Data.Common.DataColumnMapping("Define32", "Define32"),
                                new System.Data.Common.DataColumnMapping("Define31", "Define31"),
                                new System.Data.Common.DataColumnMapping("Define30", "Define30"),
                                new System.Data.Common.DataColumnMapping("Define29", "Define29"),
                                new System.Data.Common.DataColumnMapping("Define28", "Define28"),
                                new System.Data.Common.DataColumnMapping("Define27", "Define27"),
                                new System.Data.Common.DataColumnMapping("Define26", "Define26"),
                                new System.Data.Common.DataColumnMapping("Define25", "Define25"),
                                new System.Data.Common.DataColumnMapping("Define24", "Define24"),
                                new System.Data.Common.DataColumnMapping("Define23", "Define23"),
                                new System.Data.Common.DataColumnMapping("Define22", "Define22"),
                                new System.Data.Common.DataColumnMapping("ReasonCode", "ReasonCode"),
                                new System.Data.Common.DataColumnMapping("WorkHr", "WorkHr"),
                                new System.Data.Common.DataColumnMapping("ScrapQty", "ScrapQty"),
                                new System.Data.Common.DataColumnMapping("RefusedQty", "RefusedQty"),
                                new System.Data.Common.DataColumnMapping("QualifiedQty", "QualifiedQty"),
                                new System.Data.Common.DataColumnMapping("SortSeq", "SortSeq"),
                                new System.Data.Common.DataColumnMapping("WorkHrSumId", "WorkHrSumId")})});
            this.Da_WorkHrNoteReason.UpdateCommand = this.sqlUpdateCommand15;
            // 
            // sqlDeleteCommand15
            // 
            this.sqlDeleteCommand15.CommandText = "DELETE FROM [sfc_workhrnotereason] WHERE (([WorkHrReasonDId] = @Original_WorkHrR" +
                "easonDId))";
            this.sqlDeleteCommand15.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
						new System.Data.SqlClient.SqlParameter("@Original_WorkHrReasonDId", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, false, 0, 0, "WorkHrReasonDId", System.Data.DataRowVersion.Original, null)});
            // 
            // sqlInsertCommand15
            // 
            this.sqlInsertCommand15.CommandText = resources.GetString("sqlInsertCommand15.CommandText");
            this.sqlInsertCommand15.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
						new System.Data.SqlClient.SqlParameter("@WorkHrReasonDId", System.Data.SqlDbType.Int, 0, "WorkHrReasonDId"),
						new System.Data.SqlClient.SqlParameter("@PWorkHr", System.Data.SqlDbType.Decimal, 0, System.Data.ParameterDirection.Input, false, 22, 4, "PWorkHr", System.Data.DataRowVersion.Current, null),
						new System.Data.SqlClient.SqlParameter("@Define37", System.Data.SqlDbType.DateTime, 0, "Define37"),
						new System.Data.SqlClient.SqlParameter("@Define36", System.Data.SqlDbType.DateTime, 0, "Define36"),
						new System.Data.SqlClient.SqlParameter("@Define35", System.Data.SqlDbType.Int, 0, "Define35"),
						new System.Data.SqlClient.SqlParameter("@Define34", System.Data.SqlDbType.Int, 0, "Define34"),
						new System.Data.SqlClient.SqlParameter("@Define33", System.Data.SqlDbType.NVarChar, 0, "Define33"),
						new System.Data.SqlClient.SqlParameter("@Define32", System.Data.SqlDbType.NVarChar, 0, "Define32"),
						new System.Data.SqlClient.SqlParameter("@Define31", System.Data.SqlDbType.NVarChar, 0, "Define31"),
						new System.Data.SqlClient.SqlParameter("@Define30", System.Data.SqlDbType.NVarChar, 0, "Define30"),
						new System.Data.SqlClient.SqlParameter("@Define29", System.Data.SqlDbType.NVarChar, 0, "Define29"),
						new System.Data.SqlClient.SqlParameter("@Define28", System.Data.SqlDbType.NVarChar, 0, "Define28"),
						new System.Data.SqlClient.SqlParameter("@Define27", System.Data.SqlDbType.Float, 0, "Define27"),
						new System.Data.SqlClient.SqlParameter("@Define26", System.Data.SqlDbType.Float, 0, "Define26"),
						new System.Data.SqlClient.SqlParameter("@Define25", System.Data.SqlDbType.NVarChar, 0, "Define25"),
						new System.Data.SqlClient.SqlParameter("@Define24", System.Data.SqlDbType.NVarChar, 0, "Define24"),
						new System.Data.SqlClient.SqlParameter("@Define23", System.Data.SqlDbType.NVarChar, 0, "Define23"),
						new System.Data.SqlClient.SqlParameter("@Define22", System.Data.SqlDbType.NVarChar, 0, "Define22"),
						new System.Data.SqlClient.SqlParameter("@ReasonCode", System.Data.SqlDbType.NVarChar, 0, "ReasonCode"),
						new System.Data.SqlClient.SqlParameter("@WorkHr", System.Data.SqlDbType.Decimal, 0, System.Data.ParameterDirection.Input, false, 22, 4, "WorkHr", System.Data.DataRowVersion.Current, null),
						new System.Data.SqlClient.SqlParameter("@ScrapQty", System.Data.SqlDbType.Decimal, 0, System.Data.ParameterDirection.Input, false, 28, 6, "ScrapQty", System.Data.DataRowVersion.Current, null),
						new System.Data.SqlClient.SqlParameter("@RefusedQty", System.Data.SqlDbType.Decimal, 0, System.Data.ParameterDirection.Input, false, 28, 6, "RefusedQty", System.Data.DataRowVersion.Current, null),
						new System.Data.SqlClient.SqlParameter("@QualifiedQty", System.Data.SqlDbType.Decimal, 0, System.Data.ParameterDirection.Input, false, 28, 6, "QualifiedQty", System.Data.DataRowVersion.Current, null),
						new System.Data.SqlClient.SqlParameter("@SortSeq", System.Data.SqlDbType.Int, 0, "SortSeq"),
						new System.Data.SqlClient.SqlParameter("@WorkHrSumId", System.Data.SqlDbType.Int, 0, "WorkHrSumId")});
            // 
            // sqlSelectCommand15
            // 
            this.sqlSelectCommand15.CommandText = resources.GetString("sqlSelectCommand15.CommandText");
            this.sqlSelectCommand15.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
						new System.Data.SqlClient.SqlParameter("@WorkHrReasonDId", System.Data.SqlDbType.Int, 4, "WorkHrReasonDId")});
            // 
            // sqlUpdateCommand15
            // 
            this.sqlUpdateCommand15.CommandText = resources.GetString("sqlUpdateCommand15.CommandText");
            this.sqlUpdateCommand15.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
						new System.Data.SqlClient.SqlParameter("@WorkHrReasonDId", System.Data.SqlDbType.Int, 0, "WorkHrReasonDId"),
						new System.Data.SqlClient.SqlParameter("@PWorkHr", System.Data.SqlDbType.Decimal, 0, System.Data.ParameterDirection.Input, false, 22, 4, "PWorkHr", System.Data.DataRowVersion.Current, null),
						new System.Data.SqlClient.SqlParameter("@Define37", System.Data.SqlDbType.DateTime, 0, "Define37"),
						new System.Data.SqlClient.SqlParameter("@Define36", System.Data.SqlDbType.DateTime, 0, "Define36"),
						new System.Data.SqlClient.SqlParameter("@Define35", System.Data.SqlDbType.Int, 0, "Define35"),
						new System.Data.SqlClient.SqlParameter("@Define34", System.Data.SqlDbType.Int, 0, "Define34"),
						new System.Data.SqlClient.SqlParameter("@Define33", System.Data.SqlDbType.NVarChar, 0, "Define33"),
						new System.Data.SqlClient.SqlParameter("@Define32", System.Data.SqlDbType.NVarChar, 0, "Define32"),
						new System.Data.SqlClient.SqlParameter("@Define31", System.Data.SqlDbType.NVarChar, 0, "Define31"),
						new System.Data.SqlClient.SqlParameter("@Define30", System.Data.SqlDbType.NVarChar, 0, "Define30"),
						new System.Data.SqlClient.SqlParameter("@Define29", System.Data.SqlDbType.NVarChar, 0, "Define29"),
						new System.Data.SqlClient.SqlParameter("@Define28", System.Data.SqlDbType.NVarChar, 0, "Define28"),
						new System.Data.SqlClient.SqlParameter("@Define27", System.Data.SqlDbType.Float, 0, "Define27"),
						new System.Data.SqlClient.SqlParameter("@Define26", System.Data.SqlDbType.Float, 0, "Define26"),
						new System.Data.SqlClient.SqlParameter("@Define25", System.Data.SqlDbType.NVarChar, 0, "Define25"),
						new System.Data.SqlClient.SqlParameter("@Define24", System.Data.SqlDbType.NVarChar, 0, "Define24"),
						new System.Data.SqlClient.SqlParameter("@Define23", System.Data.SqlDbType.NVarChar, 0, "Define23"),
						new System.Data.SqlClient.SqlParameter("@Define22", System.Data.SqlDbType.NVarChar, 0, "Define22"),
						new System.Data.SqlClient.SqlParameter("@ReasonCode", System.Data.SqlDbType.NVarChar, 0, "ReasonCode"),
						new System.Data.SqlClient.SqlParameter("@WorkHr", System.Data.SqlDbType.Decimal, 0, System.Data.ParameterDirection.Input, false, 22, 4, "WorkHr", System.Data.DataRowVersion.Current, null),
						new System.Data.SqlClient.SqlParameter("@ScrapQty", System.Data.SqlDbType.Decimal, 0, System.Data.ParameterDirection.Input, false, 28, 6, "ScrapQty", System.Data.DataRowVersion.Current, null),
						new System.Data.SqlClient.SqlParameter("@RefusedQty", System.Data.SqlDbType.Decimal, 0, System.Data.ParameterDirection.Input, false, 28, 6, "RefusedQty", System.Data.DataRowVersion.Current, null),
						new System.Data.SqlClient.SqlParameter("@QualifiedQty", System.Data.SqlDbType.Decimal, 0, System.Data.ParameterDirection.Input, false, 28, 6, "QualifiedQty", System.Data.DataRowVersion.Current, null),
						new System.Data.SqlClient.SqlParameter("@SortSeq", System.Data.SqlDbType.Int, 0, "SortSeq"),
						new System.Data.SqlClient.SqlParameter("@WorkHrSumId", System.Data.SqlDbType.Int, 0, "WorkHrSumId"),
						new System.Data.SqlClient.SqlParameter("@Original_WorkHrReasonDId", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, false, 0, 0, "WorkHrReasonDId", System.Data.DataRowVersion.Original, null)});
            // 
            // Da_WorkHrNoteDetail
            // 
            this.Da_WorkHrNoteDetail.DeleteCommand = this.sqlDeleteCommand16;
            this.Da_WorkHrNoteDetail.InsertCommand = this.sqlInsertCommand16;
            this.Da_WorkHrNoteDetail.SelectCommand = this.sqlSelectCommand16;
            this.Da_WorkHrNoteDetail.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
						new System.Data.Common.DataTableMapping("Table", "sfc_workhrnotedetail", new System.Data.Common.DataColumnMapping[] {
                                new System.Data.Common.DataColumnMapping("WorkHrDId", "WorkHrDId"),
                                new System.Data.Common.DataColumnMapping("PWorkHr", "PWorkHr"),
                                new System.Data.Common.DataColumnMapping("WorkHrReasonDId", "WorkHrReasonDId"),
                                new System.Data.Common.DataColumnMapping("ScrapReasonCode", "ScrapReasonCode"),
                                new System.Data.Common.DataColumnMapping("RefusedReasonCode", "RefusedReasonCode"),
                                new System.Data.Common.DataColumnMapping("QualifiedReasonCode", "QualifiedReasonCode"),
                                new System.Data.Common.DataColumnMapping("ReasonCode", "ReasonCode"),
                                new System.Data.Common.DataColumnMapping("MoRoutingShiftId", "MoRoutingShiftId"),
                                new System.Data.Common.DataColumnMapping("Define37", "Define37"),
                                new System.Data.Common.DataColumnMapping("Define36", "Define36"),
                                new System.Data.Common.DataColumnMapping("Define35", "Define35"),
                                new System.Data.Common.DataColumnMapping("Define34", "Define34"),
                                new System.Data.Common.DataColumnMapping("Define33", "Define33"),
                                new System.Data.Common.DataColumnMapping("Define32", "Define32"),
                                new System.Data.Common.DataColumnMapping("Define31", "Define31"),
                                new System.Data.Common.DataColumnMapping("Define30", "Define30"),
                                new System.Data.Common.DataColumnMapping("Define29", "Define29"),
                                new System.Data.Common.DataColumnMapping("Define28", "Define28"),
                                new System.Data.Common.DataColumnMapping("Define27", "Define27"),
                                new System.Data.Common.DataColumnMapping("Define26", "Define26"),
                                new System.Data.Common.DataColumnMapping("Define25", "Define25"),
                                new System.Data.Common.DataColumnMapping("Define24", "Define24"),
                                new System.Data.Common.DataColumnMapping("Define23", "Define23"),
                                new System.Data.Common.DataColumnMapping("Define22", "Define22"),
                                new System.Data.Common.DataColumnMapping("WorkHr", "WorkHr"),
                                new System.Data.Common.DataColumnMapping("ScrapQty", "ScrapQty"),
                                new System.Data.Common.DataColumnMapping("RefusedQty", "RefusedQty"),
                                new System.Data.Common.DataColumnMapping("QualifiedQty", "QualifiedQty"),
                                new System.Data.Common.DataColumnMapping("EQId", "EQId"),
                                new System.Data.Common.DataColumnMapping("EmployCode", "EmployCode"),
                                new System.Data.Common.DataColumnMapping("WorkShiftId", "WorkShiftId"),
                                new System.Data.Common.DataColumnMapping("SortSeq", "SortSeq")})});
            this.Da_WorkHrNoteDetail.UpdateCommand = this.sqlUpdateCommand16;
            // 
            // sqlDeleteCommand16
            // 
            this.sqlDeleteCommand16.CommandText = "DELETE FROM [sfc_workhrnotedetail] WHERE (([WorkHrDId] = @Original_WorkHrDId))";
            this.sqlDeleteCommand16.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
						new System.Data.SqlClient.SqlParameter("@Original_WorkHrDId", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, false, 0, 0, "WorkHrDId", System.Data.DataRowVersion.Original, null)});
            // 
            // sqlInsertCommand16
            // 
            this.sqlInsertCommand16.CommandText = resources.GetString("sqlInsertCommand16.CommandText");
            this.sqlInsertCommand16.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
						new System.Data.SqlClient.SqlParameter("@WorkHrDId", System.Data.SqlDbType.Int, 0, "WorkHrDId"),
						new System.Data.SqlClient.SqlParameter("@PWorkHr", System.Data.SqlDbType.Decimal, 0, System.Data.ParameterDirection.Input, false, 22, 4, "PWorkHr", System.Data.DataRowVersion.Current, null),
						new System.Data.SqlClient.SqlParameter("@WorkHrReasonDId", System.Data.SqlDbType.Int, 0, "WorkHrReasonDId"),
						new System.Data.SqlClient.SqlParameter("@ScrapReasonCode", System.Data.SqlDbType.NVarChar, 0, "ScrapReasonCode"),
						new System.Data.SqlClient.SqlParameter("@RefusedReasonCode", System.Data.SqlDbType.NVarChar, 0, "RefusedReasonCode"),
						new System.Data.SqlClient.SqlParameter("@QualifiedReasonCode", System.Data.SqlDbType.NVarChar, 0, "QualifiedReasonCode"),
						new System.Data.SqlClient.SqlParameter("@ReasonCode", System.Data.SqlDbType.NVarChar, 0, "ReasonCode"),
						new System.Data.SqlClient.SqlParameter("@MoRoutingShiftId", System.Data.SqlDbType.Int, 0, "MoRoutingShiftId"),
						new System.Data.SqlClient.SqlParameter("@Define37", System.Data.SqlDbType.DateTime, 0, "Define37"),
						new System.Data.SqlClient.SqlParameter("@Define36", System.Data.SqlDbType.DateTime, 0, "Define36"),
						new System.Data.SqlClient.SqlParameter("@Define35", System.Data.SqlDbType.Int, 0, "Define35"),
						new System.Data.SqlClient.SqlParameter("@Define34", System.Data.SqlDbType.Int, 0, "Define34"),
						new System.Data.SqlClient.SqlParameter("@Define33", System.Data.SqlDbType.NVarChar, 0, "Define33"),
						new System.Data.SqlClient.SqlParameter("@Define32", System.Data.SqlDbType.NVarChar, 0, "Define32"),
						new System.Data.SqlClient.SqlParameter("@Define31", System.Data.SqlDbType.NVarChar, 0, "Define31"),
						new System.Data.SqlClient.SqlParameter("@Define30", System.Data.SqlDbType.NVarChar, 0, "Define30"),
						new System.Data.SqlClient.SqlParameter("@Define29", System.Data.SqlDbType.NVarChar, 0, "Define29"),
						new System.Data.SqlClient.SqlParameter("@Define28", System.Data.SqlDbType.NVarChar, 0, "Define28"),
						new System.Data.SqlClient.SqlParameter("@Define27", System.Data.SqlDbType.Float, 0, "Define27"),
						new System.Data.SqlClient.SqlParameter("@Define26", System.Data.SqlDbType.Float, 0, "Define26"),
						new System.Data.SqlClient.SqlParameter("@Define25", System.Data.SqlDbType.NVarChar, 0, "Define25"),
						new System.Data.SqlClient.SqlParameter("@Define24", System.Data.SqlDbType.NVarChar, 0, "Define24"),
						new System.Data.SqlClient.SqlParameter("@Define23", System.Data.SqlDbType.NVarChar, 0, "Define23"),
						new System.Data.SqlClient.SqlParameter("@Define22", System.Data.SqlDbType.NVarChar, 0, "Define22"),
						new System.Data.SqlClient.SqlParameter("@WorkHr", System.Data.SqlDbType.Decimal, 0, System.Data.ParameterDirection.Input, false, 22, 4, "WorkHr", System.Data.DataRowVersion.Current, null),
						new System.Data.SqlClient.SqlParameter("@ScrapQty", System.Data.SqlDbType.Decimal, 0, System.Data.ParameterDirection.Input, false, 28, 6, "ScrapQty", System.Data.DataRowVersion.Current, null),
						new System.Data.SqlClient.SqlParameter("@RefusedQty", System.Data.SqlDbType.Decimal, 0, System.Data.ParameterDirection.Input, false, 28, 6, "RefusedQty", System.Data.DataRowVersion.Current, null),
						new System.Data.SqlClient.SqlParameter("@QualifiedQty", System.Data.SqlDbType.Decimal, 0, System.Data.ParameterDirection.Input, false, 28, 6, "QualifiedQty", System.Data.DataRowVersion.Current, null),
						new System.Data.SqlClient.SqlParameter("@EQId", System.Data.SqlDbType.Int, 0, "EQId"),
						new System.Data.SqlClient.SqlParameter("@EmployCode", System.Data.SqlDbType.NVarChar, 0, "EmployCode"),
						new System.Data.SqlClient.SqlParameter("@WorkShiftId", System.Data.SqlDbType.Int, 0, "WorkShiftId"),
						new System.Data.SqlClient.SqlParameter("@SortSeq", System.Data.SqlDbType.Int, 0, "SortSeq")});
            // 
            // sqlSelectCommand16
            // 
            this.sqlSelectCommand16.CommandText = resources.GetString("sqlSelectCommand16.CommandText");
            this.sqlSelectCommand16.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
						new System.Data.SqlClient.SqlParameter("@WorkHrDId", System.Data.SqlDbType.Int, 4, "WorkHrDId")});
            // 
            // sqlUpdateCommand16
            // 
            this.sqlUpdateCommand16.CommandText = resources.GetString("sqlUpdateCommand16.CommandText");
            this.sqlUpdateCommand16.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
						new System.Data.SqlClient.SqlParameter("@WorkHrDId", System.Data.SqlDbType.Int, 0, "WorkHrDId"),
						new System.Data.SqlClient.SqlParameter("@PWorkHr", System.Data.SqlDbType.Decimal, 0, System.Data.ParameterDirection.Input, false, 22, 4, "PWorkHr", System.Data.DataRowVersion.Current, null),
						new System.Data.SqlClient.SqlParameter("@WorkHrReasonDId", System.Data.SqlDbType.Int, 0, "WorkHrReasonDId"),
						new System.Data.SqlClient.SqlParameter("@ScrapReasonCode", System.Data.SqlDbType.NVarChar, 0, "ScrapReasonCode"),
						new System.Data.SqlClient.SqlParameter("@RefusedReasonCode", System.Data.SqlDbType.NVarChar, 0, "RefusedReasonCode"),
						new System.Data.SqlClient.SqlParameter("@QualifiedReasonCode", System.Data.SqlDbType.NVarChar, 0, "QualifiedReasonCode"),
						new System.Data.SqlClient.SqlParameter("@ReasonCode", System.Data.SqlDbType.NVarChar, 0, "ReasonCode"),
						new System.Data.SqlClient.SqlParameter("@MoRoutingShiftId", System.Data.SqlDbType.Int, 0, "MoRoutingShiftId"),
						new System.Data.SqlClient.SqlParameter("@Define37", System.Data.SqlDbType.DateTime, 0, "Define37"),
						new System.Data.SqlClient.SqlParameter("@Define36", System.Data.SqlDbType.DateTime, 0, "Define36"),
						new System.Data.SqlClient.SqlParameter("@Define35", System.Data.SqlDbType.Int, 0, "Define35"),
						new System.Data.SqlClient.SqlParameter("@Define34", System.Data.SqlDbType.Int, 0, "Define34"),
						new System.Data.SqlClient.SqlParameter("@Define33", System.Data.SqlDbType.NVarChar, 0, "Define33"),
						new System.Data.SqlClient.SqlParameter("@Define32", System.Data.SqlDbType.NVarChar, 0, "Define32"),
						new System.Data.SqlClient.SqlParameter("@Define31", System.Data.SqlDbType.NVarChar, 0, "Define31"),
						new System.Data.SqlClient.SqlParameter("@Define30", System.Data.SqlDbType.NVarChar, 0, "Define30"),
						new System.Data.SqlClient.SqlParameter("@Define29", System.Data.SqlDbType.NVarChar, 0, "Define29"),
						new System.Data.SqlClient.SqlParameter("@Define28", System.Data.SqlDbType.NVarChar, 0, "Define28"),
						new System.Data.SqlClient.SqlParameter("@Define27", System.Data.SqlDbType.Float, 0, "Define27"),
						new System.Data.SqlClient.SqlParameter("@Define26", System.Data.SqlDbType.Float, 0, "Define26"),
						new System.Data.SqlClient.SqlParameter("@Define25", System.Data.SqlDbType.NVarChar, 0, "Define25"),
						new System.Data.SqlClient.SqlParameter("@Define24", System.Data.SqlDbType.NVarChar, 0, "Define24"),
						new System.Data.SqlClient.SqlParameter("@Define23", System.Data.SqlDbType.NVarChar, 0, "Define23"),
						new System.Data.SqlClient.SqlParameter("@Define22", System.Data.SqlDbType.NVarChar, 0, "Define22"),
						new System.Data.SqlClient.SqlParameter("@WorkHr", System.Data.SqlDbType.Decimal, 0, System.Data.ParameterDirection.Input, false, 22, 4, "WorkHr", System.Data.DataRowVersion.Current, null),
						new System.Data.SqlClient.SqlParameter("@ScrapQty", System.Data.SqlDbType.Decimal, 0, System.Data.ParameterDirection.Input, false, 28, 6, "ScrapQty", System.Data.DataRowVersion.Current, null),
						new System.Data.SqlClient.SqlParameter("@RefusedQty", System.Data.SqlDbType.Decimal, 0, System.Data.ParameterDirection.Input, false, 28, 6, "RefusedQty", System.Data.DataRowVersion.Current, null),
						new System.Data.SqlClient.SqlParameter("@QualifiedQty", System.Data.SqlDbType.Decimal, 0, System.Data.ParameterDirection.Input, false, 28, 6, "QualifiedQty", System.Data.DataRowVersion.Current, null),
						new System.Data.SqlClient.SqlParameter("@EQId", System.Data.SqlDbType.Int, 0, "EQId"),
						new System.Data.SqlClient.SqlParameter("@EmployCode", System.Data.SqlDbType.NVarChar, 0, "EmployCode"),
						new System.Data.SqlClient.SqlParameter("@WorkShiftId", System.Data.SqlDbType.Int, 0, "WorkShiftId"),
						new System.Data.SqlClient.SqlParameter("@SortSeq", System.Data.SqlDbType.Int, 0, "SortSeq"),
						new System.Data.SqlClient.SqlParameter("@Original_WorkHrDId", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, false, 0, 0, "WorkHrDId", System.Data.DataRowVersion.Original, null)});
        }
	#endregion

    }
}

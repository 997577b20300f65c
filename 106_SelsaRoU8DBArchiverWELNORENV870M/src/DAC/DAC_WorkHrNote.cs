/*
 * Sets up four SqlDataAdapters. Each maps the default "Table" result onto a DataSet table:
 * sfc_workhrnote, sfc_workhrnotesum, sfc_workhrnotereason or sfc_workhrnotedetail. Each adapter
 * gets select, insert, update and delete commands whose SQL text is read from the class's
 * resources. Insert and update bind each column's current row value, and update and delete also
 * bind the row's Original-version values. The three-argument constructor builds the adapters first
 * and only then passes each one, with the connection and transaction, to ConnSetter.
 */
namespace SelsaRo.U8.DBArchiver.WELNOREN.V870.MO.DAC {
    
    
    internal class DAC_WorkHrNote : System.ComponentModel.Component {
        
        public System.Data.SqlClient.SqlDataAdapter Da_WorkHrNote;
        
        public System.Data.SqlClient.SqlCommand sqlDeleteCommand13;
        
        public System.Data.SqlClient.SqlCommand sqlInsertCommand13;
        
        public System.Data.SqlClient.SqlCommand sqlSelectCommand13;
        
        public System.Data.SqlClient.SqlCommand sqlUpdateCommand13;
        
        public System.Data.SqlClient.SqlDataAdapter Da_WorkHrNoteSum;
        
        public System.Data.SqlClient.SqlCommand sqlDeleteCommand14;
        
        public System.Data.SqlClient.SqlCommand sqlInsertCommand14;
        
        public System.Data.SqlClient.SqlCommand sqlSelectCommand14;
        
        public System.Data.SqlClient.SqlCommand sqlUpdateCommand14;
        
        public System.Data.SqlClient.SqlDataAdapter Da_WorkHrNoteReason;
        
        public System.Data.SqlClient.SqlCommand sqlDeleteCommand15;
        
        public System.Data.SqlClient.SqlCommand sqlInsertCommand15;
        
        public System.Data.SqlClient.SqlCommand sqlSelectCommand15;
        
        public System.Data.SqlClient.SqlCommand sqlUpdateCommand15;
        
        public System.Data.SqlClient.SqlDataAdapter Da_WorkHrNoteDetail;
        
        public System.Data.SqlClient.SqlCommand sqlDeleteCommand16;
        
        public System.Data.SqlClient.SqlCommand sqlInsertCommand16;
        
        public System.Data.SqlClient.SqlCommand sqlSelectCommand16;
        
        public System.Data.SqlClient.SqlCommand sqlUpdateCommand16;

        private System.ComponentModel.IContainer components = null;

        public DAC_WorkHrNote() {
            InitializeComponent();
        }

        public DAC_WorkHrNote(System.ComponentModel.IContainer container) {
            container.Add(this);
            InitializeComponent();
        }

        /// <summary>
        /// InitializeComponent must run before the ConnSetter calls, because the adapter fields
        /// stay null until it creates them.
        /// </summary>
        public DAC_WorkHrNote(System.Data.SqlClient.SqlConnection connection, System.Data.SqlClient.SqlTransaction tranaction) {
            InitializeComponent();
            ConnSetter.SetConnection(Da_WorkHrNoteDetail, connection, tranaction);
            ConnSetter.SetConnection(Da_WorkHrNoteReason, connection, tranaction);
            ConnSetter.SetConnection(Da_WorkHrNoteSum, connection, tranaction);
            ConnSetter.SetConnection(Da_WorkHrNote, connection, tranaction);
        }

        /// <summary>
        /// Releases the container's components only when disposing is true; base disposal runs in
        /// either case.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (((disposing == true) 
                        && (components != null))) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Decimal parameters set precision and scale. The quantities use 28 and 6, WorkHr and
        /// PerWorkHr use 22 and 4, and ChangeRate uses 22 and 6.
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
                                new System.Data.Common.DataColumnMapping("DocCode", "DocCode"),
                                new System.Data.Common.DataColumnMapping("DocDate", "DocDate"),
                                new System.Data.Common.DataColumnMapping("MoId", "MoId"),
                                new System.Data.Common.DataColumnMapping("MoDId", "MoDId"),
                                new System.Data.Common.DataColumnMapping("MoRoutingId", "MoRoutingId"),
                                new System.Data.Common.DataColumnMapping("CreateDate", "CreateDate"),
                                new System.Data.Common.DataColumnMapping("CreateUser", "CreateUser"),
                                new System.Data.Common.DataColumnMapping("ModifyDate", "ModifyDate"),
                                new System.Data.Common.DataColumnMapping("ModifyUser", "ModifyUser"),
                                new System.Data.Common.DataColumnMapping("UpdCount", "UpdCount"),
                                new System.Data.Common.DataColumnMapping("Define1", "Define1"),
                                new System.Data.Common.DataColumnMapping("Define2", "Define2"),
                                new System.Data.Common.DataColumnMapping("Define3", "Define3"),
                                new System.Data.Common.DataColumnMapping("Define4", "Define4"),
                                new System.Data.Common.DataColumnMapping("Define5", "Define5"),
                                new System.Data.Common.DataColumnMapping("Define6", "Define6"),
                                new System.Data.Common.DataColumnMapping("Define7", "Define7"),
                                new System.Data.Common.DataColumnMapping("Define8", "Define8"),
                                new System.Data.Common.DataColumnMapping("Define9", "Define9"),
                                new System.Data.Common.DataColumnMapping("Define10", "Define10"),
                                new System.Data.Common.DataColumnMapping("Define11", "Define11"),
                                new System.Data.Common.DataColumnMapping("Define12", "Define12"),
                                new System.Data.Common.DataColumnMapping("Define13", "Define13"),
                                new System.Data.Common.DataColumnMapping("Define14", "Define14"),
                                new System.Data.Common.DataColumnMapping("Define15", "Define15"),
                                new System.Data.Common.DataColumnMapping("Define16", "Define16"),
                                new System.Data.Common.DataColumnMapping("VTid", "VTid"),
                                new System.Data.Common.DataColumnMapping("ReasonCode", "ReasonCode")})});
            this.Da_WorkHrNote.UpdateCommand = this.sqlUpdateCommand13;
            // 
            // sqlDeleteCommand13
            // 
            this.sqlDeleteCommand13.CommandText = resources.GetString("sqlDeleteCommand13.CommandText");
            this.sqlDeleteCommand13.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
                        new System.Data.SqlClient.SqlParameter("@Original_WorkHrId", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "WorkHrId", System.Data.DataRowVersion.Original, null),
                        new System.Data.SqlClient.SqlParameter("@Original_CreateDate", System.Data.SqlDbType.DateTime, 8, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "CreateDate", System.Data.DataRowVersion.Original, null),
                        new System.Data.SqlClient.SqlParameter("@Original_CreateUser", System.Data.SqlDbType.NVarChar, 20, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "CreateUser", System.Data.DataRowVersion.Original, null),
                        new System.Data.SqlClient.SqlParameter("@Original_Define1", System.Data.SqlDbType.NVarChar, 20, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "Define1", System.Data.DataRowVersion.Original, null),
                        new System.Data.SqlClient.SqlParameter("@Original_Define10", System.Data.SqlDbType.NVarChar, 60, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "Define10", System.Data.DataRowVersion.Original, null),
                        new System.Data.SqlClient.SqlParameter("@Original_Define11", System.Data.SqlDbType.NVarChar, 120, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "Define11", System.Data.DataRowVersion.Original, null),
                        new System.Data.SqlClient.SqlParameter("@Original_Define12", System.Data.SqlDbType.NVarChar, 120, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "Define12", System.Data.DataRowVersion.Original, null),
                        new System.Data.SqlClient.SqlParameter("@Original_Define13", System.Data.SqlDbType.NVarChar, 120, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "Define13", System.Data.DataRowVersion.Original, null),
                        new System.Data.SqlClient.SqlParameter("@Original_Define14", System.Data.SqlDbType.NVarChar, 120, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "Define14", System.Data.DataRowVersion.Original, null),
                        new System.Data.SqlClient.SqlParameter("@Original_Define15", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "Define15", System.Data.DataRowVersion.Original, null),
                        new System.Data.SqlClient.SqlParameter("@Original_Define16", System.Data.SqlDbType.Float, 8, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "Define16", System.Data.DataRowVersion.Original, null),
                        new System.Data.SqlClient.SqlParameter("@Original_Define2", System.Data.SqlDbType.NVarChar, 20, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "Define2", System.Data.DataRowVersion.Original, null),
                        new System.Data.SqlClient.SqlParameter("@Original_Define3", System.Data.SqlDbType.NVarChar, 20, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "Define3", System.Data.DataRowVersion.Original, null),
                        new System.Data.SqlClient.SqlParameter("@Original_Define4", System.Data.SqlDbType.DateTime, 8, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "Define4", System.Data.DataRowVersion.Original, null),
                        new System.Data.SqlClient.SqlParameter("@Original_Define5", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "Define5", System.Data.DataRowVersion.Original, null),
                        new System.Data.SqlClient.SqlParameter("@Original_Define6", System.Data.SqlDbType.DateTime, 8, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "Define6", System.Data.DataRowVersion.Original, null),
                        new System.Data.SqlClient.SqlParameter("@Original_Define7", System.Data.SqlDbType.Float, 8, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "Define7", System.Data.DataRowVersion.Original, null),
                        new System.Data.SqlClient.SqlParameter("@Original_Define8", System.Data.SqlDbType.NVarChar, 4, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "Define8", System.Data.DataRowVersion.Original, null),
                        new System.Data.SqlClient.SqlParameter("@Original_Define9", System.Data.SqlDbType.NVarChar, 8, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "Define9", System.Data.DataRowVersion.Original, null),
                        new System.Data.SqlClient.SqlParameter("@Original_DocCode", System.Data.SqlDbType.NVarChar, 30, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "DocCode", System.Data.DataRowVersion.Original, null),
                        new System.Data.SqlClient.SqlParameter("@Original_DocDate", System.Data.SqlDbType.DateTime, 8, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "DocDate", System.Data.DataRowVersion.Original, null),
                        new System.Data.SqlClient.SqlParameter("@Original_MoDId", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "MoDId", System.Data.DataRowVersion.Original, null),
                        new System.Data.SqlClient.SqlParameter("@Original_MoId", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "MoId", System.Data.DataRowVersion.Original, null),
                        new System.Data.SqlClient.SqlParameter("@Original_MoRoutingId", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "MoRoutingId", System.Data.DataRowVersion.Original, null),
                        new System.Data.SqlClient.SqlParameter("@Original_ModifyDate", System.Data.SqlDbType.DateTime, 8, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "ModifyDate", System.Data.DataRowVersion.Original, null),
                        new System.Data.SqlClient.SqlParameter("@Original_ModifyUser", System.Data.SqlDbType.NVarChar, 20, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "ModifyUser", System.Data.DataRowVersion.Original, null),
                        new System.Data.SqlClient.SqlParameter("@Original_ReasonCode", System.Data.SqlDbType.NVarChar, 10, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "ReasonCode", System.Data.DataRowVersion.Original, null),
                        new System.Data.SqlClient.SqlParameter("@Original_UpdCount", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "UpdCount", System.Data.DataRowVersion.Original, null),
                        new System.Data.SqlClient.SqlParameter("@Original_VTid", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "VTid", System.Data.DataRowVersion.Original, null)});
            // 
            // sqlInsertCommand13
            // 
            this.sqlInsertCommand13.CommandText = resources.GetString("sqlInsertCommand13.CommandText");
            this.sqlInsertCommand13.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
                        new System.Data.SqlClient.SqlParameter("@WorkHrId", System.Data.SqlDbType.Int, 4, "WorkHrId"),
                        new System.Data.SqlClient.SqlParameter("@DocCode", System.Data.SqlDbType.NVarChar, 30, "DocCode"),
                        new System.Data.SqlClient.SqlParameter("@DocDate", System.Data.SqlDbType.DateTime, 8, "DocDate"),
                        new System.Data.SqlClient.SqlParameter("@MoId", System.Data.SqlDbType.Int, 4, "MoId"),
                        new System.Data.SqlClient.SqlParameter("@MoDId", System.Data.SqlDbType.Int, 4, "MoDId"),
                        new System.Data.SqlClient.SqlParameter("@MoRoutingId", System.Data.SqlDbType.Int, 4, "MoRoutingId"),
                        new System.Data.SqlClient.SqlParameter("@CreateDate", System.Data.SqlDbType.DateTime, 8, "CreateDate"),
                        new System.Data.SqlClient.SqlParameter("@CreateUser", System.Data.SqlDbType.NVarChar, 20, "CreateUser"),
                        new System.Data.SqlClient.SqlParameter("@ModifyDate", System.Data.SqlDbType.DateTime, 8, "ModifyDate"),
                        new System.Data.SqlClient.SqlParameter("@ModifyUser", System.Data.SqlDbType.NVarChar, 20, "ModifyUser"),
                        new System.Data.SqlClient.SqlParameter("@UpdCount", System.Data.SqlDbType.Int, 4, "UpdCount"),
                        new System.Data.SqlClient.SqlParameter("@Define1", System.Data.SqlDbType.NVarChar, 20, "Define1"),
                        new System.Data.SqlClient.SqlParameter("@Define2", System.Data.SqlDbType.NVarChar, 20, "Define2"),
                        new System.Data.SqlClient.SqlParameter("@Define3", System.Data.SqlDbType.NVarChar, 20, "Define3"),
                        new System.Data.SqlClient.SqlParameter("@Define4", System.Data.SqlDbType.DateTime, 8, "Define4"),
                        new System.Data.SqlClient.SqlParameter("@Define5", System.Data.SqlDbType.Int, 4, "Define5"),
                        new System.Data.SqlClient.SqlParameter("@Define6", System.Data.SqlDbType.DateTime, 8, "Define6"),
                        new System.Data.SqlClient.SqlParameter("@Define7", System.Data.SqlDbType.Float, 8, "Define7"),
                        new System.Data.SqlClient.SqlParameter("@Define8", System.Data.SqlDbType.NVarChar, 4, "Define8"),
                        new System.Data.SqlClient.SqlParameter("@Define9", System.Data.SqlDbType.NVarChar, 8, "Define9"),
                        new System.Data.SqlClient.SqlParameter("@Define10", System.Data.SqlDbType.NVarChar, 60, "Define10"),
                        new System.Data.SqlClient.SqlParameter("@Define11", System.Data.SqlDbType.NVarChar, 120, "Define11"),
                        new System.Data.SqlClient.SqlParameter("@Define12", System.Data.SqlDbType.NVarChar, 120, "Define12"),
                        new System.Data.SqlClient.SqlParameter("@Define13", System.Data.SqlDbType.NVarChar, 120, "Define13"),
                        new System.Data.SqlClient.SqlParameter("@Define14", System.Data.SqlDbType.NVarChar, 120, "Define14"),
                        new System.Data.SqlClient.SqlParameter("@Define15", System.Data.SqlDbType.Int, 4, "Define15"),
                        new System.Data.SqlClient.SqlParameter("@Define16", System.Data.SqlDbType.Float, 8, "Define16"),
                        new System.Data.SqlClient.SqlParameter("@VTid", System.Data.SqlDbType.Int, 4, "VTid"),
                        new System.Data.SqlClient.SqlParameter("@ReasonCode", System.Data.SqlDbType.NVarChar, 10, "ReasonCode")});
            // 
            // sqlSelectCommand13
            // 
            this.sqlSelectCommand13.CommandText = resources.GetString("sqlSelectCommand13.CommandText");
            // 
            // sqlUpdateCommand13
            // 
            this.sqlUpdateCommand13.CommandText = resources.GetString("sqlUpdateCommand13.CommandText");
            this.sqlUpdateCommand13.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
                        new System.Data.SqlClient.SqlParameter("@WorkHrId", System.Data.SqlDbType.Int, 4, "WorkHrId"),
                        new System.Data.SqlClient.SqlParameter("@DocCode", System.Data.SqlDbType.NVarChar, 30, "DocCode"),
                        new System.Data.SqlClient.SqlParameter("@DocDate", System.Data.SqlDbType.DateTime, 8, "DocDate"),
                        new System.Data.SqlClient.SqlParameter("@MoId", System.Data.SqlDbType.Int, 4, "MoId"),
                        new System.Data.SqlClient.SqlParameter("@MoDId", System.Data.SqlDbType.Int, 4, "MoDId"),
                        new System.Data.SqlClient.SqlParameter("@MoRoutingId", System.Data.SqlDbType.Int, 4, "MoRoutingId"),
                        new System.Data.SqlClient.SqlParameter("@CreateDate", System.Data.SqlDbType.DateTime, 8, "CreateDate"),
                        new System.Data.SqlClient.SqlParameter("@CreateUser", System.Data.SqlDbType.NVarChar, 20, "CreateUser"),
                        new System.Data.SqlClient.SqlParameter("@ModifyDate", System.Data.SqlDbType.DateTime, 8, "ModifyDate"),
                        new System.Data.SqlClient.SqlParameter("@ModifyUser", System.Data.SqlDbType.NVarChar, 20, "ModifyUser"),
                        new System.Data.SqlClient.SqlParameter("@UpdCount", System.Data.SqlDbType.Int, 4, "UpdCount"),
                        new System.Data.SqlClient.SqlParameter("@Define1", System.Data.SqlDbType.NVarChar, 20, "Define1"),
                        new System.Data.SqlClient.SqlParameter("@Define2", System.Data.SqlDbType.NVarChar, 20, "Define2"),
                        new System.Data.SqlClient.SqlParameter("@Define3", System.Data.SqlDbType.NVarChar, 20, "Define3"),
                        new System.Data.SqlClient.SqlParameter("@Define4", System.Data.SqlDbType.DateTime, 8, "Define4"),
                        new System.Data.SqlClient.SqlParameter("@Define5", System.Data.SqlDbType.Int, 4, "Define5"),
                        new System.Data.SqlClient.SqlParameter("@Define6", System.Data.SqlDbType.DateTime, 8, "Define6"),
                        new System.Data.SqlClient.SqlParameter("@Define7", System.Data.SqlDbType.Float, 8, "Define7"),
                        new System.Data.SqlClient.SqlParameter("@Define8", System.Data.SqlDbType.NVarChar, 4, "Define8"),
                        new System.Data.SqlClient.SqlParameter("@Define9", System.Data.SqlDbType.NVarChar, 8, "Define9"),
                        new System.Data.SqlClient.SqlParameter("@Define10", System.Data.SqlDbType.NVarChar, 60, "Define10"),
                        new System.Data.SqlClient.SqlParameter("@Define11", System.Data.SqlDbType.NVarChar, 120, "Define11"),
                        new System.Data.SqlClient.SqlParameter("@Define12", System.Data.SqlDbType.NVarChar, 120, "Define12"),
                        new System.Data.SqlClient.SqlParameter("@Define13", System.Data.SqlDbType.NVarChar, 120, "Define13"),
                        new System.Data.SqlClient.SqlParameter("@Define14", System.Data.SqlDbType.NVarChar, 120, "Define14"),
                        new System.Data.SqlClient.SqlParameter("@Define15", System.Data.SqlDbType.Int, 4, "Define15"),
                        new System.Data.SqlClient.SqlParameter("@Define16", System.Data.SqlDbType.Float, 8, "Define16"),
                        new System.Data.SqlClient.SqlParameter("@VTid", System.Data.SqlDbType.Int, 4, "VTid"),
                        new System.Data.SqlClient.SqlParameter("@ReasonCode", System.Data.SqlDbType.NVarChar, 10, "ReasonCode"),
                        new System.Data.SqlClient.SqlParameter("@Original_WorkHrId", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "WorkHrId", System.Data.DataRowVersion.Original, null),
                        new System.Data.SqlClient.SqlParameter("@Original_CreateDate", System.Data.SqlDbType.DateTime, 8, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "CreateDate", System.Data.DataRowVersion.Original, null),
                        new System.Data.SqlClient.SqlParameter("@Original_CreateUser", System.Data.SqlDbType.NVarChar, 20, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "CreateUser", System.Data.DataRowVersion.Original, null),
                        new System.Data.SqlClient.SqlParameter("@Original_Define1", System.Data.SqlDbType.NVarChar, 20, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "Define1", System.Data.DataRowVersion.Original, null),
                        new System.Data.SqlClient.SqlParameter("@Original_Define10", System.Data.SqlDbType.NVarChar, 60, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "Define10", System.Data.DataRowVersion.Original, null),
                        new System.Data.SqlClient.SqlParameter("@Original_Define11", System.Data.SqlDbType.NVarChar, 120, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "Define11", System.Data.DataRowVersion.Original, null),
                        new System.Data.SqlClient.SqlParameter("@Original_Define12", System.Data.SqlDbType.NVarChar, 120, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "Define12", System.Data.DataRowVersion.Original, null),
                        new System.Data.SqlClient.SqlParameter("@Original_Define13", System.Data.SqlDbType.NVarChar, 120, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "Define13", System.Data.DataRowVersion.Original, null),
                        new System.Data.SqlClient.SqlParameter("@Original_Define14", System.Data.SqlDbType.NVarChar, 120, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "Define14", System.Data.DataRowVersion.Original, null),
                        new System.Data.SqlClient.SqlParameter("@Original_Define15", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "Define15", System.Data.DataRowVersion.Original, null),
                        new System.Data.SqlClient.SqlParameter("@Original_Define16", System.Data.SqlDbType.Float, 8, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "Define16", System.Data.DataRowVersion.Original, null),
                        new System.Data.SqlClient.SqlParameter("@Original_Define2", System.Data.SqlDbType.NVarChar, 20, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "Define2", System.Data.DataRowVersion.Original, null),
                        new System.Data.SqlClient.SqlParameter("@Original_Define3", System.Data.SqlDbType.NVarChar, 20, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "Define3", System.Data.DataRowVersion.Original, null),
                        new System.Data.SqlClient.SqlParameter("@Original_Define4", System.Data.SqlDbType.DateTime, 8, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "Define4", System.Data.DataRowVersion.Original, null),
                        new System.Data.SqlClient.SqlParameter("@Original_Define5", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "Define5", System.Data.DataRowVersion.Original, null),
                        new System.Data.SqlClient.SqlParameter("@Original_Define6", System.Data.SqlDbType.DateTime, 8, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "Define6", System.Data.DataRowVersion.Original, null),
                        new System.Data.SqlClient.SqlParameter("@Original_Define7", System.Data.SqlDbType.Float, 8, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "Define7", System.Data.DataRowVersion.Original, null),
                        new System.Data.SqlClient.SqlParameter("@Original_Define8", System.Data.SqlDbType.NVarChar, 4, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "Define8", System.Data.DataRowVersion.Original, null),
                        new System.Data.SqlClient.SqlParameter("@Original_Define9", System.Data.SqlDbType.NVarChar, 8, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "Define9", System.Data.DataRowVersion.Original, null),
                        new System.Data.SqlClient.SqlParameter("@Original_DocCode", System.Data.SqlDbType.NVarChar, 30, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "DocCode", System.Data.DataRowVersion.Original, null),
                        new System.Data.SqlClient.SqlParameter("@Original_DocDate", System.Data.SqlDbType.DateTime, 8, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "DocDate", System.Data.DataRowVersion.Original, null),
                        new System.Data.SqlClient.SqlParameter("@Original_MoDId", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "MoDId", System.Data.DataRowVersion.Original, null),
                        new System.Data.SqlClient.SqlParameter("@Original_MoId", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "MoId", System.Data.DataRowVersion.Original, null),
                        new System.Data.SqlClient.SqlParameter("@Original_MoRoutingId", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "MoRoutingId", System.Data.DataRowVersion.Original, null),
                        new System.Data.SqlClient.SqlParameter("@Original_ModifyDate", System.Data.SqlDbType.DateTime, 8, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "ModifyDate", System.Data.DataRowVersion.Original, null),
                        new System.Data.SqlClient.SqlParameter("@Original_ModifyUser", System.Data.SqlDbType.NVarChar, 20, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "ModifyUser", System.Data.DataRowVersion.Original, null),
                        new System.Data.SqlClient.SqlParameter("@Original_ReasonCode", System.Data.SqlDbType.NVarChar, 10, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "ReasonCode", System.Data.DataRowVersion.Original, null),
                        new System.Data.SqlClient.SqlParameter("@Original_UpdCount", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "UpdCount", System.Data.DataRowVersion.Original, null),
                        new System.Data.SqlClient.SqlParameter("@Original_VTid", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "VTid", System.Data.DataRowVersion.Original, null)});
            // 
            // Da_WorkHrNoteSum
            // 
            this.Da_WorkHrNoteSum.DeleteCommand = this.sqlDeleteCommand14;
            this.Da_WorkHrNoteSum.InsertCommand = this.sqlInsertCommand14;
            this.Da_WorkHrNoteSum.SelectCommand = this.sqlSelectCommand14;
            this.Da_WorkHrNoteSum.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
                        new System.Data.Common.DataTableMapping("Table", "sfc_workhrnotesum", new System.Data.Common.DataColumnMapping[] {
                                new System.Data.Common.DataColumnMapping("WorkHrSumId", "WorkHrSumId"),
                                new System.Data.Common.DataColumnMapping("WorkHrId", "WorkHrId"),
                                new System.Data.Common.DataColumnMapping("SortSeq", "SortSeq"),
                                new System.Data.Common.DataColumnMapping("MoRoutingDId", "MoRoutingDId"),
                                new System.Data.Common.DataColumnMapping("QualifiedQty", "QualifiedQty"),
                                new System.Data.Common.DataColumnMapping("RefusedQty", "RefusedQty"),
                                new System.Data.Common.DataColumnMapping("ScrapQty", "ScrapQty"),
                                new System.Data.Common.DataColumnMapping("WorkHr", "WorkHr"),
                                new System.Data.Common.DataColumnMapping("Define22", "Define22"),
                                new System.Data.Common.DataColumnMapping("Define23", "Define23"),
                                new System.Data.Common.DataColumnMapping("Define24", "Define24"),
                                new System.Data.Common.DataColumnMapping("Define25", "Define25"),
                                new System.Data.Common.DataColumnMapping("Define26", "Define26"),
                                new System.Data.Common.DataColumnMapping("Define27", "Define27"),
                                new System.Data.Common.DataColumnMapping("Define28", "Define28"),
                                new System.Data.Common.DataColumnMapping("Define29", "Define29"),
                                new System.Data.Common.DataColumnMapping("Define30", "Define30"),
                                new System.Data.Common.DataColumnMapping("Define31", "Define31"),
                                new System.Data.Common.DataColumnMapping("Define32", "Define32"),
                                new System.Data.Common.DataColumnMapping("Define33", "Define33"),
                                new System.Data.Common.DataColumnMapping("Define34", "Define34"),
                                new System.Data.Common.DataColumnMapping("Define35", "Define35"),
                                new System.Data.Common.DataColumnMapping("Define36", "Define36"),
                                new System.Data.Common.DataColumnMapping("Define37", "Define37"),
                                new System.Data.Common.DataColumnMapping("AuxUnitCode", "AuxUnitCode"),
                                new System.Data.Common.DataColumnMapping("ChangeRate", "ChangeRate"),
                                new System.Data.Common.DataColumnMapping("PerWorkHr", "PerWorkHr"),
                                new System.Data.Common.DataColumnMapping("Remark", "Remark")})});
            this.Da_WorkHrNoteSum.UpdateCommand = this.sqlUpdateCommand14;
            // 
            // sqlDeleteCommand14
            // 
            this.sqlDeleteCommand14.CommandText = resources.GetString("sqlDeleteCommand14.CommandText");
            this.sqlDeleteCommand14.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
                        new System.Data.SqlClient.SqlParameter("@Original_WorkHrSumId", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "WorkHrSumId", System.Data.DataRowVersion.Original, null),
                        new System.Data.SqlClient.SqlParameter("@Original_AuxUnitCode", System.Data.SqlDbType.NVarChar, 35, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "AuxUnitCode", System.Data.DataRowVersion.Original, null),
                        new System.Data.SqlClient.SqlParameter("@Original_ChangeRate", System.Data.SqlDbType.Decimal, 13, System.Data.ParameterDirection.Input, false, ((byte)(22)), ((byte)(6)), "ChangeRate", System.Data.DataRowVersion.Original, null),
                        new System.Data.SqlClient.SqlParameter("@Original_Define22", System.Data.SqlDbType.NVarChar, 60, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "Define22", System.Data.DataRowVersion.Original, null),
                        new System.Data.SqlClient.SqlParameter("@Original_Define23", System.Data.SqlDbType.NVarChar, 60, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "Define23", System.Data.DataRowVersion.Original, null),
                        new System.Data.SqlClient.SqlParameter("@Original_Define24", System.Data.SqlDbType.NVarChar, 60, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "Define24", System.Data.DataRowVersion.Original, null),
                        new System.Data.SqlClient.SqlParameter("@Original_Define25", System.Data.SqlDbType.NVarChar, 60, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "Define25", System.Data.DataRowVersion.Original, null),
                        new System.Data.SqlClient.SqlParameter("@Original_Define26", System.Data.SqlDbType.Float, 8, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "Define26", System.Data.DataRowVersion.Original, null),
                        new System.Data.SqlClient.SqlParameter("@Original_Define27", System.Data.SqlDbType.Float, 8, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "Define27", System.Data.DataRowVersion.Original, null),
                        new System.Data.SqlClient.SqlParameter("@Original_Define28", System.Data.SqlDbType.NVarChar, 120, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "Define28", System.Data.DataRowVersion.Original, null),
                        new System.Data.SqlClient.SqlParameter("@Original_Define29", System.Data.SqlDbType.NVarChar, 120, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "Define29", System.Data.DataRowVersion.Original, null),
                        new System.Data.SqlClient.SqlParameter("@Original_Define30", System.Data.SqlDbType.NVarChar, 120, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "Define30", System.Data.DataRowVersion.Original, null),
                        new System.Data.SqlClient.SqlParameter("@Original_Define31", System.Data.SqlDbType.NVarChar, 120, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "Define31", System.Data.DataRowVersion.Original, null),
                        new System.Data.SqlClient.SqlParameter("@Original_Define32", System.Data.SqlDbType.NVarChar, 120, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "Define32", System.Data.DataRowVersion.Original, null),
                        new System.Data.SqlClient.SqlParameter("@Original_Define33", System.Data.SqlDbType.NVarChar, 120, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "Define33", System.Data.DataRowVersion.Original, null),
                        new System.Data.SqlClient.SqlParameter("@Original_Define34", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "Define34", System.Data.DataRowVersion.Original, null),
                        new System.Data.SqlClient.SqlParameter("@Original_Define35", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "Define35", System.Data.DataRowVersion.Original, null),
                        new System.Data.SqlClient.SqlParameter("@Original_Define36", System.Data.SqlDbType.DateTime, 8, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "Define36", System.Data.DataRowVersion.Original, null),
                        new System.Data.SqlClient.SqlParameter("@Original_Define37", System.Data.SqlDbType.DateTime, 8, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "Define37", System.Data.DataRowVersion.Original, null),
                        new System.Data.SqlClient.SqlParameter("@Original_MoRoutingDId", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "MoRoutingDId", System.Data.DataRowVersion.Original, null),
                        new System.Data.SqlClient.SqlParameter("@Original_PerWorkHr", System.Data.SqlDbType.Decimal, 13, System.Data.ParameterDirection.Input, false, ((byte)(22)), ((byte)(4)), "PerWorkHr", System.Data.DataRowVersion.Original, null),
                        new System.Data.SqlClient.SqlParameter("@Original_QualifiedQty", System.Data.SqlDbType.Decimal, 13, System.Data.ParameterDirection.Input, false, ((byte)(28)), ((byte)(6)), "QualifiedQty", System.Data.DataRowVersion.Original, null),
                        new System.Data.SqlClient.SqlParameter("@Original_RefusedQty", System.Data.SqlDbType.Decimal, 13, System.Data.ParameterDirection.Input, false, ((byte)(28)), ((byte)(6)), "RefusedQty", System.Data.DataRowVersion.Original, null),
                        new System.Data.SqlClient.SqlParameter("@Original_Remark", System.Data.SqlDbType.NVarChar, 255, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "Remark", System.Data.DataRowVersion.Original, null),
                        new System.Data.SqlClient.SqlParameter("@Original_ScrapQty", System.Data.SqlDbType.Decimal, 13, System.Data.ParameterDirection.Input, false, ((byte)(28)), ((byte)(6)), "ScrapQty", System.Data.DataRowVersion.Original, null),
                        new System.Data.SqlClient.SqlParameter("@Original_SortSeq", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "SortSeq", System.Data.DataRowVersion.Original, null),
                        new System.Data.SqlClient.SqlParameter("@Original_WorkHr", System.Data.SqlDbType.Decimal, 13, System.Data.ParameterDirection.Input, false, ((byte)(22)), ((byte)(4)), "WorkHr", System.Data.DataRowVersion.Original, null),
                        new System.Data.SqlClient.SqlParameter("@Original_WorkHrId", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "WorkHrId", System.Data.DataRowVersion.Original, null)});
            // 
            // sqlInsertCommand14
            // 
            this.sqlInsertCommand14.CommandText = resources.GetString("sqlInsertCommand14.CommandText");
            this.sqlInsertCommand14.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
                        new System.Data.SqlClient.SqlParameter("@WorkHrSumId", System.Data.SqlDbType.Int, 4, "WorkHrSumId"),
                        new System.Data.SqlClient.SqlParameter("@WorkHrId", System.Data.SqlDbType.Int, 4, "WorkHrId"),
                        new System.Data.SqlClient.SqlParameter("@SortSeq", System.Data.SqlDbType.Int, 4, "SortSeq"),
                        new System.Data.SqlClient.SqlParameter("@MoRoutingDId", System.Data.SqlDbType.Int, 4, "MoRoutingDId"),
                        new System.Data.SqlClient.SqlParameter("@QualifiedQty", System.Data.SqlDbType.Decimal, 13, System.Data.ParameterDirection.Input, false, ((byte)(28)), ((byte)(6)), "QualifiedQty", System.Data.DataRowVersion.Current, null),
                        new System.Data.SqlClient.SqlParameter("@RefusedQty", System.Data.SqlDbType.Decimal, 13, System.Data.ParameterDirection.Input, false, ((byte)(28)), ((byte)(6)), "RefusedQty", System.Data.DataRowVersion.Current, null),
                        new System.Data.SqlClient.SqlParameter("@ScrapQty", System.Data.SqlDbType.Decimal, 13, System.Data.ParameterDirection.Input, false, ((byte)(28)), ((byte)(6)), "ScrapQty", System.Data.DataRowVersion.Current, null),
                        new System.Data.SqlClient.SqlParameter("@WorkHr", System.Data.SqlDbType.Decimal, 13, System.Data.ParameterDirection.Input, false, ((byte)(22)), ((byte)(4)), "WorkHr", System.Data.DataRowVersion.Current, null),
                        new System.Data.SqlClient.SqlParameter("@Define22", System.Data.SqlDbType.NVarChar, 60, "Define22"),
                        new System.Data.SqlClient.SqlParameter("@Define23", System.Data.SqlDbType.NVarChar, 60, "Define23"),
                        new System.Data.SqlClient.SqlParameter("@Define24", System.Data.SqlDbType.NVarChar, 60, "Define24"),
                        new System.Data.SqlClient.SqlParameter("@Define25", System.Data.SqlDbType.NVarChar, 60, "Define25"),
                        new System.Data.SqlClient.SqlParameter("@Define26", System.Data.SqlDbType.Float, 8, "Define26"),
                        new System.Data.SqlClient.SqlParameter("@Define27", System.Data.SqlDbType.Float, 8, "Define27"),
                        new System.Data.SqlClient.SqlParameter("@Define28", System.Data.SqlDbType.NVarChar, 120, "Define28"),
                        new System.Data.SqlClient.SqlParameter("@Define29", System.Data.SqlDbType.NVarChar, 120, "Define29"),
                        new System.Data.SqlClient.SqlParameter("@Define30", System.Data.SqlDbType.NVarChar, 120, "Define30"),
                        new System.Data.SqlClient.SqlParameter("@Define31", System.Data.SqlDbType.NVarChar, 120, "Define31"),
                        new System.Data.SqlClient.SqlParameter("@Define32", System.Data.SqlDbType.NVarChar, 120, "Define32"),
                        new System.Data.SqlClient.SqlParameter("@Define33", System.Data.SqlDbType.NVarChar, 120, "Define33"),
                        new System.Data.SqlClient.SqlParameter("@Define34", System.Data.SqlDbType.Int, 4, "Define34"),
                        new System.Data.SqlClient.SqlParameter("@Define35", System.Data.SqlDbType.Int, 4, "Define35"),
                        new System.Data.SqlClient.SqlParameter("@Define36", System.Data.SqlDbType.DateTime, 8, "Define36"),
                        new System.Data.SqlClient.SqlParameter("@Define37", System.Data.SqlDbType.DateTime, 8, "Define37"),
                        new System.Data.SqlClient.SqlParameter("@AuxUnitCode", System.Data.SqlDbType.NVarChar, 35, "AuxUnitCode"),
                        new System.Data.SqlClient.SqlParameter("@ChangeRate", System.Data.SqlDbType.Decimal, 13, System.Data.ParameterDirection.Input, false, ((byte)(22)), ((byte)(6)), "ChangeRate", System.Data.DataRowVersion.Current, null),
                        new System.Data.SqlClient.SqlParameter("@PerWorkHr", System.Data.SqlDbType.Decimal, 13, System.Data.ParameterDirection.Input, false, ((byte)(22)), ((byte)(4)), "PerWorkHr", System.Data.DataRowVersion.Current, null),
                        new System.Data.SqlClient.SqlParameter("@Remark", System.Data.SqlDbType.NVarChar, 255, "Remark")});
            // 
            // sqlSelectCommand14
            // 
            this.sqlSelectCommand14.CommandText = resources.GetString("sqlSelectCommand14.CommandText");
            // 
            // sqlUpdateCommand14
            // 
            this.sqlUpdateCommand14.CommandText = resources.GetString("sqlUpdateCommand14.CommandText");
            this.sqlUpdateCommand14.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
                        new System.Data.SqlClient.SqlParameter("@WorkHrSumId", System.Data.SqlDbType.Int, 4, "WorkHrSumId"),
                        new System.Data.SqlClient.SqlParameter("@WorkHrId", System.Data.SqlDbType.Int, 4, "WorkHrId"),
                        new System.Data.SqlClient.SqlParameter("@SortSeq", System.Data.SqlDbType.Int, 4, "SortSeq"),
                        new System.Data.SqlClient.SqlParameter("@MoRoutingDId", System.Data.SqlDbType.Int, 4, "MoRoutingDId"),
                        new System.Data.SqlClient.SqlParameter("@QualifiedQty", System.Data.SqlDbType.Decimal, 13, System.Data.ParameterDirection.Input, false, ((byte)(28)), ((byte)(6)), "QualifiedQty", System.Data.DataRowVersion.Current, null),
                        new System.Data.SqlClient.SqlParameter("@RefusedQty", System.Data.SqlDbType.Decimal, 13, System.Data.ParameterDirection.Input, false, ((byte)(28)), ((byte)(6)), "RefusedQty", System.Data.DataRowVersion.Current, null),
                        new System.Data.SqlClient.SqlParameter("@ScrapQty", System.Data.SqlDbType.Decimal, 13, System.Data.ParameterDirection.Input, false, ((byte)(28)), ((byte)(6)), "ScrapQty", System.Data.DataRowVersion.Current, null),
                        new System.Data.SqlClient.SqlParameter("@WorkHr", System.Data.SqlDbType.Decimal, 13, System.Data.ParameterDirection.Input, false, ((byte)(22)), ((byte)(4)), "WorkHr", System.Data.DataRowVersion.Current, null),
                        new System.Data.SqlClient.SqlParameter("@Define22", System.Data.SqlDbType.NVarChar, 60, "Define22"),
                        new System.Data.SqlClient.SqlParameter("@Define23", System.Data.SqlDbType.NVarChar, 60, "Define23"),
                        new System.Data.SqlClient.SqlParameter("@Define24", System.Data.SqlDbType.NVarChar, 60, "Define24"),
                        new System.Data.SqlClient.SqlParameter("@Define25", System.Data.SqlDbType.NVarChar, 60, "Define25"),
                        new System.Data.SqlClient.SqlParameter("@Define26", System.Data.SqlDbType.Float, 8, "Define26"),
                        new System.Data.SqlClient.SqlParameter("@Define27", System.Data.SqlDbType.Float, 8, "Define27"),
                        new System.Data.SqlClient.SqlParameter("@Define28", System.Data.SqlDbType.NVarChar, 120, "Define28"),
                        new System.Data.SqlClient.SqlParameter("@Define29", System.Data.SqlDbType.NVarChar, 120, "Define29"),
                        new System.Data.SqlClient.SqlParameter("@Define30", System.Data.SqlDbType.NVarChar, 120, "Define30"),
                        new System.Data.SqlClient.SqlParameter("@Define31", System.Data.SqlDbType.NVarChar, 120, "Define31"),
                        new System.Data.SqlClient.SqlParameter("@Define32", System.Data.SqlDbType.NVarChar, 120, "Define32"),
                        new System.Data.SqlClient.SqlParameter("@Define33", System.Data.SqlDbType.NVarChar, 120, "Define33"),
                        new System.Data.SqlClient.SqlParameter("@Define34", System.Data.SqlDbType.Int, 4, "Define34"),
                        new System.Data.SqlClient.SqlParameter("@Define35", System.Data.SqlDbType.Int, 4, "Define35"),
                        new System.Data.SqlClient.SqlParameter("@Define36", System.Data.SqlDbType.DateTime, 8, "Define36"),
                        new System.Data.SqlClient.SqlParameter("@Define37", System.Data.SqlDbType.DateTime, 8, "Define37"),
                        new System.Data.SqlClient.SqlParameter("@AuxUnitCode", System.Data.SqlDbType.NVarChar, 35, "AuxUnitCode"),
                        new System.Data.SqlClient.SqlParameter("@ChangeRate", System.Data.SqlDbType.Decimal, 13, System.Data.ParameterDirection.Input, false, ((byte)(22)), ((byte)(6)), "ChangeRate", System.Data.DataRowVersion.Current, null),
                        new System.Data.SqlClient.SqlParameter("@PerWorkHr", System.Data.SqlDbType.Decimal, 13, System.Data.ParameterDirection.Input, false, ((byte)(22)), ((byte)(4)), "PerWorkHr", System.Data.DataRowVersion.Current, null),
                        new System.Data.SqlClient.SqlParameter("@Remark", System.Data.SqlDbType.NVarChar, 255, "Remark"),
                        new System.Data.SqlClient.SqlParameter("@Original_WorkHrSumId", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "WorkHrSumId", System.Data.DataRowVersion.Original, null),
                        new System.Data.SqlClient.SqlParameter("@Original_AuxUnitCode", System.Data.SqlDbType.NVarChar, 35, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "AuxUnitCode", System.Data.DataRowVersion.Original, null),
                        new System.Data.SqlClient.SqlParameter("@Original_ChangeRate", System.Data.SqlDbType.Decimal, 13, System.Data.ParameterDirection.Input, false, ((byte)(22)), ((byte)(6)), "ChangeRate", System.Data.DataRowVersion.Original, null),
                        new System.Data.SqlClient.SqlParameter("@Original_Define22", System.Data.SqlDbType.NVarChar, 60, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "Define22", System.Data.DataRowVersion.Original, null),
                        new System.Data.SqlClient.SqlParameter("@Original_Define23", System.Data.SqlDbType.NVarChar, 60, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "Define23", System.Data.DataRowVersion.Original, null),
                        new System.Data.SqlClient.SqlParameter("@Original_Define24", System.Data.SqlDbType.NVarChar, 60, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "Define24", System.Data.DataRowVersion.Original, null),
                        new System.Data.SqlClient.SqlParameter("@Original_Define25", System.Data.SqlDbType.NVarChar, 60, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "Define25", System.Data.DataRowVersion.Original, null),
                        new System.Data.SqlClient.SqlParameter("@Original_Define26", System.Data.SqlDbType.Float, 8, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "Define26", System.Data.DataRowVersion.Original, null),
                        new System.Data.SqlClient.SqlParameter("@Original_Define27", System.Data.SqlDbType.Float, 8, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "Define27", System.Data.DataRowVersion.Original, null),
                        new System.Data.SqlClient.SqlParameter("@Original_Define28", System.Data.SqlDbType.NVarChar, 120, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "Define28", System.Data.DataRowVersion.Original, null),
                        new System.Data.SqlClient.SqlParameter("@Original_Define29", System.Data.SqlDbType.NVarChar, 120, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "Define29", System.Data.DataRowVersion.Original, null),
                        new System.Data.SqlClient.SqlParameter("@Original_Define30", System.Data.SqlDbType.NVarChar, 120, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "Define30", System.Data.DataRowVersion.Original, null),
                        new System.Data.SqlClient.SqlParameter("@Original_Define31", System.Data.SqlDbType.NVarChar, 120, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "Define31", System.Data.DataRowVersion.Original, null),
                        new System.Data.SqlClient.SqlParameter("@Original_Define32", System.Data.SqlDbType.NVarChar, 120, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "Define32", System.Data.DataRowVersion.Original, null),
                        new System.Data.SqlClient.SqlParameter("@Original_Define33", System.Data.SqlDbType.NVarChar, 120, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "Define33", System.Data.DataRowVersion.Original, null),
                        new System.Data.SqlClient.SqlParameter("@Original_Define34", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "Define34", System.Data.DataRowVersion.Original, null),
                        new System.Data.SqlClient.SqlParameter("@Original_Define35", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "Define35", System.Data.DataRowVersion.Original, null),
                        new System.Data.SqlClient.SqlParameter("@Original_Define36", System.Data.SqlDbType.DateTime, 8, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "Define36", System.Data.DataRowVersion.Original, null),
                        new System.Data.SqlClient.SqlParameter("@Original_Define37", System.Data.SqlDbType.DateTime, 8, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "Define37", System.Data.DataRowVersion.Original, null),
                        new System.Data.SqlClient.SqlParameter("@Original_MoRoutingDId", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "MoRoutingDId", System.Data.DataRowVersion.Original, null),
                        new System.Data.SqlClient.SqlParameter("@Original_PerWorkHr", System.Data.SqlDbType.Decimal, 13, System.Data.ParameterDirection.Input, false, ((byte)(22)), ((byte)(4)), "PerWorkHr", System.Data.DataRowVersion.Original, null),
                        new System.Data.SqlClient.SqlParameter("@Original_QualifiedQty", System.Data.SqlDbType.Decimal, 13, System.Data.ParameterDirection.Input, false, ((byte)(28)), ((byte)(6)), "QualifiedQty", System.Data.DataRowVersion.Original, null),
                        new System.Data.SqlClient.SqlParameter("@Original_RefusedQty", System.Data.SqlDbType.Decimal, 13, System.Data.ParameterDirection.Input, false, ((byte)(28)), ((byte)(6)), "RefusedQty", System.Data.DataRowVersion.Original, null),
                        new System.Data.SqlClient.SqlParameter("@Original_Remark", System.Data.SqlDbType.NVarChar, 255, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "Remark", System.Data.DataRowVersion.Original, null),
                        new System.Data.SqlClient.SqlParameter("@Original_ScrapQty", System.Data.SqlDbType.Decimal, 13, System.Data.ParameterDirection.Input, false, ((byte)(28)), ((byte)(6)), "ScrapQty", System.Data.DataRowVersion.Original, null),
                        new System.Data.SqlClient.SqlParameter("@Original_SortSeq", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "SortSeq", System.Data.DataRowVersion.Original, null),
                        new System.Data.SqlClient.SqlParameter("@Original_WorkHr", System.Data.SqlDbType.Decimal, 13, System.Data.ParameterDirection.Input, false, ((byte)(22)), ((byte)(4)), "WorkHr", System.Data.DataRowVersion.Original, null),
                        new System.Data.SqlClient.SqlParameter("@Original_WorkHrId", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "WorkHrId", System.Data.DataRowVersion.Original, null)});
            // 
            // Da_WorkHrNoteReason
            // 
            this.Da_WorkHrNoteReason.DeleteCommand = this.sqlDeleteCommand15;
            this.Da_WorkHrNoteReason.InsertCommand = this.sqlInsertCommand15;
            this.Da_WorkHrNoteReason.SelectCommand = this.sqlSelectCommand15;
            this.Da_WorkHrNoteReason.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
                        new System.Data.Common.DataTableMapping("Table", "sfc_workhrnotereason", new System.Data.Common.DataColumnMapping[] {
                                new System.Data.Common.DataColumnMapping("WorkHrReasonDId", "WorkHrReasonDId"),
                                new System.Data.Common.DataColumnMapping("WorkHrSumId", "WorkHrSumId"),
                                new System.Data.Common.DataColumnMapping("SortSeq", "SortSeq"),
                                new System.Data.Common.DataColumnMapping("QualifiedQty", "QualifiedQty"),
                                new System.Data.Common.DataColumnMapping("RefusedQty", "RefusedQty"),
                                new System.Data.Common.DataColumnMapping("ScrapQty", "ScrapQty"),
                                new System.Data.Common.DataColumnMapping("WorkHr", "WorkHr"),
                                new System.Data.Common.DataColumnMapping("ReasonCode", "ReasonCode"),
                                new System.Data.Common.DataColumnMapping("Define22", "Define22"),
                                new System.Data.Common.DataColumnMapping("Define23", "Define23"),
                                new System.Data.Common.DataColumnMapping("Define24", "Define24"),
                                new System.Data.Common.DataColumnMapping("Define25", "Define25"),
                                new System.Data.Common.DataColumnMapping("Define26", "Define26"),
                                new System.Data.Common.DataColumnMapping("Define27", "Define27"),
                                new System.Data.Common.DataColumnMapping("Define28", "Define28"),
                                new System.Data.Common.DataColumnMapping("Define29", "Define29"),
                                new System.Data.Common.DataColumnMapping("Define30", "Define30"),
                                new System.Data.Common.DataColumnMapping("Define31", "Define31"),
                                new System.Data.Common.DataColumnMapping("Define32", "Define32"),
                                new System.Data.Common.DataColumnMapping("Define33", "Define33"),
                                new System.Data.Common.DataColumnMapping("Define34", "Define34"),
                                new System.Data.Common.DataColumnMapping("Define35", "Define35"),
                                new System.Data.Common.DataColumnMapping("Define36", "Define36"),
                                new System.Data.Common.DataColumnMapping("Define37", "Define37")})});
            this.Da_WorkHrNoteReason.UpdateCommand = this.sqlUpdateCommand15;
            // 
            // sqlDeleteCommand15
            // 
            this.sqlDeleteCommand15.CommandText = resources.GetString("sqlDeleteCommand15.CommandText");
            this.sqlDeleteCommand15.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
                        new System.Data.SqlClient.SqlParameter("@Original_WorkHrReasonDId", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "WorkHrReasonDId", System.Data.DataRowVersion.Original, null),
                        new System.Data.SqlClient.SqlParameter("@Original_Define22", System.Data.SqlDbType.NVarChar, 60, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "Define22", System.Data.DataRowVersion.Original, null),
                        new System.Data.SqlClient.SqlParameter("@Original_Define23", System.Data.SqlDbType.NVarChar, 60, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "Define23", System.Data.DataRowVersion.Original, null),
                        new System.Data.SqlClient.SqlParameter("@Original_Define24", System.Data.SqlDbType.NVarChar, 60, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "Define24", System.Data.DataRowVersion.Original, null),
                        new System.Data.SqlClient.SqlParameter("@Original_Define25", System.Data.SqlDbType.NVarChar, 60, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "Define25", System.Data.DataRowVersion.Original, null),
                        new System.Data.SqlClient.SqlParameter("@Original_Define26", System.Data.SqlDbType.Float, 8, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "Define26", System.Data.DataRowVersion.Original, null),
                        new System.Data.SqlClient.SqlParameter("@Original_Define27", System.Data.SqlDbType.Float, 8, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "Define27", System.Data.DataRowVersion.Original, null),
                        new System.Data.SqlClient.SqlParameter("@Original_Define28", System.Data.SqlDbType.NVarChar, 120, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "Define28", System.Data.DataRowVersion.Original, null),
                        new System.Data.SqlClient.SqlParameter("@Original_Define29", System.Data.SqlDbType.NVarChar, 120, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "Define29", System.Data.DataRowVersion.Original, null),
                        new System.Data.SqlClient.SqlParameter("@Original_Define30", System.Data.SqlDbType.NVarChar, 120, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "Define30", System.Data.DataRowVersion.Original, null),
                        new System.Data.SqlClient.SqlParameter("@Original_Define31", System.Data.SqlDbType.NVarChar, 120, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "Define31", System.Data.DataRowVersion.Original, null),
                        new System.Data.SqlClient.SqlParameter("@Original_Define32", System.Data.SqlDbType.NVarChar, 120, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "Define32", System.Data.DataRowVersion.Original, null),
                        new System.Data.SqlClient.SqlParameter("@Original_Define33", System.Data.SqlDbType.NVarChar, 120, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "Define33", System.Data.DataRowVersion.Original, null),
                        new System.Data.SqlClient.SqlParameter("@Original_Define34", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "Define34", System.Data.DataRowVersion.Original, null),
                        new System.Data.SqlClient.SqlParameter("@Original_Define35", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "Define35", System.Data.DataRowVersion.Original, null),
                        new System.Data.SqlClient.SqlParameter("@Original_Define36", System.Data.SqlDbType.DateTime, 8, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "Define36", System.Data.DataRowVersion.Original, null),
                        new System.Data.SqlClient.SqlParameter("@Original_Define37", System.Data.SqlDbType.DateTime, 8, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "Define37", System.Data.DataRowVersion.Original, null),
                        new System.Data.SqlClient.SqlParameter("@Original_QualifiedQty", System.Data.SqlDbType.Decimal, 13, System.Data.ParameterDirection.Input, false, ((byte)(28)), ((byte)(6)), "QualifiedQty", System.Data.DataRowVersion.Original, null),
                        new System.Data.SqlClient.SqlParameter("@Original_ReasonCode", System.Data.SqlDbType.NVarChar, 10, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "ReasonCode", System.Data.DataRowVersion.Original, null),
                        new System.Data.SqlClient.SqlParameter("@Original_RefusedQty", System.Data.SqlDbType.Decimal, 13, System.Data.ParameterDirection.Input, false, ((byte)(28)), ((byte)(6)), "RefusedQty", System.Data.DataRowVersion.Original, null),
                        new System.Data.SqlClient.SqlParameter("@Original_ScrapQty", System.Data.SqlDbType.Decimal, 13, System.Data.ParameterDirection.Input, false, ((byte)(28)), ((byte)(6)), "ScrapQty", System.Data.DataRowVersion.Original, null),
                        new System.Data.SqlClient.SqlParameter("@Original_SortSeq", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "SortSeq", System.Data.DataRowVersion.Original, null),
                        new System.Data.SqlClient.SqlParameter("@Original_WorkHr", System.Data.SqlDbType.Decimal, 13, System.Data.ParameterDirection.Input, false, ((byte)(22)), ((byte)(4)), "WorkHr", System.Data.DataRowVersion.Original, null),
                        new System.Data.SqlClient.SqlParameter("@Original_WorkHrSumId", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "WorkHrSumId", System.Data.DataRowVersion.Original, null)});
            // 
            // sqlInsertCommand15
            // 
            this.sqlInsertCommand15.CommandText = resources.GetString("sqlInsertCommand15.CommandText");
            this.sqlInsertCommand15.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
                        new System.Data.SqlClient.SqlParameter("@WorkHrReasonDId", System.Data.SqlDbType.Int, 4, "WorkHrReasonDId"),
                        new System.Data.SqlClient.SqlParameter("@WorkHrSumId", System.Data.SqlDbType.Int, 4, "WorkHrSumId"),
                        new System.Data.SqlClient.SqlParameter("@SortSeq", System.Data.SqlDbType.Int, 4, "SortSeq"),
                        new System.Data.SqlClient.SqlParameter("@QualifiedQty", System.Data.SqlDbType.Decimal, 13, System.Data.ParameterDirection.Input, false, ((byte)(28)), ((byte)(6)), "QualifiedQty", System.Data.DataRowVersion.Current, null),
                        new System.Data.SqlClient.SqlParameter("@RefusedQty", System.Data.SqlDbType.Decimal, 13, System.Data.ParameterDirection.Input, false, ((byte)(28)), ((byte)(6)), "RefusedQty", System.Data.DataRowVersion.Current, null),
                        new System.Data.SqlClient.SqlParameter("@ScrapQty", System.Data.SqlDbType.Decimal, 13, System.Data.ParameterDirection.Input, false, ((byte)(28)), ((byte)(6)), "ScrapQty", System.Data.DataRowVersion.Current, null),
                        new System.Data.SqlClient.SqlParameter("@WorkHr", System.Data.SqlDbType.Decimal, 13, System.Data.ParameterDirection.Input, false, ((byte)(22)), ((byte)(4)), "WorkHr", System.Data.DataRowVersion.Current, null),
                        new System.Data.SqlClient.SqlParameter("@ReasonCode", System.Data.SqlDbType.NVarChar, 10, "ReasonCode"),
                        new System.Data.SqlClient.SqlParameter("@Define22", System.Data.SqlDbType.NVarChar, 60, "Define22"),
                        new System.Data.SqlClient.SqlParameter("@Define23", System.Data.SqlDbType.NVarChar, 60, "Define23"),
                        new System.Data.SqlClient.SqlParameter("@Define24", System.Data.SqlDbType.NVarChar, 60, "Define24"),
                        new System.Data.SqlClient.SqlParameter("@Define25", System.Data.SqlDbType.NVarChar, 60, "Define25"),
                        new System.Data.SqlClient.SqlParameter("@Define26", System.Data.SqlDbType.Float, 8, "Define26"),
                        new System.Data.SqlClient.SqlParameter("@Define27", System.Data.SqlDbType.Float, 8, "Define27"),
                        new System.Data.SqlClient.SqlParameter("@Define28", System.Data.SqlDbType.NVarChar, 120, "Define28"),
                        new System.Data.SqlClient.SqlParameter("@Define29", System.Data.SqlDbType.NVarChar, 120, "Define29"),
                        new System.Data.SqlClient.SqlParameter("@Define30", System.Data.SqlDbType.NVarChar, 120, "Define30"),
                        new System.Data.SqlClient.SqlParameter("@Define31", System.Data.SqlDbType.NVarChar, 120, "Define31"),
                        new System.Data.SqlClient.SqlParameter("@Define32", System.Data.SqlDbType.NVarChar, 120, "Define32"),
                        new System.Data.SqlClient.SqlParameter("@Define33", System.Data.SqlDbType.NVarChar, 120, "Define33"),
                        new System.Data.SqlClient.SqlParameter("@Define34", System.Data.SqlDbType.Int, 4, "Define34"),
                        new System.Data.SqlClient.SqlParameter("@Define35", System.Data.SqlDbType.Int, 4, "Define35"),
                        new System.Data.SqlClient.SqlParameter("@Define36", System.Data.SqlDbType.DateTime, 8, "Define36"),
                        new System.Data.SqlClient.SqlParameter("@Define37", System.Data.SqlDbType.DateTime, 8, "Define37")});
            // 
            // sqlSelectCommand15
            // 
            this.sqlSelectCommand15.CommandText = resources.GetString("sqlSelectCommand15.CommandText");
            // 
            // sqlUpdateCommand15
            // 
            this.sqlUpdateCommand15.CommandText = resources.GetString("sqlUpdateCommand15.CommandText");
            this.sqlUpdateCommand15.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
                        new System.Data.SqlClient.SqlParameter("@WorkHrReasonDId", System.Data.SqlDbType.Int, 4, "WorkHrReasonDId"),
                        new System.Data.SqlClient.SqlParameter("@WorkHrSumId", System.Data.SqlDbType.Int, 4, "WorkHrSumId"),
                        new System.Data.SqlClient.SqlParameter("@SortSeq", System.Data.SqlDbType.Int, 4, "SortSeq"),
                        new System.Data.SqlClient.SqlParameter("@QualifiedQty", System.Data.SqlDbType.Decimal, 13, System.Data.ParameterDirection.Input, false, ((byte)(28)), ((byte)(6)), "QualifiedQty", System.Data.DataRowVersion.Current, null),
                        new System.Data.SqlClient.SqlParameter("@RefusedQty", System.Data.SqlDbType.Decimal, 13, System.Data.ParameterDirection.Input, false, ((byte)(28)), ((byte)(6)), "RefusedQty", System.Data.DataRowVersion.Current, null),
                        new System.Data.SqlClient.SqlParameter("@ScrapQty", System.Data.SqlDbType.Decimal, 13, System.Data.ParameterDirection.Input, false, ((byte)(28)), ((byte)(6)), "ScrapQty", System.Data.DataRowVersion.Current, null),
                        new System.Data.SqlClient.SqlParameter("@WorkHr", System.Data.SqlDbType.Decimal, 13, System.Data.ParameterDirection.Input, false, ((byte)(22)), ((byte)(4)), "WorkHr", System.Data.DataRowVersion.Current, null),
                        new System.Data.SqlClient.SqlParameter("@ReasonCode", System.Data.SqlDbType.NVarChar, 10, "ReasonCode"),
                        new System.Data.SqlClient.SqlParameter("@Define22", System.Data.SqlDbType.NVarChar, 60, "Define22"),
                        new System.Data.SqlClient.SqlParameter("@Define23", System.Data.SqlDbType.NVarChar, 60, "Define23"),
                        new System.Data.SqlClient.SqlParameter("@Define24", System.Data.SqlDbType.NVarChar, 60, "Define24"),
                        new System.Data.SqlClient.SqlParameter("@Define25", System.Data.SqlDbType.NVarChar, 60, "Define25"),
                        new System.Data.SqlClient.SqlParameter("@Define26", System.Data.SqlDbType.Float, 8, "Define26"),
                        new System.Data.SqlClient.SqlParameter("@Define27", System.Data.SqlDbType.Float, 8, "Define27"),
                        new System.Data.SqlClient.SqlParameter("@Define28", System.Data.SqlDbType.NVarChar, 120, "Define28"),
                        new System.Data.SqlClient.SqlParameter("@Define29", System.Data.SqlDbType.NVarChar, 120, "Define29"),
                        new System.Data.SqlClient.SqlParameter("@Define30", System.Data.SqlDbType.NVarChar, 120, "Define30"),
                        new System.Data.SqlClient.SqlParameter("@Define31", System.Data.SqlDbType.NVarChar, 120, "Define31"),
                        new System.Data.SqlClient.SqlParameter("@Define32", System.Data.SqlDbType.NVarChar, 120, "Define32"),
                        new System.Data.SqlClient.SqlParameter("@Define33", System.Data.SqlDbType.NVarChar, 120, "Define33"),
                        new System.Data.SqlClient.SqlParameter("@Define34", System.Data.SqlDbType.Int, 4, "Define34"),
                        new System.Data.SqlClient.SqlParameter("@Define35", System.Data.SqlDbType.Int, 4, "Define35"),
                        new System.Data.SqlClient.SqlParameter("@Define36", System.Data.SqlDbType.DateTime, 8, "Define36"),
                        new System.Data.SqlClient.SqlParameter("@Define37", System.Data.SqlDbType.DateTime, 8, "Define37"),
                        new System.Data.SqlClient.SqlParameter("@Original_WorkHrReasonDId", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "WorkHrReasonDId", System.Data.DataRowVersion.Original, null),
                        new System.Data.SqlClient.SqlParameter("@Original_Define22", System.Data.SqlDbType.NVarChar, 60, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "Define22", System.Data.DataRowVersion.Original, null),
                        new System.Data.SqlClient.SqlParameter("@Original_Define23", System.Data.SqlDbType.NVarChar, 60, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "Define23", System.Data.DataRowVersion.Original, null),
                        new System.Data.SqlClient.SqlParameter("@Original_Define24", System.Data.SqlDbType.NVarChar, 60, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "Define24", System.Data.DataRowVersion.Original, null),
                        new System.Data.SqlClient.SqlParameter("@Original_Define25", System.Data.SqlDbType.NVarChar, 60, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "Define25", System.Data.DataRowVersion.Original, null),
                        new System.Data.SqlClient.SqlParameter("@Original_Define26", System.Data.SqlDbType.Float, 8, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "Define26", System.Data.DataRowVersion.Original, null),
                        new System.Data.SqlClient.SqlParameter("@Original_Define27", System.Data.SqlDbType.Float, 8, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "Define27", System.Data.DataRowVersion.Original, null),
                        new System.Data.SqlClient.SqlParameter("@Original_Define28", System.Data.SqlDbType.NVarChar, 120, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "Define28", System.Data.DataRowVersion.Original, null),
                        new System.Data.SqlClient.SqlParameter("@Original_Define29", System.Data.SqlDbType.NVarChar, 120, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "Define29", System.Data.DataRowVersion.Original, null),
                        new System.Data.SqlClient.SqlParameter("@Original_Define30", System.Data.SqlDbType.NVarChar, 120, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "Define30", System.Data.DataRowVersion.Original, null),
                        new System.Data.SqlClient.SqlParameter("@Original_Define31", System.Data.SqlDbType.NVarChar, 120, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "Define31", System.Data.DataRowVersion.Original, null),
                        new System.Data.SqlClient.SqlParameter("@Original_Define32", System.Data.SqlDbType.NVarChar, 120, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "Define32", System.Data.DataRowVersion.Original, null),
                        new System.Data.SqlClient.SqlParameter("@Original_Define33", System.Data.SqlDbType.NVarChar, 120, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "Define33", System.Data.DataRowVersion.Original, null),
                        new System.Data.SqlClient.SqlParameter("@Original_Define34", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "Define34", System.Data.DataRowVersion.Original, null),
                        new System.Data.SqlClient.SqlParameter("@Original_Define35", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "Define35", System.Data.DataRowVersion.Original, null),
                        new System.Data.SqlClient.SqlParameter("@Original_Define36", System.Data.SqlDbType.DateTime, 8, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "Define36", System.Data.DataRowVersion.Original, null),
                        new System.Data.SqlClient.SqlParameter("@Original_Define37", System.Data.SqlDbType.DateTime, 8, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "Define37", System.Data.DataRowVersion.Original, null),
                        new System.Data.SqlClient.SqlParameter("@Original_QualifiedQty", System.Data.SqlDbType.Decimal, 13, System.Data.ParameterDirection.Input, false, ((byte)(28)), ((byte)(6)), "QualifiedQty", System.Data.DataRowVersion.Original, null),
                        new System.Data.SqlClient.SqlParameter("@Original_ReasonCode", System.Data.SqlDbType.NVarChar, 10, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "ReasonCode", System.Data.DataRowVersion.Original, null),
                        new System.Data.SqlClient.SqlParameter("@Original_RefusedQty", System.Data.SqlDbType.Decimal, 13, System.Data.ParameterDirection.Input, false, ((byte)(28)), ((byte)(6)), "RefusedQty", System.Data.DataRowVersion.Original, null),
                        new System.Data.SqlClient.SqlParameter("@Original_ScrapQty", System.Data.SqlDbType.Decimal, 13, System.Data.ParameterDirection.Input, false, ((byte)(28)), ((byte)(6)), "ScrapQty", System.Data.DataRowVersion.Original, null),
                        new System.Data.SqlClient.SqlParameter("@Original_SortSeq", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "SortSeq", System.Data.DataRowVersion.Original, null),
                        new System.Data.SqlClient.SqlParameter("@Original_WorkHr", System.Data.SqlDbType.Decimal, 13, System.Data.ParameterDirection.Input, false, ((byte)(22)), ((byte)(4)), "WorkHr", System.Data.DataRowVersion.Original, null),
                        new System.Data.SqlClient.SqlParameter("@Original_WorkHrSumId", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "WorkHrSumId", System.Data.DataRowVersion.Original, null)});
            // 
            // Da_WorkHrNoteDetail
            // 
            this.Da_WorkHrNoteDetail.DeleteCommand = this.sqlDeleteCommand16;
            this.Da_WorkHrNoteDetail.InsertCommand = this.sqlInsertCommand16;
            this.Da_WorkHrNoteDetail.SelectCommand = this.sqlSelectCommand16;
            this.Da_WorkHrNoteDetail.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
                        new System.Data.Common.DataTableMapping("Table", "sfc_workhrnotedetail", new System.Data.Common.DataColumnMapping[] {
                                new System.Data.Common.DataColumnMapping("WorkHrDId", "WorkHrDId"),
                                new System.Data.Common.DataColumnMapping("SortSeq", "SortSeq"),
                                new System.Data.Common.DataColumnMapping("WorkShiftId", "WorkShiftId"),
                                new System.Data.Common.DataColumnMapping("EmployCode", "EmployCode"),
                                new System.Data.Common.DataColumnMapping("EQId", "EQId"),
                                new System.Data.Common.DataColumnMapping("QualifiedQty", "QualifiedQty"),
                                new System.Data.Common.DataColumnMapping("RefusedQty", "RefusedQty"),
                                new System.Data.Common.DataColumnMapping("ScrapQty", "ScrapQty"),
                                new System.Data.Common.DataColumnMapping("WorkHr", "WorkHr"),
                                new System.Data.Common.DataColumnMapping("Define22", "Define22"),
                                new System.Data.Common.DataColumnMapping("Define23", "Define23"),
                                new System.Data.Common.DataColumnMapping("Define24", "Define24"),
                                new System.Data.Common.DataColumnMapping("Define25", "Define25"),
                                new System.Data.Common.DataColumnMapping("Define26", "Define26"),
                                new System.Data.Common.DataColumnMapping("Define27", "Define27"),
                                new System.Data.Common.DataColumnMapping("Define28", "Define28"),
                                new System.Data.Common.DataColumnMapping("Define29", "Define29"),
                                new System.Data.Common.DataColumnMapping("Define30", "Define30"),
                                new System.Data.Common.DataColumnMapping("Define31", "Define31"),
                                new System.Data.Common.DataColumnMapping("Define32", "Define32"),
                                new System.Data.Common.DataColumnMapping("Define33", "Define33"),
                                new System.Data.Common.DataColumnMapping("Define34", "Define34"),
                                new System.Data.Common.DataColumnMapping("Define35", "Define35"),
                                new System.Data.Common.DataColumnMapping("Define36", "Define36"),
                                new System.Data.Common.DataColumnMapping("Define37", "Define37"),
                                new System.Data.Common.DataColumnMapping("MoRoutingShiftId", "MoRoutingShiftId"),
                                new System.Data.Common.DataColumnMapping("ReasonCode", "ReasonCode"),
                                new System.Data.Common.DataColumnMapping("QualifiedReasonCode", "QualifiedReasonCode"),
                                new System.Data.Common.DataColumnMapping("RefusedReasonCode", "RefusedReasonCode"),
                                new System.Data.Common.DataColumnMapping("ScrapReasonCode", "ScrapReasonCode"),
                                new System.Data.Common.DataColumnMapping("WorkHrReasonDId", "WorkHrReasonDId")})});
            this.Da_WorkHrNoteDetail.UpdateCommand = this.sqlUpdateCommand16;
            // 
            // sqlDeleteCommand16
            // 
            this.sqlDeleteCommand16.CommandText = resources.GetString("sqlDeleteCommand16.CommandText");
            this.sqlDeleteCommand16.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
                        new System.Data.SqlClient.SqlParameter("@Original_WorkHrDId", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "WorkHrDId", System.Data.DataRowVersion.Original, null),
                        new System.Data.SqlClient.SqlParameter("@Original_Define22", System.Data.SqlDbType.NVarChar, 60, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "Define22", System.Data.DataRowVersion.Original, null),
                        new System.Data.SqlClient.SqlParameter("@Original_Define23", System.Data.SqlDbType.NVarChar, 60, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "Define23", System.Data.DataRowVersion.Original, null),
                        new System.Data.SqlClient.SqlParameter("@Original_Define24", System.Data.SqlDbType.NVarChar, 60, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "Define24", System.Data.DataRowVersion.Original, null),
                        new System.Data.SqlClient.SqlParameter("@Original_Define25", System.Data.SqlDbType.NVarChar, 60, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "Define25", System.Data.DataRowVersion.Original, null),
                        new System.Data.SqlClient.SqlParameter("@Original_Define26", System.Data.SqlDbType.Float, 8, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "Define26", System.Data.DataRowVersion.Original, null),
                        new System.Data.SqlClient.SqlParameter("@Original_Define27", System.Data.SqlDbType.Float, 8, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "Define27", System.Data.DataRowVersion.Original, null),
                        new System.Data.SqlClient.SqlParameter("@Original_Define28", System.Data.SqlDbType.NVarChar, 120, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "Define28", System.Data.DataRowVersion.Original, null),
                        new System.Data.SqlClient.SqlParameter("@Original_Define29", System.Data.SqlDbType.NVarChar, 120, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "Define29", System.Data.DataRowVersion.Original, null),
                        new System.Data.SqlClient.SqlParameter("@Original_Define30", System.Data.SqlDbType.NVarChar, 120, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "Define30", System.Data.DataRowVersion.Original, null),
                        new System.Data.SqlClient.SqlParameter("@Original_Define31", System.Data.SqlDbType.NVarChar, 120, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "Define31", System.Data.DataRowVersion.Original, null),
                        new System.Data.SqlClient.SqlParameter("@Original_Define32", System.Data.SqlDbType.NVarChar, 120, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "Define32", System.Data.DataRowVersion.Original, null),
                        new System.Data.SqlClient.SqlParameter("@Original_Define33", System.Data.SqlDbType.NVarChar, 120, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "Define33", System.Data.DataRowVersion.Original, null),
                        new System.Data.SqlClient.SqlParameter("@Original_Define34", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "Define34", System.Data.DataRowVersion.Original, null),
                        new System.Data.SqlClient.SqlParameter("@Original_Define35", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "Define35", System.Data.DataRowVersion.Original, null),
                        new System.Data.SqlClient.SqlParameter("@Original_Define36", System.Data.SqlDbType.DateTime, 8, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "Define36", System.Data.DataRowVersion.Original, null),
                        new System.Data.SqlClient.SqlParameter("@Original_Define37", System.Data.SqlDbType.DateTime, 8, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "Define37", System.Data.DataRowVersion.Original, null),
                        new System.Data.SqlClient.SqlParameter("@Original_EQId", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "EQId", System.Data.DataRowVersion.Original, null),
                        new System.Data.SqlClient.SqlParameter("@Original_EmployCode", System.Data.SqlDbType.NVarChar, 20, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "EmployCode", System.Data.DataRowVersion.Original, null),
                        new System.Data.SqlClient.SqlParameter("@Original_MoRoutingShiftId", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "MoRoutingShiftId", System.Data.DataRowVersion.Original, null),
                        new System.Data.SqlClient.SqlParameter("@Original_QualifiedQty", System.Data.SqlDbType.Decimal, 13, System.Data.ParameterDirection.Input, false, ((byte)(28)), ((byte)(6)), "QualifiedQty", System.Data.DataRowVersion.Original, null),
                        new System.Data.SqlClient.SqlParameter("@Original_QualifiedReasonCode", System.Data.SqlDbType.NVarChar, 10, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "QualifiedReasonCode", System.Data.DataRowVersion.Original, null),
                        new System.Data.SqlClient.SqlParameter("@Original_ReasonCode", System.Data.SqlDbType.NVarChar, 10, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "ReasonCode", System.Data.DataRowVersion.Original, null),
                        new System.Data.SqlClient.SqlParameter("@Original_RefusedQty", System.Data.SqlDbType.Decimal, 13, System.Data.ParameterDirection.Input, false, ((byte)(28)), ((byte)(6)), "RefusedQty", System.Data.DataRowVersion.Original, null),
                        new System.Data.SqlClient.SqlParameter("@Original_RefusedReasonCode", System.Data.SqlDbType.NVarChar, 10, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "RefusedReasonCode", System.Data.DataRowVersion.Original, null),
                        new System.Data.SqlClient.SqlParameter("@Original_ScrapQty", System.Data.SqlDbType.Decimal, 13, System.Data.ParameterDirection.Input, false, ((byte)(28)), ((byte)(6)), "ScrapQty", System.Data.DataRowVersion.Original, null),
                        new System.Data.SqlClient.SqlParameter("@Original_ScrapReasonCode", System.Data.SqlDbType.NVarChar, 10, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "ScrapReasonCode", System.Data.DataRowVersion.Original, null),
                        new System.Data.SqlClient.SqlParameter("@Original_SortSeq", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "SortSeq", System.Data.DataRowVersion.Original, null),
                        new System.Data.SqlClient.SqlParameter("@Original_WorkHr", System.Data.SqlDbType.Decimal, 13, System.Data.ParameterDirection.Input, false, ((byte)(22)), ((byte)(4)), "WorkHr", System.Data.DataRowVersion.Original, null),
                        new System.Data.SqlClient.SqlParameter("@Original_WorkHrReasonDId", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "WorkHrReasonDId", System.Data.DataRowVersion.Original, null),
                        new System.Data.SqlClient.SqlParameter("@Original_WorkShiftId", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "WorkShiftId", System.Data.DataRowVersion.Original, null)});
            // 
            // sqlInsertCommand16
            // 
            this.sqlInsertCommand16.CommandText = resources.GetString("sqlInsertCommand16.CommandText");
            this.sqlInsertCommand16.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
                        new System.Data.SqlClient.SqlParameter("@WorkHrDId", System.Data.SqlDbType.Int, 4, "WorkHrDId"),
                        new System.Data.SqlClient.SqlParameter("@SortSeq", System.Data.SqlDbType.Int, 4, "SortSeq"),
                        new System.Data.SqlClient.SqlParameter("@WorkShiftId", System.Data.SqlDbType.Int, 4, "WorkShiftId"),
                        new System.Data.SqlClient.SqlParameter("@EmployCode", System.Data.SqlDbType.NVarChar, 20, "EmployCode"),
                        new System.Data.SqlClient.SqlParameter("@EQId", System.Data.SqlDbType.Int, 4, "EQId"),
                        new System.Data.SqlClient.SqlParameter("@QualifiedQty", System.Data.SqlDbType.Decimal, 13, System.Data.ParameterDirection.Input, false, ((byte)(28)), ((byte)(6)), "QualifiedQty", System.Data.DataRowVersion.Current, null),
                        new System.Data.SqlClient.SqlParameter("@RefusedQty", System.Data.SqlDbType.Decimal, 13, System.Data.ParameterDirection.Input, false, ((byte)(28)), ((byte)(6)), "RefusedQty", System.Data.DataRowVersion.Current, null),
                        new System.Data.SqlClient.SqlParameter("@ScrapQty", System.Data.SqlDbType.Decimal, 13, System.Data.ParameterDirection.Input, false, ((byte)(28)), ((byte)(6)), "ScrapQty", System.Data.DataRowVersion.Current, null),
                        new System.Data.SqlClient.SqlParameter("@WorkHr", System.Data.SqlDbType.Decimal, 13, System.Data.ParameterDirection.Input, false, ((byte)(22)), ((byte)(4)), "WorkHr", System.Data.DataRowVersion.Current, null),
                        new System.Data.SqlClient.SqlParameter("@Define22", System.Data.SqlDbType.NVarChar, 60, "Define22"),
                        new System.Data.SqlClient.SqlParameter("@Define23", System.Data.SqlDbType.NVarChar, 60, "Define23"),
                        new System.Data.SqlClient.SqlParameter("@Define24", System.Data.SqlDbType.NVarChar, 60, "Define24"),
                        new System.Data.SqlClient.SqlParameter("@Define25", System.Data.SqlDbType.NVarChar, 60, "Define25"),
                        new System.Data.SqlClient.SqlParameter("@Define26", System.Data.SqlDbType.Float, 8, "Define26"),
                        new System.Data.SqlClient.SqlParameter("@Define27", System.Data.SqlDbType.Float, 8, "Define27"),
                        new System.Data.SqlClient.SqlParameter("@Define28", System.Data.SqlDbType.NVarChar, 120, "Define28"),
                        new System.Data.SqlClient.SqlParameter("@Define29", System.Data.SqlDbType.NVarChar, 120, "Define29"),
                        new System.Data.SqlClient.SqlParameter("@Define30", System.Data.SqlDbType.NVarChar, 120, "Define30"),
                        new System.Data.SqlClient.SqlParameter("@Define31", System.Data.SqlDbType.NVarChar, 120, "Define31"),
                        new System.Data.SqlClient.SqlParameter("@Define32", System.Data.SqlDbType.NVarChar, 120, "Define32"),
                        new System.Data.SqlClient.SqlParameter("@Define33", System.Data.SqlDbType.NVarChar, 120, "Define33"),
                        new System.Data.SqlClient.SqlParameter("@Define34", System.Data.SqlDbType.Int, 4, "Define34"),
                        new System.Data.SqlClient.SqlParameter("@Define35", System.Data.SqlDbType.Int, 4, "Define35"),
                        new System.Data.SqlClient.SqlParameter("@Define36", System.Data.SqlDbType.DateTime, 8, "Define36"),
                        new System.Data.SqlClient.SqlParameter("@Define37", System.Data.SqlDbType.DateTime, 8, "Define37"),
                        new System.Data.SqlClient.SqlParameter("@MoRoutingShiftId", System.Data.SqlDbType.Int, 4, "MoRoutingShiftId"),
                        new System.Data.SqlClient.SqlParameter("@ReasonCode", System.Data.SqlDbType.NVarChar, 10, "ReasonCode"),
                        new System.Data.SqlClient.SqlParameter("@QualifiedReasonCode", System.Data.SqlDbType.NVarChar, 10, "QualifiedReasonCode"),
                        new System.Data.SqlClient.SqlParameter("@RefusedReasonCode", System.Data.SqlDbType.NVarChar, 10, "RefusedReasonCode"),
                        new System.Data.SqlClient.SqlParameter("@ScrapReasonCode", System.Data.SqlDbType.NVarChar, 10, "ScrapReasonCode"),
                        new System.Data.SqlClient.SqlParameter("@WorkHrReasonDId", System.Data.SqlDbType.Int, 4, "WorkHrReasonDId")});
            // 
            // sqlSelectCommand16
            // 
            this.sqlSelectCommand16.CommandText = resources.GetString("sqlSelectCommand16.CommandText");
            // 
            // sqlUpdateCommand16
            // 
            this.sqlUpdateCommand16.CommandText = resources.GetString("sqlUpdateCommand16.CommandText");
            this.sqlUpdateCommand16.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
                        new System.Data.SqlClient.SqlParameter("@WorkHrDId", System.Data.SqlDbType.Int, 4, "WorkHrDId"),
                        new System.Data.SqlClient.SqlParameter("@SortSeq", System.Data.SqlDbType.Int, 4, "SortSeq"),
                        new System.Data.SqlClient.SqlParameter("@WorkShiftId", System.Data.SqlDbType.Int, 4, "WorkShiftId"),
                        new System.Data.SqlClient.SqlParameter("@EmployCode", System.Data.SqlDbType.NVarChar, 20, "EmployCode"),
                        new System.Data.SqlClient.SqlParameter("@EQId", System.Data.SqlDbType.Int, 4, "EQId"),
                        new System.Data.SqlClient.SqlParameter("@QualifiedQty", System.Data.SqlDbType.Decimal, 13, System.Data.ParameterDirection.Input, false, ((byte)(28)), ((byte)(6)), "QualifiedQty", System.Data.DataRowVersion.Current, null),
                        new System.Data.SqlClient.SqlParameter("@RefusedQty", System.Data.SqlDbType.Decimal, 13, System.Data.ParameterDirection.Input, false, ((byte)(28)), ((byte)(6)), "RefusedQty", System.Data.DataRowVersion.Current, null),
                        new System.Data.SqlClient.SqlParameter("@ScrapQty", System.Data.SqlDbType.Decimal, 13, System.Data.ParameterDirection.Input, false, ((byte)(28)), ((byte)(6)), "ScrapQty", System.Data.DataRowVersion.Current, null),
                        new System.Data.SqlClient.SqlParameter("@WorkHr", System.Data.SqlDbType.Decimal, 13, System.Data.ParameterDirection.Input, false, ((byte)(22)), ((byte)(4)), "WorkHr", System.Data.DataRowVersion.Current, null),
                        new System.Data.SqlClient.SqlParameter("@Define22", System.Data.SqlDbType.NVarChar, 60, "Define22"),
                        new System.Data.SqlClient.SqlParameter("@Define23", System.Data.SqlDbType.NVarChar, 60, "Define23"),
                        new System.Data.SqlClient.SqlParameter("@Define24", System.Data.SqlDbType.NVarChar, 60, "Define24"),
                        new System.Data.SqlClient.SqlParameter("@Define25", System.Data.SqlDbType.NVarChar, 60, "Define25"),
                        new System.Data.SqlClient.SqlParameter("@Define26", System.Data.SqlDbType.Float, 8, "Define26"),
                        new System.Data.SqlClient.SqlParameter("@Define27", System.Data.SqlDbType.Float, 8, "Define27"),
                        new System.Data.SqlClient.SqlParameter("@Define28", System.Data.SqlDbType.NVarChar, 120, "Define28"),
                        new System.Data.SqlClient.SqlParameter("@Define29", System.Data.SqlDbType.NVarChar, 120, "Define29"),
                        new System.Data.SqlClient.SqlParameter("@Define30", System.Data.SqlDbType.NVarChar, 120, "Define30"),
                        new System.Data.SqlClient.SqlParameter("@Define31", System.Data.SqlDbType.NVarChar, 120, "Define31"),
                        new System.Data.SqlClient.SqlParameter("@Define32", System.Data.SqlDbType.NVarChar, 120, "Define32"),
                        new System.Data.SqlClient.SqlParameter("@Define33", System.Data.SqlDbType.NVarChar, 120, "Define33"),
                        new System.Data.SqlClient.SqlParameter("@Define34", System.Data.SqlDbType.Int, 4, "Define34"),
                        new System.Data.SqlClient.SqlParameter("@Define35", System.Data.SqlDbType.Int, 4, "Define35"),
                        new System.Data.SqlClient.SqlParameter("@Define36", System.Data.SqlDbType.DateTime, 8, "Define36"),
                        new System.Data.SqlClient.SqlParameter("@Define37", System.Data.SqlDbType.DateTime, 8, "Define37"),
                        new System.Data.SqlClient.SqlParameter("@MoRoutingShiftId", System.Data.SqlDbType.Int, 4, "MoRoutingShiftId"),
                        new System.Data.SqlClient.SqlParameter("@ReasonCode", System.Data.SqlDbType.NVarChar, 10, "ReasonCode"),
                        new System.Data.SqlClient.SqlParameter("@QualifiedReasonCode", System.Data.SqlDbType.NVarChar, 10, "QualifiedReasonCode"),
                        new System.Data.SqlClient.SqlParameter("@RefusedReasonCode", System.Data.SqlDbType.NVarChar, 10, "RefusedReasonCode"),
                        new System.Data.SqlClient.SqlParameter("@ScrapReasonCode", System.Data.SqlDbType.NVarChar, 10, "ScrapReasonCode"),
                        new System.Data.SqlClient.SqlParameter("@WorkHrReasonDId", System.Data.SqlDbType.Int, 4, "WorkHrReasonDId"),
                        new System.Data.SqlClient.SqlParameter("@Original_WorkHrDId", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "WorkHrDId", System.Data.DataRowVersion.Original, null),
                        new System.Data.SqlClient.SqlParameter("@Original_Define22", System.Data.SqlDbType.NVarChar, 60, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "Define22", System.Data.DataRowVersion.Original, null),
                        new System.Data.SqlClient.SqlParameter("@Original_Define23", System.Data.SqlDbType.NVarChar, 60, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "Define23", System.Data.DataRowVersion.Original, null),
                        new System.Data.SqlClient.SqlParameter("@Original_Define24", System.Data.SqlDbType.NVarChar, 60, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "Define24", System.Data.DataRowVersion.Original, null),
                        new System.Data.SqlClient.SqlParameter("@Original_Define25", System.Data.SqlDbType.NVarChar, 60, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "Define25", System.Data.DataRowVersion.Original, null),
                        new System.Data.SqlClient.SqlParameter("@Original_Define26", System.Data.SqlDbType.Float, 8, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "Define26", System.Data.DataRowVersion.Original, null),
                        new System.Data.SqlClient.SqlParameter("@Original_Define27", System.Data.SqlDbType.Float, 8, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "Define27", System.Data.DataRowVersion.Original, null),
                        new System.Data.SqlClient.SqlParameter("@Original_Define28", System.Data.SqlDbType.NVarChar, 120, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "Define28", System.Data.DataRowVersion.Original, null),
                        new System.Data.SqlClient.SqlParameter("@Original_Define29", System.Data.SqlDbType.NVarChar, 120, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "Define29", System.Data.DataRowVersion.Original, null),
                        new System.Data.SqlClient.SqlParameter("@Original_Define30", System.Data.SqlDbType.NVarChar, 120, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "Define30", System.Data.DataRowVersion.Original, null),
                        new System.Data.SqlClient.SqlParameter("@Original_Define31", System.Data.SqlDbType.NVarChar, 120, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "Define31", System.Data.DataRowVersion.Original, null),
                        new System.Data.SqlClient.SqlParameter("@Original_Define32", System.Data.SqlDbType.NVarChar, 120, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "Define32", System.Data.DataRowVersion.Original, null),
                        new System.Data.SqlClient.SqlParameter("@Original_Define33", System.Data.SqlDbType.NVarChar, 120, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "Define33", System.Data.DataRowVersion.Original, null),
                        new System.Data.SqlClient.SqlParameter("@Original_Define34", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "Define34", System.Data.DataRowVersion.Original, null),
                        new System.Data.SqlClient.SqlParameter("@Original_Define35", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "Define35", System.Data.DataRowVersion.Original, null),
                        new System.Data.SqlClient.SqlParameter("@Original_Define36", System.Data.SqlDbType.DateTime, 8, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "Define36", System.Data.DataRowVersion.Original, null),
                        new System.Data.SqlClient.SqlParameter("@Original_Define37", System.Data.SqlDbType.DateTime, 8, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "Define37", System.Data.DataRowVersion.Original, null),
                        new System.Data.SqlClient.SqlParameter("@Original_EQId", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "EQId", System.Data.DataRowVersion.Original, null),
                        new System.Data.SqlClient.SqlParameter("@Original_EmployCode", System.Data.SqlDbType.NVarChar, 20, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "EmployCode", System.Data.DataRowVersion.Original, null),
                        new System.Data.SqlClient.SqlParameter("@Original_MoRoutingShiftId", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "MoRoutingShiftId", System.Data.DataRowVersion.Original, null),
                        new System.Data.SqlClient.SqlParameter("@Original_QualifiedQty", System.Data.SqlDbType.Decimal, 13, System.Data.ParameterDirection.Input, false, ((byte)(28)), ((byte)(6)), "QualifiedQty", System.Data.DataRowVersion.Original, null),
                        new System.Data.SqlClient.SqlParameter("@Original_QualifiedReasonCode", System.Data.SqlDbType.NVarChar, 10, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "QualifiedReasonCode", System.Data.DataRowVersion.Original, null),
                        new System.Data.SqlClient.SqlParameter("@Original_ReasonCode", System.Data.SqlDbType.NVarChar, 10, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "ReasonCode", System.Data.DataRowVersion.Original, null),
                        new System.Data.SqlClient.SqlParameter("@Original_RefusedQty", System.Data.SqlDbType.Decimal, 13, System.Data.ParameterDirection.Input, false, ((byte)(28)), ((byte)(6)), "RefusedQty", System.Data.DataRowVersion.Original, null),
                        new System.Data.SqlClient.SqlParameter("@Original_RefusedReasonCode", System.Data.SqlDbType.NVarChar, 10, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "RefusedReasonCode", System.Data.DataRowVersion.Original, null),
                        new System.Data.SqlClient.SqlParameter("@Original_ScrapQty", System.Data.SqlDbType.Decimal, 13, System.Data.ParameterDirection.Input, false, ((byte)(28)), ((byte)(6)), "ScrapQty", System.Data.DataRowVersion.Original, null),
                        new System.Data.SqlClient.SqlParameter("@Original_ScrapReasonCode", System.Data.SqlDbType.NVarChar, 10, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "ScrapReasonCode", System.Data.DataRowVersion.Original, null),
                        new System.Data.SqlClient.SqlParameter("@Original_SortSeq", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "SortSeq", System.Data.DataRowVersion.Original, null),
                        new System.Data.SqlClient.SqlParameter("@Original_WorkHr", System.Data.SqlDbType.Decimal, 13, System.Data.ParameterDirection.Input, false, ((byte)(22)), ((byte)(4)), "WorkHr", System.Data.DataRowVersion.Original, null),
                        new System.Data.SqlClient.SqlParameter("@Original_WorkHrReasonDId", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "WorkHrReasonDId", System.Data.DataRowVersion.Original, null),
                        new System.Data.SqlClient.SqlParameter("@Original_WorkShiftId", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, ((byte)(0)), ((byte)(0)), "WorkShiftId", System.Data.DataRowVersion.Original, null)});
        }
    }
}

namespace SelsaRo.U8.DBArchiver.WELNOREN.V870.MO.DAC
{
    internal class DAC_MoRouting : System.ComponentModel.Component
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Data.SqlClient.SqlCommand sqlSelectCommand8;
        private System.Data.SqlClient.SqlCommand sqlUpdateCommand8;
        private System.Data.SqlClient.SqlCommand sqlInsertCommand12;
        private System.Data.SqlClient.SqlCommand sqlSelectCommand12;
        private System.Data.SqlClient.SqlCommand sqlUpdateCommand12;
        private System.Data.SqlClient.SqlCommand sqlSelectCommand11;
        private System.Data.SqlClient.SqlCommand sqlUpdateCommand11;
        private System.Data.SqlClient.SqlCommand sqlDeleteCommand10;
        private System.Data.SqlClient.SqlCommand sqlSelectCommand10;
        private System.Data.SqlClient.SqlCommand sqlDeleteCommand9;
        private System.Data.SqlClient.SqlCommand sqlInsertCommand9;
        private System.Data.SqlClient.SqlCommand sqlSelectCommand9;
        public System.Data.SqlClient.SqlDataAdapter Da_MoRouting;
        public System.Data.SqlClient.SqlCommand sqlDeleteCommand8;
        public System.Data.SqlClient.SqlCommand sqlInsertCommand8;
        public System.Data.SqlClient.SqlDataAdapter Da_MoRoutingShift;
        public System.Data.SqlClient.SqlCommand sqlDeleteCommand12;
        public System.Data.SqlClient.SqlDataAdapter Da_MoRoutingRes;
        public System.Data.SqlClient.SqlCommand sqlDeleteCommand11;
        public System.Data.SqlClient.SqlCommand sqlInsertCommand11;
        public System.Data.SqlClient.SqlDataAdapter Da_MoRoutingInsp;
        public System.Data.SqlClient.SqlCommand sqlInsertCommand10;
        public System.Data.SqlClient.SqlCommand sqlUpdateCommand10;
        public System.Data.SqlClient.SqlDataAdapter Da_MoRoutingDetail;
        public System.Data.SqlClient.SqlCommand sqlUpdateCommand9;


        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose( bool disposing )
        {
            if( disposing && (components != null) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DAC_MoRouting));
            this.Da_MoRouting = new System.Data.SqlClient.SqlDataAdapter();
            this.sqlDeleteCommand8 = new System.Data.SqlClient.SqlCommand();
            this.sqlInsertCommand8 = new System.Data.SqlClient.SqlCommand();
            this.sqlSelectCommand8 = new System.Data.SqlClient.SqlCommand();
            this.sqlUpdateCommand8 = new System.Data.SqlClient.SqlCommand();
            this.Da_MoRoutingShift = new System.Data.SqlClient.SqlDataAdapter();
            this.sqlDeleteCommand12 = new System.Data.SqlClient.SqlCommand();
            this.sqlInsertCommand12 = new System.Data.SqlClient.SqlCommand();
            this.sqlSelectCommand12 = new System.Data.SqlClient.SqlCommand();
            this.sqlUpdateCommand12 = new System.Data.SqlClient.SqlCommand();
            this.Da_MoRoutingRes = new System.Data.SqlClient.SqlDataAdapter();
            this.sqlDeleteCommand11 = new System.Data.SqlClient.SqlCommand();
            this.sqlInsertCommand11 = new System.Data.SqlClient.SqlCommand();
            this.sqlSelectCommand11 = new System.Data.SqlClient.SqlCommand();
            this.sqlUpdateCommand11 = new System.Data.SqlClient.SqlCommand();
            this.Da_MoRoutingInsp = new System.Data.SqlClient.SqlDataAdapter();
            this.sqlDeleteCommand10 = new System.Data.SqlClient.SqlCommand();
            this.sqlInsertCommand10 = new System.Data.SqlClient.SqlCommand();
            this.sqlSelectCommand10 = new System.Data.SqlClient.SqlCommand();
            this.sqlUpdateCommand10 = new System.Data.SqlClient.SqlCommand();
            this.Da_MoRoutingDetail = new System.Data.SqlClient.SqlDataAdapter();
            this.sqlDeleteCommand9 = new System.Data.SqlClient.SqlCommand();
            this.sqlInsertCommand9 = new System.Data.SqlClient.SqlCommand();
            this.sqlSelectCommand9 = new System.Data.SqlClient.SqlCommand();
            this.sqlUpdateCommand9 = new System.Data.SqlClient.SqlCommand();
            // 
            // Da_MoRouting
            // 
            this.Da_MoRouting.DeleteCommand = this.sqlDeleteCommand8;
            this.Da_MoRouting.InsertCommand = this.sqlInsertCommand8;
            this.Da_MoRouting.SelectCommand = this.sqlSelectCommand8;
            this.Da_MoRouting.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
            new System.Data.Common.DataTableMapping("Table", "sfc_morouting", new System.Data.Common.DataColumnMapping[] {
                        new System.Data.Common.DataColumnMapping("MoRoutingId", "MoRoutingId"),
                        new System.Data.Common.DataColumnMapping("MoId", "MoId"),
                        new System.Data.Common.DataColumnMapping("MoDId", "MoDId"),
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
                        new System.Data.Common.DataColumnMapping("Qty", "Qty")})});
            this.Da_MoRouting.UpdateCommand = this.sqlUpdateCommand8;
            // 
            // sqlDeleteCommand8
            // 
            this.sqlDeleteCommand8.CommandText = resources.GetString("sqlDeleteCommand8.CommandText");
            this.sqlDeleteCommand8.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@Original_MoRoutingId", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, 0, 0, "MoRoutingId", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_CreateDate", System.Data.SqlDbType.DateTime, 8, System.Data.ParameterDirection.Input, false, 0, 0, "CreateDate", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_CreateUser", System.Data.SqlDbType.NVarChar, 20, System.Data.ParameterDirection.Input, false, 0, 0, "CreateUser", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_Define1", System.Data.SqlDbType.NVarChar, 20, System.Data.ParameterDirection.Input, false, 0, 0, "Define1", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_Define10", System.Data.SqlDbType.NVarChar, 60, System.Data.ParameterDirection.Input, false, 0, 0, "Define10", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_Define11", System.Data.SqlDbType.NVarChar, 120, System.Data.ParameterDirection.Input, false, 0, 0, "Define11", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_Define12", System.Data.SqlDbType.NVarChar, 120, System.Data.ParameterDirection.Input, false, 0, 0, "Define12", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_Define13", System.Data.SqlDbType.NVarChar, 120, System.Data.ParameterDirection.Input, false, 0, 0, "Define13", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_Define14", System.Data.SqlDbType.NVarChar, 120, System.Data.ParameterDirection.Input, false, 0, 0, "Define14", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_Define15", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, 0, 0, "Define15", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_Define16", System.Data.SqlDbType.Float, 8, System.Data.ParameterDirection.Input, false, 0, 0, "Define16", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_Define2", System.Data.SqlDbType.NVarChar, 20, System.Data.ParameterDirection.Input, false, 0, 0, "Define2", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_Define3", System.Data.SqlDbType.NVarChar, 20, System.Data.ParameterDirection.Input, false, 0, 0, "Define3", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_Define4", System.Data.SqlDbType.DateTime, 8, System.Data.ParameterDirection.Input, false, 0, 0, "Define4", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_Define5", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, 0, 0, "Define5", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_Define6", System.Data.SqlDbType.DateTime, 8, System.Data.ParameterDirection.Input, false, 0, 0, "Define6", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_Define7", System.Data.SqlDbType.Float, 8, System.Data.ParameterDirection.Input, false, 0, 0, "Define7", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_Define8", System.Data.SqlDbType.NVarChar, 4, System.Data.ParameterDirection.Input, false, 0, 0, "Define8", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_Define9", System.Data.SqlDbType.NVarChar, 8, System.Data.ParameterDirection.Input, false, 0, 0, "Define9", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_MoDId", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, 0, 0, "MoDId", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_MoId", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, 0, 0, "MoId", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_ModifyDate", System.Data.SqlDbType.DateTime, 8, System.Data.ParameterDirection.Input, false, 0, 0, "ModifyDate", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_ModifyUser", System.Data.SqlDbType.NVarChar, 20, System.Data.ParameterDirection.Input, false, 0, 0, "ModifyUser", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_Qty", System.Data.SqlDbType.Decimal, 13, System.Data.ParameterDirection.Input, false, 28, 6, "Qty", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_UpdCount", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, 0, 0, "UpdCount", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_VTid", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, 0, 0, "VTid", System.Data.DataRowVersion.Original, null)});
            // 
            // sqlInsertCommand8
            // 
            this.sqlInsertCommand8.CommandText = resources.GetString("sqlInsertCommand8.CommandText");
            this.sqlInsertCommand8.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@MoRoutingId", System.Data.SqlDbType.Int, 4, "MoRoutingId"),
            new System.Data.SqlClient.SqlParameter("@MoId", System.Data.SqlDbType.Int, 4, "MoId"),
            new System.Data.SqlClient.SqlParameter("@MoDId", System.Data.SqlDbType.Int, 4, "MoDId"),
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
            new System.Data.SqlClient.SqlParameter("@Qty", System.Data.SqlDbType.Decimal, 13, System.Data.ParameterDirection.Input, false, 28, 6, "Qty", System.Data.DataRowVersion.Current, null)});
            // 
            // sqlSelectCommand8
            // 
            this.sqlSelectCommand8.CommandText = resources.GetString("sqlSelectCommand8.CommandText");
            // 
            // sqlUpdateCommand8
            // 
            this.sqlUpdateCommand8.CommandText = resources.GetString("sqlUpdateCommand8.CommandText");
            this.sqlUpdateCommand8.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@MoRoutingId", System.Data.SqlDbType.Int, 4, "MoRoutingId"),
            new System.Data.SqlClient.SqlParameter("@MoId", System.Data.SqlDbType.Int, 4, "MoId"),
            new System.Data.SqlClient.SqlParameter("@MoDId", System.Data.SqlDbType.Int, 4, "MoDId"),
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
            new System.Data.SqlClient.SqlParameter("@Qty", System.Data.SqlDbType.Decimal, 13, System.Data.ParameterDirection.Input, false, 28, 6, "Qty", System.Data.DataRowVersion.Current, null),
            new System.Data.SqlClient.SqlParameter("@Original_MoRoutingId", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, 0, 0, "MoRoutingId", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_CreateDate", System.Data.SqlDbType.DateTime, 8, System.Data.ParameterDirection.Input, false, 0, 0, "CreateDate", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_CreateUser", System.Data.SqlDbType.NVarChar, 20, System.Data.ParameterDirection.Input, false, 0, 0, "CreateUser", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_Define1", System.Data.SqlDbType.NVarChar, 20, System.Data.ParameterDirection.Input, false, 0, 0, "Define1", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_Define10", System.Data.SqlDbType.NVarChar, 60, System.Data.ParameterDirection.Input, false, 0, 0, "Define10", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_Define11", System.Data.SqlDbType.NVarChar, 120, System.Data.ParameterDirection.Input, false, 0, 0, "Define11", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_Define12", System.Data.SqlDbType.NVarChar, 120, System.Data.ParameterDirection.Input, false, 0, 0, "Define12", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_Define13", System.Data.SqlDbType.NVarChar, 120, System.Data.ParameterDirection.Input, false, 0, 0, "Define13", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_Define14", System.Data.SqlDbType.NVarChar, 120, System.Data.ParameterDirection.Input, false, 0, 0, "Define14", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_Define15", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, 0, 0, "Define15", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_Define16", System.Data.SqlDbType.Float, 8, System.Data.ParameterDirection.Input, false, 0, 0, "Define16", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_Define2", System.Data.SqlDbType.NVarChar, 20, System.Data.ParameterDirection.Input, false, 0, 0, "Define2", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_Define3", System.Data.SqlDbType.NVarChar, 20, System.Data.ParameterDirection.Input, false, 0, 0, "Define3", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_Define4", System.Data.SqlDbType.DateTime, 8, System.Data.ParameterDirection.Input, false, 0, 0, "Define4", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_Define5", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, 0, 0, "Define5", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_Define6", System.Data.SqlDbType.DateTime, 8, System.Data.ParameterDirection.Input, false, 0, 0, "Define6", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_Define7", System.Data.SqlDbType.Float, 8, System.Data.ParameterDirection.Input, false, 0, 0, "Define7", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_Define8", System.Data.SqlDbType.NVarChar, 4, System.Data.ParameterDirection.Input, false, 0, 0, "Define8", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_Define9", System.Data.SqlDbType.NVarChar, 8, System.Data.ParameterDirection.Input, false, 0, 0, "Define9", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_MoDId", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, 0, 0, "MoDId", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_MoId", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, 0, 0, "MoId", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_ModifyDate", System.Data.SqlDbType.DateTime, 8, System.Data.ParameterDirection.Input, false, 0, 0, "ModifyDate", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_ModifyUser", System.Data.SqlDbType.NVarChar, 20, System.Data.ParameterDirection.Input, false, 0, 0, "ModifyUser", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_Qty", System.Data.SqlDbType.Decimal, 13, System.Data.ParameterDirection.Input, false, 28, 6, "Qty", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_UpdCount", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, 0, 0, "UpdCount", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_VTid", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, 0, 0, "VTid", System.Data.DataRowVersion.Original, null)});
            // 
            // Da_MoRoutingShift
            // 
            this.Da_MoRoutingShift.DeleteCommand = this.sqlDeleteCommand12;
            this.Da_MoRoutingShift.InsertCommand = this.sqlInsertCommand12;
            this.Da_MoRoutingShift.SelectCommand = this.sqlSelectCommand12;
            this.Da_MoRoutingShift.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
            new System.Data.Common.DataTableMapping("Table", "sfc_moroutingshift", new System.Data.Common.DataColumnMapping[] {
                        new System.Data.Common.DataColumnMapping("MoRoutingShiftId", "MoRoutingShiftId"),
                        new System.Data.Common.DataColumnMapping("MoRoutingDId", "MoRoutingDId"),
                        new System.Data.Common.DataColumnMapping("SortSeq", "SortSeq"),
                        new System.Data.Common.DataColumnMapping("WorkShiftId", "WorkShiftId"),
                        new System.Data.Common.DataColumnMapping("Qty", "Qty"),
                        new System.Data.Common.DataColumnMapping("CompletedQty", "CompletedQty"),
                        new System.Data.Common.DataColumnMapping("EmployCode", "EmployCode"),
                        new System.Data.Common.DataColumnMapping("EQId", "EQId"),
                        new System.Data.Common.DataColumnMapping("Remark", "Remark"),
                        new System.Data.Common.DataColumnMapping("AuxQty", "AuxQty")})});
            this.Da_MoRoutingShift.UpdateCommand = this.sqlUpdateCommand12;
            // 
            // sqlDeleteCommand12
            // 
            this.sqlDeleteCommand12.CommandText = resources.GetString("sqlDeleteCommand12.CommandText");
            this.sqlDeleteCommand12.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@Original_MoRoutingShiftId", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, 0, 0, "MoRoutingShiftId", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_AuxQty", System.Data.SqlDbType.Decimal, 13, System.Data.ParameterDirection.Input, false, 28, 6, "AuxQty", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_CompletedQty", System.Data.SqlDbType.Decimal, 13, System.Data.ParameterDirection.Input, false, 28, 6, "CompletedQty", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_EQId", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, 0, 0, "EQId", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_EmployCode", System.Data.SqlDbType.NVarChar, 20, System.Data.ParameterDirection.Input, false, 0, 0, "EmployCode", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_MoRoutingDId", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, 0, 0, "MoRoutingDId", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_Qty", System.Data.SqlDbType.Decimal, 13, System.Data.ParameterDirection.Input, false, 28, 6, "Qty", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_Remark", System.Data.SqlDbType.NVarChar, 255, System.Data.ParameterDirection.Input, false, 0, 0, "Remark", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_SortSeq", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, 0, 0, "SortSeq", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_WorkShiftId", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, 0, 0, "WorkShiftId", System.Data.DataRowVersion.Original, null)});
            // 
            // sqlInsertCommand12
            // 
            this.sqlInsertCommand12.CommandText = resources.GetString("sqlInsertCommand12.CommandText");
            this.sqlInsertCommand12.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@MoRoutingShiftId", System.Data.SqlDbType.Int, 4, "MoRoutingShiftId"),
            new System.Data.SqlClient.SqlParameter("@MoRoutingDId", System.Data.SqlDbType.Int, 4, "MoRoutingDId"),
            new System.Data.SqlClient.SqlParameter("@SortSeq", System.Data.SqlDbType.Int, 4, "SortSeq"),
            new System.Data.SqlClient.SqlParameter("@WorkShiftId", System.Data.SqlDbType.Int, 4, "WorkShiftId"),
            new System.Data.SqlClient.SqlParameter("@Qty", System.Data.SqlDbType.Decimal, 13, System.Data.ParameterDirection.Input, false, 28, 6, "Qty", System.Data.DataRowVersion.Current, null),
            new System.Data.SqlClient.SqlParameter("@CompletedQty", System.Data.SqlDbType.Decimal, 13, System.Data.ParameterDirection.Input, false, 28, 6, "CompletedQty", System.Data.DataRowVersion.Current, null),
            new System.Data.SqlClient.SqlParameter("@EmployCode", System.Data.SqlDbType.NVarChar, 20, "EmployCode"),
            new System.Data.SqlClient.SqlParameter("@EQId", System.Data.SqlDbType.Int, 4, "EQId"),
            new System.Data.SqlClient.SqlParameter("@Remark", System.Data.SqlDbType.NVarChar, 255, "Remark"),
            new System.Data.SqlClient.SqlParameter("@AuxQty", System.Data.SqlDbType.Decimal, 13, System.Data.ParameterDirection.Input, false, 28, 6, "AuxQty", System.Data.DataRowVersion.Current, null)});
            // 
            // sqlSelectCommand12
            // 
            this.sqlSelectCommand12.CommandText = "SELECT MoRoutingShiftId, MoRoutingDId, SortSeq, WorkShiftId, Qty, CompletedQty, E" +
    "mployCode, EQId, Remark, AuxQty FROM sfc_moroutingshift";
            // 
            // sqlUpdateCommand12
            // 
            this.sqlUpdateCommand12.CommandText = resources.GetString("sqlUpdateCommand12.CommandText");
            this.sqlUpdateCommand12.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@MoRoutingShiftId", System.Data.SqlDbType.Int, 4, "MoRoutingShiftId"),
            new System.Data.SqlClient.SqlParameter("@MoRoutingDId", System.Data.SqlDbType.Int, 4, "MoRoutingDId"),
            new System.Data.SqlClient.SqlParameter("@SortSeq", System.Data.SqlDbType.Int, 4, "SortSeq"),
            new System.Data.SqlClient.SqlParameter("@WorkShiftId", System.Data.SqlDbType.Int, 4, "WorkShiftId"),
            new System.Data.SqlClient.SqlParameter("@Qty", System.Data.SqlDbType.Decimal, 13, System.Data.ParameterDirection.Input, false, 28, 6, "Qty", System.Data.DataRowVersion.Current, null),
            new System.Data.SqlClient.SqlParameter("@CompletedQty", System.Data.SqlDbType.Decimal, 13, System.Data.ParameterDirection.Input, false, 28, 6, "CompletedQty", System.Data.DataRowVersion.Current, null),
            new System.Data.SqlClient.SqlParameter("@EmployCode", System.Data.SqlDbType.NVarChar, 20, "EmployCode"),
            new System.Data.SqlClient.SqlParameter("@EQId", System.Data.SqlDbType.Int, 4, "EQId"),
            new System.Data.SqlClient.SqlParameter("@Remark", System.Data.SqlDbType.NVarChar, 255, "Remark"),
            new System.Data.SqlClient.SqlParameter("@AuxQty", System.Data.SqlDbType.Decimal, 13, System.Data.ParameterDirection.Input, false, 28, 6, "AuxQty", System.Data.DataRowVersion.Current, null),
            new System.Data.SqlClient.SqlParameter("@Original_MoRoutingShiftId", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, 0, 0, "MoRoutingShiftId", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_AuxQty", System.Data.SqlDbType.Decimal, 13, System.Data.ParameterDirection.Input, false, 28, 6, "AuxQty", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_CompletedQty", System.Data.SqlDbType.Decimal, 13, System.Data.ParameterDirection.Input, false, 28, 6, "CompletedQty", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_EQId", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, 0, 0, "EQId", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_EmployCode", System.Data.SqlDbType.NVarChar, 20, System.Data.ParameterDirection.Input, false, 0, 0, "EmployCode", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_MoRoutingDId", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, 0, 0, "MoRoutingDId", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_Qty", System.Data.SqlDbType.Decimal, 13, System.Data.ParameterDirection.Input, false, 28, 6, "Qty", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_Remark", System.Data.SqlDbType.NVarChar, 255, System.Data.ParameterDirection.Input, false, 0, 0, "Remark", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_SortSeq", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, 0, 0, "SortSeq", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_WorkShiftId", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, 0, 0, "WorkShiftId", System.Data.DataRowVersion.Original, null)});
            // 
            // Da_MoRoutingRes
            // 
            this.Da_MoRoutingRes.DeleteCommand = this.sqlDeleteCommand11;
            this.Da_MoRoutingRes.InsertCommand = this.sqlInsertCommand11;
            this.Da_MoRoutingRes.SelectCommand = this.sqlSelectCommand11;
            this.Da_MoRoutingRes.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
            new System.Data.Common.DataTableMapping("Table", "sfc_moroutingres", new System.Data.Common.DataColumnMapping[] {
                        new System.Data.Common.DataColumnMapping("MoRoutingResId", "MoRoutingResId"),
                        new System.Data.Common.DataColumnMapping("MoRoutingDId", "MoRoutingDId"),
                        new System.Data.Common.DataColumnMapping("ResSeq", "ResSeq"),
                        new System.Data.Common.DataColumnMapping("ResId", "ResId"),
                        new System.Data.Common.DataColumnMapping("BaseType", "BaseType"),
                        new System.Data.Common.DataColumnMapping("WorkHour", "WorkHour"),
                        new System.Data.Common.DataColumnMapping("PlanFlag", "PlanFlag"),
                        new System.Data.Common.DataColumnMapping("ResActivity", "ResActivity"),
                        new System.Data.Common.DataColumnMapping("VTid", "VTid"),
                        new System.Data.Common.DataColumnMapping("ResQty", "ResQty"),
                        new System.Data.Common.DataColumnMapping("EffRate", "EffRate"),
                        new System.Data.Common.DataColumnMapping("FeeType", "FeeType")})});
            this.Da_MoRoutingRes.UpdateCommand = this.sqlUpdateCommand11;
            // 
            // sqlDeleteCommand11
            // 
            this.sqlDeleteCommand11.CommandText = resources.GetString("sqlDeleteCommand11.CommandText");
            this.sqlDeleteCommand11.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@Original_MoRoutingResId", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, 0, 0, "MoRoutingResId", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_BaseType", System.Data.SqlDbType.TinyInt, 1, System.Data.ParameterDirection.Input, false, 0, 0, "BaseType", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_EffRate", System.Data.SqlDbType.Decimal, 5, System.Data.ParameterDirection.Input, false, 6, 3, "EffRate", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_FeeType", System.Data.SqlDbType.TinyInt, 1, System.Data.ParameterDirection.Input, false, 0, 0, "FeeType", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_MoRoutingDId", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, 0, 0, "MoRoutingDId", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_PlanFlag", System.Data.SqlDbType.TinyInt, 1, System.Data.ParameterDirection.Input, false, 0, 0, "PlanFlag", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_ResActivity", System.Data.SqlDbType.NVarChar, 60, System.Data.ParameterDirection.Input, false, 0, 0, "ResActivity", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_ResId", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, 0, 0, "ResId", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_ResQty", System.Data.SqlDbType.Decimal, 13, System.Data.ParameterDirection.Input, false, 28, 6, "ResQty", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_ResSeq", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, 0, 0, "ResSeq", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_VTid", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, 0, 0, "VTid", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_WorkHour", System.Data.SqlDbType.Decimal, 13, System.Data.ParameterDirection.Input, false, 22, 4, "WorkHour", System.Data.DataRowVersion.Original, null)});
            // 
            // sqlInsertCommand11
            // 
            this.sqlInsertCommand11.CommandText = resources.GetString("sqlInsertCommand11.CommandText");
            this.sqlInsertCommand11.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@MoRoutingResId", System.Data.SqlDbType.Int, 4, "MoRoutingResId"),
            new System.Data.SqlClient.SqlParameter("@MoRoutingDId", System.Data.SqlDbType.Int, 4, "MoRoutingDId"),
            new System.Data.SqlClient.SqlParameter("@ResSeq", System.Data.SqlDbType.Int, 4, "ResSeq"),
            new System.Data.SqlClient.SqlParameter("@ResId", System.Data.SqlDbType.Int, 4, "ResId"),
            new System.Data.SqlClient.SqlParameter("@BaseType", System.Data.SqlDbType.TinyInt, 1, "BaseType"),
            new System.Data.SqlClient.SqlParameter("@WorkHour", System.Data.SqlDbType.Decimal, 13, System.Data.ParameterDirection.Input, false, 22, 4, "WorkHour", System.Data.DataRowVersion.Current, null),
            new System.Data.SqlClient.SqlParameter("@PlanFlag", System.Data.SqlDbType.TinyInt, 1, "PlanFlag"),
            new System.Data.SqlClient.SqlParameter("@ResActivity", System.Data.SqlDbType.NVarChar, 60, "ResActivity"),
            new System.Data.SqlClient.SqlParameter("@VTid", System.Data.SqlDbType.Int, 4, "VTid"),
            new System.Data.SqlClient.SqlParameter("@ResQty", System.Data.SqlDbType.Decimal, 13, System.Data.ParameterDirection.Input, false, 28, 6, "ResQty", System.Data.DataRowVersion.Current, null),
            new System.Data.SqlClient.SqlParameter("@EffRate", System.Data.SqlDbType.Decimal, 5, System.Data.ParameterDirection.Input, false, 6, 3, "EffRate", System.Data.DataRowVersion.Current, null),
            new System.Data.SqlClient.SqlParameter("@FeeType", System.Data.SqlDbType.TinyInt, 1, "FeeType")});
            // 
            // sqlSelectCommand11
            // 
            this.sqlSelectCommand11.CommandText = "SELECT MoRoutingResId, MoRoutingDId, ResSeq, ResId, BaseType, WorkHour, PlanFlag" +
    ", ResActivity, VTid, ResQty, EffRate, FeeType FROM sfc_moroutingres";
            // 
            // sqlUpdateCommand11
            // 
            this.sqlUpdateCommand11.CommandText = resources.GetString("sqlUpdateCommand11.CommandText");
            this.sqlUpdateCommand11.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@MoRoutingResId", System.Data.SqlDbType.Int, 4, "MoRoutingResId"),
            new System.Data.SqlClient.SqlParameter("@MoRoutingDId", System.Data.SqlDbType.Int, 4, "MoRoutingDId"),
            new System.Data.SqlClient.SqlParameter("@ResSeq", System.Data.SqlDbType.Int, 4, "ResSeq"),
            new System.Data.SqlClient.SqlParameter("@ResId", System.Data.SqlDbType.Int, 4, "ResId"),
            new System.Data.SqlClient.SqlParameter("@BaseType", System.Data.SqlDbType.TinyInt, 1, "BaseType"),
            new System.Data.SqlClient.SqlParameter("@WorkHour", System.Data.SqlDbType.Decimal, 13, System.Data.ParameterDirection.Input, false, 22, 4, "WorkHour", System.Data.DataRowVersion.Current, null),
            new System.Data.SqlClient.SqlParameter("@PlanFlag", System.Data.SqlDbType.TinyInt, 1, "PlanFlag"),
            new System.Data.SqlClient.SqlParameter("@ResActivity", System.Data.SqlDbType.NVarChar, 60, "ResActivity"),
            new System.Data.SqlClient.SqlParameter("@VTid", System.Data.SqlDbType.Int, 4, "VTid"),
            new System.Data.SqlClient.SqlParameter("@ResQty", System.Data.SqlDbType.Decimal, 13, System.Data.ParameterDirection.Input, false, 28, 6, "ResQty", System.Data.DataRowVersion.Current, null),
            new System.Data.SqlClient.SqlParameter("@EffRate", System.Data.SqlDbType.Decimal, 5, System.Data.ParameterDirection.Input, false, 6, 3, "EffRate", System.Data.DataRowVersion.Current, null),
            new System.Data.SqlClient.SqlParameter("@FeeType", System.Data.SqlDbType.TinyInt, 1, "FeeType"),
            new System.Data.SqlClient.SqlParameter("@Original_MoRoutingResId", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, 0, 0, "MoRoutingResId", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_BaseType", System.Data.SqlDbType.TinyInt, 1, System.Data.ParameterDirection.Input, false, 0, 0, "BaseType", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_EffRate", System.Data.SqlDbType.Decimal, 5, System.Data.ParameterDirection.Input, false, 6, 3, "EffRate", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_FeeType", System.Data.SqlDbType.TinyInt, 1, System.Data.ParameterDirection.Input, false, 0, 0, "FeeType", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_MoRoutingDId", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, 0, 0, "MoRoutingDId", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_PlanFlag", System.Data.SqlDbType.TinyInt, 1, System.Data.ParameterDirection.Input, false, 0, 0, "PlanFlag", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_ResActivity", System.Data.SqlDbType.NVarChar, 60, System.Data.ParameterDirection.Input, false, 0, 0, "ResActivity", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_ResId", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, 0, 0, "ResId", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_ResQty", System.Data.SqlDbType.Decimal, 13, System.Data.ParameterDirection.Input, false, 28, 6, "ResQty", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_ResSeq", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, 0, 0, "ResSeq", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_VTid", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, 0, 0, "VTid", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_WorkHour", System.Data.SqlDbType.Decimal, 13, System.Data.ParameterDirection.Input, false, 22, 4, "WorkHour", System.Data.DataRowVersion.Original, null)});
            // 
            // Da_MoRoutingInsp
            // 
            this.Da_MoRoutingInsp.DeleteCommand = this.sqlDeleteCommand10;
            this.Da_MoRoutingInsp.InsertCommand = this.sqlInsertCommand10;
            this.Da_MoRoutingInsp.SelectCommand = this.sqlSelectCommand10;
            this.Da_MoRoutingInsp.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
            new System.Data.Common.DataTableMapping("Table", "sfc_moroutinginsp", new System.Data.Common.DataColumnMapping[] {
                        new System.Data.Common.DataColumnMapping("MoRoutingInspId", "MoRoutingInspId"),
                        new System.Data.Common.DataColumnMapping("QtMethod", "QtMethod"),
                        new System.Data.Common.DataColumnMapping("DtMethod", "DtMethod"),
                        new System.Data.Common.DataColumnMapping("DtRate", "DtRate"),
                        new System.Data.Common.DataColumnMapping("DtNum", "DtNum"),
                        new System.Data.Common.DataColumnMapping("DtStyle", "DtStyle"),
                        new System.Data.Common.DataColumnMapping("DtUnit", "DtUnit"),
                        new System.Data.Common.DataColumnMapping("QcProjectId", "QcProjectId"),
                        new System.Data.Common.DataColumnMapping("QtLevel", "QtLevel"),
                        new System.Data.Common.DataColumnMapping("AqlVal", "AqlVal"),
                        new System.Data.Common.DataColumnMapping("MoRoutingDId", "MoRoutingDId"),
                        new System.Data.Common.DataColumnMapping("VTid", "VTid"),
                        new System.Data.Common.DataColumnMapping("CruleCode", "CruleCode"),
                        new System.Data.Common.DataColumnMapping("ItestRule", "ItestRule"),
                        new System.Data.Common.DataColumnMapping("OpTransType", "OpTransType")})});
            this.Da_MoRoutingInsp.UpdateCommand = this.sqlUpdateCommand10;
            // 
            // sqlDeleteCommand10
            // 
            this.sqlDeleteCommand10.CommandText = resources.GetString("sqlDeleteCommand10.CommandText");
            this.sqlDeleteCommand10.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@Original_MoRoutingInspId", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, 0, 0, "MoRoutingInspId", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_AqlVal", System.Data.SqlDbType.NVarChar, 20, System.Data.ParameterDirection.Input, false, 0, 0, "AqlVal", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_CruleCode", System.Data.SqlDbType.NVarChar, 20, System.Data.ParameterDirection.Input, false, 0, 0, "CruleCode", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_DtMethod", System.Data.SqlDbType.SmallInt, 2, System.Data.ParameterDirection.Input, false, 0, 0, "DtMethod", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_DtNum", System.Data.SqlDbType.Decimal, 13, System.Data.ParameterDirection.Input, false, 28, 6, "DtNum", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_DtRate", System.Data.SqlDbType.Decimal, 5, System.Data.ParameterDirection.Input, false, 6, 3, "DtRate", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_DtStyle", System.Data.SqlDbType.SmallInt, 2, System.Data.ParameterDirection.Input, false, 0, 0, "DtStyle", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_DtUnit", System.Data.SqlDbType.NVarChar, 35, System.Data.ParameterDirection.Input, false, 0, 0, "DtUnit", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_ItestRule", System.Data.SqlDbType.TinyInt, 1, System.Data.ParameterDirection.Input, false, 0, 0, "ItestRule", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_MoRoutingDId", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, 0, 0, "MoRoutingDId", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_OpTransType", System.Data.SqlDbType.TinyInt, 1, System.Data.ParameterDirection.Input, false, 0, 0, "OpTransType", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_QcProjectId", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, 0, 0, "QcProjectId", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_QtLevel", System.Data.SqlDbType.SmallInt, 2, System.Data.ParameterDirection.Input, false, 0, 0, "QtLevel", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_QtMethod", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, 0, 0, "QtMethod", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_VTid", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, 0, 0, "VTid", System.Data.DataRowVersion.Original, null)});
            // 
            // sqlInsertCommand10
            // 
            this.sqlInsertCommand10.CommandText = resources.GetString("sqlInsertCommand10.CommandText");
            this.sqlInsertCommand10.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@MoRoutingInspId", System.Data.SqlDbType.Int, 4, "MoRoutingInspId"),
            new System.Data.SqlClient.SqlParameter("@QtMethod", System.Data.SqlDbType.Int, 4, "QtMethod"),
            new System.Data.SqlClient.SqlParameter("@DtMethod", System.Data.SqlDbType.SmallInt, 2, "DtMethod"),
            new System.Data.SqlClient.SqlParameter("@DtRate", System.Data.SqlDbType.Decimal, 5, System.Data.ParameterDirection.Input, false, 6, 3, "DtRate", System.Data.DataRowVersion.Current, null),
            new System.Data.SqlClient.SqlParameter("@DtNum", System.Data.SqlDbType.Decimal, 13, System.Data.ParameterDirection.Input, false, 28, 6, "DtNum", System.Data.DataRowVersion.Current, null),
            new System.Data.SqlClient.SqlParameter("@DtStyle", System.Data.SqlDbType.SmallInt, 2, "DtStyle"),
            new System.Data.SqlClient.SqlParameter("@DtUnit", System.Data.SqlDbType.NVarChar, 35, "DtUnit"),
            new System.Data.SqlClient.SqlParameter("@QcProjectId", System.Data.SqlDbType.Int, 4, "QcProjectId"),
            new System.Data.SqlClient.SqlParameter("@QtLevel", System.Data.SqlDbType.SmallInt, 2, "QtLevel"),
            new System.Data.SqlClient.SqlParameter("@AqlVal", System.Data.SqlDbType.NVarChar, 20, "AqlVal"),
            new System.Data.SqlClient.SqlParameter("@MoRoutingDId", System.Data.SqlDbType.Int, 4, "MoRoutingDId"),
            new System.Data.SqlClient.SqlParameter("@VTid", System.Data.SqlDbType.Int, 4, "VTid"),
            new System.Data.SqlClient.SqlParameter("@CruleCode", System.Data.SqlDbType.NVarChar, 20, "CruleCode"),
            new System.Data.SqlClient.SqlParameter("@ItestRule", System.Data.SqlDbType.TinyInt, 1, "ItestRule"),
            new System.Data.SqlClient.SqlParameter("@OpTransType", System.Data.SqlDbType.TinyInt, 1, "OpTransType")});
            // 
            // sqlSelectCommand10
            // 
            this.sqlSelectCommand10.CommandText = "SELECT MoRoutingInspId, QtMethod, DtMethod, DtRate, DtNum, DtStyle, DtUnit, QcPro" +
    "jectId, QtLevel, AqlVal, MoRoutingDId, VTid, CruleCode, ItestRule, OpTransType F" +
    "ROM sfc_moroutinginsp";
            // 
            // sqlUpdateCommand10
            // 
            this.sqlUpdateCommand10.CommandText = resources.GetString("sqlUpdateCommand10.CommandText");
            this.sqlUpdateCommand10.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@MoRoutingInspId", System.Data.SqlDbType.Int, 4, "MoRoutingInspId"),
            new System.Data.SqlClient.SqlParameter("@QtMethod", System.Data.SqlDbType.Int, 4, "QtMethod"),
            new System.Data.SqlClient.SqlParameter("@DtMethod", System.Data.SqlDbType.SmallInt, 2, "DtMethod"),
            new System.Data.SqlClient.SqlParameter("@DtRate", System.Data.SqlDbType.Decimal, 5, System.Data.ParameterDirection.Input, false, 6, 3, "DtRate", System.Data.DataRowVersion.Current, null),
            new System.Data.SqlClient.SqlParameter("@DtNum", System.Data.SqlDbType.Decimal, 13, System.Data.ParameterDirection.Input, false, 28, 6, "DtNum", System.Data.DataRowVersion.Current, null),
            new System.Data.SqlClient.SqlParameter("@DtStyle", System.Data.SqlDbType.SmallInt, 2, "DtStyle"),
            new System.Data.SqlClient.SqlParameter("@DtUnit", System.Data.SqlDbType.NVarChar, 35, "DtUnit"),
            new System.Data.SqlClient.SqlParameter("@QcProjectId", System.Data.SqlDbType.Int, 4, "QcProjectId"),
            new System.Data.SqlClient.SqlParameter("@QtLevel", System.Data.SqlDbType.SmallInt, 2, "QtLevel"),
            new System.Data.SqlClient.SqlParameter("@AqlVal", System.Data.SqlDbType.NVarChar, 20, "AqlVal"),
            new System.Data.SqlClient.SqlParameter("@MoRoutingDId", System.Data.SqlDbType.Int, 4, "MoRoutingDId"),
            new System.Data.SqlClient.SqlParameter("@VTid", System.Data.SqlDbType.Int, 4, "VTid"),
            new System.Data.SqlClient.SqlParameter("@CruleCode", System.Data.SqlDbType.NVarChar, 20, "CruleCode"),
            new System.Data.SqlClient.SqlParameter("@ItestRule", System.Data.SqlDbType.TinyInt, 1, "ItestRule"),
            new System.Data.SqlClient.SqlParameter("@OpTransType", System.Data.SqlDbType.TinyInt, 1, "OpTransType"),
            new System.Data.SqlClient.SqlParameter("@Original_MoRoutingInspId", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, 0, 0, "MoRoutingInspId", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_AqlVal", System.Data.SqlDbType.NVarChar, 20, System.Data.ParameterDirection.Input, false, 0, 0, "AqlVal", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_CruleCode", System.Data.SqlDbType.NVarChar, 20, System.Data.ParameterDirection.Input, false, 0, 0, "CruleCode", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_DtMethod", System.Data.SqlDbType.SmallInt, 2, System.Data.ParameterDirection.Input, false, 0, 0, "DtMethod", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_DtNum", System.Data.SqlDbType.Decimal, 13, System.Data.ParameterDirection.Input, false, 28, 6, "DtNum", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_DtRate", System.Data.SqlDbType.Decimal, 5, System.Data.ParameterDirection.Input, false, 6, 3, "DtRate", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_DtStyle", System.Data.SqlDbType.SmallInt, 2, System.Data.ParameterDirection.Input, false, 0, 0, "DtStyle", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_DtUnit", System.Data.SqlDbType.NVarChar, 35, System.Data.ParameterDirection.Input, false, 0, 0, "DtUnit", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_ItestRule", System.Data.SqlDbType.TinyInt, 1, System.Data.ParameterDirection.Input, false, 0, 0, "ItestRule", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_MoRoutingDId", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, 0, 0, "MoRoutingDId", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_OpTransType", System.Data.SqlDbType.TinyInt, 1, System.Data.ParameterDirection.Input, false, 0, 0, "OpTransType", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_QcProjectId", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, 0, 0, "QcProjectId", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_QtLevel", System.Data.SqlDbType.SmallInt, 2, System.Data.ParameterDirection.Input, false, 0, 0, "QtLevel", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_QtMethod", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, 0, 0, "QtMethod", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_VTid", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, 0, 0, "VTid", System.Data.DataRowVersion.Original, null)});
            // 
            // Da_MoRoutingDetail
            // 
            this.Da_MoRoutingDetail.DeleteCommand = this.sqlDeleteCommand9;
            this.Da_MoRoutingDetail.InsertCommand = this.sqlInsertCommand9;
            this.Da_MoRoutingDetail.SelectCommand = this.sqlSelectCommand9;
            this.Da_MoRoutingDetail.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
            new System.Data.Common.DataTableMapping("Table", "sfc_moroutingdetail", new System.Data.Common.DataColumnMapping[] {
                        new System.Data.Common.DataColumnMapping("MoRoutingDId", "MoRoutingDId"),
                        new System.Data.Common.DataColumnMapping("MoRoutingId", "MoRoutingId"),
                        new System.Data.Common.DataColumnMapping("OpSeq", "OpSeq"),
                        new System.Data.Common.DataColumnMapping("OperationId", "OperationId"),
                        new System.Data.Common.DataColumnMapping("Description", "Description"),
                        new System.Data.Common.DataColumnMapping("WcId", "WcId"),
                        new System.Data.Common.DataColumnMapping("StartDate", "StartDate"),
                        new System.Data.Common.DataColumnMapping("DueDate", "DueDate"),
                        new System.Data.Common.DataColumnMapping("SubFlag", "SubFlag"),
                        new System.Data.Common.DataColumnMapping("SVendorCode", "SVendorCode"),
                        new System.Data.Common.DataColumnMapping("LtRate", "LtRate"),
                        new System.Data.Common.DataColumnMapping("Remark", "Remark"),
                        new System.Data.Common.DataColumnMapping("BalQualifiedQty", "BalQualifiedQty"),
                        new System.Data.Common.DataColumnMapping("BalRefusedQty", "BalRefusedQty"),
                        new System.Data.Common.DataColumnMapping("BalScrapQty", "BalScrapQty"),
                        new System.Data.Common.DataColumnMapping("BalDeclareQty", "BalDeclareQty"),
                        new System.Data.Common.DataColumnMapping("BalMachiningQty", "BalMachiningQty"),
                        new System.Data.Common.DataColumnMapping("LastFlag", "LastFlag"),
                        new System.Data.Common.DataColumnMapping("QualifiedQty", "QualifiedQty"),
                        new System.Data.Common.DataColumnMapping("RefusedQty", "RefusedQty"),
                        new System.Data.Common.DataColumnMapping("ScrapQty", "ScrapQty"),
                        new System.Data.Common.DataColumnMapping("MoRoutingInspId", "MoRoutingInspId"),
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
                        new System.Data.Common.DataColumnMapping("ReportFlag", "ReportFlag"),
                        new System.Data.Common.DataColumnMapping("BFFlag", "BFFlag"),
                        new System.Data.Common.DataColumnMapping("FeeFlag", "FeeFlag"),
                        new System.Data.Common.DataColumnMapping("PlanSubFlag", "PlanSubFlag"),
                        new System.Data.Common.DataColumnMapping("DeliveryDays", "DeliveryDays"),
                        new System.Data.Common.DataColumnMapping("AuxUnitCode", "AuxUnitCode"),
                        new System.Data.Common.DataColumnMapping("ChangeRate", "ChangeRate")})});
            this.Da_MoRoutingDetail.UpdateCommand = this.sqlUpdateCommand9;
            // 
            // sqlDeleteCommand9
            // 
            this.sqlDeleteCommand9.CommandText = resources.GetString("sqlDeleteCommand9.CommandText");
            this.sqlDeleteCommand9.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@Original_MoRoutingDId", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, 0, 0, "MoRoutingDId", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_AuxUnitCode", System.Data.SqlDbType.NVarChar, 35, System.Data.ParameterDirection.Input, false, 0, 0, "AuxUnitCode", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_BFFlag", System.Data.SqlDbType.Bit, 1, System.Data.ParameterDirection.Input, false, 0, 0, "BFFlag", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_BalDeclareQty", System.Data.SqlDbType.Decimal, 13, System.Data.ParameterDirection.Input, false, 28, 6, "BalDeclareQty", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_BalMachiningQty", System.Data.SqlDbType.Decimal, 13, System.Data.ParameterDirection.Input, false, 28, 6, "BalMachiningQty", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_BalQualifiedQty", System.Data.SqlDbType.Decimal, 13, System.Data.ParameterDirection.Input, false, 28, 6, "BalQualifiedQty", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_BalRefusedQty", System.Data.SqlDbType.Decimal, 13, System.Data.ParameterDirection.Input, false, 28, 6, "BalRefusedQty", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_BalScrapQty", System.Data.SqlDbType.Decimal, 13, System.Data.ParameterDirection.Input, false, 28, 6, "BalScrapQty", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_ChangeRate", System.Data.SqlDbType.Decimal, 13, System.Data.ParameterDirection.Input, false, 22, 6, "ChangeRate", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_Define22", System.Data.SqlDbType.NVarChar, 60, System.Data.ParameterDirection.Input, false, 0, 0, "Define22", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_Define23", System.Data.SqlDbType.NVarChar, 60, System.Data.ParameterDirection.Input, false, 0, 0, "Define23", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_Define24", System.Data.SqlDbType.NVarChar, 60, System.Data.ParameterDirection.Input, false, 0, 0, "Define24", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_Define25", System.Data.SqlDbType.NVarChar, 60, System.Data.ParameterDirection.Input, false, 0, 0, "Define25", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_Define26", System.Data.SqlDbType.Float, 8, System.Data.ParameterDirection.Input, false, 0, 0, "Define26", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_Define27", System.Data.SqlDbType.Float, 8, System.Data.ParameterDirection.Input, false, 0, 0, "Define27", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_Define28", System.Data.SqlDbType.NVarChar, 120, System.Data.ParameterDirection.Input, false, 0, 0, "Define28", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_Define29", System.Data.SqlDbType.NVarChar, 120, System.Data.ParameterDirection.Input, false, 0, 0, "Define29", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_Define30", System.Data.SqlDbType.NVarChar, 120, System.Data.ParameterDirection.Input, false, 0, 0, "Define30", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_Define31", System.Data.SqlDbType.NVarChar, 120, System.Data.ParameterDirection.Input, false, 0, 0, "Define31", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_Define32", System.Data.SqlDbType.NVarChar, 120, System.Data.ParameterDirection.Input, false, 0, 0, "Define32", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_Define33", System.Data.SqlDbType.NVarChar, 120, System.Data.ParameterDirection.Input, false, 0, 0, "Define33", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_Define34", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, 0, 0, "Define34", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_Define35", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, 0, 0, "Define35", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_Define36", System.Data.SqlDbType.DateTime, 8, System.Data.ParameterDirection.Input, false, 0, 0, "Define36", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_Define37", System.Data.SqlDbType.DateTime, 8, System.Data.ParameterDirection.Input, false, 0, 0, "Define37", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_DeliveryDays", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, 0, 0, "DeliveryDays", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_Description", System.Data.SqlDbType.NVarChar, 60, System.Data.ParameterDirection.Input, false, 0, 0, "Description", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_DueDate", System.Data.SqlDbType.DateTime, 8, System.Data.ParameterDirection.Input, false, 0, 0, "DueDate", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_FeeFlag", System.Data.SqlDbType.Bit, 1, System.Data.ParameterDirection.Input, false, 0, 0, "FeeFlag", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_LastFlag", System.Data.SqlDbType.Bit, 1, System.Data.ParameterDirection.Input, false, 0, 0, "LastFlag", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_LtRate", System.Data.SqlDbType.Decimal, 5, System.Data.ParameterDirection.Input, false, 6, 3, "LtRate", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_MoRoutingId", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, 0, 0, "MoRoutingId", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_MoRoutingInspId", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, 0, 0, "MoRoutingInspId", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_OpSeq", System.Data.SqlDbType.NVarChar, 4, System.Data.ParameterDirection.Input, false, 0, 0, "OpSeq", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_OperationId", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, 0, 0, "OperationId", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_PlanSubFlag", System.Data.SqlDbType.Bit, 1, System.Data.ParameterDirection.Input, false, 0, 0, "PlanSubFlag", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_QualifiedQty", System.Data.SqlDbType.Decimal, 13, System.Data.ParameterDirection.Input, false, 28, 6, "QualifiedQty", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_RefusedQty", System.Data.SqlDbType.Decimal, 13, System.Data.ParameterDirection.Input, false, 28, 6, "RefusedQty", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_Remark", System.Data.SqlDbType.NVarChar, 255, System.Data.ParameterDirection.Input, false, 0, 0, "Remark", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_ReportFlag", System.Data.SqlDbType.Bit, 1, System.Data.ParameterDirection.Input, false, 0, 0, "ReportFlag", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_SVendorCode", System.Data.SqlDbType.NVarChar, 20, System.Data.ParameterDirection.Input, false, 0, 0, "SVendorCode", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_ScrapQty", System.Data.SqlDbType.Decimal, 13, System.Data.ParameterDirection.Input, false, 28, 6, "ScrapQty", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_StartDate", System.Data.SqlDbType.DateTime, 8, System.Data.ParameterDirection.Input, false, 0, 0, "StartDate", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_SubFlag", System.Data.SqlDbType.Bit, 1, System.Data.ParameterDirection.Input, false, 0, 0, "SubFlag", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_WcId", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, 0, 0, "WcId", System.Data.DataRowVersion.Original, null)});
            // 
            // sqlInsertCommand9
            // 
            this.sqlInsertCommand9.CommandText = resources.GetString("sqlInsertCommand9.CommandText");
            this.sqlInsertCommand9.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@MoRoutingDId", System.Data.SqlDbType.Int, 4, "MoRoutingDId"),
            new System.Data.SqlClient.SqlParameter("@MoRoutingId", System.Data.SqlDbType.Int, 4, "MoRoutingId"),
            new System.Data.SqlClient.SqlParameter("@OpSeq", System.Data.SqlDbType.NVarChar, 4, "OpSeq"),
            new System.Data.SqlClient.SqlParameter("@OperationId", System.Data.SqlDbType.Int, 4, "OperationId"),
            new System.Data.SqlClient.SqlParameter("@Description", System.Data.SqlDbType.NVarChar, 60, "Description"),
            new System.Data.SqlClient.SqlParameter("@WcId", System.Data.SqlDbType.Int, 4, "WcId"),
            new System.Data.SqlClient.SqlParameter("@StartDate", System.Data.SqlDbType.DateTime, 8, "StartDate"),
            new System.Data.SqlClient.SqlParameter("@DueDate", System.Data.SqlDbType.DateTime, 8, "DueDate"),
            new System.Data.SqlClient.SqlParameter("@SubFlag", System.Data.SqlDbType.Bit, 1, "SubFlag"),
            new System.Data.SqlClient.SqlParameter("@SVendorCode", System.Data.SqlDbType.NVarChar, 20, "SVendorCode"),
            new System.Data.SqlClient.SqlParameter("@LtRate", System.Data.SqlDbType.Decimal, 5, System.Data.ParameterDirection.Input, false, 6, 3, "LtRate", System.Data.DataRowVersion.Current, null),
            new System.Data.SqlClient.SqlParameter("@Remark", System.Data.SqlDbType.NVarChar, 255, "Remark"),
            new System.Data.SqlClient.SqlParameter("@BalQualifiedQty", System.Data.SqlDbType.Decimal, 13, System.Data.ParameterDirection.Input, false, 28, 6, "BalQualifiedQty", System.Data.DataRowVersion.Current, null),
            new System.Data.SqlClient.SqlParameter("@BalRefusedQty", System.Data.SqlDbType.Decimal, 13, System.Data.ParameterDirection.Input, false, 28, 6, "BalRefusedQty", System.Data.DataRowVersion.Current, null),
            new System.Data.SqlClient.SqlParameter("@BalScrapQty", System.Data.SqlDbType.Decimal, 13, System.Data.ParameterDirection.Input, false, 28, 6, "BalScrapQty", System.Data.DataRowVersion.Current, null),
            new System.Data.SqlClient.SqlParameter("@BalDeclareQty", System.Data.SqlDbType.Decimal, 13, System.Data.ParameterDirection.Input, false, 28, 6, "BalDeclareQty", System.Data.DataRowVersion.Current, null),
            new System.Data.SqlClient.SqlParameter("@BalMachiningQty", System.Data.SqlDbType.Decimal, 13, System.Data.ParameterDirection.Input, false, 28, 6, "BalMachiningQty", System.Data.DataRowVersion.Current, null),
            new System.Data.SqlClient.SqlParameter("@LastFlag", System.Data.SqlDbType.Bit, 1, "LastFlag"),
            new System.Data.SqlClient.SqlParameter("@QualifiedQty", System.Data.SqlDbType.Decimal, 13, System.Data.ParameterDirection.Input, false, 28, 6, "QualifiedQty", System.Data.DataRowVersion.Current, null),
            new System.Data.SqlClient.SqlParameter("@RefusedQty", System.Data.SqlDbType.Decimal, 13, System.Data.ParameterDirection.Input, false, 28, 6, "RefusedQty", System.Data.DataRowVersion.Current, null),
            new System.Data.SqlClient.SqlParameter("@ScrapQty", System.Data.SqlDbType.Decimal, 13, System.Data.ParameterDirection.Input, false, 28, 6, "ScrapQty", System.Data.DataRowVersion.Current, null),
            new System.Data.SqlClient.SqlParameter("@MoRoutingInspId", System.Data.SqlDbType.Int, 4, "MoRoutingInspId"),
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
            new System.Data.SqlClient.SqlParameter("@ReportFlag", System.Data.SqlDbType.Bit, 1, "ReportFlag"),
            new System.Data.SqlClient.SqlParameter("@BFFlag", System.Data.SqlDbType.Bit, 1, "BFFlag"),
            new System.Data.SqlClient.SqlParameter("@FeeFlag", System.Data.SqlDbType.Bit, 1, "FeeFlag"),
            new System.Data.SqlClient.SqlParameter("@PlanSubFlag", System.Data.SqlDbType.Bit, 1, "PlanSubFlag"),
            new System.Data.SqlClient.SqlParameter("@DeliveryDays", System.Data.SqlDbType.Int, 4, "DeliveryDays"),
            new System.Data.SqlClient.SqlParameter("@AuxUnitCode", System.Data.SqlDbType.NVarChar, 35, "AuxUnitCode"),
            new System.Data.SqlClient.SqlParameter("@ChangeRate", System.Data.SqlDbType.Decimal, 13, System.Data.ParameterDirection.Input, false, 22, 6, "ChangeRate", System.Data.DataRowVersion.Current, null)});
            // 
            // sqlSelectCommand9
            // 
            this.sqlSelectCommand9.CommandText = resources.GetString("sqlSelectCommand9.CommandText");
            // 
            // sqlUpdateCommand9
            // 
            this.sqlUpdateCommand9.CommandText = resources.GetString("sqlUpdateCommand9.CommandText");
            this.sqlUpdateCommand9.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@MoRoutingDId", System.Data.SqlDbType.Int, 4, "MoRoutingDId"),
            new System.Data.SqlClient.SqlParameter("@MoRoutingId", System.Data.SqlDbType.Int, 4, "MoRoutingId"),
            new System.Data.SqlClient.SqlParameter("@OpSeq", System.Data.SqlDbType.NVarChar, 4, "OpSeq"),
            new System.Data.SqlClient.SqlParameter("@OperationId", System.Data.SqlDbType.Int, 4, "OperationId"),
            new System.Data.SqlClient.SqlParameter("@Description", System.Data.SqlDbType.NVarChar, 60, "Description"),
            new System.Data.SqlClient.SqlParameter("@WcId", System.Data.SqlDbType.Int, 4, "WcId"),
            new System.Data.SqlClient.SqlParameter("@StartDate", System.Data.SqlDbType.DateTime, 8, "StartDate"),
            new System.Data.SqlClient.SqlParameter("@DueDate", System.Data.SqlDbType.DateTime, 8, "DueDate"),
            new System.Data.SqlClient.SqlParameter("@SubFlag", System.Data.SqlDbType.Bit, 1, "SubFlag"),
            new System.Data.SqlClient.SqlParameter("@SVendorCode", System.Data.SqlDbType.NVarChar, 20, "SVendorCode"),
            new System.Data.SqlClient.SqlParameter("@LtRate", System.Data.SqlDbType.Decimal, 5, System.Data.ParameterDirection.Input, false, 6, 3, "LtRate", System.Data.DataRowVersion.Current, null),
            new System.Data.SqlClient.SqlParameter("@Remark", System.Data.SqlDbType.NVarChar, 255, "Remark"),
            new System.Data.SqlClient.SqlParameter("@BalQualifiedQty", System.Data.SqlDbType.Decimal, 13, System.Data.ParameterDirection.Input, false, 28, 6, "BalQualifiedQty", System.Data.DataRowVersion.Current, null),
            new System.Data.SqlClient.SqlParameter("@BalRefusedQty", System.Data.SqlDbType.Decimal, 13, System.Data.ParameterDirection.Input, false, 28, 6, "BalRefusedQty", System.Data.DataRowVersion.Current, null),
            new System.Data.SqlClient.SqlParameter("@BalScrapQty", System.Data.SqlDbType.Decimal, 13, System.Data.ParameterDirection.Input, false, 28, 6, "BalScrapQty", System.Data.DataRowVersion.Current, null),
            new System.Data.SqlClient.SqlParameter("@BalDeclareQty", System.Data.SqlDbType.Decimal, 13, System.Data.ParameterDirection.Input, false, 28, 6, "BalDeclareQty", System.Data.DataRowVersion.Current, null),
            new System.Data.SqlClient.SqlParameter("@BalMachiningQty", System.Data.SqlDbType.Decimal, 13, System.Data.ParameterDirection.Input, false, 28, 6, "BalMachiningQty", System.Data.DataRowVersion.Current, null),
            new System.Data.SqlClient.SqlParameter("@LastFlag", System.Data.SqlDbType.Bit, 1, "LastFlag"),
            new System.Data.SqlClient.SqlParameter("@QualifiedQty", System.Data.SqlDbType.Decimal, 13, System.Data.ParameterDirection.Input, false, 28, 6, "QualifiedQty", System.Data.DataRowVersion.Current, null),
            new System.Data.SqlClient.SqlParameter("@RefusedQty", System.Data.SqlDbType.Decimal, 13, System.Data.ParameterDirection.Input, false, 28, 6, "RefusedQty", System.Data.DataRowVersion.Current, null),
            new System.Data.SqlClient.SqlParameter("@ScrapQty", System.Data.SqlDbType.Decimal, 13, System.Data.ParameterDirection.Input, false, 28, 6, "ScrapQty", System.Data.DataRowVersion.Current, null),
            new System.Data.SqlClient.SqlParameter("@MoRoutingInspId", System.Data.SqlDbType.Int, 4, "MoRoutingInspId"),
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
            new System.Data.SqlClient.SqlParameter("@ReportFlag", System.Data.SqlDbType.Bit, 1, "ReportFlag"),
            new System.Data.SqlClient.SqlParameter("@BFFlag", System.Data.SqlDbType.Bit, 1, "BFFlag"),
            new System.Data.SqlClient.SqlParameter("@FeeFlag", System.Data.SqlDbType.Bit, 1, "FeeFlag"),
            new System.Data.SqlClient.SqlParameter("@PlanSubFlag", System.Data.SqlDbType.Bit, 1, "PlanSubFlag"),
            new System.Data.SqlClient.SqlParameter("@DeliveryDays", System.Data.SqlDbType.Int, 4, "DeliveryDays"),
            new System.Data.SqlClient.SqlParameter("@AuxUnitCode", System.Data.SqlDbType.NVarChar, 35, "AuxUnitCode"),
            new System.Data.SqlClient.SqlParameter("@ChangeRate", System.Data.SqlDbType.Decimal, 13, System.Data.ParameterDirection.Input, false, 22, 6, "ChangeRate", System.Data.DataRowVersion.Current, null),
            new System.Data.SqlClient.SqlParameter("@Original_MoRoutingDId", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, 0, 0, "MoRoutingDId", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_AuxUnitCode", System.Data.SqlDbType.NVarChar, 35, System.Data.ParameterDirection.Input, false, 0, 0, "AuxUnitCode", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_BFFlag", System.Data.SqlDbType.Bit, 1, System.Data.ParameterDirection.Input, false, 0, 0, "BFFlag", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_BalDeclareQty", System.Data.SqlDbType.Decimal, 13, System.Data.ParameterDirection.Input, false, 28, 6, "BalDeclareQty", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_BalMachiningQty", System.Data.SqlDbType.Decimal, 13, System.Data.ParameterDirection.Input, false, 28, 6, "BalMachiningQty", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_BalQualifiedQty", System.Data.SqlDbType.Decimal, 13, System.Data.ParameterDirection.Input, false, 28, 6, "BalQualifiedQty", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_BalRefusedQty", System.Data.SqlDbType.Decimal, 13, System.Data.ParameterDirection.Input, false, 28, 6, "BalRefusedQty", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_BalScrapQty", System.Data.SqlDbType.Decimal, 13, System.Data.ParameterDirection.Input, false, 28, 6, "BalScrapQty", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_ChangeRate", System.Data.SqlDbType.Decimal, 13, System.Data.ParameterDirection.Input, false, 22, 6, "ChangeRate", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_Define22", System.Data.SqlDbType.NVarChar, 60, System.Data.ParameterDirection.Input, false, 0, 0, "Define22", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_Define23", System.Data.SqlDbType.NVarChar, 60, System.Data.ParameterDirection.Input, false, 0, 0, "Define23", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_Define24", System.Data.SqlDbType.NVarChar, 60, System.Data.ParameterDirection.Input, false, 0, 0, "Define24", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_Define25", System.Data.SqlDbType.NVarChar, 60, System.Data.ParameterDirection.Input, false, 0, 0, "Define25", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_Define26", System.Data.SqlDbType.Float, 8, System.Data.ParameterDirection.Input, false, 0, 0, "Define26", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_Define27", System.Data.SqlDbType.Float, 8, System.Data.ParameterDirection.Input, false, 0, 0, "Define27", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_Define28", System.Data.SqlDbType.NVarChar, 120, System.Data.ParameterDirection.Input, false, 0, 0, "Define28", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_Define29", System.Data.SqlDbType.NVarChar, 120, System.Data.ParameterDirection.Input, false, 0, 0, "Define29", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_Define30", System.Data.SqlDbType.NVarChar, 120, System.Data.ParameterDirection.Input, false, 0, 0, "Define30", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_Define31", System.Data.SqlDbType.NVarChar, 120, System.Data.ParameterDirection.Input, false, 0, 0, "Define31", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_Define32", System.Data.SqlDbType.NVarChar, 120, System.Data.ParameterDirection.Input, false, 0, 0, "Define32", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_Define33", System.Data.SqlDbType.NVarChar, 120, System.Data.ParameterDirection.Input, false, 0, 0, "Define33", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_Define34", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, 0, 0, "Define34", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_Define35", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, 0, 0, "Define35", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_Define36", System.Data.SqlDbType.DateTime, 8, System.Data.ParameterDirection.Input, false, 0, 0, "Define36", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_Define37", System.Data.SqlDbType.DateTime, 8, System.Data.ParameterDirection.Input, false, 0, 0, "Define37", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_DeliveryDays", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, 0, 0, "DeliveryDays", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_Description", System.Data.SqlDbType.NVarChar, 60, System.Data.ParameterDirection.Input, false, 0, 0, "Description", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_DueDate", System.Data.SqlDbType.DateTime, 8, System.Data.ParameterDirection.Input, false, 0, 0, "DueDate", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_FeeFlag", System.Data.SqlDbType.Bit, 1, System.Data.ParameterDirection.Input, false, 0, 0, "FeeFlag", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_LastFlag", System.Data.SqlDbType.Bit, 1, System.Data.ParameterDirection.Input, false, 0, 0, "LastFlag", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_LtRate", System.Data.SqlDbType.Decimal, 5, System.Data.ParameterDirection.Input, false, 6, 3, "LtRate", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_MoRoutingId", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, 0, 0, "MoRoutingId", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_MoRoutingInspId", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, 0, 0, "MoRoutingInspId", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_OpSeq", System.Data.SqlDbType.NVarChar, 4, System.Data.ParameterDirection.Input, false, 0, 0, "OpSeq", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_OperationId", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, 0, 0, "OperationId", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_PlanSubFlag", System.Data.SqlDbType.Bit, 1, System.Data.ParameterDirection.Input, false, 0, 0, "PlanSubFlag", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_QualifiedQty", System.Data.SqlDbType.Decimal, 13, System.Data.ParameterDirection.Input, false, 28, 6, "QualifiedQty", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_RefusedQty", System.Data.SqlDbType.Decimal, 13, System.Data.ParameterDirection.Input, false, 28, 6, "RefusedQty", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_Remark", System.Data.SqlDbType.NVarChar, 255, System.Data.ParameterDirection.Input, false, 0, 0, "Remark", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_ReportFlag", System.Data.SqlDbType.Bit, 1, System.Data.ParameterDirection.Input, false, 0, 0, "ReportFlag", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_SVendorCode", System.Data.SqlDbType.NVarChar, 20, System.Data.ParameterDirection.Input, false, 0, 0, "SVendorCode", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_ScrapQty", System.Data.SqlDbType.Decimal, 13, System.Data.ParameterDirection.Input, false, 28, 6, "ScrapQty", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_StartDate", System.Data.SqlDbType.DateTime, 8, System.Data.ParameterDirection.Input, false, 0, 0, "StartDate", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_SubFlag", System.Data.SqlDbType.Bit, 1, System.Data.ParameterDirection.Input, false, 0, 0, "SubFlag", System.Data.DataRowVersion.Original, null),
            new System.Data.SqlClient.SqlParameter("@Original_WcId", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.Input, false, 0, 0, "WcId", System.Data.DataRowVersion.Original, null)});
        }

        #endregion

        #region 构造函数

        public DAC_MoRouting()
        {
            this.InitializeComponent();
        }

        public DAC_MoRouting(System.ComponentModel.IContainer container)
        {
            container.Add(this);
            this.InitializeComponent();
        }
        public DAC_MoRouting(System.Data.SqlClient.SqlConnection connection, System.Data.SqlClient.SqlTransaction tranaction)
        {
            this.InitializeComponent();
            //统一设置Connection
            ConnSetter.SetConnection(this.Da_MoRouting, connection, tranaction);
            ConnSetter.SetConnection(this.Da_MoRoutingDetail, connection, tranaction);
            ConnSetter.SetConnection(this.Da_MoRoutingInsp, connection, tranaction);
            ConnSetter.SetConnection(this.Da_MoRoutingShift, connection, tranaction);
            ConnSetter.SetConnection(this.Da_MoRoutingRes, connection, tranaction);
        }
        #endregion
    }
}

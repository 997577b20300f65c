namespace SelsaRo.U8.DBArchiver.WELNOREN.V870.MO.DAC
{
    internal class DAC_OpTransform : System.ComponentModel.Component
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public DAC_OpTransform()
        {
            InitializeComponent();
        }

        public DAC_OpTransform(System.ComponentModel.IContainer container)
        {
            container.Add(this);
            InitializeComponent();
        }

        public DAC_OpTransform(System.Data.SqlClient.SqlConnection connection, System.Data.SqlClient.SqlTransaction tranaction)
        {
            InitializeComponent();
            ConnSetter.SetConnection(Da_OpTransform, connection, tranaction);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            global::System.ComponentModel.ComponentResourceManager resources = new global::System.ComponentModel.ComponentResourceManager(typeof(global::SelsaRo.U8.DBArchiver.WELNOREN.V870.MO.DAC.DAC_OpTransform));
            this.Da_OpTransform = new global::System.Data.SqlClient.SqlDataAdapter();
            this.sqlDeleteCommand7 = new global::System.Data.SqlClient.SqlCommand();
            this.sqlInsertCommand7 = new global::System.Data.SqlClient.SqlCommand();
            this.sqlSelectCommand7 = new global::System.Data.SqlClient.SqlCommand();
            this.sqlUpdateCommand7 = new global::System.Data.SqlClient.SqlCommand();

            // 
            // Da_OpTransform
            // 
            this.Da_OpTransform.DeleteCommand = this.sqlDeleteCommand7;
            this.Da_OpTransform.InsertCommand = this.sqlInsertCommand7;
            this.Da_OpTransform.SelectCommand = this.sqlSelectCommand7;
            this.Da_OpTransform.TableMappings.AddRange(new global::System.Data.Common.DataTableMapping[] {
                                        new global::System.Data.Common.DataTableMapping("Table", "sfc_optransform", new global::System.Data.Common.DataColumnMapping[] {
                                                                                                                     new global::System.Data.Common.DataColumnMapping("TransformId", "TransformId"),
                                                                                                                     new global::System.Data.Common.DataColumnMapping("DocCode", "DocCode"),
                                                                                                                     new global::System.Data.Common.DataColumnMapping("DocDate", "DocDate"),
                                                                                                                     new global::System.Data.Common.DataColumnMapping("MoId", "MoId"),
                                                                                                                     new global::System.Data.Common.DataColumnMapping("MoDId", "MoDId"),
                                                                                                                     new global::System.Data.Common.DataColumnMapping("MoRoutingId", "MoRoutingId"),
                                                                                                                     new global::System.Data.Common.DataColumnMapping("MoRoutingDId", "MoRoutingDId"),
                                                                                                                     new global::System.Data.Common.DataColumnMapping("TransformType", "TransformType"),
                                                                                                                     new global::System.Data.Common.DataColumnMapping("OpStatus", "OpStatus"),
                                                                                                                     new global::System.Data.Common.DataColumnMapping("TransOutQty", "TransOutQty"),
                                                                                                                     new global::System.Data.Common.DataColumnMapping("InMoRoutingDId", "InMoRoutingDId"),
                                                                                                                     new global::System.Data.Common.DataColumnMapping("QualifiedQty", "QualifiedQty"),
                                                                                                                     new global::System.Data.Common.DataColumnMapping("ScrapQty", "ScrapQty"),
                                                                                                                     new global::System.Data.Common.DataColumnMapping("RefusedQty", "RefusedQty"),
                                                                                                                     new global::System.Data.Common.DataColumnMapping("DeclareQty", "DeclareQty"),
                                                                                                                     new global::System.Data.Common.DataColumnMapping("MachiningQty", "MachiningQty"),
                                                                                                                     new global::System.Data.Common.DataColumnMapping("DeclaredQty", "DeclaredQty"),
                                                                                                                     new global::System.Data.Common.DataColumnMapping("Remark", "Remark"),
                                                                                                                     new global::System.Data.Common.DataColumnMapping("CreateDate", "CreateDate"),
                                                                                                                     new global::System.Data.Common.DataColumnMapping("CreateUser", "CreateUser"),
                                                                                                                     new global::System.Data.Common.DataColumnMapping("ModifyDate", "ModifyDate"),
                                                                                                                     new global::System.Data.Common.DataColumnMapping("ModifyUser", "ModifyUser"),
                                                                                                                     new global::System.Data.Common.DataColumnMapping("UpdCount", "UpdCount"),
                                                                                                   new global::System.Data.Common.DataColumnMapping("Define1", "Define1"),
                                                                                                   new global::System.Data.Common.DataColumnMapping("Define2", "Define2"),
                                                                                                   new global::System.Data.Common.DataColumnMapping("Define3", "Define3"),
                                                                                                   new global::System.Data.Common.DataColumnMapping("Define4", "Define4"),
                                                                                                   new global::System.Data.Common.DataColumnMapping("Define5", "Define5"),
                                                                                                   new global::System.Data.Common.DataColumnMapping("Define6", "Define6"),
                                                                                                   new global::System.Data.Common.DataColumnMapping("Define7", "Define7"),
                                                                                                   new global::System.Data.Common.DataColumnMapping("Define8", "Define8"),
                                                                                                   new global::System.Data.Common.DataColumnMapping("Define9", "Define9"),
                                                                                                   new global::System.Data.Common.DataColumnMapping("Define10", "Define10"),
                                                                                                   new global::System.Data.Common.DataColumnMapping("Define11", "Define11"),
                                                                                                   new global::System.Data.Common.DataColumnMapping("Define12", "Define12"),
                                                                                                   new global::System.Data.Common.DataColumnMapping("Define13", "Define13"),
                                                                                                   new global::System.Data.Common.DataColumnMapping("Define14", "Define14"),
                                                                                                   new global::System.Data.Common.DataColumnMapping("Define15", "Define15"),
                                                                                                   new global::System.Data.Common.DataColumnMapping("Define16", "Define16"),
                                                                                   new global::System.Data.Common.DataColumnMapping("QcFlag", "QcFlag"),
                                                                                   new global::System.Data.Common.DataColumnMapping("OutQcFlag", "OutQcFlag"),
                                                                                   new global::System.Data.Common.DataColumnMapping("VTid", "VTid"),
                                                                                                                     new global::System.Data.Common.DataColumnMapping("InAuxUnitCode", "InAuxUnitCode"),
                                                                                                                     new global::System.Data.Common.DataColumnMapping("InChangeRate", "InChangeRate"),
                                                                                                                     new global::System.Data.Common.DataColumnMapping("ReasonCode", "ReasonCode"),
                                                                                                                     new global::System.Data.Common.DataColumnMapping("QualifiedReasonCode", "QualifiedReasonCode"),
                                                                                                                     new global::System.Data.Common.DataColumnMapping("RefusedReasonCode", "RefusedReasonCode"),
                                                                                                                     new global::System.Data.Common.DataColumnMapping("ScrapReasonCode", "ScrapReasonCode"),
                                                                                   new global::System.Data.Common.DataColumnMapping("QcType", "QcType"),
                                                                                                                     new global::System.Data.Common.DataColumnMapping("CheckId", "CheckId"),
                                                                                                                     new global::System.Data.Common.DataColumnMapping("WorkHrId", "WorkHrId"),
                                                                                                                     new global::System.Data.Common.DataColumnMapping("Status", "Status"),
                                                       new global::System.Data.Common.DataColumnMapping("BFedFlag", "BFedFlag")})});
            this.Da_OpTransform.UpdateCommand = this.sqlUpdateCommand7;

            // 
            // sqlDeleteCommand7
            // 
            this.sqlDeleteCommand7.CommandText = resources.GetString("sqlDeleteCommand7.CommandText");
            this.sqlDeleteCommand7.Parameters.AddRange(new global::System.Data.SqlClient.SqlParameter[] {
                                new global::System.Data.SqlClient.SqlParameter("@Original_TransformId", global::System.Data.SqlDbType.Int, 4, global::System.Data.ParameterDirection.Input, false, 0, 0, "TransformId", global::System.Data.DataRowVersion.Original, null),
                                new global::System.Data.SqlClient.SqlParameter("@Original_BFedFlag", global::System.Data.SqlDbType.Bit, 1, global::System.Data.ParameterDirection.Input, false, 0, 0, "BFedFlag", global::System.Data.DataRowVersion.Original, null),
                                new global::System.Data.SqlClient.SqlParameter("@Original_CheckId", global::System.Data.SqlDbType.Int, 4, global::System.Data.ParameterDirection.Input, false, 0, 0, "CheckId", global::System.Data.DataRowVersion.Original, null),
                                new global::System.Data.SqlClient.SqlParameter("@Original_CreateDate", global::System.Data.SqlDbType.DateTime, 8, global::System.Data.ParameterDirection.Input, false, 0, 0, "CreateDate", global::System.Data.DataRowVersion.Original, null),
                                new global::System.Data.SqlClient.SqlParameter("@Original_CreateUser", global::System.Data.SqlDbType.NVarChar, 20, global::System.Data.ParameterDirection.Input, false, 0, 0, "CreateUser", global::System.Data.DataRowVersion.Original, null),
								new global::System.Data.SqlClient.SqlParameter("@Original_DeclareQty", global::System.Data.SqlDbType.Decimal, 13, global::System.Data.ParameterDirection.Input, false, 28, 6, "DeclareQty", global::System.Data.DataRowVersion.Original, null),
								new global::System.Data.SqlClient.SqlParameter("@Original_DeclaredQty", global::System.Data.SqlDbType.Decimal, 13, global::System.Data.ParameterDirection.Input, false, 28, 6, "DeclaredQty", global::System.Data.DataRowVersion.Original, null),
                                new global::System.Data.SqlClient.SqlParameter("@Original_Define1", global::System.Data.SqlDbType.NVarChar, 20, global::System.Data.ParameterDirection.Input, false, 0, 0, "Define1", global::System.Data.DataRowVersion.Original, null),
                                new global::System.Data.SqlClient.SqlParameter("@Original_Define10", global::System.Data.SqlDbType.NVarChar, 60, global::System.Data.ParameterDirection.Input, false, 0, 0, "Define10", global::System.Data.DataRowVersion.Original, null),
                                new global::System.Data.SqlClient.SqlParameter("@Original_Define11", global::System.Data.SqlDbType.NVarChar, 120, global::System.Data.ParameterDirection.Input, false, 0, 0, "Define11", global::System.Data.DataRowVersion.Original, null),
                                new global::System.Data.SqlClient.SqlParameter("@Original_Define12", global::System.Data.SqlDbType.NVarChar, 120, global::System.Data.ParameterDirection.Input, false, 0, 0, "Define12", global::System.Data.DataRowVersion.Original, null),
                                new global::System.Data.SqlClient.SqlParameter("@Original_Define13", global::System.Data.SqlDbType.NVarChar, 120, global::System.Data.ParameterDirection.Input, false, 0, 0, "Define13", global::System.Data.DataRowVersion.Original, null),
                                new global::System.Data.SqlClient.SqlParameter("@Original_Define14", global::System.Data.SqlDbType.NVarChar, 120, global::System.Data.ParameterDirection.Input, false, 0, 0, "Define14", global::System.Data.DataRowVersion.Original, null),
                                new global::System.Data.SqlClient.SqlParameter("@Original_Define15", global::System.Data.SqlDbType.Int, 4, global::System.Data.ParameterDirection.Input, false, 0, 0, "Define15", global::System.Data.DataRowVersion.Original, null),
                                new global::System.Data.SqlClient.SqlParameter("@Original_Define16", global::System.Data.SqlDbType.Float, 8, global::System.Data.ParameterDirection.Input, false, 0, 0, "Define16", global::System.Data.DataRowVersion.Original, null),
                                new global::System.Data.SqlClient.SqlParameter("@Original_Define2", global::System.Data.SqlDbType.NVarChar, 20, global::System.Data.ParameterDirection.Input, false, 0, 0, "Define2", global::System.Data.DataRowVersion.Original, null),
                                new global::System.Data.SqlClient.SqlParameter("@Original_Define3", global::System.Data.SqlDbType.NVarChar, 20, global::System.Data.ParameterDirection.Input, false, 0, 0, "Define3", global::System.Data.DataRowVersion.Original, null),
                                new global::System.Data.SqlClient.SqlParameter("@Original_Define4", global::System.Data.SqlDbType.DateTime, 8, global::System.Data.ParameterDirection.Input, false, 0, 0, "Define4", global::System.Data.DataRowVersion.Original, null),
                                new global::System.Data.SqlClient.SqlParameter("@Original_Define5", global::System.Data.SqlDbType.Int, 4, global::System.Data.ParameterDirection.Input, false, 0, 0, "Define5", global::System.Data.DataRowVersion.Original, null),
                                new global::System.Data.SqlClient.SqlParameter("@Original_Define6", global::System.Data.SqlDbType.DateTime, 8, global::System.Data.ParameterDirection.Input, false, 0, 0, "Define6", global::System.Data.DataRowVersion.Original, null),
                                new global::System.Data.SqlClient.SqlParameter("@Original_Define7", global::System.Data.SqlDbType.Float, 8, global::System.Data.ParameterDirection.Input, false, 0, 0, "Define7", global::System.Data.DataRowVersion.Original, null),
                                new global::System.Data.SqlClient.SqlParameter("@Original_Define8", global::System.Data.SqlDbType.NVarChar, 4, global::System.Data.ParameterDirection.Input, false, 0, 0, "Define8", global::System.Data.DataRowVersion.Original, null),
                                new global::System.Data.SqlClient.SqlParameter("@Original_Define9", global::System.Data.SqlDbType.NVarChar, 8, global::System.Data.ParameterDirection.Input, false, 0, 0, "Define9", global::System.Data.DataRowVersion.Original, null),
                                new global::System.Data.SqlClient.SqlParameter("@Original_DocCode", global::System.Data.SqlDbType.NVarChar, 30, global::System.Data.ParameterDirection.Input, false, 0, 0, "DocCode", global::System.Data.DataRowVersion.Original, null),
                                new global::System.Data.SqlClient.SqlParameter("@Original_DocDate", global::System.Data.SqlDbType.DateTime, 8, global::System.Data.ParameterDirection.Input, false, 0, 0, "DocDate", global::System.Data.DataRowVersion.Original, null),
                                new global::System.Data.SqlClient.SqlParameter("@Original_InAuxUnitCode", global::System.Data.SqlDbType.NVarChar, 35, global::System.Data.ParameterDirection.Input, false, 0, 0, "InAuxUnitCode", global::System.Data.DataRowVersion.Original, null),
								new global::System.Data.SqlClient.SqlParameter("@Original_InChangeRate", global::System.Data.SqlDbType.Decimal, 13, global::System.Data.ParameterDirection.Input, false, 22, 6, "InChangeRate", global::System.Data.DataRowVersion.Original, null),
                                new global::System.Data.SqlClient.SqlParameter("@Original_InMoRoutingDId", global::System.Data.SqlDbType.Int, 4, global::System.Data.ParameterDirection.Input, false, 0, 0, "InMoRoutingDId", global::System.Data.DataRowVersion.Original, null),
								new global::System.Data.SqlClient.SqlParameter("@Original_MachiningQty", global::System.Data.SqlDbType.Decimal, 13, global::System.Data.ParameterDirection.Input, false, 28, 6, "MachiningQty", global::System.Data.DataRowVersion.Original, null),
                                new global::System.Data.SqlClient.SqlParameter("@Original_MoDId", global::System.Data.SqlDbType.Int, 4, global::System.Data.ParameterDirection.Input, false, 0, 0, "MoDId", global::System.Data.DataRowVersion.Original, null),
                                new global::System.Data.SqlClient.SqlParameter("@Original_MoId", global::System.Data.SqlDbType.Int, 4, global::System.Data.ParameterDirection.Input, false, 0, 0, "MoId", global::System.Data.DataRowVersion.Original, null),
                                new global::System.Data.SqlClient.SqlParameter("@Original_MoRoutingDId", global::System.Data.SqlDbType.Int, 4, global::System.Data.ParameterDirection.Input, false, 0, 0, "MoRoutingDId", global::System.Data.DataRowVersion.Original, null),
                                new global::System.Data.SqlClient.SqlParameter("@Original_MoRoutingId", global::System.Data.SqlDbType.Int, 4, global::System.Data.ParameterDirection.Input, false, 0, 0, "MoRoutingId", global::System.Data.DataRowVersion.Original, null),
                                new global::System.Data.SqlClient.SqlParameter("@Original_ModifyDate", global::System.Data.SqlDbType.DateTime, 8, global::System.Data.ParameterDirection.Input, false, 0, 0, "ModifyDate", global::System.Data.DataRowVersion.Original, null),
                                new global::System.Data.SqlClient.SqlParameter("@Original_ModifyUser", global::System.Data.SqlDbType.NVarChar, 20, global::System.Data.ParameterDirection.Input, false, 0, 0, "ModifyUser", global::System.Data.DataRowVersion.Original, null),
                                new global::System.Data.SqlClient.SqlParameter("@Original_OpStatus", global::System.Data.SqlDbType.SmallInt, 2, global::System.Data.ParameterDirection.Input, false, 0, 0, "OpStatus", global::System.Data.DataRowVersion.Original, null),
                                new global::System.Data.SqlClient.SqlParameter("@Original_OutQcFlag", global::System.Data.SqlDbType.Bit, 1, global::System.Data.ParameterDirection.Input, false, 0, 0, "OutQcFlag", global::System.Data.DataRowVersion.Original, null),
                                new global::System.Data.SqlClient.SqlParameter("@Original_QcFlag", global::System.Data.SqlDbType.Bit, 1, global::System.Data.ParameterDirection.Input, false, 0, 0, "QcFlag", global::System.Data.DataRowVersion.Original, null),
                                new global::System.Data.SqlClient.SqlParameter("@Original_QcType", global::System.Data.SqlDbType.TinyInt, 1, global::System.Data.ParameterDirection.Input, false, 0, 0, "QcType", global::System.Data.DataRowVersion.Original, null),
								new global::System.Data.SqlClient.SqlParameter("@Original_QualifiedQty", global::System.Data.SqlDbType.Decimal, 13, global::System.Data.ParameterDirection.Input, false, 28, 6, "QualifiedQty", global::System.Data.DataRowVersion.Original, null),
                                new global::System.Data.SqlClient.SqlParameter("@Original_QualifiedReasonCode", global::System.Data.SqlDbType.NVarChar, 10, global::System.Data.ParameterDirection.Input, false, 0, 0, "QualifiedReasonCode", global::System.Data.DataRowVersion.Original, null),
                                new global::System.Data.SqlClient.SqlParameter("@Original_ReasonCode", global::System.Data.SqlDbType.NVarChar, 10, global::System.Data.ParameterDirection.Input, false, 0, 0, "ReasonCode", global::System.Data.DataRowVersion.Original, null),
								new global::System.Data.SqlClient.SqlParameter("@Original_RefusedQty", global::System.Data.SqlDbType.Decimal, 13, global::System.Data.ParameterDirection.Input, false, 28, 6, "RefusedQty", global::System.Data.DataRowVersion.Original, null),
                                new global::System.Data.SqlClient.SqlParameter("@Original_RefusedReasonCode", global::System.Data.SqlDbType.NVarChar, 10, global::System.Data.ParameterDirection.Input, false, 0, 0, "RefusedReasonCode", global::System.Data.DataRowVersion.Original, null),
                                new global::System.Data.SqlClient.SqlParameter("@Original_Remark", global::System.Data.SqlDbType.NVarChar, 255, global::System.Data.ParameterDirection.Input, false, 0, 0, "Remark", global::System.Data.DataRowVersion.Original, null),
								new global::System.Data.SqlClient.SqlParameter("@Original_ScrapQty", global::System.Data.SqlDbType.Decimal, 13, global::System.Data.ParameterDirection.Input, false, 28, 6, "ScrapQty", global::System.Data.DataRowVersion.Original, null),
                                new global::System.Data.SqlClient.SqlParameter("@Original_ScrapReasonCode", global::System.Data.SqlDbType.NVarChar, 10, global::System.Data.ParameterDirection.Input, false, 0, 0, "ScrapReasonCode", global::System.Data.DataRowVersion.Original, null),
                                new global::System.Data.SqlClient.SqlParameter("@Original_Status", global::System.Data.SqlDbType.TinyInt, 1, global::System.Data.ParameterDirection.Input, false, 0, 0, "Status", global::System.Data.DataRowVersion.Original, null),
								new global::System.Data.SqlClient.SqlParameter("@Original_TransOutQty", global::System.Data.SqlDbType.Decimal, 13, global::System.Data.ParameterDirection.Input, false, 28, 6, "TransOutQty", global::System.Data.DataRowVersion.Original, null),
                                new global::System.Data.SqlClient.SqlParameter("@Original_TransformType", global::System.Data.SqlDbType.TinyInt, 1, global::System.Data.ParameterDirection.Input, false, 0, 0, "TransformType", global::System.Data.DataRowVersion.Original, null),
                                new global::System.Data.SqlClient.SqlParameter("@Original_UpdCount", global::System.Data.SqlDbType.Int, 4, global::System.Data.ParameterDirection.Input, false, 0, 0, "UpdCount", global::System.Data.DataRowVersion.Original, null),
                                new global::System.Data.SqlClient.SqlParameter("@Original_VTid", global::System.Data.SqlDbType.Int, 4, global::System.Data.ParameterDirection.Input, false, 0, 0, "VTid", global::System.Data.DataRowVersion.Original, null),
                new global::System.Data.SqlClient.SqlParameter("@Original_WorkHrId", global::System.Data.SqlDbType.Int, 4, global::System.Data.ParameterDirection.Input, false, 0, 0, "WorkHrId", global::System.Data.DataRowVersion.Original, null)});

            // 
            // sqlInsertCommand7
            // 
            this.sqlInsertCommand7.CommandText = resources.GetString("sqlInsertCommand7.CommandText");
            this.sqlInsertCommand7.Parameters.AddRange(new global::System.Data.SqlClient.SqlParameter[] {
                                new global::System.Data.SqlClient.SqlParameter("@TransformId", global::System.Data.SqlDbType.Int, 4, "TransformId"),
                                new global::System.Data.SqlClient.SqlParameter("@DocCode", global::System.Data.SqlDbType.NVarChar, 30, "DocCode"),
                                new global::System.Data.SqlClient.SqlParameter("@DocDate", global::System.Data.SqlDbType.DateTime, 8, "DocDate"),
                                new global::System.Data.SqlClient.SqlParameter("@MoId", global::System.Data.SqlDbType.Int, 4, "MoId"),
                                new global::System.Data.SqlClient.SqlParameter("@MoDId", global::System.Data.SqlDbType.Int, 4, "MoDId"),
                                new global::System.Data.SqlClient.SqlParameter("@MoRoutingId", global::System.Data.SqlDbType.Int, 4, "MoRoutingId"),
                                new global::System.Data.SqlClient.SqlParameter("@MoRoutingDId", global::System.Data.SqlDbType.Int, 4, "MoRoutingDId"),
                                new global::System.Data.SqlClient.SqlParameter("@TransformType", global::System.Data.SqlDbType.TinyInt, 1, "TransformType"),
                                new global::System.Data.SqlClient.SqlParameter("@OpStatus", global::System.Data.SqlDbType.SmallInt, 2, "OpStatus"),
								new global::System.Data.SqlClient.SqlParameter("@TransOutQty", global::System.Data.SqlDbType.Decimal, 13, global::System.Data.ParameterDirection.Input, false, 28, 6, "TransOutQty", global::System.Data.DataRowVersion.Current, null),
                                new global::System.Data.SqlClient.SqlParameter("@InMoRoutingDId", global::System.Data.SqlDbType.Int, 4, "InMoRoutingDId"),
								new global::System.Data.SqlClient.SqlParameter("@QualifiedQty", global::System.Data.SqlDbType.Decimal, 13, global::System.Data.ParameterDirection.Input, false, 28, 6, "QualifiedQty", global::System.Data.DataRowVersion.Current, null),
								new global::System.Data.SqlClient.SqlParameter("@ScrapQty", global::System.Data.SqlDbType.Decimal, 13, global::System.Data.ParameterDirection.Input, false, 28, 6, "ScrapQty", global::System.Data.DataRowVersion.Current, null),
								new global::System.Data.SqlClient.SqlParameter("@RefusedQty", global::System.Data.SqlDbType.Decimal, 13, global::System.Data.ParameterDirection.Input, false, 28, 6, "RefusedQty", global::System.Data.DataRowVersion.Current, null),
								new global::System.Data.SqlClient.SqlParameter("@DeclareQty", global::System.Data.SqlDbType.Decimal, 13, global::System.Data.ParameterDirection.Input, false, 28, 6, "DeclareQty", global::System.Data.DataRowVersion.Current, null),
								new global::System.Data.SqlClient.SqlParameter("@MachiningQty", global::System.Data.SqlDbType.Decimal, 13, global::System.Data.ParameterDirection.Input, false, 28, 6, "MachiningQty", global::System.Data.DataRowVersion.Current, null),
								new global::System.Data.SqlClient.SqlParameter("@DeclaredQty", global::System.Data.SqlDbType.Decimal, 13, global::System.Data.ParameterDirection.Input, false, 28, 6, "DeclaredQty", global::System.Data.DataRowVersion.Current, null),
                                new global::System.Data.SqlClient.SqlParameter("@Remark", global::System.Data.SqlDbType.NVarChar, 255, "Remark"),
                                new global::System.Data.SqlClient.SqlParameter("@CreateDate", global::System.Data.SqlDbType.DateTime, 8, "CreateDate"),
                                new global::System.Data.SqlClient.SqlParameter("@CreateUser", global::System.Data.SqlDbType.NVarChar, 20, "CreateUser"),
                                new global::System.Data.SqlClient.SqlParameter("@ModifyDate", global::System.Data.SqlDbType.DateTime, 8, "ModifyDate"),
                                new global::System.Data.SqlClient.SqlParameter("@ModifyUser", global::System.Data.SqlDbType.NVarChar, 20, "ModifyUser"),
                                new global::System.Data.SqlClient.SqlParameter("@UpdCount", global::System.Data.SqlDbType.Int, 4, "UpdCount"),
                                new global::System.Data.SqlClient.SqlParameter("@Define1", global::System.Data.SqlDbType.NVarChar, 20, "Define1"),
                                new global::System.Data.SqlClient.SqlParameter("@Define2", global::System.Data.SqlDbType.NVarChar, 20, "Define2"),
                                new global::System.Data.SqlClient.SqlParameter("@Define3", global::System.Data.SqlDbType.NVarChar, 20, "Define3"),
                                new global::System.Data.SqlClient.SqlParameter("@Define4", global::System.Data.SqlDbType.DateTime, 8, "Define4"),
                                new global::System.Data.SqlClient.SqlParameter("@Define5", global::System.Data.SqlDbType.Int, 4, "Define5"),
                                new global::System.Data.SqlClient.SqlParameter("@Define6", global::System.Data.SqlDbType.DateTime, 8, "Define6"),
                                new global::System.Data.SqlClient.SqlParameter("@Define7", global::System.Data.SqlDbType.Float, 8, "Define7"),
                                new global::System.Data.SqlClient.SqlParameter("@Define8", global::System.Data.SqlDbType.NVarChar, 4, "Define8"),
                                new global::System.Data.SqlClient.SqlParameter("@Define9", global::System.Data.SqlDbType.NVarChar, 8, "Define9"),
                                new global::System.Data.SqlClient.SqlParameter("@Define10", global::System.Data.SqlDbType.NVarChar, 60, "Define10"),
                                new global::System.Data.SqlClient.SqlParameter("@Define11", global::System.Data.SqlDbType.NVarChar, 120, "Define11"),
                                new global::System.Data.SqlClient.SqlParameter("@Define12", global::System.Data.SqlDbType.NVarChar, 120, "Define12"),
                                new global::System.Data.SqlClient.SqlParameter("@Define13", global::System.Data.SqlDbType.NVarChar, 120, "Define13"),
                                new global::System.Data.SqlClient.SqlParameter("@Define14", global::System.Data.SqlDbType.NVarChar, 120, "Define14"),
                                new global::System.Data.SqlClient.SqlParameter("@Define15", global::System.Data.SqlDbType.Int, 4, "Define15"),
                 new global::System.Data.SqlClient.SqlParameter("@Define16", global::System.Data.SqlDbType.Float, 8, "Define16"),
                 new global::System.Data.SqlClient.SqlParameter("@QcFlag", global::System.Data.SqlDbType.Bit, 1, "QcFlag"),
                 new global::System.Data.SqlClient.SqlParameter("@OutQcFlag", global::System.Data.SqlDbType.Bit, 1, "OutQcFlag"),
                 new global::System.Data.SqlClient.SqlParameter("@VTid", global::System.Data.SqlDbType.Int, 4, "VTid"),
                                new global::System.Data.SqlClient.SqlParameter("@InAuxUnitCode", global::System.Data.SqlDbType.NVarChar, 35, "InAuxUnitCode"),
								new global::System.Data.SqlClient.SqlParameter("@InChangeRate", global::System.Data.SqlDbType.Decimal, 13, global::System.Data.ParameterDirection.Input, false, 22, 6, "InChangeRate", global::System.Data.DataRowVersion.Current, null),
                                new global::System.Data.SqlClient.SqlParameter("@ReasonCode", global::System.Data.SqlDbType.NVarChar, 10, "ReasonCode"),
                                new global::System.Data.SqlClient.SqlParameter("@QualifiedReasonCode", global::System.Data.SqlDbType.NVarChar, 10, "QualifiedReasonCode"),
                                new global::System.Data.SqlClient.SqlParameter("@RefusedReasonCode", global::System.Data.SqlDbType.NVarChar, 10, "RefusedReasonCode"),
                                new global::System.Data.SqlClient.SqlParameter("@ScrapReasonCode", global::System.Data.SqlDbType.NVarChar, 10, "ScrapReasonCode"),
                 new global::System.Data.SqlClient.SqlParameter("@QcType", global::System.Data.SqlDbType.TinyInt, 1, "QcType"),
                                new global::System.Data.SqlClient.SqlParameter("@CheckId", global::System.Data.SqlDbType.Int, 4, "CheckId"),
                                new global::System.Data.SqlClient.SqlParameter("@WorkHrId", global::System.Data.SqlDbType.Int, 4, "WorkHrId"),
                                new global::System.Data.SqlClient.SqlParameter("@Status", global::System.Data.SqlDbType.TinyInt, 1, "Status"),
                new global::System.Data.SqlClient.SqlParameter("@BFedFlag", global::System.Data.SqlDbType.Bit, 1, "BFedFlag")});

            // 
            // sqlSelectCommand7
            // 
            this.sqlSelectCommand7.CommandText = resources.GetString("sqlSelectCommand7.CommandText");

            // 
            // sqlUpdateCommand7
            // 
            this.sqlUpdateCommand7.CommandText = resources.GetString("sqlUpdateCommand7.CommandText");
            this.sqlUpdateCommand7.Parameters.AddRange(new global::System.Data.SqlClient.SqlParameter[] {
                                new global::System.Data.SqlClient.SqlParameter("@TransformId", global::System.Data.SqlDbType.Int, 4, "TransformId"),
                                new global::System.Data.SqlClient.SqlParameter("@DocCode", global::System.Data.SqlDbType.NVarChar, 30, "DocCode"),
                                new global::System.Data.SqlClient.SqlParameter("@DocDate", global::System.Data.SqlDbType.DateTime, 8, "DocDate"),
                                new global::System.Data.SqlClient.SqlParameter("@MoId", global::System.Data.SqlDbType.Int, 4, "MoId"),
                                new global::System.Data.SqlClient.SqlParameter("@MoDId", global::System.Data.SqlDbType.Int, 4, "MoDId"),
                                new global::System.Data.SqlClient.SqlParameter("@MoRoutingId", global::System.Data.SqlDbType.Int, 4, "MoRoutingId"),
                                new global::System.Data.SqlClient.SqlParameter("@MoRoutingDId", global::System.Data.SqlDbType.Int, 4, "MoRoutingDId"),
                                new global::System.Data.SqlClient.SqlParameter("@TransformType", global::System.Data.SqlDbType.TinyInt, 1, "TransformType"),
                                new global::System.Data.SqlClient.SqlParameter("@OpStatus", global::System.Data.SqlDbType.SmallInt, 2, "OpStatus"),
								new global::System.Data.SqlClient.SqlParameter("@TransOutQty", global::System.Data.SqlDbType.Decimal, 13, global::System.Data.ParameterDirection.Input, false, 28, 6, "TransOutQty", global::System.Data.DataRowVersion.Current, null),
                                new global::System.Data.SqlClient.SqlParameter("@InMoRoutingDId", global::System.Data.SqlDbType.Int, 4, "InMoRoutingDId"),
								new global::System.Data.SqlClient.SqlParameter("@QualifiedQty", global::System.Data.SqlDbType.Decimal, 13, global::System.Data.ParameterDirection.Input, false, 28, 6, "QualifiedQty", global::System.Data.DataRowVersion.Current, null),
								new global::System.Data.SqlClient.SqlParameter("@ScrapQty", global::System.Data.SqlDbType.Decimal, 13, global::System.Data.ParameterDirection.Input, false, 28, 6, "ScrapQty", global::System.Data.DataRowVersion.Current, null),
								new global::System.Data.SqlClient.SqlParameter("@RefusedQty", global::System.Data.SqlDbType.Decimal, 13, global::System.Data.ParameterDirection.Input, false, 28, 6, "RefusedQty", global::System.Data.DataRowVersion.Current, null),
								new global::System.Data.SqlClient.SqlParameter("@DeclareQty", global::System.Data.SqlDbType.Decimal, 13, global::System.Data.ParameterDirection.Input, false, 28, 6, "DeclareQty", global::System.Data.DataRowVersion.Current, null),
								new global::System.Data.SqlClient.SqlParameter("@MachiningQty", global::System.Data.SqlDbType.Decimal, 13, global::System.Data.ParameterDirection.Input, false, 28, 6, "MachiningQty", global::System.Data.DataRowVersion.Current, null),
								new global::System.Data.SqlClient.SqlParameter("@DeclaredQty", global::System.Data.SqlDbType.Decimal, 13, global::System.Data.ParameterDirection.Input, false, 28, 6, "DeclaredQty", global::System.Data.DataRowVersion.Current, null),
                                new global::System.Data.SqlClient.SqlParameter("@Remark", global::System.Data.SqlDbType.NVarChar, 255, "Remark"),
                                new global::System.Data.SqlClient.SqlParameter("@CreateDate", global::System.Data.SqlDbType.DateTime, 8, "CreateDate"),
                                new global::System.Data.SqlClient.SqlParameter("@CreateUser", global::System.Data.SqlDbType.NVarChar, 20, "CreateUser"),
                                new global::System.Data.SqlClient.SqlParameter("@ModifyDate", global::System.Data.SqlDbType.DateTime, 8, "ModifyDate"),
                                new global::System.Data.SqlClient.SqlParameter("@ModifyUser", global::System.Data.SqlDbType.NVarChar, 20, "ModifyUser"),
                                new global::System.Data.SqlClient.SqlParameter("@UpdCount", global::System.Data.SqlDbType.Int, 4, "UpdCount"),
                                new global::System.Data.SqlClient.SqlParameter("@Define1", global::System.Data.SqlDbType.NVarChar, 20, "Define1"),
                                new global::System.Data.SqlClient.SqlParameter("@Define2", global::System.Data.SqlDbType.NVarChar, 20, "Define2"),
                                new global::System.Data.SqlClient.SqlParameter("@Define3", global::System.Data.SqlDbType.NVarChar, 20, "Define3"),
                                new global::System.Data.SqlClient.SqlParameter("@Define4", global::System.Data.SqlDbType.DateTime, 8, "Define4"),
                                new global::System.Data.SqlClient.SqlParameter("@Define5", global::System.Data.SqlDbType.Int, 4, "Define5"),
                                new global::System.Data.SqlClient.SqlParameter("@Define6", global::System.Data.SqlDbType.DateTime, 8, "Define6"),
                                new global::System.Data.SqlClient.SqlParameter("@Define7", global::System.Data.SqlDbType.Float, 8, "Define7"),
                                new global::System.Data.SqlClient.SqlParameter("@Define8", global::System.Data.SqlDbType.NVarChar, 4, "Define8"),
                                new global::System.Data.SqlClient.SqlParameter("@Define9", global::System.Data.SqlDbType.NVarChar, 8, "Define9"),
                                new global::System.Data.SqlClient.SqlParameter("@Define10", global::System.Data.SqlDbType.NVarChar, 60, "Define10"),
                                new global::System.Data.SqlClient.SqlParameter("@Define11", global::System.Data.SqlDbType.NVarChar, 120, "Define11"),
                                new global::System.Data.SqlClient.SqlParameter("@Define12", global::System.Data.SqlDbType.NVarChar, 120, "Define12"),
                                new global::System.Data.SqlClient.SqlParameter("@Define13", global::System.Data.SqlDbType.NVarChar, 120, "Define13"),
                                new global::System.Data.SqlClient.SqlParameter("@Define14", global::System.Data.SqlDbType.NVarChar, 120, "Define14"),
                                new global::System.Data.SqlClient.SqlParameter("@Define15", global::System.Data.SqlDbType.Int, 4, "Define15"),
                 new global::System.Data.SqlClient.SqlParameter("@Define16", global::System.Data.SqlDbType.Float, 8, "Define16"),
                 new global::System.Data.SqlClient.SqlParameter("@QcFlag", global::System.Data.SqlDbType.Bit, 1, "QcFlag"),
                 new global::System.Data.SqlClient.SqlParameter("@OutQcFlag", global::System.Data.SqlDbType.Bit, 1, "OutQcFlag"),
                 new global::System.Data.SqlClient.SqlParameter("@VTid", global::System.Data.SqlDbType.Int, 4, "VTid"),
                                new global::System.Data.SqlClient.SqlParameter("@InAuxUnitCode", global::System.Data.SqlDbType.NVarChar, 35, "InAuxUnitCode"),
								new global::System.Data.SqlClient.SqlParameter("@InChangeRate", global::System.Data.SqlDbType.Decimal, 13, global::System.Data.ParameterDirection.Input, false, 22, 6, "InChangeRate", global::System.Data.DataRowVersion.Current, null),
                                new global::System.Data.SqlClient.SqlParameter("@ReasonCode", global::System.Data.SqlDbType.NVarChar, 10, "ReasonCode"),
                                new global::System.Data.SqlClient.SqlParameter("@QualifiedReasonCode", global::System.Data.SqlDbType.NVarChar, 10, "QualifiedReasonCode"),
                                new global::System.Data.SqlClient.SqlParameter("@RefusedReasonCode", global::System.Data.SqlDbType.NVarChar, 10, "RefusedReasonCode"),
                                new global::System.Data.SqlClient.SqlParameter("@ScrapReasonCode", global::System.Data.SqlDbType.NVarChar, 10, "ScrapReasonCode"),
                 new global::System.Data.SqlClient.SqlParameter("@QcType", global::System.Data.SqlDbType.TinyInt, 1, "QcType"),
                                new global::System.Data.SqlClient.SqlParameter("@CheckId", global::System.Data.SqlDbType.Int, 4, "CheckId"),
                                new global::System.Data.SqlClient.SqlParameter("@WorkHrId", global::System.Data.SqlDbType.Int, 4, "WorkHrId"),
                                new global::System.Data.SqlClient.SqlParameter("@Status", global::System.Data.SqlDbType.TinyInt, 1, "Status"),
                new global::System.Data.SqlClient.SqlParameter("@BFedFlag", global::System.Data.SqlDbType.Bit, 1, "BFedFlag"),
				new global::System.Data.SqlClient.SqlParameter("@Original_TransformId", global::System.Data.SqlDbType.Int, 4, global::System.Data.ParameterDirection.Input, false, 0, 0, "TransformId", global::System.Data.DataRowVersion.Original, null),
                new global::System.Data.SqlClient.SqlParameter("@Original_BFedFlag", global::System.Data.SqlDbType.Bit, 1, global::System.Data.ParameterDirection.Input, false, 0, 0, "BFedFlag", global::System.Data.DataRowVersion.Original, null),
                new global::System.Data.SqlClient.SqlParameter("@Original_CheckId", global::System.Data.SqlDbType.Int, 4, global::System.Data.ParameterDirection.Input, false, 0, 0, "CheckId", global::System.Data.DataRowVersion.Original, null),
                new global::System.Data.SqlClient.SqlParameter("@Original_CreateDate", global::System.Data.SqlDbType.DateTime, 8, global::System.Data.ParameterDirection.Input, false, 0, 0, "CreateDate", global::System.Data.DataRowVersion.Original, null),
                new global::System.Data.SqlClient.SqlParameter("@Original_CreateUser", global::System.Data.SqlDbType.NVarChar, 20, global::System.Data.ParameterDirection.Input, false, 0, 0, "CreateUser", global::System.Data.DataRowVersion.Original, null),
								new global::System.Data.SqlClient.SqlParameter("@Original_DeclareQty", global::System.Data.SqlDbType.Decimal, 13, global::System.Data.ParameterDirection.Input, false, 28, 6, "DeclareQty", global::System.Data.DataRowVersion.Original, null),
								new global::System.Data.SqlClient.SqlParameter("@Original_DeclaredQty", global::System.Data.SqlDbType.Decimal, 13, global::System.Data.ParameterDirection.Input, false, 28, 6, "DeclaredQty", global::System.Data.DataRowVersion.Original, null),
                new global::System.Data.SqlClient.SqlParameter("@Original_Define1", global::System.Data.SqlDbType.NVarChar, 20, global::System.Data.ParameterDirection.Input, false, 0, 0, "Define1", global::System.Data.DataRowVersion.Original, null),
                new global::System.Data.SqlClient.SqlParameter("@Original_Define10", global::System.Data.SqlDbType.NVarChar, 60, global::System.Data.ParameterDirection.Input, false, 0, 0, "Define10", global::System.Data.DataRowVersion.Original, null),
                new global::System.Data.SqlClient.SqlParameter("@Original_Define11", global::System.Data.SqlDbType.NVarChar, 120, global::System.Data.ParameterDirection.Input, false, 0, 0, "Define11", global::System.Data.DataRowVersion.Original, null),
                new global::System.Data.SqlClient.SqlParameter("@Original_Define12", global::System.Data.SqlDbType.NVarChar, 120, global::System.Data.ParameterDirection.Input, false, 0, 0, "Define12", global::System.Data.DataRowVersion.Original, null),
                new global::System.Data.SqlClient.SqlParameter("@Original_Define13", global::System.Data.SqlDbType.NVarChar, 120, global::System.Data.ParameterDirection.Input, false, 0, 0, "Define13", global::System.Data.DataRowVersion.Original, null),
                new global::System.Data.SqlClient.SqlParameter("@Original_Define14", global::System.Data.SqlDbType.NVarChar, 120, global::System.Data.ParameterDirection.Input, false, 0, 0, "Define14", global::System.Data.DataRowVersion.Original, null),
                new global::System.Data.SqlClient.SqlParameter("@Original_Define15", global::System.Data.SqlDbType.Int, 4, global::System.Data.ParameterDirection.Input, false, 0, 0, "Define15", global::System.Data.DataRowVersion.Original, null),
                new global::System.Data.SqlClient.SqlParameter("@Original_Define16", global::System.Data.SqlDbType.Float, 8, global::System.Data.ParameterDirection.Input, false, 0, 0, "Define16", global::System.Data.DataRowVersion.Original, null),
                new global::System.Data.SqlClient.SqlParameter("@Original_Define2", global::System.Data.SqlDbType.NVarChar, 20, global::System.Data.ParameterDirection.Input, false, 0, 0, "Define2", global::System.Data.DataRowVersion.Original, null),
                new global::System.Data.SqlClient.SqlParameter("@Original_Define3", global::System.Data.SqlDbType.NVarChar, 20, global::System.Data.ParameterDirection.Input, false, 0, 0, "Define3", global::System.Data.DataRowVersion.Original, null),
                new global::System.Data.SqlClient.SqlParameter("@Original_Define4", global::System.Data.SqlDbType.DateTime, 8, global::System.Data.ParameterDirection.Input, false, 0, 0, "Define4", global::System.Data.DataRowVersion.Original, null),
                new global::System.Data.SqlClient.SqlParameter("@Original_Define5", global::System.Data.SqlDbType.Int, 4, global::System.Data.ParameterDirection.Input, false, 0, 0, "Define5", global::System.Data.DataRowVersion.Original, null),
                new global::System.Data.SqlClient.SqlParameter("@Original_Define6", global::System.Data.SqlDbType.DateTime, 8, global::System.Data.ParameterDirection.Input, false, 0, 0, "Define6", global::System.Data.DataRowVersion.Original, null),
                new global::System.Data.SqlClient.SqlParameter("@Original_Define7", global::System.Data.SqlDbType.Float, 8, global::System.Data.ParameterDirection.Input, false, 0, 0, "Define7", global::System.Data.DataRowVersion.Original, null),
                new global::System.Data.SqlClient.SqlParameter("@Original_Define8", global::System.Data.SqlDbType.NVarChar, 4, global::System.Data.ParameterDirection.Input, false, 0, 0, "Define8", global::System.Data.DataRowVersion.Original, null),
                new global::System.Data.SqlClient.SqlParameter("@Original_Define9", global::System.Data.SqlDbType.NVarChar, 8, global::System.Data.ParameterDirection.Input, false, 0, 0, "Define9", global::System.Data.DataRowVersion.Original, null),
                new global::System.Data.SqlClient.SqlParameter("@Original_DocCode", global::System.Data.SqlDbType.NVarChar, 30, global::System.Data.ParameterDirection.Input, false, 0, 0, "DocCode", global::System.Data.DataRowVersion.Original, null),
                new global::System.Data.SqlClient.SqlParameter("@Original_DocDate", global::System.Data.SqlDbType.DateTime, 8, global::System.Data.ParameterDirection.Input, false, 0, 0, "DocDate", global::System.Data.DataRowVersion.Original, null),
                new global::System.Data.SqlClient.SqlParameter("@Original_InAuxUnitCode", global::System.Data.SqlDbType.NVarChar, 35, global::System.Data.ParameterDirection.Input, false, 0, 0, "InAuxUnitCode", global::System.Data.DataRowVersion.Original, null),
								new global::System.Data.SqlClient.SqlParameter("@Original_InChangeRate", global::System.Data.SqlDbType.Decimal, 13, global::System.Data.ParameterDirection.Input, false, 22, 6, "InChangeRate", global::System.Data.DataRowVersion.Original, null),
                new global::System.Data.SqlClient.SqlParameter("@Original_InMoRoutingDId", global::System.Data.SqlDbType.Int, 4, global::System.Data.ParameterDirection.Input, false, 0, 0, "InMoRoutingDId", global::System.Data.DataRowVersion.Original, null),
								new global::System.Data.SqlClient.SqlParameter("@Original_MachiningQty", global::System.Data.SqlDbType.Decimal, 13, global::System.Data.ParameterDirection.Input, false, 28, 6, "MachiningQty", global::System.Data.DataRowVersion.Original, null),
                new global::System.Data.SqlClient.SqlParameter("@Original_MoDId", global::System.Data.SqlDbType.Int, 4, global::System.Data.ParameterDirection.Input, false, 0, 0, "MoDId", global::System.Data.DataRowVersion.Original, null),
                new global::System.Data.SqlClient.SqlParameter("@Original_MoId", global::System.Data.SqlDbType.Int, 4, global::System.Data.ParameterDirection.Input, false, 0, 0, "MoId", global::System.Data.DataRowVersion.Original, null),
                new global::System.Data.SqlClient.SqlParameter("@Original_MoRoutingDId", global::System.Data.SqlDbType.Int, 4, global::System.Data.ParameterDirection.Input, false, 0, 0, "MoRoutingDId", global::System.Data.DataRowVersion.Original, null),
                new global::System.Data.SqlClient.SqlParameter("@Original_MoRoutingId", global::System.Data.SqlDbType.Int, 4, global::System.Data.ParameterDirection.Input, false, 0, 0, "MoRoutingId", global::System.Data.DataRowVersion.Original, null),
                new global::System.Data.SqlClient.SqlParameter("@Original_ModifyDate", global::System.Data.SqlDbType.DateTime, 8, global::System.Data.ParameterDirection.Input, false, 0, 0, "ModifyDate", global::System.Data.DataRowVersion.Original, null),
                new global::System.Data.SqlClient.SqlParameter("@Original_ModifyUser", global::System.Data.SqlDbType.NVarChar, 20, global::System.Data.ParameterDirection.Input, false, 0, 0, "ModifyUser", global::System.Data.DataRowVersion.Original, null),
                new global::System.Data.SqlClient.SqlParameter("@Original_OpStatus", global::System.Data.SqlDbType.SmallInt, 2, global::System.Data.ParameterDirection.Input, false, 0, 0, "OpStatus", global::System.Data.DataRowVersion.Original, null),
                new global::System.Data.SqlClient.SqlParameter("@Original_OutQcFlag", global::System.Data.SqlDbType.Bit, 1, global::System.Data.ParameterDirection.Input, false, 0, 0, "OutQcFlag", global::System.Data.DataRowVersion.Original, null),
                new global::System.Data.SqlClient.SqlParameter("@Original_QcFlag", global::System.Data.SqlDbType.Bit, 1, global::System.Data.ParameterDirection.Input, false, 0, 0, "QcFlag", global::System.Data.DataRowVersion.Original, null),
                new global::System.Data.SqlClient.SqlParameter("@Original_QcType", global::System.Data.SqlDbType.TinyInt, 1, global::System.Data.ParameterDirection.Input, false, 0, 0, "QcType", global::System.Data.DataRowVersion.Original, null),
								new global::System.Data.SqlClient.SqlParameter("@Original_QualifiedQty", global::System.Data.SqlDbType.Decimal, 13, global::System.Data.ParameterDirection.Input, false, 28, 6, "QualifiedQty", global::System.Data.DataRowVersion.Original, null),
                new global::System.Data.SqlClient.SqlParameter("@Original_QualifiedReasonCode", global::System.Data.SqlDbType.NVarChar, 10, global::System.Data.ParameterDirection.Input, false, 0, 0, "QualifiedReasonCode", global::System.Data.DataRowVersion.Original, null),
                new global::System.Data.SqlClient.SqlParameter("@Original_ReasonCode", global::System.Data.SqlDbType.NVarChar, 10, global::System.Data.ParameterDirection.Input, false, 0, 0, "ReasonCode", global::System.Data.DataRowVersion.Original, null),
								new global::System.Data.SqlClient.SqlParameter("@Original_RefusedQty", global::System.Data.SqlDbType.Decimal, 13, global::System.Data.ParameterDirection.Input, false, 28, 6, "RefusedQty", global::System.Data.DataRowVersion.Original, null),
                new global::System.Data.SqlClient.SqlParameter("@Original_RefusedReasonCode", global::System.Data.SqlDbType.NVarChar, 10, global::System.Data.ParameterDirection.Input, false, 0, 0, "RefusedReasonCode", global::System.Data.DataRowVersion.Original, null),
                new global::System.Data.SqlClient.SqlParameter("@Original_Remark", global::System.Data.SqlDbType.NVarChar, 255, global::System.Data.ParameterDirection.Input, false, 0, 0, "Remark", global::System.Data.DataRowVersion.Original, null),
								new global::System.Data.SqlClient.SqlParameter("@Original_ScrapQty", global::System.Data.SqlDbType.Decimal, 13, global::System.Data.ParameterDirection.Input, false, 28, 6, "ScrapQty", global::System.Data.DataRowVersion.Original, null),
                new global::System.Data.SqlClient.SqlParameter("@Original_ScrapReasonCode", global::System.Data.SqlDbType.NVarChar, 10, global::System.Data.ParameterDirection.Input, false, 0, 0, "ScrapReasonCode", global::System.Data.DataRowVersion.Original, null),
                new global::System.Data.SqlClient.SqlParameter("@Original_Status", global::System.Data.SqlDbType.TinyInt, 1, global::System.Data.ParameterDirection.Input, false, 0, 0, "Status", global::System.Data.DataRowVersion.Original, null),
								new global::System.Data.SqlClient.SqlParameter("@Original_TransOutQty", global::System.Data.SqlDbType.Decimal, 13, global::System.Data.ParameterDirection.Input, false, 28, 6, "TransOutQty", global::System.Data.DataRowVersion.Original, null),
                new global::System.Data.SqlClient.SqlParameter("@Original_TransformType", global::System.Data.SqlDbType.TinyInt, 1, global::System.Data.ParameterDirection.Input, false, 0, 0, "TransformType", global::System.Data.DataRowVersion.Original, null),
                new global::System.Data.SqlClient.SqlParameter("@Original_UpdCount", global::System.Data.SqlDbType.Int, 4, global::System.Data.ParameterDirection.Input, false, 0, 0, "UpdCount", global::System.Data.DataRowVersion.Original, null),
                new global::System.Data.SqlClient.SqlParameter("@Original_VTid", global::System.Data.SqlDbType.Int, 4, global::System.Data.ParameterDirection.Input, false, 0, 0, "VTid", global::System.Data.DataRowVersion.Original, null),
                new global::System.Data.SqlClient.SqlParameter("@Original_WorkHrId", global::System.Data.SqlDbType.Int, 4, global::System.Data.ParameterDirection.Input, false, 0, 0, "WorkHrId", global::System.Data.DataRowVersion.Original, null)});
        }

        #endregion

        private System.Data.SqlClient.SqlCommand sqlDeleteCommand7;
        private System.Data.SqlClient.SqlCommand sqlInsertCommand7;
        public System.Data.SqlClient.SqlDataAdapter Da_OpTransform;
        private System.Data.SqlClient.SqlCommand sqlSelectCommand7;
        private System.Data.SqlClient.SqlCommand sqlUpdateCommand7;
    }
}

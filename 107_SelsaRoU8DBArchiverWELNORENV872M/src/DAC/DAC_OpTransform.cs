/*
 * Builds a SqlDataAdapter for sfc_optransform. Its commands select a row by TransformId, insert or
 * update every mapped column and then re-read that row, and delete by the row's original
 * TransformId. The connection constructor hands the adapter, connection and transaction to
 * ConnSetter.SetConnection.
 */
namespace SelsaRo.U8.DBArchiver.WELNOREN.V872.MO.DAC
{
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Data.SqlClient;
    using SelsaRo.U8.DBArchiver.DAC;
    using SelsaRo.U8.DBArchiver.WELNOREN.V872.Properties;

    internal class DAC_OpTransform : Component
    {

        private System.Data.SqlClient.SqlCommand sqlDeleteCommand7;

        private System.Data.SqlClient.SqlCommand sqlInsertCommand7;

        private System.Data.SqlClient.SqlCommand sqlSelectCommand7;

        private System.Data.SqlClient.SqlCommand sqlUpdateCommand7;

        /// <summary>
        /// The "Table" mapping makes Fill load rows into a DataTable named sfc_optransform.
        /// </summary>
        public System.Data.SqlClient.SqlDataAdapter Da_OpTransform;

        /// <summary>
        /// 使用可设计的构造器构造一个DAC_OpTransform
        /// </summary>
        public DAC_OpTransform()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// 使用可设计的构造器构造一个DAC_OpTransform
        /// </summary>
        /// <param name="container"></param>
        public DAC_OpTransform(System.ComponentModel.IContainer container)
        {
            ///
            /// Required for Windows.Forms Class Composition Designer support
            ///
            container.Add(this);
            this.InitializeComponent();
        }

        /// <summary>
        /// 使用一个SqlConnection，SqlTransaction来构造 DAC_OpTransform
        /// 的新实例。
        /// </summary>
        /// <param name="connection"></param>
        /// <param name="tranaction"></param>
        public DAC_OpTransform(SqlConnection connection, SqlTransaction tranaction)
        {
            this.InitializeComponent();
            // This call has to follow InitializeComponent, because the adapter and its commands
            // are only created there.
            ConnSetter.SetConnection(this.Da_OpTransform, connection, tranaction);
        }

        #region Component Designer generated code
        private System.ComponentModel.IContainer components = null;


        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Update sets TransformId from the row's current value but matches on its original value,
        /// so a row whose key was edited is still found.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DAC_OpTransform));
            Da_OpTransform = new System.Data.SqlClient.SqlDataAdapter();
            this.sqlDeleteCommand7 = new System.Data.SqlClient.SqlCommand();
            this.sqlInsertCommand7 = new System.Data.SqlClient.SqlCommand();
            this.sqlSelectCommand7 = new System.Data.SqlClient.SqlCommand();
            this.sqlUpdateCommand7 = new System.Data.SqlClient.SqlCommand();
            // 
            // Da_OpTransform
            // 
            Da_OpTransform.DeleteCommand = this.sqlDeleteCommand7;
            Da_OpTransform.InsertCommand = this.sqlInsertCommand7;
            Da_OpTransform.SelectCommand = this.sqlSelectCommand7;
            Da_OpTransform.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
            new System.Data.Common.DataTableMapping("Table", "sfc_optransform", new System.Data.Common.DataColumnMapping[] {
                                                                                                                            new System.Data.Common.DataColumnMapping("TransformId", "TransformId"),
                                                                                                                            new System.Data.Common.DataColumnMapping("DocCode", "DocCode"),
                                                                                                                            new System.Data.Common.DataColumnMapping("DocDate", "DocDate"),
                                                                                                                            new System.Data.Common.DataColumnMapping("MoId", "MoId"),
                                                                                                                            new System.Data.Common.DataColumnMapping("MoDId", "MoDId"),
                                                                                                                            new System.Data.Common.DataColumnMapping("MoRoutingId", "MoRoutingId"),
                                                                                                                            new System.Data.Common.DataColumnMapping("MoRoutingDId", "MoRoutingDId"),
                                                                                                                            new System.Data.Common.DataColumnMapping("TransformType", "TransformType"),
                                                                                                                            new System.Data.Common.DataColumnMapping("OpStatus", "OpStatus"),
                                                                                                                            new System.Data.Common.DataColumnMapping("TransOutQty", "TransOutQty"),
                                                                                                                            new System.Data.Common.DataColumnMapping("InMoRoutingDId", "InMoRoutingDId"),
                                                                                                                            new System.Data.Common.DataColumnMapping("QualifiedQty", "QualifiedQty"),
                                                                                                                            new System.Data.Common.DataColumnMapping("ScrapQty", "ScrapQty"),
                                                                                                                            new System.Data.Common.DataColumnMapping("RefusedQty", "RefusedQty"),
                                                                                                                            new System.Data.Common.DataColumnMapping("DeclareQty", "DeclareQty"),
                                                                                                                            new System.Data.Common.DataColumnMapping("MachiningQty", "MachiningQty"),
                                                                                                                            new System.Data.Common.DataColumnMapping("DeclaredQty", "DeclaredQty"),
                                                                                                                            new System.Data.Common.DataColumnMapping("Remark", "Remark"),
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
                                                                                                                            new System.Data.Common.DataColumnMapping("QcFlag", "QcFlag"),
                                                                                                                            new System.Data.Common.DataColumnMapping("OutQcFlag", "OutQcFlag"),
                                                                                                                            new System.Data.Common.DataColumnMapping("VTid", "VTid"),
                                                                                                                            new System.Data.Common.DataColumnMapping("InAuxUnitCode", "InAuxUnitCode"),
                                                                                                                            new System.Data.Common.DataColumnMapping("InChangeRate", "InChangeRate"),
                                                                                                                            new System.Data.Common.DataColumnMapping("ReasonCode", "ReasonCode"),
                                                                                                                            new System.Data.Common.DataColumnMapping("QualifiedReasonCode", "QualifiedReasonCode"),
                                                                                                                            new System.Data.Common.DataColumnMapping("RefusedReasonCode", "RefusedReasonCode"),
                                                                                                                            new System.Data.Common.DataColumnMapping("ScrapReasonCode", "ScrapReasonCode"),
                                                                                                                            new System.Data.Common.DataColumnMapping("QcType", "QcType"),
                                                                                                                            new System.Data.Common.DataColumnMapping("CheckId", "CheckId"),
                                                                                                                            new System.Data.Common.DataColumnMapping("WorkHrId", "WorkHrId"),
                                                                                                                            new System.Data.Common.DataColumnMapping("Status", "Status"),
                                                                                                                            new System.Data.Common.DataColumnMapping("BFedFlag", "BFedFlag"),
                                                                                                                            new System.Data.Common.DataColumnMapping("CreateTime", "CreateTime"),
                                                                                                                            new System.Data.Common.DataColumnMapping("ModifyTime", "ModifyTime")})});
            Da_OpTransform.UpdateCommand = this.sqlUpdateCommand7;
            // 
            // sqlDeleteCommand7
            // 
            this.sqlDeleteCommand7.CommandText = "DELETE FROM [sfc_optransform] WHERE (([TransformId] = @Original_TransformId))";
            this.sqlDeleteCommand7.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
                                                                                                    new System.Data.SqlClient.SqlParameter("@Original_TransformId", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, false, 0, 0, "TransformId", System.Data.DataRowVersion.Original, null)});
            // 
            // sqlInsertCommand7
            // 
            this.sqlInsertCommand7.CommandText = @"INSERT INTO sfc_optransform(TransformId, DocCode, DocDate, MoId, MoDId, MoRoutingId, MoRoutingDId, TransformType, OpStatus, TransOutQty, InMoRoutingDId, QualifiedQty, ScrapQty, RefusedQty, DeclareQty, MachiningQty, DeclaredQty, Remark, CreateDate, CreateUser, ModifyDate, ModifyUser, UpdCount, Define1, Define2, Define3, Define4, Define5, Define6, Define7, Define8, Define9, Define10, Define11, Define12, Define13, Define14, Define15, Define16, QcFlag, OutQcFlag, VTid, InAuxUnitCode, InChangeRate, ReasonCode, QualifiedReasonCode, RefusedReasonCode, ScrapReasonCode, QcType, CheckId, WorkHrId, Status, BFedFlag, CreateTime, ModifyTime) VALUES (@TransformId, @DocCode, @DocDate, @MoId, @MoDId, @MoRoutingId, @MoRoutingDId, @TransformType, @OpStatus, @TransOutQty, @InMoRoutingDId, @QualifiedQty, @ScrapQty, @RefusedQty, @DeclareQty, @MachiningQty, @DeclaredQty, @Remark, @CreateDate, @CreateUser, @ModifyDate, @ModifyUser, @UpdCount, @Define1, @Define2, @Define3, @Define4, @Define5, @Define6, @Define7, @Define8, @Define9, @Define10, @Define11, @Define12, @Define13, @Define14, @Define15, @Define16, @QcFlag, @OutQcFlag, @VTid, @InAuxUnitCode, @InChangeRate, @ReasonCode, @QualifiedReasonCode, @RefusedReasonCode, @ScrapReasonCode, @QcType, @CheckId, @WorkHrId, @Status, @BFedFlag, @CreateTime, @ModifyTime); 
SELECT TransformId, DocCode, DocDate, MoId, MoDId, MoRoutingId, MoRoutingDId, TransformType, OpStatus, TransOutQty, InMoRoutingDId, QualifiedQty, ScrapQty, RefusedQty, DeclareQty, MachiningQty, DeclaredQty, Remark, CreateDate, CreateUser, ModifyDate, ModifyUser, UpdCount, Define1, Define2, Define3, Define4, Define5, Define6, Define7, Define8, Define9, Define10, Define11, Define12, Define13, Define14, Define15, Define16, QcFlag, OutQcFlag, VTid, InAuxUnitCode, InChangeRate, ReasonCode, QualifiedReasonCode, RefusedReasonCode, ScrapReasonCode, QcType, CheckId, WorkHrId, Status, BFedFlag, CreateTime, ModifyTime FROM sfc_optransform WHERE (TransformId = @TransformId)";
            this.sqlInsertCommand7.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
                                                                                                    new System.Data.SqlClient.SqlParameter("@TransformId", System.Data.SqlDbType.Int, 0, "TransformId"),
                                                                                                    new System.Data.SqlClient.SqlParameter("@DocCode", System.Data.SqlDbType.NVarChar, 0, "DocCode"),
                                                                                                    new System.Data.SqlClient.SqlParameter("@DocDate", System.Data.SqlDbType.DateTime, 0, "DocDate"),
                                                                                                    new System.Data.SqlClient.SqlParameter("@MoId", System.Data.SqlDbType.Int, 0, "MoId"),
                                                                                                    new System.Data.SqlClient.SqlParameter("@MoDId", System.Data.SqlDbType.Int, 0, "MoDId"),
                                                                                                    new System.Data.SqlClient.SqlParameter("@MoRoutingId", System.Data.SqlDbType.Int, 0, "MoRoutingId"),
                                                                                                    new System.Data.SqlClient.SqlParameter("@MoRoutingDId", System.Data.SqlDbType.Int, 0, "MoRoutingDId"),
                                                                                                    new System.Data.SqlClient.SqlParameter("@TransformType", System.Data.SqlDbType.TinyInt, 0, "TransformType"),
                                                                                                    new System.Data.SqlClient.SqlParameter("@OpStatus", System.Data.SqlDbType.SmallInt, 0, "OpStatus"),
                                                                                                    new System.Data.SqlClient.SqlParameter("@TransOutQty", System.Data.SqlDbType.Decimal, 0, System.Data.ParameterDirection.Input, false, 28, 6, "TransOutQty", System.Data.DataRowVersion.Current, null),
                                                                                                    new System.Data.SqlClient.SqlParameter("@InMoRoutingDId", System.Data.SqlDbType.Int, 0, "InMoRoutingDId"),
                                                                                                    new System.Data.SqlClient.SqlParameter("@QualifiedQty", System.Data.SqlDbType.Decimal, 0, System.Data.ParameterDirection.Input, false, 28, 6, "QualifiedQty", System.Data.DataRowVersion.Current, null),
                                                                                                    new System.Data.SqlClient.SqlParameter("@ScrapQty", System.Data.SqlDbType.Decimal, 0, System.Data.ParameterDirection.Input, false, 28, 6, "ScrapQty", System.Data.DataRowVersion.Current, null),
                                                                                                    new System.Data.SqlClient.SqlParameter("@RefusedQty", System.Data.SqlDbType.Decimal, 0, System.Data.ParameterDirection.Input, false, 28, 6, "RefusedQty", System.Data.DataRowVersion.Current, null),
                                                                                                    new System.Data.SqlClient.SqlParameter("@DeclareQty", System.Data.SqlDbType.Decimal, 0, System.Data.ParameterDirection.Input, false, 28, 6, "DeclareQty", System.Data.DataRowVersion.Current, null),
                                                                                                    new System.Data.SqlClient.SqlParameter("@MachiningQty", System.Data.SqlDbType.Decimal, 0, System.Data.ParameterDirection.Input, false, 28, 6, "MachiningQty", System.Data.DataRowVersion.Current, null),
                                                                                                    new System.Data.SqlClient.SqlParameter("@DeclaredQty", System.Data.SqlDbType.Decimal, 0, System.Data.ParameterDirection.Input, false, 28, 6, "DeclaredQty", System.Data.DataRowVersion.Current, null),
                                                                                                    new System.Data.SqlClient.SqlParameter("@Remark", System.Data.SqlDbType.NVarChar, 0, "Remark"),
                                                                                                    new System.Data.SqlClient.SqlParameter("@CreateDate", System.Data.SqlDbType.DateTime, 0, "CreateDate"),
                                                                                                    new System.Data.SqlClient.SqlParameter("@CreateUser", System.Data.SqlDbType.NVarChar, 0, "CreateUser"),
                                                                                                    new System.Data.SqlClient.SqlParameter("@ModifyDate", System.Data.SqlDbType.DateTime, 0, "ModifyDate"),
                                                                                                    new System.Data.SqlClient.SqlParameter("@ModifyUser", System.Data.SqlDbType.NVarChar, 0, "ModifyUser"),
                                                                                                    new System.Data.SqlClient.SqlParameter("@UpdCount", System.Data.SqlDbType.Int, 0, "UpdCount"),
                                                                                                    new System.Data.SqlClient.SqlParameter("@Define1", System.Data.SqlDbType.NVarChar, 0, "Define1"),
                                                                                                    new System.Data.SqlClient.SqlParameter("@Define2", System.Data.SqlDbType.NVarChar, 0, "Define2"),
                                                                                                    new System.Data.SqlClient.SqlParameter("@Define3", System.Data.SqlDbType.NVarChar, 0, "Define3"),
                                                                                                    new System.Data.SqlClient.SqlParameter("@Define4", System.Data.SqlDbType.DateTime, 0, "Define4"),
                                                                                                    new System.Data.SqlClient.SqlParameter("@Define5", System.Data.SqlDbType.Int, 0, "Define5"),
                                                                                                    new System.Data.SqlClient.SqlParameter("@Define6", System.Data.SqlDbType.DateTime, 0, "Define6"),
                                                                                                    new System.Data.SqlClient.SqlParameter("@Define7", System.Data.SqlDbType.Float, 0, "Define7"),
                                                                                                    new System.Data.SqlClient.SqlParameter("@Define8", System.Data.SqlDbType.NVarChar, 0, "Define8"),
                                                                                                    new System.Data.SqlClient.SqlParameter("@Define9", System.Data.SqlDbType.NVarChar, 0, "Define9"),
                                                                                                    new System.Data.SqlClient.SqlParameter("@Define10", System.Data.SqlDbType.NVarChar, 0, "Define10"),
                                                                                                    new System.Data.SqlClient.SqlParameter("@Define11", System.Data.SqlDbType.NVarChar, 0, "Define11"),
                                                                                                    new System.Data.SqlClient.SqlParameter("@Define12", System.Data.SqlDbType.NVarChar, 0, "Define12"),
                                                                                                    new System.Data.SqlClient.SqlParameter("@Define13", System.Data.SqlDbType.NVarChar, 0, "Define13"),
                                                                                                    new System.Data.SqlClient.SqlParameter("@Define14", System.Data.SqlDbType.NVarChar, 0, "Define14"),
                                                                                                    new System.Data.SqlClient.SqlParameter("@Define15", System.Data.SqlDbType.Int, 0, "Define15"),
                                                                                                    new System.Data.SqlClient.SqlParameter("@Define16", System.Data.SqlDbType.Float, 0, "Define16"),
                                                                                                    new System.Data.SqlClient.SqlParameter("@QcFlag", System.Data.SqlDbType.Bit, 0, "QcFlag"),
                                                                                                    new System.Data.SqlClient.SqlParameter("@OutQcFlag", System.Data.SqlDbType.Bit, 0, "OutQcFlag"),
                                                                                                    new System.Data.SqlClient.SqlParameter("@VTid", System.Data.SqlDbType.Int, 0, "VTid"),
                                                                                                    new System.Data.SqlClient.SqlParameter("@InAuxUnitCode", System.Data.SqlDbType.NVarChar, 0, "InAuxUnitCode"),
                                                                                                    new System.Data.SqlClient.SqlParameter("@InChangeRate", System.Data.SqlDbType.Decimal, 0, System.Data.ParameterDirection.Input, false, 22, 6, "InChangeRate", System.Data.DataRowVersion.Current, null),
                                                                                                    new System.Data.SqlClient.SqlParameter("@ReasonCode", System.Data.SqlDbType.NVarChar, 0, "ReasonCode"),
                                                                                                    new System.Data.SqlClient.SqlParameter("@QualifiedReasonCode", System.Data.SqlDbType.NVarChar, 0, "QualifiedReasonCode"),
                                                                                                    new System.Data.SqlClient.SqlParameter("@RefusedReasonCode", System.Data.SqlDbType.NVarChar, 0, "RefusedReasonCode"),
                                                                                                    new System.Data.SqlClient.SqlParameter("@ScrapReasonCode", System.Data.SqlDbType.NVarChar, 0, "ScrapReasonCode"),
                                                                                                    new System.Data.SqlClient.SqlParameter("@QcType", System.Data.SqlDbType.TinyInt, 0, "QcType"),
                                                                                                    new System.Data.SqlClient.SqlParameter("@CheckId", System.Data.SqlDbType.Int, 0, "CheckId"),
                                                                                                    new System.Data.SqlClient.SqlParameter("@WorkHrId", System.Data.SqlDbType.Int, 0, "WorkHrId"),
                                                                                                    new System.Data.SqlClient.SqlParameter("@Status", System.Data.SqlDbType.TinyInt, 0, "Status"),
                                                                                                    new System.Data.SqlClient.SqlParameter("@BFedFlag", System.Data.SqlDbType.Bit, 0, "BFedFlag"),
                                                                                                    new System.Data.SqlClient.SqlParameter("@CreateTime", System.Data.SqlDbType.DateTime, 0, "CreateTime"),
                                                                                                    new System.Data.SqlClient.SqlParameter("@ModifyTime", System.Data.SqlDbType.DateTime, 0, "ModifyTime")});
            // 
            // sqlSelectCommand7
            // 
            this.sqlSelectCommand7.CommandText = "SELECT TransformId, DocCode, DocDate, MoId, MoDId, MoRoutingId, MoRoutingDId, Tran" +
                "sformType, OpStatus, TransOutQty, InMoRoutingDId, QualifiedQty, ScrapQty, Refuse" +
                "dQty, DeclareQty, MachiningQty, DeclaredQty, Remark, CreateDate, CreateUser, Mod" +
                "ifyDate, ModifyUser, UpdCount, Define1, Define2, Define3, Define4, Define5, Defin" +
                "e6, Define7, Define8, Define9, Define10, Define11, Define12, Define13, Define14," +
                " Define15, Define16, QcFlag, OutQcFlag, VTid, InAuxUnitCode, InChangeRate, Reas" +
                "onCode, QualifiedReasonCode, RefusedReasonCode, ScrapReasonCode, QcType, CheckId" +
                ", WorkHrId, Status, BFedFlag, CreateTime, ModifyTime FROM sfc_optransform WHERE " +
                "(TransformId = @TransformId)";
            this.sqlSelectCommand7.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
                                                                                                    new System.Data.SqlClient.SqlParameter("@TransformId", System.Data.SqlDbType.Int, 4, "TransformId")});
            // 
            // sqlUpdateCommand7
            // 
            this.sqlUpdateCommand7.CommandText = @"UPDATE sfc_optransform SET TransformId = @TransformId, DocCode = @DocCode, DocDate = @DocDate, MoId = @MoId, MoDId = @MoDId, MoRoutingId = @MoRoutingId, MoRoutingDId = @MoRoutingDId, TransformType = @TransformType, OpStatus = @OpStatus, TransOutQty = @TransOutQty, InMoRoutingDId = @InMoRoutingDId, QualifiedQty = @QualifiedQty, ScrapQty = @ScrapQty, RefusedQty = @RefusedQty, DeclareQty = @DeclareQty, MachiningQty = @MachiningQty, DeclaredQty = @DeclaredQty, Remark = @Remark, CreateDate = @CreateDate, CreateUser = @CreateUser, ModifyDate = @ModifyDate, ModifyUser = @ModifyUser, UpdCount = @UpdCount, Define1 = @Define1, Define2 = @Define2, Define3 = @Define3, Define4 = @Define4, Define5 = @Define5, Define6 = @Define6, Define7 = @Define7, Define8 = @Define8, Define9 = @Define9, Define10 = @Define10, Define11 = @Define11, Define12 = @Define12, Define13 = @Define13, Define14 = @Define14, Define15 = @Define15, Define16 = @Define16, QcFlag = @QcFlag, OutQcFlag = @OutQcFlag, VTid = @VTid, InAuxUnitCode = @InAuxUnitCode, InChangeRate = @InChangeRate, ReasonCode = @ReasonCode, QualifiedReasonCode = @QualifiedReasonCode, RefusedReasonCode = @RefusedReasonCode, ScrapReasonCode = @ScrapReasonCode, QcType = @QcType, CheckId = @CheckId, WorkHrId = @WorkHrId, Status = @Status, BFedFlag = @BFedFlag, CreateTime = @CreateTime, ModifyTime = @ModifyTime WHERE (TransformId = @Original_TransformId); 
SELECT TransformId, DocCode, DocDate, MoId, MoDId, MoRoutingId, MoRoutingDId, TransformType, OpStatus, TransOutQty, InMoRoutingDId, QualifiedQty, ScrapQty, RefusedQty, DeclareQty, MachiningQty, DeclaredQty, Remark, CreateDate, CreateUser, ModifyDate, ModifyUser, UpdCount, Define1, Define2, Define3, Define4, Define5, Define6, Define7, Define8, Define9, Define10, Define11, Define12, Define13, Define14, Define15, Define16, QcFlag, OutQcFlag, VTid, InAuxUnitCode, InChangeRate, ReasonCode, QualifiedReasonCode, RefusedReasonCode, ScrapReasonCode, QcType, CheckId, WorkHrId, Status, BFedFlag, CreateTime, ModifyTime FROM sfc_optransform WHERE (TransformId = @TransformId)";
            this.sqlUpdateCommand7.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
                                                                                                    new System.Data.SqlClient.SqlParameter("@TransformId", System.Data.SqlDbType.Int, 0, "TransformId"),
                                                                                                    new System.Data.SqlClient.SqlParameter("@DocCode", System.Data.SqlDbType.NVarChar, 0, "DocCode"),
                                                                                                    new System.Data.SqlClient.SqlParameter("@DocDate", System.Data.SqlDbType.DateTime, 0, "DocDate"),
                                                                                                    new System.Data.SqlClient.SqlParameter("@MoId", System.Data.SqlDbType.Int, 0, "MoId"),
                                                                                                    new System.Data.SqlClient.SqlParameter("@MoDId", System.Data.SqlDbType.Int, 0, "MoDId"),
                                                                                                    new System.Data.SqlClient.SqlParameter("@MoRoutingId", System.Data.SqlDbType.Int, 0, "MoRoutingId"),
                                                                                                    new System.Data.SqlClient.SqlParameter("@MoRoutingDId", System.Data.SqlDbType.Int, 0, "MoRoutingDId"),
                                                                                                    new System.Data.SqlClient.SqlParameter("@TransformType", System.Data.SqlDbType.TinyInt, 0, "TransformType"),
                                                                                                    new System.Data.SqlClient.SqlParameter("@OpStatus", System.Data.SqlDbType.SmallInt, 0, "OpStatus"),
                                                                                                    new System.Data.SqlClient.SqlParameter("@TransOutQty", System.Data.SqlDbType.Decimal, 0, System.Data.ParameterDirection.Input, false, 28, 6, "TransOutQty", System.Data.DataRowVersion.Current, null),
                                                                                                    new System.Data.SqlClient.SqlParameter("@InMoRoutingDId", System.Data.SqlDbType.Int, 0, "InMoRoutingDId"),
                                                                                                    new System.Data.SqlClient.SqlParameter("@QualifiedQty", System.Data.SqlDbType.Decimal, 0, System.Data.ParameterDirection.Input, false, 28, 6, "QualifiedQty", System.Data.DataRowVersion.Current, null),
                                                                                                    new System.Data.SqlClient.SqlParameter("@ScrapQty", System.Data.SqlDbType.Decimal, 0, System.Data.ParameterDirection.Input, false, 28, 6, "ScrapQty", System.Data.DataRowVersion.Current, null),
                                                                                                    new System.Data.SqlClient.SqlParameter("@RefusedQty", System.Data.SqlDbType.Decimal, 0, System.Data.ParameterDirection.Input, false, 28, 6, "RefusedQty", System.Data.DataRowVersion.Current, null),
                                                                                                    new System.Data.SqlClient.SqlParameter("@DeclareQty", System.Data.SqlDbType.Decimal, 0, System.Data.ParameterDirection.Input, false, 28, 6, "DeclareQty", System.Data.DataRowVersion.Current, null),
                                                                                                    new System.Data.SqlClient.SqlParameter("@MachiningQty", System.Data.SqlDbType.Decimal, 0, System.Data.ParameterDirection.Input, false, 28, 6, "MachiningQty", System.Data.DataRowVersion.Current, null),
                                                                                                    new System.Data.SqlClient.SqlParameter("@DeclaredQty", System.Data.SqlDbType.Decimal, 0, System.Data.ParameterDirection.Input, false, 28, 6, "DeclaredQty", System.Data.DataRowVersion.Current, null),
                                                                                                    new System.Data.SqlClient.SqlParameter("@Remark", System.Data.SqlDbType.NVarChar, 0, "Remark"),
                                                                                                    new System.Data.SqlClient.SqlParameter("@CreateDate", System.Data.SqlDbType.DateTime, 0, "CreateDate"),
                                                                                                    new System.Data.SqlClient.SqlParameter("@CreateUser", System.Data.SqlDbType.NVarChar, 0, "CreateUser"),
                                                                                                    new System.Data.SqlClient.SqlParameter("@ModifyDate", System.Data.SqlDbType.DateTime, 0, "ModifyDate"),
                                                                                                    new System.Data.SqlClient.SqlParameter("@ModifyUser", System.Data.SqlDbType.NVarChar, 0, "ModifyUser"),
                                                                                                    new System.Data.SqlClient.SqlParameter("@UpdCount", System.Data.SqlDbType.Int, 0, "UpdCount"),
                                                                                                    new System.Data.SqlClient.SqlParameter("@Define1", System.Data.SqlDbType.NVarChar, 0, "Define1"),
                                                                                                    new System.Data.SqlClient.SqlParameter("@Define2", System.Data.SqlDbType.NVarChar, 0, "Define2"),
                                                                                                    new System.Data.SqlClient.SqlParameter("@Define3", System.Data.SqlDbType.NVarChar, 0, "Define3"),
                                                                                                    new System.Data.SqlClient.SqlParameter("@Define4", System.Data.SqlDbType.DateTime, 0, "Define4"),
                                                                                                    new System.Data.SqlClient.SqlParameter("@Define5", System.Data.SqlDbType.Int, 0, "Define5"),
                                                                                                    new System.Data.SqlClient.SqlParameter("@Define6", System.Data.SqlDbType.DateTime, 0, "Define6"),
                                                                                                    new System.Data.SqlClient.SqlParameter("@Define7", System.Data.SqlDbType.Float, 0, "Define7"),
                                                                                                    new System.Data.SqlClient.SqlParameter("@Define8", System.Data.SqlDbType.NVarChar, 0, "Define8"),
                                                                                                    new System.Data.SqlClient.SqlParameter("@Define9", System.Data.SqlDbType.NVarChar, 0, "Define9"),
                                                                                                    new System.Data.SqlClient.SqlParameter("@Define10", System.Data.SqlDbType.NVarChar, 0, "Define10"),
                                                                                                    new System.Data.SqlClient.SqlParameter("@Define11", System.Data.SqlDbType.NVarChar, 0, "Define11"),
                                                                                                    new System.Data.SqlClient.SqlParameter("@Define12", System.Data.SqlDbType.NVarChar, 0, "Define12"),
                                                                                                    new System.Data.SqlClient.SqlParameter("@Define13", System.Data.SqlDbType.NVarChar, 0, "Define13"),
                                                                                                    new System.Data.SqlClient.SqlParameter("@Define14", System.Data.SqlDbType.NVarChar, 0, "Define14"),
                                                                                                    new System.Data.SqlClient.SqlParameter("@Define15", System.Data.SqlDbType.Int, 0, "Define15"),
                                                                                                    new System.Data.SqlClient.SqlParameter("@Define16", System.Data.SqlDbType.Float, 0, "Define16"),
                                                                                                    new System.Data.SqlClient.SqlParameter("@QcFlag", System.Data.SqlDbType.Bit, 0, "QcFlag"),
                                                                                                    new System.Data.SqlClient.SqlParameter("@OutQcFlag", System.Data.SqlDbType.Bit, 0, "OutQcFlag"),
                                                                                                    new System.Data.SqlClient.SqlParameter("@VTid", System.Data.SqlDbType.Int, 0, "VTid"),
                                                                                                    new System.Data.SqlClient.SqlParameter("@InAuxUnitCode", System.Data.SqlDbType.NVarChar, 0, "InAuxUnitCode"),
                                                                                                    new System.Data.SqlClient.SqlParameter("@InChangeRate", System.Data.SqlDbType.Decimal, 0, System.Data.ParameterDirection.Input, false, 22, 6, "InChangeRate", System.Data.DataRowVersion.Current, null),
                                                                                                    new System.Data.SqlClient.SqlParameter("@ReasonCode", System.Data.SqlDbType.NVarChar, 0, "ReasonCode"),
                                                                                                    new System.Data.SqlClient.SqlParameter("@QualifiedReasonCode", System.Data.SqlDbType.NVarChar, 0, "QualifiedReasonCode"),
                                                                                                    new System.Data.SqlClient.SqlParameter("@RefusedReasonCode", System.Data.SqlDbType.NVarChar, 0, "RefusedReasonCode"),
                                                                                                    new System.Data.SqlClient.SqlParameter("@ScrapReasonCode", System.Data.SqlDbType.NVarChar, 0, "ScrapReasonCode"),
                                                                                                    new System.Data.SqlClient.SqlParameter("@QcType", System.Data.SqlDbType.TinyInt, 0, "QcType"),
                                                                                                    new System.Data.SqlClient.SqlParameter("@CheckId", System.Data.SqlDbType.Int, 0, "CheckId"),
                                                                                                    new System.Data.SqlClient.SqlParameter("@WorkHrId", System.Data.SqlDbType.Int, 0, "WorkHrId"),
                                                                                                    new System.Data.SqlClient.SqlParameter("@Status", System.Data.SqlDbType.TinyInt, 0, "Status"),
                                                                                                    new System.Data.SqlClient.SqlParameter("@BFedFlag", System.Data.SqlDbType.Bit, 0, "BFedFlag"),
                                                                                                    new System.Data.SqlClient.SqlParameter("@CreateTime", System.Data.SqlDbType.DateTime, 0, "CreateTime"),
                                                                                                    new System.Data.SqlClient.SqlParameter("@ModifyTime", System.Data.SqlDbType.DateTime, 0, "ModifyTime"),
                                                                                                    new System.Data.SqlClient.SqlParameter("@Original_TransformId", System.Data.SqlDbType.Int, 0, System.Data.ParameterDirection.Input, false, 0, 0, "TransformId", System.Data.DataRowVersion.Original, null)});
        }
        #endregion
    }
}
